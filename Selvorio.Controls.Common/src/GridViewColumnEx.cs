/*
 * A grid view column whose Width is set by coercion: a hidden column is 0 wide, a fixed-width
 * column takes FixedWidth, and otherwise the ordinary width applies. Changing FixedWidth,
 * IsFixedWidth or IsVisible runs the coercion again, so Width follows them immediately.
 */
using System.Windows.Controls;
using System.Windows;

namespace Selvorio.Controls.Common
{
    public class GridViewColumnEx : GridViewColumn
    {
        public static readonly DependencyProperty FixedWidthProperty;
        public static readonly DependencyProperty IsFixedWidthProperty;
        public static readonly DependencyProperty IsVisibleProperty;

        static GridViewColumnEx()
        {
            FixedWidthProperty = DependencyProperty.Register("FixedWidth", typeof(double), typeof(GridViewColumnEx), new FrameworkPropertyMetadata(double.NaN, OnWidthRelatedPropertyChanged));
            IsFixedWidthProperty = DependencyProperty.Register("IsFixedWidth", typeof(bool), typeof(GridViewColumnEx), new FrameworkPropertyMetadata(false, OnWidthRelatedPropertyChanged));
            IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(GridViewColumnEx), new FrameworkPropertyMetadata(true, OnWidthRelatedPropertyChanged));

            // Overriding Width's metadata with a coerce callback is what lets the three properties
            // above constrain it; the width assigned normally stays the base value and reappears
            // once neither rule applies.
            WidthProperty.OverrideMetadata(typeof(GridViewColumnEx), new FrameworkPropertyMetadata((PropertyChangedCallback)null, OnCoerceWidth));
        }

        private static void OnWidthRelatedPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            GridViewColumnEx column = o as GridViewColumnEx;

            if(column != null)
            {
                // CoerceValue re-evaluates Width against the current base value without changing
                // that base.
                column.CoerceValue(WidthProperty);
            }
        }

        private static object OnCoerceWidth(DependencyObject o, object baseValue)
        {
            GridViewColumnEx column = (GridViewColumnEx)o;

            // Visibility wins over fixed width: IsVisible false with IsFixedWidth true and
            // FixedWidth 120 still yields 0; setting IsVisible back to true yields 120.
            if(!column.IsVisible)
            {
                return 0.0;
            }
            else
            {
                if (column.IsFixedWidth)
                {
                    // FixedWidth defaults to NaN, which a GridViewColumn treats as auto-size.
                    return column.FixedWidth;
                }
                else
                {
                    return baseValue;
                }
            }
        }

        public double FixedWidth
        {
            get
            {
                return (double)GetValue(FixedWidthProperty);
            }
            set
            {
                SetValue(FixedWidthProperty, value);
            }
        }

        public bool IsFixedWidth
        {
            get
            {
                return (bool)GetValue(IsFixedWidthProperty);
            }
            set
            {
                SetValue(IsFixedWidthProperty, value);
            }
        }

        public bool IsVisible
        {
            get
            {
                return (bool)GetValue(IsVisibleProperty);
            }
            set
            {
                SetValue(IsVisibleProperty, value);
            }
        }
    }
}
