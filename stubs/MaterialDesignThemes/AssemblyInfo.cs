// Stand-in for the material design theme library: maps its XAML namespace onto the stand-in controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]
