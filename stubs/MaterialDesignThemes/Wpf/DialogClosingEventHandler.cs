// Stand-in for the material design theme library: called once when a dialog closes.
namespace MaterialDesignThemes.Wpf
{
    public delegate void DialogClosingEventHandler(object? sender, DialogClosingEventArgs eventArgs);
}
