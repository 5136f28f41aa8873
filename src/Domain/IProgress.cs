/*
 * The title and text a running dialog task sets to report its progress.
 */
namespace FanControl.Domain
{
    public interface IProgress
    {
        string Text { get; set; }

        string Title { get; set; }
    }
}
