/*
 * Runs a binding value through two converters in sequence, FirstConverter then SecondConverter,
 * and undoes them in the reverse order; both properties must be set before any conversion.
 */
using System.Windows.Data;
using System.Globalization;

namespace Selvorio.Controls.Common
{
    public class ChainConverter : IValueConverter
    {
        public IValueConverter FirstConverter { get; set; }

        public IValueConverter SecondConverter { get; set; }

        public ChainConverter()
        {
            FirstConverter = null;
            SecondConverter = null;
		}

		public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
            // Only the final step receives the caller's targetType; the intermediate step gets
            // null, and the converter parameter is never forwarded to either converter.
            var firstResult = FirstConverter.Convert(value, null, null, culture);
            return SecondConverter.Convert(firstResult, targetType, null, culture);
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
            var secondResult = SecondConverter.ConvertBack(value, null, null, culture);
            return FirstConverter.ConvertBack(secondResult, targetType, null, culture);
		}
    }
}
