/*
 * Value converter that turns the value into text with ToString and passes it, with the target
 * type, to util.Parse in both directions.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Utilities;

namespace Selvorio.Controls.Common
{
    public class GenericParseConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be non-null for its ToString call; the parameter and culture are
            // ignored.
            return util.Parse(targetType, value.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return util.Parse(targetType, value.ToString());
        }

        #endregion
    }
}
