// Stand-in for the LibreHardwareMonitor library: sensor parameter (the simulation has none).
namespace LibreHardwareMonitor.Hardware
{
    public interface IParameter : IElement
    {
    }
}
