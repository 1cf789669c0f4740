/*
 * Shows a modal dialog with a message and a read-only drop-down list, and returns the index of the
 * chosen item or null. Each Show overload ends in the five-argument version, which builds the
 * dialog through the private constructor and reads SelectedIndex only after the dialog closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Selvorio.Controls.Common
{
    public partial class DropDownInputDialog : Form
    {
        private Button _btnCancel;
        private Button _btnOk;
        private Label _lblMsg;
        private ComboBox _dropDownMain;

        public static int? Show(IWin32Window parent, string message, string caption, IEnumerable<string> options, int initialOption)
        {
            DropDownInputDialog dd = new DropDownInputDialog(message, caption, options, initialOption);
            if (dd.ShowDialog(parent) == DialogResult.OK)
            {
                // SelectedIndex is -1 when no item is selected, so OK with an empty list or no
                // preselection also gives null.
                int? answer = dd._dropDownMain.SelectedIndex;
                if (answer < 0)
                {
                    answer = null;
                }
                return answer;
            }
            else
            {
                return null;
            }
        }

        public static int? Show(IWin32Window parent, string message, string caption, IEnumerable<string> options)
        {
            return Show(parent, message, caption, options, 0);
        }

        public static int? Show(string message, string caption, IEnumerable<string> options, int initialOption)
        {
            return Show(null, message, caption, options, initialOption);
        }

        public static int? Show(string message, string caption, IEnumerable<string> options)
        {
            return Show(null, message, caption, options, 0);
        }

        #region Lifecycle
        private DropDownInputDialog(string message, string caption, IEnumerable<string> options, int initialOption)
        {
            InitializeComponent();

            _lblMsg.Text = message;
            this.Text = caption;

            _dropDownMain.BeginUpdate();
            foreach (string s in options)
            {
                _dropDownMain.Items.Add(s);
            }
            _dropDownMain.EndUpdate();
            // Only the upper bound is checked, so initialOption 5 with three items leaves nothing
            // selected.
            if (initialOption < _dropDownMain.Items.Count)
            {
                _dropDownMain.SelectedIndex = initialOption;
            }

            // The drop-down is anchored top-right, so shrinking the form pulls it left to sit 4
            // pixels after the auto-sized label; label right 100 and list left 171 remove 67
            // pixels of width.
            Width -= _dropDownMain.Left - _lblMsg.Right - 4;
        }
        #endregion
    }
}
