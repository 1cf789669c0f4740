using System;

namespace Selvorio.Controls.Common {
    partial class EditableListBox<T> {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void AssignImages() {
            this.mnuOpen.Image = Resources.Common.IconFunctions
                .ToWinformsImage(Resources.Common.Icons.FolderEdit);
            this.mnuAdd.Image = Resources.Common.IconFunctions
                .ToWinformsImage(Resources.Common.Icons.Add);
            this.mnuDuplicate.Image = Resources.Common.IconFunctions
                .ToWinformsImage(Resources.Common.Icons.PageCopy);
            this.mnuRemove.Image = Resources.Common.IconFunctions
                .ToWinformsImage(Resources.Common.Icons.Delete);
            this.mnuUp.Image = Resources.Common.IconFunctions
                .ToWinformsImage(Resources.Common.Icons.ArrowUp);
            this.mnuDown.Image = Resources.Common.IconFunctions
                .ToWinformsImage(Resources.Common.Icons.ArrowDown);

            this.tsBtnOpen.Image = this.mnuOpen.Image;
            this.tsBtnAdd.Image = this.mnuAdd.Image;
            this.tsBtnDuplicate.Image = this.mnuDuplicate.Image;
            this.tsBtnRemove.Image = this.mnuRemove.Image;
            this.tsBtnUp.Image = this.mnuUp.Image;
            this.tsBtnDown.Image = this.mnuDown.Image;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lstMain = new System.Windows.Forms.ListBox();
            this.cxtMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUp = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDown = new System.Windows.Forms.ToolStripButton();
            this.cxtMnuMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.ContextMenuStrip = this.cxtMnuMain;
            this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMain.FormattingEnabled = true;
            this.lstMain.IntegralHeight = false;
            this.lstMain.Location = new System.Drawing.Point(0, 0);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(323, 209);
            this.lstMain.TabIndex = 0;
            this.lstMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstMain_DrawItem);
            this.lstMain.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstMain_MeasureItem);
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            this.lstMain.DoubleClick += new System.EventHandler(this.lstMain_DoubleClick);
            this.lstMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstMain_MouseDown);
            this.lstMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstMain_KeyDown);
            // 
            // cxtMnuMain
            // 
            this.cxtMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuAdd,
            this.mnuDuplicate,
            this.mnuRemove,
            this.mnuUp,
            this.mnuDown});
            this.cxtMnuMain.Name = "cxtMnuMain";
            this.cxtMnuMain.Size = new System.Drawing.Size(142, 136);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(141, 22);
            this.mnuOpen.Text = "&Open";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(141, 22);
            this.mnuAdd.Text = "&Add";
            this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
            // 
            // mnuDuplicate
            // 
            this.mnuDuplicate.Name = "mnuDuplicate";
            this.mnuDuplicate.Size = new System.Drawing.Size(141, 22);
            this.mnuDuplicate.Text = "&Duplicate";
            this.mnuDuplicate.Click += new System.EventHandler(this.mnuDuplicate_Click);
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Size = new System.Drawing.Size(141, 22);
            this.mnuRemove.Text = "&Remove";
            this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
            // 
            // mnuUp
            // 
            this.mnuUp.Name = "mnuUp";
            this.mnuUp.Size = new System.Drawing.Size(141, 22);
            this.mnuUp.Text = "Move &Up";
            this.mnuUp.Click += new System.EventHandler(this.mnuUp_Click);
            // 
            // mnuDown
            // 
            this.mnuDown.Name = "mnuDown";
            this.mnuDown.Size = new System.Drawing.Size(141, 22);
            this.mnuDown.Text = "Move &Down";
            this.mnuDown.Click += new System.EventHandler(this.mnuDown_Click);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnOpen,
            this.tsBtnAdd,
            this.tsBtnDuplicate,
            this.tsBtnRemove,
            this.tsBtnUp,
            this.tsBtnDown});
            this.tsMain.Location = new System.Drawing.Point(0, 209);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(323, 25);
            this.tsMain.TabIndex = 1;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsBtnOpen
            // 
            this.tsBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpen.Name = "tsBtnOpen";
            this.tsBtnOpen.Size = new System.Drawing.Size(53, 22);
            this.tsBtnOpen.Text = "Open";
            this.tsBtnOpen.Click += new System.EventHandler(this.tsBtnOpen_Click);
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
            // EditableListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.tsMain);
            this.Name = "EditableListBox";
            this.Size = new System.Drawing.Size(323, 234);
            this.cxtMnuMain.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cxtMnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuDuplicate;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ToolStripMenuItem mnuUp;
        private System.Windows.Forms.ToolStripMenuItem mnuDown;
        private System.Windows.Forms.ToolStripButton tsBtnOpen;
        private System.Windows.Forms.ToolStripButton tsBtnAdd;
        private System.Windows.Forms.ToolStripButton tsBtnDuplicate;
        private System.Windows.Forms.ToolStripButton tsBtnRemove;
        private System.Windows.Forms.ToolStripButton tsBtnUp;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsBtnDown;
        private System.Windows.Forms.ListBox lstMain;
    }
}
