// Stand-in for the tree-control library's tree, written from its callers (MainWindow.xaml and
// MainWindow.xaml.cs, TreeViewModel.cs). While IsDragDropEnabled is true and the left button is
// held, the item under the pointer gets its DropPosition, DragInfoEvent is raised on the tree and
// the cue that its handlers leave is shown beside the pointer. It moves no items.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.DragDrop;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public enum DropPosition { Before, Inside, After }

    public class RadTreeViewDragEndedEventArgs : RoutedEventArgs
    {
    }

    public class RadTreeView : TreeView
    {
        private readonly Popup dragCue = new Popup { Placement = PlacementMode.Relative, AllowsTransparency = true };

        public bool IsDragDropEnabled { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this.IsDragDropEnabled || e.LeftButton != MouseButtonState.Pressed)
            {
                this.dragCue.IsOpen = false;
                return;
            }

            DependencyObject element = e.OriginalSource as DependencyObject;
            while (element != null && !(element is RadTreeViewItem))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : null;
            }
            RadTreeViewItem item = element as RadTreeViewItem;
            if (item == null)
            {
                return;
            }

            // The item's own row is its header; its ActualHeight would take in its children too.
            FrameworkElement header = item.Template.FindName("PART_Header", item) as FrameworkElement ?? item;
            double y = e.GetPosition(header).Y;
            item.DropPosition = y < header.ActualHeight / 3 ? DropPosition.Before
                : y > header.ActualHeight * 2 / 3 ? DropPosition.After : DropPosition.Inside;

            DragDropEventArgs args = new DragDropEventArgs(RadDragAndDropManager.DragInfoEvent, this);
            args.Options.Destination = item;
            this.RaiseEvent(args);

            Point pointer = e.GetPosition(this);
            this.dragCue.PlacementTarget = this;
            this.dragCue.HorizontalOffset = pointer.X + 12;
            this.dragCue.VerticalOffset = pointer.Y + 12;
            this.dragCue.Child = args.Options.DragCue as UIElement;
            this.dragCue.IsOpen = this.dragCue.Child != null;
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            this.dragCue.IsOpen = false;
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
        public DropPosition DropPosition { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }
}
