/*
 * Selection tool. It draws a rectangle ghost through GhostManager so the dragged selection area is
 * visible. Every add hook is empty, so finishing the drag never creates a shape. All other ghost
 * hooks are empty too.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles selecting
    /// </summary>
    public class SelectGroup : RubberTool
    {
        //----------------------------------------------------------------------

        public SelectGroup() : base("SelectGroup") { }

        //----------------------------------------------------------------------

        public override void DrawRectangleGhost(Rect rec)
        {
            // The Rect marks the area being selected.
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

        /// <summary>
        /// Empty, so a symbol drop does nothing while selecting.
        /// </summary>
        public override void AddSymbol(Point pt, ExecutedRoutedEventArgs e)
        {
        }
    }
}
