/*
 * Holds the settings for one regression run: which test subsets to run, system reservation, where
 * result, failed-test and log files go, e-mail alert thresholds, filters and database upload
 * targets. Defaults are set by field initializers, and the constructor fills the remaining
 * properties and the settings file name.
 */
using System;

namespace Utilities
{
    /// <summary>
    /// this is all the information once passed to the
    /// regression scheduler. but may be read from a file that the
    /// handlers produce.
    /// </summary>
    public class RegressionSettings : SettingsHolder
    {
        public static RegressionSubset GetFullRegressionSet()
        {
            // All three subset flags, the same set that RegressSubset starts with.
            return RegressionSubset.Nightly | RegressionSubset.Weekend | RegressionSubset.Release;
        }



        public RegressionSubset RegressSubset = RegressionSubset.Nightly | RegressionSubset.Weekend | RegressionSubset.Release;
        public bool ShouldInitTestEngine = false;
        [TestSettingsSerialization(false)]
        public bool ShouldReserveASystem { get { return SystemsOkToReserve != string.Empty; } }
        public string ReservationDirectory { get; set; }
        public string MachineAlias { get; set; }
        public string ScheduledTimeUtc { get; set; }
        public bool DisableRerun { get; set; }
        public string SystemsOkToReserve = string.Empty;
        public bool ShouldRunRegression = false;
        public string WhereToSaveResultsFilesAtEndOfRegression = @"C:\Test\FinalResults\";
        public string WhereToSaveFailedTestsCsvFile = @"C:\Test\FailedTests\";
        public string WhereToSaveLogs = @"C:\Test\Logs";
        public string EmailDestination = "";
        public string RegressionLabel = "";
        public string TestListToUse = "";
        public string FirmwareSettingsToUse = "";
        public string TempStorage = "";
        public bool ForceReleaseSystem = false;

        /// <summary>
        /// Per the display texts, the threshold fields below send e-mail when their counts exceed
        /// the value, and 0 disables each one.
        /// </summary>
        [FieldDisplayInfo("Send email based on the following conditions")]
        public bool sendEmailOnFailure = false;

        [FieldDisplayInfo("Send email if test failures exceed value (0 to disable)")]
        public int thresholdTestFailed = 0;

        [FieldDisplayInfo("Send email if test errors exceed value (0 to disable)")]
        public int thresholdTestErrors = 0;

        [FieldDisplayInfo("Send email if test exceptions exceed value (0 to disable)")]
        public int thresholdTestException = 0;

        [FieldDisplayInfo("Send email if pruning failures exceed value (0 to disable)")]
        public int thresholdPruningTestSetupFailed = 0;

        [FieldDisplayInfo("Send email if test constraints failures exceed value (0 to disable)")]
        public int thresholdTestConstraintsNotMet = 0;

        /// <summary>
        /// Both filter strings hold one entry per line.
        /// </summary>
        [FieldDisplayInfo("Test lists to disable (newline delimited)")]
        public string TestListFilter = "";

        [FieldDisplayInfo("Message IDs to disable logging (newline delimited)")]
        public string MessageIDFilter = "";

        [FieldDisplayInfo("Number of tests to execute before sending a stats report (0 to disable)")]
        public int TestsToRunBeforeReport = 0;

        [FieldDisplayInfo("Should we upload results to the database")]
        public bool ShouldUploadToDb = false;

        [FieldDisplayInfo("What DB stream should we upload into")]
        public string DbStream = "Unknown";

        [FieldDisplayInfo("What DB regression should we upload into")]
        public string DbRegression = "Unknown";

        [FieldDisplayInfo("What DB firmware should we upload into")]
        public string DbFirmware = "Unknown";

        public RegressionSettings()
        {
            // The file name is appended directly to ApplicationBasePath with no separator added,
            // so the base path needs its trailing separator.
            SettingsFileName = ApplicationBasePath + "RegressionSettings.atpConfig";
            ReservationDirectory = String.Empty;
            MachineAlias = String.Empty;
            ScheduledTimeUtc = String.Empty;
            DisableRerun = false;
        }

    }
}
