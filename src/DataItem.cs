/*
 * Tree node view model with a name, a checked flag and child nodes; setting Name or IsChecked
 * raises PropertyChanged through the base class, so bound views refresh.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;

namespace TreeViewTest
{
    class DataItem : ViewModelBase
    {
        public DataItem()
        {
            Children = new ObservableCollection<DataItem>();
        }

        ObservableCollection<DataItem> _children;
        public ObservableCollection<DataItem> Children
        {
            get { return _children; }
            // Replacing the collection raises no notification; only changes inside it are
            // reported, by ObservableCollection.
            set { _children = value; }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        bool _ischecked;
        public bool IsChecked
        {
            get { return _ischecked; }
            set
            {
                _ischecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
    }
}
