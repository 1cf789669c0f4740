/*
 * Implements a tag picker: chosen items show as bubbles from CurrentElements, and typing opens a
 * drop-down of PossibleElements that start with the input and match no chosen item, ignoring case.
 * Adds and deletes edit the list under a CollectionView built whenever CurrentElements is
 * replaced, then refresh that view. Text-box keys steer both the drop-down and the bubbles, Return
 * or Tab commits the highlighted entry, and the add button only raises ItemAdded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections;
using System.Windows.Data;
using System.Windows.Threading;
using Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Controls.Common
{
	public partial class BubbleSelectBox : UserControl
	{
		/// <summary>
		/// Cleared when the drop-down opens so an item that merely appears under a still cursor is
		/// not highlighted by MouseEnter; any mouse move over the root sets it again.
		/// </summary>
		private bool mouseMoved = true;
		public static readonly DependencyProperty PossibleElementsProperty =
			DependencyProperty.Register("PossibleElements", typeof(IEnumerable), typeof(BubbleSelectBox),
				new FrameworkPropertyMetadata(null));

		public static readonly DependencyProperty CurrentElementsProperty =
			DependencyProperty.Register("CurrentElements", typeof(IList), typeof(BubbleSelectBox),
				new FrameworkPropertyMetadata(null, CurrentElementsChanged));

		public static readonly DependencyProperty ShowAddButtonProperty =
			DependencyProperty.Register("ShowAddButton", typeof(bool), typeof(BubbleSelectBox),
				new FrameworkPropertyMetadata(false));

		public IEnumerable PossibleElements
		{
			get { return (IEnumerable)GetValue(PossibleElementsProperty); }
			set { SetValue(PossibleElementsProperty, value); }
		}

		public IList CurrentElements
		{
			get { return (IList)GetValue(CurrentElementsProperty); }
			set { SetValue(CurrentElementsProperty, value); }
		}

		public bool ShowAddButton
		{
			get { return (bool)GetValue(ShowAddButtonProperty); }
			set { SetValue(ShowAddButtonProperty, value); }
		}

		static BubbleSelectBox()
		{
			Control.BorderThicknessProperty.OverrideMetadata(typeof(BubbleSelectBox), new FrameworkPropertyMetadata(new Thickness(1)));
			Control.BackgroundProperty.OverrideMetadata(typeof(BubbleSelectBox), new FrameworkPropertyMetadata(System.Windows.Media.Brushes.White));
			Control.BorderBrushProperty.OverrideMetadata(typeof(BubbleSelectBox), new FrameworkPropertyMetadata(System.Windows.Media.Brushes.Silver));
			Control.PaddingProperty.OverrideMetadata(typeof(BubbleSelectBox), new FrameworkPropertyMetadata(new Thickness(1)));
		}

		public event SimpleEventHandler<string> ItemAdded;

		protected virtual void OnItemAdded(SimpleEventArgs<string> e)
		{
			if (ItemAdded != null)
				ItemAdded(this, e);
		}

		private static void CurrentElementsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var bubbleSelectBox = (BubbleSelectBox)d;
			// With a null list there is no view, so the bubbles are empty and adding or deleting
			// does nothing.
			bubbleSelectBox.view = e.NewValue == null ? null : new CollectionView((IList)e.NewValue);
			bubbleSelectBox.UpdateBubbleListItems();
		}

		private CollectionView view;

		public BubbleSelectBox()
		{
			InitializeComponent();
		}

		private void BubbleListLoaded(object sender, RoutedEventArgs e)
		{
			UpdateBubbleListItems();
		}

		private void BubbleListGotFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			MoveFocusToTextBox();
		}

		private void BubbleDeleteClicked(object sender, MouseEventArgs e)
		{
			var item = ((FrameworkElement)e.OriginalSource).DataContext;
			// The item is the bubble's DataContext, and the owning box is found by walking up the
			// visual tree.
			var root = ((FrameworkElement)e.OriginalSource).FindVisualAncestor<BubbleSelectBox>();

			root.DeleteElement(item);
		}

		private void DeleteElement(object element)
		{
			if (view == null)
				return;

			var list = (IList)view.SourceCollection;

			// Remembered before removal so the same position is reselected: index 2 of three
			// bubbles becomes 1 once Count drops to 2, while removing the only bubble ends at -1.
			var selectedIndex = bubbleList.SelectedIndex;
			list.Remove(element);
			view.Refresh();

			if (selectedIndex > list.Count - 1)
				selectedIndex--;

			if (selectedIndex >= 0)
				bubbleList.SelectedIndex = selectedIndex;
		}

		private void TextBoxKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Return:
					CommitSelection();
					break;

				case Key.Up:
					if (dropDownList.Items.Count <= 0)
						break;

					if (dropDownList.SelectedIndex > 0)
					{
						dropDownList.SelectedIndex--;
						dropDownList.ScrollIntoView(dropDownList.SelectedItem);
					}
					break;

				case Key.Down:
					// Down opens a closed drop-down; when open it steps down, stopping at the last
					// entry.
					if (!dropDown.IsOpen)
					{
						ShowDropDown();
					}
					else if (dropDownList.Items.Count > 0)
					{
						if (dropDownList.SelectedIndex < dropDownList.Items.Count - 1)
						{
							dropDownList.SelectedIndex++;
							dropDownList.ScrollIntoView(dropDownList.SelectedItem);
						}
					}
					else
					{
						
					}
					break;

				case Key.Left:
					if (bubbleList.Items.Count <= 0)
						break;

					// With no bubble selected, Left jumps to the last bubble; at the first bubble
					// it stays put.
					if (bubbleList.SelectedIndex < 0)
						bubbleList.SelectedIndex = bubbleList.Items.Count - 1;
					else if (bubbleList.SelectedIndex > 0)
						bubbleList.SelectedIndex--;
					else { }

					break;

				case Key.Right:
					if (bubbleList.Items.Count <= 0)
						break;

					// Right acts only on a selected bubble; stepping past the last one clears the
					// selection, handing keys back to the text.
					if (bubbleList.SelectedIndex < 0) { }
					else if (bubbleList.SelectedIndex < bubbleList.Items.Count - 1)
						bubbleList.SelectedIndex++;
					else
						bubbleList.SelectedIndex = -1;

					break;

				case Key.Back:
					// Backspace deletes a selected bubble; otherwise, with the caret at the start
					// and no text selected, it selects the last bubble so a second press deletes
					// it.
					if (bubbleList.SelectedIndex >= 0)
						DeleteElement(bubbleList.SelectedItem);
					else if (bubbleList.SelectedIndex < 0 && bubbleList.Items.Count > 0 && textBox.SelectionLength == 0 && textBox.SelectionStart == 0)
						bubbleList.SelectedIndex = bubbleList.Items.Count - 1;
					else { }
					break;

				case Key.Delete:
					if (bubbleList.SelectedIndex >= 0)
						DeleteElement(bubbleList.SelectedItem);
					break;

				case Key.Escape:
					dropDown.IsOpen = false;
					break;

				case Key.Tab:
					// Handled is not set, so Tab still moves focus after committing.
					CommitSelection();
					break;
			}
		}

		private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
		{
			if (PossibleElements == null || CurrentElements == null)
				return;

			// Typing clears the bubble selection, so Backspace and Delete stop targeting a bubble;
			// blank text closes the drop-down.
			bubbleList.SelectedIndex = -1;

			if (string.IsNullOrWhiteSpace(textBox.Text))
				dropDown.IsOpen = false;
			else
				ShowDropDown();
		}

		private void TextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			if (CurrentElements != null && PossibleElements != null)
			{
				var txt = textBox.Text;

				// Leaving the box adds the typed text only when it equals a possible element's
				// text ignoring case and that object isn't already chosen; otherwise the text is
				// kept.
				var item = PossibleElements.Cast<object>()
					.FirstOrDefault(x => x.ToString().Equals(txt, StringComparison.CurrentCultureIgnoreCase));

				if (item != null && !CurrentElements.Contains(item))
					AddItem(item);
			}

			dropDown.IsOpen = false;
		}

		private void DropDownClicked(object sender, RoutedEventArgs e)
		{
			if (dropDown.IsOpen)
				dropDown.IsOpen = false;
			else
				ShowDropDown();
		}

		private void RootMouseMoved(object sender, MouseEventArgs e)
		{
			mouseMoved = true;
		}

		private void DropDownListItemMouseEnter(object sender, MouseEventArgs e)
		{
			if (mouseMoved)
				((ListBoxItem)sender).IsSelected = true;
		}

		private void DropDownListItemClicked(object sender, MouseEventArgs e)
		{
			CommitSelection();
		}

		private void AddItem(object item)
		{
			if (view == null)
				return;

			var list = (IList)view.SourceCollection;
			list.Add(item);
			view.Refresh();

			// Clearing the text triggers TextBoxTextChanged; the explicit close still applies when
			// that handler returns early because PossibleElements is null.
			textBox.Text = string.Empty;
			dropDown.IsOpen = false;
		}

		private void CommitSelection()
		{
			// Only a highlighted entry in an open drop-down is committed; focus goes back to the
			// text box afterwards, for example after a click in the list.
			if (dropDown.IsOpen && dropDownList.SelectedIndex >= 0)
			{
				AddItem(dropDownList.SelectedItem);
				MoveFocusToTextBox();
			}
		}

		private void ShowDropDown()
		{
			string txt = textBox.Text;

			// The predicate filter below is to avoid redundancy, because the CurrentElements
			// list returns the list from which the user has already selected.
			dropDownList.ItemsSource = PossibleElements;
			// The filter captures the text at this call; input "ca" with possible Cat, Car, Dog
			// and chosen "car" leaves only Cat.
			dropDownList.Items.Filter = o =>
				{
					string itemText = o.ToString();
					return itemText.StartsWith(txt, StringComparison.CurrentCultureIgnoreCase) &&
						   !CurrentElements.Cast<object>().Any(x => x.ToString().Equals(itemText, StringComparison.CurrentCultureIgnoreCase));
				};

			dropDownList.SelectedIndex = 0;
			dropDown.IsOpen = true;
			mouseMoved = false;

			UpdateAddButton();
		}

		private void UpdateAddButton()
		{
			// The button appears only when enabled and the text matches no possible element
			// ignoring case; it is refreshed only when the drop-down opens.
			if (!ShowAddButton)
			{
				btnAdd.Visibility = Visibility.Collapsed;
				return;
			}

			var txt = textBox.Text;

			if (string.IsNullOrEmpty(txt))
			{
				btnAdd.Visibility = Visibility.Collapsed;
			}
			else if (PossibleElements != null && PossibleElements.Cast<object>()
				.Any(x => x.ToString().Equals(txt, StringComparison.CurrentCultureIgnoreCase)))
			{
				btnAdd.Visibility = Visibility.Collapsed;
			}
			else
			{
				btnAdd.Visibility = Visibility.Visible;
				txtAdd.Text = string.Format("Add tag \"{0}\"", txt);
			}
		}

		private void UpdateBubbleListItems()
		{
			bubbleList.ItemsSource = view;
			bubbleList.SelectedIndex = -1;
		}

		private void MoveFocusToTextBox()
		{
			Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => textBox.Focus()));
		}

		private void AddButtonClicked(object sender, RoutedEventArgs e)
		{
			// Nothing is added here: the raw text goes to ItemAdded handlers, which must update
			// the lists themselves for it to show.
			var str = textBox.Text;
			OnItemAdded(new SimpleEventArgs<string>(str));
			
			textBox.Clear();
			dropDown.IsOpen = false;
		}
	}
}
