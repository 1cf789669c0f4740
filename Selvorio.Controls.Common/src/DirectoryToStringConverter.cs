/*
 * Shows a DirectoryInfo as its full path text and turns edited text back into a DirectoryInfo.
 */
using System;
using System.Windows.Data;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Globalization;

namespace Selvorio.Controls.Common
{
    public class DirectoryToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DirectoryInfo directoryInfo = value as DirectoryInfo;

            // Null or any value that is not a DirectoryInfo shows as an empty string.
            return directoryInfo == null ? string.Empty : directoryInfo.FullName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return new DirectoryInfo((string)value);
            }
            catch
            {
                // Any construction failure, such as a null or empty path, yields UnsetValue, so
                // the binding leaves the source unchanged.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
