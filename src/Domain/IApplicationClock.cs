/*
 * A disposable clock with which callers register and remove callbacks.
 */
using System;

namespace FanControl.Domain
{
    public interface IApplicationClock : IDisposable
    {
        void Subscribe(Action action);

        void Unsubscribe(Action action);
    }
}
