/*
 * A fan curve saved as one fixed percent.
 */
namespace FanControl.Serializable
{
    public interface IFlatFanCurve : IFanCurve
    {
        int Percent { get; }
    }
}
