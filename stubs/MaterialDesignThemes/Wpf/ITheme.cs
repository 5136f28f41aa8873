// Stand-in for the material design theme library: the colours of a theme.
using System.Windows.Media;
using MaterialDesignColors;

namespace MaterialDesignThemes.Wpf
{
    public interface ITheme
    {
        ColorPair PrimaryLight { get; set; }
        ColorPair PrimaryMid { get; set; }
        ColorPair PrimaryDark { get; set; }
        ColorPair SecondaryLight { get; set; }
        ColorPair SecondaryMid { get; set; }
        ColorPair SecondaryDark { get; set; }
        Color Paper { get; set; }
        Color Body { get; set; }
    }
}
