/*
 * Rotates a group of shapes together as a thumb is dragged, and records each drag for undo. When a
 * drag starts, a pivot is fixed at the owner element's render origin on the canvas, and each
 * shape's current angle is stored. Each drag step measures how far the mouse has swept around that
 * pivot and sets every shape to its stored angle plus that sweep. When the drag completes, one
 * RotateCommand per shape is pushed onto the shared UndoManager stack. Live steps and Undo/Redo
 * are both reported through the static OnGroupRotationChanged event with a null sender. Canvas
 * must be set before a drag begins, because the pivot and mouse positions are taken relative to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace ZALVERO.Core
{
    /// <summary>
    /// A Thumb whose drags rotate every element in the group passed to its constructor, pivoting
    /// around MyOwner rather than around each shape.
    /// </summary>
    public class GroupRotationThumb : Thumb
    {
        private List<FrameworkElement> m_ShapeGroup;
        private FrameworkElement m_MyOwner;
        private Double m_initialAngle = 0;
        /// <summary>
        /// Angle given to the last shape in the latest drag step; it is only read inside that step.
        /// </summary>
        private Double m_lastAngle = 0;
        /// <summary>
        /// Whole-degree sweep of the latest drag step, shared by every shape in the group. It is
        /// reset to 0 at drag start, so a drag that never moves records commands whose start and
        /// end angles are equal.
        /// </summary>
        private Double m_lastSweep = 0;
        /// <summary>
        /// Angle of each shape at drag start; DragDelta and DragCompleted add the sweep to these,
        /// so a shape added to the group mid-drag would have no entry.
        /// </summary>
        private Dictionary<FrameworkElement, Double> m_initialAngles = new Dictionary<FrameworkElement, Double>();
        /// <summary>
        /// Pivot-to-mouse vector at drag start; every later step measures its angle from this
        /// vector.
        /// </summary>
        private Vector m_startVector;
        /// <summary>
        /// Pivot in canvas coordinates, fixed for the whole drag.
        /// </summary>
        private Point m_centerPoint;
        private FrameworkElement m_parentItem;
        private Canvas m_canvas;
        private Geometry m_thumbGeometry;
        private TransformCollection m_TransformCollection;

        public static event EventHandler<RotateEventArgs> OnGroupRotationChanged;
        public static event UndoManagerModifiedEventHandler UndoManagerModified; 

        protected override Visual GetVisualChild(System.Int32 Index)
        {
            return null;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawGeometry(Brushes.Gray, new Pen(Brushes.Gray, 1), m_thumbGeometry);                        
        }

        public System.Windows.Media.Geometry ThumbGeometry
        {
            get { return m_thumbGeometry; }
            set { m_thumbGeometry = value; }
        }

        public FrameworkElement ParentItem
        {
            get { return m_parentItem; }
            set { m_parentItem = value; }
        }
        public FrameworkElement MyOwner
        {
            get { return m_MyOwner; }
            set { m_MyOwner = value; }
        }
        public Canvas Canvas
        {
            get { return m_canvas; }
            set { m_canvas = value; }
        }
        public GroupRotationThumb(List<FrameworkElement> ShapeGroup, FrameworkElement MyOwner) 
        {
            m_ShapeGroup = ShapeGroup;
            m_MyOwner = MyOwner;
            this.DragDelta += new DragDeltaEventHandler(RotateThumb_DragDelta);
            this.DragStarted += new DragStartedEventHandler(RotateThumb_DragStarted);
            this.DragCompleted += new DragCompletedEventHandler(RotateThumb_DragCompleted);
            
            // Every thumb hands this static event the same static handler, removing it first. So
            // each Undo or Redo is relayed through OnGroupRotationChanged once, and no thumb is
            // kept alive by the event.
            RotateCommand.ICommandOnShapeRotationChanged -= new EventHandler<RotateEventArgs>(LocalRaiseOnRotationChanged);
            RotateCommand.ICommandOnShapeRotationChanged += new EventHandler<RotateEventArgs>(LocalRaiseOnRotationChanged);       
        }
       
        private void RotateThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // The owner's RenderTransformOrigin is scaled by its size and mapped to the canvas.
            // For example, a 100 by 60 owner with origin (0.5, 0.5) gives its local point (50,
            // 30), translated to canvas coordinates.
            this.m_centerPoint = m_MyOwner.TranslatePoint(new Point(m_MyOwner.Width * m_MyOwner.RenderTransformOrigin.X, m_MyOwner.Height * m_MyOwner.RenderTransformOrigin.Y), m_canvas);
                       
            this.m_startVector = Point.Subtract(Mouse.GetPosition(m_canvas), m_centerPoint);

            // Each shape's base angle is read from its RotateTransform, alone or the last one in a
            // TransformGroup, and kept per shape. m_initialAngle holds the last shape's value; an
            // empty group keeps the previous drag's value, which is 0 on the first drag.
            m_initialAngles.Clear();
            m_lastSweep = 0;
            foreach (FrameworkElement ele in m_ShapeGroup)
            {
                RotateTransform rotateTransform = ele.RenderTransform as RotateTransform;
                foreach (Transform tran in (TransformCollection)ele.RenderTransform.GetValue(TransformGroup.ChildrenProperty))
                    if (tran is RotateTransform) rotateTransform = (RotateTransform)tran;
                m_initialAngle = rotateTransform != null ? rotateTransform.Angle : 0;
                m_initialAngles[ele] = m_initialAngle;
            }
            
        }

        private void RotateThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
                // Same pivot-to-mouse vector as at drag start, but for the current mouse position.
                var deltaVector = Point.Subtract(Mouse.GetPosition(m_canvas), m_centerPoint);

                // Signed angle in degrees from the start vector, in (-180, 180]. With canvas y
                // pointing down, a start of (10, 0) and a current vector of (0, 10) give 90, and a
                // drag past half a turn jumps to about -180.
                var angle = Vector.AngleBetween(m_startVector, deltaVector);

                foreach (FrameworkElement ele in m_ShapeGroup)
                {
                    m_lastSweep = Math.Round(angle, 0);
                    // For example, a stored angle of 30 with a sweep of 90 gives 120. Because the
                    // sweep is relative to the drag start, the angles never drift over many steps.
                    m_lastAngle = m_initialAngles[ele] + m_lastSweep;
                    // Replaces the shape's whole RenderTransform, including any TransformGroup,
                    // with a lone RotateTransform centred at (0.5, 0.5) in the shape's own units;
                    // later drags then find it directly at the first lookup in DragStarted.
                    ele.RenderTransform = new RotateTransform(m_lastAngle, 0.5, 0.5);
                    // The angle is truncated toward zero for the report, so 120.7 becomes 120 and
                    // -45.6 becomes -45, while the transform keeps the fractional value.
                    RaiseOnRotationChanged(m_MyOwner, Math.Truncate(m_lastAngle));

                }
        }
        private void RotateThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Every command stores its own shape's start and end angles. Undoing a group rotation
            // therefore takes one Undo per shape.
            foreach (FrameworkElement ele in m_ShapeGroup)
            {
                Point m_currentCenterPoint = new Point(0.5, 0.5);
                Point m_initialCenterPoint = new Point(0.5, 0.5);
                Double initialAngle = m_initialAngles[ele];
                // The end angle is rebuilt from the stored start plus the shared sweep, so it
                // matches the angle applied in the last DragDelta step.
                RotateCommand rotateCommand = new RotateCommand(ele, m_currentCenterPoint, m_initialCenterPoint, initialAngle + m_lastSweep, initialAngle);
                UndoManager.UndoStack.Push(rotateCommand);
                // The description goes at index 0, keeping the newest entry first, in step with
                // the top of UndoStack.
                UndoManager.UndoStackInfo.Insert(0, rotateCommand.Text);
            }

            // Raised once per drag, after all of the group's commands are on the stack.
            if (UndoManagerModified != null)
                UndoManagerModified(true);
        }

        /// <summary>
        /// Undo entry for one shape's rotation. It stores the start and end angles and does not set
        /// the shape's transform itself: Undo and Redo only raise a static event with the target
        /// angle.
        /// </summary>
        public class RotateCommand : ICommand
        {
            #region ICommand Variables

            /// <summary>
            /// A single static event shared by every RotateCommand, so one subscriber hears Undo
            /// and Redo for every shape.
            /// </summary>
            private static event EventHandler<RotateEventArgs> ICommandOnShapeRotationChangedEvent;
            private FrameworkElement m_Shape = null;
            private double m_CurrentAngle;
            private double m_InitialAngle;

            private Point m_CurrentCenterPoint;
            private Point m_InitialCenterPoint;

            public static event EventHandler<RotateEventArgs> ICommandOnShapeRotationChanged
            {
                add { ICommandOnShapeRotationChangedEvent += value; }
                remove { ICommandOnShapeRotationChangedEvent -= value; }
            }

            public FrameworkElement Shape
            {
                get { return m_Shape; }
                set { m_Shape = value; }
            }

            #endregion

            public RotateCommand(FrameworkElement shape, Point currentCenterPoint, Point initialCenterPoint, double currentAngle, double initialAngle)
            {
                m_Shape = shape;
                m_CurrentAngle = currentAngle;
                m_InitialAngle = initialAngle;
                m_CurrentCenterPoint = currentCenterPoint;
                m_InitialCenterPoint = initialCenterPoint;
            }

            #region ICommand Members

            /// <summary>
            /// Reports the end angle of the drag; subscribers are expected to apply it to Shape.
            /// </summary>
            public void Redo()
            {
                RaiseOnRotationChanged(null, new RotateEventArgs(Shape, m_CurrentAngle));
            }

            public string Text
            {
                get
                {
                    return "Shape rotated";
                }
                set
                {
                    // The description is fixed, so assigning it always throws.
                    throw new Exception("The method or operation is not implemented.");
                }
            }

            /// <summary>
            /// Reports the angle the shape had when the drag started.
            /// </summary>
            public void Undo()
            {
                RaiseOnRotationChanged(null, new RotateEventArgs(Shape, m_InitialAngle));
            }

            private void RaiseOnRotationChanged(object sender, RotateEventArgs e)
            {
                if (ICommandOnShapeRotationChangedEvent != null)
                    ICommandOnShapeRotationChangedEvent(sender, e);
            }

            #endregion
        }

        /// <summary>
        /// Reports live drag steps with a null sender; the shape and the angle travel in the event
        /// args.
        /// </summary>
        private void RaiseOnRotationChanged(FrameworkElement shape, double RotationAngle)
        {
            if (OnGroupRotationChanged != null)
                OnGroupRotationChanged(null, new RotateEventArgs(shape, RotationAngle));
        }
        /// <summary>
        /// Static relay from the command event to OnGroupRotationChanged. It copies the shape and
        /// angle into new args and drops the original sender.
        /// </summary>
        private static void LocalRaiseOnRotationChanged(object sender, RotateEventArgs e)
        {
            if (OnGroupRotationChanged != null)
                OnGroupRotationChanged(null, new RotateEventArgs(e.Shape, e.RotationAngle));
        }
        public delegate void UndoManagerModifiedEventHandler(System.Boolean IsModified);
    }
}
