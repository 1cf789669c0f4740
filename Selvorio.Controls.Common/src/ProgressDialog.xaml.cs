/*
 * Runs a piece of work on a thread-pool task while a modeless progress window is shown, then goes
 * back to the UI thread to close it and run follow-up actions. The public PerformOperation
 * overloads all call one private overload. Plain Action overloads pass a null token source, which
 * hides the Cancel button. The token-taking overloads pass a fresh source that the dialog's
 * Cancelled event cancels. The call returns as soon as the task starts, so callers learn of
 * completion only through uiOperationOnSuccess and uiFinalOperation, which run on the dialog's
 * dispatcher.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Interaction logic for ProgressDialog.xaml
    /// </summary>
    public partial class ProgressDialog : Window
    {
        public static void PerformOperation(Action action, Action uiOperationOnSuccess = null, Action uiFinalOperation = null)
        {
            PerformOperation(null, t => action(), null, uiOperationOnSuccess, uiFinalOperation);
        }

        public static void PerformOperation(Window parent, Action action, Action uiOperationOnSuccess = null, Action uiFinalOperation = null)
        {
            PerformOperation(parent, t => action(), null, uiOperationOnSuccess, uiFinalOperation);
        }

        public static void PerformOperation(Action<CancellationToken> action, Action uiOperationOnSuccess = null, Action uiFinalOperation = null)
        {
            PerformOperation(null, action, new CancellationTokenSource(), uiOperationOnSuccess, uiFinalOperation);
        }

        public static void PerformOperation(Window parent, Action<CancellationToken> action, Action uiOperationOnSuccess = null, Action uiFinalOperation = null)
        {
            PerformOperation(parent, action, new CancellationTokenSource(), uiOperationOnSuccess, uiFinalOperation);
        }

        private static void PerformOperation(Window parent, Action<CancellationToken> action, CancellationTokenSource cancelTokenSource, Action uiOperationOnSuccess, Action uiFinalOperation)
        {
            // The application-wide wait cursor and the disabled parent are both undone in
            // invokeAction once the work ends.
            Mouse.OverrideCursor = Cursors.Wait;
            ProgressDialog dialog = new ProgressDialog();
            if (parent != null)
            {
                parent.IsEnabled = false;
                dialog.Owner = parent;
            }

            if (cancelTokenSource == null)
            {
                dialog.btnCancel.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Cancel only signals the token. The work stops only if it checks the token or
                // throws OperationCanceledException.
                dialog.Cancelled += (sender, e) => cancelTokenSource.Cancel();
            }
            dialog.Show();

            // Both lambdas capture these locals. The worker thread writes them, and the UI thread
            // reads them after Dispatcher.Invoke.
            Exception exception = null;
            bool wasCancelled = false;

            Action invokeAction = () =>
            {
                dialog.Close();
                if (parent != null)
                {
                    parent.IsEnabled = true;
                }
                Mouse.OverrideCursor = null;

                // On cancellation no error dialog or success callback runs, but uiFinalOperation
                // still does.
                if (wasCancelled)
                {
                }
                else if (exception != null)
                {
                    ExceptionDialog.ShowDialog(exception);
                }
                else if (uiOperationOnSuccess != null)
                {
                    uiOperationOnSuccess();
                }

                if (uiFinalOperation != null)
                {
                    uiFinalOperation();
                }
            };

            Action task = () =>
            {
                try
                {
                    action(cancelTokenSource == null ? CancellationToken.None : cancelTokenSource.Token);
                }
                catch (OperationCanceledException)
                {
                    // OperationCanceledException and types derived from it count as cancellation,
                    // not as an error.
                    wasCancelled = true;
                }
                catch (Exception ex)
                {
                    // Other exceptions are kept and shown in ExceptionDialog on the UI thread
                    // instead of being rethrown.
                    exception = ex;
                }

                // Invoke blocks the worker until the UI-side cleanup and callbacks have finished.
                dialog.Dispatcher.Invoke(invokeAction);
            };

            // The task is started without the token so it always runs and restores the owner,
            // cursor and final action; the work observes cancellation itself.
            Task.Factory.StartNew(task);
        }

        /// <summary>
        /// Set only by the Cancel button. Cancelling the token some other way leaves it false.
        /// </summary>
        public bool WasCancelled { get; private set; }
        public event EventHandler Cancelled;

        public ProgressDialog()
        {
            WasCancelled = false;
            InitializeComponent();
        }

        protected virtual void OnCancelled(EventArgs e)
        {
            if (Cancelled != null)
            {
                Cancelled(this, e);
            }
        }

        /// <summary>
        /// Order matters: set the flag, then raise Cancelled, which cancels the token in
        /// PerformOperation, then close the window.
        /// </summary>
        private void CancelClicked(object sender, RoutedEventArgs e)
        {
            WasCancelled = true;
            OnCancelled(EventArgs.Empty);
            Close();
        }
    }
}
