// Stand-in for the NvAPIWrapper library: the simulated GPU's thermal sensors.
using System.Collections.Generic;

namespace NvAPIWrapper.GPU
{
    public class GPUThermalInformation
    {
        internal GPUThermalInformation()
        {
        }

        public IEnumerable<GPUThermalSensor> ThermalSensors => new[] { new GPUThermalSensor(0, ThermalSensorTarget.GPU) };
    }
}
