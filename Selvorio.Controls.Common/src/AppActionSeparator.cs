namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Represents an action to be rendered as separator in controls. Used internally
    /// </summary>
    public class AppActionSeparator : AppAction
    {
        /// <summary>
        /// The set's style selector checks this flag to pick the separator style instead of the
        /// menu item style.
        /// </summary>
        public override bool IsSeparator { get { return true; } }
    }
}
