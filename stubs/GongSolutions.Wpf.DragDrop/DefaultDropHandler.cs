// Stand-in for the drag-and-drop library: inserts the dragged item into the target list.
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

        // Inserts the dragged item; the caller's handler takes the original out of its list.
        public virtual void Drop(IDropInfo dropInfo)
        {
            if (dropInfo.TargetCollection is IList target)
            {
                target.Insert(Math.Clamp(dropInfo.InsertIndex, 0, target.Count), dropInfo.DragInfo.SourceItem);
            }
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
