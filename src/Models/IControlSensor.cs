/*
 * A sensor that can be driven; in LHMControlSensor, Set takes a percent and Reset restores the
 * default.
 */
namespace FanControl.Models
{
    public interface IControlSensor : ISensor
    {
        void Set(float val);

        void Reset();
    }
}
