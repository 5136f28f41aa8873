// Stand-in for the NvAPIWrapper library: the simulated GPU's cooler, read live on each access.
using System.Collections.Generic;

namespace NvAPIWrapper.GPU
{
    public class GPUCoolerInformation
    {
        internal GPUCoolerInformation(PhysicalGPU physicalGPU)
        {
            PhysicalGPU = physicalGPU;
        }

        public PhysicalGPU PhysicalGPU { get; }

        /// <summary>
        /// Readings come from the shared simulated state, not from a driver, so every instance sees
        /// the same single cooler.
        /// </summary>
        public IEnumerable<GPUCooler> Coolers => new[] { new GPUCooler(Simulation.CoolerId, Simulation.Level, Simulation.FanSpeed) };

        public void SetCoolerSettings(int coolerId, int newLevel)
        {
            if (coolerId == Simulation.CoolerId)
            {
                Simulation.Level = newLevel;
            }
        }

        public void RestoreCoolerSettingsToDefault(params int[] coolerIds)
        {
            foreach (var coolerId in coolerIds)
            {
                SetCoolerSettings(coolerId, Simulation.DefaultLevel);
            }
        }
    }
}
