/*
 * Quadratic curve tool. Only the quadratic hooks act. Each passes the start point, single control
 * point and end point unchanged, to GhostManager for the preview and to ShapeManager with
 * ShapeTypes.QuadraticCurve to create the shape. Every other ghost and add override is empty, so
 * requests for other shape kinds do nothing while this tool handles them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing quadratic curves
    /// </summary>
    public class DrawQuadraticCurve : RubberTool
    {
        /// <summary>
        /// Passes the tool name to the RubberTool base.
        /// </summary>
        public DrawQuadraticCurve()
            : base("DrawQuadraticCurve")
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
        /// Empty, so a cubic Bezier preview request does nothing here even though it also draws a
        /// curve.
        /// </summary>
        public override void DrawBezierCurveGhost(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
        }

        /// <summary>
        /// Three points, in the order start, control, end, as opposed to the four points of the
        /// Bezier tool.
        /// </summary>
        public override void DrawQuadraticCurveGhost(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint)
        {
            GhostManager.DrawQuadraticCurveGhost(quadraticStartPoint, quadraticControlPoint1, quadraticEndPoint);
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

        public override void AddBezierCurve(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
        }

        public override void AddQuadraticCurve(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint)
        {
            // Tags the shape ShapeTypes.QuadraticCurve, which keeps it apart from the four-point
            // Bezier curve.
            ShapeManager.AddQuadraticCurve(quadraticStartPoint, quadraticControlPoint1, quadraticEndPoint, ShapeTypes.QuadraticCurve);
        }

        public override void AddText(Rect rec, string text)
        {
        }

        public override void AddSymbol(Point pt, ExecutedRoutedEventArgs e)
        {
        }
    }
}
