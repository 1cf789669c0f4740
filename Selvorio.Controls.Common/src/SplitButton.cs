/*
 * Combines a main button and a drop-down button, found by name in the template, into one control
 * that holds menu items. A press on the main part raises this control's own Click and also
 * performs the drop-down when DropDownOnClick is set; the drop-down part only performs the
 * drop-down. The drop-down ContextMenu is created on first use and styled from a resource keyed on
 * this type. It borrows this control's items while it is open and hands them back when it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Linq;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Interaction logic for SplitButton.xaml
    /// </summary>
    [TemplatePart(Name = "PART_MainButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_DropDownButton", Type = typeof(Button))]
    public partial class SplitButton : HeaderedItemsControl
    {
        /// <summary>
        /// Created lazily by PerformDropDown and reused afterwards.
        /// </summary>
        private ContextMenu dropDownMenu = null;
        /// <summary>
        /// Combined with the SplitButton type into a ComponentResourceKey to find the menu's style.
        /// </summary>
        public static readonly string ContextMenuStyleKey = "styleSplitButtonContextMenu";

        #region Dependency properties

        public static readonly DependencyProperty CommandProperty =
            ButtonBase.CommandProperty.AddOwner(typeof(SplitButton));
        public static readonly DependencyProperty CommandParameterProperty =
            ButtonBase.CommandParameterProperty.AddOwner(typeof(SplitButton));
        public static readonly DependencyProperty CommandTargetProperty =
            ButtonBase.CommandTargetProperty.AddOwner(typeof(SplitButton));
        public static readonly DependencyProperty DropDownOnClickProperty =
            DependencyProperty.Register("DropDownOnClick", typeof(bool), typeof(SplitButton),
                new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(SplitButton),
                new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Click shares the routed event identity of ButtonBase.Click, so handlers on this control
        /// would also receive clicks bubbling up from the inner buttons unless those clicks are
        /// marked handled.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = ButtonBase.ClickEvent.AddOwner(typeof(SplitButton));

        #endregion

        #region Public properties

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }

        public bool DropDownOnClick
        {
            get { return (bool)GetValue(DropDownOnClickProperty); }
            set { SetValue(DropDownOnClickProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        #endregion

        static SplitButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(typeof(SplitButton)));
        }

        public SplitButton()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (Template != null)
            {
                // The local named mainButton holds PART_DropDownButton and performs the drop-down,
                // while dropDownButton holds PART_MainButton and raises Click. Either part may be
                // missing; the as-casts and null checks then skip it.
                Button mainButton = Template.FindName("PART_DropDownButton", this) as Button;
                if (mainButton != null)
                {
                    mainButton.Click += ToggleClicked;
                }

                Button dropDownButton = Template.FindName("PART_MainButton", this) as Button;
                if (dropDownButton != null)
                {
                    dropDownButton.Click += ButtonClicked;
                }
            }
        }

        private void ToggleClicked(object sender, RoutedEventArgs e)
        {
            PerformDropDown();
            // Marking the click handled stops it, the same routed event as this control's Click,
            // from bubbling out as a click of the split button.
            e.Handled = true;
        }

        private void ButtonClicked(object sender, RoutedEventArgs e)
        {
            if (DropDownOnClick)
            {
                PerformDropDown();
            }

            // Click is raised anew with this control as its source, and the inner button's click
            // is marked handled, so listeners see one click, not two.
            RaiseEvent(new RoutedEventArgs(ClickEvent));
            e.Handled = true;
        }

        /// <summary>
        /// A bound ItemsSource is shared by assigning it to the destination, and the source keeps
        /// it too. Literal items are moved one by one over an array snapshot, since the collection
        /// changes during the loop. Each item is removed before it is added because an element item
        /// can belong to only one items control at a time.
        /// </summary>
        private void TransferItems(ItemsControl source, ItemsControl dest)
        {
            if (source.ItemsSource != null)
            {
                // transfer source
                dest.ItemsSource = source.ItemsSource;
            }
            else
            {
                // transfer items
                foreach (var item in source.Items.Cast<Object>().ToArray())
                {
                    source.Items.Remove(item);
                    dest.Items.Add(item);
                }
            }
        }

        private void PerformDropDown()
        {
            if (dropDownMenu == null)
            {
                // PlacementTarget ties the menu's position to this control; FindResource throws if
                // the style resource cannot be found.
                dropDownMenu = new ContextMenu { PlacementTarget = this };
                dropDownMenu.Style = (Style)FindResource(new ComponentResourceKey(typeof(SplitButton), ContextMenuStyleKey));

                // items move into the dropdown menu while it is open
                dropDownMenu.Opened += (sender, e) => TransferItems(this, dropDownMenu);
                dropDownMenu.Closed += (sender, e) => TransferItems(dropDownMenu, this);
            }

            // Only IsDropDownOpen is flipped here. The Opened and Closed handlers are attached
            // just once, when the menu is created.
            IsDropDownOpen = !IsDropDownOpen;
        }
    }
}
