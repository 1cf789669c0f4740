/*
 * A numeric text box holding a decimal Value kept between MinValue and MaxValue. Typed text
 * arrives through the base class's delayed text-change hook, is validated and parsed, and is
 * written to Value while textChanging is raised, so the property callback leaves the typed text
 * alone. Value changes made from code do rewrite the text. Leaving the box commits any pending
 * text and reformats it from Value. Parsing, formatting and range checks are virtual so subclasses
 * can change the number format or the limits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;

namespace Selvorio.Controls.Common
{
    public class DecimalBox : NumberBoxBase
    {
        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public decimal MinValue
        {
            get { return (decimal)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public decimal MaxValue
        {
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (DecimalBox)d;
            // Rewriting the text during a text-driven update would reformat what is being typed,
            // e.g. '007' parses to 7 and would turn into '7' mid-typing.
            if (me.textChanging == 0)
                me.TextBox.Text = me.DecimalToString(me.Value);
            me.OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Pushes MaxValue and Value up so MinValue &lt;= MaxValue and Value stays in range. The
        /// bound moves before Value because Value's coercion checks both limits: with Min 0, Max 10
        /// and Value 5, setting Min to 20 raises Max to 20 first, then Value to 20, while setting
        /// Value first would throw.
        /// </summary>
        private static void MinValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (DecimalBox)d;
            var val = (decimal)e.NewValue;
            if (me.MaxValue < val)
                me.MaxValue = val;
            if (me.Value < val)
                me.Value = val;
        }

        /// <summary>
        /// Mirror of the MinValue callback, pushing MinValue and Value down.
        /// </summary>
        private static void MaxValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (DecimalBox)d;
            var val = (decimal)e.NewValue;
            if (me.MinValue > val)
                me.MinValue = val;
            if (me.Value > val)
                me.Value = val;
        }

        /// <summary>
        /// Coercion does not clamp: an out-of-range Value throws ArgumentException from the setter
        /// or the binding.
        /// </summary>
        private static object CoerceValue(DependencyObject d, object o)
        {
            var me = (DecimalBox)d;
            return ValidateNum(me.ValidateDecimalValue, (decimal)o);
        }

        private static object CoerceMinValue(DependencyObject d, object o)
        {
            var me = (DecimalBox)d;
            return ValidateNum(me.ValidateMinValue, (decimal)o);
        }

        private static object CoerceMaxValue(DependencyObject d, object o)
        {
            var me = (DecimalBox)d;
            return ValidateNum(me.ValidateMaxValue, (decimal)o);
        }

        /// <summary>
        /// Returns the value unchanged or throws with the validator's message.
        /// </summary>
        private static object ValidateNum(Func<decimal, ValidationResult> validator, decimal val)
        {
            var res = validator(val);
            if (!res.IsValid)
                throw new ArgumentException(res.ErrorContent.ToString());
            return val;
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal), typeof(DecimalBox),
            new FrameworkPropertyMetadata(Decimal.Zero, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged, CoerceValue));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(decimal), typeof(DecimalBox),
            new FrameworkPropertyMetadata(decimal.MinValue, MinValuePropertyChanged, CoerceMinValue));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(decimal), typeof(DecimalBox),
            new FrameworkPropertyMetadata(decimal.MaxValue, MaxValuePropertyChanged, CoerceMaxValue));

        /// <summary>
        /// Counts nested text-driven updates; nonzero means the current Value change came from the
        /// text.
        /// </summary>
        protected int textChanging = 0;

        public DecimalBox()
        {
            // Shows the default zero, since no change callback has run yet.
            TextBox.Text = DecimalToString(this.Value);

            HookUpDelayedTextChangeEvent(TextBoxTextChanged);
            TextBox.LostFocus += TextBoxLostFocus;
        }

        //ValidationRule
        private class DecimalBoxValueValidationRule : ValidationRule
        {
            public DecimalBox Box { get; private set; }

            public DecimalBoxValueValidationRule(DecimalBox box)
            {
                this.Box = box;
            }

            /// <summary>
            /// Text validation for bindings goes through the virtual ValidateStringValue.
            /// </summary>
            public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
            {
                return Box.ValidateStringValue((string)value);
            }
        }

        //value converter
        [ValueConversion(typeof(decimal), typeof(string))]
        private class DecimalBoxValueConverter : IValueConverter
        {
            public DecimalBoxValueConverter(DecimalBox box)
            {
                this.Box = box;
            }

            public DecimalBox Box { get; private set; }

            /// <summary>
            /// Both directions use the virtual formatting and parsing, so a subclass's number
            /// format applies.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return Box.DecimalToString((decimal)value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return Box.StringToDecimal((string)value);
            }
        }

        //virtual string to decimal conversion functions
        protected virtual ValidationResult ValidateStringValue(string value)
        {
            decimal num;
            try
            {
                num = StringToDecimal(value);
            }
            catch(Exception)
            {
                // Any parse failure maps to one message; text that parses must still pass the
                // range check.
                return new ValidationResult(false, "Value is not a number");
            }
            return ValidateDecimalValue(num);
        }

        protected virtual string DecimalToString(decimal value)
        {
            // Formats with the current culture, the same culture decimal.Parse uses in
            // StringToDecimal.
            return value.ToString();
        }

        protected virtual decimal StringToDecimal(string str)
        {
            return decimal.Parse(str);
        }

        protected virtual ValidationResult ValidateDecimalValue(decimal value)
        {
            // The range check is skipped in the designer, so design-time values outside the limits
            // do not fail.
            if (!DesignerProperties.GetIsInDesignMode(this) && (value < MinValue || value > MaxValue))
                return new ValidationResult(false, String.Format("Value is not in range [{0}, {1}]", MinValue, MaxValue));
            return ValidationResult.ValidResult;
        }

        protected virtual ValidationResult ValidateMinValue(decimal value)
        {
            // The base limits accept any value; subclasses can override these to restrict MinValue
            // or MaxValue.
            return ValidationResult.ValidResult;
        }

        protected virtual ValidationResult ValidateMaxValue(decimal value)
        {
            return ValidationResult.ValidResult;
        }

        protected override void Increment(int howMuch)
        {
            // A step that would leave the range is dropped, not clamped: with Value 9 and MaxValue
            // 10, Increment(5) keeps 9.
            var val = Value + howMuch;
            if (!ValidateDecimalValue(val).IsValid)
                val = Value;
            Value = val;
        }

        private void TextBoxTextChanged()
        {
            // Ignores text changes made while a text-driven update is in progress.
            if (textChanging > 0)
                return;

            // Invalid text leaves Value unchanged and only reports the error through
            // NumberValidationResult.
            ValidationResult res = ValidateStringValue(TextBox.Text);

            if (res.IsValid)
            {
                textChanging++;
                try
                {
                    decimal num = StringToDecimal(TextBox.Text);
                    // Comparing first avoids a Value write, with its notifications, when the text
                    // parses back to the current number.
                    if (Value != num)
                        Value = num;
                    NumberValidationResult = ValidationResult.ValidResult;
                }
                catch (Exception exc)
                {
                    // Failures while setting Value, such as coercion exceptions, are reported here
                    // instead of escaping.
                    NumberValidationResult = new ValidationResult(false, exc.Message);
                }
                finally
                {
                    textChanging--;
                }
            }
            else
            {
                NumberValidationResult = res;
            }
        }

        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            TextBoxTextChanged();
            // The text is rewritten from Value even when it was invalid, so text such as 'abc'
            // reverts to the last accepted number.
            TextBox.Text = DecimalToString(this.Value);
        }
    }
}
