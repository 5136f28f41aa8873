// Stand-in for the NvAPIWrapper library: a simulated GPU thermal sensor whose temperature drifts slightly.
namespace NvAPIWrapper.GPU
{
    public class GPUThermalSensor
    {
        internal GPUThermalSensor(int sensorId, ThermalSensorTarget target)
        {
            SensorId = sensorId;
            Target = target;
        }

        public int SensorId { get; }

        public ThermalSensorTarget Target { get; }

        public int CurrentTemperature => Simulation.ReadTemperature();
    }
}
