/*
 * Makes a GroupBox collapsible through a popup button at its top-left that shows the box's text;
 * clicking the button toggles the height between the button's height and the remembered expanded
 * height, then raises Collapsed. Text and font changes resize the button, and OnSizeChanged keeps
 * the expanded height current.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace Selvorio.Controls.Common
{
    public class CollapseBox : GroupBox
    {
        private const int X_OFFSET = 8;
        private const int Y_OFFSET = 0;
        private const int W_ADDITION = 12;
        private const int H_ADDITION = 8;
        private const int COLLAPSED_HEIGHT = 4;

        /// <summary>
        /// Height restored on expand; OnSizeChanged refreshes it only while expanded, so shrinking
        /// to the collapsed height leaves it intact.
        /// </summary>
        private int _normalHeight;

        /// <summary>
        /// Any height equal to the title button's height counts as collapsed, whatever set it.
        /// </summary>
        public bool IsCollapsed => Height == GetCollapsedHeight();

        public event EventHandler Collapsed;
        #region Public Methods
        public CollapseBox()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);

            CreateTitleButton();

            _normalHeight = Height;
        }

        /// <summary>
        /// Toggles rather than only collapsing: a collapsed box returns to _normalHeight, otherwise
        /// it shrinks to the button's height.
        /// </summary>
        public void Collapse()
        {
            if (IsCollapsed)
            {
                Height = _normalHeight;
            }
            else
            {
                Height = GetCollapsedHeight();
            }

            // Raised after either direction, so handlers read IsCollapsed to learn the new state.
            OnCollapsed(EventArgs.Empty);
        }

        protected void OnCollapsed(EventArgs e)
        {
            Collapsed?.Invoke(this, e);
        }
        #endregion

        #region Overrides
        protected override void OnTextChanged(EventArgs e)
        {
            CreateTitleButton();
            base.OnTextChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            CreateTitleButton();
            base.OnFontChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!IsCollapsed)
            {
                _normalHeight = Height;
            }

            base.OnSizeChanged(e);
        }
        #endregion

        #region Private Methods
        private void CreateTitleButton()
        {
            if (_titleButton == null)
            {
                _titleButton = new Button();
                _titleButton.FlatStyle = FlatStyle.Popup;
            }

            // Button size is the measured text, truncated to whole pixels, plus padding; text
            // measuring 40x13 gives a 52x21 button, and the collapsed height follows it.
            var g = CreateGraphics();
            var textSize = g.MeasureString(Text, Font);

            _titleButton.Text = Text;
            _titleButton.Font = Font;
            _titleButton.Location = new Point(X_OFFSET, Y_OFFSET);
            _titleButton.Width = (int)textSize.Width + W_ADDITION;
            _titleButton.Height = (int)textSize.Height + H_ADDITION;

            // Adding and subscribing only once keeps repeated text or font changes from stacking
            // Click handlers.
            if (!Controls.Contains(_titleButton))
            {
                Controls.Add(_titleButton);
                _titleButton.Click += TitleButton_Click;
            }
        }

        private int GetCollapsedHeight()
        {
            return _titleButton.Height;
        }

        private void TitleButton_Click(object pSender, EventArgs e)
        {
            Collapse();
        }
        #endregion

        private Button _titleButton = null;
    }
}
