// Stand-in for the drag-and-drop library: attached properties that let the items of ItemsControls be dragged to a new place.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GongSolutions.Wpf.DragDrop.Utility;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached(
            "DropHandler", typeof(IDropTarget), typeof(DragDrop), new PropertyMetadata(null));

        private const string DataFormat = "GongSolutions.Wpf.DragDrop.DragInfo";
        private static DragInfo? _pendingDrag;
        private static Point _dragStart;

        public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);

        public static IDropTarget? GetDropHandler(UIElement element) => (IDropTarget?)element.GetValue(DropHandlerProperty);

        public static void SetDropHandler(UIElement element, IDropTarget? value) => element.SetValue(DropHandlerProperty, value);

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ItemsControl itemsControl)
            {
                return;
            }
            itemsControl.PreviewMouseLeftButtonDown -= OnSourceMouseDown;
            itemsControl.PreviewMouseMove -= OnSourceMouseMove;
            if ((bool)e.NewValue)
            {
                itemsControl.PreviewMouseLeftButtonDown += OnSourceMouseDown;
                itemsControl.PreviewMouseMove += OnSourceMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ItemsControl itemsControl)
            {
                return;
            }
            itemsControl.AllowDrop = (bool)e.NewValue;
            itemsControl.PreviewDragEnter -= OnTargetDragOver;
            itemsControl.PreviewDragOver -= OnTargetDragOver;
            itemsControl.PreviewDrop -= OnTargetDrop;
            if ((bool)e.NewValue)
            {
                itemsControl.PreviewDragEnter += OnTargetDragOver;
                itemsControl.PreviewDragOver += OnTargetDragOver;
                itemsControl.PreviewDrop += OnTargetDrop;
            }
        }

        private static void OnSourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            var container = ItemsControlUtility.GetItemContainer(itemsControl, e.OriginalSource);
            _pendingDrag = container == null ? null : new DragInfo(itemsControl, itemsControl.ItemsSource ?? itemsControl.Items,
                itemsControl.ItemContainerGenerator.IndexFromContainer(container), itemsControl.ItemContainerGenerator.ItemFromContainer(container));
            _dragStart = e.GetPosition(itemsControl);
        }

        // The drag starts once the mouse has moved far enough, unless a control inside the item took the mouse (a button, slider or text box).
        private static void OnSourceMouseMove(object sender, MouseEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            if (_pendingDrag == null || _pendingDrag.VisualSource != itemsControl)
            {
                return;
            }
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                _pendingDrag = null;
                return;
            }
            var offset = e.GetPosition(itemsControl) - _dragStart;
            if (Mouse.Captured != null
                || (Math.Abs(offset.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(offset.Y) < SystemParameters.MinimumVerticalDragDistance))
            {
                return;
            }
            var dragInfo = _pendingDrag;
            _pendingDrag = null;
            System.Windows.DragDrop.DoDragDrop(itemsControl, new DataObject(DataFormat, dragInfo), DragDropEffects.Move | DragDropEffects.Copy);
        }

        private static void OnTargetDragOver(object sender, DragEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            var dropInfo = CreateDropInfo(itemsControl, e);
            if (dropInfo == null)
            {
                return;
            }
            // This stub calls the attached DropHandler as it is, so with none set this call meets
            // null; the library falls back to its DefaultDropHandler when no handler is attached.
            GetDropHandler(itemsControl).DragOver(dropInfo);
            e.Effects = dropInfo.Effects;
            e.Handled = true;
        }

        private static void OnTargetDrop(object sender, DragEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            var dropInfo = CreateDropInfo(itemsControl, e);
            if (dropInfo == null)
            {
                return;
            }
            var handler = GetDropHandler(itemsControl);
            handler.DragOver(dropInfo);
            if (dropInfo.Effects != DragDropEffects.None)
            {
                handler.Drop(dropInfo);
            }
            e.Effects = dropInfo.Effects;
            e.Handled = true;
        }

        // Dropping on the later half of an item inserts after it; dropping beside all items appends.
        private static DropInfo? CreateDropInfo(ItemsControl itemsControl, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormat) is not DragInfo dragInfo)
            {
                return null;
            }
            var insertIndex = itemsControl.Items.Count;
            var container = ItemsControlUtility.GetItemContainer(itemsControl, e.OriginalSource);
            if (container != null)
            {
                insertIndex = itemsControl.ItemContainerGenerator.IndexFromContainer(container);
                if (ItemsControlUtility.IsInLatterHalf(container, e.GetPosition(container)))
                {
                    insertIndex++;
                }
            }
            return new DropInfo(dragInfo, itemsControl.ItemsSource ?? itemsControl.Items, insertIndex, dragInfo.VisualSource == itemsControl);
        }
    }
}
