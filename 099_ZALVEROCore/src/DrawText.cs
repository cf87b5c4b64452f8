/*
 * Text tool. Only the text hooks act. DrawTextGhost passes the bounding Rect and the text string
 * to GhostManager for the preview, and AddText passes them to ShapeManager with ShapeTypes.Text to
 * create the field. Every other ghost and add override is empty, so shape requests of other kinds
 * do nothing while this tool handles them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing text fields
    /// </summary>
    public class DrawText : RubberTool
    {
        /// <summary>
        /// Passes the tool name to the RubberTool base.
        /// </summary>
        public DrawText() : base("DrawText") { }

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

        public override void DrawBezierCurveGhost(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
        {
        }

        public override void DrawQuadraticCurveGhost(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint)
        {
        }

        public override void DrawTextGhost(Rect rec, string text)
        {
            // Both the area and the string are forwarded, so the preview can show the text as it
            // will appear.
            GhostManager.DrawTextGhost(rec, text);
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
        }

        public override void AddText(Rect rec, string text)
        {
            // The same Rect and text the ghost received create the field, tagged ShapeTypes.Text.
            ShapeManager.AddText(rec, text, ShapeTypes.Text);
        }

        public override void AddSymbol(Point pt, ExecutedRoutedEventArgs e)
        {

        }
    }
}
