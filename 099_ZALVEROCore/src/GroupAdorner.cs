/*
 * Draws selection handles around a group of shapes on a Canvas and resizes the group. GroupAdorner
 * sits on a bounding element whose Parent must be a Canvas. It shows a dashed outline, eight 4×4
 * GroupResizeThumbs and four 10×10 GroupRotationThumbs, and all of them share the same shape list.
 * ArrangeOverride places every handle from the adorned element's RenderSize. Each GroupResizeThumb
 * snapshots every shape's size, position and rotation when a drag starts. On each drag step it
 * changes Width/Height and Canvas.Left/Top according to its own alignment. When the drag ends it
 * pushes one ResizeShapeCommand per shape onto UndoManager.UndoStack.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core
{
    public class GroupAdorner : Adorner
    {
        #region Private Members

        /// <summary>
        /// The same list instance goes to every thumb, so a resize or rotation acts on all shapes
        /// in it.
        /// </summary>
        private List<FrameworkElement> m_ShapeGroup;
        /// <summary>
        /// This is the dash pattern of the outline: dashes 3 stroke-widths long with gaps of 2.
        /// </summary>
        private DoubleCollection m_Collection;
        private GroupResizeThumb m_TopLeftThumb;
        private GroupResizeThumb m_TopRightThumb;
        private GroupResizeThumb m_BottomLeftThumb;
        private GroupResizeThumb m_BottomRightThumb;
        private GroupRotationThumb m_TopLeftRotationThumb;
        private GroupRotationThumb m_TopRightRotationThumb;
        private GroupRotationThumb m_BottomLeftRotationThumb;
        private GroupRotationThumb m_BottomRightRotationThumb;
        private GroupResizeThumb m_TopThumb;
        private GroupResizeThumb m_RightThumb;
        private GroupResizeThumb m_LeftThumb;
        private GroupResizeThumb m_BottomThumb;
        private FrameworkElement m_AdornerElementParent;
        private Rectangle m_MainRec;
        /// <summary>
        /// This holds the outline first and then the thumbs in the order SetAdorners builds them.
        /// The order sets the draw order, so later handles are painted over earlier ones.
        /// </summary>
        private VisualCollection m_VisualChildren;

        #endregion

        #region Constructor

        /// <summary>  
        /// Constructor  
        /// </summary>  
        /// <param name="BoundingRect">The item that is to be resized</param>  
        /// <param name="ShapeType">Shape type</param>  
        /// <param name="ShapeGroup">Collection of the shapes groupped together</param>  
        public GroupAdorner(FrameworkElement BoundingRect, ShapeTypes ShapeType, List<FrameworkElement> ShapeGroup)
            : base(BoundingRect)
        {
            // SetAdorners passes this list to each thumb, so it must be assigned before
            // SetAdorners runs at the end of the constructor.
            m_ShapeGroup = ShapeGroup;
            m_VisualChildren = new VisualCollection(this);
            this.m_Collection = new DoubleCollection();
            this.m_Collection.Add(3);
            this.m_Collection.Add(2);
            this.m_MainRec = new Rectangle();
            Brush lookupColour = new SolidColorBrush(Colors.MediumBlue);
            this.m_MainRec.Stroke = lookupColour;
            this.m_MainRec.StrokeDashArray = this.m_Collection;
            this.m_MainRec.Opacity = 0.7d;
            m_VisualChildren.Add(m_MainRec);

            m_AdornerElementParent = BoundingRect;
            // This minimum applies to the bounding element only. The resize thumbs clamp each
            // grouped shape against that shape's own MinWidth/MinHeight.
            m_AdornerElementParent.MinWidth = 10;
            m_AdornerElementParent.MinHeight = 10;
            SetAdorners();
        }

        #endregion

        #region Protected Methods

        /// <summary>  
        /// Creates all the necessary adorners  
        /// </summary>  
        /// <returns>Void</returns> 
        private void SetAdorners()
        {
            //Following is the geometry path for the Rotation Thumbs at the corners  
            Geometry m_RotationThumbGeometry = Geometry.Parse("M 5,10 A 5,5 0 1 1 10,5 H 5 V 10");
            // Each resize thumb's alignment does not place the thumb, because ArrangeOverride
            // gives explicit rectangles. GroupResizeThumb.ResizeThumb_DragDelta reads the
            // alignment to choose which edges move. Top/Bottom and Left/Right move that edge, and
            // Center leaves that axis unchanged.
            BuildCornerAdorner(ref m_TopLeftThumb, Cursors.SizeNWSE);
            m_TopLeftThumb.VerticalAlignment = VerticalAlignment.Top;
            m_TopLeftThumb.HorizontalAlignment = HorizontalAlignment.Left;

            BuildCornerAdorner(ref m_TopRightThumb, Cursors.SizeNESW);
            m_TopRightThumb.VerticalAlignment = VerticalAlignment.Top;
            m_TopRightThumb.HorizontalAlignment = HorizontalAlignment.Right;

            BuildCornerAdorner(ref m_BottomLeftThumb, Cursors.SizeNESW);
            m_BottomLeftThumb.VerticalAlignment = VerticalAlignment.Bottom;
            m_BottomLeftThumb.HorizontalAlignment = HorizontalAlignment.Left;

            BuildCornerAdorner(ref m_BottomRightThumb, Cursors.SizeNWSE);
            m_BottomRightThumb.VerticalAlignment = VerticalAlignment.Bottom;
            m_BottomRightThumb.HorizontalAlignment = HorizontalAlignment.Right;

            // BuildRotationAdorner must run first because it creates the thumb and sets Width and
            // Height to 4. The rotation centre is therefore (2, 2).
            BuildRotationAdorner(ref m_TopLeftRotationThumb, Cursors.Hand);
            m_TopLeftRotationThumb.RenderTransform = new RotateTransform(0, m_TopLeftRotationThumb.Width / 2, m_TopLeftRotationThumb.Height / 2);
            m_TopLeftRotationThumb.ThumbGeometry = m_RotationThumbGeometry;

            BuildRotationAdorner(ref m_TopRightRotationThumb, Cursors.Hand);
            // The four rotation thumbs share one geometry and are turned by 0, 90, 180 and 270
            // degrees, so the one shape is drawn facing each corner.
            m_TopRightRotationThumb.RenderTransform = new RotateTransform(90, m_TopRightRotationThumb.Width / 2, m_TopRightRotationThumb.Height / 2);
            m_TopRightRotationThumb.ThumbGeometry = m_RotationThumbGeometry;

            BuildRotationAdorner(ref m_BottomRightRotationThumb, Cursors.Hand);
            m_BottomRightRotationThumb.ThumbGeometry = m_RotationThumbGeometry;
            m_BottomRightRotationThumb.RenderTransform = new RotateTransform(180, m_BottomRightRotationThumb.Width / 2, m_BottomRightRotationThumb.Height / 2);

            BuildRotationAdorner(ref m_BottomLeftRotationThumb, Cursors.Hand);
            m_BottomLeftRotationThumb.ThumbGeometry = m_RotationThumbGeometry;
            m_BottomLeftRotationThumb.RenderTransform = new RotateTransform(270, m_BottomLeftRotationThumb.Width / 2, m_BottomLeftRotationThumb.Height / 2);

            // The edge thumbs are built with the same method as the corners. Their Center
            // alignment on one axis makes the drag change only width (left/right) or only height
            // (top/bottom).
            BuildCornerAdorner(ref m_LeftThumb, Cursors.SizeWE);
            m_LeftThumb.VerticalAlignment = VerticalAlignment.Center;
            m_LeftThumb.HorizontalAlignment = HorizontalAlignment.Left;

            BuildCornerAdorner(ref m_RightThumb, Cursors.SizeWE);
            m_RightThumb.VerticalAlignment = VerticalAlignment.Center;
            m_RightThumb.HorizontalAlignment = HorizontalAlignment.Right;

            BuildCornerAdorner(ref m_BottomThumb, Cursors.SizeNS);
            m_BottomThumb.VerticalAlignment = VerticalAlignment.Bottom;
            m_BottomThumb.HorizontalAlignment = HorizontalAlignment.Center;

            BuildCornerAdorner(ref m_TopThumb, Cursors.SizeNS);
            m_TopThumb.VerticalAlignment = VerticalAlignment.Top;
            m_TopThumb.HorizontalAlignment = HorizontalAlignment.Center;
        }

        /// <summary>  
        /// Builds the Rotation Adorner  
        /// </summary> 
        /// <param name="rotationThumb">Visual Child</param> 
        /// <param name="customizedCursor">Cursor for the rotation</param> 
        /// <returns>Void</returns> 
        private void BuildRotationAdorner(ref GroupRotationThumb rotationThumb, Cursor customizedCursor)
        {
            if (rotationThumb != null)
                rotationThumb = null;

            // The parent of the bounding element is cast to Canvas here and on the next lines. A
            // parent that is not a Canvas makes the cast throw InvalidCastException.
            rotationThumb = new GroupRotationThumb(m_ShapeGroup, (FrameworkElement)m_AdornerElementParent.Parent);
            rotationThumb.MyOwner = m_AdornerElementParent;
            rotationThumb.Canvas = (Canvas)m_AdornerElementParent.Parent;
            rotationThumb.Cursor = customizedCursor;
            rotationThumb.Height = 4;
            rotationThumb.Width = 4;
            rotationThumb.Opacity = 0.7d;
            m_VisualChildren.Add(rotationThumb);
        }

        /// <summary>  
        /// Builds the ResizeThumb  
        /// </summary>  
        /// <param name="cornerThumb">Visual Child</param> 
        /// <param name="customizedCursor">The cursor for the adorner</param>  
        /// <returns>Void</returns> 
        private void BuildCornerAdorner(ref GroupResizeThumb cornerThumb, Cursor customizedCursor)
        {
            if (cornerThumb != null)
                cornerThumb = null;
            // Each thumb gets the shared shape list. ParentItem is set here to the bounding
            // element, but the thumb's drag handlers overwrite it with each grouped shape in turn.
            cornerThumb = new GroupResizeThumb(m_ShapeGroup);
            cornerThumb.ParentItem = m_AdornerElementParent;
            cornerThumb.Cursor = customizedCursor;
            cornerThumb.Height = 4;
            cornerThumb.Width = 4;
            cornerThumb.Opacity = 0.7d;
            m_VisualChildren.Add(cornerThumb);
        }

        /// <summary>    
        /// Arrange the Adorners    
        /// </summary>    
        /// <param name="finalSize">size of the Adorner</param>    
        /// <returns>new size</returns>   
        protected override Size ArrangeOverride(Size finalSize)
        {
            FrameworkElement AdornedElement = (FrameworkElement)this.AdornedElement;
            this.MinWidth = 8;
            if (AdornedElement.RenderSize.Width + 4 >= this.MinWidth)
                m_MainRec.Width = AdornedElement.RenderSize.Width + 4;
            m_MainRec.Height = AdornedElement.RenderSize.Height + 4;
            // The outline is arranged in a slot 8 larger than the element but sized only 4 larger,
            // so it sits centred in the slot. For example, with a width of 100 the slot spans −4
            // to 104 and the 104-wide rectangle spans −2 to 102.
            m_MainRec.Arrange(new Rect(-4, -4, AdornedElement.RenderSize.Width + 8, AdornedElement.RenderSize.Height + 8));
            //Arrange Resize Thumbs    
            m_TopLeftThumb.Arrange(new Rect(-6.5, -6.5, 4, 4));
            m_TopRightThumb.Arrange(new Rect(AdornedElement.RenderSize.Width + 2.5, -6.5, 4, 4));
            m_BottomLeftThumb.Arrange(new Rect(-6.5, AdornedElement.RenderSize.Height + 2.5, 4, 4));
            m_BottomRightThumb.Arrange(new Rect(AdornedElement.RenderSize.Width + 2.5, AdornedElement.RenderSize.Height + 2.5, 4, 4));
            // Subtracting 2, half the thumb size, centres the edge thumb. For a width of 100 it
            // spans 48 to 52.
            m_TopThumb.Arrange(new Rect(AdornedElement.RenderSize.Width / 2 - 2, -6.5, 4, 4));
            m_RightThumb.Arrange(new Rect(AdornedElement.RenderSize.Width + 2.5, AdornedElement.RenderSize.Height / 2 - 2, 4, 4));
            m_BottomThumb.Arrange(new Rect(AdornedElement.RenderSize.Width / 2 - 2, AdornedElement.RenderSize.Height + 2.5, 4, 4));
            m_LeftThumb.Arrange(new Rect(-6.5, AdornedElement.RenderSize.Height / 2 - 2, 4, 4));
            //Arrange Rotation Thumbs    
            m_TopLeftRotationThumb.Arrange(new Rect(-16, -16, 10, 10));
            m_TopRightRotationThumb.Arrange(new Rect(AdornedElement.RenderSize.Width + 6, -16, 10, 10));
            m_BottomLeftRotationThumb.Arrange(new Rect(-16, AdornedElement.RenderSize.Height + 6, 10, 10));
            m_BottomRightRotationThumb.Arrange(new Rect(AdornedElement.RenderSize.Width + 6, AdornedElement.RenderSize.Height + 6, 10, 10));

            // The adorner keeps the size it was given; the handles draw outside it through
            // negative and overflowing offsets.
            return finalSize;
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return m_VisualChildren.Count;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return m_VisualChildren[index];
        }

        #endregion
    }
    #region Groupped Resize Thumb

    /// <summary>
    /// Groupped Resize Thumb Class
    /// </summary>  
    public class GroupResizeThumb : Thumb
    {
        /// <summary>
        /// This event is static, so every subscriber hears resizes from every thumb. It fires once
        /// per shape per drag step, with a null sender.
        /// </summary>
        public static event EventHandler<WidthHeightEventArgs> OnShapeWidthHeightChanged;

        #region Private Members

        private List<FrameworkElement> m_ShapeGroup;
        private double m_currentWidth = 0;
        private double m_currentHeight = 0;
        private double m_initialWidth = 0;
        private double m_initialHeight = 0;
        private double m_initialCanvasLeft = 0;
        private double m_initialCanvasTop = 0;
        private double m_currentCanvasLeft = 0;
        private double m_currentCanvasTop = 0;
        private Point m_transformOrigin;
        private double m_angle;
        /// <summary>
        /// Each shape maps to an array of [width, height, Canvas.Left, Canvas.Top, angle in
        /// radians] captured when the drag starts. LoadInitialValues reads the entries back by
        /// these indices.
        /// </summary>
        private Dictionary<FrameworkElement, double[]> m_shapeInitialValues = new Dictionary<FrameworkElement, double[]>();
        private FrameworkElement m_parentItem;
        public delegate void UndoManagerModifiedEventHandler(bool IsModified);
        /// <summary>
        /// This static event fires with true once for each command that ResizeThumb_DragCompleted
        /// pushes.
        /// </summary>
        public static event UndoManagerModifiedEventHandler UndoManagerModified;
        #endregion

        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRoundedRectangle(Brushes.MediumBlue, new Pen(Brushes.MediumBlue, 1), new Rect(DesiredSize), 0, 0d);
        }

        #region Public Members

        /// <summary>  
        /// Gets or sets the ParentItem  
        /// </summary> 
        /// <returns>FrameworkElement</returns>
        public FrameworkElement ParentItem
        {
            get
            {
                // When nothing has been assigned, the getter falls back to DataContext. The drag
                // handlers assign each grouped shape in turn, so after a drag this holds the last
                // shape in the list.
                if (m_parentItem == null)
                    m_parentItem = this.DataContext as FrameworkElement;
                return m_parentItem;
            }
            set
            {
                m_parentItem = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>  
        /// Constructor  
        /// </summary>  
        /// <param name="ShapeGroup">Collection of the shapes groupped together</param>  
        public GroupResizeThumb(List<FrameworkElement> ShapeGroup)
        {
            m_ShapeGroup = ShapeGroup;
            DragStarted += new DragStartedEventHandler(this.ResizeThumb_DragStarted);
            DragDelta += new DragDeltaEventHandler(this.ResizeThumb_DragDelta);
            DragCompleted += new DragCompletedEventHandler(this.ResizeThumb_DragCompleted);
        }

        #endregion

        #region Public Methods

        public class ResizeShapeCommand : ICommand
        {
            private FrameworkElement m_Shape;
            private double m_CurrentWidth;
            private double m_InitialWidth;
            private double m_CurrentHeight;
            private double m_InitialHeight;
            private double m_CurrentLeftCanvas;
            private double m_CurrentTopCanvas;
            private double m_InitialCanvasLeft;
            private double m_InitialCanvasTop;

            public FrameworkElement Shape
            {
                get { return m_Shape; }
                set { m_Shape = value; }
            }

            /// <summary>
            /// The arguments run current then initial for width and height, but initial then
            /// current for the canvas position. The call in ResizeThumb_DragCompleted follows this
            /// order.
            /// </summary>
            public ResizeShapeCommand(FrameworkElement shape, double currentWidth, double initialWidth, double currentHeight, double initialHeight,
                                        double initialcanvasLeft, double initialcanvasTop, double currentcanvasLeft, double currentcanvasTop)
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

            public void Redo()
            {
                // Redo writes back the sizes and position captured when the drag ended; Undo
                // writes back the ones captured when it started.
                m_Shape.SetValue(FrameworkElement.WidthProperty, m_CurrentWidth);
                m_Shape.SetValue(FrameworkElement.HeightProperty, m_CurrentHeight);
                Canvas.SetTop(m_Shape, m_CurrentTopCanvas);
                Canvas.SetLeft(m_Shape, m_CurrentLeftCanvas);
            }

            public string Text
            {
                get
                {
                    return "Shape resized";
                }
                set
                {
                    // The command text is fixed, and assigning it throws.
                    throw new Exception("The method or operation is not implemented.");
                }
            }

            public void Undo()
            {
                m_Shape.SetValue(FrameworkElement.WidthProperty, m_InitialWidth);
                m_Shape.SetValue(FrameworkElement.HeightProperty, m_InitialHeight);
                Canvas.SetTop(m_Shape, m_InitialCanvasTop);
                Canvas.SetLeft(m_Shape, m_InitialCanvasLeft);
            }

            #endregion
        }

        #endregion

        #region Events

        private void ResizeThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // The dictionary is cleared so each drag starts from fresh snapshots.
            this.ParentItem = null;
            m_shapeInitialValues.Clear();
            foreach (FrameworkElement Shape in m_ShapeGroup)
            {
                this.ParentItem = Shape;
                if (ParentItem != null)
                {
                    this.m_transformOrigin = this.ParentItem.RenderTransformOrigin;
                    m_initialWidth = ParentItem.Width;
                    m_initialHeight = ParentItem.Height;
                    // This reads the rendering transform as a TransformGroup. The angle comes from
                    // its third child when that child is a RotateTransform; otherwise the angle
                    // stays 0.
                    TransformCollection c = (TransformCollection)ParentItem.RenderTransform.GetValue(TransformGroup.ChildrenProperty);
                    m_angle = 0;
                    if (c.Count > 0)
                    {
                        Transform t = c[0];
                        t = c[2];
                        if (t is RotateTransform)
                        {
                            // Degrees are converted to radians with late-bound object arithmetic.
                            // For example, 90 × π / 180 ≈ 1.571.
                            m_angle = Conversions.ToDouble(Operators.DivideObject(Operators.MultiplyObject(t.GetValue(RotateTransform.AngleProperty), Math.PI), 180));
                        }
                    }
                    m_initialCanvasLeft = Canvas.GetLeft(ParentItem);
                    m_initialCanvasTop = Canvas.GetTop(ParentItem);
                    // An indexer write is used, so a shape that appears twice in the list keeps
                    // only its last snapshot.
                    m_shapeInitialValues[ParentItem] = new double[] { m_initialWidth, m_initialHeight, m_initialCanvasLeft, m_initialCanvasTop, m_angle };
                }
            }
        }

        private void ResizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            foreach (FrameworkElement Shape in m_ShapeGroup)
            {
                this.ParentItem = Shape;
                if (ParentItem != null)
                {
                    // This restores the drag-start angle and sizes for this shape. Fields shared
                    // across the loop would otherwise still hold the previous shape's values.
                    LoadInitialValues(ParentItem);
                    double deltaVertical;
                    double deltaHorizontal;
                    switch (VerticalAlignment)
                    {
                        case VerticalAlignment.Bottom:
                            // For the bottom edge, dragging down gives a negative delta, which
                            // adds height. Min stops a shrink at MinHeight. For example, with
                            // ActualHeight 50, MinHeight 10 and a 60-unit upward drag, Min(60, 40)
                            // is 40, leaving a height of 10.
                            deltaVertical = Math.Min(-e.VerticalChange, ParentItem.ActualHeight - ParentItem.MinHeight);
                            Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) + m_transformOrigin.Y * deltaVertical * (1 - Math.Cos(-m_angle)));
                            Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) - deltaVertical * m_transformOrigin.Y * Math.Sin(-m_angle));
                            ParentItem.Height -= deltaVertical;
                            m_currentHeight = ParentItem.Height;
                            break;
                        case VerticalAlignment.Top:
                            deltaVertical = Math.Min(e.VerticalChange, ParentItem.ActualHeight - ParentItem.MinHeight);
                            // Moving the top edge also moves Canvas.Top. With angle 0 the cosine
                            // term is the full delta and the origin terms are zero. Dragging down
                            // 5 therefore adds 5 to Top and takes 5 from Height, so the bottom
                            // edge stays where it was.
                            Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) + deltaVertical * Math.Cos(-m_angle) + m_transformOrigin.Y * deltaVertical * (1 - Math.Cos(-m_angle)));
                            Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) + deltaVertical * Math.Sin(-m_angle) - m_transformOrigin.Y * deltaVertical * Math.Sin(-m_angle));
                            ParentItem.Height -= deltaVertical;
                            m_currentHeight = ParentItem.Height;
                            break;
                        // Center alignment (the left and right edge thumbs) leaves the height as
                        // it was at drag start.
                        default:
                            m_currentHeight = m_initialHeight;
                            break;
                    }
                    // The horizontal step runs after the vertical one and reads the Left/Top just
                    // written. A corner thumb therefore applies both changes in the same step.
                    switch (HorizontalAlignment)
                    {
                        case HorizontalAlignment.Left:
                            deltaHorizontal = Math.Min(e.HorizontalChange, ParentItem.ActualWidth - ParentItem.MinWidth);
                            Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) + deltaHorizontal * Math.Sin(m_angle) - m_transformOrigin.X * deltaHorizontal * Math.Sin(m_angle));
                            // With angle 0, the left edge moves like the top edge: Left grows by
                            // the delta and Width shrinks by it. The sine and origin terms are
                            // zero.
                            Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) + deltaHorizontal * Math.Cos(m_angle) + m_transformOrigin.X * deltaHorizontal * (1 - Math.Cos(m_angle)));
                            ParentItem.Width -= deltaHorizontal;
                            m_currentWidth = ParentItem.Width;
                            break;
                        case HorizontalAlignment.Right:
                            // For the right edge the sign is flipped, so dragging right gives a
                            // negative delta, which adds width. Min again stops a shrink at
                            // MinWidth.
                            deltaHorizontal = Math.Min(-e.HorizontalChange, ParentItem.ActualWidth - ParentItem.MinWidth);
                            Canvas.SetTop(ParentItem, Canvas.GetTop(ParentItem) - m_transformOrigin.X * deltaHorizontal * Math.Sin(m_angle));
                            Canvas.SetLeft(ParentItem, Canvas.GetLeft(ParentItem) + deltaHorizontal * m_transformOrigin.X * (1 - Math.Cos(m_angle)));
                            ParentItem.Width -= deltaHorizontal;
                            m_currentWidth = ParentItem.Width;
                            break;
                        default:
                            m_currentWidth = m_initialWidth;
                            break;
                    }

                    RaiseOnWidthHeightChanged(ParentItem, m_currentWidth, m_currentHeight, Canvas.GetLeft(ParentItem), Canvas.GetTop(ParentItem));

                }
                // Marking the delta as handled stops it from routing further up the tree.
                e.Handled = true;
            }
        }

        private void ResizeThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            foreach (FrameworkElement Shape in m_ShapeGroup)
            {
                this.ParentItem = Shape;
                // This reloads the snapshot, so the command pairs this shape's drag-start values
                // with its final values.
                LoadInitialValues(ParentItem);
                m_currentWidth = ParentItem.Width;
                m_currentHeight = ParentItem.Height;
                m_currentCanvasLeft = Canvas.GetLeft(ParentItem);
                m_currentCanvasTop = Canvas.GetTop(ParentItem);

                ResizeShapeCommand ResizeShape = new ResizeShapeCommand(ParentItem, m_currentWidth, m_initialWidth, m_currentHeight, m_initialHeight,
                                                            m_initialCanvasLeft, m_initialCanvasTop, m_currentCanvasLeft, m_currentCanvasTop);

                // Each shape adds its own command and text line. Inserting the text at index 0
                // keeps the newest entry first.
                UndoManager.UndoStack.Push(ResizeShape);
                UndoManager.UndoStackInfo.Insert(0, ResizeShape.Text);
                if (UndoManagerModified != null)
                    UndoManagerModified(true);
            }
        }

        private void LoadInitialValues(FrameworkElement shape)
        {
            double[] v;
            // If the shape has no snapshot, the fields keep the values of the shape processed
            // before it.
            if (!m_shapeInitialValues.TryGetValue(shape, out v))
                return;
            m_initialWidth = v[0];
            m_initialHeight = v[1];
            m_initialCanvasLeft = v[2];
            m_initialCanvasTop = v[3];
            m_angle = v[4];
        }

        private void RaiseOnWidthHeightChanged(FrameworkElement shape, double ElementWidth, double ElementHeight, double CanvasLeft, double CanvasTop)
        {
            if (OnShapeWidthHeightChanged != null)
                OnShapeWidthHeightChanged(null, new WidthHeightEventArgs(shape, ElementWidth, ElementHeight, CanvasLeft, CanvasTop));
        }

        #endregion
    }

    #endregion
}
