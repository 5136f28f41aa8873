// Stand-in for the drag-and-drop library: a drop position in an ItemsControl.
using System.Collections;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    internal class DropInfo : IDropInfo
    {
        public DropInfo(IDragInfo dragInfo, IEnumerable targetCollection, int insertIndex, bool isSameDragDropContextAsSource)
        {
            DragInfo = dragInfo;
            TargetCollection = targetCollection;
            InsertIndex = insertIndex;
            IsSameDragDropContextAsSource = isSameDragDropContextAsSource;
        }

        public IDragInfo DragInfo { get; }
        public IEnumerable TargetCollection { get; }
        public int InsertIndex { get; }
        public bool IsSameDragDropContextAsSource { get; }
        public DragDropEffects Effects { get; set; } = DragDropEffects.None;
    }
}
