/*
 * Edits a list of TObject values in place. A list box shows one ListItem per element, and tool
 * strip buttons add, duplicate, modify, remove or reorder elements. Add and Modify open a new
 * TEditor inside an OKCancelDialog, and Modify gives the editor a clone so that Cancel leaves the
 * list untouched. Add, Duplicate, Modify and Remove first raise a cancellable Before event; every
 * change then mutates the shared value list, rebuilds the rows through RepopulateList and raises
 * ValueChanged. Selection is tracked by value through IndexOf, so it follows an element when the
 * list is reordered.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selvorio.Resources.Common;
using System;
using System.Diagnostics;
using Utilities;

namespace Selvorio.Controls.Common
{
    [DefaultEvent("ValueChanged")]
    public class MultiGenericEditor<TObject,TEditor> : UserControl, IGenericEditor<IList<TObject>>
        where TObject : ICloneable, new()
        where TEditor : Control, IGenericEditor<TObject>, new()
    {
        #region private classes

        /// <summary>
        /// Wraps one element so the list box shows the text chosen by the owning editor's
        /// GetStringValue, which subclasses may override.
        /// </summary>
        private class ListItem
        {
            public MultiGenericEditor<TObject,TEditor> Parent { get; set; }
            public TObject Value { get; set; }
            public ListItem(MultiGenericEditor<TObject,TEditor> parent, TObject value)
            {
                Parent = parent;
                Value = value;
            }
            public override string ToString()
            {
                return Parent.GetStringValue(Value);
            }
        }

        #endregion

        #region public and protected properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<TObject> Value
        {
            get { return value; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.value = value;
                RepopulateList();
            }
        }

        /// <summary>
        /// When true, every add, duplicate and modify sorts the list with the default comparer, so
        /// elements must be comparable. Up and Down are hidden because the next sort would
        /// overwrite a manual order.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoSort
        {
            get { return autoSort; }
            set 
            {
                autoSort = value;
                tsBtnUp.Visible = !autoSort;
                tsBtnDown.Visible = !autoSort;
            }
        }
        
        #endregion

        #region public and protected events

        public event EventHandler ValueChanged;
        /// <summary>
        /// Both Add and Duplicate raise this event; setting Cancel on the args stops the action
        /// before any dialog opens or the list changes.
        /// </summary>
        public event CancelEventHandler BeforeEntryAdd;
        public event CancelEventHandler BeforeEntryRemove;
        public event CancelEventHandler BeforeEntryChange;

        #endregion

        #region public and protected methods

        /// <summary>
        /// Starts with an empty list so the handlers work before Value is assigned.
        /// </summary>
        public MultiGenericEditor()
        {
            value = new List<TObject>();
            InitializeComponent();
            AssignImages();
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if(ValueChanged != null)
                ValueChanged(this, e);
        }

        protected virtual void OnBeforeEntryAdd(CancelEventArgs e)
        {
            if (BeforeEntryAdd != null)
                BeforeEntryAdd(this, e);
        }

        protected virtual void OnBeforeEntryRemove(CancelEventArgs e)
        {
            if (BeforeEntryRemove != null)
                BeforeEntryRemove(this, e);
        }

        protected virtual void OnBeforeEntryChange(CancelEventArgs e)
        {
            if (BeforeEntryChange != null)
                BeforeEntryChange(this, e);
        }

        /// <summary>
        /// Rebuilds every row from value, then restores the selection by looking up the previously
        /// selected element again. If several elements are equal under Equals, IndexOf picks the
        /// first. BeginUpdate and EndUpdate suppress redrawing while rows are cleared and re-added.
        /// </summary>
        protected void RepopulateList()
        {
            TObject oldSelection = GetSelectedItem();

            lstMain.BeginUpdate();
            lstMain.Items.Clear();
            foreach (TObject obj in value)
                lstMain.Items.Add(new ListItem(this, obj));
            // Example: if the selected element was at index 2 and has just been swapped to index
            // 1, IndexOf returns 1 and the selection follows it. If the element was removed,
            // IndexOf gives -1 and no row is selected here.
            if (oldSelection != null)
            {
                int ind = value.IndexOf(oldSelection);
                if (ind >= 0)
                    lstMain.SelectedIndex = ind;
            }
            lstMain.EndUpdate();
        }

        /// <summary>
        /// Hook that is called on each newly created TEditor before it is shown. Add calls it after
        /// assigning the default value; Modify calls it before assigning the clone.
        /// </summary>
        protected virtual void SetupEditor(TEditor editor)
        {

        }

        /// <summary>
        /// Starting value for Add, which the new() constraint on TObject makes possible.
        /// </summary>
        protected virtual TObject GetDefaultValue()
        {
            return new TObject();
        }

        protected virtual string GetStringValue(TObject value)
        {
            return value.ToString();
        }

        #endregion

        #region private methods

        private void AssignImages()
        {
            tsBtnModify.Image = IconFunctions.ToWinformsImage(Icons.Accept);
            tsBtnAdd.Image = IconFunctions.ToWinformsImage(Icons.Add);
            tsBtnDuplicate.Image = IconFunctions.ToWinformsImage(Icons.PageCopy);
            tsBtnRemove.Image = IconFunctions.ToWinformsImage(Icons.Delete);
            tsBtnUp.Image = IconFunctions.ToWinformsImage(Icons.ArrowUp);
            tsBtnDown.Image = IconFunctions.ToWinformsImage(Icons.ArrowDown);
        }

        /// <summary>
        /// Returns default(TObject) when nothing is selected, and callers test that result against
        /// null.
        /// </summary>
        private TObject GetSelectedItem()
        {
            if (lstMain.SelectedItem == null)
                return default(TObject);
            return ((ListItem)lstMain.SelectedItem).Value;
        }
        private void SetSelectedItem(TObject value)
        {
            // IndexOf gives -1 when the element is absent, which clears the selection.
            lstMain.SelectedIndex = this.value.IndexOf(value);
        }
        private void tsBtnModify_Click(object sender, EventArgs e)
        {
            CancelEventArgs ee = new CancelEventArgs();
            OnBeforeEntryChange(ee);
            if (ee.Cancel)
                return;


            TObject val = GetSelectedItem();
            if (val == null)
                return;
            TEditor editor = new TEditor();
            SetupEditor(editor);
            editor.Value = (TObject)val.Clone(); // make a copy so we can cancel the edit
            OKCancelDialog dlg = new OKCancelDialog("Edit Value", editor);
            if (editor is IGenericEditorWithValidation<TObject>)
                dlg.ValidateInput = (editor as IGenericEditorWithValidation<TObject>).ValidateValue;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The original element is found by equality after the dialog closes, and the
                // assert expects it to still be present. The edited copy takes its slot: an
                // element at index 3 stays at 3 unless AutoSort then moves it.
                int ind = value.IndexOf(val);
                Debug.Assert(ind >= 0);
                value[ind] = editor.Value;
                if (autoSort)
                    ArrayList.Adapter((IList)value).Sort();
                RepopulateList();
                // Selects the edited value at whatever position sorting gave it.
                SetSelectedItem(editor.Value);
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            CancelEventArgs ee = new CancelEventArgs();
            OnBeforeEntryAdd(ee);
            if (ee.Cancel)
                return;


            // A new editor instance is created for each dialog, so no editor state carries over
            // between adds.
            TEditor editor = new TEditor();
            editor.Value = GetDefaultValue();
            SetupEditor(editor);
            OKCancelDialog dlg = new OKCancelDialog("Add New Value", editor);
            if (editor is IGenericEditorWithValidation<TObject>)
                dlg.ValidateInput = (editor as IGenericEditorWithValidation<TObject>).ValidateValue;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                TObject item = editor.Value;
                value.Add(item);
                if (autoSort)
                    ArrayList.Adapter((IList)value).Sort();
                RepopulateList();
                SetSelectedItem(item);
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void tsBtnDuplicate_Click(object sender, EventArgs e)
        {
            CancelEventArgs ee = new CancelEventArgs();
            OnBeforeEntryAdd(ee);
            if (ee.Cancel)
                return;


            // The clone is appended, or sorted into place, while the selection stays on the
            // original element, which RepopulateList finds again by value.
            TObject val = GetSelectedItem();
            if (val != null)
            {
                TObject copy = (TObject)val.Clone();
                value.Add(copy);
                if (autoSort)
                    ArrayList.Adapter((IList)value).Sort();
                RepopulateList();
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void tsBtnRemove_Click(object sender, EventArgs e)
        {
            CancelEventArgs ee = new CancelEventArgs();
            OnBeforeEntryRemove(ee);
            if (ee.Cancel)
                return;


            TObject val = GetSelectedItem();
            if (val != null)
            {
                int ind = lstMain.SelectedIndex; // Get index in case we are not autosorting
                // Remove deletes the first element equal to val.
                value.Remove(val);
                // Keeps the same row position, clamped to the new last row. Removing index 2 of 3
                // leaves 2 items and selects index 1; removing the only item gives -1 and clears
                // the selection.
                if (ind >= value.Count)
                    ind = value.Count - 1;
                RepopulateList();
                lstMain.SelectedIndex = ind;
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Swaps the selected element with the one before it; index 0 or no selection (-1) does
        /// nothing. RepopulateList then selects the moved element at index - 1.
        /// </summary>
        private void tsBtnUp_Click(object sender, EventArgs e)
        {
            int index = lstMain.SelectedIndex;
            if (index > 0)
            {
                TObject other = value[index - 1];
                value[index - 1] = value[index];
                value[index] = other;
                RepopulateList();
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void tsBtnDown_Click(object sender, EventArgs e)
        {
            int index = lstMain.SelectedIndex;
            // Both bounds matter: -1 means no selection, and Count - 1 is the last row, which
            // cannot move down.
            if (index >= 0 && index < value.Count-1)
            {
                TObject other = value[index + 1];
                value[index + 1] = value[index];
                value[index] = other;
                RepopulateList();
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void lstMain_DoubleClick(object sender, EventArgs e)
        {
            // Routed through the Modify button so a double-click runs the same BeforeEntryChange
            // check and dialog.
            tsBtnModify.PerformClick();
        }

        #endregion

        #region fields

        /// <summary>
        /// The list being edited, shared by reference with whoever set Value.
        /// </summary>
        IList<TObject> value;
        bool autoSort = false;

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
        /// Designer layout: the list box fills the control and the tool strip docks at the bottom.
        /// Up and Down show only their images.
        /// </summary>
        private void InitializeComponent() {
            this.lstMain = new System.Windows.Forms.ListBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsBtnModify = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUp = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDown = new System.Windows.Forms.ToolStripButton();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMain.FormattingEnabled = true;
            this.lstMain.IntegralHeight = false;
            this.lstMain.Location = new System.Drawing.Point(0, 0);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(370, 67);
            this.lstMain.TabIndex = 1;
            this.lstMain.DoubleClick += new System.EventHandler(this.lstMain_DoubleClick);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnModify,
            this.tsBtnAdd,
            this.tsBtnDuplicate,
            this.tsBtnRemove,
            this.tsBtnUp,
            this.tsBtnDown});
            this.tsMain.Location = new System.Drawing.Point(0, 67);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(370, 25);
            this.tsMain.TabIndex = 2;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsBtnModify
            // 
            this.tsBtnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnModify.Name = "tsBtnModify";
            this.tsBtnModify.Size = new System.Drawing.Size(59, 22);
            this.tsBtnModify.Text = "Modify";
            this.tsBtnModify.Click += new System.EventHandler(this.tsBtnModify_Click);
            // 
            // tsBtnAdd
            // 
            this.tsBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAdd.Name = "tsBtnAdd";
            this.tsBtnAdd.Size = new System.Drawing.Size(46, 22);
            this.tsBtnAdd.Text = "Add";
            this.tsBtnAdd.Click += new System.EventHandler(this.tsBtnAdd_Click);
            // 
            // tsBtnDuplicate
            // 
            this.tsBtnDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDuplicate.Name = "tsBtnDuplicate";
            this.tsBtnDuplicate.Size = new System.Drawing.Size(71, 22);
            this.tsBtnDuplicate.Text = "Duplicate";
            this.tsBtnDuplicate.Click += new System.EventHandler(this.tsBtnDuplicate_Click);
            // 
            // tsBtnRemove
            // 
            this.tsBtnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRemove.Name = "tsBtnRemove";
            this.tsBtnRemove.Size = new System.Drawing.Size(66, 22);
            this.tsBtnRemove.Text = "Remove";
            this.tsBtnRemove.Click += new System.EventHandler(this.tsBtnRemove_Click);
            // 
            // tsBtnUp
            // 
            this.tsBtnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnUp.Name = "tsBtnUp";
            this.tsBtnUp.Size = new System.Drawing.Size(23, 22);
            this.tsBtnUp.Text = "Up";
            this.tsBtnUp.Click += new System.EventHandler(this.tsBtnUp_Click);
            // 
            // tsBtnDown
            // 
            this.tsBtnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDown.Name = "tsBtnDown";
            this.tsBtnDown.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDown.Text = "Down";
            this.tsBtnDown.Click += new System.EventHandler(this.tsBtnDown_Click);
            // 
            // MultiGenericEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.tsMain);
            this.Name = "MultiGenericEditor";
            this.Size = new System.Drawing.Size(370, 92);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox lstMain;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsBtnAdd;
        private System.Windows.Forms.ToolStripButton tsBtnDuplicate;
        private System.Windows.Forms.ToolStripButton tsBtnRemove;
        private System.Windows.Forms.ToolStripButton tsBtnUp;
        private System.Windows.Forms.ToolStripButton tsBtnDown;
        private System.Windows.Forms.ToolStripButton tsBtnModify;

        #pragma warning restore 1591
        #endregion
    }
}
