namespace Utilities
{
    /// <summary>
    /// One process-wide settings instance shared by every caller.
    /// </summary>
    public static class GlobalRegressionModeSettings
    {
        public static RegressionModeSettings Settings { get { return settings; } }
        static RegressionModeSettings settings = new RegressionModeSettings();
    }

    public class RegressionModeSettings : NotifyPropertyChangedBase
    {
        
        /// <summary>
        /// controls the tests to run <see cref="RegressionSubset"/> tests to run in regression.
        /// as the individual test can be flagged if they are to run or not
        /// including this flags allows for finer tuning of the test suite. 
        /// for example the <see cref="RegressionSubset.Nightly"/> flag could be set
        /// on most of the tests, but if we attach a bulk test that takes a while
        /// we can just set the <see cref="RegressionSubset.Weekend"/> flag on
        /// the bulk test and it will run after the other test but not on the nightly <see cref="RegressionSubset.Nightly"/>
        /// </summary>
        public RegressionSubset RegressionMode
        {
            get { return regressionMode; }
            set { regressionMode = value; NotifyPropertyChanged("RegressionMode"); }
        }
        /// <summary>
        /// Defaults to every subset, so all tests run until it is narrowed.
        /// </summary>
        RegressionSubset regressionMode = RegressionSettings.GetFullRegressionSet();

    }
}
