using System;
using LhmSensor = LibreHardwareMonitor.Hardware.ISensor;

namespace FanControl.Models
{
    /// <summary>
    /// Drives one fan header of the hardware library. Value is the duty in percent read by the
    /// last Update; requested levels are rounded and clamped to 0 to 100.
    /// </summary>
    public class LHMControlSensor : IControlSensor
    {
        private readonly LhmSensor _sensor;

        /// <summary>
        /// The last level sent to the header, null until Set or after Reset, so Reset restores
        /// defaults only on a header this control touched.
        /// </summary>
        private int? _setValue;

        public LHMControlSensor(LhmSensor sensor)
        {
            _sensor = sensor;

            Update();
        }

        public string Identifier => _sensor.Control.Identifier.ToString();

        public float? Value { get; private set; }

        public string Name => _sensor.Name;

        public string Origin => _sensor.Hardware.Name;

        public void Reset()
        {
            if (_setValue != null)
            {
                _sensor.Control.SetDefault();
                _setValue = null;
            }
        }

        public void Set(float val)
        {
            var value = RoundAndClamp(val);
            if (value != _setValue)
            {
                _sensor.Control.SetSoftware(value);
                _setValue = value;
            }
        }

        public void Update()
        {
            Value = _sensor.Value;
        }

        /// <summary>
        /// Example: 57.6 becomes 58, 120.2 becomes 100, and -3 becomes 0.
        /// </summary>
        private static int RoundAndClamp(float value)
        {
            var setValue = (int)Math.Round(value);
            return setValue > 100 ? 100 : (setValue < 0 ? 0 : setValue);
        }
    }
}
