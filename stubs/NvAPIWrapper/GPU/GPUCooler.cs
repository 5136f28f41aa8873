// Stand-in for the NvAPIWrapper library: one reading of a simulated GPU cooler.
namespace NvAPIWrapper.GPU
{
    public class GPUCooler
    {
        internal GPUCooler(int coolerId, int currentLevel, int currentFanSpeedInRPM)
        {
            CoolerId = coolerId;
            CurrentLevel = currentLevel;
            CurrentFanSpeedInRPM = currentFanSpeedInRPM;
        }

        public int CoolerId { get; }

        public int CurrentLevel { get; }

        public int CurrentFanSpeedInRPM { get; }
    }
}
