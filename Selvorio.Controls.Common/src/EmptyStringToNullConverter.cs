/*
 * Maps an empty string to null in both binding directions and passes every other value, including
 * whitespace or null, through unchanged.
 */
using System;
using System.Windows.Data;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace Selvorio.Controls.Common
{
    public class EmptyStringToNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // object.Equals compares string contents, so any empty string matches.
            return object.Equals(value, string.Empty) ? null : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return object.Equals(value, string.Empty) ? null : value;
        }
    }
}
