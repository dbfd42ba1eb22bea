// Stand-in for the tree-control library's ViewModelBase, written from its callers (Person in
// MainViewModel.cs, DataItem). It uses no WPF type: the tests compile it on net10.0.
using System.ComponentModel;

namespace Telerik.Windows.Controls
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
