using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Utilities;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Text box for one MAC address. Text that parses sets Value; other text only marks the box red
    /// with the reason as tooltip, and Value keeps its last good address.
    /// </summary>
    public class MacAddressBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(MacAddress), typeof(MacAddressBox),
            new FrameworkPropertyMetadata(MacAddress.Default, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged));

        private readonly Brush normalBorderBrush;

        public MacAddressBox()
        {
            normalBorderBrush = BorderBrush;
            Text = Value == null ? string.Empty : Value.ToString();
        }

        public MacAddress Value { get { return (MacAddress)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

        /// <summary>
        /// Raised after Value changed, with the old and new address.
        /// </summary>
        public event DependencyPropertyChangedEventHandler ValueChanged;

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (MacAddressBox)d;
            var value = e.NewValue as MacAddress;
            // Text already naming this address is left as typed.
            if (value != null && !value.Equals(box.ParsedText()))
                box.Text = value.ToString();
            if (box.ValueChanged != null)
                box.ValueChanged(box, e);
        }

        private MacAddress ParsedText()
        {
            try { return MacAddress.Parse(Text); }
            catch { return null; }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            ValidationResult result = new MacBoxValidationRule().Validate(Text, CultureInfo.CurrentCulture);
            if (result.IsValid)
            {
                BorderBrush = normalBorderBrush;
                ClearValue(ToolTipProperty);
                MacAddress parsed = MacAddress.Parse(Text);
                if (!parsed.Equals(Value))
                    Value = parsed;
            }
            else
            {
                BorderBrush = Brushes.Red;
                ToolTip = result.ErrorContent;
            }
        }
    }
}
