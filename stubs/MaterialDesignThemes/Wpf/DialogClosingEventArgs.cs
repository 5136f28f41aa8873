// Stand-in for the material design theme library: the value a dialog is closed with.
using System;

namespace MaterialDesignThemes.Wpf
{
    public class DialogClosingEventArgs : EventArgs
    {
        internal DialogClosingEventArgs(object? parameter)
        {
            Parameter = parameter;
        }

        public object? Parameter { get; }
    }
}
