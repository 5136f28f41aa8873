// Stand-in for the LibreHardwareMonitor library: an element a visitor can walk.
namespace LibreHardwareMonitor.Hardware
{
    public interface IElement
    {
        void Accept(IVisitor visitor);

        void Traverse(IVisitor visitor);
    }
}
