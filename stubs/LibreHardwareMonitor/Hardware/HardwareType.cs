// Stand-in for the LibreHardwareMonitor library: the device kinds the simulation provides.
namespace LibreHardwareMonitor.Hardware
{
    public enum HardwareType
    {
        Motherboard,
        SuperIO,
        Cpu,
        GpuNvidia,
        Storage
    }
}
