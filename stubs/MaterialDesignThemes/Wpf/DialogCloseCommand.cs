// Stand-in for the material design theme library: the command that closes the open dialog.
using System;
using System.Windows;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    public class DialogCloseCommand : ICommand
    {
        internal DialogCloseCommand()
        {
        }

        public event EventHandler? CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter) => Execute(parameter, null);

        // Only one dialog is open at a time, so the target is not needed to find it; callable from any thread.
        public void Execute(object? parameter, IInputElement? target) => DialogHost.CloseOpenDialog(parameter);
    }
}
