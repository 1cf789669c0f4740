namespace Selvorio.Controls.Common
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts scroll bar Visibility to Thickness.
    /// </summary>
    public class ScrollBarVisibilityConverter : IValueConverter
    {
        #region Public Methods and Operators

        /// <summary>
        /// Converts scroll bar visibility
        /// </summary>
        /// <param name="value">Visible or collapsed.</param>
        /// <param name="targetType">Thickness.</param>
        /// <param name="parameter">Converter parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Thickness.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws if the bound value is not a Visibility.
            var visibility = (Visibility)value;

            // Right margin always reserves the vertical scrollbar width; the bottom margin is
            // reserved only while the horizontal bar is visible.
            if (visibility == Visibility.Visible)
            {
                // Deducts the total amount for the scrollbars
                return new Thickness(0, 0, SystemParameters.VerticalScrollBarWidth, SystemParameters.HorizontalScrollBarHeight);
            }
            else
            {
                // Deducts only the vertical scrollbar
                return new Thickness(0, 0, SystemParameters.VerticalScrollBarWidth, 0);
            }
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="value">Thickness.</param>
        /// <param name="targetType">Visibility.</param>
        /// <param name="parameter">Converter parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Visibility</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; using it in a TwoWay binding throws.
            throw new NotImplementedException();
        }

        #endregion
    }
}
