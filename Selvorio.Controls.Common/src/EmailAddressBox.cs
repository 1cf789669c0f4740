/*
 * Provides an e-mail recipient box with autocomplete over a semicolon-separated Value. On each
 * text change the segment after the last ';' filters EmailAddresses into the matches collection
 * shown in a popup list. While the popup is open with matches, the text box's keys move or accept
 * the selection. Accepting replaces the last segment with the chosen address followed by ';'. A
 * double-click in the list also accepts and returns focus to the text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Utilities;
using Utilities.ExtensionsString;

namespace Selvorio.Controls.Common
{
    public partial class EmailAddressBox : UserControl
    {

        public static DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(string), typeof(EmailAddressBox), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The default empty array is a single instance shared by every control.
        /// </summary>
        public static DependencyProperty EmailAddressesProperty =
            DependencyProperty.Register("EmailAddresses", typeof(IEnumerable<EmailEntry>), typeof(EmailAddressBox),
            new FrameworkPropertyMetadata(new EmailEntry []{}));

        public IEnumerable<EmailEntry> EmailAddresses
        {
            get { return (IEnumerable<EmailEntry>)GetValue(EmailAddressesProperty); }
            set { SetValue(EmailAddressesProperty, value); }
        }

        /// <summary>
        /// Backs the popup list; it is refilled only when the filter result differs.
        /// </summary>
        SynchronizedObservableCollection<EmailEntry> matches =
            new SynchronizedObservableCollection<EmailEntry>();

        public EmailAddressBox()
        {
            InitializeComponent();

            //make us give bindings down the visual tree
            Popup.DataContext = this;
            Grid.DataContext = this;

            ListFilters.ItemsSource = matches;
        }

        void TextChanged(object sender, TextChangedEventArgs e)
        {
            string fill = Value.Split(';').Last();

            var newMatches = EmailAddresses.Where(entry => IsMatch(entry, fill));

            // Refilling only on a different result keeps the user's selection while typing leaves
            // the matches the same; after a refill the first match is selected.
            if (!matches.SequenceEqual(newMatches))
            {
                matches.Clear();
                ListOps.AddRange(matches, newMatches);
                ListFilters.SelectedIndex = 0;
            }

            if (matches.Any())
            {
                // Opens the popup when anything matches; this method never closes it.
                Popup.IsOpen = true;
            }
        }

        bool IsMatch(EmailEntry entry, string text)
        {
            return entry.DisplayName.Contains(text, StringComparison.CurrentCultureIgnoreCase)
                || entry.EmailAddress.Contains(text, StringComparison.CurrentCultureIgnoreCase);
        }

        void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are intercepted only while the popup is open with matches; otherwise the
            // TextBox handles them normally.
            if (Popup.IsOpen && matches.Any())
            {
                e.Handled = true;

                if (e.Key == Key.Down)
                {
                    ScrollDown(1);
                }
                else if (e.Key == Key.Up)
                {
                    ScrollUp(1);
                }
                else if (e.Key == Key.Return || e.Key == Key.Tab)
                {
                    ApplySelectedAddress();
                    Popup.IsOpen = false;
                }
                else if (e.Key == Key.Back && Keyboard.Modifiers == ModifierKeys.Control)
                {
                    //control backspace, remove last part
                    int lastSep = Value.LastIndexOf(';');
                    // The separator is removed too: 'a@x;b@y;bo' becomes 'a@x;b@y'.
                    Value = lastSep < 0 ? "" : Value.Substring(0, lastSep);
                    TextBox.SelectionStart = Value.Length;
                }
                else if (e.Key == Key.Next)
                {
                    // Key.Next and Key.Prior are Page Down and Page Up, which move by 20 rows.
                    ScrollDown(20);
                }
                else if (e.Key == Key.Prior)
                {
                    ScrollUp(20);
                }
                else
                {
                    // Any other key goes on to the text box.
                    e.Handled = false;
                }
            }
        }

        void ItemClicked(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)//ca. doubleclick
            {
                ApplySelectedAddress();
                Popup.IsOpen = false;

                //give focus (and therefore set keyboard focus) to the textbox
                Keyboard.Focus(TextBox);
                TextBox.Focus();
            }
        }

        void ApplySelectedAddress()
        {
            int lastSep = Value.LastIndexOf(';');
            string prefix = lastSep < 0 ? "" : Value.Substring(0, lastSep + 1); //keep ';'
            // For 'a@x;bo' with bob@y selected the result is 'a@x;bob@y;', and the caret is placed
            // at the end, ready for the next address.
            Value = prefix + ((EmailEntry)ListFilters.SelectedItem).EmailAddress + ";"; //add final ';' for next mail
            TextBox.SelectionStart = Value.Length;
        }

        void ScrollDown(int count)
        {
            // Clamped to the last match, as ScrollUp clamps to the first, so a selection of -1
            // moves to 0 either way.
            ListFilters.SelectedIndex = Math.Min(matches.Count - 1, ListFilters.SelectedIndex + count);
            ListFilters.ScrollIntoView(ListFilters.SelectedItem);
        }

        void ScrollUp(int count)
        {
            ListFilters.SelectedIndex = Math.Max(0, ListFilters.SelectedIndex - count);
            ListFilters.ScrollIntoView(ListFilters.SelectedItem);
        }
    }
}
