using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace Selvorio.Controls.Common
{
	/// <summary>
	/// Interaction logic for ModifyableTabControl.xaml
	/// </summary>
	public partial class ModifyableTabControl : TabControl
	{
		/// <summary>
		/// Tab label text. The template shows it followed by the 1-based tab number, e.g. "Item 2".
		/// </summary>
		public static DependencyProperty ItemNameProperty =
			DependencyProperty.Register( "ItemName", typeof( string ), typeof( ModifyableTabControl ), 
			new FrameworkPropertyMetadata( "Item" ) );
		public string ItemName
		{
			get { return ( string ) GetValue( ItemNameProperty ); }
			set { SetValue( ItemNameProperty, value ); }
		}

		/// <summary>
		/// Bound through BoolToVisibility to the "+" button, so false hides it instead of disabling
		/// it.
		/// </summary>
		public static DependencyProperty CanAddItemProperty =
			DependencyProperty.Register( "CanAddItem", typeof( bool ), typeof( ModifyableTabControl ),
			new FrameworkPropertyMetadata( true ) );
		public bool CanAddItem
		{
			get { return ( bool ) GetValue( CanAddItemProperty ); }
			set { SetValue( CanAddItemProperty, value ); }
		}

		// where the left mouse button was last pressed on a tab item
		Point? dragStart = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ModifyableTabControl( ) : base( )
		{
			InitializeComponent( );		// do the required XAML initialization
		}

		public event EventHandler<ModifyableTabControlCreationEventArgs> CreatingNewItem;

		/// <summary>
		/// Raises the creating new item event.
		/// </summary>
		/// <param name="e">The event args.</param>
		protected virtual void OnCreatingNewItem( ModifyableTabControlCreationEventArgs e )
		{
			if( CreatingNewItem != null )
				CreatingNewItem( this, e );
		}

		protected override void OnPropertyChanged( DependencyPropertyChangedEventArgs e )
		{
			base.OnPropertyChanged( e );
			// Selects the first tab when items first appear and nothing is selected, so the
			// content area is not left empty.
			if( e.Property == HasItemsProperty && HasItems && SelectedIndex < 0 )
				SelectedIndex = 0;
		}

		/// <summary>
		/// Gets the list we are bound to. Throws if we aren't bound to something. Call this sparingly.
		/// </summary>
		/// <returns></returns>
		private IList GetList( )
		{
			IList list = ItemsSource as IList;
			if( list == null )
				throw new InvalidOperationException( "ModifyableTabControl must have its ItemsSource bound to an IList" );
			return list;
		}

		/// <summary>
		/// Gets the element type of the list. Throws if we aren't bound to a list. Call this sparingly.
		/// </summary>
		/// <returns></returns>
		private Type GetElementType( )
		{
			// The element type comes from the list's IList<T> interface, e.g. List<Foo> gives Foo.
			// A non-generic list such as ArrayList throws.
			var type =
				GetList( ).GetType( ).GetInterfaces( )
						  .FirstOrDefault( t =>
							   t.IsGenericType &&
							   t.GetGenericTypeDefinition( ) == typeof( IList<> ) );
			if( type == null )
				throw new InvalidOperationException( "ModifyableTabControl must have its ItemsSource bound to an IList<>" );
			return type.GetGenericArguments( )[0];
		}

		// when one of our tab items' delete button is clicked
		private void DeleteClicked( object sender, RoutedEventArgs e )
		{
			IList list = GetList( );
			// The delete button inherits the tab's data item as its DataContext through the item
			// template.
			object element = ( ( FrameworkElement ) e.OriginalSource ).DataContext;
			// Captured before removal so it can be clamped against the new count.
			int index = SelectedIndex;

			// can't delete arrays or fixed-length data
			try
			{
				// Arrays and fixed-size lists throw here, and any exception silently cancels the
				// delete.
				list.Remove( element );
			}
			catch
			{
				return;
			}

			// Rebuilds the tabs from the list, because the list may not raise change
			// notifications.
			Items.Refresh( );

			// update tab index, making sure it is in bounds
			if( index > list.Count - 1 )
				index--;
			// Example: with 3 tabs and index 2 selected, a delete leaves a count of 2, so index
			// becomes 1. An emptied list gives -1, and the selection is left alone.
			if( index >= 0 )
				SelectedIndex = index;
		}

		/// <summary>
		/// Gets a new item for the list, raising the CreatingNewItem event if necessary and initializing as required.
		/// The method will get the element type of the list and instantiate it by itself.
		/// </summary>
		/// <returns></returns>
		private object GetNewItem( )
		{
			ModifyableTabControlCreationEventArgs args = new ModifyableTabControlCreationEventArgs( );
			OnCreatingNewItem( args );

			// Resolved even when a handler supplied the object, because that object must match
			// this type exactly. A subclass instance is rejected.
			Type type = GetElementType( );

			// if the creation event wasn't handled
			if( args.NewObject == null )
			{
				// we can't do anything if the object doesn't have a default constructor
				if( type.GetConstructor( new Type[0] ) == null )
					throw new InvalidOperationException( "ModifyableTabControl source list element types must have default constructors" );

				// create default object
				args.NewObject = Activator.CreateInstance( type );
			}
			else
			{
				// the object we got back must be exactly of the list's element type
				if( args.NewObject.GetType() != type )
					throw new InvalidOperationException( "Item returned by CreatingNewItem event must be of type " + type.Name );
			}

			return args.NewObject;
		}

		// the add button was clicked
		private void AddClicked( object sender, RoutedEventArgs e )
		{
			IList list = GetList( );
			// Creation errors are outside the try below, so they propagate to the caller.
			object obj = GetNewItem( );

			// can't add to arrays and fixed-length data
			try
			{
				list.Add( obj );
			}
			catch
			{
				return;
			}

			Items.Refresh( );
			// When adding to an empty list, selects the new first tab.
			if( SelectedIndex < 0 )
				SelectedIndex = 0;
		}

		// delete all button was clicked in context menu
		private void DeleteAllClicked( object sender, RoutedEventArgs e )
		{
			// clear the list and update
			try
			{
				// GetList is inside the try, so a missing or non-list ItemsSource is ignored here,
				// unlike in add and delete.
				GetList( ).Clear( );
			}
			catch
			{
				return;
			}

			// remove tabs
			Items.Refresh( );
		}

		/// <summary>
		/// For preview tabitem left button downs.
		/// </summary>
		/// <param name="sender">The tabitem sending the event.</param>
		/// <param name="e">Event args.</param>
		private void TabItemLeftButtonDown( object sender, MouseButtonEventArgs e )
		{
			// record where mouse was clicked, this dragstart will persist
			// until another mouse movement event starts a drag/drop
			dragStart = e.GetPosition( null );
		}

		/// <summary>
		/// For preview mouse move events.
		/// </summary>
		/// <param name="sender">The tabitem sending the event.</param>
		/// <param name="e">Event arguments.</param>
		private void TabItemMouseMove( object sender, MouseEventArgs e )
		{
			TabItem tabitem = ( TabItem ) sender;

			// must have a drag start
			if( dragStart != null )
			{
				// calculate how much we moved
				Point pt_curPos = e.GetPosition( null );
				// Both points are window-relative (GetPosition(null)), so the difference is the
				// distance moved since the press.
				Vector v = ( Point ) dragStart - pt_curPos;

				// only start a drag if the left button is down and the distance is large enough
				if( e.LeftButton == MouseButtonState.Pressed &&
					( Math.Abs( v.X ) >= SystemParameters.MinimumHorizontalDragDistance ||
					  Math.Abs( v.Y ) >= SystemParameters.MinimumVerticalDragDistance ) )
				{
					// initiate the drag/drop operation
					// send tab item's data context as the parameter
					DragDrop.DoDragDrop( this, new DataObject( "ModifyableTabData", tabitem.DataContext ), DragDropEffects.Move );
				}
			}
		}

		/// <summary>
		/// Event handler for drags over a tabitem.
		/// </summary>
		/// <param name="sender">Tabitem receiving the drag.</param>
		/// <param name="e">Drag arguments.</param>
		private void TabItemDragOver( object sender, DragEventArgs e )
		{
			object droppedObj = e.Data.GetData( "ModifyableTabData" ); // may be null
			object dropOnObj = ( ( TabItem ) sender ).DataContext;      // never null
			// Ignores data that is not a dragged tab, and hovering over the dragged tab itself.
			if( droppedObj == null || droppedObj == dropOnObj ) return;

			IList list = GetList( );
			int idxSrc = list.IndexOf( droppedObj ); // -1 if dragged from another control
			int idxDst = list.IndexOf( dropOnObj ); // should never be -1
			if( idxSrc < 0 ) return;
			
			// move the dragged item to the position of the tab it is over
			list.RemoveAt( idxSrc );
			// The dragged item takes the target's slot in either direction. For example, A,B,C
			// with A over C gives B,C,A, and C over A gives C,A,B. Reordering happens live during
			// DragOver.
			list.Insert( idxDst, droppedObj );

			// redraw tabs, keep selected tab in sync.
			Items.Refresh( );
			// The dragged item now sits at idxDst, so its tab stays selected.
			SelectedIndex = idxDst;
		}
	}
}
