/*
 * Tests of ApplicationState, which saves named sections, each produced by a registered callback,
 * to a JSON config file in the test folder and replays them to subscribers on load. It also tracks
 * which file is current, lists and deletes config files, detects unsaved changes and caches the
 * current file name for the next start. Before each test, configs are cleared and a fresh state is
 * built with one section, Sensors, that serializes the shared _sensors object. Every replay of
 * that section is appended to _loaded, so counting its entries counts the loads.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FanControl.Domain;
using FanControl.Serializable;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FanControl.Tests
{
    public class ApplicationStateTests
    {
        private readonly Logger _logger;
        private readonly ApplicationState _state;
        private readonly SerializableStartupSettings _sensors = new();
        private readonly List<SerializableStartupSettings> _loaded = new();

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test.
        /// userConfig.json is the state's default file name, which later tests expect to stay
        /// current when a load fails.
        /// </summary>
        public ApplicationStateTests()
        {
            TestEnvironment.ClearConfigs();
            _logger = TestEnvironment.NewLogger();
            _state = new ApplicationState("userConfig.json", TestEnvironment.SerializerSettings(), _logger);
            _state.AddStateRegistration("Sensors", () => _sensors);
            _state.AddStateSubscription<SerializableStartupSettings>("Sensors", _loaded.Add);
        }

        /// <summary>
        /// Parses the raw file rather than loading it through ApplicationState, so the assertions
        /// check what was actually written to disk.
        /// </summary>
        private static JObject ReadConfig(string fileName) => JObject.Parse(File.ReadAllText(Path.Combine(TestEnvironment.Folder, fileName)));

        [Fact]
        public void SaveWritesTheCurrentConfig()
        {
            _sensors.DisabledPlugins = new[] { "TestPlugin" };

            // A save with no name writes to the current file, userConfig.json. The result is
            // checked twice: once in the raw JSON and once read back as a typed section.
            Assert.True(_state.SaveAllApplicationState());

            Assert.Equal("userConfig.json", _state.CurrentApplicationStateFileName);
            Assert.Equal("TestPlugin", (string)ReadConfig("userConfig.json")["Sensors"]["DisabledPlugins"][0]);
            Assert.True(_state.TryLoadApplicationState("Sensors", out SerializableStartupSettings settings));
            Assert.Equal(new[] { "TestPlugin" }, settings.DisabledPlugins);
        }

        [Fact]
        public void SaveAsSwitchesToTheNewFileAndListsIt()
        {
            IEnumerable<string> available = null;
            _state.AvailableConfigsChanged += configs => available = configs;
            string current = null;
            _state.CurrentApplicationStateFileNameChanged += name => current = name;

            // The working directory is moved away during the save. If the config were resolved
            // against the working directory, it would land in the temp folder and not appear among
            // the listed configs. The finally block restores the directory even if the save
            // throws, because it is process-wide.
            string workingDirectory = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                Assert.True(_state.SaveAllApplicationState("test-a"));
            }
            finally
            {
                Directory.SetCurrentDirectory(workingDirectory);
            }

            // The name given as "test-a" gains the .json extension. Both the
            // CurrentApplicationStateFileNameChanged and AvailableConfigsChanged events must have
            // fired for the captured values to match.
            Assert.Equal("test-a.json", _state.CurrentApplicationStateFileName);
            Assert.Equal("test-a.json", current);
            Assert.Contains("test-a.json", available);
            Assert.Contains("test-a.json", _state.GetAvailableConfigs());
        }

        [Fact]
        public void LoadConfigReplaysTheChosenFileOnly()
        {
            // Two files are saved with opposite Enabled values, so a load shows which one was
            // replayed. Clearing _loaded afterwards counts only the loads that follow.
            _sensors.NvAPIWrapperSettings.Enabled = false;
            _state.SaveAllApplicationState("test-a");
            _sensors.NvAPIWrapperSettings.Enabled = true;
            _state.SaveAllApplicationState("test-b");
            _loaded.Clear();

            Assert.True(_state.LoadConfig("test-a.json"));
            // Single also asserts that loading replayed the Sensors section exactly once.
            Assert.False(_loaded.Single().NvAPIWrapperSettings.Enabled);

            // The current file is not replayed again, and a missing one changes nothing.
            Assert.True(_state.LoadConfig("test-a.json"));
            // A missing file returns false and triggers no replay.
            Assert.False(_state.LoadConfig("test-missing.json"));
            Assert.Single(_loaded);
            Assert.Equal("test-a.json", _state.CurrentApplicationStateFileName);

            _loaded.Clear();
            // Unlike LoadConfig on the file that is already current, Reload replays that file
            // again, which adds one entry.
            Assert.True(_state.ReloadApplicationState());
            Assert.Single(_loaded);
        }

        [Fact]
        public void DeleteConfigRemovesTheFileAndNotifies()
        {
            _state.SaveAllApplicationState("test-a");
            IEnumerable<string> available = null;
            _state.AvailableConfigsChanged += configs => available = configs;

            // The listener is attached after the save, so the captured list comes only from the
            // deletion.
            _state.DeleteConfig("test-a.json");

            Assert.False(File.Exists(Path.Combine(TestEnvironment.Folder, "test-a.json")));
            Assert.DoesNotContain("test-a.json", available);
        }

        [Fact]
        public void ChangeDetectionComparesLiveStateWithTheFile()
        {
            // No file has been written yet, so the state counts as changed and isNew reports that
            // the file does not exist.
            Assert.True(_state.ApplicationStateHasChanged(out bool isNew));
            Assert.True(isNew);

            _state.SaveAllApplicationState();
            // Right after a save, the live sections equal the file, and isNew turns false because
            // the file now exists.
            Assert.False(_state.ApplicationStateHasChanged(out isNew));
            Assert.False(isNew);
            Assert.False(_state.ApplicationPartialStateHasChanged("Sensors", out _));

            // The live object is only mutated, with no notify call. The change is still detected,
            // so detection compares the live state with the file each time it is asked.
            _sensors.LibreHardwareMonitorSettings.PSU = true;
            Assert.True(_state.ApplicationStateHasChanged(out isNew));
            Assert.False(isNew);
            Assert.True(_state.ApplicationPartialStateHasChanged("Sensors", out _));

            // A section registered after the file was saved counts as changed.
            _state.AddStateRegistration("Main", () => new SerializableStartupSettings());
            Assert.True(_state.ApplicationPartialStateHasChanged("Main", out _));
        }

        [Fact]
        public void PartialSaveKeepsTheOtherSectionsOfTheFile()
        {
            // Main is saved with its initial DisabledPlugins, which is empty in the file. It is
            // then changed without saving.
            var main = new SerializableStartupSettings();
            _state.AddStateRegistration("Main", () => main);
            _state.SaveAllApplicationState("test-a");

            main.DisabledPlugins = new[] { "unsaved" };
            _sensors.DisabledPlugins = new[] { "saved" };
            // The partial save writes only Sensors. Main stays empty in the file, and because
            // Main's unsaved change remains, the whole state still counts as changed.
            Assert.True(_state.SavePartialApplicationState("Sensors"));

            JObject config = ReadConfig("test-a.json");
            Assert.Equal("saved", (string)config["Sensors"]["DisabledPlugins"][0]);
            Assert.Empty(config["Main"]["DisabledPlugins"]);
            Assert.True(_state.ApplicationStateHasChanged(out _));
        }

        [Fact]
        public void HoldUndoesChangesWhenDisposed()
        {
            // The hold captures the state with CPU false. Disposing it replays that snapshot to
            // the subscribers, undoing the later change to true. The final assertion shows a hold
            // writes no config file.
            _sensors.LibreHardwareMonitorSettings.CPU = false;
            var hold = _state.Hold();
            _sensors.LibreHardwareMonitorSettings.CPU = true;

            hold.Dispose();

            Assert.False(_loaded.Last().LibreHardwareMonitorSettings.CPU);
            Assert.False(File.Exists(Path.Combine(TestEnvironment.Folder, "userConfig.json")));
        }

        [Fact]
        public void CacheRemembersTheCurrentConfigForTheNextStart()
        {
            _state.SaveAllApplicationState("test-a");
            // The cache section is registered after the save, so it is stored only by
            // SaveCacheState.
            _state.AddCacheRegistration("Updater", () => new SerializableUpdaterSettings { DisablePopupVersionNumber = 7 });

            Assert.True(_state.SaveCacheState());

            // A new instance constructed with the default name starts on test-a.json, the file the
            // cache recorded as current, and reads back the cached updater value.
            var next = new ApplicationState("userConfig.json", TestEnvironment.SerializerSettings(), _logger);
            Assert.Equal("test-a.json", next.CurrentApplicationStateFileName);
            Assert.True(next.TryLoadCacheState("Updater", out SerializableUpdaterSettings updater));
            Assert.Equal(7, updater.DisablePopupVersionNumber);
        }

        [Fact]
        public void BrokenFileIsReportedAndNotLoaded()
        {
            // Text that is not valid JSON makes the load fail. The current file stays
            // userConfig.json, the user-facing message names the broken file, and the logger
            // records the failure.
            File.WriteAllText(Path.Combine(TestEnvironment.Folder, "test-broken.json"), "{ not json");
            string shown = null;
            _logger.OnLogForUser += message => shown = message;

            Assert.False(_state.LoadConfig("test-broken.json"));

            Assert.Equal("userConfig.json", _state.CurrentApplicationStateFileName);
            Assert.Contains("test-broken.json", shown);
            Assert.True(_logger.HasLog);
        }
    }
}
