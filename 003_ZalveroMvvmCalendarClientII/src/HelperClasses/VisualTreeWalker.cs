using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Zalvero.Mvvm.Calendar.ClientII.HelperClasses
{
    /// <summary>
    /// Searches the visual tree through VisualTreeHelper, so it finds only elements whose visuals
    /// already exist, such as loaded controls and applied templates.
    /// </summary>
    public static class VisualTreeWalker
    {
        /// <summary>
        /// Finds the first child of a DependencyObject element in the visual tree with the name specified.
        /// </summary>
        /// <param name="name">The name of the child element to search for.</param>
        /// <param name="reference">The dependency object from which to search the visual tree.</param>
        /// <returns>A FrameworkElement representing the child matching the name specified.</returns>
        public static FrameworkElement FindName(string name, DependencyObject reference)
        {
            return FindName<FrameworkElement>(name, reference);
        }

        /// <summary>
        /// Finds the first child of a DependencyObject element in the visual tree with the name specified.
        /// </summary>
        /// <param name="name">The name of the child element to search for.</param>
        /// <param name="reference">The dependency object from which to search the visual tree.</param>
        /// <returns>An object representing the child matching the name specified.</returns>
        public static T FindName<T>(string name, DependencyObject reference) where T : FrameworkElement
        {
            if (string.IsNullOrEmpty(name)) 
            {
                // An empty name is rejected with the same exception as null.
                throw new ArgumentNullException("name");
            }

            if (reference == null) 
            {
                throw new ArgumentNullException("reference");
            }

            return FindNameInternal<T>(name, reference);
        }

        /// <summary>
        /// Internal recursive function to find the first child of a DependencyObject element in the visual tree with the name specified.
        /// </summary>
        private static T FindNameInternal<T>(string name, DependencyObject reference) where T : FrameworkElement
        {
            // Depth-first search. Each child is checked, then its whole subtree is searched before
            // the next sibling, so the first match in that order wins even if it is not the
            // shallowest.
            foreach (DependencyObject child in GetChildren(reference)) 
            {
                // A child of another type is never returned, but its subtree is still searched.
                T frameworkElement = child as T;

                if (frameworkElement != null && frameworkElement.Name == name)
                {
                    return frameworkElement;
                }

                frameworkElement = FindNameInternal<T>(name, child);

                if (frameworkElement != null) 
                {
                    return frameworkElement;
                }
            }

            // Returns null when nothing matches, so callers must check the result.
            return default(T);
        }

        /// <summary>
        /// Returns a collection of child elements for the specified reference or an empty collection if none are found. 
        /// </summary>
        private static IEnumerable<DependencyObject> GetChildren(DependencyObject reference)
        {
            // The child count is read once, when enumeration starts.
            int count = VisualTreeHelper.GetChildrenCount(reference);

            for (int i = 0; i < count; i++) 
            {
                yield return VisualTreeHelper.GetChild(reference, i);
            }
        }
    }
}
