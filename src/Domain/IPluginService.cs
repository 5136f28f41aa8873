/*
 * Loads the plug-in instances that implement a given plug-in type T.
 */
using FanControl.Plugins;
using System.Collections.Generic;

namespace FanControl.Domain
{
    public interface IPluginService
    {
        IEnumerable<T> LoadPlugins<T>() where T : class, IPlugin;
    }
}
