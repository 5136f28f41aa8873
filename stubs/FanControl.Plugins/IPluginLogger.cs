// Stand-in for the plug-in interface library: the app log offered to plug-ins.
namespace FanControl.Plugins
{
    public interface IPluginLogger
    {
        void Log(string message);
    }
}
