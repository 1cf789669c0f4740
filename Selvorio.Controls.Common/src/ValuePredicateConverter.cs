/*
 * Converts a bound value to a boolean saying whether it equals Value, optionally inverted; it
 * works for one-way bindings only.
 */
using System;
using System.Windows.Data;
using Utilities;
using System.Globalization;


namespace Selvorio.Controls.Common
{
    public class ValuePredicateConverter : IValueConverter
    {
        public object Value { get; set; }
        public bool Invert { get; set; }

        public ValuePredicateConverter()
        {
            Value = null;
            Invert = false;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool match = IsMatch(value);

            if (Invert)
            {
                match = !match;
            }

            return match;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private bool IsMatch(object value)
        {
            // Null matches only null: both null gives true, and exactly one null gives false.
            if (value == null || Value == null)
            {
                return (value == null && Value == null);
            }
            else if (value.GetType() == Value.GetType())
            {
                // The same runtime type compares with Equals, so a boxed int 3 against a Value of
                // 3 matches.
                return value.Equals(Value);
            }
            else
            {
                object value2 = null;

                try
                {
                    // For differing types the bound value is first converted to Value's type; if
                    // the conversion or comparison throws, the match is false.
                    value2 = util.ConvertType(value, Value.GetType());

                    return value2.Equals(Value);
                }
                catch
                {
                }
            }

            return false;
        }
    }
}
