/*
 * The combined set of sensors the app can read or drive, with the names of loaded plug-ins, events
 * for refresh and closing, and a hardware report. It also has setters for which plug-ins are
 * disabled and for the Nvidia and LibreHardwareMonitor backend settings.
 */
using FanControl.Models;
using FanControl.Serializable;
using System;
using System.Collections.Generic;

namespace FanControl.Domain
{
    public interface IComputerAccessLayer
    {
        IEnumerable<IControlSensor> ControlSensors { get; }

        IEnumerable<ISensor> TempSensors { get; }

        IEnumerable<ISensor> FanSensors { get; }

        IEnumerable<string> LoadedPlugins { get; }

        event Action Closing;

        event Action Refreshed;

        bool Refresh();

        string GetReport();

        void SetDisabledPlugins(string[] disabledPlugins);

        void SetNvAPIWrapperSettings(SerializableNvApiWrapperSettings settings);

        void SetLHMSettings(SerializableLibreHardwareMonitorSettings settings);
    }
}
