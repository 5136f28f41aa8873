/*
 * Older saved form of the mix curve, limited to two curves, A and B.
 */
namespace FanControl.Serializable
{
    public interface IMixFanCurveLegacy : IFanCurve
    {
        IFanCurve SelectedFanCurveA { get; }

        IFanCurve SelectedFanCurveB { get; }

        MixFunction SelectedMixFunction { get; }
    }
}
