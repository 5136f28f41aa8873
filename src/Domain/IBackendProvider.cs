/*
 * A hardware source of control, fan and temperature sensors that is opened, updated and closed;
 * LHMBackendProvider's Open returns false on failure.
 */
using FanControl.Models;
using System.Collections.Generic;

namespace FanControl.Domain
{
    public interface IBackendProvider
    {
        string Name { get; }

        IEnumerable<IControlSensor> ControlSensors { get; }

        IEnumerable<ISensor> FanSensors { get; }

        IEnumerable<ISensor> TempSensors { get; }

        bool Open();

        void Close();

        void Update();
    }
}
