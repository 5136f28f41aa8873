// Stand-in for the material design theme library: background and text colour of a base theme.
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    internal class BaseTheme : IBaseTheme
    {
        public BaseTheme(Color paper, Color body)
        {
            Paper = paper;
            Body = body;
        }

        public Color Paper { get; }
        public Color Body { get; }
    }
}
