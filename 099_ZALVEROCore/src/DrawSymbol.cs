/*
 * Symbol tool. It previews with a plain rectangle through GhostManager and leaves DrawSymbolGhost
 * empty. It creates the shape in AddSymbol from a point plus the XmlNode carried as the command
 * parameter. All other add hooks are empty, so only a symbol can be placed while this tool is in
 * use.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing symbols
    /// </summary>
    public class DrawSymbol : RubberTool
    {
        /// <summary>
        /// Passes the tool name to the RubberTool base.
        /// </summary>
        public DrawSymbol() : base("DrawSymbol") { }

        //----------------------------------------------------------------------

        public override void DrawRectangleGhost(Rect rec)
        {
            // The symbol preview is just its bounding rectangle.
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

        /// <summary>
        /// Empty, so no symbol-specific preview is drawn; the rectangle ghost stands in.
        /// </summary>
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
        }

        public override void AddSymbol(Point pt, ExecutedRoutedEventArgs e)
        {
            // The explicit cast throws InvalidCastException when Parameter is some other type. A
            // null Parameter passes through as null. The shape is tagged ShapeTypes.Symbol.
            ShapeManager.AddSymbol(pt, (XmlNode)e.Parameter, ShapeTypes.Symbol);
        }
    }
}
