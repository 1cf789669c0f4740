using System;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// A control that edits one value of type T and tells when it changes.
    /// </summary>
    public interface IGenericEditor<T>
    {
        T Value { get; set; }

        event EventHandler ValueChanged;
    }

    /// <summary>
    /// An editor that can check its value before the dialog holding it accepts it.
    /// </summary>
    public interface IGenericEditorWithValidation<T> : IGenericEditor<T>
    {
        /// <summary>
        /// Returns null when the value is valid, else the message to show.
        /// </summary>
        string ValidateValue();
    }
}
