/*
 * Wraps a native DAL library reached through DALimports. The constructor passes an ANSI copy of
 * the token to the library, Init starts it with a name and channel, sample-rate, block-size and
 * latency settings, and the query methods forward their calls unchanged. Dispose calls DalExit and
 * releases the audio pin. With no finalizer, that cleanup runs only when Dispose is called.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenrovo.dal_dotnet
{
    public class DAL_Dotnet : IDisposable
    {
        private GCHandle DALAudioPin;

        private DALCallbackType DALCallbackPin;

        private unsafe SByte *DALAccessToken;  //allocate the token but do no de-allocate

        public unsafe DAL_Dotnet(String token)
        {
            DALAccessToken = (SByte *)Marshal.StringToHGlobalAnsi(token).ToPointer();
            DALimports.DalSetToken(DALAccessToken);
        }

        public unsafe bool Init(String sName, int nInterface,  
                       int nRxChannels,  int nTxChannels, 
                       int nSampleRate, int nBlockSize, int nLatency)
		{
            IntPtr hName = Marshal.StringToHGlobalAnsi(sName);
            return DALimports.DalInit((SByte*)hName.ToPointer(), 
                nInterface,
                nRxChannels, 
                nTxChannels,
                nSampleRate, nBlockSize, nLatency);
		}

        public bool Exit()
        {
            return DALimports.DalExit();
        }

        public int GetNumInterfaces()
        {
            return DALimports.DalGetNumInterfaces();
        }

        public int GetInterfaceIndex(int nID)
        {
            return DALimports.DalGetInterfaceIndex(nID);
        }

		public UInt32 Skipped()
		{
			return DALimports.DalSkipped();
		}

        private void CleanUpResources()
        {
            // DalExit is called here even if Exit was already called by the owner.
            DALimports.DalExit();
            // Freeing a GCHandle that was never allocated throws, so the check guards the default,
            // unset pin.
            if (DALAudioPin.IsAllocated)
            {
                DALAudioPin.Free();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false, nothing is released.
            if (disposing)
            {
                CleanUpResources();
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
