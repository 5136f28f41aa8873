/*
 * Saved form of a curve that combines any number of curves with one MixFunction.
 */
using System.Collections.Generic;

namespace FanControl.Serializable
{
    public interface IMixFanCurve : IFanCurve
    {
        IEnumerable<IFanCurve> SelectedFanCurves { get; }

        MixFunction SelectedMixFunction { get; }
    }
}
