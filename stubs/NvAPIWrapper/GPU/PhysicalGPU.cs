// Stand-in for the NvAPIWrapper library: the one simulated GPU.
using System;

namespace NvAPIWrapper.GPU
{
    public class PhysicalGPU
    {
        private PhysicalGPU()
        {
            CoolerInformation = new GPUCoolerInformation(this);
            ThermalInformation = new GPUThermalInformation();
        }

        public GPUCoolerInformation CoolerInformation { get; }

        public GPUThermalInformation ThermalInformation { get; }

        /// <summary>
        /// The id and the name are fixed values here. NvAPIWrapper reads them from the driver.
        /// </summary>
        public uint GPUId => 256;

        public string FullName => "Simulated GPU";

        public static PhysicalGPU[] GetPhysicalGPUs()
        {
            return new[] { new PhysicalGPU() };
        }

        public static PhysicalGPU[] GetTCCPhysicalGPUs()
        {
            return Array.Empty<PhysicalGPU>();
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
