/*
 * Turns a tab item into its one-based position among the tabs of the control that generated it;
 * converting back always throws.
 */
using System;

using System.Globalization;
using System.Windows.Data;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
	public class TabIndexConverter : IValueConverter
	{ 
		public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
		{
			TabItem tab = ( TabItem ) value;
			ItemsControl ic = ItemsControl.ItemsControlFromItemContainer( tab );

			// The generator's index is zero-based, so the first tab shows as 1.
			return ic.ItemContainerGenerator.IndexFromContainer( tab ) + 1;
		}

		public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
