/*
 * Bezier curve tool. Of the ghost and add hooks it overrides, only the Bezier pair acts. Each
 * passes the start point, two control points and end point unchanged, to GhostManager for the
 * preview and to ShapeManager to create the shape. Every other hook is an empty override, so
 * rectangle, ellipse, line, quadratic, text and symbol requests sent to this tool are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing Bezier curves
    /// </summary>
    public class DrawBezierCurve : RubberTool
    {
        /// <summary>
        /// Hands the tool name to the RubberTool base constructor.
        /// </summary>
        public DrawBezierCurve()
            : base("DrawBezierCurve")
        {
        }

        //----------------------------------------------------------------------

        public override void DrawRectangleGhost(Rect rec)
        {
        }

        public override void DrawEllipseGhost(Rect rec)
        {
        }

        public override void DrawLineGhost(Point pointA, Point pointB)
        {
        }

        /// <summary>
        /// Point order is start, first control, second control, end, and the same order is
        /// forwarded here.
        /// </summary>
        public override void DrawBezierCurveGhost(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
            GhostManager.DrawBezierCurveGhost(bezierStartPoint, bezierControlPoint1, bezierControlPoint2, bezierEndPoint);
        }

        /// <summary>
        /// Empty, so a quadratic preview request does nothing while this tool is in use.
        /// </summary>
        public override void DrawQuadraticCurveGhost(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint)
        {
        }

        public override void DrawTextGhost(Rect rec, string text)
        {
        }

        public override void DrawSymbolGhost(Rect rec, string SymbolPath)
        {
        }

        //----------------------------------------------------------------------

        public override void AddRectangle(Rect rec)
        {
        }

        public override void AddEllipse(Rect rec)
        {
        }

        public override void AddLine(Point pointA, Point pointB)
        {
        }

        /// <summary>
        /// Tags the shape ShapeTypes.BezierCurve, which separates this four-point cubic from the
        /// three-point quadratic tool.
        /// </summary>
        public override void AddBezierCurve(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
            ShapeManager.AddBezierCurve(bezierStartPoint, bezierControlPoint1, bezierControlPoint2, bezierEndPoint, ShapeTypes.BezierCurve);
        }

        public override void AddQuadraticCurve(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint)
        {

        }

        public override void AddText(Rect rec, string text)
        {
        }

        public override void AddSymbol(Point pt, ExecutedRoutedEventArgs e)
        {
        }
    }
}
