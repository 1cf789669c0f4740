namespace Selvorio.Controls.Common
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Threading;

	/// <summary>
	/// VirtualizingTreeViewListBox class
	/// </summary>
	public class VirtualizingTreeViewListBox : ListBox
	{
		#region Statics

		/// <summary>
		/// Register IndentWidthProperty
		/// </summary>
		public static readonly DependencyProperty IndentWidthProperty =
		    VirtualizingTreeView.IndentWidthProperty.AddOwner(typeof(VirtualizingTreeViewListBox));

		#endregion

		/// <summary>
		/// Width of the indents in pixels
		/// </summary>
		public double IndentWidth
		{
			get { return (double)this.GetValue(IndentWidthProperty); }
			set { this.SetValue(IndentWidthProperty, value); }
		}

		/// <summary>
		/// constructor
		/// </summary>
		public VirtualizingTreeViewListBox()
		{
			// Registered through AddHandler on the preview event so the keys are seen before the
			// ListBox's own navigation moves the selection.
			this.AddHandler(Keyboard.PreviewKeyDownEvent, new KeyEventHandler(this.HandleKeyNavigation));
		}

		/// <summary>
		/// Own Keyboard Navigation.
		/// </summary>
		/// <param name="sender">Sender of the Event</param>
		/// <param name="e">Eventdata</param>
		private void HandleKeyNavigation(object sender, KeyEventArgs e)
		{
			// Key presses from elements nested inside a row, such as text boxes, are left alone so
			// they keep their own Left/Right handling.
			if (e.OriginalSource is VirtualizingTreeView == false
			    && e.OriginalSource is VirtualizingTreeViewListBox == false
			    && e.OriginalSource is VirtualizingTreeViewListBoxItem == false)
			{
				return;
			}

			if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Up || e.Key == Key.Down)
			{
				// The four arrow keys are always marked handled, even when nothing changes, so the
				// base ListBox never runs its own navigation.
				e.Handled = true;

				// if there are no Items there is nothing to act for
				if (this.Items.Count == 0)
				{
					return;
				}

				// get the information to the current element
				VirtualizingTreeViewNodeInformation node = this.SelectedItem as VirtualizingTreeViewNodeInformation;

				if (node != null)
				{
					if (e.Key == Key.Up && this.SelectedIndex != 0)
					{
						this.SelectedIndex--;
					}
					else if (e.Key == Key.Down && this.SelectedIndex != this.Items.Count - 1)
					{
						this.SelectedIndex++;
					}
					else if (node.HasChildren && node.IsExpanded && e.Key == Key.Left)
					{
						node.IsExpanded = false;
					}
					else if ((!node.HasChildren || !node.IsExpanded) && node.Depth != 0 && e.Key == Key.Left)
					{
						// In the flattened list the parent of a collapsed or leaf node is the nearest
						// row above it with a smaller depth; a root node (depth 0) does not move.
						int parentIndex = this.SelectedIndex - 1;
						while (parentIndex > 0 && ((VirtualizingTreeViewNodeInformation)this.Items[parentIndex]).Depth >= node.Depth)
						{
							parentIndex--;
						}

						this.SelectedIndex = parentIndex;
					}
					else if (node.HasChildren && node.IsExpanded && e.Key == Key.Right)
					{
						// An expanded node's first child is the next row in the flattened list.
						this.SelectedIndex += 1;
					}
					else if (node.HasChildren && !node.IsExpanded && e.Key == Key.Right)
					{
						node.IsExpanded = true;
					}
				}
				else
				{
					if (this.SelectedItem == null)
					{
						// With no selection, any arrow key selects the first row.
						this.SelectedIndex = 0;
					}
				}

				// the container takes the Focus
				var container = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as VirtualizingTreeViewListBoxItem;
				if (container != null)
				{
					container.Focus();
				}

				// The Item is scrolled into the View if it hasn't
				this.ScrollIntoView(this.SelectedItem);
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// Gets the container for the item. The returned container acts as a VirtualizingTreeViewListBoxItem
		/// </summary>
		/// <returns></returns>
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new VirtualizingTreeViewListBoxItem();
		}

		/// <summary>
		/// Prepares the container for item. Updates the indention.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="item">The item.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			VirtualizingTreeViewListBoxItem treeViewItem = (VirtualizingTreeViewListBoxItem)element;
			VirtualizingTreeViewNodeInformation node = (VirtualizingTreeViewNodeInformation)item;

			// Depth times IndentWidth gives the left margin, e.g. depth 3 with IndentWidth 16
			// gives 48 pixels.
			treeViewItem.Margin = new Thickness(node.Depth * this.IndentWidth, 0, 0, 0);

			base.PrepareContainerForItemOverride(element, item);
		}
	}

	/// <summary>
	///	VirtualizingTreeViewListBoxItem class
	/// </summary>
	[TemplatePart(Name = "PART_Header", Type = typeof(ToggleButton))]
	public class VirtualizingTreeViewListBoxItem : ListBoxItem
	{
		/// <summary>
		/// static constructor
		/// </summary>
		static VirtualizingTreeViewListBoxItem()
		{
			// Override the metadata to give VirtualizingTreeViewListBoxItem a default style different from
			// that of its parent, so that its template can be distinguished.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(VirtualizingTreeViewListBoxItem), new FrameworkPropertyMetadata(typeof(VirtualizingTreeViewListBoxItem)));
		}

		/// <summary>
		/// constructor
		/// </summary>
		public VirtualizingTreeViewListBoxItem()
		{
			// Rows show no focus outline.
			this.FocusVisualStyle = null;
		}
	}
}
