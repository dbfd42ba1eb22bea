/*
 * Builds an in-memory two-level tree of Person nodes and a command that deletes a node and moves
 * the selection to a neighbouring node. Each node stores a back-reference to whatever holds it,
 * and DeleteCommand uses that reference to find the list to remove the node from. Name, Select,
 * Expand and EditMode raise change notifications through ViewModelBase. Persons, Children, Parent
 * and DeleteCommand raise none.
 */
using System;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using System.Windows.Input;

namespace TreeViewTest
{
    class MainViewModel:ViewModelBase
    {
        public MainViewModel()
        {
            Persons = GenerateTree();
            DeleteCommand = new DeleteCommand();
        }

        ICommand _deletecommand;
        public ICommand DeleteCommand
        {
            get { return _deletecommand;}
            set{_deletecommand = value;}
        }
        

        ObservableCollection<Person> _persons;
        public ObservableCollection<Person> Persons
        {
            get { return _persons; }
            set { _persons = value; }
        }


        ObservableCollection<Person> GenerateTree()
        {
            var results = new ObservableCollection<Person>();
            for (int i = 0; i < 10; i++)
            {
                // A root's Parent is the results collection itself, not a Person, and
                // DeleteCommand tells roots from children by that type. i % 7 == 0 holds only for
                // i = 0 and 7, so Item 0 and Item 7 start out selected, expanded and in edit mode.
                var item = new Person
                {
                    Name = string.Format("Item {0}", i),
                    Select = i % 7 == 0,
                    Expand = i % 7 == 0,
                    EditMode = i % 7 == 0,
                    Parent = results
                };
                for (int j = 0; j < 3; j++)
                {
                    // A child's Parent is its Person, and its three flags keep their default of
                    // false.
                    var child = new Person
                    {
                        Name = string.Format("Item {0}.{1}", i, j),
                        Parent = item

                    };
                    item.Children.Add(child);

                }
                results.Add(item);
            }
            return results;
        }


    }

    class Person : ViewModelBase
    {
        public Person()
        {
            Children = new ObservableCollection<Person>();
        }
        /// <summary>
        /// Typed object because it holds either an ObservableCollection&lt;Person&gt; for a root or
        /// a Person for a child.
        /// </summary>
        object _parent;
        ObservableCollection<Person> _children;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public ObservableCollection<Person> Children
        {
            get { return _children; }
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

        bool _select;
        public bool Select
        {
            get { return _select; }
            set
            {
                _select = value;
                OnPropertyChanged("Select");
            }
        }

        bool _expand;
        public bool Expand
        {
            get { return _expand; }
            set
            {
                _expand = value;
                OnPropertyChanged("Expand");
            }
        }


        bool _editmode;
        public bool EditMode
        {
            get { return _editmode; }
            set
            {
                _editmode = value;
                OnPropertyChanged("EditMode");
            }
        }

        


    }


    class DeleteCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Never raised, and since CanExecute always returns true, the command stays enabled.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Only Person arguments are handled, and any other parameter, including null, does
            // nothing.
            if (parameter is Person item)
            {
                object parent = item.Parent;

                if (parent is ObservableCollection<Person> roots)
                {
                    // For example, deleting Item 3 from ten roots gives index 3 and leaves nine,
                    // so Item 2 is selected. Deleting Item 0 takes the else branch and selects
                    // Item 1, which has shifted to index 0. If the list becomes empty, nothing is
                    // selected. Only Select = true is set, and no other item's flag is cleared.
                    int index = roots.IndexOf(item);
                    roots.RemoveAt(index);
                    if (index >= 1 && roots.Count >= 1)
                    {
                        roots[index - 1].Select = true;
                    }
                    else if (index == 0 && roots.Count > 0)
                    {
                        roots[0].Select = true;
                    }
                }
                else if (parent is Person parentPerson)
                {
                    int index = parentPerson.Children.IndexOf(item);
                    parentPerson.Children.RemoveAt(index);

                    // The same rule applies within a parent's Children. Deleting Item 4.0 selects
                    // Item 4.1, while deleting a last remaining child selects nothing, not even
                    // its parent.
                    if (index >= 1 && parentPerson.Children.Count >= 1)
                    {
                        parentPerson.Children[index - 1].Select = true;
                    }
                    else if (index == 0 && parentPerson.Children.Count > 0)
                    {
                        parentPerson.Children[0].Select = true;
                    }
                }
            }
        }
    }
}
