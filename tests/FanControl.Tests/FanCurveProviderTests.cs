/*
 * Exercises FanCurveProvider with one test curve type. The shared provider registers it under a
 * name for loading and creating, plus a second saved type that can only be loaded and always fails
 * with a partial result. The tests check that Deserialize rebuilds saved curves by their
 * registered type and drops unregistered ones. They also check that only the named registration is
 * offered for creation.
 */
using System;
using System.Linq;
using FanControl.Models;
using FanControl.Serializable;
using FanControl.ViewModels;
using MaterialDesignThemes.Wpf;
using Xunit;

namespace FanControl.Tests
{
    public class FanCurveProviderTests
    {
        /// <summary>
        /// Name records which factory built the curve and with what context; the command is fixed
        /// at 0.
        /// </summary>
        private class Curve : IFanCurveCommand
        {
            public string Name { get; init; }

            public float GetCommand() => 0;
        }

        private static readonly FanCurveProvider<string> _provider = FanCurveProvider<string>.GetBuilder()
            .AddFanCurve<Curve, SerializableFlatFanCurve>("Flat", PackIconKind.Minus,
                (context, saved) => Result.Success<IFanCurveCommand>(new Curve { Name = context + saved.Name }),
                context => new Curve { Name = "new " + context })
            .AddDeserializationSource<Curve, SerializableMixFanCurveLegacy>(
                (context, saved) => Result.Fail<IFanCurveCommand>(new Curve { Name = saved.Name }, new Exception("missing curves")))
            .Build();

        [Fact]
        public void SavedCurvesAreRebuiltByTheirTypeAndUnknownTypesAreDropped()
        {
            // "main/" is the context passed to each factory, so the flat curve becomes "main/flat"
            // while the legacy factory ignores it. The linear curve has no registration and yields
            // nothing, so three inputs give two results.
            var results = _provider.Deserialize(new IFanCurve[]
            {
                new SerializableFlatFanCurve { Name = "flat" },
                new SerializableLinearFanCurve { Name = "not registered" },
                new SerializableMixFanCurveLegacy { Name = "old mix" }
            }, "main/").ToArray();

            Assert.Equal(new[] { "main/flat", "old mix" }, results.Select(r => r.Content.Name));
            Assert.True(results[0].IsSuccess);
            Assert.False(results[1].IsSuccess);
            Assert.Equal("missing curves", results[1].Exception.Message);
        }

        [Fact]
        public void OnlyCurvesAddedWithANameCanBeCreated()
        {
            var (factory, icon) = Assert.Single(_provider.AvailableFanCurves).Value;

            Assert.Equal("new main", factory("main").Name);
            Assert.Equal(PackIconKind.Minus, icon);
            // Adding to the built provider again, under the name "Flat" it already has, must throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => _provider.AddFanCurve<Curve, SerializableFlatFanCurve>("Flat", PackIconKind.Minus, null, null));
        }
    }
}
