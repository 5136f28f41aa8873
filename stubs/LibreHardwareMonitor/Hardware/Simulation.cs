// Stand-in for the LibreHardwareMonitor library: simulated temperatures, drifting up to one degree, and fan duties by identifier.
using System;
using System.Collections.Generic;

namespace LibreHardwareMonitor.Hardware
{
    public static class Simulation
    {
        private static readonly object _lock = new();
        private static readonly Dictionary<string, (float Celsius, float Drift)> _temperatures = new();
        private static readonly Dictionary<string, float> _duties = new();

        internal static void AddTemperature(string identifier, float celsius)
        {
            lock (_lock)
            {
                _temperatures.TryAdd(identifier, (celsius, 0));
            }
        }

        internal static float ReadTemperature(string identifier)
        {
            lock (_lock)
            {
                var (celsius, drift) = _temperatures[identifier];
                var nextDrift = Math.Clamp(drift + (Random.Shared.NextSingle() - 0.5f) / 2, -1, 1);
                _temperatures[identifier] = (celsius, nextDrift);
                return celsius + drift;
            }
        }

        /// <summary>
        /// A fan header keeps its duty while the library is closed, as the hardware does.
        /// </summary>
        internal static float ReadDuty(string identifier, float defaultDuty)
        {
            lock (_lock)
            {
                return _duties.TryGetValue(identifier, out var duty) ? duty : defaultDuty;
            }
        }

        internal static void WriteDuty(string identifier, float duty)
        {
            lock (_lock)
            {
                _duties[identifier] = duty;
            }
        }
    }
}
