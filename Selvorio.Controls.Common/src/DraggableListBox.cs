/*
 * A list box that starts a move drag carrying itself as the data once the left button is held and
 * the mouse has travelled past the system drag distance. It accepts drops only when that data is
 * this same instance, and raises ReactToDrag on drop. Its item containers postpone the selection
 * change for a press on an already selected item until release, so pressing on a selection to drag
 * it does not first collapse it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Utilities;

namespace Selvorio.Controls.Common
{
	public class DraggableListBox : ListBox
	{
        public DraggableListBox()
        {
            AllowDrop = true;
        }

        /// <summary>
        /// Set on a press outside any scroll bar and cleared on a press inside one, so dragging a
        /// scroll thumb never starts an item drag.
        /// </summary>
        private Point? dragStart = null;
        public event SimpleEventHandler<DraggableListBox> ReactToDrag;

        protected virtual void OnReactToDrag(SimpleEventArgs<DraggableListBox> e)
        {
            if (ReactToDrag != null)
            {
                ReactToDrag(this, e);
            }
        }
        
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            DependencyObject src = (DependencyObject)e.OriginalSource;

            if (src.FindVisualAncestor<ScrollBar>() == null)
            {
                dragStart = e.GetPosition(null);
            }
            else
            {
                dragStart = null;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if(dragStart != null)
            {
                Point mousePos = e.GetPosition(null);
			    Vector diff = this.dragStart.Value - mousePos;

			    // Either axis may pass its own threshold: from a start of (10,10), a move to
			    // (10,16) gives a diff of (0,-6), checked as 6 against the vertical minimum.
			    if (e.LeftButton == MouseButtonState.Pressed &&
				    (Math.Abs(diff.X) >=
				     SystemParameters.MinimumHorizontalDragDistance ||
				     Math.Abs(diff.Y) >=
				     SystemParameters.MinimumVerticalDragDistance))
			    {
				    DataObject data = new DataObject(typeof(DraggableListBox), this);

				    DragDrop.DoDragDrop(this, data, DragDropEffects.Move);
			    }
            }
        }
        
		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);

			// Data from this same list box returns early and keeps the default effects; anything
			// else, including another DraggableListBox, is refused and marked handled.
			if (e.Data.GetDataPresent(typeof(DraggableListBox)))
			{
				DraggableListBox draggableListBox = (DraggableListBox)e.Data.GetData(typeof(DraggableListBox));
				
                if(draggableListBox != this)
                    return;
			}

			e.Effects = DragDropEffects.None;
			e.Handled = true;
		}

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);

            OnReactToDrag(new SimpleEventArgs<DraggableListBox>((DraggableListBox)e.Data.GetData(typeof(DraggableListBox))));
        }

        private class DraggableListBoxItem : ListBoxItem
        {
            private bool selected = false;

            protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                selected = false;

                if (!IsSelected)
                {
                    base.OnMouseLeftButtonDown(e);
                    selected = true;
                }
            }

            protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
            {
                // A press on an already selected item skipped the base handling, so that handling
                // runs here on release instead.
                if(!selected)
                {
                    base.OnMouseLeftButtonDown(e);
                }

                selected = false;
            }
        }

        /// <summary>
        /// Makes every generated container a DraggableListBoxItem so the deferred selection
        /// applies.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DraggableListBoxItem();
        }
    }
}
