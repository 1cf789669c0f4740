using System.Collections.Generic;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// One entry of a preset menu: a leaf names a value to pick, a node with children opens a
    /// submenu of them.
    /// </summary>
    public class SelectionTreeNode<T>
    {
        public string Name { get; set; }
        public T Value { get; set; }
        public List<SelectionTreeNode<T>> Children { get; private set; }

        public SelectionTreeNode(string name, T value)
        {
            Name = name;
            Value = value;
            Children = new List<SelectionTreeNode<T>>();
        }

        public bool HasChildren { get { return Children.Count > 0; } }
    }
}
