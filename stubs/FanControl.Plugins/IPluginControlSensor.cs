// Stand-in for the plug-in interface library: a fan control supplied by a plug-in.
namespace FanControl.Plugins
{
    public interface IPluginControlSensor : IPluginSensor
    {
        void Set(float val);

        void Reset();
    }
}
