using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Month
{
    /// <summary>
    /// General set of helper class and methods that operate on a calendar.
    /// </summary>
    public class Utilities
    {

        /// <summary>
        /// Finds an ancestor visual within a visual tree.
        /// </summary>
        /// <param name="ancestorType">
        /// The type of visual to return.
        /// </param>
        /// <param name="visual">
        /// The visual and root visual tree to search.
        /// </param>
        /// <returns>
        /// Returns the requested ancestor visual object type if found, null otherwise.
        /// </returns>
        public static FrameworkElement FindVisualAncestor(Type ancestorType, Visual visual)
        {
            // The start visual is tested before any parent, so it is returned when it already
            // matches. The walk ends at the root, where GetParent returns null.
            while (visual != null && !(ancestorType.IsInstanceOfType(visual)))
            {
                visual = (Visual)VisualTreeHelper.GetParent(visual);
            }

            // ancestorType should be a FrameworkElement type. A match that is only a Visual would
            // make this cast throw.
            return (FrameworkElement)visual;
        }

    }
}
