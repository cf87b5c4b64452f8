/*
 * Line tool. Only the line hooks act. DrawLineGhost passes the two end points to GhostManager for
 * the preview, and AddLine passes them to ShapeManager with ShapeTypes.Line to create the shape.
 * Every other ghost and add override is empty, so rectangle, ellipse, curve, text and symbol
 * requests are ignored while this tool is the one receiving them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing lines
    /// </summary>
    public class DrawLine : RubberTool
    {
        /// <summary>
        /// Passes the tool name to the RubberTool base.
        /// </summary>
        public DrawLine()
            : base("DrawLine")
        {
        }

        //----------------------------------------------------------------------

        public override void DrawRectangleGhost(Rect rec)
        {
        }

        public override void DrawEllipseGhost(Rect rec)
        {
        }

        /// <summary>
        /// A line needs only two points, pointA and pointB, in the order they are given.
        /// </summary>
        public override void DrawLineGhost(Point pointA, Point pointB)
        {
            GhostManager.DrawLineGhost(pointA, pointB);
        }

        public override void DrawBezierCurveGhost(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
        }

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

        /// <summary>
        /// Empty, so an ellipse request does nothing for this tool.
        /// </summary>
        public override void AddEllipse(Rect rec)
        {
        }

        public override void AddLine(Point pointA, Point pointB)
        {
            // The end points go through in the same order the ghost received them, so the shape
            // matches the preview.
            ShapeManager.AddLine(pointA, pointB, ShapeTypes.Line);
        }

        public override void AddBezierCurve(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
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
