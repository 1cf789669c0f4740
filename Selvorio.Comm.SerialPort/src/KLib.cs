/*
 * Defines five IKLIB_HANDLE structs, each holding one readonly IntPtr plus a fixed
 * KLIB_HANDLE_TYPE tag that is passed with it to the AllKFunctions context and cleanup-callback
 * calls. The structs differ only in that tag, except KUSB_HANDLE, which also reaches a second
 * context and cleanup callback under USBSHAREDK on the same pointer. Copying a struct copies only
 * the pointer value, and none of these types releases its handle. A default value holds
 * IntPtr.Zero.
 */
using System;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Same pattern as the other handle structs, tagged HOTK.
    /// </summary>
    public struct KHOT_HANDLE : IKLIB_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }
        public KLIB_HANDLE_TYPE HandleType { get { return KLIB_HANDLE_TYPE.HOTK; } }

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

        /// <summary>
        /// Stores the pointer as given, with no check, so IntPtr.Zero is accepted.
        /// </summary>
        public KHOT_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }
    }

    /// <summary>
    /// Carries two contexts on one pointer: the USBK one through GetContext and SetContext, and the
    /// USBSHAREDK one through the Shared methods.
    /// </summary>
    public struct KUSB_HANDLE : IKLIB_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }
        public KLIB_HANDLE_TYPE HandleType { get { return KLIB_HANDLE_TYPE.USBK; } }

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

        /// <summary>
        /// Same pointer, but the USBSHAREDK tag selects the context stored under that type rather
        /// than under USBK.
        /// </summary>
        public IntPtr GetSharedContext()
        {
            return AllKFunctions.LibK_GetContext(mHandlePtr, KLIB_HANDLE_TYPE.USBSHAREDK);
        }

        /// <summary>
        /// Registers the cleanup callback under USBSHAREDK; the one set through SetCleanupCallback
        /// is registered under USBK.
        /// </summary>
        public bool SetSharedCleanupCallback(KLIB_HANDLE_CLEANUP_CB CleanupCallback)
        {
            return AllKFunctions.LibK_SetCleanupCallback(mHandlePtr, KLIB_HANDLE_TYPE.USBSHAREDK, CleanupCallback);
        }

        public bool SetSharedContext(IntPtr UserContext)
        {
            return AllKFunctions.LibK_SetContext(mHandlePtr, KLIB_HANDLE_TYPE.USBSHAREDK, UserContext);
        }

        public KUSB_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }

    }

    /// <summary>
    /// Same pattern, tagged OVLPOOLK.
    /// </summary>
    public struct KOVL_POOL_HANDLE : IKLIB_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }
        public KLIB_HANDLE_TYPE HandleType { get { return KLIB_HANDLE_TYPE.OVLPOOLK; } }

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

        public KOVL_POOL_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }
    }

    /// <summary>
    /// Same pattern, tagged OVLK.
    /// </summary>
    public struct KOVL_HANDLE : IKLIB_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }
        public KLIB_HANDLE_TYPE HandleType { get { return KLIB_HANDLE_TYPE.OVLK; } }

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

        public KOVL_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }
    }

    /// <summary>
    /// Same pattern, tagged STMK.
    /// </summary>
    public struct KSTM_HANDLE : IKLIB_HANDLE
    {
        private readonly IntPtr mHandlePtr;
        public IntPtr Pointer { get { return mHandlePtr; } }
        public KLIB_HANDLE_TYPE HandleType { get { return KLIB_HANDLE_TYPE.STMK; } }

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

        public KSTM_HANDLE(IntPtr Handle)
        {
            mHandlePtr = Handle;
        }
    }
}
