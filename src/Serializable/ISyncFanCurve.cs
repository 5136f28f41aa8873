/*
 * A curve that follows another control, saved with that control and an offset.
 */
namespace FanControl.Serializable
{
    public interface ISyncFanCurve : IFanCurve
    {
        ISensorSource SelectedControl { get; }

        int SelectedOffset { get; }
    }
}
