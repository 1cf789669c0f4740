/*
 * Value converter that passes the value and target type to util.ConvertType in both directions.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Utilities;

namespace Selvorio.Controls.Common
{
    public class GenericConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter and culture are ignored in both directions.
            return util.ConvertType(value, targetType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return util.ConvertType(value, targetType);
        }

        #endregion
    }
}
