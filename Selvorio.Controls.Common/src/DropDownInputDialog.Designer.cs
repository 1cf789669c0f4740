namespace Selvorio.Controls.Common
{
    partial class DropDownInputDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._lblMsg = new System.Windows.Forms.Label();
            this._dropDownMain = new System.Windows.Forms.ComboBox();
            
            this.SuspendLayout();
            _btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _btnCancel.Location = new System.Drawing.Point(100, 35);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new System.Drawing.Size(80, 24);
            _btnCancel.TabIndex = 11;
            _btnCancel.Text = "Cancel";

            _btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            _btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            _btnOk.Location = new System.Drawing.Point(12, 35);
            _btnOk.Name = "_btnOk";
            _btnOk.Size = new System.Drawing.Size(80, 24);
            _btnOk.TabIndex = 10;
            _btnOk.Text = "OK";

            _lblMsg.AutoSize = true;
            _lblMsg.Location = new System.Drawing.Point(12, 9);
            _lblMsg.Name = "_lblMsg";
            _lblMsg.Size = new System.Drawing.Size(76, 13);
            _lblMsg.TabIndex = 12;
            _lblMsg.Text = "LabelMessage";

            _dropDownMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            _dropDownMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _dropDownMain.FormattingEnabled = true;
            _dropDownMain.Location = new System.Drawing.Point(171, 6);
            _dropDownMain.Name = "_dropDownMain";
            _dropDownMain.Size = new System.Drawing.Size(203, 21);
            _dropDownMain.TabIndex = 13;


            this.AcceptButton = _btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = _btnCancel;
            this.ClientSize = new System.Drawing.Size(386, 71);
            this.Controls.Add(_dropDownMain);
            this.Controls.Add(_lblMsg);
            this.Controls.Add(_btnCancel);
            this.Controls.Add(_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DropDownInputDialog";
            this.ShowInTaskbar = false;
            this.Text = "Please Pick One";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
