// Stand-in for the material design theme library: a theme and the two base themes.
using System.Windows.Media;
using MaterialDesignColors;

namespace MaterialDesignThemes.Wpf
{
    public class Theme : ITheme
    {
        /// <summary>
        /// Base themes here carry only paper and body colours. The library's base themes define
        /// many more surface and text colours.
        /// </summary>
        public static IBaseTheme Light { get; } = new BaseTheme(Color.FromRgb(0xFA, 0xFA, 0xFA), Color.FromArgb(0xDD, 0x00, 0x00, 0x00));
        public static IBaseTheme Dark { get; } = new BaseTheme(Color.FromRgb(0x30, 0x30, 0x30), Colors.White);

        public ColorPair PrimaryLight { get; set; }
        public ColorPair PrimaryMid { get; set; }
        public ColorPair PrimaryDark { get; set; }
        public ColorPair SecondaryLight { get; set; }
        public ColorPair SecondaryMid { get; set; }
        public ColorPair SecondaryDark { get; set; }
        public Color Paper { get; set; }
        public Color Body { get; set; }
    }
}
