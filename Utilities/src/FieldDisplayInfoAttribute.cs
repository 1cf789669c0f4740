using System;

namespace Utilities
{
    /// <summary>
    /// The text shown for a field or property in a settings or configuration view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class FieldDisplayInfoAttribute : Attribute
    {
        public string DisplayName { get; private set; }

        public FieldDisplayInfoAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
