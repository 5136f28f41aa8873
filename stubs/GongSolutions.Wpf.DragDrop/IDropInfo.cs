// Stand-in for the drag-and-drop library: where a dragged item would land, and the effect the handler allows.
using System.Collections;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    public interface IDropInfo
    {
        IDragInfo DragInfo { get; }
        IEnumerable TargetCollection { get; }
        int InsertIndex { get; }
        bool IsSameDragDropContextAsSource { get; }
        DragDropEffects Effects { get; set; }
    }
}
