/*
 * Declares the P/Invoke entry points of the native dal library, all using the cdecl calling
 * convention, plus a cdecl delegate type for native callbacks.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenrovo.dal_dotnet
{
    /// <summary>
    /// If an instance is handed to native code as a function pointer, it must stay referenced for
    /// as long as native code may call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DALCallbackType();

    /// <summary>
    /// The functions of the native library dal (dal.dll on Windows, libdal.so elsewhere).
    /// </summary>
    internal static unsafe class DALimports
    {
        /// <summary>
        /// A bare name lets the runtime probe the platform-specific file name.
        /// </summary>
        private const string DalLibrary = "dal";

        /// <summary>
        /// The caller must keep the pointed-to buffer pinned while this call runs.
        /// </summary>
        [DllImport(DalLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DalSetToken(SByte* token);

        /// <summary>
        /// U1 reads the native return as a one-byte bool instead of the default four-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport(DalLibrary, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool DalInit(SByte* name, int nInterface,
                       int nRxChannels, int nTxChannels,
                       int nSampleRate, int nBlockSize, int nLatency);

        [DllImport(DalLibrary, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool DalExit();

        [DllImport(DalLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DalGetNumInterfaces();

        [DllImport(DalLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DalGetInterfaceIndex(int nID);

        [DllImport(DalLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 DalSkipped();
    }
}
