/*
 * Fluent builder that registers each custom sensor type under a name and icon. For each it takes a
 * function that rebuilds the sensor from its saved form TSerializableModel and a factory for a
 * fresh one, then builds the provider.
 */
using FanControl.Models;
using FanControl.Serializable;
using MaterialDesignThemes.Wpf;
using System;

namespace FanControl.ViewModels
{
    public interface ICustomSensorProviderBuilder<TContext>
    {
        ICustomSensorProviderBuilder<TContext> AddCustomSensor<TModel, TSerializableModel>(string customSensorTypeName, PackIconKind packIconKind, Func<TContext, TSerializableModel, IResult<ISensorSource>> deserialize, Func<TContext, ISensorSource> defaultFactory)
            where TSerializableModel : class, ISensorSource, new();

        CustomSensorProvider<TContext> Build();
    }
}
