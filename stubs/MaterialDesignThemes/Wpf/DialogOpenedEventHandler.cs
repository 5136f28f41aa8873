// Stand-in for the material design theme library: called once a dialog is shown.
namespace MaterialDesignThemes.Wpf
{
    public delegate void DialogOpenedEventHandler(object? sender, DialogOpenedEventArgs eventArgs);
}
