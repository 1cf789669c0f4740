using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvorio.Controls.Common {
    /// <summary>
    /// A list box with an editing toolbar above it
    /// </summary>
    [DefaultEvent("SelectedIndexChanged")]
    [Description("A list coupled with a toolbar to modify items on that list")]
    public partial class EditableListBox<T> : UserControl {
        private bool autoSort = false;

        public EditableListBox() {
            InitializeComponent();
            // Must follow InitializeComponent because the menu items are created there. The
            // toolbar buttons reuse the same image objects as the menu.
            AssignImages();

            // Sets the starting state: nothing is selected, so only Add is enabled.
            UpdateEnablednessAndAvailability();
        }

        #region Actions

        public void BeginUpdate() {
            this.lstMain.BeginUpdate();
        }

        public void EndUpdate() {
            this.lstMain.EndUpdate();
        }

        public int AddItem(T item) {
            int ret;
            if (this.autoSort) {
                // sorted list
                ret = 0;
                // Scans for the first item that sorts strictly after the new one, so the new item
                // goes after any equal items and equal items keep the order they were added in.
                // Example: adding 3 to [1, 3, 3, 5] stops at index 3 and gives [1, 3, 3, 3, 5].
                // The scan is linear, so one add costs up to ItemCount comparisons.
                for (; ret < this.ItemCount; ret++) {
                    int comp = this.CompareItems(item, this.GetItem(ret));
                    if (comp < 0) {
                        break;
                    }
                }
                this.lstMain.Items.Insert(ret, item);
            } else {
                ret = this.ItemCount;
                this.lstMain.Items.Add(item);
            }

            // notify of the change
            this.OnItemsChanged(EventArgs.Empty);

            return ret;
        }

        public void InsertItem(int idx, T item) {
            if (this.autoSort) {
                // A position chosen by the caller would break the sorted order, so inserting is
                // refused outright.
                throw new InvalidOperationException(
                    "You cannot insert into a sorted list.  Use Add instead.");
            }

            // insert
            this.lstMain.Items.Insert(idx, item);

            // notify of the change
            this.OnItemsChanged(EventArgs.Empty);
        }

        public T GetItem(int idx) {
            return (T)this.lstMain.Items[idx];
        }

        public IEnumerable<T> GetAllItems() {
            foreach (T item in this.lstMain.Items) {
                yield return item;
            }
        }

        public int SetItem(int idx, T item) {
            // Wraps the remove and add in one update, so the list repaints once and never shows
            // the gap between them.
            this.BeginUpdate();
            int ret = idx;

            // In a sorted list a replaced value may belong somewhere else, so it is removed and
            // added again rather than overwritten. The returned index can then differ from idx.
            // Example: replacing index 0 of [2, 4, 6] with 5 gives [4, 5, 6] and returns 1.
            if (this.autoSort) {
                this.RemoveItemAt(idx);
                ret = this.AddItem(item);
            } else {
                this.lstMain.Items[idx] = item;
            }

            this.EndUpdate();
            // In sorted mode AddItem has already raised ItemsChanged, so handlers see it twice for
            // one SetItem.
            this.OnItemsChanged(EventArgs.Empty);
            return ret;
        }

        public int IndexOfItem(T item) {
            return this.lstMain.Items.IndexOf(item);
        }

        public int FindItemIndex(Predicate<T> condition) {
            for (int idx = 0; idx < this.lstMain.Items.Count; idx++) {
                if (condition((T)this.lstMain.Items[idx])) {
                    return idx;
                }
            }
            return -1;
        }

        public T FindItem(Predicate<T> condition) {
            int id = this.FindItemIndex(condition);
            // Returns default(T) when nothing matches, which cannot be told apart from a stored
            // default value.
            return (id >= 0) ? (T)this.lstMain.Items[id] : default(T);
        }
        /// <summary>
        /// Raises no ItemsChanged. Callers that need the notification, such as PerformRemove, raise
        /// it themselves.
        /// </summary>
        public void RemoveItem(T item) {
            this.lstMain.Items.Remove(item);
        }

        /// <summary>
        /// Raises no ItemsChanged, and SetItem relies on that so its remove-then-add counts as one
        /// change.
        /// </summary>
        public void RemoveItemAt(int idx) {
            this.lstMain.Items.RemoveAt(idx);
        }

        public void ClearItems() {
            this.lstMain.Items.Clear();
            this.OnItemsChanged(EventArgs.Empty);
        }

        #endregion

        #region Event Invokers

        /// <summary>
        /// Fired whenever the selected index is changed
        /// </summary>
        [Category("Behavior")]
        [Description("Called whenever the selected index is changed.")]
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Fired whenever the items in the list are changed in any way.
        /// </summary>
        [Category("Behavior")]
        [Description("Called whenever the items in the list are changed in any way.  For more information on the type of change, inherit from this class instead of relying on this method.")]
        public event EventHandler ItemsChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e) {
            // The null check lets the event be raised safely when no handler is attached.
            if (this.SelectedIndexChanged != null) {
                this.SelectedIndexChanged(this, e);
            }
        }

        protected virtual void OnItemsChanged(EventArgs e) {
            if (this.ItemsChanged != null) {
                this.ItemsChanged(this, e);
            }
        }
        #endregion

        #region Event Invokers (for drawing)

        /// <summary>
        /// Fired whenever an item needs to be painted if in user paint mode.
        /// </summary>
        [Category("Behavior")]
        [Description("Called whenever an item needs to be painted if in user paint mode.")]
        public event DrawItemEventHandler DrawItem;

        /// <summary>
        /// Fired whenever an item needs to be measured if in user measurement mode.
        /// </summary>
        [Category("Behavior")]
        [Description("Called whenever an item needs to be measured if in user measurement mode.")]
        public event MeasureItemEventHandler MeasureItem;

        /// <summary>
        /// Calls all event handlers currently assigned to DrawItem
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDrawItem(DrawItemEventArgs e) {
            if (this.DrawItem != null) {
                this.DrawItem(this, e);
            }
        }

        /// <summary>
        /// Calls all event handlers currently assigned to MeasureItem
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMeasureItem(MeasureItemEventArgs e) {
            if (this.MeasureItem != null) {
                this.MeasureItem(this, e);
            }
        }
        #endregion

        #region Virtual Methods

        /// <summary>
        /// Gets the default value for an item insertion
        /// </summary>
        /// <returns>The new default value</returns>
        protected virtual T GetDefaultItem() {
            // return the default
            return default(T);
        }

        /// <summary>
        /// Shows an editor for the item
        /// </summary>
        /// <param name="origValue">The original value</param>
        /// <param name="action">The action being performed.  Add or edit</param>
        /// <param name="cancel">If true, the action is cancelled and the return value is ignored.</param>
        /// <returns>The new value for this item.  This value is ignored if cancel is true.</returns>
        protected virtual T ShowEditor(T origValue, EditableListBoxAction action, out bool cancel) {
            // assume cancellation
            cancel = true;
            // return the orig value.  This method must be overridden
            return origValue;
        }

        /// <summary>
        /// Compares the items and returns how they compare.
        /// </summary>
        /// <param name="item1">The first item</param>
        /// <param name="item2">The second item</param>
        /// <returns>a number denoting the comparison.  
        /// Less than zero if item1 is less than item2
        /// Equal to zero if item1 equals item2, and
        /// Greater than zero if item1 is greater than item2.</returns>
        protected virtual int CompareItems(T item1, T item2) {
            // use IComparable
            if (item1 is IComparable<T>) {
                // The generic IComparable<T> is preferred over the non-generic one. Only item1 is
                // tested, so a null item1 reaches the NotSupportedException.
                return ((IComparable<T>)item1).CompareTo(item2);
            } else if (item1 is IComparable) {
                // use the default IComparable
                return ((IComparable)item1).CompareTo(item2);
            } else {
                // this is a problem!
                throw new NotSupportedException(
                    "To compare items, T must be an IComparable");
            }
        }

        /// <summary>
        /// Determines whether the Up and Down buttons are shown on the toolbar.  
        /// </summary>
        /// <returns></returns>
        protected virtual bool ShouldShowUpDownButtons() {
            return !this.autoSort;
        }

        /// <summary>
        /// Determines whether the Duplicate button is shown on the toolbar.
        /// </summary>
        /// <returns></returns>
        protected virtual bool ShouldShowDuplicateButton() {
            // The decision is made from the type alone, so it does not change while the program
            // runs.
            return typeof(ICloneable).IsAssignableFrom(typeof(T));
        }

        #endregion

        #region Actions Bound to Buttons on the toolbar

        #region Actions

        protected virtual int PerformOpen() {
            // figure out where it is and ensure it really exists
            int idx = this.SelectedIndex;
            // Open, Duplicate and Remove act on the selection, so with none they return -1.
            if (idx < 0) {
                // this is a dud.  Return an error
                return -1;
            }

            // get the item and edit it
            bool cancel;
            T origVal = this.GetItem(idx);
            T newVal = this.ShowEditor(origVal, EditableListBoxAction.Open, out cancel);
            // The base ShowEditor always cancels, so Open and Add do nothing until a subclass
            // overrides it.
            if (cancel) {
                // cancel editing
                return -1;
            }

            // set the variable
            int newIdx = this.SetItem(idx, newVal);
            this.OnItemsChanged(EventArgs.Empty);
            // Reselects the item at its new index, which may have moved in a sorted list.
            this.SelectedIndex = newIdx;
            return newIdx;
        }

        protected virtual int PerformAdd() {
            // get the default and edit it
            T defVal = this.GetDefaultItem();
            bool cancel;
            T newVal = this.ShowEditor(defVal, EditableListBoxAction.Add, out cancel);
            if (cancel) {
                // cancel editing
                return -1;
            }

            // insert it
            int idx = this.AddItem(newVal);
            this.OnItemsChanged(EventArgs.Empty);
            // Selects the new item where it actually landed, which in a sorted list may not be the
            // end.
            this.SelectedIndex = idx;
            return idx;
        }

        protected virtual int PerformDuplicate() {
            // figure out where it is and ensure it really exists
            int idx = this.SelectedIndex;
            if (idx < 0) {
                // this is a dud.  Return an error
                return -1;
            }

            // get where it is and ensure it's cloneable
            T origVal = this.GetItem(idx);
            // Checked on the actual value, because an override of ShouldShowDuplicateButton can
            // show the button for other types. A null item is not ICloneable, so it also throws.
            if (!(origVal is ICloneable)) {
                throw new NotSupportedException(
                    "To duplicate, the type must support IClonable");
            }

            // duplicate it
            T newVal = (T)((ICloneable)origVal).Clone();
            int newIdx = this.AddItem(newVal);
            this.OnItemsChanged(EventArgs.Empty);
            this.SelectedIndex = newIdx;
            return newIdx;
        }

        protected virtual int PerformRemove() {
            // figure out where it is and ensure it really exists
            int idx = this.SelectedIndex;
            if (idx < 0) {
                // this is a dud.  Return an error
                return -1;
            }

            // nuke it
            this.RemoveItemAt(idx);
            this.OnItemsChanged(EventArgs.Empty);

            // select nearby one.  The item is gone so update
            int newIdx = idx;
            // After the removal idx already names the item that followed, so the selection stays
            // in place. It steps back only when the last item was removed. Example: removing index
            // 2 of 3 items selects index 1. Emptying the list gives -1, which clears the
            // selection.
            if (idx >= this.ItemCount) {
                // make sure it's valid
                newIdx = this.ItemCount - 1;
            }
            this.SelectedIndex = newIdx;
            // Returns the index that was removed, not the one now selected.
            return idx;
        }

        protected virtual int PerformUp() {
            int idx = this.SelectedIndex;
            // A test of idx <= 0 covers both no selection (-1) and the top row.
            if (idx <= 0) {
                // already at top or nothing selected
                return -1;
            }

            // swap and mark as complete
            this.lstMain.BeginUpdate();
            // The swap is two in-place SetItem calls. This holds only while the list is unsorted,
            // which is when the Up and Down buttons are shown.
            T temp = this.GetItem(idx - 1);
            this.SetItem(idx - 1, this.GetItem(idx));
            this.SetItem(idx, temp);
            this.lstMain.EndUpdate();

            this.OnItemsChanged(EventArgs.Empty);
            this.SelectedIndex = idx - 1;
            return (idx - 1);
        }

        protected virtual int PerformDown() {
            int idx = this.SelectedIndex;
            // The last valid index is ItemCount - 1, so with 4 items index 3 cannot move down.
            // With no selection the method also returns -1.
            if ((idx < 0) || (idx >= this.ItemCount - 1)) {
                // already at bottom or nothing selected
                return -1;
            }

            // swap and mark as complete
            this.lstMain.BeginUpdate();
            T temp = this.GetItem(idx + 1);
            this.SetItem(idx + 1, this.GetItem(idx));
            this.SetItem(idx, temp);
            this.lstMain.EndUpdate();

            this.OnItemsChanged(EventArgs.Empty);
            this.SelectedIndex = idx + 1;
            return (idx + 1);
        }
        #endregion

        #region Special Setters

        protected void UpdateEnablednessAndAvailability() {
            // check which ones are enabled and which ones aren't
            bool atLeast1Selected = (this.SelectedIndex >= 0);
            // By default Duplicate is shown only when T implements ICloneable. Enabling still
            // depends only on a selection being present.
            bool showDuplicate = this.ShouldShowDuplicateButton();
            bool showUpDown = this.ShouldShowUpDownButtons();

            // always available items
            this.tsBtnOpen.Enabled = atLeast1Selected;
            this.tsBtnAdd.Enabled = true;

            // occasionally available items
            this.tsBtnDuplicate.Available = showDuplicate;
            this.tsBtnDuplicate.Enabled = atLeast1Selected;
            this.tsBtnRemove.Enabled = atLeast1Selected;
            this.tsBtnUp.Available = showUpDown;
            // Up is enabled only when the selection is not the first row.
            this.tsBtnUp.Enabled = (atLeast1Selected && (this.SelectedIndex > 0));
            this.tsBtnDown.Available = showUpDown;
            // Down is enabled only when the selection is not the last row. With one item, neither
            // Up nor Down is enabled.
            this.tsBtnDown.Enabled = (atLeast1Selected && (this.SelectedIndex < this.ItemCount - 1));

            // dependent items
            EditableListBox<T>.MatchAvailabilityAndEnabled(
                this.tsBtnOpen, this.mnuOpen);
            EditableListBox<T>.MatchAvailabilityAndEnabled(
                this.tsBtnAdd, this.mnuAdd);
            EditableListBox<T>.MatchAvailabilityAndEnabled(
                this.tsBtnDuplicate, this.mnuDuplicate);
            EditableListBox<T>.MatchAvailabilityAndEnabled(
                this.tsBtnRemove, this.mnuRemove);
            EditableListBox<T>.MatchAvailabilityAndEnabled(
                this.tsBtnUp, this.mnuUp);
            EditableListBox<T>.MatchAvailabilityAndEnabled(
                this.tsBtnDown, this.mnuDown);
        }

        private static void MatchAvailabilityAndEnabled(
            ToolStripButton button, ToolStripMenuItem menuItem) {
            // The context menu only copies the toolbar's state, so the toolbar buttons must be set
            // before these calls.
            menuItem.Available = button.Available;
            menuItem.Enabled = button.Enabled;
        }
        #endregion

        #endregion

        #region Getters and Setters

        [Category("Appearance")]
        [Description("The side of the list on which to display the tool strip.")]
        [DefaultValue(DockStyle.Bottom)]
        public DockStyle ToolStripDock {
            get {
                return this.tsMain.Dock;
            }
            set {
                this.tsMain.Dock = value;
            }
        }

        [Category("Appearance")]
        [Description("The display style of all buttons on the tool strip.")]
        [DefaultValue(ToolStripItemDisplayStyle.ImageAndText)]
        public ToolStripItemDisplayStyle ToolStripDisplayStyle {
            get {
                // Open's style stands for all the buttons that the setter changes.
                return this.tsBtnOpen.DisplayStyle;
            }
            set {
                // Up and Down are left out, so they stay image-only whatever style is chosen.
                this.tsBtnOpen.DisplayStyle = value;
                this.tsBtnAdd.DisplayStyle = value;
                this.tsBtnDuplicate.DisplayStyle = value;
                this.tsBtnRemove.DisplayStyle = value;
            }
        }

        [Category("Behavior")]
        [Description("Whether or not the items in the box are automatically sorted.")]
        [DefaultValue(false)]
        public bool AutoSort {
            get {
                return this.autoSort;
            }
            set {
                this.autoSort = value;
                // Refreshes Up/Down visibility. Items already in the list are not re-sorted when
                // sorting is turned on.
                this.UpdateEnablednessAndAvailability();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex {
            get {
                return this.lstMain.SelectedIndex;
            }
            set {
                // Values at or past Count are silently ignored, while -1 passes through and clears
                // the selection.
                if (value < this.lstMain.Items.Count) {
                    this.lstMain.SelectedIndex = value;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public T SelectedItem {
            get {
                int idx = this.SelectedIndex;
                // Returns default(T) when nothing is selected.
                return (idx >= 0) ? this.GetItem(idx) : default(T);
            }
            set {
                int idx = this.IndexOfItem(value);
                // A value not in the list clears the selection instead of keeping the old one.
                if (idx < 0) {
                    this.SelectedIndex = -1;
                } else {
                    this.SelectedIndex = idx;
                }
            }
        }

        [Category("Behavior")]
        [Description("The default height, in pixels, of each element in the list box.")]
        [DefaultValue(13)]
        public int ItemHeight {
            get {
                return this.lstMain.ItemHeight;
            }
            set {
                this.lstMain.ItemHeight = value;
            }
        }

        [Category("Behavior")]
        [Description("The way this item is drawn.  This can be either done by the system or by the user.")]
        [DefaultValue(DrawMode.Normal)]
        public DrawMode DrawMode {
            get {
                return this.lstMain.DrawMode;
            }
            set {
                this.lstMain.DrawMode = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemCount {
            get {
                return this.lstMain.Items.Count;
            }
        }
        #endregion

        #region Events

        private void lstMain_SelectedIndexChanged(object sender, EventArgs e) {
            // Button state is refreshed before outside handlers run, so they see the toolbar
            // already matching the new selection.
            this.UpdateEnablednessAndAvailability();
            this.OnSelectedIndexChanged(EventArgs.Empty);
        }

        private void tsBtnOpen_Click(object sender, EventArgs e) {
            this.PerformOpen();
        }

        private void tsBtnAdd_Click(object sender, EventArgs e) {
            this.PerformAdd();
        }

        private void tsBtnDuplicate_Click(object sender, EventArgs e) {
            this.PerformDuplicate();
        }

        private void tsBtnRemove_Click(object sender, EventArgs e) {
            this.PerformRemove();
        }

        private void tsBtnUp_Click(object sender, EventArgs e) {
            this.PerformUp();
        }

        private void tsBtnDown_Click(object sender, EventArgs e) {
            this.PerformDown();
        }

        private void mnuOpen_Click(object sender, EventArgs e) {
            this.PerformOpen();
        }

        private void mnuAdd_Click(object sender, EventArgs e) {
            this.PerformAdd();
        }

        private void mnuDuplicate_Click(object sender, EventArgs e) {
            this.PerformDuplicate();
        }

        private void mnuRemove_Click(object sender, EventArgs e) {
            this.PerformRemove();
        }

        private void mnuUp_Click(object sender, EventArgs e) {
            this.PerformUp();
        }

        private void mnuDown_Click(object sender, EventArgs e) {
            this.PerformDown();
        }

        /// <summary>
        /// Double-click relies on the ListBox having already selected the clicked row.
        /// </summary>
        private void lstMain_DoubleClick(object sender, EventArgs e) {
            // the open action uses the current selection
            // (so as not to have to manually figure out the mouse location)
            this.PerformOpen();
        }

        private void lstMain_KeyDown(object sender, KeyEventArgs e) {
            // see what key
            switch (e.KeyCode) {
                // Delete and Enter go through the same Perform methods as the buttons, so their
                // guards apply here too.
                case Keys.Delete:
                    // remove
                    this.PerformRemove();
                    break;
                case Keys.Enter:
                    // open on enter
                    this.PerformOpen();
                    break;
            }
        }

        /// <summary>
        /// Clicking empty space clears the selection, so the context menu opens with the item
        /// actions disabled. A right click selects the row under the cursor so the menu acts on it.
        /// Left-click selection is left to the ListBox itself.
        /// </summary>
        private void lstMain_MouseDown(object sender, MouseEventArgs e) {
            // select what should be selected to make the context menu happen
            int idx = this.lstMain.IndexFromPoint(e.Location);
            if (idx < 0) {
                this.lstMain.SelectedIndex = -1;
            } else {
                // on right press, select it
                if (e.Button == MouseButtons.Right) {
                    // select
                    this.lstMain.SelectedIndex = idx;
                }
            }
        }

        private void lstMain_DrawItem(object sender, DrawItemEventArgs e) {
            this.OnDrawItem(e);
        }

        private void lstMain_MeasureItem(object sender, MeasureItemEventArgs e) {
            this.OnMeasureItem(e);
        }
        #endregion
    }
}
