/*
 * Extension methods that run a delegate on a control's UI thread. When InvokeRequired is true they
 * marshal the delegate through Control.Invoke, which waits for it to finish. Otherwise they call
 * the delegate directly on the current thread.
 */
using System;
using System.Windows.Forms;

namespace Utilities
{
    public static class InvokeHelper
    {
        public static void Invoke(this Control c, MethodInvoker i)
        {
            if (c.InvokeRequired)
            { c.Invoke(i); }
            else
            { i.Invoke(); }
        }

        /// <summary>
        /// The arguments are passed through Control.Invoke's params array for the marshalled call,
        /// and directly otherwise.
        /// </summary>
        public static void Invoke<T1, T2, T3, T4>(this Control c, Action<T1, T2, T3, T4> pref, T1 arg, T2 arg2, T3 arg3, T4 arg4)
        {
            if (c.InvokeRequired)
            { c.Invoke(pref, arg, arg2, arg3, arg4); }
            else
            { pref.Invoke(arg, arg2, arg3, arg4); }
        }

        public static void Invoke<T1, T2, T3>(this Control c, Action<T1, T2, T3> pref, T1 arg, T2 arg2, T3 arg3)
        {
            if (c.InvokeRequired)
            { c.Invoke(pref, arg, arg2, arg3); }
            else
            { pref.Invoke(arg, arg2, arg3); }
        }

        public static void Invoke<T1, T2>(this Control c, Action<T1, T2> pref, T1 arg, T2 arg2)
        {
            if (c.InvokeRequired)
            { c.Invoke(pref, arg, arg2); }
            else
            { pref.Invoke(arg, arg2); }
        }
        public static void Invoke<T1>(this Control c, Action<T1> pref, T1 arg)
        {
            if (c.InvokeRequired)
            { c.Invoke(pref, arg); }
            else
            { pref.Invoke(arg); }
        }
    }
}
