using System;
using FanControl.Domain;

namespace FanControl.Tests
{
    /// <summary>
    /// Ticks when a test says so. The app's ApplicationClock cannot tick under the test host: its
    /// tick method hands failures to the WPF dispatcher.
    /// </summary>
    public class ManualClock : IApplicationClock
    {
        private Action _actions;

        public void Subscribe(Action action) => _actions += action;

        public void Unsubscribe(Action action) => _actions -= action;

        public void Dispose() => _actions = null;

        public void Tick(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                _actions?.Invoke();
            }
        }
    }
}
