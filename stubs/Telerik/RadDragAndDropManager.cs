// Stand-in for the tree-control library's drag events, written from their callers
// (MainWindow.xaml.cs) and raised by the stand-in RadTreeView.
using System;
using System.Windows;

namespace Telerik.Windows.Controls.DragDrop
{
    public static class RadDragAndDropManager
    {
        public static readonly RoutedEvent DragInfoEvent = EventManager.RegisterRoutedEvent(
            "DragInfo", RoutingStrategy.Bubble, typeof(EventHandler<DragDropEventArgs>), typeof(RadDragAndDropManager));
    }

    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
            this.Options = new DragDropOptions();
        }

        public DragDropOptions Options { get; private set; }
    }

    public class DragDropOptions
    {
        public object Destination { get; set; }

        public object DragCue { get; set; }
    }
}
