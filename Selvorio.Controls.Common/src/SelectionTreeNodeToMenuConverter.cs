using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Turns a tree of SelectionTreeNodes into a WPF context menu whose leaves call back with their
    /// value.
    /// </summary>
    public static class SelectionTreeNodeToMenuConverter<T>
    {
        public static ContextMenu Menuize(IEnumerable<SelectionTreeNode<T>> nodes, Action<T> selected)
        {
            var menu = new ContextMenu();
            foreach (var node in nodes)
                menu.Items.Add(MakeItem(node, selected));
            return menu;
        }

        private static MenuItem MakeItem(SelectionTreeNode<T> node, Action<T> selected)
        {
            var item = new MenuItem { Header = node.Name };
            // A node with children gets no Click handler, so only leaves report a value; a
            // parent's Value is never passed to selected.
            if (node.HasChildren)
            {
                foreach (var child in node.Children)
                    item.Items.Add(MakeItem(child, selected));
            }
            else
            {
                // Each handler captures its own node.
                item.Click += (sender, e) => selected(node.Value);
            }
            return item;
        }
    }
}
