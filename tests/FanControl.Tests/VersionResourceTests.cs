using System.Text;
using FanControl.Models;
using Newtonsoft.Json;
using Xunit;

namespace FanControl.Tests
{
    public class VersionResourceTests
    {
        /// <summary>
        /// The start-up reads the embedded version as UpdaterService.GetCurrentVersionInfo does; a
        /// byte-order mark or a missing number would stop it.
        /// </summary>
        [Fact]
        public void EmbeddedVersionParsesWithANumberAndAMessage()
        {
            var version = JsonConvert.DeserializeObject<VersionInfo>(Encoding.UTF8.GetString(Resources.Resources.Version), TestEnvironment.SerializerSettings());

            Assert.True(version.Number > 0);
            Assert.False(string.IsNullOrWhiteSpace(version.Message));
        }
    }
}
