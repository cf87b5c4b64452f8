using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;

// The Diagrammer's tool, shape-creator and undo framework: the types its tools, managers and
// commands name and that are not in these files, written from their callers.
namespace ZALVERO.Core
{
    public enum ShapeTypes
    {
        Rectangle,
        Ellipse,
        Line,
        BezierCurve,
        QuadraticCurve,
        Text,
        Symbol,
        NorthIndicator,
        MeasuredArrow,
        Existing,
        Copied
    }

    public delegate void ActionCallback(Action action);

    /// <summary>
    /// An undoable step held on UndoManager's stacks.
    /// </summary>
    public interface ICommand
    {
        string Text { get; set; }
        void Undo();
        void Redo();
    }

    public interface ITool
    {
        Canvas Canvas { get; set; }
        string Name { get; set; }
        bool CanActivate { get; }
        bool Enabled { get; set; }
        bool IsActive { get; set; }
        bool IsSuspended { get; set; }
        RoutedUICommand Command { get; }
        string ConverterParameter { get; set; }
        bool ActivateTool();
        bool DeactivateTool();
        void OnExecute(object sender, ExecutedRoutedEventArgs e);
        void OnQueryEnabled(object sender, CanExecuteRoutedEventArgs e);
    }

    public interface IMouseListener
    {
        bool MouseDown(MouseButtonEventArgs e);
        bool MouseMove(MouseEventArgs e);
        bool MouseUp(MouseButtonEventArgs e);
    }

    public interface IRectangleCreator { FrameworkElement Create(Rect rec); }
    public interface IEllipseCreator { FrameworkElement Create(Rect rec); }
    public interface ILineCreator { FrameworkElement Create(Point pointA, Point pointB); }
    public interface IQuadraticCurveCreator { FrameworkElement Create(Point quadraticStartPoint, Point quadraticControlPoint, Point quadraticEndPoint); }
    public interface IBezierCurveCreator { FrameworkElement Create(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint); }
    public interface ITextCreator { FrameworkElement Create(Rect rec, string text); }
    public interface ISymbolCreator
    {
        FrameworkElement Create(Point point, string SymbolPath);
        FrameworkElement Create(Point point, XmlNode SymbolPath);
    }
    public interface INorthIndicatorCreator { FrameworkElement Create(Path GenericPath); }
    public interface IMeasuredArrowCreator { FrameworkElement Create(Point pointA, Point pointB, double MeasuredAmount); }
    public interface IExistingElementCreator { void Create(XmlDocument XMLDoc); }
    public interface IExistingElementFromCopyCreator { void Create(Point DropPoint, XmlDocument XMLDoc); }

    /// <summary>
    /// The program's assembly attributes, as AssemblyAttributeManager reads them.
    /// </summary>
    public interface IApplicationSM
    {
        string Company { get; }
        string Copyright { get; }
        string Description { get; }
        string Product { get; }
        string Title { get; }
        string Trademark { get; }
        string AssemblyVersion { get; }
        string FileVersion { get; }
    }

    /// <summary>
    /// One named brush of the colour list.
    /// </summary>
    public class ColorItem
    {
        public ColorItem(string name, SolidColorBrush brush)
        {
            Name = name;
            Brush = brush;
        }

        public string Name { get; set; }
        public SolidColorBrush Brush { get; set; }
    }

    /// <summary>
    /// The undo/redo history of the drawing commands: UndoStackInfo lists the texts of UndoStack,
    /// newest first.
    /// </summary>
    public static class UndoManager
    {
        public static Stack<ICommand> UndoStack = new Stack<ICommand>();
        public static Stack<ICommand> RedoStack = new Stack<ICommand>();
        public static ObservableCollection<string> UndoStackInfo = new ObservableCollection<string>();
        public static ObservableCollection<string> RedoStackInfo = new ObservableCollection<string>();

        public static void ExecuteUndoRedo(ICommand command)
        {
            command.Redo();
            UndoStack.Push(command);
            UndoStackInfo.Insert(0, command.Text);
            RedoStack.Clear();
            RedoStackInfo.Clear();
        }

        public static void Undo()
        {
            if (UndoStack.Count == 0)
                return;
            ICommand command = UndoStack.Pop();
            UndoStackInfo.RemoveAt(0);
            command.Undo();
            RedoStack.Push(command);
            RedoStackInfo.Insert(0, command.Text);
        }

        public static void Redo()
        {
            if (RedoStack.Count == 0)
                return;
            ICommand command = RedoStack.Pop();
            RedoStackInfo.RemoveAt(0);
            command.Redo();
            UndoStack.Push(command);
            UndoStackInfo.Insert(0, command.Text);
        }

        public static void OnUndoExecute(object sender, ExecutedRoutedEventArgs e) { Undo(); }
        public static void OnQueryUndoEnabled(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = UndoStack.Count > 0; }
        public static void OnRedoExecute(object sender, ExecutedRoutedEventArgs e) { Redo(); }
        public static void OnQueryRedoEnabled(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = RedoStack.Count > 0; }
    }

    /// <summary>
    /// Takes no mouse input of its own: shapes are moved through their DragThumb.
    /// </summary>
    public class MoveTool : ToolBase
    {
        public MoveTool() : base("MoveTool") { }

        public override void OnExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ActivateTool();
        }
    }

    /// <summary>
    /// A tool that draws a measured arrow by dragging: the ghost follows the pointer and the
    /// arrow, with the dragged length as its measure, is added on release.
    /// </summary>
    public abstract class RubberRulerTool : ToolBase, IMouseListener
    {
        private static Point m_InitialPoint;

        public RubberRulerTool(string ToolName) : base(ToolName) { }

        public abstract void DrawMeasuredArrowGhost(Point pointA, Point pointB, double MeasureAmount);

        public abstract void AddMeasuredArrowGhost(Point pointA, Point pointB, double MeasureAmount);

        public bool MouseDown(MouseButtonEventArgs e)
        {
            if (IsActive && e.LeftButton == MouseButtonState.Pressed)
            {
                m_InitialPoint = e.GetPosition(Canvas);
                Canvas.CaptureMouse();
                return true;
            }
            return false;
        }

        public bool MouseMove(MouseEventArgs e)
        {
            if (IsActive && e.LeftButton == MouseButtonState.Pressed && Canvas.IsMouseCaptured)
            {
                Point point = e.GetPosition(Canvas);
                DrawMeasuredArrowGhost(m_InitialPoint, point, (point - m_InitialPoint).Length);
                return true;
            }
            return false;
        }

        public bool MouseUp(MouseButtonEventArgs e)
        {
            if (IsActive && Canvas.IsMouseCaptured)
            {
                Point pointA = RulerGhostManager.LineStartPoint;
                Point pointB = RulerGhostManager.LineEndPoint;
                if (pointA != pointB)
                    AddMeasuredArrowGhost(pointA, pointB, (pointB - pointA).Length);
                DeactivateTool();
                RulerGhostManager.Release();
                return true;
            }
            return false;
        }
    }
}

// CommandConverter imports the add-in namespace of the Diagrammer; no type of it is used here.
namespace DiagrammerAddin
{
}

namespace ZALVERO.Core
{
    /// <summary>
    /// Visual-tree searches of the tools.
    /// </summary>
    public static class TreeHelper
    {
        public interface IFinderMatchVisualHelper
        {
            bool DoesMatch(DependencyObject item);
        }

        /// <summary>
        /// Matches an element of the given type or a type derived from it.
        /// </summary>
        public class FinderMatchType : IFinderMatchVisualHelper
        {
            private readonly Type m_Type;

            public FinderMatchType(Type type)
            {
                m_Type = type;
            }

            public bool DoesMatch(DependencyObject item)
            {
                return m_Type.IsInstanceOfType(item);
            }
        }

        /// <summary>
        /// The first element, from item itself up through its visual parents, that helper matches.
        /// </summary>
        public static FrameworkElement SingleFindUpInTree(DependencyObject item, IFinderMatchVisualHelper helper)
        {
            while (item != null)
            {
                if (helper.DoesMatch(item))
                    return item as FrameworkElement;
                item = VisualTreeHelper.GetParent(item);
            }
            return null;
        }
    }
}
