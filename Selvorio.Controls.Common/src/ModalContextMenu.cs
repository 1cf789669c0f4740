using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
	/// <summary>
	/// Represents a context menu that can be shown modally.
	/// </summary>
	public class ModalContextMenu : ContextMenu
	{
		/// <summary>
		/// Shows a context menu synchronously.
		/// </summary>
		/// <returns>The clicked item, or null if nothing was clicked.</returns>
		public MenuItem ShowDialog( )
		{
			// An empty menu returns null at once, before any window is created.
			if( Items.Count == 0 )
				return null;

			// wire up our click event to get information back
			AttachClickEvents( );
			AddHandler( MenuItem.ClickEvent, new RoutedEventHandler( ContainerItemClicked ) );

			// this window is used to help us show a context
			// menu modally. a transparent window of size 0x0
			// is used because we don't want it to actually be seen
			ModalContextMenuWindow wnd = new ModalContextMenuWindow( );
			// Assign before ShowDialog: the window's OnInitialized reads ContextMenu to hook its
			// Closed event and open it.
			wnd.ContextMenu = this;
			// Blocks until the menu's Closed handler closes the window.
			wnd.ShowDialog( );

			// store result, then remove click event hooks
			MenuItem ret = result;
			// Reset so a later call that closes without a click returns null rather than this
			// result.
			result = null;
			// Handlers are added on every call, so they are removed each time to keep repeated
			// calls from stacking them.
			DetachClickEvents( );
			RemoveHandler( MenuItem.ClickEvent, new RoutedEventHandler( ContainerItemClicked ) );
			return ret;
		}

		/// <summary>
		/// Attaches our click event to all items in the menu.
		/// </summary>
		void AttachClickEvents( )
		{
			foreach( object o in Items )
			{
				AttachClickEvents( this, o );
			}
		}

		/// <summary>
		/// Removes our click event from all items in the menu.
		/// </summary>
		void DetachClickEvents( )
		{
			foreach( object o in Items )
			{
				DetachClickEvents( this, o );
			}
		}

		/// <summary>
		/// Recursively attaches our click event to an item.
		/// </summary>
		/// <param name="itemsControl">The parent items control we're iterating over.</param>
		/// <param name="element">The item we're attempting to attach to.</param>
		void AttachClickEvents( ItemsControl itemsControl, object element )
		{
			// get menu item, must be valid
			MenuItem item =
				element as MenuItem ??
				itemsControl.ItemContainerGenerator.ContainerFromItem( element ) as MenuItem;

			// Entries that are neither a MenuItem nor have a MenuItem container, such as
			// separators, are skipped.
			if( item != null )
			{
				// if it has no sub-items, assign a click handler to this element,
				// otherwise, iterate on the sub-items
				if( item.Items.Count == 0 )
				{
					// Only leaves get the handler. Click is a bubbling routed event, so a handler
					// on a parent item would also run and overwrite result with that parent.
					item.Click += ItemClicked;
				}
				else
				{
					foreach( object o in item.Items )
						AttachClickEvents( item, o );
				}
			}
		}

		/// <summary>
		/// Recursively removes our click event from an item.
		/// </summary>
		/// <param name="itemsControl">The parent items control we're iterating over.</param>
		/// <param name="element">The item we're attempting to remove from.</param>
		void DetachClickEvents( ItemsControl itemsControl, object element )
		{
			// get menu item, must be valid
			MenuItem item =
				element as MenuItem ??
				itemsControl.ItemContainerGenerator.ContainerFromItem( element ) as MenuItem;

			if( item != null )
			{
				// if it has no sub-items, remove click handler,
				// otherwise, iterate on the sub-items
				if( item.Items.Count == 0 )
				{
					item.Click -= ItemClicked;
				}
				else
				{
					foreach( object o in item.Items )
						DetachClickEvents( item, o );
				}
			}
		}

		/// <summary>
		/// Called when a menu item is clicked.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">The arguments.</param>
		void ItemClicked( object sender, RoutedEventArgs e )
		{
			// If more than one leaf fires, the last one wins.
			if( sender is MenuItem )
				result = sender as MenuItem;
		}

		/// <summary>
		/// Called when a click bubbles up to the menu, including from generated containers.
		/// </summary>
		void ContainerItemClicked( object sender, RoutedEventArgs e )
		{
			MenuItem item = e.OriginalSource as MenuItem;
			if( item != null && item.Items.Count == 0 )
				result = item;
		}

		// stores which item was selected
		MenuItem result = null;

		/// <summary>
		/// This window class is used for displaying the context menu modally.
		/// </summary>
		class ModalContextMenuWindow : Window
		{
			/// <summary>
			/// Constructor.
			/// </summary>
			public ModalContextMenuWindow( ) : base( )
			{
				// make this as invisible as we can
				this.WindowStyle = System.Windows.WindowStyle.None;
				this.ResizeMode = ResizeMode.NoResize;
				this.ShowInTaskbar = false;
				// WPF only allows transparency with WindowStyle.None, which is set above.
				this.AllowsTransparency = true;
				this.Background = System.Windows.Media.Brushes.Transparent;
				this.Width = 0;
				this.Height = 0;
			}

			/// <summary>
			/// Closing the window when the menu closes is what ends the blocking ShowDialog call.
			/// </summary>
			protected override void OnInitialized( EventArgs e )
			{
				// need to close this window when context menu closes
				ContextMenu.Closed += ( object sender, RoutedEventArgs e2 ) => Close( );

				// open the context menu, which will block
				ContextMenu.IsOpen = true;
			}
		}
	}
}
