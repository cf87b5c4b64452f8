using System.Windows.Controls;

namespace Zalvero.Mvvm.Calendar.ClientII.HelperClasses
{
    /// <summary>
    /// Selects or deselects the tree node that shows an item of the filter tree.
    /// </summary>
    public static class TreeViewExtensions
    {
        public static void SelectItem(this TreeView treeView, object item)
        {
            SetSelected(treeView, item, true);
        }

        public static void DeSelectItem(this TreeView treeView, object item)
        {
            SetSelected(treeView, item, false);
        }

        private static bool SetSelected(ItemsControl parent, object item, bool selected)
        {
            TreeViewItem container = parent.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
            if (container != null)
            {
                container.IsSelected = selected;
                return true;
            }
            foreach (object child in parent.Items)
            {
                ItemsControl childContainer = parent.ItemContainerGenerator.ContainerFromItem(child) as ItemsControl;
                if (childContainer != null && SetSelected(childContainer, item, selected))
                    return true;
            }
            return false;
        }
    }
}
