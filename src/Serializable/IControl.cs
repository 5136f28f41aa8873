/*
 * Saved settings of one fan control: enabled flag, curve, offset, start and stop, paired fan
 * sensor, step sizes up and down, and a manual mode with its value.
 */
namespace FanControl.Serializable
{
    public interface IControl : ISensorSource
    {
        bool Enable { get; }

        IFanCurve SelectedFanCurve { get; }

        int SelectedOffset { get; }

        int SelectedStart { get; }

        int SelectedStop { get; }

        ISensorSource MatchingFanSensor { get; }

        double SelectedCommandStepUp { get; }

        double SelectedCommandStepDown { get; }

        bool ManualControl { get; }

        int ManualControlValue { get; }
    }
}
