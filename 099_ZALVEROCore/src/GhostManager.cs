/*
 * Keeps dashed blue preview shapes, called ghosts, on one shared canvas while a new rectangle,
 * ellipse, line, curve, text box or symbol is dragged out. All state is static, so one ghost
 * session exists for the whole program. Each Draw call creates its shape on first use and
 * afterwards only resizes or moves it, and the properties report the last geometry passed in.
 * Release removes the shapes and resets that geometry, so callers must read the properties before
 * calling it. Canvas must be set before any Draw or Release call.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZALVERO.Core
{
	/// <summary>
	/// Class called GhostManager
	/// </summary>
	public class GhostManager
	{
	
		private static Canvas m_Canvas;
		/// <summary>
		/// This shape is shared by the rectangle, ellipse, line, text and symbol ghosts, and
		/// whichever Draw method runs first picks its concrete type. A Draw of another kind before
		/// Release keeps reusing that shape, and the line ghost casts it to Line. Call Release
		/// between ghosts of different kinds.
		/// </summary>
		private static Shape m_RubberBand;
		/// <summary>
		/// The curve ghosts have their own lines, so they can appear alongside m_RubberBand.
		/// </summary>
		private static Line m_BezierRubberBand;
		private static Line m_QuadraticRubberBand;
		private static Rect m_Rectangle;
		private static Point m_LineStartPoint;
		private static Point m_LineEndPoint;
		private static Point m_BezierStartPoint;
		private static Point m_BezierControlPoint1;
		private static Point m_BezierControlPoint2;
		private static Point m_BezierEndPoint;
		private static Point m_QuadraticStartPoint;
		private static Point m_QuadraticControlPoint1;
		private static Point m_QuadraticEndPoint;
		private static string m_Text;
		/// <summary>
		/// One dash pattern is shared by every ghost: 2 units drawn and 3 units gap, measured in
		/// multiples of the stroke thickness.
		/// </summary>
		private static DoubleCollection m_DB;
	
		/// <summary>
		/// This is the last text passed to DrawTextGhost; Release does not reset it.
		/// </summary>
		public static string Text
		{
			get
			{
				return m_Text;
			}
		}
		/// <summary>
		/// This is the last rectangle from the rectangle, ellipse, text or symbol ghost, and
		/// Rect.Empty after Release.
		/// </summary>
		public static Rect Rectangle
		{
			get
			{
				return m_Rectangle;
			}
		}
		public static Point LineStartPoint
		{
			get
			{
				return m_LineStartPoint;
			}
		}
		public static Point LineEndPoint
		{
			get
			{
				return m_LineEndPoint;
			}
		}
		/// <summary>
		/// The control points are only stored; no ghost draws them.
		/// </summary>
		public static Point BezierControlPoint1
		{
			get
			{
				return m_BezierControlPoint1;
			}
		}
		public static Point BezierControlPoint2
		{
			get
			{
				return m_BezierControlPoint2;
			}
		}
		public static Point BezierStartPoint
		{
			get
			{
				return m_BezierStartPoint;
			}
		}
		public static Point BezierEndPoint
		{
			get
			{
				return m_BezierEndPoint;
			}
		}
		public static Point QuadraticControlPoint1
		{
			get
			{
				return m_QuadraticControlPoint1;
			}
		}
		public static Point QuadraticStartPoint
		{
			get
			{
				return m_QuadraticStartPoint;
			}
		}
		public static Point QuadraticEndPoint
		{
			get
			{
				return m_QuadraticEndPoint;
			}
		}
		/// <summary>
		/// This must be assigned before any Draw or Release call, which all add to or remove from
		/// this canvas.
		/// </summary>
		public static Canvas Canvas
		{
			get
			{
				return m_Canvas;
			}
			set
			{
				m_Canvas = value;
			}
		}
	
		static GhostManager()
		{
			m_DB = new DoubleCollection();
			m_DB.Add(2);
			m_DB.Add(3);
		}
	
		/// <summary>
		/// Draw a rectangle ghost
		/// </summary>
		/// <param name="rec"></param>
		/// <remarks></remarks>
		public static void DrawRectangleGhost(Rect rec)
		{
		
			// The shape is created and added only on the first call, and later calls just resize
			// and move it. A whole drag therefore adds one element rather than one per mouse move.
			if (m_RubberBand == null)
			{
				m_RubberBand = new Rectangle();
				m_RubberBand.Stroke = new SolidColorBrush(Colors.MediumBlue);
				m_RubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_RubberBand);
			}
		
			m_RubberBand.Width = rec.Width;
			m_RubberBand.Height = rec.Height;
		
			Canvas.SetLeft(m_RubberBand, rec.Left);
			Canvas.SetTop(m_RubberBand, rec.Top);
		
			m_Rectangle = rec;
		}
	
		/// <summary>
		/// Draw an ellipse ghost
		/// </summary>
		/// <param name="rec"></param>
		/// <remarks></remarks>
		public static void DrawEllipseGhost(Rect rec)
		{
		
			// This works like the rectangle ghost with an ellipse inscribed in rec. If
			// m_RubberBand already holds a rectangle, that rectangle keeps being used.
			if (m_RubberBand == null)
			{
				m_RubberBand = new Ellipse();
				m_RubberBand.Stroke = new SolidColorBrush(Colors.MediumBlue);
				m_RubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_RubberBand);
			}
		
			m_RubberBand.Width = rec.Width;
			m_RubberBand.Height = rec.Height;
			Canvas.SetLeft(m_RubberBand, rec.Left);
			Canvas.SetTop(m_RubberBand, rec.Top);
		
			m_Rectangle = rec;
		}
	
		/// <summary>
		/// Draw a line ghost
		/// </summary>
		/// <param name="lineStartPoint"></param>
		/// <param name="lineEndPoint"></param>
		/// <remarks></remarks>
		public static void DrawLineGhost(Point lineStartPoint, Point lineEndPoint)
		{
		
			// The cast to Line below assumes m_RubberBand is null or was created here.
			if (m_RubberBand == null)
			{
				m_RubberBand = new Line();
				((Line)m_RubberBand).Stroke = new SolidColorBrush(Colors.MediumBlue);
				((Line)m_RubberBand).StrokeThickness = 1;
				m_RubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_RubberBand);
			}
		
			((Line)m_RubberBand).X1 = lineStartPoint.X;
			((Line)m_RubberBand).Y1 = lineStartPoint.Y;
			((Line)m_RubberBand).X2 = lineEndPoint.X;
			((Line)m_RubberBand).Y2 = lineEndPoint.Y;
		
			m_LineStartPoint = lineStartPoint;
			m_LineEndPoint = lineEndPoint;
		}
	
		/// <summary>
		/// Draw a bezier curve ghost
		/// </summary>
		/// <param name="bezierStartPoint"></param>
		/// <param name="bezierControlPoint1"></param>
		/// <param name="bezierControlPoint2"></param>
		/// <param name="bezierEndPoint"></param>
		/// <remarks></remarks>
		public static void DrawBezierCurveGhost(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
		{
		
			// The preview is a straight dashed line from the start point to the end point. The
			// control points are kept for the caller but do not shape the ghost.
			if (m_BezierRubberBand == null)
			{
				m_BezierRubberBand = new Line();
				m_BezierRubberBand.Stroke = new SolidColorBrush(Colors.MediumBlue);
				m_BezierRubberBand.StrokeThickness = 1;
				m_BezierRubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_BezierRubberBand);
			}
		
			m_BezierRubberBand.X1 = bezierStartPoint.X;
			m_BezierRubberBand.Y1 = bezierStartPoint.Y;
			m_BezierRubberBand.X2 = bezierEndPoint.X;
			m_BezierRubberBand.Y2 = bezierEndPoint.Y;
		
			m_BezierStartPoint = bezierStartPoint;
			m_BezierEndPoint = bezierEndPoint;
			m_BezierControlPoint1 = bezierControlPoint1;
			m_BezierControlPoint2 = bezierControlPoint2;
		}
	
		/// <summary>
		/// Draw a quadratic curve ghost
		/// </summary>
		/// <param name="quadraticStartPoint"></param>
		/// <param name="quadraticControlPoint1"></param>
		/// <param name="quadraticEndPoint"></param>
		/// <remarks></remarks>
		public static void DrawQuadraticCurveGhost(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint)
		{
		
			// As with the Bezier ghost, only the chord from start to end is drawn, and the control
			// point is just stored.
			if (m_QuadraticRubberBand == null)
			{
				m_QuadraticRubberBand = new Line();
				m_QuadraticRubberBand.Stroke = new SolidColorBrush(Colors.MediumBlue);
				m_QuadraticRubberBand.StrokeThickness = 1;
				m_QuadraticRubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_QuadraticRubberBand);
			}
		
			m_QuadraticRubberBand.X1 = quadraticStartPoint.X;
			m_QuadraticRubberBand.Y1 = quadraticStartPoint.Y;
			m_QuadraticRubberBand.X2 = quadraticEndPoint.X;
			m_QuadraticRubberBand.Y2 = quadraticEndPoint.Y;
		
			m_QuadraticStartPoint = quadraticStartPoint;
			m_QuadraticEndPoint = quadraticEndPoint;
			m_QuadraticControlPoint1 = quadraticControlPoint1;
		}
	
		/// <summary>
		/// Draw a text ghost
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="text"></param>
		/// <remarks></remarks>
		public static void DrawTextGhost(Rect rec, string text)
		{
		
			if (m_RubberBand == null)
			{
				m_RubberBand = new Rectangle();
				m_RubberBand.Stroke = new SolidColorBrush(Colors.MediumBlue);
				m_RubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_RubberBand);
			}
		
			// The text is only stored; on screen the ghost shows just the dashed rectangle.
			m_Text = text;
		
			m_RubberBand.Width = rec.Width;
			m_RubberBand.Height = rec.Height;
			Canvas.SetLeft(m_RubberBand, rec.Left);
			Canvas.SetTop(m_RubberBand, rec.Top);
		
			m_Rectangle = rec;
		}
	
		/// <summary>
		/// Draw a symbol ghost
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="SymbolPath"></param>
		/// <remarks></remarks>
		public static void DrawSymbolGhost(Rect rec, string SymbolPath)
		{
		
			// This shows the same dashed rectangle as the rectangle ghost.
			if (m_RubberBand == null)
			{
				m_RubberBand = new Rectangle();
				m_RubberBand.Stroke = new SolidColorBrush(Colors.MediumBlue);
				m_RubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_RubberBand);
			}
		
			m_RubberBand.Width = rec.Width;
			m_RubberBand.Height = rec.Height;
		
			Canvas.SetLeft(m_RubberBand, rec.Left);
			Canvas.SetTop(m_RubberBand, rec.Top);
		
			m_Rectangle = rec;
		}
	
		/// <summary>
		/// Release the rubber band or ghost used to draw a rectangle, line or bezier curve
		/// </summary>
		/// <remarks></remarks>
		public static void Release()
		{
			// Removing all three shapes and nulling their fields lets the next Draw call create a
			// fresh shape of any kind.
			Canvas.Children.Remove(m_RubberBand);
			Canvas.Children.Remove(m_BezierRubberBand);
			Canvas.Children.Remove(m_QuadraticRubberBand);
		
			m_RubberBand = null;
			m_BezierRubberBand = null;
			m_QuadraticRubberBand = null;
			m_Rectangle = Rect.Empty;
			m_LineStartPoint = new Point();
			m_LineEndPoint = new Point();
			m_BezierStartPoint = new Point();
			m_BezierControlPoint1 = new Point();
			m_BezierControlPoint2 = new Point();
			m_BezierEndPoint = new Point();
			m_QuadraticStartPoint = new Point();
			m_QuadraticControlPoint1 = new Point();
			m_QuadraticEndPoint = new Point();
		
			// This ends any mouse capture held by the canvas, so a drag that captured the mouse
			// there is released too.
			Canvas.ReleaseMouseCapture();
		}
	
	}
}
