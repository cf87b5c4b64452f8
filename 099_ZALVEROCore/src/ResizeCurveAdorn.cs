/*
 * Lets the user reshape a Path that holds one cubic Bezier curve by dragging four small handles
 * drawn over it: the start point, the two control points and the end point. The constructor reads
 * the four points once from the text form of the Path's Data. It then builds the handles, two
 * dashed guide lines joining each end to its control point, and a dashed bounding rectangle, and
 * wires three drag events to each handle. A drag start snapshots all four points, each drag delta
 * moves one point and rewrites the Path's Data from the stored points, and a drag completion
 * pushes one ResizeCurveCommand holding the before and after points onto the UndoManager stacks.
 * ArrangeOverride places the handles and guide lines from the same stored point fields that
 * parsing and dragging write.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ZALVERO.Core
{
    #region ResizeCurveAdorn
    //--------------------------------------------------
    public class ResizeCurveAdorn : Adorner
    {
        #region ResizeCurveCommand
        //--------------------------------------------------
        public class ResizeCurveCommand : ICommand
        {
            #region Members
            //--------------------------------------------------
            private System.Windows.FrameworkElement m_Shape;
            /// <summary>
            /// Points the curve ends up with after the drag; Redo rebuilds the geometry from these.
            /// </summary>
            private Point m_StartPoint;
            private Point m_EndPoint;
            /// <summary>
            /// Points captured when the drag began; Undo rebuilds the geometry from these.
            /// </summary>
            private Point m_InitialStartPoint;
            private Point m_InitialEndPoint;

            /// <summary>
            /// The control points use the same split: the plain field holds the after value and the
            /// Initial field holds the before value.
            /// </summary>
            private Point m_ControlPoint1;
            private Point m_InitialControlPoint1;
            private Point m_ControlPoint2;
            private Point m_InitialControlPoint2;
            //--------------------------------------------------
            #endregion

            #region Properties
            //--------------------------------------------------
            public System.Windows.FrameworkElement Shape { get { return m_Shape; } set { m_Shape = value; } }
            #endregion

            #region Constructors
            //--------------------------------------------------
            public ResizeCurveCommand(System.Windows.FrameworkElement shape, Point initialStartPoint, Point startPoint, Point initialControlPoint1, 
                                      Point controlPoint1, Point initialControlPoint2, Point controlPoint2, Point initialEndPoint, Point endPoint)
            {
               // The constructor's parameters alternate before and after for each point (initial
               // start, start, initial control 1, control 1, and so on), which is not the field
               // order; callers must pass them in that order.
               m_Shape                  = shape;
               m_StartPoint             = startPoint;
               m_EndPoint               = endPoint;
               m_InitialStartPoint      = initialStartPoint;
               m_InitialEndPoint        = initialEndPoint;
               m_ControlPoint1          = controlPoint1;
               m_InitialControlPoint1   = initialControlPoint1;
               m_ControlPoint2          = controlPoint2;
               m_InitialControlPoint2   = initialControlPoint2;
            }
            //--------------------------------------------------
            #endregion

            #region ICommand Members
            //--------------------------------------------------
            public void Redo()
            {
                // Builds a new geometry of one figure with one stroked cubic segment from the
                // after points and assigns it as the Path's Data, replacing the whole previous
                // geometry.
                PathFigure pf = new PathFigure();
                pf.StartPoint = m_StartPoint;
                BezierSegment bs = new BezierSegment(m_ControlPoint1, m_ControlPoint2, m_EndPoint, true);
                pf.Segments.Add(bs);
                PathGeometry pg = new PathGeometry();
                pg.Figures.Add(pf);

                // The cast throws InvalidCastException unless the shape is a Path; the Shape
                // property can swap the target after construction.
                System.Windows.Shapes.Path tmp = (System.Windows.Shapes.Path)m_Shape;
                tmp.SetValue(Path.DataProperty, pg);
            }
            //--------------------------------------------------
            public string Text
            {
                // For a Path this reads "Shape resized [Path]"; the drag handlers insert this
                // label into UndoManager.UndoStackInfo next to each pushed command.
                get { return "Shape resized [" + m_Shape.GetType().Name + "]"; }
                // Assigning Text always throws; the label comes only from the shape's type.
                set { throw new Exception("The method or operation is not implemented."); }
            }
            //--------------------------------------------------
            public void Undo()
            {
                // Same construction as Redo but from the points captured at drag start. Undo and
                // Redo write only the Path's Data and leave the adorner's stored point fields as
                // they are.
                PathFigure pf = new PathFigure();
                pf.StartPoint = m_InitialStartPoint;
                BezierSegment bs = new BezierSegment(m_InitialControlPoint1, m_InitialControlPoint2, m_InitialEndPoint, true);
                pf.Segments.Add(bs);
                PathGeometry pg = new PathGeometry();
                pg.Figures.Add(pf);

                System.Windows.Shapes.Path tmp = (System.Windows.Shapes.Path)m_Shape;
                tmp.SetValue(Path.DataProperty, pg);
            }
            //--------------------------------------------------
            #endregion
        }
        #endregion

        #region Internal Member Vars
        /// <summary>
        /// Render bounds of the Path's data, filled by GetGeometry.
        /// </summary>
        private Rect myRenderBounds;
        /// <summary>
        /// Current curve points, in the coordinates of the Path's Data. ArrangeOverride uses them
        /// directly as positions. They are parsed in the constructor, changed by drags, and read by
        /// ArrangeOverride and SetBezierPoints.
        /// </summary>
        private System.Windows.Point m_BezierStartPoint;
        private System.Windows.Point m_BezierPoint1;
        private System.Windows.Point m_BezierPoint2;
        private System.Windows.Point m_BezierEndPoint;

        /// <summary>
        /// Snapshot of all four points taken at drag start, so one command can restore the whole
        /// curve whichever handle moved.
        /// </summary>
        private System.Windows.Point m_InitialBezierStartPoint;
        private System.Windows.Point m_InitialBezierPoint1;
        private System.Windows.Point m_InitialBezierPoint2;
        private System.Windows.Point m_InitialBezierEndPoint;

        /// <summary>
        /// One handle per curve point; each is created once by its Build method.
        /// </summary>
        private DefaultBezierStartPointThumb m_BezierStartPointThumb;
        private DefaultBezierPoint1Thumb m_BezierPoint1Thumb;
        private DefaultBezierPoint2Thumb m_BezierPoint2Thumb;
        private DefaultBezierEndPointThumb m_BezierEndPointThumb;

        /// <summary>
        /// Owns every child visual. Its order is rectangle, start handle, first control handle,
        /// first guide line, second control handle, second guide line, end handle. GetVisualChild
        /// returns them in that order, so later ones draw on top.
        /// </summary>
        private System.Windows.Media.VisualCollection m_VisualChildren;

        /// <summary>
        /// Dash pattern shared by the rectangle and both guide lines.
        /// </summary>
        private System.Windows.Media.DoubleCollection m_col;

        /// <summary>
        /// Dashed rectangle drawn around the bounds of the curve.
        /// </summary>
        private System.Windows.Shapes.Rectangle m_MainRec;
        /// <summary>
        /// Guide lines from each end point to its control point.
        /// </summary>
        private System.Windows.Shapes.Line m_ControlPointOneLine;
        private System.Windows.Shapes.Line m_ControlPointTwoLine;
        /// <summary>
        /// Set when parsing the points fails; the constructor then disables every handle.
        /// </summary>
        private bool m_BezierPointsInvalid;
        #endregion

        #region Helpers
        /// <summary>
        /// Stores the render bounds of the Path's data, measured with a default Pen and a tolerance
        /// of 1. It then walks the figures of the outlined geometry, sorting segments by their type
        /// name.
        /// </summary>
        private void GetGeometry(FrameworkElement adornedElement)
        {
            // Get geometry of the connection
            PathGeometry geometry = ((Path)adornedElement).Data.GetOutlinedPathGeometry();
            // Absolute tolerance here, while ArrangeOverride computes the rectangle's bounds with
            // a relative tolerance.
            this.myRenderBounds = ((Path)adornedElement).Data.GetRenderBounds(new Pen(), 1, ToleranceType.Absolute);

            // Get the Bezier curve points
            foreach (PathFigure figure in geometry.Figures)
            {
                foreach (PathSegment segment in figure.Segments)
                {
                    String strSegmentType = segment.GetType().Name;
                    switch (strSegmentType)
                    {
                        case "LineSegment":
                            break;
                        case "ArcSegment":
                            break;
                        case "BezierSegment":
                            break;
                        case "QuadraticBezierSegment":
                            break;
                        case "PolyBezierSegment":
                            PointCollection points = (PointCollection)segment.GetValue(PolyBezierSegment.PointsProperty);
                            foreach (Point p in points)
                            {
                            }
                            break;
                        case "PolyLineSegment":
                            PointCollection pointsLine = (PointCollection)segment.GetValue(PolyLineSegment.PointsProperty);
                            foreach (Point p in pointsLine)
                            {
                            }
                            break;
                        case "PolyQuadraticBezierSegment":
                            PointCollection pointsQuadratic = (PointCollection)segment.GetValue(PolyQuadraticBezierSegment.PointsProperty);
                            foreach (Point p in pointsQuadratic)
                            {
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The handle fields are nulled first because each Build method creates its handle only
        /// when the reference is null. The two Line objects must exist before they are passed by
        /// ref.
        /// </summary>
        public ResizeCurveAdorn(FrameworkElement adornedElement)
                 : base(adornedElement)
        {
            m_BezierStartPointThumb = null;
            m_BezierPoint1Thumb = null;
            m_BezierPoint2Thumb = null;
            m_BezierEndPointThumb = null;
            m_VisualChildren = null;
            m_col = new System.Windows.Media.DoubleCollection();
            m_ControlPointOneLine = new Line();
            m_ControlPointTwoLine = new Line();

            // Points are parsed before any visual is built; a parse failure sets the flag that
            // disables the handles further down.
            GetBezierPoints(adornedElement);

            // Must be created before the Build calls, which add to it; passing this makes the
            // adorner the visual parent of each child.
            m_VisualChildren = new VisualCollection(this);
            // Dashes of 3 units with gaps of 2, in multiples of stroke thickness; the one
            // collection instance is shared by the rectangle and both guide lines.
            m_col.Add(3.0);
            m_col.Add(2.0);

            // Added first, so the rectangle sits beneath the handles and lines.
            m_MainRec = new System.Windows.Shapes.Rectangle();
            Brush selectedStroke = new SolidColorBrush(Colors.MediumBlue);
            m_MainRec.Stroke = selectedStroke;
            m_MainRec.StrokeDashArray = m_col;
            m_MainRec.Opacity = 0.7;
            m_VisualChildren.Add(m_MainRec);

            // Add handles to the VisualCollection
            BuildBezierStartPointAdorner(ref m_BezierStartPointThumb, Cursors.Hand);
            // Each control handle is built together with its guide line; the order of these four
            // calls fixes the child order.
            BuildBezierPoint1Adorner(ref m_BezierPoint1Thumb, ref m_ControlPointOneLine, Cursors.Hand);
            BuildBezierPoint2Adorner(ref m_BezierPoint2Thumb, ref m_ControlPointTwoLine, Cursors.Hand);
            BuildBezierEndPointAdorner(ref m_BezierEndPointThumb, Cursors.Hand);

            // Handles stay inert when the points could not be read, so the curve is not rewritten.
            if (m_BezierPointsInvalid)
            {
                m_BezierStartPointThumb.IsEnabled = false;
                m_BezierPoint1Thumb.IsEnabled = false;
                m_BezierPoint2Thumb.IsEnabled = false;
                m_BezierEndPointThumb.IsEnabled = false;
            }

            // Add handler for DragStarted and DragCompleted
            // This event occurs when the user starts dragging the thumb with the mouse.
            m_BezierStartPointThumb.DragStarted += new DragStartedEventHandler(onHandleBezierStartPoint_DragStarted);
            // Every handle gets the same three-stage wiring: snapshot on start, move on delta,
            // record on completion.
            m_BezierPoint1Thumb.DragStarted += new DragStartedEventHandler(onHandleBezierPoint1_DragStarted);
            m_BezierPoint2Thumb.DragStarted += new DragStartedEventHandler(onHandleBezierPoint2_DragStarted);
            m_BezierEndPointThumb.DragStarted += new DragStartedEventHandler(onHandleBezierEndPoint_DragStarted);

            // Add handler for the Thumb.DragDelta event.
            // This event occurs when the user drags the thumb one increment with the mouse.
            m_BezierStartPointThumb.DragDelta += new DragDeltaEventHandler(onHandleBezierStartPoint_DragDelta);
            m_BezierPoint1Thumb.DragDelta += new DragDeltaEventHandler(onHandleBezierPoint1_DragDelta);
            m_BezierPoint2Thumb.DragDelta += new DragDeltaEventHandler(onHandleBezierPoint2_DragDelta);
            m_BezierEndPointThumb.DragDelta += new DragDeltaEventHandler(onHandleBezierEndPoint_DragDelta);

            // Add handler for Thumb.DragCompleted event
            m_BezierStartPointThumb.DragCompleted += new DragCompletedEventHandler(onHandleBezierStartPoint_DragCompleted);
            m_BezierPoint1Thumb.DragCompleted += new DragCompletedEventHandler(onHandleBezierPoint1_DragCompleted);
            m_BezierPoint2Thumb.DragCompleted += new DragCompletedEventHandler(onHandleBezierPoint2_DragCompleted);
            m_BezierEndPointThumb.DragCompleted += new DragCompletedEventHandler(onHandleBezierEndPoint_DragCompleted);

            // Minimum width of 4 units, the same as one handle's width.
            this.MinWidth = 4.0;
        }

        #endregion

        #region Event Handlers

        // Start
        private void onHandleBezierStartPoint_DragStarted(object sender, DragStartedEventArgs args)
        {
            // The cast throws if the adorned element is not a Path, so the null test only catches
            // a missing element.
            Path path = (Path)AdornedElement;
            Thumb bezierStartPointThumb = (Thumb)sender;

            if (path != null && bezierStartPointThumb != null)
            {
                // All four points are captured even though only this handle moves, because the
                // command restores the full curve.
                m_InitialBezierStartPoint = BezierStartPoint;
                m_InitialBezierPoint1 = BezierPoint1;
                m_InitialBezierPoint2 = BezierPoint2;
                m_InitialBezierEndPoint = BezierEndPoint;
            }
        }

        private void onHandleBezierStartPoint_DragDelta(object sender, DragDeltaEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb bezierStartPointThumb = (Thumb)sender;

            if (path != null && bezierStartPointThumb != null)
            {
                // Each delta is added to the stored point, so successive events add up: a start at
                // (10,20) with changes (+3,-1) then (+2,0) ends at (15,19). X reads through the
                // property and Y through the field, and both give the same stored value.
                m_BezierStartPoint.X = BezierStartPoint.X + args.HorizontalChange;
                m_BezierStartPoint.Y = (m_BezierStartPoint.Y + args.VerticalChange);

                // The other three points are reassigned to their own values through the
                // properties, so they stay unchanged.
                m_BezierPoint1 = BezierPoint1;
                m_BezierPoint2 = BezierPoint2;
                m_BezierEndPoint = BezierEndPoint;

                // Rewrites the Path's Data on every delta, so the curve follows the mouse as it
                // moves; any exception there is swallowed.
                SetBezierPoints(path);
                // Forces a new layout pass, so ArrangeOverride moves the handle and its guide line
                // to the new point.
                this.InvalidateVisual();
            }
        }

        private void onHandleBezierStartPoint_DragCompleted(object sender, DragCompletedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb bezierStartPointThumb = (Thumb)sender;

            if (path != null && bezierStartPointThumb != null)
            {
                // One command per drag gesture. It spans from the snapshot taken at DragStarted to
                // the points after the last delta, not each single delta.
                ResizeCurveCommand cmd = new ResizeCurveCommand(path, m_InitialBezierStartPoint, m_BezierStartPoint, m_InitialBezierPoint1,
                                                                m_BezierPoint1, m_InitialBezierPoint2, m_BezierPoint2, m_InitialBezierEndPoint,
                                                                m_BezierEndPoint);
                // The label goes in at index 0 before the push, so the newest label sits at the
                // front next to the newest command.
                UndoManager.UndoStackInfo.Insert(0, cmd.Text);
                UndoManager.UndoStack.Push(cmd);
            }
        }

        // Point 1
        private void onHandleBezierPoint1_DragStarted(object sender, DragStartedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierPoint1Thumb = (Thumb)sender;

            if (path != null && BezierPoint1Thumb != null)
            {
                // Same full snapshot as for the start handle.
                m_InitialBezierStartPoint = BezierStartPoint;
                m_InitialBezierPoint1 = BezierPoint1;
                m_InitialBezierPoint2 = BezierPoint2;
                m_InitialBezierEndPoint = BezierEndPoint;
            }
        }

        private void onHandleBezierPoint1_DragDelta(object sender, DragDeltaEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierPoint1Thumb = (Thumb)sender;

            if (path != null && BezierPoint1Thumb != null)
            {
                // Only the first control point moves; the start, second control and end points are
                // reread unchanged.
                m_BezierStartPoint = BezierStartPoint;

                // The change is added to the current value, so deltas accumulate as for the start
                // point.
                m_BezierPoint1.X = BezierPoint1.X + args.HorizontalChange;
                m_BezierPoint1.Y = BezierPoint1.Y + args.VerticalChange;

                m_BezierPoint2 = BezierPoint2;
                m_BezierEndPoint = BezierEndPoint;

                // Rewrites the Path's Data from the four stored points.
                SetBezierPoints(path);
                // Re-runs ArrangeOverride, which moves this handle and redraws the first guide
                // line from the start point to the new control point.
                this.InvalidateArrange();
            }
        }

        private void onHandleBezierPoint1_DragCompleted(object sender, DragCompletedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierPoint1Thumb = (Thumb)sender;

            if (path != null && BezierPoint1Thumb != null)
            {
                // Records the whole gesture as one undoable command, with the same argument order
                // as the start handle.
                ResizeCurveCommand cmd = new ResizeCurveCommand(path, m_InitialBezierStartPoint, m_BezierStartPoint, m_InitialBezierPoint1,
                                                                m_BezierPoint1, m_InitialBezierPoint2, m_BezierPoint2, m_InitialBezierEndPoint,
                                                                m_BezierEndPoint);
                UndoManager.UndoStackInfo.Insert(0, cmd.Text);
                UndoManager.UndoStack.Push(cmd);
            }
        }

        // Point 2
        private void onHandleBezierPoint2_DragStarted(object sender, DragStartedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierPoint2Thumb = (Thumb)sender;

            if (path != null && BezierPoint2Thumb != null)
            {
                // Same full snapshot as for the other handles.
                m_InitialBezierStartPoint = BezierStartPoint;
                m_InitialBezierPoint1 = BezierPoint1;
                m_InitialBezierPoint2 = BezierPoint2;
                m_InitialBezierEndPoint = BezierEndPoint;
            }

        }

        private void onHandleBezierPoint2_DragDelta(object sender, DragDeltaEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierPoint2Thumb = (Thumb)sender;

            if (path != null && BezierPoint2Thumb != null)
            {
                m_BezierStartPoint = BezierStartPoint;
                m_BezierPoint1 = BezierPoint1;

                // Only the second control point changes; the deltas accumulate onto it.
                m_BezierPoint2.X = BezierPoint2.X + args.HorizontalChange;
                m_BezierPoint2.Y = BezierPoint2.Y + args.VerticalChange;

                m_BezierEndPoint = BezierEndPoint;

                SetBezierPoints(path);
                // Re-runs ArrangeOverride so the second guide line and handle follow the point.
                this.InvalidateArrange();

            }
        }

        private void onHandleBezierPoint2_DragCompleted(object sender, DragCompletedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb bezierPoint2Thumb = (Thumb)sender;

            if (path != null && bezierPoint2Thumb != null)
            {
                // Records the whole gesture as one undoable command.
                ResizeCurveCommand cmd = new ResizeCurveCommand(path, m_InitialBezierStartPoint, m_BezierStartPoint, m_InitialBezierPoint1,
                                                                m_BezierPoint1, m_InitialBezierPoint2, m_BezierPoint2, m_InitialBezierEndPoint, 
                                                                m_BezierEndPoint);
                UndoManager.UndoStackInfo.Insert(0, cmd.Text);
                UndoManager.UndoStack.Push(cmd);
            }
        }

        // End
        private void onHandleBezierEndPoint_DragStarted(object sender, DragStartedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierEndPointThumb = (Thumb)sender;

            if (path != null && BezierEndPointThumb != null)
            {
                // Same full snapshot as for the other handles.
                m_InitialBezierStartPoint = BezierStartPoint;
                m_InitialBezierPoint1 = BezierPoint1;
                m_InitialBezierPoint2 = BezierPoint2;
                m_InitialBezierEndPoint = BezierEndPoint;
            }

        }

        private void onHandleBezierEndPoint_DragDelta(object sender, DragDeltaEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb BezierEndPointThumb = (Thumb)sender;

            if (path != null && BezierEndPointThumb != null)
            {
                m_BezierStartPoint = BezierStartPoint;
                m_BezierPoint1 = BezierPoint1;
                m_BezierPoint2 = BezierPoint2;

                // Only the end point changes. Because the second guide line starts at the end
                // point, that line moves with it.
                m_BezierEndPoint.X = BezierEndPoint.X + args.HorizontalChange;
                m_BezierEndPoint.Y = BezierEndPoint.Y + args.VerticalChange;

                SetBezierPoints(path);
                // Re-runs ArrangeOverride to reposition the end handle and the second guide line.
                this.InvalidateArrange();
            }
        }

        private void onHandleBezierEndPoint_DragCompleted(object sender, DragCompletedEventArgs args)
        {
            Path path = (Path)AdornedElement;
            Thumb bezierPoint2Thumb = (Thumb)sender;

            if (path != null && bezierPoint2Thumb != null)
            {
                // Records the whole gesture as one undoable command.
                ResizeCurveCommand cmd = new ResizeCurveCommand(path, m_InitialBezierStartPoint, m_BezierStartPoint, m_InitialBezierPoint1,
                                                                m_BezierPoint1, m_InitialBezierPoint2, m_BezierPoint2, m_InitialBezierEndPoint,
                                                                m_BezierEndPoint);
                UndoManager.UndoStackInfo.Insert(0, cmd.Text);
                UndoManager.UndoStack.Push(cmd);
            }
        }
        #endregion

        #region Listeners

        /// <summary>
        /// Each child is measured against the full available size. This gives the guide lines the
        /// DesiredSize that ArrangeOverride uses for their arrange rectangles.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            Size desiredSize = availableSize;
            foreach (UIElement element in this.m_VisualChildren)
            {
                element.Measure(desiredSize);
            }
            return DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Guide line one joins the start point to the first control point, and guide line two
            // joins the end point to the second control point.
            m_ControlPointOneLine.X1 = BezierStartPoint.X;
            m_ControlPointOneLine.Y1 = BezierStartPoint.Y;
            m_ControlPointOneLine.X2 = BezierPoint1.X;
            m_ControlPointOneLine.Y2 = BezierPoint1.Y;

            m_ControlPointTwoLine.X1 = BezierEndPoint.X;
            m_ControlPointTwoLine.Y1 = BezierEndPoint.Y;
            m_ControlPointTwoLine.X2 = BezierPoint2.X;
            m_ControlPointTwoLine.Y2 = BezierPoint2.Y;

            #region Arrange Controls
            //--------------------------------------------------
            m_ControlPointOneLine.Arrange(new Rect(m_ControlPointOneLine.DesiredSize));
            m_ControlPointTwoLine.Arrange(new Rect(m_ControlPointTwoLine.DesiredSize));
            // Each handle gets a 4 by 4 box centred on its point: a point at (70,80) gives a box
            // from (68,78) to (72,82).
            m_BezierStartPointThumb.Arrange(new Rect(BezierStartPoint.X - 2, BezierStartPoint.Y - 2, 4, 4));
            m_BezierPoint1Thumb.Arrange(new Rect(BezierPoint1.X - 2, BezierPoint1.Y - 2, 4, 4));
            m_BezierPoint2Thumb.Arrange(new Rect(BezierPoint2.X - 2, BezierPoint2.Y - 2, 4, 4));
            m_BezierEndPointThumb.Arrange(new Rect(BezierEndPoint.X - 2, BezierEndPoint.Y - 2, 4, 4));

            #endregion


            // The rectangle tracks the bounds of the Path's current Data, computed with a default
            // Pen and relative tolerance 1, so it follows every rewrite made during a drag.
            Rect bounds = ((Path)AdornedElement).Data.GetRenderBounds(new Pen(), 1, ToleranceType.Relative);
            m_MainRec.Arrange(bounds);

            // The full final size is returned unchanged.
            return finalSize;
        }

        /// <summary>
        /// This override and GetVisualChild expose m_VisualChildren to the visual tree; without
        /// them the handles, lines and rectangle would neither render nor take input.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get { return m_VisualChildren.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            // The index follows insertion order into m_VisualChildren, so 0 is the rectangle.
            return m_VisualChildren[index];
        }
        #endregion

        #region Properties
        /// <summary>
        /// Point is a struct, so these getters return copies; the drag handlers therefore set X and
        /// Y on the fields directly rather than through the properties.
        /// </summary>
        protected System.Windows.Point BezierStartPoint { get { return m_BezierStartPoint; } set { m_BezierStartPoint = value; } }
        protected System.Windows.Point BezierPoint1 { get { return m_BezierPoint1; } set { m_BezierPoint1 = value; } }
        protected System.Windows.Point BezierPoint2 { get { return m_BezierPoint2; } set { m_BezierPoint2 = value; } }
        protected System.Windows.Point BezierEndPoint { get { return m_BezierEndPoint; } set { m_BezierEndPoint = value; } }

        #endregion

        #region Helper

        /// <summary>
        /// Replaces the Path's Data with a new one-figure geometry holding a single stroked cubic
        /// segment built from the four stored points, so any other figures or segments are dropped.
        /// Any exception is caught and discarded.
        /// </summary>
        private void SetBezierPoints(FrameworkElement adornedElement)
        {
            try
            {
                PathFigure PathFigure = new PathFigure();
                PathFigure.StartPoint = m_BezierStartPoint;
                PathSegmentCollection segments = PathFigure.Segments;
                BezierSegment segment = new BezierSegment(m_BezierPoint1, m_BezierPoint2, m_BezierEndPoint, true);
                segments.Add(segment);
                PathGeometry geometry = new PathGeometry();
                geometry.Figures.Add(PathFigure);

                // Set through the dependency property, so the call is made on the element as a
                // FrameworkElement without a cast to Path.
                adornedElement.SetValue(Path.DataProperty, geometry);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the four curve points from the text form of the adorned Path's Data. This expects
        /// a single move followed by a single cubic segment, with numbers separated by commas or spaces. Any
        /// parse failure is swallowed. Points already assigned keep their values, and the rest stay
        /// at their defaults.
        /// </summary>
        private void GetBezierPoints(FrameworkElement adornedElement)
        {
            try
            {
                // If the element is not a Path, or its Data is null, the exception is caught below
                // and the points are marked invalid.
                System.Windows.Shapes.Path path = (System.Windows.Shapes.Path)adornedElement;

                // Example: Data whose text is "M10,20C30,40 50,60 70,80" splits into "M10,20" and
                // "30,40 50,60 70,80".
                string[] strings = path.Data.ToString().Split('C');
                for (int count = 0; count < strings.Length; count++)
                {
                    string str = strings[count];
                    // The part holding the move command gives the start point.
                    if (str.Contains("M"))
                    {
                        str = str.Replace("M", " ");
                        // For "M10,20" the M becomes a space, giving " 10,20". The comma is at
                        // index 3, so Substring(1, 2) yields "10" for x, and the text after the
                        // comma yields "20" for y.
                        double x = Convert.ToDouble(str.Substring(1, str.IndexOf(",") - 1));
                        double y = Convert.ToDouble(str.Substring(str.IndexOf(",") + 1));
                        BezierStartPoint = new System.Windows.Point(x, y);
                    }
                    else if (str.Contains("C"))
                    {
                        str = str.Replace("C", " ");
                    }
                    else
                    {
                        // "30,40 50,60 70,80" splits on commas and spaces into six numbers:
                        // (30,40) is the first control point, (50,60) the second, and (70,80) the
                        // end point. Fewer than six numbers throws, and the exception is caught
                        // below.
                        string[] controlPointString = str.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        double controlX = Convert.ToDouble(Convert.ToDouble(controlPointString[0]).ToString());
                        double controlY = Convert.ToDouble(Convert.ToDouble(controlPointString[1]).ToString());
                        BezierPoint1 = new System.Windows.Point(controlX, controlY);

                        double controlX2 = Convert.ToDouble(Convert.ToDouble(controlPointString[2]).ToString());
                        double controlY2 = Convert.ToDouble(Convert.ToDouble(controlPointString[3]).ToString());
                        BezierPoint2 = new System.Windows.Point(controlX2, controlY2);

                        double x = Convert.ToDouble(Convert.ToDouble(controlPointString[4]).ToString());
                        double y = Convert.ToDouble(Convert.ToDouble(controlPointString[5]).ToString());
                        BezierEndPoint = new System.Windows.Point(x, y);
                    }
                }
            }
            catch(Exception)
            {
                // Points parsed before the failure keep their values; the flag makes the
                // constructor disable every handle.
                m_BezierPointsInvalid = true;
            }
        }


        #endregion

        #region handleses
        /// <summary>
        /// Creates the handle only while the reference is still null, so a repeated call keeps the
        /// existing one. The new handle is 4 by 4, semi-transparent, and appended to the visual
        /// children.
        /// </summary>
        private void BuildBezierStartPointAdorner(ref DefaultBezierStartPointThumb cornerThumb, Cursor customizedCursor)
        {
            if (cornerThumb == null)
            {
                cornerThumb = new DefaultBezierStartPointThumb();

                cornerThumb.Cursor = customizedCursor;
                cornerThumb.Height = 4;
                cornerThumb.Width = 4;
                cornerThumb.Opacity = 0.7;

                m_VisualChildren.Add(cornerThumb);
            }
        }

        /// <summary>
        /// Same construction as the start handle, for the end point.
        /// </summary>
        private void BuildBezierEndPointAdorner(ref DefaultBezierEndPointThumb cornerThumb, Cursor customizedCursor)
        {
            if (cornerThumb == null)
            {
                cornerThumb = new DefaultBezierEndPointThumb();

                cornerThumb.Cursor = customizedCursor;
                cornerThumb.Height = 4;
                cornerThumb.Width = 4;
                cornerThumb.Opacity = 0.7;


                m_VisualChildren.Add(cornerThumb);
            }
        }

        /// <summary>
        /// Also styles the guide line with the shared dash pattern and appends it right after its
        /// handle, so the line draws above the handle.
        /// </summary>
        private void BuildBezierPoint1Adorner(ref DefaultBezierPoint1Thumb cornerThumb, ref Line line, Cursor customizedCursor)
        {
            if (cornerThumb == null)
            {
                cornerThumb = new DefaultBezierPoint1Thumb();

                cornerThumb.Cursor = customizedCursor;
                cornerThumb.Height = 4;
                cornerThumb.Width = 4;
                cornerThumb.Opacity = 0.7;

                line.StrokeDashArray = m_col;
                line.Stroke = Brushes.MediumBlue;
                line.StrokeThickness = 1;
                line.Opacity = 0.7;

                m_VisualChildren.Add(cornerThumb);
                m_VisualChildren.Add(line);
            }
        }

        /// <summary>
        /// Same construction as the first control handle, for the second control point and its
        /// guide line.
        /// </summary>
        private void BuildBezierPoint2Adorner(ref DefaultBezierPoint2Thumb cornerThumb, ref Line line, Cursor customizedCursor)
        {
            if (cornerThumb == null)
            {
                cornerThumb = new DefaultBezierPoint2Thumb();

                cornerThumb.Cursor = customizedCursor;
                cornerThumb.Height = 4;
                cornerThumb.Width = 4;
                cornerThumb.Opacity = 0.7;

                line.StrokeDashArray = m_col;
                line.Stroke = Brushes.MediumBlue;
                line.StrokeThickness = 1;
                line.Opacity = 0.7;

                m_VisualChildren.Add(cornerThumb);
                m_VisualChildren.Add(line);
            }
        }
        #endregion
    }
    #endregion
}
