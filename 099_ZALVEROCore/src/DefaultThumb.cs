using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace ZALVERO.Core
{
    /// <summary>
    /// This is an extremely Simple class that draws a blank toggle on the map.  The idea was to remove the need for
    /// the toggle imgaes to live on disk.  We had three different flavors of this class DefaultResizeThumb, RotationThumb and
    /// CenterPoint borderline referring to selected, rotatable selected and un selected states.  They were both used to for the
    /// toggles. It turns out they did not find a longer home and as a result on is the way to actual coding.
    /// </summary>
    public class DefaultResizeThumb : Thumb 
    {
       
        /// <summary>
        /// Constructor for the DefaultResizeThumb
        /// </summary>
        public DefaultResizeThumb()
        {
           
        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        /// <summary>
        /// Method that overrides the GetVisualChild method because Thumb uses the
        /// FrameworkElement as its parent class and FrameworkElement does not have VisualChildren
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The size comes from DesiredSize, the result of the last measure pass, not
            // RenderSize; before the first measure it is 0x0. The rectangle starts at the thumb's
            // origin with 2 px rounded corners. The 1 px pen straddles the edge, so half a pixel
            // falls outside it.
            drawingContext.DrawRoundedRectangle(Brushes.MediumBlue, new Pen(Brushes.MediumBlue, 1), new Rect(this.DesiredSize), 2, 2);

        }
    }

    /// <summary>
    /// Class that draws a blank toggle on the map.  The idea was to remove the need for
    /// the toggle imgaes to live on disk.  We had three different flavors of this class DefaultResizeThumb, RotationThumb and
    /// CenterPoint borderline referring to selected, rotatable selected and un selected states.  They were both used to for the
    /// toggles. It turns out they did not find a longer home and as a result on is the way to actual coding.
    /// </summary>
    public class DefaultRotationThumb : Thumb
    {
        /// <summary>
        /// Nothing to set up here; the appearance comes entirely from OnRender.
        /// </summary>
        public DefaultRotationThumb()
        {
           
        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        /// <summary>
        /// // Overrides GetVisualChild method because Thumb uses the FrameworkElement
        /// as its parent class FrameworkElement does not have VisualChildren
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // This is the same rounded rectangle as DefaultResizeThumb but with a white fill, so
            // the two differ only by fill.
            drawingContext.DrawRoundedRectangle(Brushes.White, new Pen(Brushes.MediumBlue, 1), new Rect(this.DesiredSize), 2, 2);
            
        }
        
    }

    /// <summary>
    /// Class that draws the Centerpoint of a shape on the map.
    /// </summary>
    public class DefaultCenterPointThumb : Thumb
    {
        public DefaultCenterPointThumb()
        {

        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The circle is at fixed coordinates, centre (10, 10) and radius 5, so it covers 5 to
            // 15 on each axis whatever the thumb's size. The thumb needs at least 15x15 for the
            // circle to sit within its bounds.
            drawingContext.DrawEllipse(Brushes.LightBlue, new Pen(Brushes.Blue, 1), new Point(10, 10), 5, 5);
        }

    }

    /// <summary>
    /// Class to draw in the "StartPoint" for the BezierCurve created when using the cordline tool on the map.
    /// </summary>
    public class DefaultBezierStartPointThumb : Thumb 
    {
        /// <summary>
        /// Constructor for the DefaultBezierStartPointThumb
        /// </summary>
        public DefaultBezierStartPointThumb()
        {

        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        /// <summary>
        /// Method that overrides the GetVisualChild.  The Thumb class actually resides within the "FrameworkElement" class
        /// and therfore cannot have children, this overriden method lets the class "Pretend" that it has children.
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // A filled red square over DesiredSize, with the same size caveats as
            // DefaultResizeThumb.
            drawingContext.DrawRectangle(Brushes.Red,new Pen(Brushes.Red,1),new Rect(this.DesiredSize));
        }
       
    }

    /// <summary>
    /// Class to draw in the "EndPoint" for the BezierCurve created when using the cordline tool on the map.
    /// </summary>
    public class DefaultBezierEndPointThumb : Thumb
    {
        /// <summary>
        /// Constructor for the DefaultBezierEndPointThumb
        /// </summary>
        public DefaultBezierEndPointThumb()
        {

        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        /// <summary>
        /// Method that overrides the GetVisualChild.  The Thumb class actually resides within the "FrameworkElement" class
        /// and therfore cannot have children, this overriden method lets the class "Pretend" that it has children.
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Draws exactly like DefaultBezierStartPointThumb; only the type tells start and end
            // apart.
            drawingContext.DrawRectangle(Brushes.Red, new Pen(Brushes.Red, 1), new Rect(this.DesiredSize));
        }

    }

    /// <summary>
    /// Class to draw in the "Point1" for the BezierCurve created when using the cordline tool on the map.
    /// </summary>
    public class DefaultBezierPoint1Thumb : Thumb
    {
        /// <summary>
        /// Constructor for the DefaultBezierPoint1Thumb
        /// </summary>
        public DefaultBezierPoint1Thumb()
        {

        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        /// <summary>
        /// Method that overrides the GetVisualChild.  The Thumb class actually resides within the "FrameworkElement" class
        /// and therfore cannot have children, this overriden method lets the class "Pretend" that it has children.
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Same drawing as DefaultResizeThumb and DefaultBezierPoint2Thumb.
            drawingContext.DrawRoundedRectangle(Brushes.MediumBlue, new Pen(Brushes.MediumBlue, 1), new Rect(this.DesiredSize), 2, 2);
        }

    }


    /// <summary>
    /// Class to draw in the "Point2" for the BezierCurve created when using the cordline tool on the map.
    /// </summary>
    public class DefaultBezierPoint2Thumb : Thumb
    {
        /// <summary>
        /// Constructor for the DefaultBezierPoint2Thumb
        /// </summary>
        public DefaultBezierPoint2Thumb()
        {

        }

        // Overrides GetVisualChild method because Thumb uses the FrameworkElement as its parent class
        // FrameworkElement does not have VisualChildren
        /// <summary>
        /// Method that overrides the GetVisualChild.  The Thumb class actually resides within the "FrameworkElement" class
        /// and therfore cannot have children, this overriden method lets the class "Pretend" that it has children.
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Override the OnRender so we can draw the vector image we want to display.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Identical to DefaultBezierPoint1Thumb; the two control points are told apart only by
            // type.
            drawingContext.DrawRoundedRectangle(Brushes.MediumBlue, new Pen(Brushes.MediumBlue, 1), new Rect(this.DesiredSize), 2, 2);
        }

    }


}
