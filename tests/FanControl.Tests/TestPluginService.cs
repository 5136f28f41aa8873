using System.Collections.Generic;
using System.Linq;
using FanControl.Domain;
using FanControl.Plugins;

namespace FanControl.Tests
{
    /// <summary>
    /// Hands the test plug-in to the access layer. The app's PluginService cannot run under the
    /// test host: it takes an IDialogService, whose view constraint loads WPF.
    /// </summary>
    public class TestPluginService : IPluginService
    {
        private readonly ILogger _logger;

        public TestPluginService(ILogger logger)
        {
            _logger = logger;
        }

        public IEnumerable<T> LoadPlugins<T>() where T : class, IPlugin
        {
            return new IPlugin[] { new TestPlugin(new PluginLogger(_logger)) }.OfType<T>();
        }
    }
}
