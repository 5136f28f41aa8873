using LhmSensor = LibreHardwareMonitor.Hardware.ISensor;

namespace FanControl.Models
{
    /// <summary>
    /// A temperature or fan-speed reading of the hardware library. Value is the reading cached by
    /// the last Update.
    /// </summary>
    public class LHMSensor : ISensor
    {
        private readonly LhmSensor _sensor;

        public LHMSensor(LhmSensor sensor)
        {
            _sensor = sensor;

            Update();
        }

        public string Identifier => _sensor.Identifier.ToString();

        public float? Value { get; private set; }

        public string Name => _sensor.Name;

        public string Origin => _sensor.Hardware.Name;

        public void Update()
        {
            Value = _sensor.Value;
        }
    }
}
