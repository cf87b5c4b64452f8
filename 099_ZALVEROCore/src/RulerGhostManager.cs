/*
 * Shows one dashed blue line on a shared canvas while a measurement is dragged, following the same
 * static pattern as GhostManager. Canvas must be set first. DrawMeasuredArrowGhost creates the
 * line on its first call and then only moves it, keeping both endpoints for callers to read.
 * Release removes the line, resets both endpoints to (0,0) and ends the canvas's mouse capture.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZALVERO.Core
{
	/// <summary>
	/// Class called RulerGhostManager
	/// </summary>
	public class RulerGhostManager
	{
	
		private static Canvas m_Canvas;
		private static Shape m_RubberBand;
		private static Point m_LineStartPoint;
		private static Point m_LineEndPoint;
		private static DoubleCollection m_DB;
	
		static RulerGhostManager()
		{
			m_DB = new DoubleCollection();
			m_DB.Add(2);
			m_DB.Add(3);
		}
	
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
		/// Draw a line ghost
		/// </summary>
		/// <param name="PointA"></param>
		/// <param name="PointB"></param>
		/// <param name="MeasuredAmount"></param>
		/// <remarks></remarks>
		public static void DrawMeasuredArrowGhost(Point PointA, Point PointB, double MeasuredAmount)
		{
		
			// The line is created once per session and added to the canvas.
			if (m_RubberBand == null)
			{
				m_RubberBand = new Line();
				((Line)m_RubberBand).Stroke = new SolidColorBrush(Colors.MediumBlue);
				((Line)m_RubberBand).StrokeThickness = 1;
				m_RubberBand.StrokeDashArray = m_DB;
				Canvas.Children.Add(m_RubberBand);
			}
		
			((Line)m_RubberBand).X1 = PointA.X;
			((Line)m_RubberBand).Y1 = PointA.Y;
			((Line)m_RubberBand).X2 = PointB.X;
			((Line)m_RubberBand).Y2 = PointB.Y;
		
			// These endpoints can be read through LineStartPoint and LineEndPoint until Release
			// clears them.
			m_LineStartPoint = PointA;
			m_LineEndPoint = PointB;
		}
	
		public static void Release()
		{
			Canvas.Children.Remove(m_RubberBand);
		
			m_RubberBand = null;
			m_LineStartPoint = new Point();
			m_LineEndPoint = new Point();
		
			Canvas.ReleaseMouseCapture();
		}
	}
}
