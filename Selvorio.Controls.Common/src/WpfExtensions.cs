/*
 * Extension helpers for WPF trees: depth-first searches down the visual tree, walks up the visual
 * or logical tree, the nesting depth of a TreeViewItem, and two-way lookups between TreeView items
 * and their containers. The lookups descend through each level's own ItemContainerGenerator. Each
 * tree search counts the starting element itself as a candidate and returns null or an empty
 * result when nothing matches.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
    public static class WpfExtensions
    {
        public static bool IsShowingAsDialog(this Window window)
        {
        	// Reads the non-public _showingAsDialog instance field of Window through reflection.
        	return (bool)typeof(Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.Instance |
        	                                           System.Reflection.BindingFlags.NonPublic).GetValue(window);
        }

        public static T FindVisualChild<T>(this DependencyObject element)
			where T : DependencyObject
		{
			// Pre-order depth-first: the element itself is tested before its children, and the
			// first match found in child order is returned.
			if (element is T)
			{
				return (T)element;
			}

			int count = VisualTreeHelper.GetChildrenCount(element);

			for (int i = 0; i < count; i++)
			{
				T resolvedChild = VisualTreeHelper.GetChild(element, i).FindVisualChild<T>();

				if (resolvedChild != null)
				{
					return resolvedChild;
				}
			}

			return default(T);
		}

		public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject element)
			where T : DependencyObject
		{
			// A matching element is returned without searching below it, so for a Grid holding a
			// Border that holds another Border, FindVisualChildren<Border> on the Grid yields only
			// the outer Border.
			if (element is T)
			{
				return new T[] { (T)element };
			}

			int count = VisualTreeHelper.GetChildrenCount(element);
			List<T> children = new List<T>();

			for (int i = 0; i < count; i++)
			{
				children.AddRange(VisualTreeHelper.GetChild(element, i).FindVisualChildren<T>());
			}

			return children;
        }

        public static T FindVisualAncestor<T>(this DependencyObject current)
			where T : DependencyObject
		{
			do
			{
				if (current is T)
				{
					return (T)current;
				}

				current = VisualTreeHelper.GetParent(current);
			}
			while (current != null);

			return default(T);
		}

        public static T FindLogicalAncestor<T>(this DependencyObject current)
            where T : DependencyObject
        {
            do
            {
                if (current is T)
                {
                    return (T)current;
                }

                // Only FrameworkElement.Parent is followed; reaching an element that is not a
                // FrameworkElement ends the walk with no result.
                current = current is FrameworkElement ? ((FrameworkElement)current).Parent : null;
            }
            while (current != null);

            return default(T);
        }

        public static int GetDepth(this TreeViewItem item)
        {
            DependencyObject parent = item;

            while(parent != null)
            {
                // Each step moves up one visual parent until it reaches the nearest TreeViewItem
                // ancestor, whose depth plus one is the answer, so a root-level item is 0 and a
                // grandchild of a root item is 2.
                parent = VisualTreeHelper.GetParent(parent);

                if(parent is TreeViewItem)
                {
                    return GetDepth((TreeViewItem)parent) + 1;
                }
            }

            return 0;
        }

        public static TreeViewItem ContainerFromItem(this TreeView treeView, object item)
        {
            // The TreeView's own generator knows only root-level containers, so a nested item
            // falls through to the level-by-level search.
            TreeViewItem containerThatMightExist = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);

            if (containerThatMightExist != null)
            {
                return containerThatMightExist;
            }
            else
            {
                return ContainerFromItem(treeView.ItemContainerGenerator, treeView.Items, item);
            }
        }

        public static object ItemFromContainer(this TreeView treeView, TreeViewItem container)
        {
            object itemThatMightExist = treeView.ItemContainerGenerator.ItemFromContainer(container);

            // A generator returns UnsetValue for a container it does not own, so both that and
            // null mean not found at this level.
            if (itemThatMightExist != null && itemThatMightExist != DependencyProperty.UnsetValue)
            {
                return itemThatMightExist;
            }
            else
            {
                return ItemFromContainer(treeView.ItemContainerGenerator, treeView.Items, container);
            }
        }

        private static TreeViewItem ContainerFromItem(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, object item)
        {
            foreach (object childItem in itemCollection)
            {
                // The search ends with null at the first sibling whose container has not been
                // generated yet, so siblings after it are not examined.
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(childItem);

                if (parentContainer == null)
                {
                    return null;
                }

                // Each child container's generator is asked directly, then the search recurses
                // into that container's children before moving to the next sibling.
                TreeViewItem containerThatMightExist = (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(item);

                if(containerThatMightExist != null)
                {
                    return containerThatMightExist;
                }
                else 
                {
                    TreeViewItem recursiveCheck = ContainerFromItem(parentContainer.ItemContainerGenerator, parentContainer.Items, item);

                    if(recursiveCheck != null)
                    {
                        return recursiveCheck;
                    }
                }
            }

            return null;
        }

        private static object ItemFromContainer(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, TreeViewItem container)
        {
            foreach (object childItem in itemCollection)
            {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(childItem);

                if (parentContainer == null)
                {
                    return null;
                }

                // Mirrors the container search above, asking each generated level's generator for
                // the item that owns the container.
                object itemThatMightExist = parentContainer.ItemContainerGenerator.ItemFromContainer(container);

                if (itemThatMightExist != null && itemThatMightExist != DependencyProperty.UnsetValue)
                {
                    return itemThatMightExist;
                }
                else
                {
                    object recursiveCheck = ItemFromContainer(parentContainer.ItemContainerGenerator, parentContainer.Items, container);

                    if (recursiveCheck != null)
                    {
                        return recursiveCheck;
                    }
                }
            }

            return null;
        }
    }
}
