// Stand-in for the material design colour library: a colour with the foreground colour shown on it.
using System.Windows.Media;

namespace MaterialDesignColors
{
    public readonly struct ColorPair
    {
        public ColorPair(Color color, Color? foreground)
        {
            Color = color;
            ForegroundColor = foreground;
        }

        public Color Color { get; }
        public Color? ForegroundColor { get; }
    }
}
