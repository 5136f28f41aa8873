// Stand-in for the plug-in interface library: a plug-in updated once per tick.
namespace FanControl.Plugins
{
    public interface IPlugin2 : IPlugin
    {
        void Update();
    }
}
