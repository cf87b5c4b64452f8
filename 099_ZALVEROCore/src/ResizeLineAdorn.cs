/*
 * Provides an adorner for a WPF Line: a dashed rectangle spanning the line's endpoints, plus one
 * small thumb on each endpoint that the user drags to move that end. A drag records both endpoints
 * when it starts. It adds each mouse delta directly to the line's coordinates. When it ends, it
 * builds a ResizeLineCommand from the before and after points and records it in UndoManager. The
 * nested command writes either set of points back through Line's dependency properties. Every
 * arrange pass repositions the rectangle and thumbs from the line's current coordinates, so the
 * adorned element must be a Line.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;

namespace ZALVERO.Core
{
    //
    // Summary:
    //     implement a DragDeltaEventHandler to resize the designed control.
    public class ResizeLineAdorn : Adorner
    {
        // Fields
        Point m_LineStartPoint;
        Point m_LineEndPoint;
        /// <summary>
        /// The initial points are captured at drag start and become the before state of the undo
        /// command. m_LineStartPoint and m_LineEndPoint are filled only when a drag completes.
        /// </summary>
        Point m_InitialStartPoint;
        Point m_InitialEndPoint;

        /// <summary>
        /// Both thumbs start as null because BuildEndAdorner creates a thumb only when its field is
        /// still null.
        /// </summary>
        DefaultResizeThumb m_StartLineThumb = null;
        DefaultResizeThumb m_EndLineThumb = null;
        /// <summary>
        /// Holds the rectangle first and then the two thumbs, so the thumbs are drawn above the
        /// rectangle.
        /// </summary>
        VisualCollection m_VisualChildren = null;
        System.Windows.Shapes.Rectangle m_MainRec;

        public ResizeLineAdorn(FrameworkElement adornedElement)
            : base(adornedElement)
        {
            m_VisualChildren = new VisualCollection(this);

            // instantiate the adorner's elements
            System.Windows.Media.DoubleCollection dash = new System.Windows.Media.DoubleCollection();
            // The dash pattern is 3 units drawn and 2 units skipped, measured in multiples of the
            // stroke thickness.
            dash.Add(3);
            dash.Add(2);

            m_MainRec = new System.Windows.Shapes.Rectangle();
            System.Windows.Media.Brush brush = new SolidColorBrush(System.Windows.Media.Colors.MediumBlue);
            m_MainRec.Opacity = 0.7;
            m_MainRec.Stroke = brush;
            m_MainRec.StrokeDashArray = dash;
            m_VisualChildren.Add(m_MainRec);

            // The field is passed by ref so the thumb created inside BuildEndAdorner is stored in
            // it.
            BuildEndAdorner(ref m_StartLineThumb, System.Windows.Input.Cursors.Hand);
            BuildEndAdorner(ref m_EndLineThumb, System.Windows.Input.Cursors.Hand);

            // add handlers for resizing
            m_StartLineThumb.DragStarted += new DragStartedEventHandler(onHandleStartLine_DragStarted);
            m_StartLineThumb.DragDelta += new DragDeltaEventHandler(onHandleStartLine_DragDelta);
            m_StartLineThumb.DragCompleted += new DragCompletedEventHandler(onHandleStartLine_DragCompleted);

            m_EndLineThumb.DragStarted += new DragStartedEventHandler(onHandleEndLine_DragStarted);
            m_EndLineThumb.DragDelta += new DragDeltaEventHandler(onHandleEndLine_DragDelta);
            m_EndLineThumb.DragCompleted += new DragCompletedEventHandler(onHandleEndLine_DragCompleted);

            Width = 4;
        }

        private void onHandleStartLine_DragStarted(object sender, DragStartedEventArgs args)
        {
            FrameworkElement adornedLine = this.AdornedElement as FrameworkElement;
            Thumb hitThumb = sender as Thumb;

            // The coordinates are read through a direct cast to Line, so this check guards only
            // against null, not against other element types.
            if ((null != adornedLine) && (null != hitThumb))
            {
                // Both endpoints are saved even though only one moves, so that Undo can restore
                // the whole line.
                m_InitialStartPoint = new Point(((Line)this.AdornedElement).X1, ((Line)this.AdornedElement).Y1);
                m_InitialEndPoint = new Point(((Line)this.AdornedElement).X2, ((Line)this.AdornedElement).Y2);
            }
        }

        private void onHandleStartLine_DragDelta(object sender, DragDeltaEventArgs args)
        {
            FrameworkElement adornedLine = this.AdornedElement as FrameworkElement;
            Thumb hitThumb = sender as Thumb;

            // The change is added to the current coordinate; for example, X1 = 10 with
            // HorizontalChange = 5 gives X1 = 15.
            if ((null != adornedLine) && (null != hitThumb))
            {
                ((Line)this.AdornedElement).X1 = ((Line)this.AdornedElement).X1 + (args.HorizontalChange);
                ((Line)this.AdornedElement).Y1 = ((Line)this.AdornedElement).Y1 + (args.VerticalChange);
            }
        }

        private void onHandleStartLine_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            FrameworkElement adornedLine = this.AdornedElement as FrameworkElement;
            Thumb hitThumb = sender as Thumb;
            if ((null != adornedLine) && (null != hitThumb))
            {
                // The points are read after the last DragDelta, so they hold the line's final
                // position.
                m_LineStartPoint = new Point(((Line)this.AdornedElement).X1, ((Line)this.AdornedElement).Y1);
                m_LineEndPoint = new Point(((Line)this.AdornedElement).X2, ((Line)this.AdornedElement).Y2);

                //add resize command to undostack
                ResizeLineCommand resizeLineCommand = new ResizeLineCommand(adornedLine, this.m_InitialStartPoint, this.m_InitialEndPoint, m_LineStartPoint, m_LineEndPoint);
                // The description goes in at index 0 so the newest entry comes first, and the
                // command is pushed in the same step. A drag with no movement still records a
                // command whose before and after points are equal.
                UndoManager.UndoStackInfo.Insert(0, resizeLineCommand.Text);
                UndoManager.UndoStack.Push(resizeLineCommand);
            }
        }

        /// <summary>
        /// Mirrors the start-thumb handler, saving both endpoints before the end point moves.
        /// </summary>
        private void onHandleEndLine_DragStarted(object sender, DragStartedEventArgs args)
        {
            FrameworkElement adornedLine = this.AdornedElement as FrameworkElement;
            Thumb hitThumb = sender as Thumb;

            if ((null != adornedLine) && (null != hitThumb))
            {
                m_InitialStartPoint = new Point(((Line)this.AdornedElement).X1, ((Line)this.AdornedElement).Y1);
                m_InitialEndPoint = new Point(((Line)this.AdornedElement).X2, ((Line)this.AdornedElement).Y2);
            }
        }

        /// <summary>
        /// Moves only the second endpoint; X1/Y1 are left unchanged.
        /// </summary>
        private void onHandleEndLine_DragDelta(object sender, DragDeltaEventArgs args)
        {
            FrameworkElement adornedLine = this.AdornedElement as FrameworkElement;
            Thumb hitThumb = sender as Thumb;

            if ((null != adornedLine) && (null != hitThumb))
            {
                ((Line)this.AdornedElement).X2 = ((Line)this.AdornedElement).X2 + (args.HorizontalChange);
                ((Line)this.AdornedElement).Y2 = ((Line)this.AdornedElement).Y2 + (args.VerticalChange);
            }
        }

        /// <summary>
        /// Builds the undo command exactly as the start-thumb completion does, from the saved
        /// initial points and the current ones.
        /// </summary>
        private void onHandleEndLine_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            FrameworkElement adornedLine = this.AdornedElement as FrameworkElement;
            Thumb hitThumb = sender as Thumb;
            if ((null != adornedLine) && (null != hitThumb))
            {
                m_LineStartPoint = new Point(((Line)this.AdornedElement).X1, ((Line)this.AdornedElement).Y1);
                m_LineEndPoint = new Point(((Line)this.AdornedElement).X2, ((Line)this.AdornedElement).Y2);

                //add resize command to undostack
                ResizeLineCommand resizeLineCommand = new ResizeLineCommand(adornedLine, this.m_InitialStartPoint, this.m_InitialEndPoint, m_LineStartPoint, m_LineEndPoint);
                UndoManager.UndoStackInfo.Insert(0, resizeLineCommand.Text);
                UndoManager.UndoStack.Push(resizeLineCommand);
            }
        }

        // Override the VisualChildrenCount and GetVisualChild properties to interface with
        // the adorner's visual collection.
        protected override Size MeasureOverride(Size availableSize)
        {
            // Each child is measured with the full available size, and that size is returned
            // unchanged.
            Size desiredSize = availableSize;
            foreach (FrameworkElement child in m_VisualChildren)
            {
                child.Measure(desiredSize);
            }

            return availableSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Positions come from the line's coordinates on every pass, so the adorner follows the
            // line as DragDelta changes it.
            Point startPoint = new Point(((Line)AdornedElement).X1, ((Line)AdornedElement).Y1);
            Point endPoint = new Point(((Line)AdornedElement).X2, ((Line)AdornedElement).Y2);

            // Rect built from two corners normalizes their order; for example, (10,40) and (30,20)
            // give X=10, Y=20, width 20, height 20. A horizontal line gives a zero-height
            // rectangle.
            Rect RecRect = new Rect(startPoint, endPoint);

            m_MainRec.Arrange(RecRect);

            // Each 4x4 thumb is centered on its endpoint; for example, an endpoint at (10,40)
            // gives the rectangle (8,38,4,4).
            m_StartLineThumb.Arrange(new Rect(startPoint.X - 2, startPoint.Y - 2, 4, 4));
            m_EndLineThumb.Arrange(new Rect(endPoint.X - 2, endPoint.Y - 2, 4, 4));

            return finalSize;
        }

        /// <summary>
        /// The count is 3 after construction: the rectangle plus the two thumbs.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return m_VisualChildren.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return m_VisualChildren[index];
        }

        /// <summary>
        /// Builds a thumb only when the reference is null. Its 4x4 size matches the rectangle
        /// ArrangeOverride gives it.
        /// </summary>
        private void BuildEndAdorner(ref DefaultResizeThumb cornerThumb, Cursor customizedCursor)
        {
            if (null == cornerThumb)
            {
                cornerThumb = new DefaultResizeThumb();
                cornerThumb.Cursor = customizedCursor;
                cornerThumb.Height = 4;
                cornerThumb.Width = 4;
                cornerThumb.Opacity = 0.7;
                m_VisualChildren.Add(cornerThumb);
            }
        }

        //ICommand implementation for Resize operation.
        public class ResizeLineCommand : ICommand
        {
            /// <summary>
            /// Holds the target element plus its endpoints before and after the drag.
            /// </summary>
            private FrameworkElement m_Shape;
            private System.Windows.Point m_StartPoint;
            private System.Windows.Point m_EndPoint;
            private System.Windows.Point m_InitialStartPoint;
            private System.Windows.Point m_InitialEndPoint;

            public System.Windows.FrameworkElement Shape
            {
                get
                {
                    return m_Shape;
                }
                set
                {
                    this.m_Shape = value;
                }
            }
            /// <summary>
            /// The initial (before) points come first in the argument list, followed by the final
            /// (after) points.
            /// </summary>
            public ResizeLineCommand(FrameworkElement shape, System.Windows.Point initialStartPoint, System.Windows.Point initialEndPoint, System.Windows.Point startPoint, System.Windows.Point endPoint)
            {
                m_Shape = shape;
                m_StartPoint = startPoint;
                m_EndPoint = endPoint;
                m_InitialStartPoint = initialStartPoint;
                m_InitialEndPoint = initialEndPoint;
            }
            /// <summary>
            /// Reapplies the final points through Line's dependency properties, setting all four
            /// coordinates.
            /// </summary>
            public void Redo()
            {

                m_Shape.SetValue(Line.X1Property, m_StartPoint.X);
                m_Shape.SetValue(Line.Y1Property, m_StartPoint.Y);
                m_Shape.SetValue(Line.X2Property, m_EndPoint.X);
                m_Shape.SetValue(Line.Y2Property, m_EndPoint.Y);

            }

            public string Text
            {
                get
                {
                    // Includes the runtime type name, for example "Shape resized [Line]" when the
                    // target is a Line.
                    return "Shape resized [" + m_Shape.GetType().Name + "]";
                }
                set
                {
                    throw new System.Exception("The method or operation is not implemented.");
                }
            }

            /// <summary>
            /// Restores both endpoints captured at drag start, even though only one endpoint was
            /// dragged.
            /// </summary>
            public void Undo()
            {
                m_Shape.SetValue(Line.X1Property, m_InitialStartPoint.X);
                m_Shape.SetValue(Line.Y1Property, m_InitialStartPoint.Y);
                m_Shape.SetValue(Line.X2Property, m_InitialEndPoint.X);
                m_Shape.SetValue(Line.Y2Property, m_InitialEndPoint.Y);
            }
        }
    }
}
