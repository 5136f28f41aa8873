/*
 * Disposal detaches the colour-change handler and clears _setter.
 */
namespace FanControl.ViewModels
{
    public partial class WindowSettingsViewModel
    {
        public void Dispose()
        {
            _uiSettings.ColorValuesChanged -= ColorValuesChanged;
            _setter.Clear();
        }
    }
}
