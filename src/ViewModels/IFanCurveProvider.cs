/*
 * Lists each fan curve type by name, with a factory for a new one and its icon, and turns saved
 * curves back into live ones, one IResult each.
 */
using FanControl.Models;
using FanControl.Serializable;
using MaterialDesignThemes.Wpf;
using System;
using System.Collections.Generic;

namespace FanControl.ViewModels
{
    public interface IFanCurveProvider<TContext>
    {
        IReadOnlyDictionary<string, (Func<TContext, IFanCurveCommand> Factory, PackIconKind PackIconKind)> AvailableFanCurves { get; }

        IEnumerable<IResult<IFanCurveCommand>> Deserialize(IEnumerable<IFanCurve> fanCurves, TContext context);
    }
}
