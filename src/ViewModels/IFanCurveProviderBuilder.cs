/*
 * Fluent builder for the fan curve provider. Each curve type is registered under a name and icon,
 * with a function that rebuilds it from its saved form and a factory for a fresh curve.
 */
using FanControl.Models;
using FanControl.Serializable;
using MaterialDesignThemes.Wpf;
using System;

namespace FanControl.ViewModels
{
    public interface IFanCurveProviderBuilder<TContext>
    {
        IFanCurveProviderBuilder<TContext> AddFanCurve<TModel, TSerializableModel>(string fanCurveTypeName, PackIconKind packIconKind, Func<TContext, TSerializableModel, IResult<IFanCurveCommand>> deserialize, Func<TContext, IFanCurveCommand> defaultFactory)
            where TSerializableModel : class, IFanCurve, new();

        /// <summary>
        /// Takes only a reader for a saved form, with no name, icon or default factory.
        /// </summary>
        IFanCurveProviderBuilder<TContext> AddDeserializationSource<TModel, TSerializableModel>(Func<TContext, TSerializableModel, IResult<IFanCurveCommand>> deserialize)
            where TSerializableModel : class, IFanCurve, new();

        FanCurveProvider<TContext> Build();
    }
}
