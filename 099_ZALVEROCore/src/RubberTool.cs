/*
 * Turns mouse input into shapes, chosen by the tool name given to the constructor. Mouse down
 * records a start point, captures the mouse and draws a default-sized preview ("ghost"). Mouse
 * move clamps the pointer to the canvas and reshapes the ghost from the start point. Mouse up
 * commits the shape through the abstract Add methods, using geometry read back from GhostManager.
 * It then deactivates the tool, announces "No Tool Selected" and releases the ghost. OnExecute
 * activates the tool before any of this, so each mouse handler does nothing until the tool is
 * active.
 */
namespace ZALVERO.Core
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Derived classes supply the drawing itself: each Draw...Ghost method previews a shape and
    /// each Add... method commits it; this class only decides which one to call and with what
    /// geometry.
    /// </summary>
    public abstract class RubberTool : ToolBase, IMouseListener
    {
        #region Public Events

        /// <summary>
        /// Event that is raised on every right mouse up.  Allows the viewer to update the tool selection.
        /// </summary>
        public static event ToolManagerSelectedToolEventHandler ToolManagerSelectedTool
        {
            add { ToolManagerSelectedToolEvent += value; }
            remove { ToolManagerSelectedToolEvent -= value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Static, so subscribers receive the tool-name announcements of every RubberTool instance,
        /// not just one.
        /// </summary>
        private static ToolManagerSelectedToolEventHandler ToolManagerSelectedToolEvent;  // Delegate holding tool manager info.
        /// <summary>
        /// Static, so the press point is shared by all RubberTool instances. It is written on mouse
        /// down and read by the later move events of whichever tool is active.
        /// </summary>
        private static Point m_InitialPoint;
        private string m_ToolName;
        /// <summary>
        /// Set only when a DRAWSYMBOL tool is executed; it is later handed to AddSymbol on mouse
        /// up.
        /// </summary>
        private ExecutedRoutedEventArgs m_ExecutedRoutedEventArgs;

        #endregion

        #region Public Delegates

        public delegate void ToolManagerSelectedToolEventHandler(string ToolName);

        #endregion

        #region Public Methods
        
        public abstract void DrawRectangleGhost(Rect rec);

        public abstract void DrawEllipseGhost(Rect rec);

        public abstract void DrawLineGhost(Point pointA, Point pointB);

        public abstract void DrawBezierCurveGhost(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint);

        public abstract void DrawQuadraticCurveGhost(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint);

        public abstract void DrawTextGhost(Rect rec, string text);

        public abstract void DrawSymbolGhost(Rect rec, string SymbolPath);

        public abstract void AddRectangle(Rect rec);

        public abstract void AddEllipse(Rect rec);

        public abstract void AddLine(Point pointA, Point pointB);

        public abstract void AddQuadraticCurve(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint);

        public abstract void AddBezierCurve(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint);

        public abstract void AddText(Rect rec, string text);

        public abstract void AddSymbol(Point pt, ExecutedRoutedEventArgs e);

        #endregion

        #region Public Constructors

        public RubberTool(string ToolName)
            : base(ToolName)
        {
            this.m_ToolName = ToolName;
        }
        #endregion

       
        #region IMouseListener Implementation

        /// <summary>
        /// Acts only while the tool is active and only for a left-button press. In every other case
        /// it returns false and draws nothing.
        /// </summary>
        public bool MouseDown(MouseButtonEventArgs e)
        {
            if (IsActive)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_InitialPoint = e.GetPosition(Canvas);

                    // Capturing keeps the move and up events coming to the canvas even when the
                    // pointer leaves it. MouseMove and MouseUp only act while this capture is
                    // held.
                    Canvas.CaptureMouse();

                    // Tool names are matched without regard to case. A name matching no case still
                    // captures the mouse and returns true, but draws nothing.
                    switch (m_ToolName.ToUpper())
                    {
                        case "DRAWRECTANGLE":
                            {
                                // Until the mouse moves, the ghost is a default 60 by 40 box with
                                // its top-left corner at the press point.
                                double width = 60;
                                double height = 40;

                                double locX = Math.Abs(m_InitialPoint.X);
                                double locY = Math.Abs(m_InitialPoint.Y);

                                Rect rec = new Rect(locX, locY, width, height);

                                DrawRectangleGhost(rec);
                            }
                            break;
                        case "DRAWELLIPSE":
                            {
                                double width = 60;
                                double height = 40;

                                double locX = Math.Abs(m_InitialPoint.X);
                                double locY = Math.Abs(m_InitialPoint.Y);

                                Rect rec = new Rect(locX, locY, width, height);

                                DrawEllipseGhost(rec);
                            }
                            break;
                        case "DRAWTEXT":
                            {
                                double width = 60;
                                double height = 40;

                                double locX = Math.Abs(m_InitialPoint.X);
                                double locY = Math.Abs(m_InitialPoint.Y);

                                Rect rec = new Rect(locX, locY, width, height);

                                DrawTextGhost(rec, "");
                            }
                            break;

                        case "DRAWLINE":
                            {
                                // A new line starts as a 20-pixel horizontal stub to the right of
                                // the press point.
                                Point lineDelta = new Point(20, 0);

                                Point lineStartPoint = m_InitialPoint;
                                Point lineEndPoint = lineStartPoint + (Vector)lineDelta;

                                DrawLineGhost(lineStartPoint, lineEndPoint);
                            }
                            break;
                        case "DRAWBEZIERCURVE":
                            {
                                Point bezierDelta = new Point(20, 0);

                                Point bezierStartPoint = m_InitialPoint;
                                // For a press at (100,100): start (100,100), first control
                                // (120,130), second control (100,70) because the delta's 20
                                // cancels the -20, and end (120,100).
                                Point bezierControlPoint1 = new Point(m_InitialPoint.X + 20, m_InitialPoint.Y + 30);
                                Point bezierControlPoint2 = new Point(m_InitialPoint.X + bezierDelta.X - 20, m_InitialPoint.Y + bezierDelta.Y - 30);
                                Point bezierEndPoint = m_InitialPoint + (Vector)bezierDelta;

                                DrawBezierCurveGhost(bezierStartPoint, bezierControlPoint1, bezierControlPoint2, bezierEndPoint);
                            }
                            break;
                        case "DRAWQUADRATICCURVE":
                            {
                                Point quadraticDelta = new Point(20, 0);

                                Point quadraticStartPoint = m_InitialPoint;
                                Point quadraticControlPoint1 = new Point(m_InitialPoint.X + 20, m_InitialPoint.Y + 30);
                                Point quadraticEndPoint = m_InitialPoint + (Vector)quadraticDelta;

                                DrawQuadraticCurveGhost(quadraticStartPoint, quadraticControlPoint1, quadraticEndPoint);
                            }
                            break;
                        // A symbol needs no ghost; it is placed where the button is released.
                        case "DRAWSYMBOL":

                            break;
                        case "SELECTGROUP":
                            {
                                // A group selection starts by clearing the current selection, then
                                // shows the same default box as the rectangle tool.
                                SelectionManager.UnselectAll();

                                double width = 60;
                                double height = 40;

                                double locX = Math.Abs(m_InitialPoint.X);
                                double locY = Math.Abs(m_InitialPoint.Y);

                                Rect rec = new Rect(locX, locY, width, height);

                                DrawRectangleGhost(rec);
                            }
                            break;
                    }

                       
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reshapes the ghost only while the left button is down and the canvas holds capture. It
        /// still returns true for a left-button drag without capture.
        /// </summary>
        public bool MouseMove(MouseEventArgs e)
        {
            if (IsActive)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    Point mousePos = e.GetPosition(Canvas);

                    if (Canvas.IsMouseCaptured)
                    {
                        // Clamping keeps the ghost inside the canvas. For example, on a canvas 800
                        // wide, a pointer at X = 850 is treated as 800, and one at X = -10 as 0.
                        if (mousePos.X < 0) mousePos.X = 0;
                        if (mousePos.X > Canvas.Width) mousePos.X = Canvas.Width;

                        if (mousePos.Y < 0) mousePos.Y = 0;
                        if (mousePos.Y > Canvas.Height) mousePos.Y = Canvas.Height;

                        switch (m_ToolName.ToUpper())
                        {
                            case "DRAWRECTANGLE":
                                {
                                    // The box spans the press point and the pointer in any drag
                                    // direction. For a press at (100,50) and a pointer at (40,80),
                                    // the top-left is (40,50) and the size is 60 by 30. Taking
                                    // absolute values keeps the width and height non-negative,
                                    // which Rect requires.
                                    double width = Math.Abs(m_InitialPoint.X - mousePos.X);
                                    double height = Math.Abs(m_InitialPoint.Y - mousePos.Y);

                                    double locX = Math.Min(m_InitialPoint.X, mousePos.X);
                                    double locY = Math.Min(m_InitialPoint.Y, mousePos.Y);

                                    Rect rec = new Rect(locX, locY, width, height);

                                    DrawRectangleGhost(rec);
                                }
                                break;
                            case "DRAWELLIPSE":
                                {
                                    double width = Math.Abs(m_InitialPoint.X - mousePos.X);
                                    double height = Math.Abs(m_InitialPoint.Y - mousePos.Y);

                                    double locX = Math.Min(m_InitialPoint.X, mousePos.X);
                                    double locY = Math.Min(m_InitialPoint.Y, mousePos.Y);

                                    Rect rec = new Rect(locX, locY, width, height);

                                    DrawEllipseGhost(rec);
                                }
                                break;

                            case "DRAWLINE":
                                {
                                    Point lineStartPoint = m_InitialPoint;
                                    Point lineEndPoint = mousePos;

                                    DrawLineGhost(lineStartPoint, lineEndPoint);
                                }
                                break;
                            case "DRAWBEZIERCURVE":
                                {
                                    Point bezierStartPoint = m_InitialPoint;
                                    // The first control point stays fixed 20 right and 30 below
                                    // the start. The second trails the pointer by the same offset
                                    // in the opposite direction, so the curve bends the same way
                                    // as it stretches. For a pointer at (200,150), the second
                                    // control point is (180,120).
                                    Point bezierControlPoint1 = new Point(m_InitialPoint.X + 20, m_InitialPoint.Y + 30);
                                    Point bezierControlPoint2 = new Point(mousePos.X - 20, mousePos.Y - 30);
                                    Point bezierEndPoint = mousePos;

                                    DrawBezierCurveGhost(bezierStartPoint, bezierControlPoint1, bezierControlPoint2, bezierEndPoint);
                                }
                                break;
                            case "DRAWQUADRATICCURVE":
                                {
                                    Point quadraticStartPoint = m_InitialPoint;
                                    // The single control point stays at the fixed offset from the
                                    // start; only the end follows the pointer.
                                    Point quadraticControlPoint1 = new Point(m_InitialPoint.X + 20, m_InitialPoint.Y + 30);
                                    Point quadraticEndPoint = mousePos;

                                    DrawQuadraticCurveGhost(quadraticStartPoint, quadraticControlPoint1, quadraticEndPoint);
                                }
                                break;
                            case "DRAWTEXT":
                                {
                                    double width = Math.Abs(m_InitialPoint.X - mousePos.X);
                                    double height = Math.Abs(m_InitialPoint.Y - mousePos.Y);

                                    double locX = Math.Min(m_InitialPoint.X, mousePos.X);
                                    double locY = Math.Min(m_InitialPoint.Y, mousePos.Y);

                                    Rect rec = new Rect(locX, locY, width, height);

                                    DrawTextGhost(rec, "");
                                }
                                break;
                            case "SELECTGROUP":
                                {
                                    double width = Math.Abs(m_InitialPoint.X - mousePos.X);
                                    double height = Math.Abs(m_InitialPoint.Y - mousePos.Y);

                                    double locX = Math.Min(m_InitialPoint.X, mousePos.X);
                                    double locY = Math.Min(m_InitialPoint.Y, mousePos.Y);

                                    Rect rec = new Rect(locX, locY, width, height);

                                    DrawRectangleGhost(rec);
                                }
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike MouseDown, this acts on any button's release while the tool is active. Once
        /// active, it always ends the tool's use and returns true, whether or not a shape was
        /// committed.
        /// </summary>
        public bool MouseUp(MouseButtonEventArgs e)
        {
            if (IsActive)
            {
                // The selection is cleared before committing, so a new shape or group selection
                // never merges with an earlier one.
                SelectionManager.UnselectAll();

                if (Canvas.IsMouseCaptured)
                {
                    // Shapes are committed only while capture is held. If capture was lost, the
                    // tool is still deactivated below without adding anything.
                    switch (m_ToolName.ToUpper())
                    {
                        case "DRAWRECTANGLE":
                            {
                                // The committed geometry comes from GhostManager rather than the
                                // release position, so it matches the ghost as it was drawn,
                                // clamped to the canvas.
                                AddRectangle(GhostManager.Rectangle);
                            }
                            break;
                        case "DRAWELLIPSE":
                            {
                                AddEllipse(GhostManager.Rectangle);
                            }
                            break;
                        case "DRAWLINE":
                            {
                                AddLine(GhostManager.LineStartPoint, GhostManager.LineEndPoint);
                            }
                            break;
                        case "DRAWBEZIERCURVE":
                            {
                                AddBezierCurve(GhostManager.BezierStartPoint, GhostManager.BezierControlPoint1, GhostManager.BezierControlPoint2, GhostManager.BezierEndPoint);
                            }
                            break;
                        case "DRAWQUADRATICCURVE":
                            {
                                AddQuadraticCurve(GhostManager.QuadraticStartPoint, GhostManager.QuadraticControlPoint1, GhostManager.QuadraticEndPoint);
                            }
                            break;
                        case "DRAWTEXT":
                            {
                                AddText(GhostManager.Rectangle, GhostManager.Text);
                            }
                            break;
                        case "DRAWSYMBOL":
                            {
                                // The symbol goes at the release position, with the command
                                // arguments stored when the tool was executed.
                                AddSymbol(e.GetPosition(Canvas), m_ExecutedRoutedEventArgs);
                            }
                            break;
                        case "SELECTGROUP":
                            {
                                SelectionManager.SelectGroup(GhostManager.Rectangle);
                            }
                            break;

                    }
                }

                // The order matters: the tool is deactivated and other tools unsuspended before
                // listeners hear "No Tool Selected", and only then is the ghost released. Each
                // drawing tool therefore handles one shape per activation.
                DeactivateTool();

                ToolManagerSelectedToolEvent?.Invoke("No Tool Selected");

                GhostManager.Release();

                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Called by the tool manager when a button is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Every branch first deactivates all tools, so at most this tool is left active
            // afterwards. NOTOOL stops there and activates nothing.
            switch (m_ToolName.ToUpper())
            {
                case "DRAWSYMBOL":
                    {
                        // Ensure all tools are deselected at the start this tool
                        ToolManager.DeactivateTools();

                        // The command arguments are kept for AddSymbol, which runs on the later
                        // mouse up.
                        m_ExecutedRoutedEventArgs = e;

                        // raise the ToolManagerSelectedToolEvent event to update the viewport with current tool
                        ToolManagerSelectedToolEvent?.Invoke(m_ToolName);

                        ActivateTool();
                    }
                    break;
                // Announces "No Tool Selected", the same text MouseUp sends, so listeners treat
                // both ways of ending a tool alike.
                case "NOTOOL":
                    {

                        ToolManager.DeactivateTools();

                        // raise the ToolManagerSelectedToolEvent event to update the viewport with current tool
                        ToolManagerSelectedToolEvent?.Invoke("No Tool Selected");
                    }
                    break;
                // Listeners hear the tool name before ActivateTool runs. ActivateTool suspends
                // other tools and sets IsActive only if this tool is enabled and not already
                // active.
                default:
                    {
                        // Ensure tools are deselected
                        ToolManager.DeactivateTools();

                        // raise the ToolManagerSelectedToolEvent event to update the viewport with current tool
                        ToolManagerSelectedToolEvent?.Invoke(m_ToolName);

                        ActivateTool();
                    }
                    break;
            }
        }
    }
    
}
