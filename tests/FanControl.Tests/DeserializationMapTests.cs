/*
 * Checks that the JSON converters from TestEnvironment.SerializerSettings turn interface-typed
 * values into a concrete saved type, with no type names in the JSON. One test reads a list of
 * sensor sources, where each entry must become the type whose properties it carries, including a
 * nested sensor and a null entry. The other test reads a control whose older setting names must
 * fill the newer properties.
 */
using System.Collections.Generic;
using System.Linq;
using FanControl.Serializable;
using Newtonsoft.Json;
using Xunit;

namespace FanControl.Tests
{
    public class DeserializationMapTests
    {
        /// <summary>
        /// Single quotes become double quotes so test JSON fits in verbatim strings, so no value
        /// here can hold a literal apostrophe.
        /// </summary>
        private static T Read<T>(string json) => JsonConvert.DeserializeObject<T>(json.Replace('\'', '"'), TestEnvironment.SerializerSettings());

        [Fact]
        public void SensorSourcesReadAsTheTypeWhosePropertiesMatchBest()
        {
            // Every entry has a Name, so the type is told apart only by the extra properties. The
            // trailing null must stay null rather than become an empty object.
            var sensors = Read<List<ISensorSource>>(@"[
                { 'Name': 'cpu', 'Identifier': '/amdcpu/0/temperature/0', 'NickName': 'CPU', 'IsHidden': true },
                { 'Name': 'mix', 'SelectedMixFunction': 1, 'SelectedSensors': [ { 'Identifier': '/amdcpu/0/temperature/0' } ] },
                { 'Name': 'avg', 'SelectedTime': 10, 'SelectedTempSource': { 'Identifier': '/amdcpu/0/temperature/0' } },
                { 'Name': 'file', 'FileName': 'C:/temp.txt' },
                null ]");

            Assert.Equal("CPU", Assert.IsType<SerializableSensorSource>(sensors[0]).NickName);
            var mix = Assert.IsType<SerializableMixSensor>(sensors[1]);
            // The number 1 in the JSON is expected to read as SensorMixFunction.Max.
            Assert.Equal(Serializable.Interfaces.SensorMixFunction.Max, mix.SelectedMixFunction);
            Assert.IsType<SerializableSensorSource>(mix.SelectedSensors.Single());
            Assert.Equal(10, Assert.IsType<SerializableTimeAverageSensor>(sensors[2]).SelectedTime);
            Assert.Equal("C:/temp.txt", Assert.IsType<SerializableFileSensor>(sensors[3]).FileName);
            Assert.Null(sensors[4]);
        }

        [Fact]
        public void ControlsReadWithTheirCurveAndLegacySettings()
        {
            // SelectedCommandStep and SelectedActivation are older names. The asserts expect the
            // one step to fill both the up and down steps, and SelectedStart to be 30 from
            // SelectedActivation, not the 10 given beside it.
            var control = Read<IControl>(@"{ 'Identifier': '/lpc/nct6798d/0/control/0', 'Enable': true,
                'SelectedFanCurve': { 'Name': 'flat', 'Percent': 40 }, 'SelectedCommandStep': 4, 'SelectedActivation': 30, 'SelectedStart': 10 }");

            var saved = Assert.IsType<SerializableControl>(control);
            Assert.IsType<SerializableFlatFanCurve>(saved.SelectedFanCurve);
            Assert.Equal(4, saved.SelectedCommandStepUp);
            Assert.Equal(4, saved.SelectedCommandStepDown);
            Assert.Equal(30, saved.SelectedStart);
            // The JSON gives no ManualControlValue, yet 50 is expected after reading.
            Assert.Equal(50, saved.ManualControlValue);
        }
    }
}
