/*
 * A saved sensor whose value is read from the file in FileName.
 */
namespace FanControl.Serializable.Interfaces
{
    public interface IFileSensor : ISensorSource
    {
        string FileName { get; }
    }
}
