using System;
using System.IO;
using Utilities;
using Xunit;

namespace Utilities.Tests
{
    public class SettingsTests
    {
        public class LoadableRegressionSettings : RegressionSettings
        {
            /// <summary>
            /// Exposes the protected file name and reload for the test.
            /// </summary>
            public string File { get { return SettingsFileName; } }
            public void Load() { Reload(); }
        }

        public class PartlyKeptSettings : SettingsHolderBase
        {
            public int Kept { get; set; }
            [TestSettingsSerialization(false)]
            public int NotKept { get; set; }

            public PartlyKeptSettings() { }
            public PartlyKeptSettings(string file) : base(file) { }
            public void Load() { Reload(); }
        }

        [Fact]
        public void RegressionSettings_SaveThenLoad()
        {
            var saved = new LoadableRegressionSettings();
            // The file is named after RegressionSettings, not the derived class.
            Assert.Equal(SettingsHolderBase.ApplicationBasePath + "RegressionSettings.atpConfig", saved.File);
            // The base path ends in a separator, so file names are appended by plain
            // concatenation.
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), SettingsHolderBase.ApplicationBasePath);
            saved.thresholdTestFailed = 7;
            saved.DbStream = "stream-1";
            saved.MachineAlias = "bench";
            saved.RegressSubset = RegressionSubset.Nightly;
            try
            {
                saved.Save();
                // A fresh instance, so values can only come from the file.
                var loaded = new LoadableRegressionSettings();
                loaded.Load();
                Assert.Equal(7, loaded.thresholdTestFailed);
                Assert.Equal("stream-1", loaded.DbStream);
                Assert.Equal("bench", loaded.MachineAlias);
                Assert.Equal(RegressionSubset.Nightly, loaded.RegressSubset);

                // Truncated XML holding a non-numeric value must surface as SettingLoadException.
                File.WriteAllText(saved.File, "<LoadableRegressionSettings><thresholdTestFailed>x</thresholdTestFailed>");
                Assert.Throws<SettingLoadException>(() => loaded.Load());
            }
            finally
            {
                // Deleted in finally so a failed assertion leaves no settings file behind.
                File.Delete(saved.File);
            }
        }

        [Fact]
        public void Settings_LeaveOutMarkedMembersAndKeepDefaultsWithoutAFile()
        {
            // A unique temp file so runs don't share state.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".testSetting");
            var s = new PartlyKeptSettings(file) { Kept = 4, NotKept = 5 };
            s.Load();   // no file yet: values stay
            Assert.Equal(4, s.Kept);
            try
            {
                s.Save();
                // Members marked TestSettingsSerialization(false) are not written.
                Assert.DoesNotContain("NotKept", File.ReadAllText(file));
                // NotKept is set before Load and must survive it, since the file holds no value
                // for it.
                var t = new PartlyKeptSettings(file) { NotKept = 9 };
                t.Load();
                Assert.Equal(4, t.Kept);
                Assert.Equal(9, t.NotKept);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
