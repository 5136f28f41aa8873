/*
 * A saved sensor that averages a temperature source over a selected time.
 */
namespace FanControl.Serializable.Interfaces
{
    public interface ITimeAverageSensor : ISensorSource
    {
        int SelectedTime { get; }

        ISensorSource SelectedTempSource { get; }
    }
}
