/*
 * A plug-in control that only stores the level it is given. Reset clears it to null, which
 * TestPlugin reads as 0 when it sets its fan.
 */
using FanControl.Plugins;

namespace FanControl.TestPlugin
{
    public class TestControlSensor : TestSensor, IPluginControlSensor
    {
        public TestControlSensor(string id, string name) : base(id, name)
        {
        }

        public void Set(float val)
        {
            Value = val;
        }

        public void Reset()
        {
            Value = null;
        }
    }
}
