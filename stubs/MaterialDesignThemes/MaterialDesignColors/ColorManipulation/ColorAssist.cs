// Stand-in for the material design colour library: lighter and darker shades of a colour.
using System;
using System.Windows.Media;

namespace MaterialDesignColors.ColorManipulation
{
    public static class ColorAssist
    {
        public static Color Lighten(Color color, int amount) => Blend(color, Colors.White, amount);

        public static Color Darken(Color color, int amount) => Blend(color, Colors.Black, amount);

        // Each step moves 15 % of the way towards the target colour; alpha is kept.
        private static Color Blend(Color color, Color target, int amount)
        {
            var weight = Math.Clamp(amount * 0.15, 0, 1);
            byte Mix(byte from, byte to) => (byte)Math.Round(from + (to - from) * weight);
            return Color.FromArgb(color.A, Mix(color.R, target.R), Mix(color.G, target.G), Mix(color.B, target.B));
        }
    }
}
