// Stand-in for the LibreHardwareMonitor library: a simulated hardware device.
namespace LibreHardwareMonitor.Hardware
{
    public interface IHardware
    {
        string Name { get; }

        Identifier Identifier { get; }

        HardwareType HardwareType { get; }

        IHardware[] SubHardware { get; }

        ISensor[] Sensors { get; }

        void Update();

        void Accept(IVisitor visitor);
    }
}
