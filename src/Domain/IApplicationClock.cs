using System;

namespace FanControl.Domain
{
    public interface IApplicationClock
    {
        void Subscribe(Action action);

        void Unsubscribe(Action action);
    }
}
