/*
 * Checks IsSameAs on sensor sources. Identifiers decide a match, and a vendor GPU prefix equals
 * the generic one but not another vendor's. Names decide only when an identifier is missing.
 */
using FanControl.Serializable;
using FanControl.ViewModels.Utilities;
using Xunit;

namespace FanControl.Tests
{
    public class ExtensionsTests
    {
        /// <summary>
        /// Every sensor gets the same default name, so identifier tests cannot be decided by names.
        /// </summary>
        private static SerializableSensorSource Sensor(string identifier, string name = "sensor") => new() { Identifier = identifier, Name = name };

        [Fact]
        public void SensorsMatchByIdentifierFoldingGpuVendors()
        {
            Assert.True(Sensor("/amdcpu/0/temperature/0").IsSameAs(Sensor("/amdcpu/0/temperature/0")));
            Assert.False(Sensor("/amdcpu/0/temperature/0").IsSameAs(Sensor("/amdcpu/0/temperature/1")));
            Assert.True(Sensor("/gpu-nvidia/0/fan/1").IsSameAs(Sensor("/gpu/0/fan/1")));
            Assert.True(Sensor("/gpu/0/fan/1").IsSameAs(Sensor("/gpu-amd/0/fan/1")));
            Assert.False(Sensor("/gpu-nvidia/0/fan/1").IsSameAs(Sensor("/gpu-amd/0/fan/1")));
        }

        [Fact]
        public void SensorsWithoutIdentifiersMatchByNameAndNullNeverMatches()
        {
            // Only the left sensor lacks an identifier and the names agree, so it matches. Null on
            // either side never matches.
            Assert.True(Sensor(null, "A").IsSameAs(Sensor("/x", "A")));
            Assert.False(Sensor(null, "A").IsSameAs(Sensor(null, "B")));
            Assert.False(Sensor("/x").IsSameAs(null));
            Assert.False(((ISensorSource)null).IsSameAs(Sensor("/x")));
        }
    }
}
