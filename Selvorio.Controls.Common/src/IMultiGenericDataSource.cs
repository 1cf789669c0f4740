namespace Selvorio.Controls.Common
{
    /// <summary>
    /// The items that a MultiGenericEditorBase shows. The source owns them and decides where an
    /// added, duplicated or moved item lands; the methods that change the list return that index,
    /// or a negative value when nothing changed.
    /// </summary>
    public interface IMultiGenericDataSource<T>
    {
        int Count { get; }

        /// <summary>
        /// Whether the Up and Down buttons are offered.
        /// </summary>
        bool ItemsMoveable { get; }

        T GetItem(int index);

        int IndexOf(T item);

        /// <summary>
        /// A new item for Add; it is not in the list until Add is called.
        /// </summary>
        T CreateDefault();

        int Add(T item);

        int Duplicate(int index);

        bool Remove(int index);

        int MoveUp(int index);

        int MoveDown(int index);
    }
}
