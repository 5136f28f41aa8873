using System;
using System.IO;
using System.Runtime.CompilerServices;
using Autofac;
using FanControl.Domain;
using FanControl.Plugins;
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
        /// The app's PluginService as its constructor sets it up, made without running that
        /// constructor: it takes an IDialogService, whose view constraint loads WPF. Plug-ins get
        /// the logger; the dialog cannot be made here.
        /// </summary>
        public static PluginService NewPluginService(ILogger logger)
        {
            var service = (PluginService)RuntimeHelpers.GetUninitializedObject(typeof(PluginService));
            var builder = new ContainerBuilder();
            builder.RegisterInstance(new PluginLogger(logger)).As<IPluginLogger>();
            typeof(PluginService).GetField("_logger", BindingFlags).SetValue(service, logger);
            typeof(PluginService).GetField("_container", BindingFlags).SetValue(service, builder.Build());
            return service;
        }

        private const System.Reflection.BindingFlags BindingFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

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
