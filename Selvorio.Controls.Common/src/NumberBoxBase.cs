using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Base of DecimalBox and FloatBox: a text box with two spin buttons. The subclass parses the
    /// text, keeps the value and reports a bad entry through NumberValidationResult, which marks
    /// the box red and shows the message as its tooltip. The spin buttons and the Up and Down keys
    /// call Increment with +1 or -1.
    /// </summary>
    public abstract class NumberBoxBase : UserControl
    {
        /// <summary>
        /// How long typing must pause before a delayed text change handler runs.
        /// </summary>
        private static readonly TimeSpan TextChangeDelay = TimeSpan.FromMilliseconds(300);

        private ValidationResult numberValidationResult = ValidationResult.ValidResult;
        private readonly Brush normalBorderBrush;

        public event EventHandler ValueChanged;

        protected NumberBoxBase()
        {
            TextBox = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };
            normalBorderBrush = TextBox.BorderBrush;
            TextBox.PreviewKeyDown += TextBoxPreviewKeyDown;

            var up = new RepeatButton { Content = "\u25B4", FontSize = 7, Padding = new Thickness(2, 0, 2, 0), Focusable = false };
            var down = new RepeatButton { Content = "\u25BE", FontSize = 7, Padding = new Thickness(2, 0, 2, 0), Focusable = false };
            up.Click += (sender, e) => Increment(1);
            down.Click += (sender, e) => Increment(-1);

            var spin = new UniformGrid { Rows = 2, Columns = 1 };
            spin.Children.Add(up);
            spin.Children.Add(down);

            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(spin, 1);
            grid.Children.Add(TextBox);
            grid.Children.Add(spin);
            Content = grid;
        }

        /// <summary>
        /// The text box holding the number as text.
        /// </summary>
        public TextBox TextBox { get; private set; }

        /// <summary>
        /// The result of the last check of the text; an invalid one marks the box.
        /// </summary>
        public ValidationResult NumberValidationResult
        {
            get { return numberValidationResult; }
            set
            {
                numberValidationResult = value ?? ValidationResult.ValidResult;
                if (numberValidationResult.IsValid)
                {
                    TextBox.BorderBrush = normalBorderBrush;
                    TextBox.ClearValue(ToolTipProperty);
                }
                else
                {
                    TextBox.BorderBrush = Brushes.Red;
                    TextBox.ToolTip = Convert.ToString(numberValidationResult.ErrorContent);
                }
            }
        }

        /// <summary>
        /// Calls handler once typing has paused for TextChangeDelay, not on every keystroke.
        /// </summary>
        protected void HookUpDelayedTextChangeEvent(Action handler)
        {
            var timer = new DispatcherTimer(DispatcherPriority.Input, Dispatcher) { Interval = TextChangeDelay };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                handler();
            };
            TextBox.TextChanged += (sender, e) =>
            {
                timer.Stop();
                timer.Start();
            };
        }

        /// <summary>
        /// Steps the value by howMuch units.
        /// </summary>
        protected abstract void Increment(int howMuch);

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void TextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                Increment(1);
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                Increment(-1);
                e.Handled = true;
            }
        }
    }
}
