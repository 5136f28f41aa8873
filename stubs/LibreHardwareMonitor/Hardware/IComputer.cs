// Stand-in for the LibreHardwareMonitor library: the root of the simulated hardware tree.
using System.Collections.Generic;

namespace LibreHardwareMonitor.Hardware
{
    public interface IComputer : IElement
    {
        IList<IHardware> Hardware { get; }

        string GetReport();
    }
}
