// Stand-in for the LibreHardwareMonitor library: a simulated sensor; Control is set only on fan controls.
namespace LibreHardwareMonitor.Hardware
{
    public interface ISensor
    {
        string Name { get; }

        Identifier Identifier { get; }

        SensorType SensorType { get; }

        float? Value { get; }

        IHardware Hardware { get; }

        IControl Control { get; }
    }
}
