// Stand-in for the LibreHardwareMonitor library: a simulated sensor whose value its hardware sets on Update.
namespace LibreHardwareMonitor.Hardware
{
    internal class Sensor : ISensor
    {
        public Sensor(string name, Identifier identifier, SensorType sensorType, IHardware hardware, IControl control = null)
        {
            Name = name;
            Identifier = identifier;
            SensorType = sensorType;
            Hardware = hardware;
            Control = control;
        }

        public string Name { get; }

        public Identifier Identifier { get; }

        public SensorType SensorType { get; }

        public float? Value { get; set; }

        public IHardware Hardware { get; }

        public IControl Control { get; }
    }
}
