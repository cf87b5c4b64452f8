/*
 * Ellipse tool. Only the ellipse hooks act. DrawEllipseGhost sends the bounding Rect to
 * GhostManager for the preview, and AddEllipse sends the same kind of Rect to ShapeManager with
 * ShapeTypes.Ellipse to create the shape. Every other ghost and add override is empty, so requests
 * for other shape kinds do nothing while this tool handles them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing ellipses
    /// </summary>
    public class DrawEllipse : RubberTool
    {
        /// <summary>
        /// Passes the tool name to the RubberTool base.
        /// </summary>
        public DrawEllipse() : base("DrawEllipse") { }

        //----------------------------------------------------------------------

        public override void DrawRectangleGhost(Rect rec)
        {
        }

        /// <summary>
        /// The ellipse preview is described only by its bounding rectangle, not by a centre and
        /// radii.
        /// </summary>
        public override void DrawEllipseGhost(Rect rec)
        {
            GhostManager.DrawEllipseGhost(rec);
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
        }

        /// <summary>
        /// The Rect goes through unchanged, so the created ellipse fills the same box that was
        /// previewed.
        /// </summary>
        public override void AddEllipse(Rect rec)
        {
            ShapeManager.AddEllipse(rec, ShapeTypes.Ellipse);
        }

        /// <summary>
        /// Empty, so a line request does nothing for this tool.
        /// </summary>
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
