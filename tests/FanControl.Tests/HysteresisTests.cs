/*
 * Feeds readings to the hysteresis and response-time helpers and compares which ones are let
 * through. Feed calls Trigger once per value in order, so each expected array lines up with its
 * inputs, and state carries from one value to the next.
 */
using System.Linq;
using FanControl.ViewModels.Utilities;
using Xunit;

namespace FanControl.Tests
{
    public class HysteresisTests
    {
        private static bool[] Feed(IHysteresis hysteresis, params float[] values) => values.Select(v => hysteresis.Trigger(v)).ToArray();

        [Fact]
        public void TwoWayPassesMovesOfAtLeastTheHysteresisEitherWay()
        {
            var hysteresis = new TwoWayHysteresis { HysteresisValue = 2, ResponseTime = 1 };

            // 50 passes first, and 51 is held because it moved only 1. 52 is 2 from 50 and passes,
            // then 51 and 50 are measured from 52, so 50 passes.
            Assert.Equal(new[] { true, false, true, false, true }, Feed(hysteresis, 50, 51, 52, 51, 50));
        }

        [Fact]
        public void TwoWayWaitsTheResponseTimeAndRestartsItOnAReversal()
        {
            var hysteresis = new TwoWayHysteresis { HysteresisValue = 2, ResponseTime = 2 };
            hysteresis.Reset();

            // 50 passes. 45, 55 and 45 each move enough but must wait two readings, and each
            // reversal restarts the wait, so only the second 45 in a row passes.
            Assert.Equal(new[] { true, false, false, false, true }, Feed(hysteresis, 50, 45, 55, 45, 45));
            // Called with the flag, the unchanged 45 is held once, then passes.
            Assert.False(hysteresis.Trigger(45, true));
            Assert.True(hysteresis.Trigger(45, true));
        }

        [Fact]
        public void OneWayPassesEveryRiseButOnlyLargeRepeatedFalls()
        {
            var hysteresis = new OneWayHysteresis { HysteresisValue = 5, ResponseTime = 2 };

            // Rises pass at once, even by 0.5. The fall to 48 is under 5, and 45 must repeat to
            // pass, but the return to 50.5 between the two 45s restarts the count.
            Assert.Equal(new[] { true, true, false, false, false, false, true }, Feed(hysteresis, 50, 50.5f, 48, 45, 50.5f, 45, 45));
        }

        [Fact]
        public void ResponseTimeFiresOnTheNthTriggerAndRestartsOnlyWhenAutomatic()
        {
            var automatic = new ResponseTime { Value = 3 };
            var held = new ResponseTime(automaticReset: false) { Value = 2 };

            // The automatic one fires on the third call and then starts over. The held one stays
            // true once reached until Reset.
            Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(_ => automatic.Trigger()));
            Assert.Equal(new[] { false, true, true }, Enumerable.Range(0, 3).Select(_ => held.Trigger()));
            held.Reset();
            Assert.False(held.Trigger());
        }
    }
}
