namespace Selvorio.Controls.Common
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Windows Forms menu strip that lets a click on an inactive window also trigger the menu item.
    /// </summary>
    public class MenuStripEx : MenuStrip
    {
        /// <summary>
        /// On by default, matching the DefaultValue attribute on ClickThrough.
        /// </summary>
        private bool clickThrough = true;

        /// <summary>
        /// Determines whether control should honor item clicks 
        /// when its containing form does not have input focus
        /// </summary>
        [Category("Behavior")]
        [Description("Whether to honor item clicks when containing form does not have focus")]
        [DefaultValue(true)]
        public bool ClickThrough
        {
            get { return this.clickThrough; }
            set { this.clickThrough = value; }
        }

        /// <summary>
        /// Constants from winuser.h
        /// </summary>
        private const uint WM_MOUSEACTIVATE = 0x21;
        /// <summary>
        /// WM_MOUSEACTIVATE results: activate the window and pass the click on, or activate it and
        /// discard the click.
        /// </summary>
        private const uint MA_ACTIVATE = 1;
        private const uint MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// Handle WM_MOUSEACTIVATE to do true click-through on menu
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so its result can be overridden.
            base.WndProc(ref m);
            // Only a result that would discard the click is rewritten, so the window still
            // activates and the item still receives it.
            if (this.clickThrough
                && m.Msg == WM_MOUSEACTIVATE
                && m.Result == (System.IntPtr)MA_ACTIVATEANDEAT)
                    m.Result = (System.IntPtr)MA_ACTIVATE;
        }
    }
}
