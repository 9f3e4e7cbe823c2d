/*
 * A static logger keeps one text file per message category in a File folder under the current
 * working directory. Every write goes through GetFileNameForMsgType, which creates the folder and
 * an empty file if missing. It then truncates the file and writes the message, so each file holds
 * only the latest message. The Read methods return a file's whole text and also echo it to the
 * console. The moduleName parameters are accepted but never written.
 */
using System;
using System.IO;

namespace IxreTix
{
    public static class MeldeFenLog
    {


        /// <summary>
        /// Error and PingError share the errors log, Exception has its own log, and Norm falls
        /// through to the process log.
        /// </summary>
        public enum MsgType
        {
            /// <summary>
            /// Norm has no case in GetFileNameForMsgType and reaches the default, which gives the
            /// process log.
            /// </summary>
            Norm,
            Error,
            PingError,
            /// <summary>
            /// Rec maps to MeldeFenRecProcess.log, while Rec_one to Rec_three map to
            /// MeldeFenProcessone/two/three.log.
            /// </summary>
            Rec,
            Rec_one,
            Rec_two,
            Rec_three,
            Grp,
            Lic,
            Dante,
            Exception
        }


        /// <summary>
        /// Taken from the working directory when the type first initialises, so it depends on where
        /// the process was started from.
        /// </summary>
        public static readonly string LogFilesDir = Directory.GetCurrentDirectory() + "\\File";
        /// <summary>
        /// Each name begins with a backslash so it can be joined straight onto LogFilesDir, for
        /// example LogFilesDir + "\MeldeFenErrors.log".
        /// </summary>
        public static readonly string MeldeFenErrorLogFile = "\\MeldeFenErrors.log";
        public static readonly string MeldeFenExceptionLogFile = "\\MeldeFenExceptions.log";
        public static readonly string MeldeFenProcessLogFile = "\\MeldeFenProcess.log";
        public static readonly string MeldeFenProcessoneLogFile = "\\MeldeFenProcessone.log";
        public static readonly string MeldeFenProcesstwoLogFile = "\\MeldeFenProcesstwo.log";
        public static readonly string MeldeFenProcessthreeLogFile = "\\MeldeFenProcessthree.log";
        public static readonly string MeldeFenRecLogFile = "\\MeldeFenRecProcess.log";
		public static readonly string MeldeFenGrpLogFile = "\\MeldeFenGrpProcess.log";
		/// <summary>
		/// Lic messages go to MeldeFenDante.log, while Dante messages use the separate
		/// MeldeFenDanteProcess.log below.
		/// </summary>
		public static readonly string MeldeFenLicense = "\\MeldeFenDante.log";
		public static readonly string MeldeFenDanteLogFile = "\\MeldeFenDanteProcess.log";

		/// <summary>
		/// Example: Rec_two resolves to the working directory plus \File\MeldeFenProcesstwo.log.
		/// Creating the folder and file here means the Read methods find a file even before
		/// anything has been written, and they return an empty string in that case.
		/// </summary>
		private static string GetFileNameForMsgType(MsgType type)
        {
            string filename = "";

            switch (type)
            {
                case MsgType.Error:
                    filename = LogFilesDir + MeldeFenErrorLogFile;
                    break;
                case MsgType.PingError:
                    filename = LogFilesDir + MeldeFenErrorLogFile;
                    break;
                case MsgType.Exception:
                    filename = LogFilesDir + MeldeFenExceptionLogFile;
                    break;
                case MsgType.Rec:
                    filename = LogFilesDir + MeldeFenRecLogFile;
                    break;
                case MsgType.Rec_one:
                    filename = LogFilesDir + MeldeFenProcessoneLogFile;
                    break;
                case MsgType.Rec_two:
                    filename = LogFilesDir + MeldeFenProcesstwoLogFile;
                    break;
                case MsgType.Rec_three:
                    filename = LogFilesDir + MeldeFenProcessthreeLogFile;
                    break;
                case MsgType.Grp:
                    filename = LogFilesDir + MeldeFenGrpLogFile;
                    break;
                case MsgType.Lic:
                    filename = LogFilesDir + MeldeFenLicense;
                    break;
                case MsgType.Dante:
                    filename = LogFilesDir + MeldeFenDanteLogFile;
                    break;
                default:
                    filename = LogFilesDir + MeldeFenProcessLogFile;
                    break;
            }
            
            if (!Directory.Exists(LogFilesDir))
                Directory.CreateDirectory(LogFilesDir);

            //Create if not exists
            if (!CheckFileExists(filename))
                File.Create(filename).Dispose();

            return filename;
		}


        private static bool CheckFileExists(string fileName)
        {
            return File.Exists(fileName);
        }

		public static void Log_grp(string msg)
		{
			Log_Grp(msg, MsgType.Grp);
		}

		private static void Log_Grp(string msg, MsgType type)
		{
			// Append is set, but the file is emptied just before, so the result is a single entry
			// rather than a growing log.
			bool append = true;
			string filename = GetFileNameForMsgType(type);

			//Reset the File
			File.WriteAllText(filename, String.Empty);

			using (StreamWriter sw = new StreamWriter(filename, append))
			{
				// The "\n" in the format plus WriteLine's own newline leave a blank line after
				// each message.
				sw.WriteLine(string.Format("{0}\n", msg));
			}
		}

		public static void Log_one(string msg)
        {
            Log(msg, MsgType.Rec_one);
        }

        public static void Log_two(string msg)
        {
            Log(msg, MsgType.Rec_two);
        }

        public static void Log_three(string msg)
        {
            Log(msg, MsgType.Rec_three);
        }

        /// <summary>
        /// The shared writer behind Log_one to Log_three, LogError, LogIpPingError, LogException
        /// and Log(msg). Each call replaces the file's previous content.
        /// </summary>
        private static void Log(string msg, MsgType type)
        {
            bool append = true;
            string filename = GetFileNameForMsgType(type);

            //Reset the File
            File.WriteAllText(filename, String.Empty);

            using (StreamWriter sw = new StreamWriter(filename, append))
            {
                sw.WriteLine(string.Format("{0}\n", msg));
            }
        }

        public static void RecLog(string msg)
        {
            RecSrcLog(msg, MsgType.Rec);
        }

		public static void RecLicense(string msg)
		{
			LogLic(msg, MsgType.Lic);
		}

		/// <summary>
		/// Same truncate-then-write steps as Log, targeting the Lic file.
		/// </summary>
		private static void LogLic(string msg, MsgType type)
		{
			bool append = true;
			string filename = GetFileNameForMsgType(type);

			//Reset the File
			File.WriteAllText(filename, String.Empty);

			using (StreamWriter sw = new StreamWriter(filename, append))
			{
				sw.WriteLine(string.Format("{0}\n", msg));
			}
		}


		/// <summary>
		/// Same truncate-then-write steps as Log, targeting the Rec file.
		/// </summary>
		private static void RecSrcLog(string msg, MsgType type)
        {
            bool append = true;
            string filename = GetFileNameForMsgType(type);

            //Reset the File
            File.WriteAllText(filename, String.Empty);

            using (StreamWriter sw = new StreamWriter(filename, append))
            {
                sw.WriteLine(string.Format("{0}\n", msg));
            }
        }

		public static void DanteLog(string msg)
		{
			DanteSrcLog(msg, MsgType.Dante);
		}

		/// <summary>
		/// Same truncate-then-write steps as Log, targeting the Dante file.
		/// </summary>
		private static void DanteSrcLog(string msg, MsgType type)
		{
			bool append = true;
			string filename = GetFileNameForMsgType(type);

			//Reset the File
			File.WriteAllText(filename, String.Empty);

			using (StreamWriter sw = new StreamWriter(filename, append))
			{
				sw.WriteLine(string.Format("{0}\n", msg));
			}
		}


		/// <summary>
		/// moduleName is ignored; only msg reaches the errors file.
		/// </summary>
		public static void LogError(string moduleName, string msg)
        {
            Log(msg, MsgType.Error);
        }

        /// <summary>
        /// Writes to the same errors file as LogError, so each call overwrites the other's last
        /// message.
        /// </summary>
        public static void LogIpPingError(string moduleName, string msg)
        {
            Log(msg, MsgType.PingError);
        }

        public static void LogException(string moduleName, string msg)
        {
            Log(msg, MsgType.Exception);
        }


        /// <summary>
        /// Reads the Norm file, the process log; any writer on another thread or process still
        /// holding it open could make the open fail.
        /// </summary>
        public static string Read()
        {
            string fn = GetFileNameForMsgType(MsgType.Norm);

            string text = null;
            using (StreamReader sr = new StreamReader(fn))
            {
                text = sr.ReadToEnd();
                Console.WriteLine(text);
                sr.Close();
            }

            return text;
        }

        public static string ReadGrp()
        {
            string fn = GetFileNameForMsgType(MsgType.Grp);

            string text = null;
            using (StreamReader sr = new StreamReader(fn))
            {
                text = sr.ReadToEnd();
                Console.WriteLine(text);
                sr.Close();
            }

            return text;
        }

        public static string Read_one()
        {
            string fn = GetFileNameForMsgType(MsgType.Rec_one);

            string text = null;
            using (StreamReader sr = new StreamReader(fn))
            {
                text = sr.ReadToEnd();
                Console.WriteLine(text);
                sr.Close();
            }

            return text;
        }

        public static string Read_two()
        {
            string fn = GetFileNameForMsgType(MsgType.Rec_two);

            string text = null;
            using (StreamReader sr = new StreamReader(fn))
            {
                text = sr.ReadToEnd();
                Console.WriteLine(text);
                sr.Close();
            }

            return text;
        }

        public static string Read_three()
        {
            string fn = GetFileNameForMsgType(MsgType.Rec_three);

            string text = null;
            using (StreamReader sr = new StreamReader(fn))
            {
                text = sr.ReadToEnd();
                Console.WriteLine(text);
                sr.Close();
            }

            return text;
        }

        /// <summary>
        /// Reads MeldeFenRecProcess.log, the file RecLog writes.
        /// </summary>
        public static string Read_Rec()
        {
            string fn = GetFileNameForMsgType(MsgType.Rec);

            string text = null;
            using (StreamReader sr = new StreamReader(fn))
            {
                text = sr.ReadToEnd();
                Console.WriteLine(text);
                sr.Close();
            }

            return text;
        }

		public static string Read_Dante()
		{
			string fn = GetFileNameForMsgType(MsgType.Dante);

			string text = null;
			using (StreamReader sr = new StreamReader(fn))
			{
				text = sr.ReadToEnd();
				Console.WriteLine(text);
				sr.Close();
			}

			return text;
		}

		/// <summary>
		/// Reads MeldeFenDante.log, the file RecLicense writes.
		/// </summary>
		public static string Read_Lic()
		{
			string fn = GetFileNameForMsgType(MsgType.Lic);

			string text = null;
			using (StreamReader sr = new StreamReader(fn))
			{
				text = sr.ReadToEnd();
				Console.WriteLine(text);
				sr.Close();
			}

			return text;
		}


		/// <summary>
		/// Public entry for Norm messages, which resolve to MeldeFenProcess.log.
		/// </summary>
		public static void Log(string msg)
        {
            Log(msg, MsgType.Norm);
        }
    }

}
