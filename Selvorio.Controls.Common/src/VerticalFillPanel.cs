namespace Selvorio.Controls.Common
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// A panel to stack items from top to bottom vertically.
    /// </summary>
    public class VerticalFillPanel : Panel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalFillPanel"/> class.
        /// </summary>
        public VerticalFillPanel() { }

        /// <summary>
        /// Arranges child elements relative to this panel.
        /// </summary>
        /// <param name="arrangeSize">The size that this panel will occupy</param>
        /// <returns>The new size of this panel</returns>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            // Each child starts at the height it asked for in the measure pass, so the arrange
            // pass depends on Measure having run first.
            var children = InternalChildren.Cast<UIElement>().Select((h, i) => new ChildSpec(i, h)).ToList();
            if (children.Count == 0)
                return arrangeSize;

            // Leftover height is handed out by raising the shortest children level with the next
            // shortest. For example, with heights 10, 20, 30 and 25 spare, the 10 grows to 20 (15
            // used), then both 20s grow by 5 to 25 (10 used).
            var extraHeight = arrangeSize.Height - children.Sum(c => c.Height);
            // If the children already fill or overflow the panel, no height is added and nothing
            // is shrunk.
            while (extraHeight > 0)
            {
                var minHeight = children.Min(h => h.Height);

                var minHeightChildren = children.Where(h => h.Height == minHeight).ToList();
                // Null means every child already shares the minimum height, so no taller level
                // remains to fill up to.
                var minHeightNext = children.Except(minHeightChildren).Any() ? children.Except(minHeightChildren).Min(h => h.Height) : (double?)null;

                // With no taller child, a very large step is used so that the branch below always
                // spreads the whole remainder evenly.
                var addToMinHeights = minHeightNext.HasValue ? minHeightNext.Value - minHeight : 1.0E10;
                var addAllMinHeight = addToMinHeights * minHeightChildren.Count;

                if (addAllMinHeight > extraHeight)
                {
                    // Cuts the step so the group takes exactly the remaining height, which ends
                    // the loop.
                    addToMinHeights -= (addAllMinHeight - extraHeight) / minHeightChildren.Count;
                    extraHeight = 0;
                }
                else
                {
                    extraHeight -= addAllMinHeight;
                }

                minHeightChildren.ForEach(h => h.Height += addToMinHeights);
            }

            double y = 0;
            foreach (var child in children)
            {
                // Every child gets the full panel width and stacks directly below the one before
                // it, in child order.
                child.Child.Arrange(new Rect(0, y, arrangeSize.Width, child.Height));
                y += child.Height;
            }

            // The height returned can be more than arrangeSize when the desired heights already
            // overflow it.
            return new Size(arrangeSize.Width, y);
        }

        /// <summary>
        /// Measures the child elements of this panel in anticipation of arranging them during the <see cref="M:Selvorio.Controls.Common.VerticalFillPanel.ArrangeOverride(System.Windows.Size)"/> pass.
        /// </summary>
        /// <param name="constraint">An upper limit <see cref="T:System.Windows.Size"/> that should not be exceeded.</param>
        /// <returns>The <see cref="T:System.Windows.Size"/> that represents the desired size of the element.</returns>
        protected override Size MeasureOverride(Size constraint)
        {
            double maxWidth = 0;
            double totheight = 0;

            foreach (UIElement child in InternalChildren)
            {
                // Height is unbounded so each child reports its natural height, which the arrange
                // pass then stretches.
                child.Measure(new Size(constraint.Width, double.PositiveInfinity));
                totheight += child.DesiredSize.Height;
                maxWidth = Math.Max(maxWidth, child.DesiredSize.Width);
            }

            return new Size(maxWidth, totheight);
        }

        /// <summary>
        /// A class that represents child elements.
        /// </summary>
        private class ChildSpec
        {
            /// <summary>
            /// Gets the child element.
            /// </summary>
            /// <value>The element.</value>
            public UIElement Child { get; private set; }

            /// <summary>
            /// Gets or sets the child height.
            /// </summary>
            /// <value>The height.</value>
            public double Height { get; set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="VerticalFillPanel.ChildSpec"/> class.
            /// </summary>
            /// <param name="idx">The child index.</param>
            /// <param name="child">The element.</param>
            public ChildSpec(int idx, UIElement child)
            {
                this.Child = child;
                this.Height = child.DesiredSize.Height;
            }
        }
    }
}
