/*
 * Converts between bool and Visibility for WPF bindings. Reversed swaps which direction each
 * IValueConverter method performs, and Inverted flips the bool side through XOR.
 */
namespace Utilities.Converters
{
	using System;
	using System.Windows;
	using System.Windows.Data;

	public class BoolToVis : IValueConverter
	{
		public bool Inverted { get; set; }

		public bool Reversed { get; set; }

		public Visibility InvisibleState { get; set; }

		public BoolToVis()
		{
			Inverted = false;
			Reversed = false;
			InvisibleState = Visibility.Collapsed;
		}

		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return Reversed ? VisibilityToBool(value) : BoolToVisibility(value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return Reversed ? BoolToVisibility(value) : VisibilityToBool(value);
		}

		#endregion IValueConverter Members

		private object BoolToVisibility(object value)
		{
			if (!(value is bool))
			{
				// Any value that is not a bool, null included, yields UnsetValue, so the binding
				// falls back instead of showing a wrong state.
				return DependencyProperty.UnsetValue;
			}

			// Example: true with Inverted false gives Visible, while true with Inverted true gives
			// InvisibleState, which is Collapsed unless it is changed.
			return ((bool)value) ^ Inverted ? Visibility.Visible : InvisibleState;
		}

		private object VisibilityToBool(object value)
		{
			if (!(value is Visibility))
			{
				return DependencyProperty.UnsetValue;
			}

			// Only Visible counts as true before Inverted is applied, so Hidden and Collapsed both
			// become false and cannot be told apart afterward.
			return (((Visibility)value) == Visibility.Visible) ^ Inverted;
		}
	}
}
