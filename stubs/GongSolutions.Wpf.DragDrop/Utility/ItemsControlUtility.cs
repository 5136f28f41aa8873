// Stand-in for the drag-and-drop library: finds item containers and drop positions in an ItemsControl.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop.Utility
{
    internal static class ItemsControlUtility
    {
        public static FrameworkElement? GetItemContainer(ItemsControl itemsControl, object? originalSource)
        {
            var element = originalSource as DependencyObject;
            while (element != null && element is not Visual)
            {
                element = LogicalTreeHelper.GetParent(element);
            }
            return element == null ? null : ItemsControl.ContainerFromElement(itemsControl, element) as FrameworkElement;
        }

        // Whether the position lies in the half of the container that comes later in the panel's flow.
        public static bool IsInLatterHalf(FrameworkElement container, Point position)
        {
            var horizontal = VisualTreeHelper.GetParent(container) is WrapPanel panel && panel.Orientation == Orientation.Horizontal;
            return horizontal ? position.X > container.ActualWidth / 2 : position.Y > container.ActualHeight / 2;
        }
    }
}
