using System;
namespace Utilities.Undo
{
    /// <summary>
    /// Undoable Action
    /// </summary>
    public interface IUndoAction
    {
		/// <summary>
		/// Name shown to the user for this undoable action.
		/// </summary>
		string Name { get; }

        /// <summary>
        /// Perform the undo
        /// </summary>
        void Undo();

        /// <summary>
        /// Perform the redo
        /// </summary>
        void Redo();
    }
}
