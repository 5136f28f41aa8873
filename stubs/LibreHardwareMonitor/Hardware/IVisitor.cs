// Stand-in for the LibreHardwareMonitor library: visitor over the simulated hardware tree.
namespace LibreHardwareMonitor.Hardware
{
    public interface IVisitor
    {
        void VisitComputer(IComputer computer);

        void VisitHardware(IHardware hardware);
    }
}
