// Stand-in for the LibreHardwareMonitor library: a simulated device with temperatures and fan headers.
using System.Collections.Generic;
using System.Linq;

namespace LibreHardwareMonitor.Hardware
{
    internal class SimulatedHardware : IHardware
    {
        private readonly List<IHardware> _subHardware = new();
        private readonly List<Sensor> _temperatures = new();
        private readonly List<(Sensor Control, Sensor Fan)> _fans = new();

        public SimulatedHardware(string name, HardwareType hardwareType, string path)
        {
            Name = name;
            HardwareType = hardwareType;
            Identifier = new Identifier(path);
        }

        public string Name { get; }

        public Identifier Identifier { get; }

        public HardwareType HardwareType { get; }

        public IHardware[] SubHardware => _subHardware.ToArray();

        public ISensor[] Sensors => _temperatures
            .Concat(_fans.Select(f => f.Control))
            .Concat(_fans.Select(f => f.Fan))
            .ToArray();

        public void AddSubHardware(IHardware hardware)
        {
            _subHardware.Add(hardware);
        }

        public void AddTemperature(string name, float celsius)
        {
            var identifier = new Identifier($"{Identifier}/temperature/{_temperatures.Count}");
            Simulation.AddTemperature(identifier.ToString(), celsius);
            _temperatures.Add(new Sensor(name, identifier, SensorType.Temperature, this));
        }

        public void AddFan(string name, float defaultDuty, float maxRpm)
        {
            var index = _fans.Count;
            var control = new Control(new Identifier($"{Identifier}/control/{index}"), defaultDuty, maxRpm);
            _fans.Add((
                new Sensor(name, control.Identifier, SensorType.Control, this, control),
                new Sensor(name, new Identifier($"{Identifier}/fan/{index}"), SensorType.Fan, this)));
        }

        /// <summary>
        /// Values come from Simulation, not from a device: each temperature drifts at random, each
        /// control reports its stored duty, and each fan its speed from that duty, so every sensor
        /// value stays null until the first call.
        /// </summary>
        public void Update()
        {
            foreach (Sensor temperature in _temperatures)
            {
                temperature.Value = Simulation.ReadTemperature(temperature.Identifier.ToString());
            }

            foreach ((Sensor controlSensor, Sensor fan) in _fans)
            {
                var control = (Control)controlSensor.Control;
                controlSensor.Value = control.Duty;
                fan.Value = control.ReadRpm();
            }
        }

        public void Accept(IVisitor visitor)
        {
            visitor.VisitHardware(this);
        }
    }
}
