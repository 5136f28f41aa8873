// Stand-in for the LibreHardwareMonitor library: the sensor kinds the simulation provides.
namespace LibreHardwareMonitor.Hardware
{
    public enum SensorType
    {
        Temperature,
        Fan,
        Control
    }
}
