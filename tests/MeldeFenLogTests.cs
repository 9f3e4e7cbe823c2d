/*
 * Checks the file-backed MeldeFenLog by writing through its static log calls and comparing the
 * result with what the matching Read calls or the files under LogFilesDir return. Each write
 * replaces its file's content instead of appending, and each test depends on the order of its own
 * writes.
 */
using System;
using System.IO;
using IxreTix;
using Xunit;

namespace Libraries.Tests
{
    /// <summary>
    /// One class, so the tests run one after another on the shared log files.
    /// </summary>
    public class MeldeFenLogTests
    {
        /// <summary>
        /// Expected file content is the message, then "\n", then Environment.NewLine, so "a"
        /// becomes "a\n\r\n" on Windows.
        /// </summary>
        private static string Written(string msg)
        {
            return msg + "\n" + Environment.NewLine;
        }

        private static string ReadLogFile(string name)
        {
            return File.ReadAllText(MeldeFenLog.LogFilesDir + name);
        }

        [Fact]
        public void EachLogIsReadBackFromItsOwnFileAndAWriteReplacesIt()
        {
            var pairs = new (Action<string> Write, Func<string> Read)[]
            {
                (MeldeFenLog.Log, MeldeFenLog.Read),
                (MeldeFenLog.Log_grp, MeldeFenLog.ReadGrp),
                (MeldeFenLog.Log_one, MeldeFenLog.Read_one),
                (MeldeFenLog.Log_two, MeldeFenLog.Read_two),
                (MeldeFenLog.Log_three, MeldeFenLog.Read_three),
                (MeldeFenLog.RecLog, MeldeFenLog.Read_Rec),
                (MeldeFenLog.DanteLog, MeldeFenLog.Read_Dante),
                (MeldeFenLog.RecLicense, MeldeFenLog.Read_Lic),
            };
            // All writes come before any read, so if two logs shared one file, the earlier pair
            // would read back the later message.
            for (int i = 0; i < pairs.Length; i++)
                pairs[i].Write("message " + i);
            for (int i = 0; i < pairs.Length; i++)
                Assert.Equal(Written("message " + i), pairs[i].Read());

            // A second write to the group log must replace "message 1" rather than follow it.
            MeldeFenLog.Log_grp("second");
            Assert.Equal(Written("second"), MeldeFenLog.ReadGrp());
        }

        [Fact]
        public void ErrorsShareTheErrorsLogAndExceptionsHaveTheirOwn()
        {
            MeldeFenLog.LogError("module", "error");
            MeldeFenLog.LogIpPingError("module", "ping");
            // LogError and LogIpPingError share the error log, and the later ping replaced the
            // error text.
            Assert.Equal(Written("ping"), ReadLogFile(MeldeFenLog.MeldeFenErrorLogFile));
            MeldeFenLog.LogException("module", "exception");
            Assert.Equal(Written("ping"), ReadLogFile(MeldeFenLog.MeldeFenErrorLogFile));
            Assert.Equal(Written("exception"), ReadLogFile(MeldeFenLog.MeldeFenExceptionLogFile));
        }

        [Fact]
        public void ReadingALogNeverWrittenReturnsAnEmptyString()
        {
            File.Delete(MeldeFenLog.LogFilesDir + MeldeFenLog.MeldeFenRecLogFile);
            Assert.Equal("", MeldeFenLog.Read_Rec());
        }
    }
}
