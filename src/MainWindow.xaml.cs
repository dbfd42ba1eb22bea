/*
 * Fills a Telerik tree view with a generated three-level sample hierarchy and swaps in a templated
 * drag cue when an item is dragged to a spot before or after another item. The constructor wires
 * both up after InitializeComponent, which must run first so that ExplorerTree and the window
 * resources exist.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;

namespace TreeViewTest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            this.ExplorerTree.ItemsSource = this.GenerateTree();

            // handledEventsToo is true so OnDragInfo still runs after the tree view has already
            // marked the drag info event handled.
            this.ExplorerTree.AddHandler(RadDragAndDropManager.DragInfoEvent, new EventHandler<DragDropEventArgs>(this.OnDragInfo), handledEventsToo: true);
            this.ExplorerTree.AddHandler(RadTreeView.MouseLeftButtonDownEvent, new MouseButtonEventHandler(this.ExplorerTree_MouseLeftButtonDown), true);
        }

        private void OnDragInfo(object sender, DragDropEventArgs e)
        {
            // Destination is the item under the pointer. A drop inside an item, or over no item,
            // keeps the default cue.
            var treeViewItem = e.Options.Destination as RadTreeViewItem;

            if (treeViewItem != null && (treeViewItem.DropPosition == DropPosition.Before || treeViewItem.DropPosition == DropPosition.After))
            {
                ContentControl cue = new ContentControl();
                cue.Content = treeViewItem.DataContext;
                // The as cast yields null if DragCueTemplate is missing or is not a DataTemplate.
                cue.ContentTemplate = this.Resources["DragCueTemplate"] as DataTemplate;

                e.Options.DragCue = cue;
            }
        }

        private ObservableCollection<DataItem> GenerateTree()
        {
            ObservableCollection<DataItem> items = new ObservableCollection<DataItem>();

            // Three roots, each with three children, each with three leaves, make 3 + 9 + 27 = 39
            // items. For example, i=1, x=2, y=0 gives "Item 1.2.0". Only the root items set
            // IsChecked.
            for (int i = 0; i < 3; i++)
            {
                DataItem firstDataItem = new DataItem() { Name = string.Format("Item {0}", i),  IsChecked = true  };
                
                for (int x = 0; x < 3; x++)
                {
                    DataItem secondDataItem = new DataItem() { Name = string.Format("Item {0}.{1}", i, x)  };
                    
                    for (int y = 0; y < 3; y++)
                    {
                        DataItem thirdDataItem = new DataItem() { Name = string.Format("Item {0}.{1}.{2}", i, x, y) };
                        secondDataItem.Children.Add(thirdDataItem);
                    }
                    
                    firstDataItem.Children.Add(secondDataItem); 
                }

                items.Add(firstDataItem);
            }

            return items;
        }


        private void ExplorerTree_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

    
    }
}
