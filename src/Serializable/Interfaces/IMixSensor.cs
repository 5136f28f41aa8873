/*
 * A saved sensor that combines several sensors with one SensorMixFunction, such as Average or Max.
 */
using System.Collections.Generic;

namespace FanControl.Serializable.Interfaces
{
    public interface IMixSensor : ISensorSource
    {
        SensorMixFunction SelectedMixFunction { get; }

        IEnumerable<ISensorSource> SelectedSensors { get; }
    }
}
