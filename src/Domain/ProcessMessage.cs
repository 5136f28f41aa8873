/*
 * Named messages for the process; ShowMainWindow is the only one.
 */
namespace FanControl.Domain
{
    public enum ProcessMessage
    {
        ShowMainWindow
    }
}
