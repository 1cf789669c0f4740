using System;

namespace Utilities
{
    /// <summary>
    /// Marks whether a member of a settings class is written to and read from its settings file;
    /// SettingsHolderBase leaves out members marked false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class TestSettingsSerializationAttribute : Attribute
    {
        public bool ShouldSerialize { get; private set; }

        public TestSettingsSerializationAttribute(bool shouldSerialize)
        {
            ShouldSerialize = shouldSerialize;
        }
    }
}
