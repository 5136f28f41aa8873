/*
 * Saved form of a linear curve between minimum and maximum temperature and fan speed, with source,
 * hysteresis, one-way flag and response time.
 */
namespace FanControl.Serializable
{
    public interface ILinearFanCurve : IFanCurve
    {
        int MaximumFanSpeed { get; }

        double MaximumTemperature { get; }

        int MinimumFanSpeed { get; }

        double MinimumTemperature { get; }

        double SelectedHysteresis { get; }

        int SelectedResponseTime { get; }

        ISensorSource SelectedTempSource { get; }

        bool OneWayHysteresis { get; }
    }
}
