// Stand-in for the material design theme library: one open dialog, closed at most once.
using System.Threading.Tasks;

namespace MaterialDesignThemes.Wpf
{
    public class DialogSession
    {
        private readonly DialogHost _host;

        internal DialogSession(DialogHost host, DialogClosingEventHandler? closing)
        {
            _host = host;
            Closing = closing;
        }

        public bool IsEnded { get; internal set; }

        internal DialogClosingEventHandler? Closing { get; }

        internal TaskCompletionSource<object?> Result { get; } = new TaskCompletionSource<object?>(TaskCreationOptions.RunContinuationsAsynchronously);

        public void Close(object? parameter) => _host.CloseSession(this, parameter);
    }
}
