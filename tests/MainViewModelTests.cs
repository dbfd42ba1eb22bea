/*
 * Checks MainViewModel's Person tree: what a new model builds, and which item DeleteCommand
 * selects after removing one. xUnit creates a class instance per test, so each test starts from
 * its own freshly built model.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace TreeViewTest.Tests
{
    public class MainViewModelTests
    {
        readonly MainViewModel model = new MainViewModel();

        /// <summary>
        /// Counts selected roots and children together; a new model gives 2, from Item 0 and Item
        /// 7.
        /// </summary>
        int SelectedCount()
        {
            return model.Persons.Count(p => p.Select) + model.Persons.Sum(p => p.Children.Count(c => c.Select));
        }

        [Fact]
        public void BuildsTenRootsOfThreeChildrenWithItem0AndItem7Open()
        {
            Assert.Equal(Enumerable.Range(0, 10).Select(i => "Item " + i), model.Persons.Select(p => p.Name));
            foreach (Person root in model.Persons)
            {
                bool open = root.Name == "Item 0" || root.Name == "Item 7";
                // Roots point at the Persons collection itself as Parent.
                Assert.Same(model.Persons, root.Parent);
                Assert.Equal(new[] { open, open, open }, new[] { root.Select, root.Expand, root.EditMode });
                Assert.Equal(new[] { root.Name + ".0", root.Name + ".1", root.Name + ".2" }, root.Children.Select(c => c.Name));
                Assert.All(root.Children, c => Assert.Same(root, c.Parent));
                Assert.All(root.Children, c => Assert.False(c.Select || c.Expand || c.EditMode));
            }
        }

        [Fact]
        public void DeletingAMiddleRootSelectsTheRootBeforeIt()
        {
            // Item 2 is captured before Item 3 is deleted; the recorded list shows that selecting
            // Item 2 raises exactly one notification, for Select.
            Person before = model.Persons[2];
            var changed = new List<string>();
            before.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            model.DeleteCommand.Execute(model.Persons[3]);

            Assert.Equal(new[] { "Item 0", "Item 1", "Item 2", "Item 4" }, model.Persons.Take(4).Select(p => p.Name));
            Assert.Equal(9, model.Persons.Count);
            Assert.True(before.Select);
            Assert.Equal(new[] { "Select" }, changed);
        }

        [Fact]
        public void DeletingAChildSelectsTheChildBeforeIt()
        {
            Person parent = model.Persons[4];

            // Deleting index 2, the last child, selects index 1, the child before it.
            model.DeleteCommand.Execute(parent.Children[2]);

            Assert.Equal(new[] { "Item 4.0", "Item 4.1" }, parent.Children.Select(c => c.Name));
            Assert.True(parent.Children[1].Select);
            Assert.False(parent.Children[0].Select);
        }

        [Fact]
        public void DeletingAFirstItemSelectsTheNewFirst()
        {
            model.DeleteCommand.Execute(model.Persons[0]);
            // Index 3 now holds Item 4 because the list shifted; its first child has no child
            // before it, so the new first, Item 4.1, gets selected.
            Person parent = model.Persons[3];
            model.DeleteCommand.Execute(parent.Children[0]);

            Assert.Equal("Item 1", model.Persons[0].Name);
            Assert.True(model.Persons[0].Select);
            Assert.Equal(new[] { "Item 4.1", "Item 4.2" }, parent.Children.Select(c => c.Name));
            Assert.True(parent.Children[0].Select);
        }

        [Fact]
        public void DeletingALastRemainingChildSelectsNothing()
        {
            Person parent = model.Persons[5];
            // Two direct removals leave only Item 5.2; deleting it selects neither the parent nor
            // anything else, so the count stays at the original 2.
            parent.Children.RemoveAt(0);
            parent.Children.RemoveAt(0);

            model.DeleteCommand.Execute(parent.Children[0]);

            Assert.Empty(parent.Children);
            Assert.False(parent.Select);
            Assert.Equal(2, SelectedCount());
        }

        [Fact]
        public void DeletingNullChangesNothing()
        {
            // A null parameter leaves both levels and the selection untouched.
            model.DeleteCommand.Execute(null);

            Assert.Equal(10, model.Persons.Count);
            Assert.All(model.Persons, p => Assert.Equal(3, p.Children.Count));
            Assert.Equal(2, SelectedCount());
        }
    }
}
