/*
 * Application log of exceptions and messages; showUser marks messages meant for the user, each
 * kind with its own event.
 */
using System;

namespace FanControl.Domain
{
    public interface ILogger
    {
        bool HasLog { get; }

        void Log(Exception exception);

        void Log(string message, bool showUser = false);

        void OpenLog();

        event Action<string> OnLog;

        event Action<string> OnLogForUser;
    }
}
