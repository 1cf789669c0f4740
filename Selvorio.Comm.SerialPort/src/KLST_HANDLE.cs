/*
 * Wraps a raw IntPtr handle tagged KLIB_HANDLE_TYPE.LSTK and forwards context and cleanup-callback
 * calls to AllKFunctions with that tag. As a struct, every copy carries the same pointer value,
 * and nothing here frees the handle.
 */
using System;

namespace Selvorio.Comm.SerialPort
{
    public struct KLST_HANDLE : IKLIB_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }
        public KLIB_HANDLE_TYPE HandleType { get { return KLIB_HANDLE_TYPE.LSTK; } }

        public IntPtr GetContext()
        {
            return AllKFunctions.LibK_GetContext(mHandlePtr, HandleType);
        }

        public bool SetContext(IntPtr UserContext)
        {
            return AllKFunctions.LibK_SetContext(mHandlePtr, HandleType, UserContext);
        }

        public bool SetCleanupCallback(KLIB_HANDLE_CLEANUP_CB CleanupCallback)
        {
            return AllKFunctions.LibK_SetCleanupCallback(mHandlePtr, HandleType, CleanupCallback);
        }

        public KLST_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }
    }
}
