// Stand-in for the LibreHardwareMonitor library: the duty setting of a simulated fan header.
namespace LibreHardwareMonitor.Hardware
{
    public interface IControl
    {
        Identifier Identifier { get; }

        void SetSoftware(float value);

        void SetDefault();
    }
}
