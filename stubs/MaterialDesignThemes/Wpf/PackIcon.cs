// Stand-in for the material design theme library: an icon drawn as a single character in the foreground colour.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    public class PackIcon : Control
    {
        public static readonly DependencyProperty KindProperty = DependencyProperty.Register(
            nameof(Kind), typeof(PackIconKind), typeof(PackIcon), new FrameworkPropertyMetadata(default(PackIconKind), FrameworkPropertyMetadataOptions.AffectsRender));

        public PackIconKind Kind
        {
            get => (PackIconKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }

        protected override Size MeasureOverride(Size constraint) => new Size(16, 16);

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ForegroundProperty)
            {
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Draws the icon as one bold character chosen by GetGlyph, in the foreground brush. The
        /// library's PackIcon instead draws each kind from vector path data.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var size = System.Math.Min(ActualWidth, ActualHeight);
            if (size <= 0)
            {
                return;
            }
            var text = new FormattedText(GetGlyph(Kind), CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal), size * 0.8, Foreground,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);
            drawingContext.DrawText(text, new Point((ActualWidth - text.Width) / 2, (ActualHeight - text.Height) / 2));
        }

        private static string GetGlyph(PackIconKind kind) => kind switch
        {
            PackIconKind.Plus => "+",
            PackIconKind.Minus => "\u2212",
            PackIconKind.DeleteOutline => "\u2715",
            PackIconKind.Fan => "\u2724",
            PackIconKind.Settings => "\u2699",
            PackIconKind.Alert or PackIconKind.AlertCircle or PackIconKind.Warning or PackIconKind.Attention => "\u26A0",
            PackIconKind.Error or PackIconKind.ExclamationThick => "!",
            PackIconKind.Help or PackIconKind.HelpCircleOutline or PackIconKind.FileQuestion => "?",
            PackIconKind.Information => "i",
            PackIconKind.Sync or PackIconKind.SyncCircle or PackIconKind.Update => "\u21BB",
            _ => kind.ToString().Substring(0, 1)
        };
    }
}
