namespace FanControl.Serializable.Interfaces
{
    // Saved as integers: append new members, never reorder.
    public enum SensorMixFunction
    {
        Average,
        Max,
        Min,
        Sum,
        Subtract
    }
}
