using System.Collections.Generic;
using FanControl.Plugins;

namespace FanControl.TestPlugin
{
    /// <summary>
    /// A plug-in built against FanControl.Plugins, which the tests load from Plugins/: one control
    /// whose fan follows it, and a temperature that counts the updates.
    /// </summary>
    public class TestPlugin : IPlugin2
    {
        private readonly IPluginLogger _logger;
        private readonly TestSensor _temperature = new("temp", "Test temperature");
        private readonly TestSensor _fan = new("fan", "Test fan");
        private readonly TestControlSensor _control = new("control", "Test control");

        public TestPlugin(IPluginLogger logger)
        {
            _logger = logger;
        }

        public string Name => "TestPlugin";

        public void Initialize()
        {
            _logger.Log("TestPlugin initialized");
        }

        public void Load(IPluginSensorsContainer container)
        {
            container.TempSensors.Add(_temperature);
            container.FanSensors.Add(_fan);
            container.ControlSensors.Add(_control);
        }

        public void Update()
        {
            _temperature.Value = (_temperature.Value ?? 0) + 1;
            _fan.Value = (_control.Value ?? 0) * 10;
        }

        public void Close()
        {
        }
    }
}
