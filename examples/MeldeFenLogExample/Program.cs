using System;
using IxreTix;

namespace MeldeFenLogExample
{
    /// <summary>
    /// Logs the message given on the command line with a few of the calls and prints what the
    /// matching Read calls return.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string msg = string.Join(" ", args);

            MeldeFenLog.Log(msg);
            MeldeFenLog.Log_grp(msg);
            MeldeFenLog.RecLicense(msg);

            Console.WriteLine("Read: " + MeldeFenLog.Read());
            Console.WriteLine("ReadGrp: " + MeldeFenLog.ReadGrp());
            Console.WriteLine("Read_Lic: " + MeldeFenLog.Read_Lic());
        }
    }
}
