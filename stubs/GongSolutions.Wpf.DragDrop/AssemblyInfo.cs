// Stand-in for the drag-and-drop library: maps its XAML namespace onto the stand-in attached properties.
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:gong-wpf-dragdrop", "GongSolutions.Wpf.DragDrop")]
