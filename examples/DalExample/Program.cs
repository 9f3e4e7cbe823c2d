using System;
using Fenrovo.dal_dotnet;

namespace DalExample
{
    /// <summary>
    /// Starts the audio engine on interface 0 with the token and device name given on the command
    /// line, and prints the result, the interfaces and the skipped blocks.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: DalExample <token> <device name>");
                return 1;
            }

            using (var dal = new DAL_Dotnet(args[0]))
            {
                Console.WriteLine("Init: " + dal.Init(args[1], 0, 2, 2, 48000, 256, 1));
                int interfaces = dal.GetNumInterfaces();
                for (int i = 0; i < interfaces; i++)
                    Console.WriteLine("Interface " + i + ": index " + dal.GetInterfaceIndex(i));
                Console.WriteLine("Skipped: " + dal.Skipped());
            }
            return 0;
        }
    }
}
