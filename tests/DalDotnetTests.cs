/*
 * Checks the native audio engine through DAL_Dotnet: listing interfaces, Init refusing an empty
 * device name or an interface number past the last, Init starting on interface 0, and stopping the
 * engine either by Exit or by Dispose.
 */
using Fenrovo.dal_dotnet;
using Xunit;

namespace Libraries.Tests
{
    /// <summary>
    /// One class, so the tests run one after another on the native library's global state.
    /// </summary>
    public class DalDotnetTests
    {
        [Fact]
        public void InitStartsTheEngineOnAnInterfaceUntilExit()
        {
            using (var dal = new DAL_Dotnet("token"))
            {
                int interfaces = dal.GetNumInterfaces();
                Assert.True(interfaces > 0);
                Assert.True(dal.GetInterfaceIndex(0) > 0);
                Assert.False(dal.Init("", 0, 2, 2, 48000, 256, 1));
                // Interface numbers run from 0 to interfaces - 1, so interfaces itself is one past
                // the end.
                Assert.False(dal.Init("Bridge", interfaces, 2, 2, 48000, 256, 1));
                Assert.True(dal.Init("Bridge", 0, 2, 2, 48000, 256, 1));
                Assert.Equal(0u, dal.Skipped());
                Assert.True(dal.Exit());
                Assert.False(dal.Exit());
            }
        }

        [Fact]
        public void DisposeStopsTheEngine()
        {
            var dal = new DAL_Dotnet("token");
            Assert.True(dal.Init("Bridge", 0, 2, 2, 48000, 256, 1));
            dal.Dispose();
            // Exit on a new instance returns false, which shows that Dispose of the first instance
            // left no engine running.
            using (var later = new DAL_Dotnet("token"))
                Assert.False(later.Exit());
        }
    }
}
