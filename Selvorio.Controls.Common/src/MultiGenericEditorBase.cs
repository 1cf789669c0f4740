/*
 * Edits a collection held behind an IMultiGenericDataSource and shows it in an embedded
 * CustomEditableList, whose actions become index-based calls on that data source. Add, duplicate,
 * remove and move let the data source make the change and report where the affected item now sits
 * (remove keeps the old index). The list is then refreshed with RepopulateList(index), which
 * selects that item, and ValueChanged is raised. RepopulateListCore matches the rows to the data
 * source by position and reuses existing rows. A null data source is allowed and leaves the list
 * empty and disabled. Measure and draw events from the inner list are re-raised from this control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvorio.Resources.Common;

namespace Selvorio.Controls.Common
{
    [DefaultEvent("ValueChanged")]
    public class MultiGenericEditorBase<TObject> : UserControl, IGenericEditor<IMultiGenericDataSource<TObject>> 
        where TObject : ICloneable
    {
        #region public and protected properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMultiGenericDataSource<TObject> DataSource 
        {
            get { return dataSource; }
            // Rebuilds the rows first, then calls UpdateForNewDataSource so the inner list updates
            // its enabledness and availability for the new source.
            set
            {
                dataSource = value;
                RepopulateList();
                lst.UpdateForNewDataSource();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMultiGenericDataSource<TObject> Value 
        {
            // Alias of DataSource that satisfies IGenericEditor.
            get { return DataSource; }
            set { DataSource = value; }
        }

        /// <summary>
        /// This and the following appearance and behavior properties pass straight through to the
        /// inner list and are not stored here.
        /// </summary>
        [Category("Appearance")]
        [Description("The side of the list on which to display the tool strip.")]
        [DefaultValue(typeof(DockStyle), "Bottom")]
        public DockStyle ToolStripDock
        {
            get { return lst.ToolStripDock; }
            set { lst.ToolStripDock = value; }
        }

        [Category("Appearance")]
        [Description("The display style of all buttons on the tool strip.")]
        [DefaultValue(typeof(ToolStripItemDisplayStyle), "ImageAndText")]
        public ToolStripItemDisplayStyle ToolStripDisplayStyle
        {
            get { return lst.ToolStripDisplayStyle; }
            set { lst.ToolStripDisplayStyle = value; }
        }

        [Category("Behavior")]
        [Description("The default height, in pixels, of each element in the list box.")]
        [DefaultValue(13)]
        public int ItemHeight
        {
            get { return lst.ItemHeight; }
            set { lst.ItemHeight = value; }
        }

        [Category("Behavior")]
        [Description("The way this item is drawn.  This can be either done by the system or by the user.")]
        [DefaultValue(typeof(DrawMode), "Normal")]
        public DrawMode DrawMode
        {
            get { return lst.DrawMode; }
            set { lst.DrawMode = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex 
        {
            get { return lst.SelectedIndex; }
            set { lst.SelectedIndex = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TObject SelectedItem
        {
            // Checks SelectedIndex first so that lst.SelectedItem is read only when a row is
            // selected.
            get
            {
                if (SelectedIndex < 0)
                    return default(TObject);
                else
                    return lst.SelectedItem.Value;
            }
            set
            {
                // Null clears the selection. A value that is not in the source makes IndexOf
                // return -1, which also clears it. A non-null value requires dataSource to be set.
                if (value == null)
                    SelectedIndex = -1;
                else
                    SelectedIndex = dataSource.IndexOf(value);
            }
        }
        
        #endregion

        #region events
        [Category("Value")]
        [Description("Called whenever the value of the control changes.")]
        public event EventHandler ValueChanged;

        [Category("Behavior")]
        [Description("Called whenever an item needs to be painted if in user paint mode.")]
        public event DrawItemEventHandler DrawItem;

        [Category("Behavior")]
        [Description("Called whenever an item needs to be measured if in user measurement mode.")]
        public event MeasureItemEventHandler MeasureItem;
        #endregion

        #region public and protected methods

        /// <summary>
        /// The designer builds only the context menu. The list is created afterwards in code, with
        /// this editor as owner, and fills the control.
        /// </summary>
        public MultiGenericEditorBase()
        {
            InitializeComponent();
            AssignImages();
            lst = new CustomEditableList(this);
            lst.Dock = DockStyle.Fill;
            Controls.Add(lst);
        }

        /// <summary>
        /// Keeps the selection on the same element even if its index changed, finding it with
        /// dataSource.IndexOf. If the element is gone or there is no source, the selection is left
        /// as RepopulateListCore left it.
        /// </summary>
        public void RepopulateList()
        {
            TObject oldSelection = GetSelectedItem();
            RepopulateListCore();

            if (oldSelection != null && dataSource != null)
            {
                int newIndex = dataSource.IndexOf(oldSelection);
                if(newIndex >= 0)
                    lst.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// Used after an action that knows where the affected item now is. Example: removing index
        /// 4 of 5 rebuilds 4 rows, clamps 4 to 3 and selects the new last row. If the list is now
        /// empty, the index becomes -1 and no selection is set.
        /// </summary>
        public void RepopulateList(int newSelectionIndex)
        {
            RepopulateListCore();
            if (newSelectionIndex >= lst.ItemCount)  // if deleted last item
                newSelectionIndex = lst.ItemCount - 1;
            if (newSelectionIndex >= 0)
                lst.SelectedIndex = newSelectionIndex;
        }

        /// <summary>
        /// Override point for the Open action; it returns -1, the value the other Perform methods
        /// also return when nothing was done.
        /// </summary>
        protected virtual int PerformOpen()
        {
            return -1;
        }
        /// <summary>
        /// Default Add: the data source creates and inserts a default item and returns its index,
        /// which is then selected. Without a source nothing happens and -1 is returned.
        /// </summary>
        protected virtual int PerformAdd()
        {
            if (dataSource != null)
            {
                TObject val = dataSource.CreateDefault();
                int newInd = dataSource.Add(val);
                RepopulateList(newInd);
                OnValueChanged(EventArgs.Empty);
                return newInd;
            }
            return -1;
        }

        protected virtual string GetStringValue(TObject value)
        {
            return value.ToString();
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem != null)
                DrawItem(this, e);
        }
        protected virtual void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (MeasureItem != null)
                MeasureItem(this, e);
        }

        /// <summary>
        /// Index and item accessors for subclasses; all of them work on the rows of the inner list.
        /// </summary>
        protected int GetSelectedIndex()
        {
            return lst.SelectedIndex;
        }

        protected void SetSelectedIndex(int idx)
        {
            lst.SelectedIndex = idx;
        }

        /// <summary>
        /// Returns default(TObject) when nothing is selected.
        /// </summary>
        protected TObject GetSelectedItem()
        {
            var selItem = lst.SelectedItem;
            return selItem == null ? default(TObject) : selItem.Value; 
        }
        protected void SetSelectedItem(TObject value)
        {
            if (dataSource != null)
                lst.SelectedIndex = dataSource.IndexOf(value);
        }

        #endregion

        #region private code

        private void AssignImages()
        {
            mnuModify.Image = IconFunctions.ToWinformsImage(Icons.Accept);
            mnuAdd.Image = IconFunctions.ToWinformsImage(Icons.Add);
            mnuDuplicate.Image = IconFunctions.ToWinformsImage(Icons.PageCopy);
            mnuRemove.Image = IconFunctions.ToWinformsImage(Icons.Delete);
            mnuUp.Image = IconFunctions.ToWinformsImage(Icons.ArrowUp);
            mnuDown.Image = IconFunctions.ToWinformsImage(Icons.ArrowDown);
        }

        /// <summary>
        /// Example: with 5 rows shown and a source of 3, rows 0 to 2 take the new values through
        /// SetValue, then rows 4 and 3 are removed from the end. With a source of 7, rows 0 to 4
        /// are updated and rows 5 and 6 are added. Without a source, the list is disabled and ends
        /// with zero rows.
        /// </summary>
        private void RepopulateListCore()
        {
            lst.Enabled = dataSource != null;

            lst.BeginUpdate();
            int newCount = dataSource == null ? 0 : dataSource.Count;
            for (int i = 0; i < newCount; i++)
            {
                if (i >= lst.ItemCount) // need new list item
                    lst.AddItem(new ListItem(this, dataSource.GetItem(i)));
                else // reuse item at index
                    lst.SetValue(i, dataSource.GetItem(i));
            }
            while (lst.ItemCount > newCount) // remove rest of unused items
                lst.RemoveItemAt(lst.ItemCount - 1);
            lst.EndUpdate();
        }
        #endregion

        #region helper classes

        /// <summary>
        /// Row object for the inner list. CompareTo uses IComparable&lt;TObject&gt; on the value if
        /// available, then IComparable, and otherwise throws NotSupportedException. A null or
        /// non-ListItem argument makes it return 1. Clone copies the value through TObject.Clone
        /// and keeps the same parent.
        /// </summary>
        private class ListItem : IComparable, ICloneable
        {
            public MultiGenericEditorBase<TObject> Parent { get; set; }
            public TObject Value { get; set; }
            public ListItem(MultiGenericEditorBase<TObject> parent, TObject value)
            {
                Parent = parent;
                Value = value;
            }
            public override string ToString()
            {
                return Parent.GetStringValue(Value);
            }
            public int CompareTo(object obj)
            {
                ListItem other = obj as ListItem;
                if (other == null)
                    return 1;
                if (Value is IComparable<TObject>)
                    return ((IComparable<TObject>)Value).CompareTo(other.Value);
                if (Value is IComparable)
                    return ((IComparable)Value).CompareTo(other.Value);
                throw new NotSupportedException("To compare items, TObject must be an IComparable");
            }
            public object Clone()
            {
                return new ListItem(Parent, (TObject)Value.Clone());
            }
        }

        /// <summary>
        /// Adapts the EditableListBox action hooks to the owning editor. Each hook takes the
        /// selected index, asks the data source to act on it, refreshes the owner's rows with the
        /// resulting index and raises the owner's ValueChanged.
        /// </summary>
        private class CustomEditableList : EditableListBox<ListItem>
        {
            public MultiGenericEditorBase<TObject> Editor { get; private set; }
            /// <summary>
            /// Reads the owner's field directly, so it always reflects the current source and is
            /// null while none is set.
            /// </summary>
            private IMultiGenericDataSource<TObject> DataSource { get { return Editor == null ? null : Editor.dataSource; } }
            public CustomEditableList(MultiGenericEditorBase<TObject> editor)
            {
                Editor = editor;
                // Runs while the owner's dataSource is still null, because the owner constructs
                // this list inside its own constructor.
                UpdateForNewDataSource();
            }
            public void UpdateForNewDataSource()
            {
                UpdateEnablednessAndAvailability();
            }
            /// <summary>
            /// Replaces the row at idx with a new ListItem that has the same parent, so rows are
            /// reused by position instead of being removed and re-added.
            /// </summary>
            public void SetValue(int idx, TObject value)
            {
                SetItem(idx, new ListItem(GetItem(idx).Parent, value));
            }

            protected override bool ShouldShowUpDownButtons()
            {
                // Up and Down apply only when a source exists and reports its items as moveable.
                return DataSource != null && DataSource.ItemsMoveable;
            }
            protected override int PerformOpen()
            {
                return Editor.PerformOpen();
            }
            protected override int PerformAdd()
            {
                return Editor.PerformAdd();
            }
            protected override int PerformDuplicate()
            {
                int ind = SelectedIndex;
                if (ind < 0)
                    return -1;
                // The data source returns the copy's index; a negative result skips the rebuild.
                int newInd = DataSource.Duplicate(ind);
                if (newInd >= 0)
                    Editor.RepopulateList(newInd);
                Editor.OnValueChanged(EventArgs.Empty);
                return newInd;
            }
            protected override int PerformRemove()
            {
                int ind = SelectedIndex;
                if (ind < 0)
                    return -1;
                // A false result from the source means nothing was removed: -1 is returned and
                // ValueChanged is not raised. Otherwise the same index is selected again, and
                // RepopulateList(int) clamps it if the last row was removed.
                if (!DataSource.Remove(ind))
                    return -1;
                Editor.RepopulateList(ind);
                Editor.OnValueChanged(EventArgs.Empty);
                return ind;
            }
            protected override int PerformUp()
            {
                int idx = SelectedIndex;
                if (idx < 0)
                    return -1;
                // MoveUp returns the item's new index so the selection follows it, for example 3
                // becomes 2; a negative result skips the rebuild.
                int newIdx = DataSource.MoveUp(idx);
                if (newIdx >= 0)
                    Editor.RepopulateList(newIdx);
                Editor.OnValueChanged(EventArgs.Empty);
                return newIdx;
            }
            protected override int PerformDown()
            {
                int idx = SelectedIndex;
                if (idx < 0)
                    return -1;
                int newIdx = DataSource.MoveDown(idx);
                if (newIdx >= 0)
                    Editor.RepopulateList(newIdx);
                Editor.OnValueChanged(EventArgs.Empty);
                return newIdx;
            }

            /// <summary>
            /// Runs the list's own handling first, then re-raises the event from the owner, so
            /// handlers attached to the editor can size rows when DrawMode asks for measuring.
            /// </summary>
            protected override void OnMeasureItem(MeasureItemEventArgs e)
            {
                base.OnMeasureItem(e);
                Editor.OnMeasureItem(e);
            }
            /// <summary>
            /// Same order as for measuring, so owner-draw handlers on the editor paint each row.
            /// </summary>
            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                base.OnDrawItem(e);
                Editor.OnDrawItem(e);
            }
        }

        #endregion

        #region fields

        /// <summary>
        /// Null until DataSource is set; while it is null, the list stays empty and disabled.
        /// </summary>
        private IMultiGenericDataSource<TObject> dataSource = null;
        private CustomEditableList lst;

        #endregion

        #region generated code
        #pragma warning disable 1591

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer code creates only the context menu and its items; the images are assigned
        /// afterwards in AssignImages.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cxtMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.cxtMnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMnuMain
            // 
            this.cxtMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuModify,
            this.mnuAdd,
            this.mnuDuplicate,
            this.mnuRemove,
            this.mnuUp,
            this.mnuDown});
            this.cxtMnuMain.Name = "cxtMnuMain";
            this.cxtMnuMain.Size = new System.Drawing.Size(131, 136);
            // 
            // mnuModify
            // 
            this.mnuModify.Name = "mnuModify";
            this.mnuModify.Size = new System.Drawing.Size(130, 22);
            this.mnuModify.Text = "&Modify";
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(130, 22);
            this.mnuAdd.Text = "&Add";
            // 
            // mnuDuplicate
            // 
            this.mnuDuplicate.Name = "mnuDuplicate";
            this.mnuDuplicate.Size = new System.Drawing.Size(130, 22);
            this.mnuDuplicate.Text = "&Duplicate";
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Size = new System.Drawing.Size(130, 22);
            this.mnuRemove.Text = "&Remove";
            // 
            // mnuUp
            // 
            this.mnuUp.Name = "mnuUp";
            this.mnuUp.Size = new System.Drawing.Size(130, 22);
            this.mnuUp.Text = "Move &Up";
            // 
            // mnuDown
            // 
            this.mnuDown.Name = "mnuDown";
            this.mnuDown.Size = new System.Drawing.Size(130, 22);
            this.mnuDown.Text = "Move &Down";
            // 
            // MultiGenericEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MultiGenericEditor";
            this.Size = new System.Drawing.Size(288, 162);
            this.cxtMnuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip cxtMnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuModify;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuDuplicate;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ToolStripMenuItem mnuUp;
        private System.Windows.Forms.ToolStripMenuItem mnuDown;

        #pragma warning restore 1591
        #endregion
    }
}
