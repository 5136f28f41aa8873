// Stand-in for the material design theme library: keeps the current theme and writes its brushes into the application resources.
using System.Windows;
using System.Windows.Media;
using MaterialDesignColors;

namespace MaterialDesignThemes.Wpf
{
    public class PaletteHelper
    {
        private static ITheme _theme = CreateDefaultTheme();

        /// <summary>
        /// The theme is held in a static field shared by every PaletteHelper. The library's
        /// GetTheme reads the theme back from the application resources instead.
        /// </summary>
        public ITheme GetTheme() => _theme;

        public void SetTheme(ITheme theme)
        {
            _theme = theme;
            var application = Application.Current;
            application?.Dispatcher.Invoke(() => WriteBrushes(application.Resources, theme));
        }

        /// <summary>
        /// Only five brushes are written here. The library's SetTheme also writes the light and
        /// dark hue brushes and their foreground brushes.
        /// </summary>
        private static void WriteBrushes(ResourceDictionary resources, ITheme theme)
        {
            resources["PrimaryHueMidBrush"] = CreateBrush(theme.PrimaryMid.Color);
            resources["PrimaryHueMidForegroundBrush"] = CreateBrush(GetForeground(theme.PrimaryMid));
            resources["SecondaryHueMidBrush"] = CreateBrush(theme.SecondaryMid.Color);
            resources["MaterialDesignPaper"] = CreateBrush(theme.Paper);
            resources["MaterialDesignBody"] = CreateBrush(theme.Body);
        }

        private static SolidColorBrush CreateBrush(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        // A pair without a foreground gets black or white, whichever reads better on it.
        private static Color GetForeground(ColorPair pair)
        {
            var color = pair.Color;
            return pair.ForegroundColor ?? (0.299 * color.R + 0.587 * color.G + 0.114 * color.B > 150 ? Colors.Black : Colors.White);
        }

        private static ITheme CreateDefaultTheme()
        {
            var theme = new Theme
            {
                PrimaryLight = new ColorPair(Color.FromRgb(0x79, 0x86, 0xCB), Colors.Black),
                PrimaryMid = new ColorPair(Color.FromRgb(0x3F, 0x51, 0xB5), Colors.White),
                PrimaryDark = new ColorPair(Color.FromRgb(0x30, 0x3F, 0x9F), Colors.White),
                SecondaryLight = new ColorPair(Color.FromRgb(0x64, 0xFF, 0xDA), Colors.Black),
                SecondaryMid = new ColorPair(Color.FromRgb(0x1D, 0xE9, 0xB6), Colors.Black),
                SecondaryDark = new ColorPair(Color.FromRgb(0x00, 0xBF, 0xA5), Colors.Black)
            };
            theme.SetBaseTheme(Theme.Light);
            return theme;
        }
    }
}
