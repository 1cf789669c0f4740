/*
 * Holds an IPv6 address editor that wraps an inner ipv6Box control with an optional menu of preset
 * addresses, plus a WPF validation rule for MAC address text. The editor shares the box's Value
 * property through AddOwner and re-raises the box's address changes as ValueChanged. Once
 * SetSelectors supplies a node delegate, each button click builds a context menu from it. The
 * validation rule reports text as valid exactly when MacAddress.Parse accepts it without throwing.
 */
using Selvorio.Controls.Common;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Utilities;
using Application = System.Windows.Application;
using Brushes = System.Windows.Media.Brushes;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;
using ContextMenu = System.Windows.Controls.ContextMenu;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;
using Image = System.Windows.Controls.Image;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using Path = System.IO.Path;
using Point = System.Windows.Point;
using UserControl = System.Windows.Controls.UserControl;

namespace Selvorio.Controls.Common
{
    public partial class Ipv6AddressEditor : UserControl
    {
        /// <summary>
        /// AddOwner reuses the box's property identifier rather than registering a new one, so its
        /// metadata, including the default, comes from Ipv6AddressBox.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = Ipv6AddressBox.ValueProperty.AddOwner(typeof(Ipv6AddressEditor));
        /// <summary>
        /// The accessors read and write the inner ipv6Box, not this control, so this property
        /// returns whatever the box holds.
        /// </summary>
        public Ipv6Address Value { get { return (Ipv6Address)ipv6Box.GetValue(ValueProperty); } set { ipv6Box.SetValue(ValueProperty, value); } }
        public event EventHandler ValueChanged;

        private ValueGetter<IEnumerable<SelectionTreeNode<Ipv6Address>>> selectionGenerator = null;

        public Ipv6AddressEditor()
        {
            InitializeComponent();
        }

        public void SetSelectors(ValueGetter<IEnumerable<SelectionTreeNode<Ipv6Address>>> selectionGenerator)
        {
            // Gives the button a 20-unit width and makes it visible; a later call replaces the
            // stored delegate.
            this.btnSelections.Width = 20;
            this.btnSelections.Visibility = System.Windows.Visibility.Visible;
            this.selectionGenerator = selectionGenerator;

        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void ipv6Box_AddressChanged(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
        }

        private void btnSelections_Click(object sender, RoutedEventArgs e)
        {
            // There is no getter property here, so without a delegate the click does nothing.
            if (selectionGenerator != null)
            {
                // The delegate is called on every click, so the menu reflects its current result;
                // a chosen entry is written to the inner box.
                this.btnSelections.ContextMenu = SelectionTreeNodeToMenuConverter<Ipv6Address>.Menuize(selectionGenerator(),
                    m => this.ipv6Box.Value = m);
                this.btnSelections.ContextMenu.IsOpen = true;
            }
        }
    }

    internal class MacBoxValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                // Any exception counts as invalid, including the cast failing when the bound value
                // is not a string.
                MacAddress.Parse((string)value);
                return ValidationResult.ValidResult;
            }
            catch
            {
                return new ValidationResult(false, "Not a valid MAC address");
            }
        }
    }
}
