// Stand-in for the drag-and-drop library: the item being dragged and where it came from.
using System.Collections;

namespace GongSolutions.Wpf.DragDrop
{
    public interface IDragInfo
    {
        IEnumerable SourceCollection { get; }
        int SourceIndex { get; }
        object SourceItem { get; }
    }
}
