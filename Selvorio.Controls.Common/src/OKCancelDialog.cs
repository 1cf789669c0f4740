using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Windows Forms dialog that holds one editor control above an OK and a Cancel button. OK first
    /// asks ValidateInput, if set: a message back keeps the dialog open and shows the message
    /// beside the buttons; null accepts and closes with DialogResult.OK.
    /// </summary>
    public class OKCancelDialog : Form
    {
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private readonly Label lblError;

        /// <summary>
        /// Checks the editor's value when OK is pressed: null when valid, else the message to show.
        /// </summary>
        public Func<string> ValidateInput { get; set; }

        public OKCancelDialog(string title, Control editor)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;

            btnOk = new Button { Name = "btnOk", Text = "OK", Size = new Size(75, 23), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Size = new Size(75, 23), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            lblError = new Label { Name = "lblError", ForeColor = Color.Red, AutoEllipsis = true, Location = new Point(6, 9), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            btnOk.Click += OkClicked;

            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 35 };
            buttons.Controls.Add(lblError);
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnCancel);

            editor.Dock = DockStyle.Fill;
            var editorPanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            editorPanel.Controls.Add(editor);
            Controls.Add(editorPanel);
            Controls.Add(buttons);

            // The editor keeps its own size; the dialog grows around it, but never narrower than
            // the two buttons and a short message.
            ClientSize = new Size(Math.Max(editor.Width + 12, 250), editor.Height + 12 + buttons.Height);
            btnCancel.Location = new Point(buttons.Width - btnCancel.Width - 6, 6);
            btnOk.Location = new Point(btnCancel.Left - btnOk.Width - 6, 6);
            lblError.Width = btnOk.Left - 12;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void OkClicked(object sender, EventArgs e)
        {
            string error = ValidateInput == null ? null : ValidateInput();
            if (error != null)
            {
                lblError.Text = error;
                return;
            }
            lblError.Text = string.Empty;
            DialogResult = DialogResult.OK;
        }
    }
}
