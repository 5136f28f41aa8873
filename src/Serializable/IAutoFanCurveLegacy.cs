/*
 * Older saved auto curve: a float step, integer deadband and temperatures, and idle and load fan
 * speeds where the newer form has a minimum and a maximum.
 */
namespace FanControl.Serializable
{
    public interface IAutoFanCurveLegacy : IFanCurve
    {
        ISensorSource SelectedTempSource { get; }

        float Step { get; }

        int Deadband { get; }

        int SelectedResponseTime { get; }

        int IdleFanSpeed { get; }

        int LoadFanSpeed { get; }

        int LoadTemperature { get; }

        int IdleTemperature { get; }
    }
}
