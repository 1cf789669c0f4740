/*
 * Wraps a MAC address input in a user control that adds pick-lists of known addresses and
 * re-raises the inner control's changes as a plain ValueChanged event. Candidate addresses come as
 * a tree of SelectionTreeNode items, either from a bound MacAddressGetter or from a delegate
 * passed to SetSelectors, and GetRootNodes prefers the getter when both exist.
 * SelectionTreeNodeToMenuConverter turns that tree into a context menu. The menu is shown from the
 * selections button, from the Up and Down keys, or from a right click on the inner mac control,
 * and choosing an entry writes it into that inner control.
 */
namespace Selvorio.Controls.Common
{
    using Utilities;

    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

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

    /// <summary>
    /// Interaction logic for MacAddressEditor.xaml
    /// </summary>
    public partial class MacAddressEditor : UserControl
    {
        #region Constructors (1) 
        public MacAddressEditor()
        {
            this.InitializeComponent();
        }
        #endregion Constructors 

        #region Properties (2) 
        /// <summary>
        /// Registered to bind two-way by default, so a binding on Value writes edits back to its
        /// source without needing Mode set.
        /// </summary>
        public MacAddress Value { get { return (MacAddress)this.GetValue(ValueProperty); } set { this.SetValue(ValueProperty, value); } }
        /// <summary>
        /// When set, this source takes priority over the delegate from SetSelectors inside
        /// GetRootNodes.
        /// </summary>
        public IMacAddressGetter MacAddressGetter { get { return (IMacAddressGetter)this.GetValue(MacAddressGetterProperty); } set { this.SetValue(MacAddressGetterProperty, value); } }
        #endregion Properties 

        #region Fields (3) 
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(MacAddress), typeof(MacAddressEditor), new FrameworkPropertyMetadata(MacAddress.Default, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty MacAddressGetterProperty = DependencyProperty.Register("MacAddressGetter", typeof(IMacAddressGetter), typeof(MacAddressEditor), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// Fallback node source, null until SetSelectors is called; the keyboard and right-click
        /// menus open only when this is set.
        /// </summary>
        private ValueGetter<IEnumerable<SelectionTreeNode<MacAddress>>> selectionGenerator = null;
        #endregion Fields 

        #region Events (1) 
        public event EventHandler ValueChanged;
        #endregion Events 

        #region Methods (7) 

        // Public Methods (1) 
        public void SetSelectors(ValueGetter<IEnumerable<SelectionTreeNode<MacAddress>>> selectionGenerator)
        {
            // Makes the selections button visible; calling again replaces the stored delegate.
            this.btnSelections.Visibility = System.Windows.Visibility.Visible;
            this.selectionGenerator = selectionGenerator;
        }

        // Protected Methods (1) 
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (this.ValueChanged != null)
                this.ValueChanged(this, e);
        }

        // Private Methods (5) 
        private void btnSelections_Click(object sender, RoutedEventArgs e)
        {
            // Nodes come from MacAddressGetter if bound, else from the delegate; with neither, the
            // result is null and no menu opens.
            IEnumerable<SelectionTreeNode<MacAddress>> nodes = GetRootNodes();
            if (nodes != null)
            {
                // The menu is rebuilt on every click so it reflects the nodes as they are now; a
                // picked address is written into the inner mac control.
                this.btnSelections.ContextMenu = SelectionTreeNodeToMenuConverter<MacAddress>.Menuize(nodes,
                    m => this.mac.Value = m);
                this.btnSelections.ContextMenu.IsOpen = true;
            }
        }

        private IEnumerable<SelectionTreeNode<MacAddress>> GetRootNodes()
        {
            if (MacAddressGetter != null)
                return MacAddressGetter.GetRootNodes();
            else
                if (this.selectionGenerator != null)
                    return this.selectionGenerator();
                else
                    return null;
        }

        private void mac_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                var nodes = GetRootNodes();
                // The arrow keys open the menu only when SetSelectors has supplied a delegate;
                // with only MacAddressGetter set, they pass through. The nodes still come from
                // GetRootNodes, so a bound getter wins over the delegate when both exist.
                if (this.selectionGenerator != null)
                {
                    // Marking the key handled keeps the arrow press from also reaching the inner
                    // control.
                    e.Handled = true;
                    this.mac.ContextMenu = SelectionTreeNodeToMenuConverter<MacAddress>.Menuize(nodes,
                        m => this.mac.Value = m);
                    this.mac.ContextMenu.IsOpen = true;
                }
            }
        }

        private void mac_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var nodes = GetRootNodes();
            // Same condition as for the arrow keys. The event is not marked handled, so the right
            // click continues on to the inner control after the menu opens.
            if (this.selectionGenerator != null)
            {
                this.mac.ContextMenu = SelectionTreeNodeToMenuConverter<MacAddress>.Menuize(nodes,
                    m => this.mac.Value = m);
                this.mac.ContextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Forwards each change of the inner control as ValueChanged with empty event args.
        /// </summary>
        private void mac_ValueChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
        }
        #endregion Methods 
    }
}
