namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Asks for the display name of one flag of a BitmapEditor.
    /// </summary>
    public delegate void BitmapEditorNameEventHandler(object sender, BitmapEditorNameEventArgs e);

    /// <summary>
    /// Asks whether the check box of one flag of a BitmapEditor is enabled.
    /// </summary>
    public delegate void BitmapEditorEnabledEventHandler(object sender, BitmapEditorEnabledEventArgs e);

    /// <summary>
    /// Asks for the display name of one member of an EnumEditor.
    /// </summary>
    public delegate void EnumEditorNameEventHandler(object sender, EnumEditorNameEventArgs e);
}
