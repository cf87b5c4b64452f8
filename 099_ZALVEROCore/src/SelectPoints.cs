using System.Windows.Input;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles selecting points
    /// </summary>
    public class SelectPoints : ToolBase, IMouseListener
    {
        public SelectPoints() : base("SelectPoints") { }

        //----------------------------------------------------------------------

        public override void OnExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ActivateTool();
        }

        //----------------------------------------------------------------------

        private FrameworkElement GetShape(Visual element)
        {
            if (element == null)
                return null;

            // Walks up the visual tree from element to find a FrameworkElement; a null element
            // returns null without searching.
            return TreeHelper.SingleFindUpInTree(element, new TreeHelper.FinderMatchType(typeof(System.Windows.FrameworkElement)));
        }

        /// <summary>
        /// Mouse down event handler
        /// </summary>
        /// <param name="e">The condition of the mouse</param>
        /// <returns>true: if the mouse event handled, don't propagate anymore</returns>
        /// <remarks>If the mouse event handled, must return true, or the event propagate will make mess</remarks>
        public bool MouseDown(MouseButtonEventArgs e)
        {
            // Returning false leaves the press to the other IMouseListener instances.
            return false;//I did not do anything, ignore me and let other IMouseListener do what they want to do
        }

        public bool MouseMove(MouseEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Mouse up event handler
        /// </summary>
        /// <param name="e">The condition of the mouse</param>
        /// <returns>true: if the mouse event handled, don't propagate anymore</returns>
        /// <remarks>If the mouse event handled, must return true, or the event propagate will make mess</remarks>
        public bool MouseUp(MouseButtonEventArgs e)
        {
            if (IsActive)
            {
                // Hit testing uses canvas coordinates, so the position must be taken relative to
                // Canvas.
                HitTestResult hitResult = VisualTreeHelper.HitTest(Canvas, e.GetPosition(Canvas));
                if (hitResult != null && hitResult.VisualHit != null)
                {
                    // Hits on the Canvas or a DrawingVisual count as background; returning false
                    // keeps the tool active and lets other listeners handle the release.
                    if (hitResult.VisualHit is Canvas || hitResult.VisualHit is DrawingVisual)
                        // ignore hits on the background
                        return false;

                    Rect hitBoundingBox = VisualTreeHelper.GetContentBounds(GetShape((Visual)hitResult.VisualHit));

                    // One hit on a shape ends the tool, and returning true stops the release from
                    // reaching other listeners.
                    DeactivateTool();
                    return true;
                }
            }

            return false;
        }

    }
}
