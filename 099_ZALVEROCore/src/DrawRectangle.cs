/*
 * Rectangle tool. Only the rectangle hooks act. DrawRectangleGhost sends the Rect to GhostManager
 * for the preview, and AddRectangle sends it to ShapeManager with ShapeTypes.Rectangle to create
 * the shape. Every other ghost and add override is empty, so ellipse, line, curve, text and symbol
 * requests are ignored while this tool is the one receiving them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing rectangles
    /// </summary>
    public class DrawRectangle : RubberTool
    {
        /// <summary>
        /// Passes the tool name to the RubberTool base.
        /// </summary>
        public DrawRectangle() : base("DrawRectangle") { }

        //----------------------------------------------------------------------

        public override void DrawRectangleGhost(Rect rec)
        {
            // The same Rect type later reaches AddRectangle, so the preview and the final shape
            // share one description.
            GhostManager.DrawRectangleGhost(rec);
        }

        public override void DrawEllipseGhost(Rect rec)
        {
        }

        public override void DrawLineGhost(Point pointA, Point pointB)
        {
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
            // The shape is tagged ShapeTypes.Rectangle; the symbol and select tools also draw
            // rectangle ghosts but create no rectangle.
            ShapeManager.AddRectangle(rec, ShapeTypes.Rectangle);
        }

        /// <summary>
        /// Empty, so an ellipse request does nothing for this tool.
        /// </summary>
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
        }

        public override void AddText(Rect rec, string text)
        {
        }

        public override void AddSymbol(Point pt, ExecutedRoutedEventArgs e)
        {
        }
    }
}
