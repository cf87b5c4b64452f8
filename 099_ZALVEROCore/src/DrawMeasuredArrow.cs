/*
 * Measured arrow tool built on RubberRulerTool rather than RubberTool. It activates itself when
 * its command executes. It passes two end points and a measure amount to RulerGhostManager for the
 * preview and to ShapeManager, tagged ShapeTypes.MeasuredArrow, to create the shape.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The tool that handles drawing measured arrows
    /// </summary>
    public class DrawMeasuredArrow : RubberRulerTool
    {
        public DrawMeasuredArrow() : base("DrawMeasuredArrow") { }

        //----------------------------------------------------------------------

        public override void OnExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Executing the command only switches this tool on.
            ActivateTool();
        }

        public override void DrawMeasuredArrowGhost(Point pointA, Point pointB, double MeasureAmount)
        {
            RulerGhostManager.DrawMeasuredArrowGhost(pointA, pointB, MeasureAmount);
        }

        public override void AddMeasuredArrowGhost(Point pointA, Point pointB, double MeasureAmount)
        {
            // This hook creates the real shape through ShapeManager.AddMeasuredArrow.
            ShapeManager.AddMeasuredArrow(pointA, pointB, MeasureAmount, ShapeTypes.MeasuredArrow);
        }
    }
}
