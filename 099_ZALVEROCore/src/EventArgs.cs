using System;using System.Windows;using System.Windows.Media;

namespace ZALVERO.Core
{
    #region ShapeEventArgs
    /// <summary>
    /// Defines EventArgs needed to do Double Click Pattern between Diagram and Shape.
    /// </summary>
    public class ShapeEventArgs : EventArgs
    {
        /// <summary>
        /// The shape is stored as given; null is accepted. As with every args type here, the
        /// properties are settable and one instance reaches all handlers, so a value set by one
        /// handler is seen by those invoked after it.
        /// </summary>
        private FrameworkElement m_Shape;

        /// <summary>
        /// Accessor for Shape
        /// </summary>
        public FrameworkElement Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; }
        }

        public ShapeEventArgs(FrameworkElement shape)
        {
            m_Shape = shape;
        }
    }
    #endregion ShapeEventArgs

    #region ColorChangedEventArgs
    /// <summary>
    /// Defines events needed to when a color is changed in the Diagram.
    /// </summary>
    public class ColorChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Color is a struct, so these hold copies; later changes to the sender's colours do not
        /// alter them.
        /// </summary>
        private Color m_OldColor;
        private Color m_NewColor;


        /// <summary>
        /// Accessor for Property OldColor
        /// </summary>
        public Color OldColor
        {
            get { return m_OldColor; }
            set { m_OldColor = value; }
        }

        /// <summary>
        /// Accessor for Property NewColor
        /// </summary>
        public Color NewColor
        {
            get { return m_NewColor; }
            set { m_NewColor = value; }
        }

        public ColorChangedEventArgs(Color OldColor, Color NewColor)
        {
            m_OldColor = OldColor;
            m_NewColor = NewColor;
        }
    }
    #endregion ColorChangedEventArgs

    #region LeftTopEventArgs
    /// <summary>
    /// Defines events needed to do LeftTop move synchronization between Diagram and Shape.
    /// </summary>
    public class LeftTopEventArgs : EventArgs
    {
        private FrameworkElement m_Shape;
        /// <summary>
        /// Values are stored unchecked; NaN or negative positions pass through unchanged.
        /// </summary>
        private double m_Left;
        private double m_Top;

        /// <summary>
        /// Accessor for Shape
        /// </summary>
        public FrameworkElement Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; }
        }

        /// <summary>
        /// Accessor for ElementLeft
        /// </summary>
        public double ElementLeft
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        /// <summary>
        /// Accessor for ElementTop
        /// </summary>
        public double ElementTop
        {
            get { return m_Top; }
            set { m_Top = value; }
        }

        public LeftTopEventArgs(FrameworkElement shape, double ElementLeft, double ElementTop)
        {
            m_Shape = shape;
            m_Left = ElementLeft;
            m_Top = ElementTop;
        }
    }
    #endregion LeftTopEventArgs

    #region WidthHeightEventArgs
    /// <summary>
    /// Defines events needed to do ActualWidth, ActualHeight size synchronization between Diagram and Shape.
    /// </summary>
    public class WidthHeightEventArgs : EventArgs
    {
        private FrameworkElement m_Shape;
        private double m_Width;
        private double m_Height;
        /// <summary>
        /// The canvas position travels with the size, so a handler gets both from one event.
        /// </summary>
        private double m_CanvasLeft;
        private double m_CanvasTop;

        /// <summary>
        /// Accessor for CanvasLeft
        /// </summary>
        public double CanvasLeft
        {
            get { return m_CanvasLeft; }
            set { m_CanvasLeft = value; }
        }
        /// <summary>
        /// Accessor for CanvasTop
        /// </summary>
        public double CanvasTop
        {
            get { return m_CanvasTop; }
            set { m_CanvasTop = value; }
        }

        /// <summary>
        /// Accessor for Shape
        /// </summary>
        public FrameworkElement Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; }
        }

        /// <summary>
        /// Accessor for ElementWidth
        /// </summary>
        public double ElementWidth
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>
        /// Accessor for ElementHeight
        /// </summary>
        public double ElementHeight
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public WidthHeightEventArgs(FrameworkElement shape, double ElementWidth, double ElementHeight, double CanvasLeft, double CanvasTop)
        {
            m_Shape = shape;
            m_Width = ElementWidth;
            m_Height = ElementHeight;
            m_CanvasLeft = CanvasLeft;
            m_CanvasTop = CanvasTop;
        }
    }
    #endregion WidthHeightEventArgs

    #region RotateEventArgs
    /// <summary>
    /// Defines events needed to synchronize Angle between Diagram and Shape.
    /// </summary>
    public class RotateEventArgs : EventArgs
    {
        private FrameworkElement m_Shape;
        private double m_RotationAngle;
        /// <summary>
        /// The constructor does not take the canvas position; CanvasLeft and CanvasTop stay 0 until
        /// set through their properties.
        /// </summary>
        private double m_CanvasLeft;
        private double m_CanvasTop;

        /// <summary>
        /// Accessor for CanvasLeft
        /// </summary>
        public double CanvasLeft
        {
            get { return m_CanvasLeft; }
            set { m_CanvasLeft = value; }
        }
        /// <summary>
        /// Accessor for CanvasTop
        /// </summary>
        public double CanvasTop
        {
            get { return m_CanvasTop; }
            set { m_CanvasTop = value; }
        }

        /// <summary>
        /// Accessor for Shape
        /// </summary>
        public FrameworkElement Shape
        {
            get { return m_Shape; }
            set { m_Shape = value; }
        }

        /// <summary>
        /// Accessor for RotationAngle
        /// </summary>
        public double RotationAngle
        {
            get { return m_RotationAngle; }
            set { m_RotationAngle = value; }
        }

        public RotateEventArgs(FrameworkElement shape, double RotationAngle)
        {
            // Only shape and angle are set here; see the note on the canvas fields above.
            m_Shape = shape;
            m_RotationAngle = RotationAngle;
        }
    }
    #endregion RotateEventArgs

    #region PathFigureEventArgs
    /// <summary>
    /// Defines events needed to synchronize PathFigure between Diagram and Shape.
    /// </summary>
    public class PathFigureEventArgs : EventArgs
    {
        /// <summary>
        /// PathFigure is a reference type, so handlers receive the sender's own figure, and edits
        /// to it change that figure.
        /// </summary>
        private PathFigure m_PathFigure;

        /// <summary>
        /// Accessor for PathFigure
        /// </summary>
        public PathFigure PathFigure
        {
            get { return m_PathFigure; }
            set { m_PathFigure = value; }
        }

        public PathFigureEventArgs(PathFigure pathFigure)
        {
            m_PathFigure = pathFigure;
        }
    }
    #endregion PathFigureEventArgs

    #region ZoomEventArgs
    /// <summary>
    /// Defines the Event Args to synchronaize wihin UI all components with zoom level of the diagram.
    /// </summary>
    public class ZoomEventArgs : EventArgs
    {
        /// <summary>
        /// No range check; zero or negative factors are passed on as given.
        /// </summary>
        private double m_ZoomFactor;

        /// <summary>
        /// Accessor for the new Zoom level of the diagram
        /// </summary>
        public double ZoomFactor
        {
            get { return m_ZoomFactor; }
            set { m_ZoomFactor = value; }
        }

        /// <summary>
        /// Constructor for Event Argument
        /// </summary>
        /// <param name="zoomFactor">New Zoom level for the diagram</param>
        public ZoomEventArgs(double zoomFactor)
        {
            m_ZoomFactor = zoomFactor;
        }
    }
    #endregion ZoomEventArgs

    #region PanEventArgs
    /// <summary>
    /// Defines the Event Args to synchronaize wihin UI all components with panning of the diagram viewport.
    /// </summary>
    public class PanEventArgs : EventArgs
    {
        /// <summary>
        /// Points are structs copied in; no order or distance between start and end is enforced.
        /// </summary>
        private Point m_PanStartPoint;
        private Point m_PanEndPoint;

        /// <summary>
        /// Accessor for the PanStart point.
        /// </summary>
        public Point PanStartPoint
        {
            get { return m_PanStartPoint; }
            set { m_PanStartPoint = value; }
        }

        /// <summary>
        /// Accessor for the PanEnd point.
        /// </summary>
        public Point PanEndPoint
        {
            get { return m_PanEndPoint; }
            set { m_PanEndPoint = value; }
        }

        /// <summary>
        /// Constructor for Event Argument.
        /// </summary>
        public PanEventArgs(Point panStartPoint, Point panEndPoint)
        {
            m_PanStartPoint = panStartPoint;
            m_PanEndPoint = panEndPoint;
        }
    }
    #endregion PanEventArgs

    #region GridEventArgs
    /// <summary>
    /// Defines the Event Args to notify grid appearance change.
    /// </summary>
    public class GridEventArgs : EventArgs
    {
        private bool m_GridOn;

        /// <summary>
        /// Accessor for the new settings of gridd appearance, True - on, False - off.
        /// </summary>
        public bool GridOn
        {
            get { return m_GridOn; }
            set { m_GridOn = value; }
        }

        /// <summary>
        /// Constructor for Event Argument
        /// </summary>
        /// <param name="gridOn">The setting of the grid.</param>
        public GridEventArgs(bool gridOn)
        {
            m_GridOn = gridOn;
        }
    }
    #endregion GridEventArgs

    #region ScaleEventArgs
    /// <summary>
    /// Defines the Event Args to notify diagram of the scale factor.
    /// </summary>
    public class ScaleEventArgs : EventArgs
    {
        /// <summary>
        /// Stored without a range check, like ZoomFactor.
        /// </summary>
        private double m_ScaleFactor;

        /// <summary>
        /// Accessor for the new scale factor.
        /// </summary>
        public double ScaleFactor
        {
            get { return m_ScaleFactor; }
            set { m_ScaleFactor = value; }
        }

        /// <summary>
        /// Constructor for Event Argument
        /// </summary>
        /// <param name="scaleFactor">The new scale factor.</param>
        public ScaleEventArgs(double scaleFactor)
        {
            m_ScaleFactor = scaleFactor;
        }
    }
    #endregion ScaleEventArgs

    #region RulerEventArgs
    /// <summary>
    /// Defines the Event Args to notify ruler appearance change.
    /// </summary>
    public class RulerEventArgs : EventArgs
    {
        private bool m_RulerOn;

        /// <summary>
        /// Accessor for the new settings of ruler appearance, True - on, False - off.
        /// </summary>
        public bool RulerOn
        {
            get { return m_RulerOn; }
            set { m_RulerOn = value; }
        }

        /// <summary>
        /// Constructor for Event Argument
        /// </summary>
        /// <param name="rulerOn">The setting of the ruler.</param>
        public RulerEventArgs(bool rulerOn)
        {
            m_RulerOn = rulerOn;
        }
    }
    #endregion RulerEventArgs

    #region LayoutEventArgs
    /// <summary>
    /// Defines the Event Args to notify other classes about the round tree layout command
    /// </summary>
    public class LayoutEventArgs : EventArgs
    {
        /// <summary>
        /// The angle is kept exactly as passed, with no normalisation to a fixed range.
        /// </summary>
        private double m_Angle;

        /// <summary>
        /// Point is a struct, so it defaults to (0,0) if never set.
        /// </summary>
        private Point m_CenterPoint;

        /// <summary>
        /// The center point of the whole tree
        /// </summary>
        public Point CenterPoint
        {
            get { return m_CenterPoint; }

            set { m_CenterPoint = value; }
        }

        /// <summary>
        /// The angle between nodes
        /// </summary>
        public double Angle
        {
            get { return m_Angle; }

            set { m_Angle = value; }
        }


        /// <summary>
        /// The construction function for LayoutEventArgs
        /// </summary>
        /// <param name="centerPoint">The center point of the whole tree</param>
        /// <param name="angle">The angle between nodes</param>
        public LayoutEventArgs(Point centerPoint, double angle)
        {
            m_CenterPoint = centerPoint;

            m_Angle = angle;
        }
    }
    #endregion LayoutEventArgs

}
