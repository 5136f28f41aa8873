// Stand-in for the NvAPIWrapper library: state of the simulated GPU.
using System;

namespace NvAPIWrapper
{
    public static class Simulation
    {
        internal const int CoolerId = 1;
        internal const int DefaultLevel = 40;
        private const int StopThreshold = 20;
        private const int RpmPerPercent = 30;

        private static readonly object _lock = new();
        private static int _temperature = 45;
        private static int _drift;
        private static int _level = DefaultLevel;

        internal static int Level
        {
            get
            {
                lock (_lock)
                {
                    return _level;
                }
            }
            set
            {
                lock (_lock)
                {
                    _level = value;
                }
            }
        }

        internal static int FanSpeed
        {
            get
            {
                var level = Level;
                return level < StopThreshold ? 0 : level * RpmPerPercent;
            }
        }

        internal static int ReadTemperature()
        {
            lock (_lock)
            {
                _drift = Math.Clamp(_drift + Random.Shared.Next(-1, 2), -1, 1);
                return _temperature + _drift;
            }
        }
    }
}
