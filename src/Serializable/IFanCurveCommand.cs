/*
 * A fan curve that yields a control's command value through GetCommand.
 */
namespace FanControl.Serializable
{
    public interface IFanCurveCommand : IFanCurve
    {
        float GetCommand();
    }
}
