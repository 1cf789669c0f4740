namespace Selvorio.Controls.Common
{
    /// <summary>
    /// How a menu item or toolbar button of a disabled AppAction is shown.
    /// </summary>
    public enum AppActionDisabledBehavior
    {
        /// <summary>Shown with the greyed image.</summary>
        Gray,
        /// <summary>Not shown while disabled.</summary>
        Hide
    }

    /// <summary>
    /// How one AppAction shows on a toolbar; Default takes the set's AppActionSetToolBarDisplay.
    /// </summary>
    public enum AppActionToolBarDisplay
    {
        Default,
        ImageOnly,
        ImageAndText
    }

    /// <summary>
    /// How the actions of an AppActionSet show on a toolbar.
    /// </summary>
    public enum AppActionSetToolBarDisplay
    {
        ImageAndText,
        ImageOnly
    }
}
