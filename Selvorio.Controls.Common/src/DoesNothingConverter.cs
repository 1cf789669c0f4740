using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using Utilities;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Converter that does nothing. Used to mark binding to DependentItems so it is possible
    /// to track changes in tracking objects
    /// </summary>
    public class DoesNothingConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Returning the value unchanged keeps the binding in place only as a marker, so changes on
        /// the bound item can still be tracked.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
