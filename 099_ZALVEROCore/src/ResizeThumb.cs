/*
 * Resizes a shape on a canvas as one of its edge thumbs is dragged, and records each drag for
 * undo. The thumb's own alignment picks the edges it moves: Top or Bottom changes the height, Left
 * or Right changes the width, and a thumb aligned on both axes changes both. When a drag starts,
 * the shape's size, canvas position and rotation angle are stored. Each drag step changes Width or
 * Height, shifts Canvas.Left and Canvas.Top to allow for the rotation, and raises the static
 * OnShapeWidthHeightChanged event. When the drag completes, a ResizeShapeCommand holding the
 * before and after states is pushed; its Undo and Redo only raise an event, which is relayed to
 * OnShapeWidthHeightChanged.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core  
{
    public class ResizeThumb : Thumb
    {
        private Point m_transformOrigin;
        /// <summary>
        /// Rotation of the parent shape in radians, taken from its RotateTransform at drag start.
        /// </summary>
        private double m_angle;
        private FrameworkElement m_parentItem;
        /// <summary>
        /// Size reported during the drag and stored as the command's end size. An axis this thumb
        /// does not move keeps the start value.
        /// </summary>
        private double m_currentWidth = 0;
        private double m_currentHeight = 0;
        private double m_initialWidth = 0;
        private double m_initialHeight = 0;
        /// <summary>
        /// Canvas position at drag start, kept so Undo can restore where the shape stood as well as
        /// its size.
        /// </summary>
        private double m_initialCanvasLeft = 0;
        private double m_initialCanvasTop = 0;
        private double m_currentCanvasLeft = 0;
        private double m_currentCanvasTop = 0;        
        private TransformCollection m_TransformCollection;
        private static bool s_commandRelayAdded = false;
        public static event EventHandler<WidthHeightEventArgs> OnShapeWidthHeightChanged;


        protected override Visual GetVisualChild(System.Int32 Index)
        {
            return null;
        }

        

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRoundedRectangle(Brushes.MediumBlue, new Pen(Brushes.MediumBlue, 1), new Rect(this.DesiredSize), 0, 0);
        }
        /// <summary>
        /// Falls back to the DataContext the first time it is read while unset, then keeps that
        /// element.
        /// </summary>
        public FrameworkElement ParentItem
        {
            get
            {
                if (m_parentItem == null)
                    m_parentItem = DataContext as FrameworkElement;
                return m_parentItem;
            }
            set
                { m_parentItem = value; }
        }
        public ResizeThumb() 
        {
            this.DragStarted += new DragStartedEventHandler(ResizeThumb_DragStarted);
            this.DragDelta += new DragDeltaEventHandler(ResizeThumb_DragDelta);
            this.DragCompleted += new DragCompletedEventHandler(ResizeThumb_DragCompleted);
            this.IsMouseDirectlyOverChanged += new DependencyPropertyChangedEventHandler(ResizeThumb_IsMouseDirectlyOverChanged);
            // Only the first instance adds a handler to this static event, so every Undo or
            // Redo is relayed once.
            if (!s_commandRelayAdded)
            {
                ResizeShapeCommand.ICommandOnShapeWidthHeightChanged += new EventHandler<WidthHeightEventArgs>(LocalRaiseOnWidthHeightChanged);
                s_commandRelayAdded = true;
            }
        }
        private void ResizeThumb_IsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            
        }
        private void ResizeThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            if (ParentItem != null)
            {
                // RenderTransformOrigin is read once here, and the position corrections in
                // DragDelta scale by it.
                m_transformOrigin = ParentItem.RenderTransformOrigin;
                m_initialWidth = ParentItem.Width;
                m_initialHeight = ParentItem.Height;
                m_currentWidth = m_initialWidth;
                m_currentHeight = m_initialHeight;
                m_TransformCollection = (TransformCollection)ParentItem.RenderTransform.GetValue(TransformGroup.ChildrenProperty);
                foreach (System.Windows.Media.Transform transform in m_TransformCollection)
                {                    
                    if (transform is RotateTransform)
                    {                        
                        // Converts degrees to radians as angle times pi over 180, using Visual
                        // Basic late-bound operators because GetValue returns object. For example,
                        // 90 becomes about 1.5708. If there are several RotateTransforms, the last
                        // one wins.
                        m_angle = Conversions.ToDouble(Microsoft.VisualBasic.CompilerServices.Operators.DivideObject(Microsoft.VisualBasic.CompilerServices.Operators.MultiplyObject(transform.GetValue(RotateTransform.AngleProperty), 3.1415926535897931), 180));
                    }
                }
                m_initialCanvasLeft = Canvas.GetLeft(ParentItem);
                m_initialCanvasTop = Canvas.GetTop(ParentItem);
            }
        }
        private void ResizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (ParentItem != null)
            {
                double deltaVertical, deltaHorizontal;

                // The thumb's VerticalAlignment marks which horizontal edge it drags. Center or
                // Stretch leaves the height as it was at drag start.
                switch (VerticalAlignment)
                {
                    case VerticalAlignment.Bottom:
                        // The sign is flipped so that dragging down, a positive change, grows the
                        // shape. The Min caps shrinking at MinHeight: with ActualHeight 50 and
                        // MinHeight 10, dragging up by 60 gives min(60, 40) = 40, leaving a height
                        // of 10.
                        deltaVertical = Math.Min(-e.VerticalChange, ParentItem.ActualHeight - ParentItem.MinHeight);
                        
                        // At angle 0 both sine and cosine terms vanish, so a bottom drag moves no
                        // position. When the shape is rotated, changing its height moves the point
                        // it rotates about, and these terms shift the shape by the matching
                        // amount.
                        Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) + m_transformOrigin.Y * deltaVertical * (1 - Math.Cos(-m_angle)));
                        Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) - deltaVertical * m_transformOrigin.Y * Math.Sin(-m_angle));
                        ParentItem.Height = ParentItem.Height - deltaVertical;
                        m_currentHeight = ParentItem.Height;
                        break;
                    case VerticalAlignment.Top:
                        // Dragging the top edge down by 20 gives 20, so the height falls by 20.
                        // Growth by dragging up has no cap; shrinking stops at MinHeight.
                        deltaVertical = Math.Min(e.VerticalChange, ParentItem.ActualHeight - ParentItem.MinHeight);

                        // At angle 0 this reduces to Top += delta and Left unchanged, so the top
                        // edge follows the mouse. The trig terms adjust the position for a rotated
                        // shape.
                        Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) + deltaVertical * Math.Cos(-m_angle) + m_transformOrigin.Y * deltaVertical * (1 - Math.Cos(-m_angle)));
                        Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) + deltaVertical * Math.Sin(-m_angle) - m_transformOrigin.Y * deltaVertical * Math.Sin(-m_angle));                      
                        ParentItem.Height = ParentItem.Height - deltaVertical;                        
                        m_currentHeight = ParentItem.Height;
                        
                        break;
                    default:
                        // A thumb that does not move this axis reports the start height.
                        m_currentHeight = m_initialHeight;
                        break;
                }
                switch (HorizontalAlignment)
                {

                    case HorizontalAlignment.Left:
                        // Dragging the left edge right by 15 gives 15 and shrinks the width by 15.
                        // The shrink is capped so the width stays at least MinWidth.
                        deltaHorizontal = Math.Min(e.HorizontalChange, ParentItem.ActualWidth - ParentItem.MinWidth);

                        Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) + deltaHorizontal * Math.Sin(m_angle) - m_transformOrigin.X * deltaHorizontal * Math.Sin(m_angle));
                        // At angle 0 this reduces to Left += delta with Top unchanged, so the left
                        // edge follows the mouse. The terms scaled by RenderTransformOrigin.X
                        // allow for rotation.
                        Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) + deltaHorizontal * Math.Cos(m_angle) + m_transformOrigin.X * deltaHorizontal * (1 - Math.Cos(m_angle)));
                        ParentItem.Width = ParentItem.Width - deltaHorizontal;
                        m_currentWidth = ParentItem.Width;
                        break;
                    case HorizontalAlignment.Right:
                        // The sign is flipped so that dragging right grows the shape, with the
                        // same MinWidth cap as the other edges.
                        deltaHorizontal = Math.Min(-e.HorizontalChange, ParentItem.ActualWidth - ParentItem.MinWidth);

                        // At angle 0 neither Top nor Left changes, so the left edge stays put
                        // while the right edge moves.
                        Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) - m_transformOrigin.X * deltaHorizontal * Math.Sin(m_angle));
                        Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) + deltaHorizontal * m_transformOrigin.X * (1 - Math.Cos(m_angle)));
                        ParentItem.Width = ParentItem.Width - deltaHorizontal;
                        m_currentWidth = ParentItem.Width;
                        break;
                    default:
                        m_currentWidth = m_initialWidth;
                        break;
                }
                
                // Reports the live size together with the position just set, so listeners can
                // follow the drag step by step.
                RaiseOnWidthHeightChanged(ParentItem, m_currentWidth, m_currentHeight,Canvas.GetLeft( ParentItem),Canvas.GetTop (ParentItem));
            }

            // The drag step is marked handled even when there is no parent shape.
            e.Handled = true;
        }
        private void ResizeThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (ParentItem == null)
                return;
            // End position as left by the last DragDelta step, paired with the stored start
            // position in the command.
            m_currentCanvasLeft = Canvas.GetLeft(ParentItem);
            m_currentCanvasTop = Canvas.GetTop(ParentItem);

            ResizeShapeCommand FinalResizeCmd = 
                new ResizeShapeCommand(ParentItem, m_currentWidth, m_initialWidth, m_currentHeight, m_initialHeight, m_initialCanvasLeft, m_initialCanvasTop, m_currentCanvasLeft, m_currentCanvasTop);

                UndoManager.UndoStackInfo.Insert(0, FinalResizeCmd.Text);
                UndoManager.UndoStack.Push(FinalResizeCmd);
        }

        /// <summary>
        /// Undo entry for one resize. It stores the start and end width, height and canvas
        /// position, and only raises a static event; it does not set the shape's properties itself.
        /// </summary>
        public class ResizeShapeCommand : ICommand
        {
            #region ICommand Variables
            /// <summary>
            /// A single static event shared by every ResizeShapeCommand, to which the thumb
            /// constructor adds its relay.
            /// </summary>
            private static event EventHandler<WidthHeightEventArgs> ICommandOnShapeWidthHeightChangedEvent;
            private FrameworkElement m_Shape = null;
            private double m_CurrentWidth;
            private double m_InitialWidth;
            private double m_CurrentHeight;
            private double m_InitialHeight;
            private double m_CurrentLeftCanvas;
            private double m_CurrentTopCanvas;
            private double m_InitialCanvasLeft;
            private double m_InitialCanvasTop;
            public static event EventHandler<WidthHeightEventArgs> ICommandOnShapeWidthHeightChanged
            {
                add { ICommandOnShapeWidthHeightChangedEvent += value; }
                remove { ICommandOnShapeWidthHeightChangedEvent -= value; }
            }

            public FrameworkElement Shape
            {
                get { return m_Shape; }
                set { m_Shape = value; }
            }

            #endregion

            public ResizeShapeCommand(FrameworkElement shape, double currentWidth, double initialWidth, double currentHeight, double initialHeight, double initialcanvasLeft, double initialcanvasTop, double currentcanvasLeft, double currentcanvasTop)
            {
                m_Shape = shape;
                m_CurrentWidth = currentWidth;
                m_InitialWidth = initialWidth;
                m_CurrentHeight = currentHeight;
                m_InitialHeight = initialHeight;
                m_CurrentLeftCanvas = currentcanvasLeft;
                m_CurrentTopCanvas = currentcanvasTop;
                m_InitialCanvasLeft = initialcanvasLeft;
                m_InitialCanvasTop = initialcanvasTop;
            }

            #region ICommand Members

            /// <summary>
            /// Reports the end size and position; subscribers are expected to apply them to Shape.
            /// </summary>
            public void Redo()
            {
                if (ICommandOnShapeWidthHeightChangedEvent != null)
                    ICommandOnShapeWidthHeightChangedEvent(null, new WidthHeightEventArgs(Shape, m_CurrentWidth, m_CurrentHeight,m_CurrentLeftCanvas,m_CurrentTopCanvas));
            }

            public System.String Text
            {
                get
                {
                    // Includes the runtime type of the shape, for example "Shape resized
                    // [Rectangle]".
                    return "Shape resized [" + m_Shape.GetType().Name + "]";
                }
                set
                {
                    throw new Exception("The method or operation is not implemented.");
                }
            }

            /// <summary>
            /// Reports the start size and position, with no check that the shape still exists.
            /// </summary>
            public void Undo()
            {
                if (ICommandOnShapeWidthHeightChangedEvent != null)
                    ICommandOnShapeWidthHeightChangedEvent(null, new WidthHeightEventArgs(Shape, m_InitialWidth, m_InitialHeight,m_InitialCanvasLeft,m_InitialCanvasTop));
            }

            #endregion
        }

        private void RaiseOnWidthHeightChanged(FrameworkElement shape, double ElementWidth, double ElementHeight, double CanvasLeft, double CanvasTop)
        {
            if (OnShapeWidthHeightChanged != null)
                OnShapeWidthHeightChanged(null, new WidthHeightEventArgs(shape, ElementWidth, ElementHeight, CanvasLeft, CanvasTop));
        }

        /// <summary>
        /// Relays a command event to OnShapeWidthHeightChanged, copying the values into new args
        /// and dropping the original sender.
        /// </summary>
        private void LocalRaiseOnWidthHeightChanged(object sender, WidthHeightEventArgs e)
        {
            if (OnShapeWidthHeightChanged != null)
                OnShapeWidthHeightChanged(null, new WidthHeightEventArgs(e.Shape, e.ElementWidth, e.ElementHeight, e.CanvasLeft, e.CanvasTop));
        }
    }
}
