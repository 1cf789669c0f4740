/*
 * Sorts MdiItem children into three hosts by window state: a canvas where Normal items sit at
 * their Position, and separate panels for Maximized and Minimized items. Items is the source of
 * truth, and its CollectionChanged handler moves each added or removed item into or out of the
 * matching host. After every change the canvas is resized to enclose all items. MdiItem calls back
 * into ChangeState, RemoveItem, Focus and ResizeCanvas when its state changes, a close button is
 * clicked, it gains focus, or it is dragged or resized.
 */
namespace Selvorio.Controls.Common
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    /// <summary>
    /// Interaction logic for MdiControl.xaml
    /// </summary>
    [ContentProperty("Items")]
    public partial class MdiControl : UserControl
    {
        #region Private Properties
        private const int CascadeMargin = 20;
        #endregion

        #region Public Properties

        /// <summary>
        /// Set as the XAML content property, so child items declared in markup arrive through this
        /// collection and its change handler.
        /// </summary>
        public ObservableCollection<MdiItem> Items { get; private set; }

        #endregion

        #region Constructors and Destructors

        public MdiControl()
        {
            this.InitializeComponent();
            this.Items = new ObservableCollection<MdiItem>();
            // Subscribing after InitializeComponent means the named canvas and panels exist before
            // any item is routed into them.
            this.Items.CollectionChanged += this.ItemsChanged;
        }

        #endregion

        #region Private Methods and Operators
        
        /// <summary>
        /// Resizes the canvas.
        /// </summary>
        internal void ResizeCanvas()
        {
            // An empty collection leaves the canvas at 0 by 0.
            Point maxPoint = new Point(0, 0);

            if (this.Items.Any())
            {
                // Takes the largest right and bottom edges over all items, whatever their state;
                // an item at (100, 50) that is 300 wide and 200 high gives an edge of (400, 250).
                maxPoint = new Point(
                    this.Items.Max(i => i.Position.X + (i.ActualWidth > 0 ? i.ActualWidth : 0)),
                    this.Items.Max(i => i.Position.Y + (i.ActualHeight > 0 ? i.ActualHeight : 0)));
            }

            // Width and Height are written only when they differ, which avoids a layout pass when
            // nothing moved.
            if (this.canvas.Width != maxPoint.X)
            {
                this.canvas.Width = maxPoint.X;
            }

            if (this.canvas.Height != maxPoint.Y)
            {
                this.canvas.Height = maxPoint.Y;
            }
        }

        /// <summary>
        /// Changes the state.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="oldState">The old state.</param>
        /// <param name="newState">The new state.</param>
        internal void ChangeState(
            MdiItem item,
            WindowState oldState,
            WindowState newState)
        {
            this.RemoveItem(item, oldState);
            // By the time this runs from the State callback, item.State already holds the new
            // value, so AddItem places the item in the new host.
            this.AddItem(item);
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="state">The state.</param>
        /// <exception cref="System.InvalidOperationException">Unknown state</exception>
        internal void RemoveItem(MdiItem item, WindowState state)
        {
            if (state == WindowState.Maximized)
            {
                this.maximizedPanel.Children.Remove(item);
            }
            else if (state == WindowState.Minimized)
            {
                this.minimizedPanel.Children.Remove(item);
            }
            else if (state == WindowState.Normal)
            {
                this.canvas.Children.Remove(item);
            }
            else
            {
                throw new InvalidOperationException("Unknown state");
            }
        }

        /// <summary>
        /// Focuses the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        internal void Focus(MdiItem item)
        {
            if (item == null)
            {
                return;
            }

            // Each focus raises the item above the current top; with z-indices 0 and 3 the item
            // gets 4.
            var maxZIndex = this.Items.Max(i => Panel.GetZIndex(i));

            foreach (var focusedItem in this.Items.Where(i => i.Focused).Except(new[] { item }))
            {
                focusedItem.Focused = false;
            }

            item.Focused = true;
            Panel.SetZIndex(item, maxZIndex + 1);
        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        private void ClearItems()
        {
            this.canvas.Children.Clear();
            this.minimizedPanel.Children.Clear();
            this.maximizedPanel.Children.Clear();
        }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <param name="item">The item.</param>
        private void AddItem(MdiItem item)
        {
            if (item.State == WindowState.Normal)
            {
                var mdiItems = this.canvas.Children.OfType<MdiItem>().ToArray();

                // Only an exact position match counts as a clash; such an item restarts at the
                // origin and steps diagonally by 16 until its position is free, so with items at
                // (0,0) and (16,16) it lands at (32,32).
                if (mdiItems.Any(i => i.Position.Equals(item.Position)))
                {
                    item.Position = new Point(0, 0);

                    while (mdiItems.Any(i => i.Position.Equals(item.Position)))
                    {
                        item.Position = new Point(item.Position.X + 16, item.Position.Y + 16);
                    }
                }

                // Set explicitly because the Position callback does nothing when the value is
                // unchanged, as with the default (0,0).
                Canvas.SetLeft(item, item.Position.X);
                Canvas.SetTop(item, item.Position.Y);
                this.canvas.Children.Add(item);
            }
            else if (item.State == WindowState.Maximized)
            {
                this.maximizedPanel.Children.Add(item);
            }
            else if (item.State == WindowState.Minimized)
            {
                this.minimizedPanel.Children.Add(item);
            }
            else
            {
                throw new InvalidOperationException("Unknown state");
            }

            // A newly placed item always becomes the focused, topmost one.
            this.Focus(item);
        }

        /// <summary>
        /// Handles changes of the items collection.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Only the first element of the change is read, which matches the single-item
                    // Add and Remove events that ObservableCollection raises.
                    var added = (MdiItem)e.NewItems[0];
                    this.AddItem(added);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    var removed = (MdiItem)e.OldItems[0];
                    this.RemoveItem(removed, removed.State);
                    break;

                // Clear raises Reset, which empties all three hosts at once.
                case NotifyCollectionChangedAction.Reset:
                    this.ClearItems();
                    break;

                default:
                    // Replace and Move are not routed to any host and throw here.
                    throw new InvalidOperationException("Unexpected action!");
            }

            this.ResizeCanvas();
        }

        /// <summary>
        /// Handles the Loaded event of the MdiControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MdiControlLoaded(object sender, RoutedEventArgs e)
        {
            // Pins the canvas to its laid-out size before ResizeCanvas replaces it with the extent
            // of the items.
            this.canvas.Width = this.canvas.ActualWidth;
            this.canvas.Height = this.canvas.ActualHeight;
            this.ResizeCanvas();
        }
        #endregion
    }
}
