/*
 * Wraps a single bound value in an object array and takes the first element back out on the
 * reverse path.
 */
using System;
using System.Windows.Data;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Linq;
using System.Globalization;

namespace Selvorio.Controls.Common
{
    public class SingleElementToArrayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null becomes an empty array rather than an array holding null.
            if (value == null)
            {
                return new object[0];
            }
            else
            {
                return new object[] { value };
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty sequence makes First throw InvalidOperationException.
            return ((IEnumerable)value).Cast<object>().First();
        }
    }
}
