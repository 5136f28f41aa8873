/*
 * Saved form of a target fan curve: a temperature source, an idle and a load point each with a fan
 * speed, and a response time.
 */
namespace FanControl.Serializable
{
    public interface ITargetFanCurve : IFanCurve
    {
        ISensorSource SelectedTempSource { get; }

        int LoadFanSpeed { get; }

        double LoadTemperature { get; }

        int IdleFanSpeed { get; }

        double IdleTemperature { get; }

        int SelectedResponseTime { get; }
    }
}
