// Stand-in for the drag-and-drop library: moves or copies the dragged item into the target list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    public class DefaultDropHandler : IDropTarget
    {
        public virtual void DragOver(IDropInfo dropInfo)
        {
            dropInfo.Effects = CanAccept(dropInfo) ? DragDropEffects.Move : DragDropEffects.None;
        }

        // Move takes the item out of its source list first; Copy only inserts it.
        public virtual void Drop(IDropInfo dropInfo)
        {
            if (dropInfo.TargetCollection is not IList target || (dropInfo.Effects != DragDropEffects.Move && dropInfo.Effects != DragDropEffects.Copy))
            {
                return;
            }

            var dragInfo = dropInfo.DragInfo;
            var insertIndex = Math.Clamp(dropInfo.InsertIndex, 0, target.Count);
            if (dropInfo.Effects == DragDropEffects.Move && dragInfo.SourceCollection is IList source)
            {
                source.RemoveAt(dragInfo.SourceIndex);
                if (ReferenceEquals(source, target) && dragInfo.SourceIndex < insertIndex)
                {
                    insertIndex--;
                }
            }
            target.Insert(insertIndex, dragInfo.SourceItem);
        }

        // The target must be a changeable list whose element type fits the dragged item.
        private static bool CanAccept(IDropInfo dropInfo)
        {
            if (dropInfo.TargetCollection is not IList target || target.IsReadOnly || target.IsFixedSize)
            {
                return false;
            }
            var elementType = target.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))?
                .GetGenericArguments()[0];
            return elementType == null || elementType.IsInstanceOfType(dropInfo.DragInfo.SourceItem);
        }
    }
}
