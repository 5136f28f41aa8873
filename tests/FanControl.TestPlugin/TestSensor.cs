/*
 * A plug-in sensor whose value is set from outside. Its own Update does nothing, so
 * TestPlugin.Update is what changes the values.
 */
using FanControl.Plugins;

namespace FanControl.TestPlugin
{
    public class TestSensor : IPluginSensor
    {
        public TestSensor(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public float? Value { get; set; }

        public void Update()
        {
        }
    }
}
