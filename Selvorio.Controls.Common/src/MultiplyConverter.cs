/*
 * Scales a numeric binding value by Multiplicand after converting it to decimal, and divides by it
 * on the way back.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Selvorio.Controls.Common
{
    public class MultiplyConverter : IValueConverter
    {
        public decimal Multiplicand { get; set; }

        public MultiplyConverter()
            : this(0M)
        { }

        public MultiplyConverter(decimal multiplicand)
        {
            this.Multiplicand = multiplicand;
		}

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            // The result is a decimal: 2.5 with Multiplicand 4 gives 10.
            return Utilities.util.ConvertType<decimal>(value) * Multiplicand;
		}

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
            // A value of 10 with Multiplicand 4 returns 2.5.
            return Utilities.util.ConvertType<decimal>(value) / Multiplicand;
		}
    }
}
