/*
 * Base of every saved fan curve form; the name is all they share.
 */
namespace FanControl.Serializable
{
    public interface IFanCurve
    {
        string Name { get; }
    }
}
