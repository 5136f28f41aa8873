// Stand-in for the plug-in interface library: a plug-in that supplies sensors.
namespace FanControl.Plugins
{
    public interface IPlugin
    {
        string Name { get; }

        void Initialize();

        void Load(IPluginSensorsContainer container);

        void Close();
    }
}
