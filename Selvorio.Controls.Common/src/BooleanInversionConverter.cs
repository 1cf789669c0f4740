/*
 * Inverts a boolean for bindings, the same way in both directions: true becomes false, and false
 * or null becomes true.
 */
using System;
using System.Windows.Data;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace Selvorio.Controls.Common
{
	public class BooleanInversionConverter : IValueConverter
	{
		public BooleanInversionConverter()
		{ }
		
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A value that is not a bool makes the bool? cast throw.
			return (bool?)value != true;
		}
		
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (bool?)value != true;
		}
	}
}
