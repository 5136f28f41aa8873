// Stand-in for the material design theme library: a queue of short messages for a snackbar.
namespace MaterialDesignThemes.Wpf
{
    public interface ISnackbarMessageQueue
    {
        void Enqueue(object content);
        void Enqueue(object content, bool neverConsiderToBeDuplicate);
    }
}
