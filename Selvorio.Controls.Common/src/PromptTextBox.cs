using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Text box that shows Prompt in grey, as its background, while it is empty and has no keyboard
    /// focus.
    /// </summary>
    public class PromptTextBox : TextBox
    {
        /// <summary>
        /// Changing Prompt reruns UpdatePrompt, so a new prompt shows at once while the box is
        /// empty and unfocused.
        /// </summary>
        public static readonly DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(PromptTextBox),
            new FrameworkPropertyMetadata(string.Empty, (d, e) => ((PromptTextBox)d).UpdatePrompt()));

        private readonly TextBlock promptText = new TextBlock { Foreground = Brushes.Gray, Margin = new Thickness(3, 0, 0, 0) };
        private readonly VisualBrush promptBrush;

        public PromptTextBox()
        {
            // Stretch.None keeps the prompt at its natural size, drawn at the left and centred
            // vertically behind the text.
            promptBrush = new VisualBrush(promptText) { Stretch = Stretch.None, AlignmentX = AlignmentX.Left, AlignmentY = AlignmentY.Center };
        }

        public string Prompt { get { return (string)GetValue(PromptProperty); } set { SetValue(PromptProperty, value); } }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            UpdatePrompt();
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            UpdatePrompt();
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            UpdatePrompt();
        }

        private void UpdatePrompt()
        {
            promptText.Text = Prompt;
            // ClearValue drops only the local Background, so a Background from a style applies
            // again once the prompt is hidden.
            if (string.IsNullOrEmpty(Text) && !IsKeyboardFocusWithin && !string.IsNullOrEmpty(Prompt))
                Background = promptBrush;
            else
                ClearValue(BackgroundProperty);
        }
    }
}
