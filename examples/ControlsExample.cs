using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvorio.Controls.Common;
using Utilities;

/// <summary>
/// The Windows Forms controls of Selvorio.Controls.Common in one form: a click-through menu, an
/// IPv4 box, a collapsible group box with a number box, and a right-hand log panel that folds away.
/// The menu opens the drop-down dialog, the progress splash and the OK/Cancel dialog.
/// With --close it runs the dialogs by itself and closes after a few seconds.
/// </summary>
static class ControlsExample
{
    public static void Run(string[] args)
    {
        bool auto = args.Contains("--close");
        var form = new Form { Text = "Selvorio controls", ClientSize = new Size(560, 300) };
        var log = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        // Writes every event both to the log panel and to the console, so a --close run still
        // leaves a trace after the form is gone.
        Action<string> say = s => { log.Items.Add(s); Console.WriteLine(s); };

        var split = new CollapsableRightSplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300 };
        split.Panel2.Controls.Add(log);

        var ip = new CompactIpV4Control { Location = new Point(12, 30), Width = 120 };
        ip.ValueChanged += (s, e) => say("address " + ip.Value);
        var box = new CollapseBox { Text = "Rate", Location = new Point(12, 70), Size = new Size(200, 80) };
        var rate = new AutoDecimalNumericUpDown { Location = new Point(12, 35), Maximum = 1000, Increment = 0.25m };
        rate.ValueChanged += (s, e) => say("rate " + rate.Value);
        box.Controls.Add(rate);
        box.Collapsed += (s, e) => say("rate box " + (box.IsCollapsed ? "collapsed" : "expanded"));
        split.Panel1.Controls.AddRange(new Control[] { new Label { Text = "Host address:", Location = new Point(12, 10), AutoSize = true }, ip, box });

        var menu = new MenuStripEx();
        var file = new ToolStripMenuItem("&File");
        file.DropDownItems.Add("Pick &port...", null, (s, e) => say("picked " + (DropDownInputDialog.Show(form, "Port:", "Pick", new[] { "COM1", "COM2", "COM3" }, 0)?.ToString() ?? "nothing")));
        file.DropDownItems.Add("&Progress...", null, (s, e) =>
        {
            var splash = ProgressSplash.Show(true, true, "Counting", 5);
            splash.CancelPressed += (s2, e2) => say("progress cancelled");
            // Stops early once the splash has been disposed, so it is never touched after it is
            // gone.
            for (int i = 1; i <= 5 && !splash.IsDisposed; i++)
            {
                splash.CurrentlyProcessing = "step " + i;
                splash.Increment(1);
                // Sleeps on the UI thread, so the form does not respond while counting. With
                // --close this takes 5 × 50 ms = 250 ms instead of 5 × 300 ms = 1.5 s.
                System.Threading.Thread.Sleep(auto ? 50 : 300);
            }
            if (!splash.IsDisposed) { say("progress " + splash.CurrentValue + " / 5"); splash.Close(); }
        });
        // Declared outside the handler so the --close timer can reach the control inside the open
        // dialog.
        CompactIpV4Control editor = null;
        file.DropDownItems.Add("&Edit address...", null, (s, e) =>
        {
            editor = new CompactIpV4Control { Value = ip.Value, Width = 120 };
            var dlg = new OKCancelDialog("Edit Value", editor) { ValidateInput = () => editor.Value.ToString() == "0.0.0.0" ? "0.0.0.0 is not a host" : null };
            // The host address changes only when the dialog ends with OK.
            if (dlg.ShowDialog(form) == DialogResult.OK) ip.Value = editor.Value;
        });
        file.DropDownItems.Add("E&xit", null, (s, e) => form.Close());
        menu.Items.Add(file);
        form.Controls.Add(split);
        // The menu is added after the Fill-docked split, so it is docked first and the split fills
        // the space below it.
        form.Controls.Add(menu);
        form.MainMenuStrip = menu;

        if (auto)
        {
            // Plays the menu through once, answering each dialog, then closes.
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) =>
            {
                // Stopped first so the whole sequence runs only once.
                timer.Stop();
                ip.Value = IpAddress.Parse("127.0.0.1");
                rate.Value = 12.5m;
                // Must be armed before the click, because PerformClick does not return until the
                // modal dialog closes. Index 2 picks "COM3". The combo box is looked up by its
                // control name.
                Answer<DropDownInputDialog>(d => { ((ComboBox)d.Controls.Find("_dropDownMain", true)[0]).SelectedIndex = 2; d.DialogResult = DialogResult.OK; });
                file.DropDownItems[0].PerformClick();
                // Runs the progress loop to the end before the next step.
                file.DropDownItems[1].PerformClick();
                Answer<OKCancelDialog>(d => { editor.Value = IpAddress.Parse("127.0.0.2"); ((Button)d.Controls.Find("btnOk", true)[0]).PerformClick(); });
                file.DropDownItems[2].PerformClick();
                box.Collapse();
                split.IsCollapsed = true;
                var close = new Timer { Interval = 1500 };
                close.Tick += (s2, e2) => { close.Stop(); form.Close(); };
                close.Start();
            };
            timer.Start();
        }
        Application.Run(form);
    }

    /// <summary>Answers the next modal dialog of type T once it is open.</summary>
    static void Answer<T>(Action<T> act) where T : Form
    {
        // Polls every 200 ms and keeps polling until a T is open.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (dlg == null) return;
            // Stopped before act runs, so act runs once even if it blocks on a modal loop.
            timer.Stop();
            act(dlg);
        };
        timer.Start();
    }
}
