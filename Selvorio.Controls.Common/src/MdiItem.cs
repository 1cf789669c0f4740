namespace Selvorio.Controls.Common
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Markup;

    /// <summary>
    /// Mdi item.
    /// </summary>
    [ContentProperty("Content")]
    public class MdiItem : Control
    {
        #region Public Properties

        /// <summary>
        /// Changing State while hosted moves the item to another panel through
        /// MdiControl.ChangeState.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register("State", typeof(WindowState), typeof(MdiItem), new UIPropertyMetadata(WindowState.Normal, StateChanged));

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(Object), typeof(MdiItem));

        /// <summary>
        /// Position is the logical location; the canvas coordinates derived from it are clamped at
        /// zero.
        /// </summary>
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(Point), typeof(MdiItem), new UIPropertyMetadata(new Point(0, 0), PositionChanged));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(MdiItem));

        /// <summary>
        /// Tracks the workspace's own notion of the active item, separate from keyboard focus.
        /// </summary>
        internal static readonly DependencyProperty FocusedProperty =
            DependencyProperty.Register("Focused", typeof(bool), typeof(MdiItem), new UIPropertyMetadata(false, FocusedValueChanged));

        public WindowState State
        {
            get { return (WindowState)this.GetValue(StateProperty); }
            set { this.SetValue(StateProperty, value); }
        }

        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }

        public Object Content
        {
            get { return this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        public Point Position
        {
            get { return (Point)this.GetValue(PositionProperty); }
            set { this.SetValue(PositionProperty, value); }
        }

        internal bool Focused
        {
            get { return (bool)this.GetValue(FocusedProperty); }
            set { this.SetValue(FocusedProperty, value); }
        }

        #endregion

        #region Constructors and Destructors

        static MdiItem()
        {
            // Needs a default template keyed on MdiItem; the named template parts are optional.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MdiItem), new FrameworkPropertyMetadata(typeof(MdiItem)));
        }

        public MdiItem()
        {
            this.Loaded += this.MdiItemLoaded;
            // Keyboard focus landing inside the item brings it to the front.
            this.GotFocus += MdiItemGotFocus;
        }

        #endregion

        private static void StateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var oldValue = (WindowState)args.OldValue;
            var newValue = (WindowState)args.NewValue;

            // Guards against redundant panel moves when the value is coerced or reassigned.
            if (oldValue == newValue)
            {
                return;
            }

            var item = (MdiItem)sender;

            // Before Loaded has found the host control, a state change only updates the property;
            // placement happens when the item is added.
            if (item.mdiControl != null)
            {
                item.mdiControl.ChangeState(item, oldValue, newValue);
            }
        }

        private static void PositionChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var newValue = (Point)args.NewValue;
            var oldValue = (Point)args.OldValue;

            if (newValue.Equals(oldValue))
            {
                return;
            }

            var item = (MdiItem)sender;
            // Negative coordinates are drawn at the edge, so items never go off the top or left of
            // the canvas.
            Canvas.SetTop(item, Math.Max(0, newValue.Y));
            Canvas.SetLeft(item, Math.Max(0, newValue.X));
        }

        private static void FocusedValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var newValue = (bool)args.NewValue;
            var oldValue = (bool)args.OldValue;

            if (newValue == oldValue)
            {
                return;
            }

            var item = (MdiItem)sender;

            // Raises the routed focus events so templates can react to activation even without
            // keyboard focus.
            if (newValue)
            {
                // The handler for this event calls Focus(), which does nothing because Focused is
                // already true, so no loop arises.
                item.RaiseEvent(new RoutedEventArgs(GotFocusEvent, item));
            }
            else
            {
                item.RaiseEvent(new RoutedEventArgs(LostFocusEvent, item));
            }
        }

        #region Private Properties
        private MdiControl mdiControl;
        #endregion

        #region Public Methods

        /// <summary>
        /// Focuses this item.
        /// </summary>
        public void Focus()
        {
            // Skipped when already focused, which avoids re-raising the z-index on every mouse
            // click.
            if (this.mdiControl != null && !this.Focused)
            {
                this.mdiControl.Focus(this);
            }
        }
        #endregion

        #region Private Methods and Operators

        /// <summary>
        /// Applies the template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Every part lookup is optional; a template lacking a part just loses that behaviour.
            // A part of the wrong type throws at the cast.
            var closeButton = (Button)this.Template.FindName("ButtonClose", this);

            if (closeButton != null)
            {
                closeButton.Click += this.CloseButtonClick;
            }

            var minButton = (Button)this.Template.FindName("ButtonMin", this);

            if (minButton != null)
            {
                minButton.Click += this.MinButtonClick;
            }

            var maxButton = (Button)this.Template.FindName("ButtonMax", this);

            if (maxButton != null)
            {
                maxButton.Click += this.MaxButtonClick;
            }

            var normalButton = (Button)this.Template.FindName("ButtonNormal", this);

            if (normalButton != null)
            {
                normalButton.Click += this.NormalButtonClick;
            }

            var dragThumb = (Thumb)this.Template.FindName("DragThumb", this);

            if (dragThumb != null)
            {
                dragThumb.DragStarted += this.ItemDragStarted;
                dragThumb.DragDelta += this.ItemDragDelta;
            }

            var resizeLeft = (Thumb)this.Template.FindName("ResizeLeft", this);

            if (resizeLeft != null)
            {
                resizeLeft.DragStarted += this.ItemResizeStarted;
                resizeLeft.DragDelta += this.ItemResizeLeftDelta;
            }

            var resizeTopLeft = (Thumb)this.Template.FindName("ResizeTopLeft", this);

            if (resizeTopLeft != null)
            {
                resizeTopLeft.DragStarted += this.ItemResizeStarted;
                resizeTopLeft.DragDelta += this.ItemResizeTopLeftDelta;
            }

            var resizeTop = (Thumb)this.Template.FindName("ResizeTop", this);

            if (resizeTop != null)
            {
                resizeTop.DragStarted += this.ItemResizeStarted;
                resizeTop.DragDelta += this.ItemResizeTopDelta;
            }

            var resizeTopRight = (Thumb)this.Template.FindName("ResizeTopRight", this);

            if (resizeTopRight != null)
            {
                resizeTopRight.DragStarted += this.ItemResizeStarted;
                resizeTopRight.DragDelta += this.ItemResizeTopRightDelta;
            }

            var resizeRight = (Thumb)this.Template.FindName("ResizeRight", this);

            if (resizeRight != null)
            {
                resizeRight.DragStarted += this.ItemResizeStarted;
                resizeRight.DragDelta += this.ItemResizeRightDelta;
            }

            var resizeBottomRight = (Thumb)this.Template.FindName("ResizeBottomRight", this);
            if (resizeBottomRight != null)
            {
                resizeBottomRight.DragStarted += this.ItemResizeStarted;
                resizeBottomRight.DragDelta += this.ItemResizeBottomRightDelta;
            }

            var resizeBottom = (Thumb)this.Template.FindName("ResizeBottom", this);

            if (resizeBottom != null)
            {
                resizeBottom.DragStarted += this.ItemResizeStarted;
                resizeBottom.DragDelta += this.ItemResizeBottomDelta;
            }

            var resizeBottomLeft = (Thumb)this.Template.FindName("ResizeBottomLeft", this);

            if (resizeBottomLeft != null)
            {
                resizeBottomLeft.DragStarted += this.ItemResizeStarted;
                resizeBottomLeft.DragDelta += this.ItemResizeBottomLeftDelta;
            }
        }

        /// <summary>
        /// Called before the <see cref="E:System.Windows.UIElement.MouseDown" /> event occurs.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
        }

        /// <summary>
        /// Handles the Click event of the ButtonClose control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            // Only detaches the visual from its panel; the item stays in MdiControl.Items, so it
            // still counts for canvas size and focus.
            if (this.mdiControl != null)
            {
                this.mdiControl.RemoveItem(this,this.State);
            }
        }

        /// <summary>
        /// Handles the Click event of the ButtonMin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MinButtonClick(object sender, RoutedEventArgs e)
        {
            this.State = WindowState.Minimized;
        }

        /// <summary>
        /// Handles the Click event of the ButtonMax control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MaxButtonClick(object sender, RoutedEventArgs e)
        {
            this.State = WindowState.Maximized;
        }

        /// <summary>
        /// Handles the Click event of the ButtonNormal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void NormalButtonClick(object sender, RoutedEventArgs e)
        {
            this.State = WindowState.Normal;
        }

        /// <summary>
        /// Handles the GotFocus event of the MdiItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MdiItemGotFocus(object sender, RoutedEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Handles the Loaded event of the MdiItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MdiItemLoaded(object sender, RoutedEventArgs e)
        {
            // Walks the logical parent chain because items live inside inner panels; an item
            // outside any MdiControl keeps a null host.
            var parent = (FrameworkElement)this.Parent;

            // Exact type match, so a class derived from MdiControl is not recognised as the host.
            while (parent != null && parent.GetType() != typeof(MdiControl))
            {
                parent = (FrameworkElement)parent.Parent;
            }

            if (parent != null)
            {
                this.mdiControl = (MdiControl)parent;
            }
        }

        /// <summary>
        /// Handles the DragDelta event of the MdiItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemDragDelta(object sender, DragDeltaEventArgs e)
        {
            // Clamped at zero so dragging past the top or left edge stops the item there instead
            // of storing a negative position.
            this.Position = new Point(Math.Max(this.Position.X + e.HorizontalChange, 0), Math.Max(this.Position.Y + e.VerticalChange, 0));

            if (this.mdiControl != null)
            {
                // Grows or shrinks the scroll area as the item moves.
                this.mdiControl.ResizeCanvas();
            }
        }

        /// <summary>
        /// Handles the DragStarted event of the MdiItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragStartedEventArgs"/> instance containing the event data.</param>
        private void ItemDragStarted(object sender, DragStartedEventArgs e)
        {
            this.DragStarted();
        }

        /// <summary>
        /// Items the resize started.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragStartedEventArgs"/> instance containing the event data.</param>
        private void ItemResizeStarted(object sender, DragStartedEventArgs e)
        {
            this.DragStarted();
        }

        private void DragStarted()
        {
            Focus();
        }

        /// <summary>
        /// Returns the shift of the left edge; positive shrinks the item. Example: width 300,
        /// MinWidth 100, change 250 is capped to 200.
        /// </summary>
        private double GetLeftResize(double horizontalChange)
        {
            // MinWidth check
            if (this.ActualWidth - horizontalChange < this.MinWidth)
            {
                horizontalChange = this.ActualWidth - this.MinWidth;
            }

            // DesktopZero check
            var hChange = horizontalChange;
            // Prevents the left edge passing the origin: at X 30 a change of -50 becomes -30.
            if (this.Position.X + hChange < 0)
            {
                hChange = -this.Position.X;
            }
            return hChange;
        }

        /// <summary>
        /// Same rule for the top edge, against MinHeight and Y zero.
        /// </summary>
        private double GetTopResize(double vertialChange)
        {
            // MinHeight check
            if (this.ActualHeight - vertialChange < this.MinHeight)
            {
                vertialChange = this.ActualHeight - this.MinHeight;
            }

            // DesktopZero check
            var vChange = vertialChange;
            if (this.Position.Y + vChange < 0)
            {
                vChange = -this.Position.Y;
            }
            return vChange;
        }

        /// <summary>
        /// Returns the negated change because Resize subtracts it from the width; dragging right by
        /// 40 grows the width by 40. Example: width 120, MinWidth 100, change -50 is capped to -20.
        /// </summary>
        private double GetRightResize(double horizontalChange)
        {
            // MinWidth check
            if (this.ActualWidth + horizontalChange < this.MinWidth)
            {
                horizontalChange = this.MinWidth - this.ActualWidth;
            }
            return -horizontalChange;
        }

        /// <summary>
        /// Negated like GetRightResize so Resize subtracts it from the height.
        /// </summary>
        private double GetBottomResize(double verticalChange)
        {
            // MinHeight
            if (this.ActualHeight + verticalChange < this.MinHeight)
            {
                verticalChange = this.MinHeight - this.ActualHeight;
            }
            return -verticalChange;
        }

        /// <summary>
        /// Changes are subtracted from size and added to position, so moving the left or top edge
        /// keeps the opposite edge fixed.
        /// </summary>
        private void Resize(double horizontalPositionChange, double horizontalChange, double verticalPositionChange, double verticalChange)
        {
            // Uses the rendered size, so an unmeasured item starts from zero.
            this.Width = this.ActualWidth - horizontalChange;
            this.Height = this.ActualHeight - verticalChange;
            this.Position = new Point(this.Position.X + horizontalPositionChange, this.Position.Y + verticalPositionChange);

            if (this.mdiControl != null)
            {
                this.mdiControl.ResizeCanvas();
            }
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeLeft control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeLeftDelta(object sender, DragDeltaEventArgs e)
        {
            var hChange = this.GetLeftResize(e.HorizontalChange);
            this.Resize(hChange, hChange, 0, 0);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeTopLeft control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeTopLeftDelta(object sender, DragDeltaEventArgs e)
        {
            var hChange = this.GetLeftResize(e.HorizontalChange);
            var vChange = this.GetTopResize(e.VerticalChange);
            // Both edges use their own clamped change for size and position together, keeping the
            // opposite corner fixed.
            this.Resize(hChange, hChange, vChange, vChange);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeTop control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeTopDelta(object sender, DragDeltaEventArgs e)
        {
            var vChange = this.GetTopResize(e.VerticalChange);
            this.Resize(0, 0, vChange, vChange);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeTopRight control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeTopRightDelta(object sender, DragDeltaEventArgs e)
        {
            var vChange = this.GetTopResize(e.VerticalChange);
            var hChange = this.GetRightResize(e.HorizontalChange);
            // The right edge alters only the width; the position moves only vertically.
            this.Resize(0, hChange, vChange, vChange);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeRight control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeRightDelta(object sender, DragDeltaEventArgs e)
        {
            var hChange = this.GetRightResize(e.HorizontalChange);
            this.Resize(0, hChange, 0, 0);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeBottomRight control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeBottomRightDelta(object sender, DragDeltaEventArgs e)
        {
            var hChange = this.GetRightResize(e.HorizontalChange);
            var vChange = this.GetBottomResize(e.VerticalChange);
            this.Resize(0, hChange, 0, vChange);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeBottom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeBottomDelta(object sender, DragDeltaEventArgs e)
        {
            var vChange = this.GetBottomResize(e.VerticalChange);
            this.Resize(0, 0, 0, vChange);
        }

        /// <summary>
        /// Handles the DragDelta event of the ResizeBottomLeft control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.Primitives.DragDeltaEventArgs"/> instance containing the event data.</param>
        private void ItemResizeBottomLeftDelta(object sender, DragDeltaEventArgs e)
        {
            var hChange = this.GetLeftResize(e.HorizontalChange);
            var vChange = this.GetBottomResize(e.VerticalChange);
            // Left edge moves the position horizontally; the bottom edge only changes the height.
            this.Resize(hChange, hChange, 0, vChange);
        }

        #endregion
    }
}
