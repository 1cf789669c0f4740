using System.Linq;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// a test sub setting for common used setting that are not global to all the tests 
    /// and in the same time need to be displayed.
    /// extended from <see cref="SettingsHolderBase"/> 
    /// </summary>
    public class TestSettingsBase : SettingsHolderBase
    {
        protected TestSettingsBase()
        { }

        /// <summary>
        /// Exposes the base Reload inside this assembly only.
        /// </summary>
        internal void Reload()
        {
            base.Reload();
        }
    }

    /// <summary>
    /// a test sub setting for common used setting that are not global to all the tests and 
    /// doesn't need change between tests
    /// extended from <see cref="SettingsHolderBase"/> 
    /// </summary>
    public class CommonTestSettingsBase : SettingsHolderBase
    {
        /// <summary>
        /// file name to use when serializing and de-serializing
        /// </summary>
        protected string fileName = "NAMEME.testSetting";
        /// <summary>
        /// the file path of this instance of the settings
        /// </summary>

        [TestSettingsSerialization(false)]
        public string Filename { get { return fileName; } }

        protected CommonTestSettingsBase()
        { }

        internal void Reload()
        {
            base.Reload();
        }
    }
    /// <summary>
    /// holder for regression specific settings
    /// </summary>
    public class SettingsHolder : SettingsHolderBase
    {
        protected SettingsHolder()
        { }
    }
}
