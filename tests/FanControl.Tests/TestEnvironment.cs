using System;
using System.IO;
using FanControl.Domain;
using FanControl.Serializable;
using Newtonsoft.Json;
using Xunit;

// Tests share the working folder (configs, CACHE, log.txt, Plugins/) and the simulated hardware.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FanControl.Tests
{
    /// <summary>
    /// Builds the pieces the way App.RegisterTypes joins them, leaving out the view-model
    /// serialization contracts, whose types load WPF.
    /// </summary>
    public static class TestEnvironment
    {
        public static string Folder => AppContext.BaseDirectory;

        public static JsonSerializerSettings SerializerSettings() => new()
        {
            TypeNameHandling = TypeNameHandling.None,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            Formatting = Formatting.Indented,
            Converters = new JsonConverter[]
            {
                DeserializationMap<IFanCurve>
                    .GetBuilder()
                    .AddType<SerializableLinearFanCurve>()
                    .AddType<SerializableGraphFanCurve>()
                    .AddType<SerializableTargetFanCurve>()
                    .AddType<SerializableFlatFanCurve>()
                    .AddType<SerializableMixFanCurveLegacy>()
                    .AddType<SerializableMixFanCurve>()
                    .AddType<SerializableSyncFanCurve>()
                    .AddType<SerializableAutoFanCurveLegacy>()
                    .AddType<SerializableAutoFanCurve>()
                    .Build(),
                new DeserializationMap<SerializableControl, IControl>(),
                DeserializationMap<ISensorSource>
                    .GetBuilder()
                    .AddType<SerializableSensorSource>()
                    .AddType<SerializableMixSensor>()
                    .AddType<SerializableTimeAverageSensor>()
                    .AddType<SerializableFileSensor>()
                    .Build()
            },
            ContractResolver = new PropertyResolver(),
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        /// <summary>
        /// A logger on a fresh file in the working folder.
        /// </summary>
        public static Logger NewLogger()
        {
            File.Delete(Path.Combine(Folder, "log.txt"));
            return new Logger("log.txt");
        }

        /// <summary>
        /// Removes the configs and the cache that earlier tests left.
        /// </summary>
        public static void ClearConfigs()
        {
            foreach (string file in Directory.GetFiles(Folder, "test*.json"))
            {
                File.Delete(file);
            }
            File.Delete(Path.Combine(Folder, "userConfig.json"));
            File.Delete(Path.Combine(Folder, "CACHE"));
        }
    }
}
