namespace Utilities
{
    /// <summary>
    /// if there is any exception due to misconfiguration while trying to load a 
    /// xml settings file this exception should be thrown
    /// </summary>
    public class SettingLoadException : SelvorioException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingLoadException"/> class.
        /// </summary>
        /// <param name="s">exception message</param>
        public SettingLoadException(string s) : base(s) { }
    }
}
