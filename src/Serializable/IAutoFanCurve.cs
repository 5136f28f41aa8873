/*
 * Saved form of an auto fan curve: a temperature source, step, deadband, response time, a minimum
 * and maximum fan speed, and idle and load temperatures.
 */
namespace FanControl.Serializable
{
    public interface IAutoFanCurve : IFanCurve
    {
        ISensorSource SelectedTempSource { get; }

        double Step { get; }

        double Deadband { get; }

        int SelectedResponseTime { get; }

        int MinFanSpeed { get; }

        int MaxFanSpeed { get; }

        double LoadTemperature { get; }

        double IdleTemperature { get; }
    }
}
