/*
 * Holds a root collection of DataItem objects and exposes a command for
 * RadTreeViewDragEndedEventArgs, which the constructor routes to PreviewDragEnded.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Command;
using Telerik.Windows.Controls;

namespace TreeViewTest
{
    class TreeViewModel
    {
        public TreeViewModel()
        {
            // RootCollection starts empty rather than null. The public setter can replace it, and
            // this class raises no change notification when that happens, so a binding made
            // earlier keeps the old collection.
            RootCollection = new ObservableCollection<DataItem>();

            this.PreviewDragEndedCommand = new RelayCommand<RadTreeViewDragEndedEventArgs>(x => this.PreviewDragEnded(x));
        }

        private ObservableCollection<DataItem> rootCollection;

        public ObservableCollection<DataItem> RootCollection
        {
            get
            {
                return this.rootCollection;
            }
            set
            {
                this.rootCollection = value;
            }
        }

        #region Drag and Drop
        private RelayCommand<RadTreeViewDragEndedEventArgs> previewDragEndedCommand;

        public RelayCommand<RadTreeViewDragEndedEventArgs> PreviewDragEndedCommand
        {
            get
            {
                return this.previewDragEndedCommand;
            }
            // The setter is private, so the command is assigned only in the constructor.
            private set
            {
                this.previewDragEndedCommand = value;
            }
        }
        #endregion

        private void PreviewDragEnded(RadTreeViewDragEndedEventArgs e)
        {
        }

    }
}
