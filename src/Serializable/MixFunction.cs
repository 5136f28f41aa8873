namespace FanControl.Serializable
{
    // Saved as integers: append new members, never reorder.
    public enum MixFunction
    {
        Max,
        Min,
        Sum,
        Average,
        Subtract
    }
}
