// Stand-in for the handle part of the libusbK binding (libusbK.dll): the handle type tags, the
// handle interface and the LibK_* context functions that 001's KLib.cs and KLST_HANDLE.cs call.
// Contexts and cleanup callbacks are kept per (pointer, type) in this process.
using System;
using System.Collections.Generic;

namespace Selvorio.Comm.SerialPort
{
    public enum KLIB_HANDLE_TYPE
    {
        LSTK,
        HOTK,
        USBK,
        USBSHAREDK,
        OVLPOOLK,
        OVLK,
        STMK
    }

    public delegate int KLIB_HANDLE_CLEANUP_CB(IntPtr Handle, KLIB_HANDLE_TYPE HandleType, IntPtr UserContext);

    public interface IKLIB_HANDLE
    {
        IntPtr Pointer { get; }
        KLIB_HANDLE_TYPE HandleType { get; }
        IntPtr GetContext();
        bool SetContext(IntPtr UserContext);
        bool SetCleanupCallback(KLIB_HANDLE_CLEANUP_CB CleanupCallback);
    }

    public static class AllKFunctions
    {
        static readonly Dictionary<KeyValuePair<IntPtr, KLIB_HANDLE_TYPE>, IntPtr> contexts = new Dictionary<KeyValuePair<IntPtr, KLIB_HANDLE_TYPE>, IntPtr>();
        static readonly Dictionary<KeyValuePair<IntPtr, KLIB_HANDLE_TYPE>, KLIB_HANDLE_CLEANUP_CB> cleanups = new Dictionary<KeyValuePair<IntPtr, KLIB_HANDLE_TYPE>, KLIB_HANDLE_CLEANUP_CB>();

        public static IntPtr LibK_GetContext(IntPtr Handle, KLIB_HANDLE_TYPE HandleType)
        {
            lock (contexts)
            {
                IntPtr ctx;
                return contexts.TryGetValue(Key(Handle, HandleType), out ctx) ? ctx : IntPtr.Zero;
            }
        }

        /// <summary>Fails (false) on a null handle, as the native call does.</summary>
        public static bool LibK_SetContext(IntPtr Handle, KLIB_HANDLE_TYPE HandleType, IntPtr ContextValue)
        {
            if (Handle == IntPtr.Zero) return false;
            lock (contexts) contexts[Key(Handle, HandleType)] = ContextValue;
            return true;
        }

        public static bool LibK_SetCleanupCallback(IntPtr Handle, KLIB_HANDLE_TYPE HandleType, KLIB_HANDLE_CLEANUP_CB CleanupCB)
        {
            if (Handle == IntPtr.Zero) return false;
            lock (contexts) cleanups[Key(Handle, HandleType)] = CleanupCB;
            return true;
        }

        /// <summary>Frees a handle: runs its cleanup callbacks and forgets its contexts.</summary>
        internal static void Release(IntPtr Handle)
        {
            var toCall = new List<KeyValuePair<KeyValuePair<IntPtr, KLIB_HANDLE_TYPE>, KLIB_HANDLE_CLEANUP_CB>>();
            lock (contexts)
            {
                foreach (var c in cleanups)
                    if (c.Key.Key == Handle) toCall.Add(c);
                foreach (var c in toCall) cleanups.Remove(c.Key);
            }
            foreach (var c in toCall)
                c.Value(Handle, c.Key.Value, LibK_GetContext(Handle, c.Key.Value));
            lock (contexts)
            {
                foreach (KLIB_HANDLE_TYPE t in Enum.GetValues(typeof(KLIB_HANDLE_TYPE)))
                    contexts.Remove(Key(Handle, t));
            }
        }

        static KeyValuePair<IntPtr, KLIB_HANDLE_TYPE> Key(IntPtr h, KLIB_HANDLE_TYPE t)
        {
            return new KeyValuePair<IntPtr, KLIB_HANDLE_TYPE>(h, t);
        }
    }
}
