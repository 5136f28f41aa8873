/*
 * A gate with a response time and hysteresis value: Trigger is given each new reading, and Reset
 * clears the gate.
 */
namespace FanControl.ViewModels.Utilities
{
    public interface IHysteresis
    {
        int ResponseTime { get; set; }

        double HysteresisValue { get; set; }

        bool Trigger(float currentValue, bool forceTrigger = false);

        void Reset();
    }
}
