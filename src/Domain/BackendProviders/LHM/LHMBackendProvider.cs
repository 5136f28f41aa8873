/*
 * Finds the sensors that LibreHardwareMonitor's Computer reports. It wraps fan and temperature
 * readings as LHMSensor and drivable headers as LHMControlSensor, and keeps their values current.
 * Open builds a Computer from Settings, runs one update pass and walks all hardware into three
 * lists. Update runs another pass and has every wrapper copy its sensor's value, and Close resets
 * the touched controls and drops the Computer. Update and Close do nothing until Open has set
 * _computer. Open, Close, Update and GetReport all take _lock, so their steps never interleave.
 */
using System;
using System.Collections.Generic;
using FanControl.Models;
using FanControl.Serializable;
using LibreHardwareMonitor.Hardware;
using ISensor = FanControl.Models.ISensor;
using LhmSensor = LibreHardwareMonitor.Hardware.ISensor;

namespace FanControl.Domain.BackendProviders.LHM;

public class LHMBackendProvider : IBackendProvider
{
    private readonly ILogger _logger;

    /// <summary>
    /// Filled only by AddSensors during Open and emptied by Close or a failed Open; the public
    /// properties hand these lists out directly.
    /// </summary>
    private readonly List<LHMControlSensor> _controlSensors = new();
    private readonly List<LHMSensor> _tempSensors = new();
    private readonly List<LHMSensor> _fanSensors = new();

    private readonly object _lock = new();
    /// <summary>
    /// Set by Open and cleared by Close; while it is null, Update and Close return at once and
    /// GetReport opens a Computer of its own.
    /// </summary>
    private Computer _computer;

    public LHMBackendProvider(ILogger logger)
    {
        this._logger = logger;
    }

    /// <summary>
    /// Read on each Open, so changes apply from the next refresh.
    /// </summary>
    public bool ExcludeNvidiaGPU { get; set; }

    /// <summary>
    /// Read on each Open; null means the default groups.
    /// </summary>
    public SerializableLibreHardwareMonitorSettings Settings { get; set; }

    public IEnumerable<IControlSensor> ControlSensors => this._controlSensors;

    public IEnumerable<ISensor> FanSensors => this._fanSensors;

    public IEnumerable<ISensor> TempSensors => this._tempSensors;

    public string Name => "LHM";

    public bool Open()
    {
        lock (this._lock)
        {
            try
            {
                this._computer = this.CreateComputer();
                this._computer.Open();
                // This pass runs before any sensor is wrapped, since each wrapper's constructor
                // copies its sensor's value at once.
                this._computer.Accept(new UpdateVisitor());
                foreach (IHardware hardware in this._computer.Hardware)
                {
                    this.AddSensors(hardware);
                }
            }
            catch (Exception e)
            {
                // Clearing leaves no partial set of sensors behind, and the caller gets false
                // instead of the exception.
                this._logger.Log(e);
                this._controlSensors.Clear();
                this._tempSensors.Clear();
                this._fanSensors.Clear();
                return false;
            }

            return true;
        }
    }

    public void Close()
    {
        lock (this._lock)
        {
            if (this._computer == null)
            {
                return;
            }

            // Reset restores the default only on headers this app has set, so untouched headers
            // keep whatever the hardware had.
            this._controlSensors.ForEach(c => c.Reset());
            this._controlSensors.Clear();
            this._tempSensors.Clear();
            this._fanSensors.Clear();
            this._computer.Close();
            this._computer = null;
        }
    }

    public void Update()
    {
        lock (this._lock)
        {
            if (this._computer == null)
            {
                return;
            }

            // Hardware first, then the wrappers, so every Value copied below comes from this same
            // pass.
            this._computer.Accept(new UpdateVisitor());

            foreach (LHMControlSensor controlSensor in this._controlSensors)
            {
                controlSensor.Update();
            }

            foreach (LHMSensor tempSensor in this._tempSensors)
            {
                tempSensor.Update();
            }

            foreach (LHMSensor fanSensor in this._fanSensors)
            {
                fanSensor.Update();
            }
        }
    }

    /// <summary>
    /// Reports the open computer, or a computer opened just for the report while closed.
    /// </summary>
    public string GetReport()
    {
        lock (this._lock)
        {
            if (this._computer != null)
            {
                return this._computer.GetReport();
            }

            Computer computer = this.CreateComputer();
            computer.Open();
            string report = computer.GetReport();
            computer.Close();
            return report;
        }
    }

    private Computer CreateComputer()
    {
        // A null Settings means a new settings object, whose defaults pick the hardware groups.
        SerializableLibreHardwareMonitorSettings settings = this.Settings ?? new SerializableLibreHardwareMonitorSettings();
        return new Computer
        {
            IsMotherboardEnabled = settings.Motherboard,
            IsCpuEnabled = settings.CPU,
            IsMemoryEnabled = settings.Memory,
            IsGpuEnabled = settings.GPU,
            IsStorageEnabled = settings.Storage,
            IsControllerEnabled = settings.Controller,
            IsPsuEnabled = settings.PSU
        };
    }

    /// <summary>
    /// Walks the hardware and its sub-hardware. Nvidia GPUs are skipped while NVApi reports them.
    /// </summary>
    private void AddSensors(IHardware hardware)
    {
        // The check comes before the sub-hardware walk, so an excluded GPU's sub-hardware is
        // skipped too.
        if (this.ExcludeNvidiaGPU && hardware.HardwareType == HardwareType.GpuNvidia)
        {
            return;
        }

        foreach (LhmSensor sensor in hardware.Sensors)
        {
            switch (sensor.SensorType)
            {
                // A Control sensor without a Control object cannot be driven and is dropped;
                // sensor types not listed here are not wrapped either.
                case SensorType.Control when sensor.Control != null:
                    this._controlSensors.Add(new LHMControlSensor(sensor));
                    break;
                case SensorType.Fan:
                    this._fanSensors.Add(new LHMSensor(sensor));
                    break;
                case SensorType.Temperature:
                    this._tempSensors.Add(new LHMSensor(sensor));
                    break;
            }
        }

        foreach (IHardware subHardware in hardware.SubHardware)
        {
            this.AddSensors(subHardware);
        }
    }
}
