/*
 * Turns a TreeViewItem into a left margin of Length times its nesting depth, giving a fixed indent
 * per level; conversion back is not supported.
 */
using System;
using System.Windows;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
    public class LeftMarginMultiplierConverter : IValueConverter
    {
        public double Length { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TreeViewItem item = value as TreeViewItem;

            if(item == null)
            {
                return new Thickness(0.0);
            }

            // Depth comes from GetDepth: with Length 19, an item two levels below the root gets a
            // left margin of 38.
            int depth = item.GetDepth();

            return new Thickness(Length * depth, 0.0, 0.0, 0.0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
