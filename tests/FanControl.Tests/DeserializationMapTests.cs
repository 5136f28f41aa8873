using System.Collections.Generic;
using System.Linq;
using FanControl.Serializable;
using Newtonsoft.Json;
using Xunit;

namespace FanControl.Tests
{
    public class DeserializationMapTests
    {
        private static T Read<T>(string json) => JsonConvert.DeserializeObject<T>(json.Replace('\'', '"'), TestEnvironment.SerializerSettings());

        [Fact]
        public void SensorSourcesReadAsTheTypeWhosePropertiesMatchBest()
        {
            var sensors = Read<List<ISensorSource>>(@"[
                { 'Name': 'cpu', 'Identifier': '/amdcpu/0/temperature/0', 'NickName': 'CPU', 'IsHidden': true },
                { 'Name': 'mix', 'SelectedMixFunction': 1, 'SelectedSensors': [ { 'Identifier': '/amdcpu/0/temperature/0' } ] },
                { 'Name': 'avg', 'SelectedTime': 10, 'SelectedTempSource': { 'Identifier': '/amdcpu/0/temperature/0' } },
                { 'Name': 'file', 'FileName': 'C:/temp.txt' },
                null ]");

            Assert.Equal("CPU", Assert.IsType<SerializableSensorSource>(sensors[0]).NickName);
            var mix = Assert.IsType<SerializableMixSensor>(sensors[1]);
            Assert.Equal(Serializable.Interfaces.SensorMixFunction.Max, mix.SelectedMixFunction);
            Assert.IsType<SerializableSensorSource>(mix.SelectedSensors.Single());
            Assert.Equal(10, Assert.IsType<SerializableTimeAverageSensor>(sensors[2]).SelectedTime);
            Assert.Equal("C:/temp.txt", Assert.IsType<SerializableFileSensor>(sensors[3]).FileName);
            Assert.Null(sensors[4]);
        }

        [Fact]
        public void FanCurvesReadAsTheirSavedTypeIncludingLegacyOnes()
        {
            var curves = Read<List<IFanCurve>>(@"[
                { 'Name': 'flat', 'Percent': 40 },
                { 'Name': 'linear', 'MinimumFanSpeed': 20, 'MaximumFanSpeed': 90, 'MinimumTemperature': 30, 'MaximumTemperature': 80, 'SelectedHysteresis': 2, 'SelectedResponseTime': 1, 'OneWayHysteresis': true, 'SelectedTempSource': { 'Identifier': 'x' } },
                { 'Name': 'target', 'IdleFanSpeed': 20, 'LoadFanSpeed': 80, 'IdleTemperature': 40, 'LoadTemperature': 70, 'SelectedResponseTime': 5, 'SelectedTempSource': null },
                { 'Name': 'mix', 'SelectedFanCurves': [ { 'Name': 'flat', 'Percent': 40 } ], 'SelectedMixFunction': 0 },
                { 'Name': 'old mix', 'SelectedFanCurveA': { 'Name': 'flat' }, 'SelectedFanCurveB': { 'Name': 'linear' }, 'SelectedMixFunction': 2 },
                { 'Name': 'sync', 'SelectedControl': { 'Identifier': '/lpc/nct6798d/0/control/0' }, 'SelectedOffset': 5 },
                { 'Name': 'auto', 'Step': 1.5, 'Deadband': 2.5, 'SelectedResponseTime': 3, 'MinFanSpeed': 20, 'MaxFanSpeed': 100, 'IdleTemperature': 40, 'LoadTemperature': 80, 'SelectedTempSource': null },
                { 'Name': 'old auto', 'Step': 1, 'Deadband': 2, 'SelectedResponseTime': 3, 'IdleFanSpeed': 20, 'LoadFanSpeed': 100, 'IdleTemperature': 40, 'LoadTemperature': 80, 'SelectedTempSource': null } ]");

            Assert.Equal(40, Assert.IsType<SerializableFlatFanCurve>(curves[0]).Percent);
            Assert.Equal(90, Assert.IsType<SerializableLinearFanCurve>(curves[1]).MaximumFanSpeed);
            Assert.Equal(80, Assert.IsType<SerializableTargetFanCurve>(curves[2]).LoadFanSpeed);
            Assert.IsType<SerializableFlatFanCurve>(Assert.IsType<SerializableMixFanCurve>(curves[3]).SelectedFanCurves.Single());
            Assert.Equal(MixFunction.Sum, Assert.IsType<SerializableMixFanCurveLegacy>(curves[4]).SelectedMixFunction);
            Assert.Equal(5, Assert.IsType<SerializableSyncFanCurve>(curves[5]).SelectedOffset);
            Assert.Equal(2.5, Assert.IsType<SerializableAutoFanCurve>(curves[6]).Deadband);
            Assert.Equal(100, Assert.IsType<SerializableAutoFanCurveLegacy>(curves[7]).LoadFanSpeed);
        }

        [Fact]
        public void ControlsReadWithTheirCurveAndLegacySettings()
        {
            var control = Read<IControl>(@"{ 'Identifier': '/lpc/nct6798d/0/control/0', 'Enable': true,
                'SelectedFanCurve': { 'Name': 'flat', 'Percent': 40 }, 'SelectedCommandStep': 4, 'SelectedActivation': 30, 'SelectedStart': 10 }");

            var saved = Assert.IsType<SerializableControl>(control);
            Assert.IsType<SerializableFlatFanCurve>(saved.SelectedFanCurve);
            Assert.Equal(4, saved.SelectedCommandStepUp);
            Assert.Equal(4, saved.SelectedCommandStepDown);
            Assert.Equal(30, saved.SelectedStart);
            Assert.Equal(50, saved.ManualControlValue);
        }
    }
}
