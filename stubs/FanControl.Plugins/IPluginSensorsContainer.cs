// Stand-in for the plug-in interface library: the lists a plug-in fills on load.
using System.Collections.Generic;

namespace FanControl.Plugins
{
    public interface IPluginSensorsContainer
    {
        List<IPluginControlSensor> ControlSensors { get; }

        List<IPluginSensor> FanSensors { get; }

        List<IPluginSensor> TempSensors { get; }
    }
}
