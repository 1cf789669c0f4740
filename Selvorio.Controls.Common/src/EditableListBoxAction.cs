namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Why EditableListBox.ShowEditor is called: to edit the selected item or to create a new one.
    /// </summary>
    public enum EditableListBoxAction
    {
        Open,
        Add
    }
}
