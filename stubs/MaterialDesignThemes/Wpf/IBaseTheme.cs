// Stand-in for the material design theme library: the light or dark base of a theme.
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    public interface IBaseTheme
    {
        Color Paper { get; }
        Color Body { get; }
    }
}
