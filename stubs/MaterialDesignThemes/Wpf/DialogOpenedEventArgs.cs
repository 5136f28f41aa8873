// Stand-in for the material design theme library: the session of a dialog that was just shown.
using System;

namespace MaterialDesignThemes.Wpf
{
    public class DialogOpenedEventArgs : EventArgs
    {
        internal DialogOpenedEventArgs(DialogSession session)
        {
            Session = session;
        }

        public DialogSession Session { get; }
    }
}
