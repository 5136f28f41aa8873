/*
 * Feeds readings one at a time to a Trend<float> with a window of 4 and checks the direction
 * reported after each one. State carries across calls until Reset.
 */
using System.Linq;
using FanControl.ViewModels.Utilities;
using Xunit;

namespace FanControl.Tests
{
    public class TrendTests
    {
        private static Trend[] Feed(Trend<float> trend, params float[] values) => values.Select(trend.Update).ToArray();

        [Fact]
        public void SteadyRiseOrFallIsReportedAfterHalfTheWindow()
        {
            var trend = new Trend<float>(4);

            // Two steady steps are enough: the third value already reports Up.
            Assert.Equal(new[] { Trend.Neutral, Trend.Neutral, Trend.Up, Trend.Up }, Feed(trend, 40, 41, 42, 43));

            trend.Reset();
            Assert.Equal(new[] { Trend.Neutral, Trend.Neutral, Trend.Down }, Feed(trend, 40, 39, 38));
        }

        [Fact]
        public void FlatValuesStayNeutralAndASmallLeanCreepsIntoATrend()
        {
            Assert.All(Feed(new Trend<float>(4), 40, 40, 40, 40, 40), t => Assert.Equal(Trend.Neutral, t));
            // Alternating 40 and 41 leans upward, and Up is reported on the fourth reading.
            Assert.Equal(new[] { Trend.Neutral, Trend.Neutral, Trend.Neutral, Trend.Up }, Feed(new Trend<float>(4), 40, 41, 40, 41));
        }
    }
}
