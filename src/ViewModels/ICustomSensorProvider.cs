/*
 * Lists each custom sensor type by name, with a factory for a new one and its icon, and turns
 * saved custom sensors back into live ones, one IResult each.
 */
using FanControl.Models;
using FanControl.Serializable;
using MaterialDesignThemes.Wpf;
using System;
using System.Collections.Generic;

namespace FanControl.ViewModels
{
    public interface ICustomSensorProvider<TContext>
    {
        IReadOnlyDictionary<string, (Func<TContext, ISensorSource> Factory, PackIconKind PackIconKind)> AvailableCustomSensors { get; }

        IEnumerable<IResult<ISensorSource>> Deserialize(IEnumerable<ISensorSource> customSensors, TContext context);
    }
}
