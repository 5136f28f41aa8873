/*
 * Keyed application state saved to and loaded from named config files in CurrentDirectory, plus a
 * separate cache. Components register getters for state or cache under a key and subscribe to a
 * key's loaded value. Whole or per-key saves, change checks, reload and config switching work over
 * those keys, with events when the current file or the list of configs changes.
 */
using System;
using System.Collections.Generic;

namespace FanControl.Domain
{
    public interface IApplicationState
    {
        string CurrentDirectory { get; }

        string CurrentApplicationStateFileName { get; }

        event Action<string> CurrentApplicationStateFileNameChanged;

        event Action<IEnumerable<string>> AvailableConfigsChanged;

        IEnumerable<string> GetAvailableConfigs();

        void DeleteConfig(string config);

        IDisposable AddStateSubscription<T>(string key, Action<T> action);

        IDisposable AddStateRegistration(string key, Func<object> getState);

        IDisposable AddCacheRegistration(string key, Func<object> getState);

        bool ApplicationStateHasChanged(out bool isNew);

        bool ApplicationPartialStateHasChanged(string key, out bool isNew);

        bool SaveAllApplicationState(string fileName = null);

        bool SavePartialApplicationState(string key, string fileName = null);

        bool ReloadApplicationState();

        bool SaveCacheState();

        bool LoadConfig(string fileName);

        IDisposable Hold();

        bool TryLoadApplicationState<T>(string key, out T state);

        bool TryLoadCacheState<T>(string key, out T state);
    }
}
