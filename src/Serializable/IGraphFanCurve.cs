/*
 * Saved form of a graph fan curve: WPF points, a temperature source, the hysteresis and whether it
 * is one-way, the response time, and the temperature range.
 */
using System.Collections.Generic;
using System.Windows;

namespace FanControl.Serializable
{
    public interface IGraphFanCurve : IFanCurve
    {
        IEnumerable<Point> Points { get; }

        ISensorSource SelectedTempSource { get; }

        double SelectedHysteresis { get; }

        int SelectedResponseTime { get; }

        bool OneWayHysteresis { get; }

        int MaximumTemperature { get; }

        int MinimumTemperature { get; }
    }
}
