/*
 * Holds an ordered collection of AppAction objects and supplies the styles that render them as a
 * menu, context menu, toolbar or items control. The constructor creates the collection, then loads
 * a style dictionary. It adds to the dictionary's menu base style a selector that picks each
 * item's container style, plus a DataContext setter pointing at this set. The items-control style
 * gets the same DataContext setter. The selector gives separators the set's separator style and
 * every other action its own MenuItemStyle.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;
using MI = System.Windows.Controls.MenuItem;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// In XAML, elements placed inside an AppActionSet are added to Actions.
    /// </summary>
    [ContentProperty("Actions")]
    public class AppActionSet : DependencyObject
    {
        public AppActionSet()
        {
            Actions = new ObservableCollection<AppAction>();
            this.LoadResources();
        }

        private void LoadResources()
        {
            resources = new ResourceDictionary();
            resources.Source = new Uri("/Selvorio.Controls.Common;component/WpfHelpers/AppActionSetStyles.xaml", UriKind.Relative);
            
            var menuBase = ((Style)resources["ActStyleMenuBase"]);

            // The selector keeps a reference to this set so it can read the separator style from
            // the same dictionary.
            menuBase.Setters.Add(new Setter(ItemsControl.ItemContainerStyleSelectorProperty, new MenuItemStyleSelector(this)));
            menuBase.Setters.Add(new Setter(FrameworkElement.DataContextProperty, this));

            ItemsControlStyle.Setters.Add(new Setter(FrameworkElement.DataContextProperty, this));
        }


        /// <summary>
        /// The collection itself is fixed after construction; only its contents change.
        /// </summary>
        public ObservableCollection<AppAction> Actions { get; private set; }

        public AppActionSetToolBarDisplay ToolBarDisplay
        {
            get { return (AppActionSetToolBarDisplay)GetValue(ToolBarDisplayProperty); }
            set { SetValue(ToolBarDisplayProperty, value); }
        }

        /// <summary>
        /// When not set, the display defaults to ImageAndText.
        /// </summary>
        public static DependencyProperty ToolBarDisplayProperty =
            DependencyProperty.Register("ToolBarDisplay", typeof(AppActionSetToolBarDisplay), typeof(AppActionSet),
                new FrameworkPropertyMetadata(AppActionSetToolBarDisplay.ImageAndText));

        private ResourceDictionary resources = null;

        public Style MenuStyle { get { return ((Style)resources["ActStyleMenu"]); } }
        public Style MenuItemStyle { get { return (Style)resources["ActStyleMenuItemContainer"]; } }
        public Style ContextMenuStyle { get { return ((Style)resources["ActStyleContextMenu"]); } }
        public Style ToolBarStyle { get { return ((Style)resources["ActStyleToolBar"]); } }
        public Style ItemsControlStyle { get { return ((Style)resources["ActStyleItemsControl"]); } }
        public StyleSelector ItemStyleSelector
        {
            get
            {
                // Returns a new selector on every get, each bound to this set.
                return new MenuItemStyleSelector(this);
            }
        }

        /// <summary>
        /// Returns correct style for menu item
        /// </summary>
        private class MenuItemStyleSelector : StyleSelector
        {
            public AppActionSet AppActionSet { get; private set; }

            public MenuItemStyleSelector(AppActionSet appActionSet)
            {
                this.AppActionSet = appActionSet;
            }

            public override Style SelectStyle(object item, DependencyObject container)
            {
                // Items that are not actions get null, which leaves the default container style.
                if (!(item is AppAction))
                    return null;

                if (((AppAction)item).IsSeparator)
                    return (Style)this.AppActionSet.resources["ActStyleMenuSeparator"];

                // The action's style carries its own DataContext setter, so each menu item gets
                // its action as data context.
                return ((AppAction)item).MenuItemStyle;
            }
        }
    }
}
