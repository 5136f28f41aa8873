// Stand-in for the drag-and-drop library: the item picked up from an ItemsControl.
using System.Collections;
using System.Windows.Controls;

namespace GongSolutions.Wpf.DragDrop
{
    internal class DragInfo : IDragInfo
    {
        public DragInfo(ItemsControl visualSource, IEnumerable sourceCollection, int sourceIndex, object sourceItem)
        {
            VisualSource = visualSource;
            SourceCollection = sourceCollection;
            SourceIndex = sourceIndex;
            SourceItem = sourceItem;
        }

        public ItemsControl VisualSource { get; }
        public IEnumerable SourceCollection { get; }
        public int SourceIndex { get; }
        public object SourceItem { get; }
    }
}
