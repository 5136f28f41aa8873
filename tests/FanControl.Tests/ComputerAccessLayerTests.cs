using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading.Tasks;
using FanControl.Domain;
using FanControl.Models;
using FanControl.Serializable;
using Xunit;

namespace FanControl.Tests
{
    public class ComputerAccessLayerTests : IClassFixture<HardwareFixture>
    {
        private readonly HardwareFixture _fixture;
        private readonly ComputerAccessLayer _layer;

        /// <summary>
        /// Closing first and resetting all settings keeps back ends opened or groups turned off by
        /// an earlier test from leaking into this one.
        /// </summary>
        public ComputerAccessLayerTests(HardwareFixture fixture)
        {
            _fixture = fixture;
            _layer = fixture.Layer;
            _layer.Close();
            _layer.SetLHMSettings(new SerializableLibreHardwareMonitorSettings());
            _layer.SetNvAPIWrapperSettings(new SerializableNvApiWrapperSettings());
            _layer.SetDisabledPlugins(Array.Empty<string>());
        }

        /// <summary>
        /// Single throws when an identifier is missing or appears twice, so these lookups also
        /// assert that identifiers are unique.
        /// </summary>
        private string[] TempIdentifiers() => _layer.TempSensors.Select(x => x.Identifier).ToArray();

        private IControlSensor Control(string identifier) => _layer.ControlSensors.Single(x => x.Identifier == identifier);

        private ISensor Fan(string identifier) => _layer.FanSensors.Single(x => x.Identifier == identifier);

        [Fact]
        public void InitializeOpensEveryBackEndWithStableIdentifiers()
        {
            // OrderBy makes the comparison independent of the order in which providers open. The
            // 256 in the NVApi identifiers is the simulated GPU's fixed id.
            IResult<InitializationResult> result = _layer.Initialize();

            Assert.True(result.IsSuccess);
            Assert.Equal(new[] { "LHM", "NVApi", "TestPlugin" }, result.Content.OpenedProviders.OrderBy(x => x));
            Assert.Contains("/lpc/nct6798d/0/temperature/0", TempIdentifiers());
            Assert.Contains("/amdcpu/0/temperature/0", TempIdentifiers());
            Assert.Contains("NVApiWrapper/256/sensor/0", TempIdentifiers());
            Assert.Contains("TestPlugin/temp", TempIdentifiers());
            // NVApi reports the NVIDIA GPU, so the hardware library leaves it out.
            Assert.DoesNotContain(TempIdentifiers(), x => x.Contains("gpu-nvidia"));
            Assert.Equal(new[] { "TestPlugin" }, _layer.LoadedPlugins);

            // Identifiers are captured before Refresh and compared in order afterwards, so a
            // refresh must keep the same controls in the same order.
            string[] before = _layer.ControlSensors.Select(x => x.Identifier).ToArray();
            bool refreshed = false;
            _layer.Refreshed += () => refreshed = true;
            Assert.True(_layer.Refresh());
            Assert.True(refreshed);
            Assert.Equal(before, _layer.ControlSensors.Select(x => x.Identifier));
        }

        [Fact]
        public void SetControlDrivesItsFanOnTheNextTicks()
        {
            _layer.Initialize();
            IControlSensor control = Control("/lpc/nct6798d/0/control/1");
            ISensor fan = Fan("/lpc/nct6798d/0/fan/1");
            ISensor otherFan = Fan("/lpc/nct6798d/0/fan/0");
            // Readings are taken after ticks, so they reflect updates driven by the clock rather
            // than the values present at opening.
            _fixture.Clock.Tick(2);
            float? defaultSpeed = fan.Value;
            float? otherSpeed = otherFan.Value;

            control.Set(100);
            _fixture.Clock.Tick(2);
            Assert.Equal(100, control.Value);
            Assert.True(fan.Value > defaultSpeed);

            // At 10 percent this fan reads 0. Fan 0 on the same chip keeps its earlier speed,
            // which shows each control drives only its own fan.
            control.Set(10);
            _fixture.Clock.Tick(2);
            Assert.Equal(0, fan.Value);
            Assert.Equal(otherSpeed, otherFan.Value);

            ISensor gpuFan = Fan("NVApiWrapper/256/fan/0");
            Control("NVApiWrapper/256/control/0").Set(100);
            _fixture.Clock.Tick(2);
            // In the simulated GPU, a fan speed is the level times 30 RPM, so 100 percent gives
            // 3000.
            Assert.Equal(3000, gpuFan.Value);

            // Closing hands the controls back to the hardware defaults.
            _layer.Close();
            _layer.Initialize();
            _fixture.Clock.Tick(2);
            Assert.Equal(defaultSpeed, Fan("/lpc/nct6798d/0/fan/1").Value);
            // After a reopen, the GPU is back at its default level of 40 percent: 40 × 30 = 1200
            // RPM.
            Assert.Equal(1200, Fan("NVApiWrapper/256/fan/0").Value);
        }

        [Fact]
        public void ControlLevelsAreRoundedAndClampedToPercent()
        {
            _layer.Initialize();
            IControlSensor control = Control("/lpc/nct6798d/0/control/2");
            IControlSensor gpu = Control("NVApiWrapper/256/control/0");

            // 120.2 is clamped to 100 and 57.6 rounds to 58. In the second step, -3 is clamped to
            // 0 for both the chip control and the GPU control.
            control.Set(120.2f);
            gpu.Set(57.6f);
            _fixture.Clock.Tick();
            Assert.Equal(100, control.Value);
            Assert.Equal(58, gpu.Value);

            control.Set(-3);
            gpu.Set(-3);
            _fixture.Clock.Tick();
            Assert.Equal(0, control.Value);
            Assert.Equal(0, gpu.Value);
        }

        [Fact]
        public void SettingsDisableGroupsBackEndsAndPlugins()
        {
            // With CPU off, the amdcpu sensors disappear, while the motherboard chip keeps LHM
            // open. NVApi and the plug-in are turned off separately, by their own settings.
            _layer.SetLHMSettings(new SerializableLibreHardwareMonitorSettings { CPU = false, Storage = false });
            _layer.SetNvAPIWrapperSettings(new SerializableNvApiWrapperSettings { Enabled = false });
            _layer.SetDisabledPlugins(new[] { "TestPlugin" });

            IResult<InitializationResult> result = _layer.Initialize();

            Assert.Equal(new[] { "LHM" }, result.Content.OpenedProviders);
            Assert.DoesNotContain("/amdcpu/0/temperature/0", TempIdentifiers());
            Assert.DoesNotContain(TempIdentifiers(), x => x.StartsWith("NVApiWrapper") || x.StartsWith("TestPlugin"));
            // Without NVApi the hardware library reports the NVIDIA GPU itself.
            Assert.Contains("/gpu-nvidia/0/temperature/0", TempIdentifiers());
        }

        [Fact]
        public void NoBackEndWithSensorsFailsAndLogs()
        {
            // With every LHM group off, and NVApi and the plug-in disabled, no back end has
            // sensors. LHM is reported as failed, the user sees a message, and Refresh then
            // returns false.
            _layer.SetLHMSettings(new SerializableLibreHardwareMonitorSettings { Motherboard = false, CPU = false, GPU = false, Storage = false });
            _layer.SetNvAPIWrapperSettings(new SerializableNvApiWrapperSettings { Enabled = false });
            _layer.SetDisabledPlugins(new[] { "TestPlugin" });
            string shown = null;
            _fixture.Logger.OnLogForUser += message => shown = message;

            IResult<InitializationResult> result = _layer.Initialize();

            Assert.False(result.IsSuccess);
            Assert.Equal(new[] { "LHM" }, result.Content.FailedProviders);
            Assert.StartsWith("LHM could not initialize", shown);
            Assert.False(_layer.Refresh());
        }

        [Fact]
        public void ReportListsTheHardwareOpenOrClosed()
        {
            // The report is taken before Initialize, yet it already lists the chip's fan.
            Assert.Contains("/lpc/nct6798d/0/fan/0", _layer.GetReport());

            _layer.Initialize();
            Assert.Contains("/amdcpu/0/temperature/0", _layer.GetReport());
        }

        [Fact]
        public async Task TryRefreshReopensTheClosedBackEndsAndRaisesRefreshed()
        {
            _layer.Initialize();
            int count = _layer.TempSensors.Count();
            _layer.Close();
            bool refreshed = false;
            _layer.Refreshed += () => refreshed = true;

            // TryRefresh is called on a closed layer. Getting the same sensor count back shows
            // every back end was reopened.
            await _layer.TryRefresh(3, TimeSpan.FromMilliseconds(10));

            Assert.True(refreshed);
            Assert.Equal(count, _layer.TempSensors.Count());
            // The reopened sensors are the ones the clock updates.
            ISensor temperature = _layer.TempSensors.Single(x => x.Identifier == "TestPlugin/temp");
            float? first = temperature.Value;
            _fixture.Clock.Tick();
            // The reopened sensors are the ones TestPlugin.Update increments on each tick.
            Assert.Equal(first + 1, temperature.Value);
        }

        [Fact]
        public void PluginSensorsUpdateAndControlsResetOnClose()
        {
            var logged = new List<string>();
            _fixture.Logger.OnLog += logged.Add;
            _layer.Initialize();
            Assert.Contains("TestPlugin initialized", logged);
            ISensor temperature = _layer.TempSensors.Single(x => x.Identifier == "TestPlugin/temp");
            IControlSensor control = Control("TestPlugin/control");

            // One tick runs TestPlugin.Update: the temperature goes up by 1 and the fan becomes
            // control × 10, so 30 gives 300.
            float? first = temperature.Value;
            control.Set(30);
            _fixture.Clock.Tick();

            Assert.Equal(first + 1, temperature.Value);
            Assert.Equal(300, Fan("TestPlugin/fan").Value);

            _layer.Close();
            // Close resets the plug-in control, which clears its value to null, and then empties
            // the layer's control list.
            Assert.Null(control.Value);
            Assert.Empty(_layer.ControlSensors);
        }

        [Fact]
        public void PluginThatFailsToLoadIsLoggedAndSkipped()
        {
            // One file is text named as a DLL. The other is a real assembly whose type derives
            // from MissingDependency, which is built in memory but never saved, so its base type
            // cannot be resolved when loaded.
            string broken = Path.Combine("Plugins", "FanControlBroken.dll");
            File.WriteAllText(broken, "not an assembly");
            // A plug-in whose types derive from an assembly that is not there.
            var dependency = new PersistedAssemblyBuilder(new AssemblyName("MissingDependency"), typeof(object).Assembly);
            TypeBuilder baseType = dependency.DefineDynamicModule("MissingDependency").DefineType("MissingBase", TypeAttributes.Public);
            baseType.CreateType();
            var plugin = new PersistedAssemblyBuilder(new AssemblyName("FanControlMissingDependency"), typeof(object).Assembly);
            plugin.DefineDynamicModule("FanControlMissingDependency").DefineType("MissingPlugin", TypeAttributes.Public, baseType).CreateType();
            string missingDependency = Path.Combine("Plugins", "FanControlMissingDependency.dll");
            plugin.Save(missingDependency);
            string logged = null;
            // ??= keeps only the first logged message, which must come from the broken file.
            _fixture.Logger.OnLog += message => logged ??= message;
            try
            {
                // The test plug-in is loaded already, so it is skipped too.
                Assert.Empty(TestEnvironment.NewPluginService(_fixture.Logger).LoadPlugins<Plugins.IPlugin>());
            }
            finally
            {
                // The files are deleted in finally so that later plug-in loads in other tests do
                // not find them.
                File.Delete(broken);
                File.Delete(missingDependency);
            }

            Assert.Contains("FanControlBroken.dll", logged);
        }
    }
}
