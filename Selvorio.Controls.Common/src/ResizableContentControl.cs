/*
 * Builds its own template in code: a DockPanel holding a grip grid docked on the SplitterDock
 * side, plus a ContentControl that fills the rest and shows this control's content. The grip grid
 * stacks a splitter border and a collapse button with two arrows. Dragging the splitter sets this
 * control's Height or Width. The button toggles IsCollapsed, which hides the content and shrinks
 * the control to the grip, then restores the saved size. Changing SplitterDock swaps the stored
 * width and height and rebuilds the whole template, because orientation-dependent values are fixed
 * when the factories run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using Utilities;

namespace Selvorio.Controls.Common
{
    public class ResizableContentControl : ContentControl
    {
        public ResizableContentControl()
            : base()
        {
            // The template is built for the current SplitterDock, which is Top by default; a later
            // change of SplitterDock rebuilds it in SplitterDockChanged.
            Template = CreateTemplate();
        }

        public static readonly DependencyProperty SplitterDockProperty =
            DependencyProperty.Register("SplitterDock", typeof(Dock), typeof(ResizableContentControl),
                new FrameworkPropertyMetadata(Dock.Top, new PropertyChangedCallback(SplitterDockChanged)));

        /// <summary>
        /// Each orientation keeps only its own dimension. Switching to Top or Bottom saves the
        /// current Width, lets Width size automatically (NaN) and restores the Height saved when
        /// that orientation was last left, or NaN if none was saved. Left and Right do the mirror
        /// image. A switch between Top and Bottom also takes the first branch, so Width is saved
        /// again and Height is reapplied.
        /// </summary>
        private static void SplitterDockChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ResizableContentControl ctrl = ((ResizableContentControl)d);

            //store width/height dependant on orientation
            if (ctrl.IsHorizontal())
            {
                ctrl.SplitterCursor = Cursors.SizeNS;
                ctrl.previousWidth = ctrl.Width;
                ctrl.Width = double.NaN;
                ctrl.Height = ctrl.previousHeight ?? double.NaN;
            }
            else
            {
                ctrl.SplitterCursor = Cursors.SizeWE;
                ctrl.previousHeight = ctrl.Height;
                ctrl.Height = double.NaN;
                ctrl.Width = ctrl.previousWidth ?? double.NaN;
            }

            //reset template
            ctrl.Template = ctrl.CreateTemplate();
        }

        public Dock SplitterDock
        {
            get { return (Dock)GetValue(SplitterDockProperty); }
            set { SetValue(SplitterDockProperty, value); }
        }

        /// <summary>
        /// CanResize drives the splitter's IsEnabled through the binding set in
        /// CreateSplitterBorderFactory.
        /// </summary>
        public static readonly DependencyProperty CanResizeProperty =
            DependencyProperty.Register("CanResize", typeof(bool), typeof(ResizableContentControl),
                new FrameworkPropertyMetadata(true));

        public bool CanResize
        {
            get { return (bool)GetValue(CanResizeProperty); }
            set { SetValue(CanResizeProperty, value); }
        }

        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(ResizableContentControl),
                new FrameworkPropertyMetadata(false));

        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        public static readonly DependencyProperty IsCollapseButtonVisibleProperty =
            DependencyProperty.Register("IsCollapseButtonVisible", typeof(bool), typeof(ResizableContentControl),
                new FrameworkPropertyMetadata(true));

        public bool IsCollapseButtonVisible
        {
            get { return (bool)GetValue(IsCollapseButtonVisibleProperty); }
            set { SetValue(IsCollapseButtonVisibleProperty, value); }
        }

        /// <summary>
        /// The default SizeNS matches the default Top dock, because SplitterDockChanged only runs
        /// when the dock actually changes.
        /// </summary>
        public static readonly DependencyPropertyKey SplitterCursorPropertyKey =
            DependencyProperty.RegisterReadOnly("SplitterCursor", typeof(Cursor), typeof(ResizableContentControl),
                new FrameworkPropertyMetadata(Cursors.SizeNS));

        public static readonly DependencyProperty SplitterCursorProperty = SplitterCursorPropertyKey.DependencyProperty;

        public Cursor SplitterCursor
        {
            get { return (Cursor)GetValue(SplitterCursorProperty); }
            private set { SetValue(SplitterCursorPropertyKey, value); }
        }

        private ControlTemplate CreateTemplate()
        {
            ControlTemplate template = new ControlTemplate();

            //create the splitter visual
            FrameworkElementFactory spliterBorder = CreateSplitterBorderFactory();

            //create border for the button to go in
            FrameworkElementFactory borderButton = CreateButtonFactory();

            //create the arrow visual
            FrameworkElementFactory arrowStack = CreateArrowStackFactory();
            borderButton.AppendChild(arrowStack);

            //create arrows to go in the arrow visual
            FrameworkElementFactory arrow1 = CreateArrowPolygonFactory();
            // A 15-unit margin on the inner side of each arrow leaves a 30-unit gap between the
            // two along the length of the grip.
            arrow1.SetValue(FrameworkElement.MarginProperty,
                IsHorizontal() ? new Thickness(0, 0, 15, 0) : new Thickness(0, 0, 0, 15));
            arrowStack.AppendChild(arrow1);

            FrameworkElementFactory arrow2 = CreateArrowPolygonFactory();
            arrow2.SetValue(FrameworkElement.MarginProperty,
                IsHorizontal() ? new Thickness(15, 0, 0, 0) : new Thickness(0, 15, 0, 0));
            arrowStack.AppendChild(arrow2);

            FrameworkElementFactory contentControl = CreateContentFactory();

            //create the border
            FrameworkElementFactory borderGrid = CreateBorderGridFactory();
            borderGrid.AppendChild(spliterBorder);
            borderGrid.AppendChild(borderButton);

            //add border and content to a DockPanel
            FrameworkElementFactory rootElem = new FrameworkElementFactory(typeof(DockPanel));
            // Binding the root's DataContext to this control lets the path-only bindings in the
            // factories (SplitterCursor, IsCollapsed, Content and so on) resolve against this
            // control's own properties.
            rootElem.SetBinding(FrameworkElement.DataContextProperty, new Binding() { Source = this });
            rootElem.AppendChild(borderGrid);
            rootElem.AppendChild(contentControl);

            //add the DockPanel to the template
            template.VisualTree = rootElem;

            AddTemplateTriggers(template);

            return template;
        }

        /// <summary>
        /// The splitter has no size of its own and fills the grip grid. Its mouse handlers
        /// implement dragging, IsEnabled follows CanResize, and hit testing is bound to IsCollapsed
        /// through BooleanInversionConverter.
        /// </summary>
        private FrameworkElementFactory CreateSplitterBorderFactory()
        {
            FrameworkElementFactory spliterBorder = new FrameworkElementFactory(typeof(Border));
            spliterBorder.Name = "splitter";
            spliterBorder.SetBinding(FrameworkElement.CursorProperty,
                new Binding("SplitterCursor"));
            spliterBorder.SetBinding(IsEnabledProperty,
                new Binding("CanResize"));
            spliterBorder.SetBinding(Border.IsHitTestVisibleProperty,
                new Binding("IsCollapsed") { Converter = new BooleanInversionConverter() });
            spliterBorder.SetValue(Border.BackgroundProperty, SystemColors.WindowBrush);
            spliterBorder.SetValue(SnapsToDevicePixelsProperty, true);
            spliterBorder.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(SplitterMouseDown));
            spliterBorder.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(SplitterMouseUp));
            spliterBorder.AddHandler(Mouse.MouseMoveEvent, new MouseEventHandler(SplitterMouseMove));

            return spliterBorder;
        }

        /// <summary>
        /// The button shares the grid cell with the splitter and, being added later, is drawn above
        /// it. It sits centered at the top of a horizontal grip or at the right of a vertical one.
        /// </summary>
        private FrameworkElementFactory CreateButtonFactory()
        {
            FrameworkElementFactory borderButton = new FrameworkElementFactory(typeof(Border));
            borderButton.Name = "button";
            borderButton.SetBinding(VisibilityProperty,
                new Binding("IsCollapseButtonVisible") { Converter = new BooleanToVisibilityConverter() });
            // The tooltip reads Expand while collapsed and Collapse otherwise.
            borderButton.SetBinding(ToolTipProperty,
                new Binding("IsCollapsed")
                {
                    Converter = new FuncConverter<bool, string>(b => b ? "Expand" : "Collapse", null)
                });
            borderButton.SetValue(HorizontalAlignmentProperty,
                IsHorizontal() ? HorizontalAlignment.Center : HorizontalAlignment.Right);
            borderButton.SetValue(VerticalAlignmentProperty,
                IsHorizontal() ? VerticalAlignment.Top : VerticalAlignment.Center);
            borderButton.SetValue(Border.BackgroundProperty, Brushes.WhiteSmoke);
            borderButton.SetValue(Border.BorderBrushProperty, Brushes.Silver);
            borderButton.SetValue(Border.BorderThicknessProperty,
                IsHorizontal() ? new Thickness(1, 0, 1, 0) : new Thickness(0, 1, 0, 1));
            borderButton.SetValue(Border.PaddingProperty,
                IsHorizontal() ? new Thickness(6, 0, 6, 0) : new Thickness(0, 6, 0, 6));
            borderButton.SetValue(FrameworkElement.CursorProperty, Cursors.Hand);
            borderButton.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(ButtonMouseDown));

            return borderButton;
        }

        private FrameworkElementFactory CreateArrowStackFactory()
        {
            FrameworkElementFactory arrowStack = new FrameworkElementFactory(typeof(StackPanel));
            arrowStack.SetValue(StackPanel.OrientationProperty,
                IsHorizontal() ? Orientation.Horizontal : Orientation.Vertical);
            arrowStack.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            arrowStack.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);

            return arrowStack;
        }

        /// <summary>
        /// Each arrow's shape follows IsCollapsed: when collapsed it points toward the SplitterDock
        /// side, otherwise toward the opposite side. For Top, the points (0,3), (3,0) and (6,3)
        /// form a triangle 6 wide and 3 high with its tip up.
        /// </summary>
        private FrameworkElementFactory CreateArrowPolygonFactory()
        {
            FrameworkElementFactory arrow = new FrameworkElementFactory(typeof(Polygon));
            arrow.SetValue(Shape.FillProperty, Brushes.Gray);
            arrow.SetBinding(Polygon.PointsProperty,
                new Binding("IsCollapsed")
                {
                    Converter = new FuncConverter<bool, PointCollection>(b => b ?
                        GetPolygonForDock(SplitterDock) : GetPolygonForDock(GetOppositeDock(SplitterDock)), null)
                });

            return arrow;
        }

        private FrameworkElementFactory CreateContentFactory()
        {
            FrameworkElementFactory contentControl = new FrameworkElementFactory(typeof(ContentControl));
            contentControl.SetBinding(ContentProperty,
                new Binding("Content"));
            contentControl.SetBinding(ContentTemplateProperty,
                new Binding("ContentTemplate"));
            contentControl.SetBinding(BackgroundProperty,
                new Binding("Background"));
            contentControl.SetBinding(BorderBrushProperty,
                new Binding("BorderBrush"));
            contentControl.SetBinding(BorderThicknessProperty,
                new Binding("BorderThickness"));
            // Collapsing hides the content entirely, so only the grip is left to give the control
            // its size.
            contentControl.SetBinding(VisibilityProperty,
                new Binding("IsCollapsed")
                {
                    Converter = new FuncConverter<bool, Visibility>(c => c ? Visibility.Collapsed : Visibility.Visible, null)
                });

            return contentControl;
        }

        private FrameworkElementFactory CreateBorderGridFactory()
        {
            FrameworkElementFactory borderGrid = new FrameworkElementFactory(typeof(Grid));
            borderGrid.Name = "borderGrid";
            borderGrid.SetBinding(DockPanel.DockProperty,
                new Binding("SplitterDock"));
            // These minimums give the grip its 5-unit thickness, since neither the grid nor the
            // splitter inside it is given an explicit size.
            borderGrid.SetValue(MinWidthProperty, 5.0);
            borderGrid.SetValue(MinHeightProperty, 5.0);

            return borderGrid;
        }

        /// <summary>
        /// The splitter turns Silver under the pointer and SlateBlue while captured during a drag;
        /// the captured trigger is added after the hover one, so it wins when both apply. The
        /// button turns PaleTurquoise under the pointer.
        /// </summary>
        private void AddTemplateTriggers(ControlTemplate template)
        {
            Trigger splitterMouseOverTrigger = new Trigger() { SourceName = "splitter", Property = IsMouseDirectlyOverProperty, Value = true };
            splitterMouseOverTrigger.Setters.Add(new Setter(Border.BackgroundProperty, Brushes.Silver, "splitter"));
            Trigger splitterCapturedTrigger = new Trigger() { SourceName = "splitter", Property = IsMouseCapturedProperty, Value = true };
            splitterCapturedTrigger.Setters.Add(new Setter(Border.BackgroundProperty, Brushes.SlateBlue, "splitter"));
            Trigger buttonMouseOverTrigger = new Trigger() { SourceName = "button", Property = IsMouseOverProperty, Value = true };
            buttonMouseOverTrigger.Setters.Add(new Setter(Border.BackgroundProperty, Brushes.PaleTurquoise, "button"));

            template.Triggers.Add(splitterMouseOverTrigger);
            template.Triggers.Add(splitterCapturedTrigger);
            template.Triggers.Add(buttonMouseOverTrigger);
        }

        /// <summary>
        /// mouseDownPoint and mouseDownSize snapshot the start of a drag; previousSize holds the
        /// size before collapsing; previousWidth and previousHeight hold the dimension set aside
        /// when SplitterDock changes orientation.
        /// </summary>
        private Point mouseDownPoint;
        private Size mouseDownSize;
        private double? previousSize;
        private double? previousWidth;
        private double? previousHeight;

        private bool IsHorizontal()
        {
            return SplitterDock == Dock.Top || SplitterDock == Dock.Bottom;
        }

        private Dock GetOppositeDock(Dock dock)
        {
            switch (dock)
            {
                case Dock.Left: return Dock.Right;
                case Dock.Top: return Dock.Bottom;
                case Dock.Right: return Dock.Left;
                case Dock.Bottom: return Dock.Top;
                // Dock has only these four values, so this branch is reached only by an
                // out-of-range value cast to Dock.
                default: throw new SelvorioNotSupportedException();
            }
        }

        private PointCollection GetPolygonForDock(Dock dock)
        {
            switch (dock)
            {
                case Dock.Left: return new PointCollection(new Point[] { new Point(3, 0), new Point(0, 3), new Point(3, 6) });
                case Dock.Top: return new PointCollection(new Point[] { new Point(0, 3), new Point(3, 0), new Point(6, 3) });
                case Dock.Right: return new PointCollection(new Point[] { new Point(0, 0), new Point(3, 3), new Point(0, 6) });
                case Dock.Bottom: return new PointCollection(new Point[] { new Point(0, 0), new Point(3, 3), new Point(6, 0) });
                default: throw new SelvorioNotSupportedException();
            }
        }

        /// <summary>
        /// Toggles IsCollapsed. Collapsing records the rendered size along the resizing axis and
        /// fixes that dimension to the grip's size, so a 200-high control with a 5-high grip
        /// becomes 5 high. Expanding restores the recorded size; if none was recorded, the size is
        /// left alone.
        /// </summary>
        private void ButtonMouseDown(object sender, MouseButtonEventArgs e)
        {
            IsCollapsed = !IsCollapsed;

            if (IsCollapsed)
            {
                Grid borderGrid = (Grid)Template.FindName("borderGrid", this);

                //keep existing size, then fix control to the size of the splitter grip
                if (IsHorizontal())
                {
                    previousSize = this.ActualHeight;
                    Height = borderGrid.ActualHeight;
                }
                else
                {
                    previousSize = this.ActualWidth;
                    Width = borderGrid.ActualWidth;
                }
            }
            else
            {
                if (previousSize.HasValue)
                {
                    //restore size before collapse
                    if (IsHorizontal())
                        Height = previousSize.Value;
                    else
                        Width = previousSize.Value;
                }
            }

            // Marking the press handled keeps ancestors from also acting on it.
            e.Handled = true;
        }

        /// <summary>
        /// Records the window-relative start point and the rendered size, then captures the mouse
        /// to the splitter so move events keep arriving after the pointer leaves the thin grip.
        /// </summary>
        private void SplitterMouseDown(object sender, MouseButtonEventArgs e)
        {
            mouseDownPoint = e.GetPosition(null);
            mouseDownSize = new Size(ActualWidth, ActualHeight);

            Mouse.Capture((IInputElement)sender);
        }

        private void SplitterMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing capture ends the drag, because SplitterMouseMove resizes only while the
            // splitter holds capture.
            Mouse.Capture(null);
        }

        private void SplitterMouseMove(object sender, MouseEventArgs e)
        {
            // Moves without a preceding press are ignored, since capture is only taken in
            // SplitterMouseDown.
            if (((Border)sender).IsMouseCaptured)
            {
                Point mousePos = e.GetPosition(null);

                // The new size is the start size plus the drag distance, signed so that dragging
                // away from the content grows the control. For Top, a start height of 200 with a
                // press at Y=100 and a move to Y=60 gives 200 + 40 = 240. Results below zero are
                // clamped to 0.
                switch (SplitterDock)
                {
                    case Dock.Top: this.Height = Math.Max(0, mouseDownSize.Height + (mouseDownPoint.Y - mousePos.Y)); break;
                    case Dock.Bottom: this.Height = Math.Max(0, mouseDownSize.Height + (mousePos.Y - mouseDownPoint.Y)); break;
                    case Dock.Left: this.Width = Math.Max(0, mouseDownSize.Width + (mouseDownPoint.X - mousePos.X)); break;
                    case Dock.Right: this.Width = Math.Max(0, mouseDownSize.Width + (mousePos.X - mouseDownPoint.X)); break;
                    default: throw new NotSupportedException();
                }
            }
        }
    }
}
