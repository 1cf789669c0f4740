using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using Xunit;

namespace Selvorio.Controls.Common.Tests
{
    public class ControlTests
    {
        /// <summary>Lets the test press keys the way the text box receives them.</summary>
        class IpBox : CompactIpV4Control
        {
            public void Press(Keys key)
            {
                // The message looks like a real WM_KEYDOWN, with the key code in WParam.
                var msg = Message.Create(IntPtr.Zero, Const.WM_KEYDOWN, (IntPtr)(int)key, IntPtr.Zero);
                ProcessCmdKey(ref msg, key);
            }
        }

        [Fact]
        public void CompactIpV4Control_TypesAnAddressAndRefusesOtherKeys()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var box = new IpBox();
                    form.Controls.Add(box);
                    form.Show();
                    int changes = 0;
                    box.ValueChanged += (s, e) => changes++;

                    // Select all: the digits go, the periods stay ("...").
                    box.SelectionStart = 0;
                    box.SelectionLength = box.TextLength;
                    // After three digits the caret skips the period; '.' jumps to the next part.
                    foreach (var key in new[] { Keys.D1, Keys.D2, Keys.D7, Keys.NumPad0, Keys.OemPeriod, Keys.D0, Keys.Decimal, Keys.D1 })
                        box.Press(key);
                    // Top-row and NumPad digits count alike, and so do OemPeriod and Decimal.
                    Assert.Equal("127.0.0.1", box.Text);
                    Assert.Equal(IpAddress.Parse("127.0.0.1"), box.Value);
                    // ValueChanged fires at least once; the exact count isn't fixed.
                    Assert.True(changes > 0);

                    // A digit that would make a part exceed 255, and a letter, leave the text as it
                    // was; both end in ErrorBeep, which needs user32 (absent under Mono).
                    box.SelectionStart = 2;
                    box.SelectionLength = 0;
                    foreach (var key in new[] { Keys.D5, Keys.A })
                    {
                        var beep = Record.Exception(() => box.Press(key));
                        // A TypeLoadException comes from the missing beep call. Any other
                        // exception fails the test and shows its text as the message.
                        Assert.True(beep == null || beep is TypeLoadException, "" + beep);
                    }
                    Assert.Equal("127.0.0.1", box.Text);

                    // Text that is not an address is ignored; Value sets the text.
                    box.Text = "300.1.2.3";
                    Assert.Equal("127.0.0.1", box.Text);
                    box.Value = IpAddress.Parse("127.0.0.2");
                    Assert.Equal("127.0.0.2", box.Text);
                }
            });
        }

        [Fact]
        public void CollapseBox_FoldsToItsTitleAndRestoresItsHeight()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    // Collapse restores this height of 120.
                    var box = new CollapseBox { Text = "Options", Height = 120 };
                    form.Controls.Add(box);
                    form.Show();
                    int events = 0;
                    box.Collapsed += (s, e) => events++;
                    var title = Ui.Find<Button>(box);

                    title.PerformClick();
                    Assert.True(box.IsCollapsed);
                    // Folded, the box is exactly as tall as its title button.
                    Assert.Equal(title.Height, box.Height);

                    // Collapse toggles, so this call unfolds the box. The event fires on both
                    // folding and unfolding, hence 2.
                    box.Collapse();
                    Assert.False(box.IsCollapsed);
                    Assert.Equal(120, box.Height);
                    Assert.Equal(2, events);
                }
            });
        }

        [Fact]
        public void AutoDecimalNumericUpDown_ShowsAsManyPlacesAsTheValueHas()
        {
            Ui.Run(() =>
            {
                var upDown = new AutoDecimalNumericUpDown { Maximum = 100 };
                // A decimal keeps its scale, so 2.500m has three places, not one.
                upDown.Value = 2.500m;
                Assert.Equal(3, upDown.DecimalPlaces);
                upDown.Value = 3m;
                Assert.Equal(0, upDown.DecimalPlaces);
            });
        }

        [Fact]
        public void CollapsableSplitContainers_FoldThePanelOnTheirSide()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var top = new CollapsableTopSplitContainer { Dock = DockStyle.Top };
                    var bottom = new CollapsableBottomSplitContainer { Dock = DockStyle.Top };
                    var right = new CollapsableRightSplitContainer { Dock = DockStyle.Top };
                    form.Controls.AddRange(new Control[] { top, bottom, right });
                    form.Show();

                    Assert.Equal(Orientation.Horizontal, top.Orientation);
                    Assert.Equal(Orientation.Vertical, right.Orientation);

                    // The arrow button sits in the panel that stays.
                    Ui.Find<Button>(top.Panel2).PerformClick();
                    Ui.Find<Button>(bottom.Panel1).PerformClick();
                    // The right container is folded through IsCollapsed instead of its button.
                    right.IsCollapsed = true;
                    Assert.True(top.Panel1Collapsed);
                    Assert.True(bottom.Panel2Collapsed);
                    Assert.True(right.Panel2Collapsed);
                    Assert.False(top.Panel2Collapsed || bottom.Panel1Collapsed || right.Panel1Collapsed);

                    // A second click unfolds the top container.
                    Ui.Find<Button>(top.Panel2).PerformClick();
                    Assert.False(top.IsCollapsed);
                }
            });
        }

        [Fact]
        public void ObservableListWrapper_MoveKeepsTheSourceListInStep()
        {
            var source = new List<string> { "a", "b", "c", "d" };
            var wrapper = new ObservableListWrapper<string>(source);
            // Moving from index 0 to 3 shifts "b", "c" and "d" down one place.
            wrapper.Move(0, 3);
            Assert.Equal(new[] { "b", "c", "d", "a" }, wrapper);
            Assert.Equal(new[] { "b", "c", "d", "a" }, source);
            // Insert and RemoveAt also change the source list in place.
            wrapper.Insert(1, "x");
            wrapper.RemoveAt(0);
            Assert.Equal(new[] { "x", "c", "d", "a" }, source);
        }
    }
}
