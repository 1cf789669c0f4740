using System;
using System.Windows.Forms;
using Xunit;

namespace Selvorio.Controls.Common.Tests
{
    public class DialogTests
    {
        [Fact]
        public void DropDownInputDialog_ReturnsPickedIndexOnOkAndNullOnCancel()
        {
            // Seeded with -5 so the asserts can tell "never assigned" apart from a null result or
            // a real index.
            int? picked = -5, cancelled = -5;
            int initial = -1;
            Ui.Run(() =>
            {
                // Registered before Show because Show blocks in its modal loop until the dialog
                // closes, and the timer only ticks inside that loop.
                Ui.WhenShown<DropDownInputDialog>(dlg =>
                {
                    var combo = Ui.Find<ComboBox>(dlg, "_dropDownMain");
                    // Read before changing the selection, to check that the last Show argument (1)
                    // preselects that item.
                    initial = combo.SelectedIndex;
                    combo.SelectedIndex = 2;
                    Ui.Find<Button>(dlg, "_btnOk").PerformClick();
                });
                picked = DropDownInputDialog.Show("Port:", "Pick", new[] { "COM1", "COM2", "COM3" }, 1);

                // A fresh WhenShown is needed because the first timer stopped and disposed itself
                // after acting once.
                Ui.WhenShown<DropDownInputDialog>(dlg => Ui.Find<Button>(dlg, "_btnCancel").PerformClick());
                cancelled = DropDownInputDialog.Show("Port:", "Pick", new[] { "COM1", "COM2" });
            });
            Assert.Equal(1, initial);
            Assert.Equal(2, picked);
            Assert.Null(cancelled);
        }

        [Fact]
        public void ProgressSplash_CountsAndCancels()
        {
            Ui.Run(() =>
            {
                var splash = ProgressSplash.Show(true, true, "Copying", 40);
                splash.Increment(10);
                splash.Increment(15);
                Assert.Equal(25, splash.CurrentValue);
                Assert.Equal("Current Progress: 25 / 40", Ui.Find<Label>(splash, "LabelMain").Text);

                bool cancelled = false;
                // IsDisposed is read at the moment the event is raised, not after PerformClick
                // returns.
                splash.CancelPressed += (s, e) => cancelled = splash.IsDisposed;
                Ui.Find<Button>(splash, "ButtonCancel").PerformClick();
                // Closed first, then the handlers are told.
                Assert.True(cancelled);
            });
        }

        /// <summary>An editor whose value must be a whole number from 1 to 65535.</summary>
        class PortEditor : TextBox, IGenericEditorWithValidation<int>
        {
            /// <summary>
            /// Throws FormatException on non-numeric Text, so it is only read after ValidateValue
            /// has passed.
            /// </summary>
            public int Value { get { return int.Parse(Text); } set { Text = value.ToString(); } }
            public event EventHandler ValueChanged;
            public string ValidateValue()
            {
                int port;
                return int.TryParse(Text, out port) && port >= 1 && port <= 65535 ? null : "Not a port: " + Text;
            }
        }

        [Fact]
        public void OKCancelDialog_KeepsAnInvalidValueOpenAndAcceptsAValidOne()
        {
            DialogResult result = DialogResult.None;
            string refused = null;
            bool openAfterRefusal = false;
            int value = 0;
            Ui.Run(() =>
            {
                var editor = new PortEditor { Value = 80 };
                var dlg = new OKCancelDialog("Edit Value", editor);
                dlg.ValidateInput = editor.ValidateValue;
                Ui.WhenShown<OKCancelDialog>(d =>
                {
                    editor.Text = "70000";
                    Ui.Find<Button>(d, "btnOk").PerformClick();
                    refused = Ui.Find<Label>(d, "lblError").Text;
                    // After a refused OK, DialogResult stays None and the form stays shown; any
                    // other result would end ShowDialog.
                    openAfterRefusal = d.DialogResult == DialogResult.None && d.Visible;
                    editor.Text = "8080";
                    Ui.Find<Button>(d, "btnOk").PerformClick();
                });
                result = dlg.ShowDialog();
                value = editor.Value;
            });
            Assert.Equal("Not a port: 70000", refused);
            Assert.True(openAfterRefusal);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(8080, value);
        }
    }
}
