namespace Utilities
{
    /// <summary>
    /// Windows message numbers and key masks used when handling keys.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// A key was pressed.
        /// </summary>
        public const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// A key was pressed while Alt was held, or F10.
        /// </summary>
        public const int WM_SYSKEYDOWN = 0x104;
        /// <summary>
        /// Masks a key value down to its key code, dropping the Shift, Ctrl and Alt bits (the same
        /// bits as Keys.KeyCode).
        /// </summary>
        public const uint KEY_MODIFIER = 0xFFFF;
    }
}
