using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace ZALVERO.Core
{
    /// <summary>
    /// RotateThumb class is used by the ShapeAdorner class and will raise an
    /// OnShapeRotationChanged event to update the map. When the rotation of a shape has been
    /// completed a command is placed on the undo/redo stack so the map can maintain it.
    /// </summary>
    public class RotateThumb : Thumb
    {
        /// <summary>
        /// Static, so one subscription hears every RotateThumb in the program. The sender is always
        /// null, so handlers must take the shape from the event args.
        /// </summary>
        public static event EventHandler<RotateEventArgs> OnShapeRotationChanged;

        private double m_initialAngle = 0;
        private double m_lastAngle = 0;
        private Vector m_startVector = new Vector();
        private Point m_centerPoint = new Point();
        private FrameworkElement m_parentItem = null;
        private Canvas m_canvas = null;
        private Geometry m_thumbGeometry = null;
        private TransformCollection m_TransformCollection = null;

        /// <summary>
        /// This is an override that is needed because the Thumb class is derived from the FramewordElement class. The
        /// FramworkElement class is a backend class and does not support visual children outside of it
        /// <remarks>Returning null for the GetVisualChild  method is not a good practice, but
        /// for the time being it is working for us.</remarks>
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        /// <summary>
        /// Using OnRender so we can customize the drawing of the GeoMetry instead of using a .png file. This also
        /// lets us replace the shape of the object when needed.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The geometry is drawn as given, in the thumb's own coordinates. It is not scaled to
            // the thumb's Width or Height.
            drawingContext.DrawGeometry(Brushes.Gray, new Pen(Brushes.Gray, 1), m_thumbGeometry);

        }

        /// <summary>
        /// Public property so we can replace the shape of the object when needed.
        /// </summary>
        public Geometry ThumbGeometry
        {
            // Only OnRender reads this, so a new value shows from the next render of the thumb.
            get { return m_thumbGeometry; }
            set { m_thumbGeometry = value; }
        }

        /// <summary>
        /// Public property to hold the code relating to the FrameworkElement that needs to be
        /// worked with.
        /// </summary>
        public FrameworkElement ParentItem
        {
            get { return m_parentItem; }
            set { m_parentItem = value; }
        }

        /// <summary>
        /// Public property to hold the code relating to the Canvas on which the ParentItem FrameworkElement
        /// will reside.
        /// </summary>
        public Canvas Canvas
        {
            get { return m_canvas; }
            set { m_canvas = value; }
        }
    
        /// <summary>
        /// The constructor instantiates the drag events for the thumb
        /// </summary>
        public RotateThumb()
        {
            
            m_initialAngle = 0;
            m_lastAngle = 0;

            this.DragDelta += new DragDeltaEventHandler(RotateThumb_DragDelta);
            this.DragStarted += new DragStartedEventHandler(RotateThumb_DragStarted);
            this.DragCompleted += new DragCompletedEventHandler(RotateThumb_DragCompleted);

            // Every instance relays RotateCommand's undo and redo events onto
            // OnShapeRotationChanged through the same static handler, removed first. A single Undo
            // or Redo therefore reaches OnShapeRotationChanged once, and no thumb is kept alive.
            RotateCommand.ICommandOnShapeRotationChanged -= new EventHandler<RotateEventArgs>(LocalRaiseOnRotationChanged);
            RotateCommand.ICommandOnShapeRotationChanged += new EventHandler<RotateEventArgs>(LocalRaiseOnRotationChanged);
            
            
        }

        /// <summary>
        /// Method defines the action that should occur when the DragStarted Event is triggered.
        /// Captures initial conditions for Angle calculations and positioning for use in the
        /// DragDelta method/trigger
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RotateThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // Without both a parent and a canvas nothing is captured, and DragDelta does nothing
            // either. The centre is RenderTransformOrigin scaled by Width and Height, then moved
            // into canvas coordinates. For example, Width 100, Height 40 and origin (0.5, 0.5)
            // give (50, 20) in the shape, which TranslatePoint maps onto the canvas so the pivot
            // follows the shape's current position.
            if ((ParentItem != null) && (Canvas != null))
            {
                // Calculate center of the Parent Item,in this case it will be the shape AdornerElementParent
                this.m_centerPoint = ParentItem.TranslatePoint(
                    new Point(ParentItem.Width * ParentItem.RenderTransformOrigin.X,
                              ParentItem.Height * ParentItem.RenderTransformOrigin.Y),
                              m_canvas);

                // De-Normalize Mouse Coords based on Parent Items Transform objects
                Point p = Mouse.GetPosition(m_canvas);

                // Get Vector from center to p and configure the start vector object
                m_startVector = Point.Subtract(p, m_centerPoint);

                // Get the transformation object being used to determine the initial angle of the shape
                m_TransformCollection = (TransformCollection)ParentItem.RenderTransform.GetValue(TransformGroup.ChildrenProperty);
                // The angle comes from the last RotateTransform in the group. If there is none,
                // m_initialAngle keeps the value from the previous drag, which is 0 before the
                // first drag.
                foreach (Transform tran in m_TransformCollection)
                {
                    if (tran is RotateTransform)
                    {
                        this.m_initialAngle = ((RotateTransform)tran).Angle;
                    }
                }
                this.m_lastAngle = this.m_initialAngle;

            }
        }

        /// <summary>
        /// Method defines the action that should occur when the DragDelta Event is triggered.
        /// Captures each incremental angle movement based on mouse position to the centerpoint
        /// of the source object and adds is to the original "initial angle" captured on the start
        /// so the angle of the shape is updated in an incremental manner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RotateThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {

            if ((ParentItem != null) && (Canvas != null))
            {
                // Holds the calculated value for the current angle position used to rotate the shape
                double ang = 0;

                // Angles are measured about the centre fixed at DragStarted. Vector.AngleBetween
                // returns signed degrees in (-180, 180]; positive is clockwise on screen because
                // the y axis points down, matching RotateTransform. The result is rounded to whole
                // degrees and added to the start angle. For example, a start vector of (20, 0), a
                // current vector of (0, 20) and an initial angle of 30 give 90 and a last angle of
                // 120. Past the half turn the reported angle jumps, for example from 210 to -149.
                // The event gets the truncated value, while m_lastAngle keeps any fraction of the
                // initial angle: 30.6 + 90 stores 120.6 and reports 120.
                Point p = Mouse.GetPosition(m_canvas);

                // Get Vector from center to p and configure the start vector object and update the current mouse position
                Vector deltaVector = Point.Subtract(p, m_centerPoint);

                // Calculate current change in angle based on movement on the X and Y axis from initial position.
                ang = Vector.AngleBetween(m_startVector, deltaVector);

                // update the overall change in angle that has occurred based on the initial angle compared to the current change
                m_lastAngle = m_initialAngle + Math.Round(ang, 0);

                // Raise the local version of the OnShapeRotationChanged event and pass the ParentItem as the 
                // item that needs to be transformed.
                RaiseOnRotationChanged(ParentItem, Math.Truncate(m_lastAngle));
            }
             
        }

        /// <summary>
        /// Method handles the triggering of the DragCompleted Event and performs the following actions
        /// 1. Adds a new RotationCommand to the Undo Stack based on the change in start/end angles. Treats Rotation like a state so undo/redo
        /// will always move the shape to one of its discrete angled positions. 
        /// 2. Undopmanager Stack is used so that we can display the text of the action in the undo/redo menu options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RotateThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // A command is pushed on every completed drag. It holds absolute angles, so undo
            // returns to m_initialAngle rather than subtracting a delta.
            RotateCommand rc = new RotateCommand(ParentItem, m_lastAngle, m_initialAngle);
            // Text goes in at index 0 so UndoStackInfo lists entries newest first, the same order
            // as the stack. Keep these two lines together so the two lists stay aligned.
            UndoManager.UndoStackInfo.Insert(0,rc.Text);
            UndoManager.UndoStack.Push(rc);
        }

        /// <summary>
        /// Method that raises an event that is captured by the calling code or base class.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="RotationAngle"></param>
        private void RaiseOnRotationChanged(FrameworkElement shape, double RotationAngle)
        {
            // COPY
            EventHandler<RotateEventArgs> handler = OnShapeRotationChanged;
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            if (handler != null)
            {
                handler(null, new RotateEventArgs(shape,RotationAngle));
            }
        }

        /// <summary>
        /// Method that raises an event that is captured by the calling code or base class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void LocalRaiseOnRotationChanged(object sender, RotateEventArgs e)
        {
            // COPY
            EventHandler<RotateEventArgs> handler = OnShapeRotationChanged;
            if (handler != null)
            {
                // A fresh args object carries the same shape and angle, and the sender is again
                // null, as in every other raise of this event.
                handler(null, new RotateEventArgs(e.Shape,e.RotationAngle));
            }
        }

           
        /// <summary>
        /// RotateCommand class that encapsulates the rotation object and the angles associated with the
        /// changes.  It implements and “ICommand” interface to be able to interact with the Stack based
        /// used to track the Undo/Redo operations performed by the user and also raise an event that can
        /// update the shape.
        /// </summary>
        public class RotateCommand : ICommand
        {
            //class variables
            private FrameworkElement m_Shape;
            /// <summary>
            /// Both angles are absolute, not deltas. Redo reports m_CurrentAngle and Undo reports
            /// m_InitialAngle, so repeating either leaves the shape in the same state. Neither
            /// changes the shape itself; whatever handles OnShapeRotationChanged applies the
            /// rotation.
            /// </summary>
            private double m_CurrentAngle;
            private double m_InitialAngle;
     
            //event variables
            public static event EventHandler<RotateEventArgs> ICommandOnShapeRotationChanged;
            
            //class properties
            public FrameworkElement Shape
            {
                get { return m_Shape; }
                set { m_Shape = value; }
            }

            /// <summary>
            /// Constructor for the RotateCommand object
            /// </summary>
            /// <param name="shape">the FrameworkElement that is being rotated</param>
            /// <param name="currentAngle">the latest angle adjustment from the drag movement</param>
            /// <param name="initialAngle">the angle that was set when the drag movement was started</param>
            public RotateCommand(FrameworkElement shape, double currentAngle, double initialAngle)
            {
                m_Shape = shape;
                m_CurrentAngle = currentAngle;
                m_InitialAngle = initialAngle;
            }

            /// <summary>
            /// Method that raises the "ICommandOnShapeRotationChanged" Event
            /// </summary>
            /// <param name="shape">the FrameworkElement that is being rotated</param>
            /// <param name="RotationAngle">the latest angle adjustment from the drag movement</param>
            private void RaiseOnRotationChanged(System.Windows.FrameworkElement shape, double RotationAngle)
            {
               // COPY
               EventHandler<RotateEventArgs> handler = ICommandOnShapeRotationChanged;
               // Same local copy of the handler as in RotateThumb, for the same reason.
               if (handler != null)
               {
                   handler(null, new RotateEventArgs(shape, RotationAngle));
               }
               

            }
            #region Interface Methods

            /// <summary>
            /// Method required to "support" the iCommand Interface
            /// </summary>
            public void Redo()
            {
                // Redo changes on Shape
                // Issue an OnShapeRotationChanged Event
                RaiseOnRotationChanged(Shape, m_CurrentAngle);
                        
            }

            /// <summary>
            /// String that holds the message for the Undo messaging and is
            /// used to notify that state of the last Shape action
            /// </summary>
            public string Text
            {
                // Built on each read from the shape's runtime type name; a Rectangle gives "Shape
                // rotated [Rectangle]". The setter always throws, so the text cannot be assigned.
                get { return "Shape rotated [" + m_Shape.GetType().Name+"]"; }
                set { throw new Exception("The method or operation is not implemented."); }
            }

            /// <summary>
            /// Method required to "support" the iCommand Interface
            /// </summary>
            public void Undo()
            {
                // Undo changes on Shape
                // Issue an OnShapeRotationChanged Event
                RaiseOnRotationChanged(Shape, m_InitialAngle);
  
            }

            #endregion
        }
    }

}
