/*
 * Direction a value is moving: neutral, up or down.
 */
namespace FanControl.ViewModels.Utilities
{
    public enum Trend
    {
        Neutral,
        Up,
        Down
    }
}
