/*
 * A plain holder pairs a source name with two native pointer values, named RecPtr and
 * FrameSyncPtr, set through its constructor or properties. It only stores the pointers and never
 * frees or checks them.
 */
using System;

namespace Models
{
    internal class Sources
    {

        private String name;
        /// <summary>
        /// Stored as given; IntPtr.Zero is accepted without any check.
        /// </summary>
        private IntPtr recPtr;
        private IntPtr framesyncPtr;


        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public IntPtr RecPtr
        {
            get { return recPtr; }
            set { recPtr = value; }
        }

        public IntPtr FrameSyncPtr
        {
            get { return framesyncPtr; }
            set { framesyncPtr = value; }
        }

        public Sources(String name, IntPtr recPtr, IntPtr framesyncPtr)
        {
            Name = name;
            RecPtr = recPtr;
            FrameSyncPtr = framesyncPtr;
        }

    }
}
