// Stand-in for the plug-in interface library: a sensor supplied by a plug-in.
namespace FanControl.Plugins
{
    public interface IPluginSensor
    {
        string Id { get; }

        string Name { get; }

        float? Value { get; }

        void Update();
    }
}
