// Stand-in for the LibreHardwareMonitor library: the root of the simulated hardware tree.
namespace LibreHardwareMonitor.Hardware
{
    public interface IComputer : IElement
    {
    }
}
