// Stand-in for the LibreHardwareMonitor library: a stable path such as /lpc/nct6798d/0/fan/0.
namespace LibreHardwareMonitor.Hardware
{
    public class Identifier
    {
        private readonly string _path;

        internal Identifier(string path)
        {
            _path = path;
        }

        public override string ToString()
        {
            return _path;
        }
    }
}
