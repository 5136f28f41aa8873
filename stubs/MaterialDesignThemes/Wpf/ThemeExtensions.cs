// Stand-in for the material design theme library: switching a theme's base.
namespace MaterialDesignThemes.Wpf
{
    public static class ThemeExtensions
    {
        public static void SetBaseTheme(this ITheme theme, IBaseTheme baseTheme)
        {
            theme.Paper = baseTheme.Paper;
            theme.Body = baseTheme.Body;
        }
    }
}
