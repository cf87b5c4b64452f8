/*
 * Draws a selection frame around one FrameworkElement on a canvas: a dashed blue rectangle, eight
 * resize handles at the corners and side midpoints, and four rotation handles set diagonally
 * outside the corners. The constructor builds every handle once through SetAdorners and appends it
 * to one VisualCollection, whose order is the drawing order. The two visual-child overrides at the
 * end expose that collection to WPF so the handles are rendered and can be hit. ArrangeOverride
 * places each child relative to the adorned element's RenderSize on every layout pass, so the
 * frame follows the element as it resizes. The cursor methods remap the left handle's cursor from
 * a rotation angle.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Documents;

using QuaveVik.Zalvero.Common.Objects;

namespace ZALVERO.Core
{
    /// <summary>
    /// This class provides the adorner and all functionality needed to rotate and resize the objects that
    /// an Adorner is applied to on the canvas.
    /// </summary>
    public class ShapeAdorner : Adorner
    {
        #region Variables and Properties
        // Class variables
        // Needed for sizing the rubber banding dash
        private DoubleCollection m_Collection = null;

        // Corner Sizing/Rotation Thumbs
        private ResizeThumb m_TopLeftThumb = null;
        /// <summary>
        /// These are the corner handles. SetAdorners gives the top-left and bottom-right handles
        /// the NW-SE diagonal cursor and the other two the NE-SW cursor.
        /// </summary>
        private ResizeThumb m_TopRightThumb = null;
        private ResizeThumb m_BottomLeftThumb = null;
        private ResizeThumb m_BottomRightThumb = null;
        /// <summary>
        /// All four rotation handles share one geometry and differ only by a turn of 0, 90, 180 or
        /// 270 degrees.
        /// </summary>
        private RotateThumb m_TopLeftRotationThumb = null;
        private RotateThumb m_TopRightRotationThumb = null;
        private RotateThumb m_BottomLeftRotationThumb = null;
        private RotateThumb m_BottomRightRotationThumb = null;

        // Middle Sizing Thumbs
        private ResizeThumb m_TopThumb = null;
        /// <summary>
        /// These side-midpoint handles are built by the same method as the corners. Left and right
        /// get the horizontal cursor, and top and bottom the vertical one.
        /// </summary>
        private ResizeThumb m_RightThumb = null;
        private ResizeThumb m_LeftThumb = null;
        private ResizeThumb m_BottomThumb = null;

        // AdornedElementParent
        private FrameworkElement m_AdornerElementParent;

        /// <summary>
        /// This outline is added to the collection first, so every handle added after it is drawn
        /// over it. ArrangeOverride resets its size on each pass.
        /// </summary>
        private Rectangle m_MainRec;
        // Visual Collection
        private VisualCollection m_VisualChildren = null;
        #endregion

        /// <summary>
        /// Constructor used by calling classes to instantiate the adorner class and instantiate the thumbs and visual collection
        /// Also sets the minimum size of the adorned element.
        /// </summary>
        /// <param name="adornedElement"></param>
        public ShapeAdorner(FrameworkElement adornedElement) : base(adornedElement)
        {
            // Keeping the element typed as FrameworkElement lets both builders hand it to each
            // handle, and read its Parent as the canvas, without casting AdornedElement.
            m_AdornerElementParent = adornedElement;

            // These minimums are written onto the adorned element itself, not onto the adorner, so
            // they stay on the shape until something else resets them.
            m_AdornerElementParent.MinWidth = 10;
            m_AdornerElementParent.MinHeight = 10;

            // Every visual added here gets this adorner as its visual parent. VisualChildrenCount
            // and GetVisualChild read from this same collection.
            m_VisualChildren = new VisualCollection(this);

            // Create Dash/Gap spacers need DoubleCollection so we can set the size
            m_Collection = new DoubleCollection();
            // The values are a 3 dash and a 2 gap, in multiples of the stroke thickness. With the
            // Rectangle's default thickness of 1, that is a 3-unit dash and a 2-unit gap.
            m_Collection.Add(3);
            m_Collection.Add(2);

            // Create MainRec
            m_MainRec = new Rectangle();

            // Set Dash Line Properties
            Brush overlayBrush = new SolidColorBrush(Colors.MediumBlue);
            m_MainRec.Stroke = overlayBrush;
            m_MainRec.StrokeDashArray = m_Collection;
            // The handles use the same 0.7 opacity, so the outline and handles share one
            // translucency.
            m_MainRec.Opacity = 0.7;

            // Adds the main OverLay
            m_VisualChildren.Add(m_MainRec);

            // This call must come after m_AdornerElementParent is set and m_MainRec is added. The
            // builders read the element and its parent, and the add order puts every handle above
            // the outline.
            SetAdorners();
        }
        
        /// <summary>
        /// Method lets us set all adorner thumbs and assign what they should look like
        /// </summary>
        private void SetAdorners()
        {
            
            // The path data is a three-quarter disc of radius 5 centred on (5,5) in a 10 by 10
            // box, with its bottom-right quarter cut away. One Geometry instance is shared by all
            // four rotation handles.
            Geometry rotationThumbShape = Geometry.Parse("M 5,10 A 5,5 0 1 1 10,5 H 5 V 10"); 

            #region Corner Thumbs
            // Each builder call replaces the field through ref and appends the new handle to the
            // visual collection, so the order of the calls below is also the order in which the
            // handles are drawn.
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

            // Left unrotated, the shape's cut-away quarter sits at the bottom-right, facing the
            // adorned element from the top-left corner.
            BuildRotationAdorner(ref m_TopLeftRotationThumb, Cursors.Hand);
            m_TopLeftRotationThumb.ThumbGeometry = rotationThumbShape;

            BuildRotationAdorner(ref m_TopRightRotationThumb, Cursors.Hand);
            m_TopRightRotationThumb.ThumbGeometry = rotationThumbShape;
            // Each further corner turns the same shape clockwise by another 90 degrees, so the gap
            // still faces the element: bottom-left at 90, top-left at 180 and top-right at 270.
            m_TopRightRotationThumb.RenderTransformOrigin = new Point(0.5, 0.5);
            m_TopRightRotationThumb.RenderTransform = new RotateTransform(90);

            BuildRotationAdorner(ref m_BottomRightRotationThumb, Cursors.Hand);
            m_BottomRightRotationThumb.ThumbGeometry = rotationThumbShape;
            m_BottomRightRotationThumb.RenderTransformOrigin = new Point(0.5, 0.5);
            m_BottomRightRotationThumb.RenderTransform = new RotateTransform(180);

            BuildRotationAdorner(ref m_BottomLeftRotationThumb, Cursors.Hand);
            m_BottomLeftRotationThumb.ThumbGeometry = rotationThumbShape;
            m_BottomLeftRotationThumb.RenderTransformOrigin = new Point(0.5, 0.5);
            m_BottomLeftRotationThumb.RenderTransform = new RotateTransform(270);
            #endregion

            #region Middle Thumbs
            // The side handles reuse BuildCornerAdorner, so they are the same 4 by 4 ResizeThumb
            // and differ only in cursor and alignment.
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
            #endregion


        }

        /// <summary>
        /// Method that instantiates each specific rotation adorner thumb
        /// </summary>
        /// <param name="rotationThumb"></param>
        /// <param name="customizedCursor"></param>
        private void BuildRotationAdorner(ref RotateThumb rotationThumb, Cursor customizedCursor)
        {
            if (rotationThumb != null)
            {
                rotationThumb = null;
            }

            // The caller's field is replaced, which is why the parameter is ref; passed by value,
            // the ShapeAdorner field would stay null and ArrangeOverride would fail on it. The
            // Canvas assignment below casts the element's Parent, so a non-Canvas parent throws
            // InvalidCastException, and a null parent leaves Canvas null, which makes RotateThumb
            // ignore its drags.
            rotationThumb = new RotateThumb();
            //Check "Parent"- SHOULD HAVE "PARENT" FRAMEWORK ELEMENT FROM ADORNERELEMENTPARENT
            rotationThumb.ParentItem = m_AdornerElementParent;
            //Check the parent of the parent
            rotationThumb.Canvas = (Canvas)m_AdornerElementParent.Parent;
            
            rotationThumb.Cursor = customizedCursor;

            // The size is set to 4 by 4, although ArrangeOverride gives each rotation handle a 10
            // by 10 slot that matches its geometry.
            rotationThumb.Height = 4;
            rotationThumb.Width =  4;

            rotationThumb.Opacity = 0.7;

            // Adding the handle to the collection is what lets WPF draw it and hit-test it,
            // through VisualChildrenCount and GetVisualChild.
            m_VisualChildren.Add(rotationThumb);
        }

        /// <summary>
        /// Method that instantiates each specific corner thumb
        /// </summary>
        /// <param name="cornerThumb"></param>
        /// <param name="customizedCursor"></param>
        private void BuildCornerAdorner(ref ResizeThumb cornerThumb, Cursor customizedCursor)
        {
            if (cornerThumb != null)
            {
                cornerThumb = null;
            }

            // The handle is built the same way as a rotation handle but gets no canvas; it
            // receives only the adorned element.
            cornerThumb = new ResizeThumb();
            //Check "Parent"- SHOULD HAVE "PARENT" FRAMEWORK ELEMENT FROM m_AdornerElementParent
            cornerThumb.ParentItem = m_AdornerElementParent;

            cornerThumb.Cursor = customizedCursor;

            // This 4 by 4 size matches the rectangles that ArrangeOverride passes, so each resize
            // handle fills its slot exactly.
            cornerThumb.Height = 4;
            cornerThumb.Width = 4;

            cornerThumb.Opacity = 0.7;

            m_VisualChildren.Add(cornerThumb);
        }

        /// <summary>
        /// This method was overriden so we could bound the ArrangeOverride Method to
        /// set the height and width of the Thumbs that are attached as an adorner to each
        /// mapping object on the canvas
        /// </summary>
        /// <param name="finalSize"></param>
        /// <returns></returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            // Variables
            FrameworkElement desiredElement = (FrameworkElement)this.AdornedElement;


            // Need to adjust the adorner size every time it is placed on a different shape on the map, so
            // the rectangle will always have a smaller unhighlighted rectangle created around it.
            this.MinWidth = 8;
            // The outline is 2 units wider than the element on each side. Its width is set only
            // when the element is at least 4 wide; a narrower element keeps whatever width was set
            // before.
            if (desiredElement.RenderSize.Width + 4 >= this.MinWidth)
            {
                m_MainRec.Width = desiredElement.RenderSize.Width + 4;
            }

            // The height has no such check, so a zero-height element still gets a 4-unit-tall
            // outline.
            m_MainRec.Height = desiredElement.RenderSize.Height + 4;
            // The slot starts 4 units up and to the left and is 8 larger than the element, while
            // the rectangle is only 4 larger, so default stretch alignment centres it. For a 100
            // by 50 element, the outline spans (-2,-2) to (102,52).
            m_MainRec.Arrange(new Rect(-4, -4, desiredElement.RenderSize.Width + 8, desiredElement.RenderSize.Height + 8));

            // Arrange Corners
            if (finalSize.Height > 1)
            {
                // The corner handles are arranged only when the final height exceeds 1. Each sits
                // 2.5 to 6.5 units outside the element's edges, just beyond the outline at 2; for
                // width 100, the top-right handle spans x 102.5 to 106.5.
                m_TopLeftThumb.Arrange(new Rect(-6.5, -6.5, 4, 4));
                m_TopRightThumb.Arrange(new Rect(desiredElement.RenderSize.Width + 2.5, -6.5, 4, 4));
                m_BottomLeftThumb.Arrange(new Rect(-6.5, desiredElement.RenderSize.Height + 2.5, 4, 4));
                // The bottom-right handle combines both offsets, starting at (102.5, 52.5) for a
                // 100 by 50 element.
                m_BottomRightThumb.Arrange(new Rect(desiredElement.RenderSize.Width + 2.5, desiredElement.RenderSize.Height + 2.5, 4, 4));
            }
            
            
            
            // Arrange Center Sizing Thumbs
            if (finalSize.Height > 1)
            {
                // Subtracting half the 4-unit handle width centres the handle on the edge
                // midpoint: width 100 puts it at x 48 to 52. The top and bottom handles share the
                // corners' height check.
                m_TopThumb.Arrange(new Rect((desiredElement.RenderSize.Width / 2) - 2, -6.5, 4, 4));
            }
            // The right handle is arranged on every pass with no height check. It is centred on
            // half the height, so height 50 puts it at y 23 to 27.
            m_RightThumb.Arrange(new Rect(desiredElement.RenderSize.Width + 2.5, (desiredElement.RenderSize.Height / 2) - 2, 4, 4));
            if (finalSize.Height > 1)
            {
                // The bottom handle mirrors the top one, 2.5 units below the bottom edge, so
                // height 50 puts it at y 52.5 to 56.5.
                m_BottomThumb.Arrange(new Rect((desiredElement.RenderSize.Width / 2) - 2, desiredElement.RenderSize.Height + 2.5, 4, 4));
            }
            // The rotation handles arranged next get 10 by 10 slots, from 16 to 6 units before the
            // left and top edges and from 5 to 15 units past the right and bottom edges, which
            // keeps them outside the corner handles.
            m_LeftThumb.Arrange(new Rect(-6.5, (desiredElement.RenderSize.Height / 2) - 2, 4, 4));

            // Arrange rotation brushes
            // Top Left
            m_TopLeftRotationThumb.Arrange(new Rect(-16, -16, 10, 10));
            // Top Right
            m_TopRightRotationThumb.Arrange(new Rect(desiredElement.RenderSize.Width + 5, -16, 10, 10));
            // Bottom Left
            m_BottomLeftRotationThumb.Arrange(new Rect(-16, desiredElement.RenderSize.Height +5, 10, 10));
            // Bottom Right
            m_BottomRightRotationThumb.Arrange(new Rect(desiredElement.RenderSize.Width + 5, desiredElement.RenderSize.Height + 5, 10, 10));

            // Every child above is placed at negative or beyond-size offsets, outside the
            // finalSize box, yet the adorner still reports finalSize unchanged.
            return finalSize;
        }

        #region cursor methods - cursors need to be changed to match the direction the shape size is changing

        /// <summary>
        /// Method that adjusts the cursors based on angle rotation and cursor being in a negative position
        /// </summary>
        /// <param name="ShapeAngle"></param>
        private void RecalculateNegativeCursors(double ShapeAngle)
        {
            // Readjust the Cursors to follow the movement just like the shape would
            double currAngle = ShapeAngle;

            if (currAngle >= 0 && currAngle <= -21.5)
            {
                m_LeftThumb.Cursor = Cursors.SizeWE;
            }
            else
            {
                if (currAngle >= -22.5 && currAngle <= -44)
                {
                    m_LeftThumb.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    if (currAngle >= -45 && currAngle <= -66.5)
                    {
                        m_LeftThumb.Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        if (currAngle >= -67.5 && currAngle <= -89)
                        {
                            m_LeftThumb.Cursor = Cursors.SizeNS;
                        }
                        else
                        {
                            if (currAngle >= -90 && currAngle <= -111.5)
                            {
                                m_LeftThumb.Cursor = Cursors.SizeNS;
                            }
                            else
                            {
                                if (currAngle >= -112.5 && currAngle <= -134)
                                {
                                    m_LeftThumb.Cursor = Cursors.SizeNESW;
                                }
                                else
                                {
                                    if (currAngle >= -135 && currAngle <= -156.5)
                                    {
                                        m_LeftThumb.Cursor = Cursors.SizeNESW;
                                    }
                                    else
                                    {
                                        if (currAngle >= -157.5 && currAngle <= -179)
                                        {
                                            m_LeftThumb.Cursor = Cursors.SizeWE;

                                        }
                                        else
                                        {
                                            if (currAngle >= -180 && currAngle <= -201.5)
                                            {
                                                m_LeftThumb.Cursor = Cursors.SizeWE;
                                            }
                                            else
                                            {
                                                if (currAngle >= -202.5 && currAngle <= -224)
                                                {
                                                    m_LeftThumb.Cursor = Cursors.SizeNWSE;
                                                }
                                                else
                                                {
                                                    if (currAngle >= -225 && currAngle <= -246.5)
                                                    {
                                                        m_LeftThumb.Cursor = Cursors.SizeNWSE;
                                                    }
                                                    else
                                                    {
                                                        if (currAngle >= -247.5 && currAngle <= -269)
                                                        {
                                                            m_LeftThumb.Cursor = Cursors.SizeNS;
                                                        }
                                                        else
                                                        {
                                                            if (currAngle >= -270 && currAngle <= -291.5)
                                                            {
                                                                m_LeftThumb.Cursor = Cursors.SizeNS;
                                                            }
                                                            else
                                                            {
                                                                if (currAngle >= -292.5 && currAngle <= -314)
                                                                {
                                                                    m_LeftThumb.Cursor = Cursors.SizeNESW;
                                                                }
                                                                else
                                                                {
                                                                    if (currAngle >= -315 && currAngle <= -336.5)
                                                                    {
                                                                        m_LeftThumb.Cursor = Cursors.SizeNESW;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currAngle >= -337.5 && currAngle <= -359)
                                                                        {
                                                                            m_LeftThumb.Cursor = Cursors.SizeWE;
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }



        }

        /// <summary>
        /// Method that adjusts the cursors based on angle rotation and cursor being in a positive position
        /// </summary>
        /// <param name="ShapeAngle"></param>
        private void RecalculateCursors(double ShapeAngle)
        {
            // Readjust the Cursors to follow the movement just like the shape would
            double currAngle = ShapeAngle;

            // The bands map the angle to the cursor of a horizontal axis turned clockwise by that
            // angle; for example, 30 gives NW-SE and 100 gives N-S. Only m_LeftThumb's cursor
            // changes. An angle between bands, such as 22 or 44.5, or an angle below 0 or above
            // 359, matches no branch and leaves the cursor as it was.
            if (currAngle >= 0 && currAngle <= 21.5)
            {
                m_LeftThumb.Cursor = Cursors.SizeWE;
            }
            else
            {
                // Adjacent bands share a cursor in pairs, so the cursor changes only every 45
                // degrees, at 22.5, 67.5, 112.5, 157.5 and so on.
                if (currAngle >= 22.5 && currAngle <= 44)
                {
                    m_LeftThumb.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    if (currAngle >= 45 && currAngle <= 66.5)
                    {
                        m_LeftThumb.Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        if (currAngle >= 67.5 && currAngle <= 89)
                        {
                            m_LeftThumb.Cursor = Cursors.SizeNS;
                        }
                        else
                        {
                            if (currAngle >= 90 && currAngle <= 111.5)
                            {
                                m_LeftThumb.Cursor = Cursors.SizeNS;
                            }
                            else
                            {
                                if (currAngle >= 112.5 && currAngle <= 134)
                                {
                                    m_LeftThumb.Cursor = Cursors.SizeNESW;
                                }
                                else
                                {
                                    if (currAngle >= 135 && currAngle <= 156.5)
                                    {
                                        m_LeftThumb.Cursor = Cursors.SizeNESW;
                                    }
                                    else
                                    {
                                        if (currAngle >= 157.5 && currAngle <= 179)
                                        {
                                            m_LeftThumb.Cursor = Cursors.SizeWE;

                                        }
                                        else
                                        {
                                            if (currAngle >= 180 && currAngle <= 201.5)
                                            {
                                                m_LeftThumb.Cursor = Cursors.SizeWE;
                                            }
                                            else
                                            {
                                                if (currAngle >= 202.5 && currAngle <= 224)
                                                {
                                                    m_LeftThumb.Cursor = Cursors.SizeNWSE;
                                                }
                                                else
                                                {
                                                    if (currAngle >= 225 && currAngle <= 246.5)
                                                    {
                                                        m_LeftThumb.Cursor = Cursors.SizeNWSE;
                                                    }
                                                    else
                                                    {
                                                        if (currAngle >= 247.5 && currAngle <= 269)
                                                        {
                                                            m_LeftThumb.Cursor = Cursors.SizeNS;
                                                        }
                                                        else
                                                        {
                                                            if (currAngle >= 270 && currAngle <= 291.5)
                                                            {
                                                                m_LeftThumb.Cursor = Cursors.SizeNS;
                                                            }
                                                            else
                                                            {
                                                                if (currAngle >= 292.5 && currAngle <= 314)
                                                                {
                                                                    m_LeftThumb.Cursor = Cursors.SizeNESW;
                                                                }
                                                                else
                                                                {
                                                                    if (currAngle >= 315 && currAngle <= 336.5)
                                                                    {
                                                                        m_LeftThumb.Cursor = Cursors.SizeNESW;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currAngle >= 337.5 && currAngle <= 359)
                                                                        {
                                                                            // The last band ends at 359, so this chain covers
                                                                            // one positive turn and repeats the 0-to-180 pattern
                                                                            // for 180 to 359.
                                                                            m_LeftThumb.Cursor = Cursors.SizeWE;
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        
        #region iVisualCollection Methods
        /// <summary>
        /// Method needed to support an adorner being applied to another object.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get
            {
                // The count is 13 after construction: the outline plus twelve handles. WPF calls
                // this with GetVisualChild to render and hit-test the children.
                return m_VisualChildren.Count;
            }
        }

        /// <summary>
        /// Method needed to support an adorner being applied to another object.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override Visual GetVisualChild(int index)
        {
            // Index 0 is the dashed outline and indexes 1 to 12 are the handles in SetAdorners'
            // order. An index outside the collection makes the VisualCollection indexer throw.
            return m_VisualChildren[index];
        }

        #endregion
    }
}
