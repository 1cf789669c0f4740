using System;
using System.Windows;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// A class which serves the purpose of setting the Margin of all children of a panel
    /// </summary>
    public class MarginSetter
    {
        /// <summary>
        /// Registers the attached property "Margin" with <see cref="MarginSetter"/> as containing type.
        /// </summary>
        public static readonly DependencyProperty MarginProperty = DependencyProperty.RegisterAttached("Margin", typeof(Thickness), typeof(MarginSetter), new UIPropertyMetadata(new Thickness(), MarginChangedCallback));

        /// <summary>
        /// The get margin.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        public static Thickness GetMargin(DependencyObject obj)
        {
            // The default is a zero Thickness on every side.
            return (Thickness)obj.GetValue(MarginProperty);
        }

        /// <summary>
        /// The set margin.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public static void SetMargin(DependencyObject obj, Thickness value)
        {
            obj.SetValue(MarginProperty, value);
        }
        /// <summary>
        /// The margin changed callback which is fired when the Margin property is changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        public static void MarginChangedCallback(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // Setting this on a Panel makes each child take the value as its Margin, overwriting
            // the child's own Margin. On any other object the value is only stored.
            Panel panel = sender as Panel;

            if (panel != null)
            {
                // Margins are applied on Loaded, not here. Children added after loading, and
                // values set after loading, take effect only on a later Loaded. Every child must
                // be a FrameworkElement, because the loop casts each one.
                panel.Loaded += PanelLoaded;
                panel.Unloaded -= PanelLoaded;
            }
        }
        /// <summary>
        /// Applies the margin to the child controls of the panel
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private static void PanelLoaded(object sender, RoutedEventArgs e)
        {
            // This method scans the children of a Panel
            // and sets the Margin of each child based on the value of MarginProperty.
            // If MarginProperty is not changed, it will have a value
            // of 0,0,0,0.
            
            Panel panel = sender as Panel;

            // Scan through children
            foreach (FrameworkElement child in panel.Children)
            {
                // Check if null
                if (child != null)
                {
                    // Set the margin
                    child.Margin = GetMargin(panel);
                }
            }
        }
        
    }
}
