using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

// Mono's Windows Forms and libgdiplus do not bear two UI threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Selvorio.Controls.Common.Tests
{
    /// <summary>
    /// Runs Windows Forms code on its own thread, bounded in time, and finds controls by name.
    /// </summary>
    static class Ui
    {
        public static void Run(Action action, int timeoutMs = 20000)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(timeoutMs))
                throw new TimeoutException("UI action did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Once the modal loop runs, hands the open form of type TForm to act (a timer on the
        /// calling thread polls for it); gives up after a few seconds so nothing hangs.
        /// </summary>
        public static void WhenShown<TForm>(Action<TForm> act) where TForm : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (form == null && ++ticks < 100)
                    return;
                timer.Stop();
                timer.Dispose();
                if (form != null)
                    act(form);
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Find<T>(Control parent) where T : Control
        {
            return Descendants(parent).OfType<T>().First();
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in Descendants(c))
                    yield return d;
            }
        }
    }
}
