/*
 * Application-wide services for view models: exit, running actions through the context (plain or
 * awaited), opening links, showing the main window, the clipboard, and callbacks for the main
 * window's load and close.
 */
using System;
using System.Threading.Tasks;

namespace FanControl.Domain
{
    public interface IApplicationContext
    {
        bool IsExiting { get; }

        void Exit();

        void Invoke(Action action);

        Task InvokeAsync(Action action);

        Task InvokeAsync(Func<Task> action);

        void OpenURL(string url);

        void ShowMainWindow();

        void SetClipboard(string text);

        IDisposable SubscribeToMainWindow(Action onLoaded, Action onClosed);
    }
}
