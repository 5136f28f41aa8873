/*
 * Anything refreshed by calling Update.
 */
namespace FanControl.Models
{
    public interface IUpdate
    {
        void Update();
    }
}
