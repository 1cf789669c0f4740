/*
 * Provides a text box for entering several values separated by delimiter characters, with a popup
 * list suggesting completions for the value being typed. Value holds the whole delimited string.
 * On each text change, only the fragment after the last delimiter is matched case-insensitively
 * against Values, and the hits fill the matches collection shown in ListFilters. While the popup
 * is open, keys move the selection, accept it, delete a fragment or close the popup. Accepting by
 * Return, Tab or a double click replaces the last fragment with the selected entry through
 * ApplySelectedValue.
 */
using Utilities;
using Utilities.ExtensionsString;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Interaction logic for MultiAutoCompleteBox.xaml
    /// </summary>
    public partial class MultiAutoCompleteBox : UserControl
    {
        #region Fields (5) 

        public static DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(MultiAutoCompleteBox), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(MultiAutoCompleteBox), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static DependencyProperty ValuesProperty = DependencyProperty.Register("Values", typeof(IEnumerable<string>), typeof(MultiAutoCompleteBox), new FrameworkPropertyMetadata(Enumerable.Empty<string>()));
        /// <summary>
        /// The default is a single '|', so each accepted entry is followed by that delimiter; with
        /// more than one delimiter, ApplySelectedValue appends none.
        /// </summary>
        public static DependencyProperty DelimitersProperty = DependencyProperty.Register("Delimiters", typeof(char[]), typeof(MultiAutoCompleteBox), new FrameworkPropertyMetadata(new[] { '|' }, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Backs the popup list; TextChanged replaces its contents only when the filtered result
        /// differs, which keeps the current selection while typing leaves the hits unchanged.
        /// </summary>
        private SynchronizedObservableCollection<string> matches = new SynchronizedObservableCollection<string>();
        #endregion Fields 

        #region Constructors (1) 

        public MultiAutoCompleteBox()
        {
            InitializeComponent();
            // The popup and grid take the control itself as data context, so XAML bindings inside
            // them resolve against its properties.
            this.Popup.DataContext = this;
            this.Grid.DataContext = this;
            this.ListFilters.ItemsSource = this.matches;
        }
        #endregion Constructors 

        #region Properties (4) 
        public string Value { get { return (string)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public string Prompt { get { return (string)GetValue(PromptProperty); } set { SetValue(PromptProperty, value); } }
        public char[] Delimiters { get { return (char[])GetValue(DelimitersProperty); } set { SetValue(DelimitersProperty, value); } }
        public IEnumerable<string> Values { get { return (IEnumerable<string>)GetValue(ValuesProperty); } set { SetValue(ValuesProperty, value); } }
        #endregion Properties 

        #region Methods (7) 

        // Private Methods (7) 

        private void ApplySelectedValue()
        {
            string val = "";
            var frags = Value.Split(Delimiters);
            if (frags.Any())
            {
                // Example with delimiter '|' and selected item "foo": Value "a|b|fo" has last
                // fragment "fo", which is cut to give "a|b|", and the result is "a|b|foo|". When
                // Value ends with a delimiter, such as "a|", the last fragment is empty and the
                // whole text is kept as the prefix.
                var fill = frags.Last();
                if (fill.Length > 0)
                {
                    val = Value.Substring(0, Value.Length - fill.Length);
                }
                else
                {
                    val = Value;
                }
            }
            // A null selection concatenates as an empty string, leaving only the prefix and the
            // delimiter.
            Value = val + (string)this.ListFilters.SelectedItem + (this.Delimiters.Length == 1 ? this.Delimiters[0].ToString() : "");
            // Moves the caret to the end so typing continues after the inserted entry.
            this.TextBox.SelectionStart = Value.Length;
        }

        private bool IsMatch(string entry, string text)
        {
            // An empty text is contained in every entry, so right after a delimiter all Values
            // match.
            return entry.Contains(text, StringComparison.CurrentCultureIgnoreCase);
        }

        private void ItemClicked(object sender, MouseButtonEventArgs e)
        {
            // Only a double click accepts the item and closes the popup.
            if (e.ClickCount > 1)
            {
                this.ApplySelectedValue();
                this.Popup.IsOpen = false;
                // Focus returns to the text box so the user can keep typing once the popup has
                // closed.
                Keyboard.Focus(this.TextBox);
                this.TextBox.Focus();
            }
        }

        private void ScrollDown(int count)
        {
            // Clamped to the last item: with 5 matches and index 3, ScrollDown(20) gives min(4,
            // 23) = 4.
            this.ListFilters.SelectedIndex = Math.Min(matches.Count - 1, this.ListFilters.SelectedIndex + count);
            this.ListFilters.ScrollIntoView(this.ListFilters.SelectedItem);
        }

        private void ScrollUp(int count)
        {
            // Clamped to the first item, so a page up near the top lands on index 0.
            this.ListFilters.SelectedIndex = Math.Max(0, this.ListFilters.SelectedIndex - count);
            this.ListFilters.ScrollIntoView(this.ListFilters.SelectedItem);
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are intercepted only while the popup is open with matches. Otherwise every key
            // goes to the text box unchanged.
            if (this.Popup.IsOpen && matches.Any())
            {
                // Assumed handled; the final else resets this for keys not listed, so ordinary
                // typing still reaches the text box.
                e.Handled = true;
                if (e.Key == Key.Down)
                {
                    ScrollDown(1);
                }
                else
                    if (e.Key == Key.Up)
                    {
                        ScrollUp(1);
                    }
                    else
                        if (e.Key == Key.Return || e.Key == Key.Tab)
                        {
                            this.ApplySelectedValue();
                            this.Popup.IsOpen = false;
                        }
                        else
                            if (e.Key == Key.Back && Keyboard.Modifiers == ModifierKeys.Control)
                            {
                                // Ctrl+Backspace removes the fragment being typed: "a|bo" becomes
                                // "a|". When the text ends with a delimiter, as in "a|b|", the
                                // fragment is empty and only the trailing delimiter goes, giving
                                // "a|b".
                                var frags = Value.Split(this.Delimiters);
                                if (frags.Any())
                                {
                                    var fill = frags.Last();
                                    if (fill.Length == 0)
                                    {
                                        if (Value.Length > 0)
                                        {
                                            // The length check keeps Substring from getting a
                                            // negative length on an empty Value.
                                            Value = Value.Substring(0, Value.Length - 1);
                                        }
                                    }
                                    else
                                    {
                                        Value = Value.Substring(0, Value.Length - fill.Length);
                                    }
                                }
                                this.TextBox.SelectionStart = Value.Length;
                            }
                            else
                                if (e.Key == Key.Next)
                                {
                                    // Next and Prior are the PageDown and PageUp keys, which move
                                    // twenty items at a time.
                                    ScrollDown(20);
                                }
                                else
                                    if (e.Key == Key.Prior)
                                    {
                                        ScrollUp(20);
                                    }
                                    else
                                        if (e.Key == Key.Escape)
                                        {
                                            this.Popup.IsOpen = false;
                                        }
                                        else
                                            e.Handled = false;


            }
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            var textbox = (PromptTextBox)sender;
            // Only the last fragment is filtered on; earlier entries are left as typed.
            var text = Value.Split(this.Delimiters).Last();
            var list = this.Values.Where(entry => IsMatch(entry, text)).ToArray();
            // Rebuilding only on a real change keeps the user's selection; when the list does
            // change, the first hit is selected so Return or Tab has something to accept.
            if (!matches.SequenceEqual(list))
            {
                matches.Clear();
                matches.AddRange(list);
                this.ListFilters.SelectedIndex = 0;
            }
            // The popup opens only while the text box has focus, so setting Value from code or a
            // binding does not pop it up; when nothing matches, the popup state is left as it is.
            if (matches.Any() && textbox.IsFocused)
            {
                this.Popup.IsOpen = true;
            }
        }
        #endregion Methods 
    }
}
