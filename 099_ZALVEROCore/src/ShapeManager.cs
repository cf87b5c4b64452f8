/*
 * Keeps the drawing canvas, the set of shapes on it and the scale values that new shapes are built
 * with, all as static state. Each Add method looks up the creator type registered for a ShapeTypes
 * value, makes a fresh creator and asks it for a styled, positioned element. The element then goes
 * through AddShape, which wraps it in an AddShapeCommand for UndoManager, resets its margin and
 * raises OnShapeAdded. The command's Redo and Undo are what put a shape on the canvas, record it
 * in the shape map and change the selection. Saved or copied XAML is turned back into elements by
 * two creators that call AddShape themselves. Canvas, CanvasWidth, CanvasHeight, ScaledBy and
 * ScaleStrokeBy must be set before shapes are created, because the creators read them at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using ZALVERO.Database.Helpers;
using System.Xml;
using System.Globalization;
using System.Windows.Media.Animation;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MemoryStream = System.IO.MemoryStream;

namespace ZALVERO.Core
{
    public partial class ShapeManager
    {
   
        /// <summary>
        /// Backing delegate for the OnShapeAdded event; its add and remove accessors replace it
        /// atomically, and RaiseOnShapeAdded reads it once before invoking.
        /// </summary>
        private static EventHandler<ShapeEventArgs> OnShapeAddedEvent;
        /// <summary>
        /// Maps each shape that AddShapeCommand.Redo has put on the canvas to its kind. Undo
        /// removes the entry again, so Exists and GetShapeInfo only see shapes that are currently
        /// added.
        /// </summary>
        private static Dictionary<FrameworkElement, ShapeTypes> m_Elements = new Dictionary<FrameworkElement, ShapeTypes>();
        /// <summary>
        /// Canvas that new AddShapeCommand objects capture and that AddSymbol scans for an existing
        /// north indicator; it is null until the Canvas property is set.
        /// </summary>
        private static Canvas m_Canvas;
        /// <summary>
        /// Registry from shape kind to creator class, filled once by the static constructor; the
        /// Add methods instantiate from it with Activator.CreateInstance.
        /// </summary>
        private static Dictionary<ShapeTypes, Type> m_Creators = new Dictionary<ShapeTypes, Type>();
        /// <summary>
        /// Canvas size in the same units as shape positions; NorthIndicatorCreator places its
        /// symbol relative to the bottom-right corner these values give.
        /// </summary>
        private static double m_CanvasWidth = 0;
        private static double m_CanvasHeight = 0;
        /// <summary>
        /// Width divided by height, recomputed by NorthIndicatorCreator each time it builds an
        /// indicator.
        /// </summary>
        private static decimal m_CanvasAspectRatio = new decimal();
        /// <summary>
        /// Factor applied to symbol and north indicator sizes; at its default of 0 those shapes
        /// come out with zero width and height.
        /// </summary>
        private static double m_ScaledBy = 0;
        /// <summary>
        /// Stroke thickness given to newly created shapes; at its default of 0 they are drawn with
        /// no visible outline.
        /// </summary>
        private static double m_ScaleStrokeBy = 0;

        /// <summary>
        /// Lets a single DrawingVisual sit in a panel as a FrameworkElement, which WPF can only
        /// render and hit-test through the visual-child overrides below.
        /// </summary>
        public class MyVisualHost : System.Windows.FrameworkElement
        {
            private System.Windows.Media.VisualCollection m_Children;

            public MyVisualHost(System.Windows.Media.DrawingVisual shape)
            {
                // Passing this host as the collection's parent links the added visual into the
                // host's visual tree, so the visual is rendered as part of the host.
                m_Children = new System.Windows.Media.VisualCollection(this);
                m_Children.Add(shape);
            }

            /// <summary>
            /// WPF asks for the count and then for each child by index when it renders or hit-tests
            /// the host; here the count is 1, the visual added in the constructor.
            /// </summary>
            protected override int VisualChildrenCount
            {
                get { return m_Children.Count; }
            }
            protected override System.Windows.Media.Visual GetVisualChild(int index)
            {
                if (index < 0 || index > m_Children.Count)
                    throw new System.ArgumentOutOfRangeException();
                return m_Children[index];
            }
        }
        /// <summary>
        /// Fills the creator registry with 11 entries before any static member is used; a duplicate
        /// key here would make Dictionary.Add throw and leave the type unusable.
        /// </summary>
        static ShapeManager()
        {
            //Have a shape creator for each different implementation
            m_Creators.Add(ShapeTypes.Rectangle, typeof(RectangleCreator));
            m_Creators.Add(ShapeTypes.Ellipse, typeof(EllipseCreator));
            m_Creators.Add(ShapeTypes.Line, typeof(LineCreator));
            m_Creators.Add(ShapeTypes.BezierCurve, typeof(BezierCurveCreator));
            m_Creators.Add(ShapeTypes.QuadraticCurve, typeof(QuadraticCurveCreator));
            m_Creators.Add(ShapeTypes.Text, typeof(TextCreator));
            m_Creators.Add(ShapeTypes.Symbol, typeof(SymbolCreator));
            m_Creators.Add(ShapeTypes.NorthIndicator, typeof(NorthIndicatorCreator));
            m_Creators.Add(ShapeTypes.MeasuredArrow, typeof(MeasuredArrowCreator));
            m_Creators.Add(ShapeTypes.Existing, typeof(ExistingElementCreator));
            m_Creators.Add(ShapeTypes.Copied, typeof(ExistingElementFromCopyCreator));
        }
        
        /// <summary>
        /// Raised after a shape has been passed through AddShape; subscribers get the element in
        /// ShapeEventArgs, with a null sender.
        /// </summary>
        public static event EventHandler<ShapeEventArgs> OnShapeAdded
        {

         // Lock-free subscribe: build the combined delegate from the value read, and store it only
         // if the field still holds that value; if another thread changed it in between, retry
         // with the newer value.
         add {
            EventHandler<ShapeEventArgs> handler = OnShapeAddedEvent;
            EventHandler<ShapeEventArgs> comparand;

            do
            {
                comparand = handler;
                EventHandler<ShapeEventArgs> value2 = (EventHandler<ShapeEventArgs>)Delegate.Combine(comparand, value);
                // CompareExchange returns what the field held before the call, so the loop ends
                // only when that equals the comparand, meaning the swap really happened.
                handler = Interlocked.CompareExchange<EventHandler<ShapeEventArgs>>(ref OnShapeAddedEvent, value2, comparand);
            }
            while (handler != comparand);
         }
         // Same compare-and-swap retry as add, but with Delegate.Remove; removing a handler that
         // was never added leaves the list as it was.
         remove {
            EventHandler<ShapeEventArgs> handler = OnShapeAddedEvent;
            EventHandler<ShapeEventArgs> comparand;

            do
            {
                comparand = handler;
                EventHandler<ShapeEventArgs> value2 = (EventHandler<ShapeEventArgs>)Delegate.Remove(comparand, value);
                handler = Interlocked.CompareExchange<EventHandler<ShapeEventArgs>>(ref OnShapeAddedEvent, value2, comparand);
            }
            while (handler != comparand);
         }
      }

        /// <summary>
        /// Read by each creator when it builds a shape, so changing it later does not restyle
        /// shapes already on the canvas.
        /// </summary>
        public static double ScaleStrokeBy
        {

            get { return m_ScaleStrokeBy; }
            set { m_ScaleStrokeBy = value; }
        }

        /// <summary>
        /// Multiplier for symbol WIDTH and HEIGHT values and for the north indicator's size and
        /// offsets from the canvas corner.
        /// </summary>
        public static double ScaledBy
        {
            get { return m_ScaledBy; }
            set { m_ScaledBy = value; }
        }
        /// <summary>
        /// Read by NorthIndicatorCreator for the indicator's left offset and for the aspect ratio.
        /// </summary>
        public static double CanvasWidth
        {
            get { return m_CanvasWidth; }
            set { m_CanvasWidth = value; }
        }
        public static double CanvasHeight
        {
            get { return m_CanvasHeight; }
            set { m_CanvasHeight = value; }
        }

        /// <summary>
        /// Must be set before AddShape or AddSymbol, because each AddShapeCommand captures the
        /// canvas at construction and AddSymbol reads its Children directly.
        /// </summary>
        public static Canvas Canvas
        {
            get { return m_Canvas; }
            set { m_Canvas = value; }
        }

        /// <summary>
        /// Exposes the live map, not a copy, so AddShapeCommand can add and remove entries as it
        /// redoes and undoes.
        /// </summary>
        internal static Dictionary<FrameworkElement, ShapeTypes> Shapes
        {
            get { return m_Elements; }
        }

        /// <summary>
        /// Entry point for every new shape: Add methods and both XAML loaders end here, so undo
        /// history, margin reset and the OnShapeAdded event apply to all of them.
        /// </summary>
        public static void AddShape(FrameworkElement shape, ShapeTypes type)
        {
            if (shape == null)
            {
                throw new ArgumentNullException("A null cannot be added to the shape collection.");
            } 
            //Execute an addShape command so that it can be undone and redone
            UndoManager.ExecuteUndoRedo(new AddShapeCommand(shape, type, Canvas));
            
            // A zero margin makes the element's place depend only on the Canvas attached
            // properties the creators set; XAML loaded from a drawing may carry a margin.
            shape.Margin = new Thickness(0, 0, 0, 0);
            // Fires after the add command has been handed to UndoManager, with the same element
            // instance the command holds.
            RaiseOnShapeAdded(shape);
        }

        public static void AddRectangle(Rect rect, ShapeTypes type)
        {
            // A kind with no registered creator is ignored without error; for a registered kind,
            // the cast below requires that creator class to implement IRectangleCreator.
            if (m_Creators.ContainsKey(type))
            {
                //Create an instance of the approriate shape creator
                IRectangleCreator creator = (IRectangleCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(rect), type);
            }
        }

        /// <summary>
        /// Same lookup as AddRectangle, with the creator cast to IEllipseCreator and given the
        /// bounding rectangle.
        /// </summary>
        public static void AddEllipse(Rect rect, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                //Create an instance of the approriate shape creator
                IEllipseCreator creator = (IEllipseCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(rect), type);
            }
        }
        /// <summary>
        /// Looks up the creator for the kind and gives it both end points in canvas coordinates;
        /// LineCreator places the line at pointA and stores pointB relative to it.
        /// </summary>
        public static void AddLine(Point pointA, Point pointB, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                //Create an instance of the approriate shape creator
                ILineCreator creator = (ILineCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(pointA,pointB), type);
            }
        }

        /// <summary>
        /// The four points are in canvas coordinates; BezierCurveCreator makes them relative to the
        /// start point and positions the path there.
        /// </summary>
        public static void AddBezierCurve(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                //Create an instance of the approriate shape creator
                IBezierCurveCreator creator = (IBezierCurveCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(bezierStartPoint,bezierControlPoint1, bezierControlPoint2, bezierEndPoint), type);
            }
        }

        /// <summary>
        /// Unlike the cubic curve, the quadratic creator writes the points into the geometry as
        /// absolute canvas coordinates.
        /// </summary>
        public static void AddQuadraticCurve(Point quadraticStartPoint, Point quadraticControlPoint1, Point quadraticEndPoint, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                //Create an instance of the approriate shape creator
                IQuadraticCurveCreator creator = (IQuadraticCurveCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(quadraticStartPoint, quadraticControlPoint1, quadraticEndPoint), type);
            }
        }
        /// <summary>
        /// Passes the layout rectangle and text to the registered ITextCreator and adds the text
        /// box it returns.
        /// </summary>
        public static void AddText(Rect rec, string text, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                //Create an instance of the approriate shape creator
                ITextCreator creator = (ITextCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(rec, text), type);
            }
        }

        /// <summary>
        /// Builds a symbol at pt from an XML definition whose source depends on
        /// ApplicationDatabaseSettings.ApplicationMode; in any mode other than the two handled
        /// below, nothing is created or added.
        /// </summary>
        public static void AddSymbol(Point pt, XmlNode SymbolPath, ShapeTypes type)
        {
            FrameworkElement symbolpath = null;
            bool NorthIndicatorFound = false;
            if (m_Creators.ContainsKey(type))
            {
                ISymbolCreator creator = (ISymbolCreator)Activator.CreateInstance(m_Creators[type]);
                // In this mode the XML text comes from LoadSymbolFromDatabase, and this branch
                // also keeps the canvas from holding more than one north indicator.
                if (ApplicationDatabaseSettings.ApplicationMode == ApplicationDatabaseSettings.AppMode.UsingBtrieve)
                {
                    // The node's inner text is the symbol's key; the returned string is the XML
                    // that the string overload of SymbolCreator.Create parses.
                    string symbolstring = LoadSymbolFromDatabase(SymbolPath);
                    // Splits the key on backslashes; the fifth segment, when present, is the
                    // symbol's file name.
                    string[] codestring = SymbolPath.InnerText.Split(Convert.ToChar("\\"));
                    symbolpath = creator.Create(pt, symbolstring);
                    if (codestring.Length > 4)
                    {
                        // Strips the extension and compares case-insensitively, for example a
                        // segment "NorthPointer.xml" gives "NORTHPOINTER"; the segment must
                        // contain a dot, or Substring gets length -1 and throws.
                        if (codestring[4].Substring(0, codestring[4].LastIndexOf(".")).ToUpper() == "NORTHPOINTER")
                        {
                            symbolpath.Tag = "NorthIndicator";
                        }
                    }
                    // An empty canvas cannot hold a north indicator yet, so the symbol is added
                    // without the scan below.
                    if (Canvas.Children.Count == 0)
                    {
                        ShapeManager.AddShape(symbolpath, type);
                        return;
                    }
                    if (Canvas.Children.Count > 0)
                    {
                        // Looks for any Path child tagged NorthIndicator, in any letter case,
                        // which includes those built by NorthIndicatorCreator or tagged in this
                        // method.
                        for (int i = 0; i <= Canvas.Children.Count - 1; i++)
                        {
                            if (Canvas.Children[i] is Path)
                            {
                                if (((Path)Canvas.Children[i]).Tag != null)
                                {
                                    if (((Path)Canvas.Children[i]).Tag.ToString().ToUpper() == "NORTHINDICATOR")
                                    {
                                        NorthIndicatorFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // When an indicator already exists, a new symbol tagged NorthIndicator is
                        // dropped; a symbol with no tag, or any other tag, falls to the else
                        // branch and is added.
                        if (NorthIndicatorFound == true && symbolpath.Tag != null) // if north indicator was found, make sure to exclude epanding one
                        {
                            if (symbolpath.Tag.ToString().ToUpper() != "NORTHINDICATOR")
                            {
                                ShapeManager.AddShape(symbolpath, type);
                            }
                        }
                        else
                        {
                            ShapeManager.AddShape(symbolpath, type);
                        }
                    }
                }
                else if (ApplicationDatabaseSettings.ApplicationMode == ApplicationDatabaseSettings.AppMode.UsingSQLServer)
                {
                    // In this mode the node's text is a file path under the application base
                    // directory, and the symbol is added with no north indicator check.
                    symbolpath = creator.Create(pt, SymbolPath);
                    ShapeManager.AddShape(symbolpath, type);
                }
            }
        }

        /// <summary>
        /// Uses the registered north indicator creator, which builds a fixed symbol near the
        /// canvas's bottom-right corner.
        /// </summary>
        public static void AddNorthIndicator(Path GenericPath, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                INorthIndicatorCreator creator = (INorthIndicatorCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(GenericPath), type);
            }
        }

        /// <summary>
        /// The creator shows a message box with the scaled amount before it returns the line, so
        /// this call blocks until the box is closed.
        /// </summary>
        public static void AddMeasuredArrow(Point pointA, Point pointB, double MeasuredAmount, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                IMeasuredArrowCreator creator = (IMeasuredArrowCreator)Activator.CreateInstance(m_Creators[type]);
                AddShape(creator.Create(pointA, pointB, MeasuredAmount), type);
            }
        }

        /// <summary>
        /// The creator returns nothing; it reads each saved element from the document and calls
        /// AddShape for it.
        /// </summary>
        public static void AddElementFromExistingDrawing(XmlDocument XmlDoc, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                IExistingElementCreator creator = (IExistingElementCreator)Activator.CreateInstance(m_Creators[type]);
                creator.Create(XmlDoc);
            }
        }

        /// <summary>
        /// The creator rewrites the element's Canvas.Left and Canvas.Top to DropPoint in the given
        /// document before loading it, so the caller's XmlDocument is changed.
        /// </summary>
        public static void AddElementFromCopy(Point DropPoint, XmlDocument XmlDoc, ShapeTypes type)
        {
            if (m_Creators.ContainsKey(type))
            {
                IExistingElementFromCopyCreator creator = (IExistingElementFromCopyCreator)Activator.CreateInstance(m_Creators[type]);
                creator.Create(DropPoint, XmlDoc);
            }
        }

        /// <summary>
        /// Copies the delegate into a local so that the null check and the call use the same list
        /// even if another thread unsubscribes in between.
        /// </summary>
        private static void RaiseOnShapeAdded(FrameworkElement shape)
        {
            EventHandler<ShapeEventArgs> handler = OnShapeAddedEvent;
            if (handler != null)
            {
                handler(null, new ShapeEventArgs(shape));
            }
        }

        /// <summary>
        /// True only for shapes that AddShapeCommand.Redo registered and Undo has not removed
        /// again.
        /// </summary>
        public static bool Exists(FrameworkElement shape)
        {
            return m_Elements.ContainsKey(shape);
        }

        /// <summary>
        /// Any element not in the map, including null-free unknown ones, is reported as Rectangle,
        /// so callers cannot tell an unregistered element from a rectangle by this result.
        /// </summary>
        public static ShapeTypes GetShapeInfo(FrameworkElement shape)
        {
            ShapeTypes type = new ShapeTypes();
            if (m_Elements.ContainsKey(shape))
            {
                type = m_Elements[shape];
            }
            else
            {
                type = ShapeTypes.Rectangle;
            }
            return type;
        }

        /// <summary>
        /// Builds a black-outlined, white-filled Rectangle sized and placed from the given Rect.
        /// </summary>
        public class RectangleCreator : IRectangleCreator
        {
            #region IShapeCreator<Rectangle> Members

            public FrameworkElement Create(Rect rec)
            {
                //Create the instance of the rectangle
                Rectangle rectangle = new Rectangle();

                // Size comes straight from the Rect; a Rect with zero width or height gives an
                // invisible element.
                rectangle.Width = rec.Width;
                rectangle.Height = rec.Height;

                //Set its location
                Canvas.SetTop(rectangle, rec.Top);
                Canvas.SetLeft(rectangle, rec.Left);
                //add bottom and right to the rectangle
                Canvas.SetRight(rectangle, Canvas.GetLeft(rectangle) + rec.Width);
                // For rec at (10, 20) sized 100 by 50 this sets Left 10, Top 20, Right 110 and
                // Bottom 70; Left and Top must be set first because Right and Bottom are read back
                // from them.
                Canvas.SetBottom(rectangle, Canvas.GetTop(rectangle) + rec.Height);

                //Set the stroke and fill
                rectangle.Stroke = Brushes.Black;
                // Stroke thickness, set next, is taken from ShapeManager.m_ScaleStrokeBy at this
                // moment.
                rectangle.Fill = Brushes.White;

                //Set thickness
                
                rectangle.StrokeThickness = ShapeManager.m_ScaleStrokeBy;

                return rectangle;
            }

            #endregion
        }
       
        /// <summary>
        /// Builds a black-outlined, white-filled Ellipse that fills the given Rect and is placed at
        /// its top-left corner.
        /// </summary>
        public class EllipseCreator : IEllipseCreator
        {
            #region IShapeCreator<Rectangle> Members

            public FrameworkElement Create(Rect rec)
            {
                // The Rect's width and height become the ellipse's two diameters.
                Ellipse ellipse = new Ellipse() { Width = rec.Width, Height = rec.Height };

                //set its location
                Canvas.SetTop(ellipse, rec.Top);
                Canvas.SetLeft(ellipse, rec.Left);

                //set the stroke and fill
                ellipse.Stroke = Brushes.Black;
                ellipse.Fill = Brushes.White;

                //Set thickness
                
                ellipse.StrokeThickness = ShapeManager.m_ScaleStrokeBy;

                return ellipse;
            }

            #endregion
        }

        /// <summary>
        /// Builds a Line whose element origin is the first point and whose coordinates are relative
        /// to it.
        /// </summary>
        public class LineCreator : ILineCreator
        {
            #region IShapeCreator<Rectangle> Members

            public FrameworkElement Create(Point pointA,Point pointB)
            {
                Line newline = new Line();
               
                Canvas.SetLeft(newline, pointA.X);
                Canvas.SetTop(newline, pointA.Y);
                // For pointA (10, 20) and pointB (40, 60) the element sits at Left 10, Top 20 and
                // runs from (0, 0) to (30, 40).
                newline.X1 = 0;
                newline.Y1 = 0;
                 newline.X2 = pointB.X-pointA.X;
                 newline.Y2 = pointB.Y-pointA.Y;
               
                newline.Stroke = Brushes.Black;
                //set thickness
                
                newline.StrokeThickness = ShapeManager.m_ScaleStrokeBy;
                // Stretch.None keeps X2 and Y2 as given instead of scaling the line to the
                // element's size.
                newline.Stretch = Stretch.None;
                

                return newline;
            }

            #endregion
        }

        /// <summary>
        /// Builds a Path holding one quadratic Bezier segment, written as path markup and parsed.
        /// </summary>
        public class QuadraticCurveCreator : IQuadraticCurveCreator
        {
            #region IShapeCreator<Rectangle> Members

            public FrameworkElement Create(Point quadraticStartPoint, Point quadraticControlPoint, Point quadraticEndPoint)
            {

                // Invariant culture keeps '.' as the decimal separator, because a locale comma
                // would be read as a separator by Geometry.Parse.
                String firstPoint="M"+ quadraticStartPoint.X.ToString(CultureInfo.InvariantCulture)+ "," + quadraticStartPoint.Y.ToString(CultureInfo.InvariantCulture);
                Geometry line;
                String centralPoint="Q"+ quadraticControlPoint.X.ToString(CultureInfo.InvariantCulture)+","+ quadraticControlPoint.Y.ToString(CultureInfo.InvariantCulture) ;
                String secondPoint=","+ quadraticEndPoint.X.ToString(CultureInfo.InvariantCulture)+ ","+quadraticEndPoint.Y.ToString(CultureInfo.InvariantCulture) ;
                 // For start (0, 0), control (5, 10) and end (20, 0) the markup is
                 // "M0,0Q5,10,20,0"; the points stay absolute and no Canvas position is set.
                 line = Geometry.Parse(firstPoint+centralPoint+secondPoint);
                 Path quadraticCurve = new Path();
                quadraticCurve.Stroke = Brushes.Black;
                quadraticCurve.StrokeThickness = ShapeManager.m_ScaleStrokeBy;
                quadraticCurve.Data = line;
                return quadraticCurve;
            }
            #endregion
        }

         /// <summary>
         /// Builds a cubic Bezier Path drawn from (0, 0) and positioned at the start point, so
         /// moving the element moves the whole curve.
         /// </summary>
         public class BezierCurveCreator : IBezierCurveCreator
        {
            #region IShapeCreator<Rectangle> Members

            public FrameworkElement Create(Point bezierStartPoint, Point bezierControlPoint1, Point bezierControlPoint2, Point bezierEndPoint)
            {
                // The curve always starts at the element's own origin; the real start point is
                // applied below through Canvas.Left and Canvas.Top.
                String firstPoint = "M" + Conversions.ToString(0) + "," + Conversions.ToString(0);
                // Every point is stored relative to the start: with start (100, 50) and first
                // control point (110, 30) the segment begins "C10,-20".
                double CP1 = bezierControlPoint1.X - bezierStartPoint.X;
                double CP1Y = bezierControlPoint1.Y - bezierStartPoint.Y;
                String firstControlPoint = "C" + CP1.ToString(CultureInfo.InvariantCulture) + "," + CP1Y.ToString(CultureInfo.InvariantCulture);
                double CP2 = bezierControlPoint2.X - bezierStartPoint.X;
                double CP2Y = bezierControlPoint2.Y - bezierStartPoint.Y;
                String secondControlPoint = "," + CP2.ToString(CultureInfo.InvariantCulture) + "," + CP2Y.ToString(CultureInfo.InvariantCulture);
                double EPX = bezierEndPoint.X - bezierStartPoint.X;
                double EPY = bezierEndPoint.Y - bezierStartPoint.Y;
                String endPoint = "," + EPX.ToString(CultureInfo.InvariantCulture) + "," + EPY.ToString(CultureInfo.InvariantCulture);
                Geometry line;
                line = Geometry.Parse(firstPoint + firstControlPoint + secondControlPoint + endPoint);
                Path bezierCurve = new Path();
                bezierCurve.Stroke = Brushes.Black;
               
                bezierCurve.StrokeThickness = ShapeManager.m_ScaleStrokeBy;
                bezierCurve.Data = line;
                // The loaders of saved and copied drawings read this tag to restore the path as
                // BezierCurve instead of Symbol.
                bezierCurve.Tag = "BezierCurve";
                // A transparent brush, unlike no brush, makes the area inside the curve respond to
                // hit-testing.
                bezierCurve.Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                bezierCurve.Stretch = Stretch.None;
                // Stretch.None above keeps the relative geometry unscaled, so these two offsets
                // alone decide where the curve appears.
                Canvas.SetLeft(bezierCurve, bezierStartPoint.X);
                Canvas.SetTop(bezierCurve, bezierStartPoint.Y);
                return bezierCurve;
            }

            #endregion
        }

         /// <summary>
         /// Builds a transparent, borderless-looking TextBox in the given Rect for typed
         /// annotations.
         /// </summary>
         public class TextCreator : ITextCreator
         {
             #region IShapeCreator<Rectangle> Members

             public FrameworkElement Create(Rect rec, string text)
             {
                 TextBox newText = new TextBox() { Width = rec.Width, Height = rec.Height };

                 //set its location
                 Canvas.SetTop(newText, rec.Top);
                 Canvas.SetLeft(newText, rec.Left);

                 //set the stroke and fill
                 newText.Foreground = Brushes.Black;
                 newText.FontFamily = new FontFamily("Arial");
                 // Every new text box starts with this fixed placeholder text.
                 newText.Text = "TextBox";
                 newText.FontSize = 12;
                  newText.BorderBrush = Brushes.Transparent;
                  
                  // The border thickness follows the stroke scale even though the border brush is
                  // transparent, so it still takes space around the text.
                  newText.BorderThickness = new Thickness(ShapeManager.m_ScaleStrokeBy);
                  newText.AcceptsTab = false;
                  // Enter inserts line breaks and Tab moves focus, and long lines wrap within the
                  // fixed width.
                  newText.AcceptsReturn = true;
                  newText.TextWrapping = TextWrapping.Wrap;
                  newText.Background = Brushes.Transparent;
                  newText.IsUndoEnabled = true;
                 return newText;
             }

             #endregion
         }

         /// <summary>
         /// Builds a symbol as a single Path from an XML definition, given either as XML text or as
         /// a file path node; both overloads read the same elements.
         /// </summary>
         public class SymbolCreator : ISymbolCreator
         {
             #region IShapeCreator<Rectangle> Members
             /// <summary>
             /// Takes the symbol definition as XML text, as returned by LoadSymbolFromDatabase.
             /// </summary>
             public FrameworkElement Create(Point point, string SymbolPath)
             {
                 XmlDocument XmlDoc = new XmlDocument();
                 // With no resolver, loading does not fetch external DTDs or entities named in the
                 // XML.
                 XmlDoc.XmlResolver = null;
                 XmlNodeList ClassNodes;
                 System.Windows.Shapes.Path drawing = new Path();
                 GeometryGroup geometrygroup = new GeometryGroup();
                 
                    geometrygroup.FillRule = FillRule.Nonzero;
                 try
                 {
                     XmlDoc.LoadXml(SymbolPath);
                     // Only "Class" elements directly under the root are read; the first one's
                     // Type attribute decides whether the XML is a symbol at all.
                     ClassNodes = XmlDoc.DocumentElement.SelectNodes("Class");
                     string classType = ClassNodes.Item(0).Attributes["Type"].Value.ToUpper();
                     // Any other type, in any letter case, leaves the Path unset and unplaced, and
                     // it is still returned.
                     if (classType == "SYMBOL_NONEDIT" || classType == "SYMBOL_EDIT")
                     {
                         drawing.Stretch = Stretch.Fill;
                         // Child elements of every Class node are applied in order, so a later
                         // STROKE, FILL, WIDTH or HEIGHT overrides an earlier one while each DATA
                         // element adds another geometry.
                         foreach (XmlNode ClassNode in ClassNodes)
                         {
                             if (ClassNode.HasChildNodes)
                             {
                                 foreach (XmlNode node3 in ClassNode)
                                 {
                                     string nodeKey3 = node3.Name.ToUpper();
                                     switch (nodeKey3)
                                     {
                                         case "STROKE":
                                             if (node3.InnerText != "")
                                             {
                                                 Color StrokeColor;
                                                 StrokeColor = ((Color)(System.Windows.Media.ColorConverter.ConvertFromString(node3.InnerText)));
                                                 drawing.Stroke = new SolidColorBrush(StrokeColor);
                                             }
                                             else
                                             {
                                                 drawing.Stroke = Brushes.Black;
                                             }
                                             break;
                                         case "FILL":
                                             if (node3.InnerText != "")
                                             {
                                                 Color FillColor = ((Color)(System.Windows.Media.ColorConverter.ConvertFromString(node3.InnerText)));
                                                 drawing.Fill = new SolidColorBrush(FillColor);
                                             }
                                             else
                                             {
                                                 drawing.Fill = Brushes.White;
                                             }
                                             break;
                                         // A non-empty value only switches to the current
                                         // ShapeManager stroke scale; the number written in the
                                         // XML is not read.
                                         case "STROKETHICKNESS":
                                             if (node3.InnerText != "")
                                             {
                                                 drawing.StrokeThickness = m_ScaleStrokeBy;
                                             }
                                             else
                                             {
                                                 drawing.StrokeThickness = 1;
                                             }
                                             break;
                                         // Sizes are scaled: WIDTH "20" with ScaledBy 1.5 gives
                                         // 30; an empty value gives 60 unscaled, and Stretch.Fill
                                         // then fits the geometry to that size.
                                         case "WIDTH":
                                             if (node3.InnerText != "")
                                             {
                                                 drawing.Width = Conversions.ToDouble(node3.InnerText) * m_ScaledBy;
                                             }
                                             else
                                             {
                                                 drawing.Width = 60;
                                             }
                                             break;
                                         case "HEIGHT":
                                             if (node3.InnerText != "")
                                                 {
                                                 drawing.Height = Conversions.ToDouble(node3.InnerText) * m_ScaledBy;
                                             }
                                             else
                                             {
                                                 drawing.Height = 60;
                                             }
                                             break;
                                         // Each DATA element is path markup; freezing the parsed
                                         // geometry makes it read-only before it joins the group.
                                         case "DATA":
                                             if (node3.InnerText != "")
                                             {
                                                 Geometry g1 = Geometry.Parse(node3.InnerText);
                                                 g1.Freeze();
                                                 geometrygroup.Children.Add(g1);
                                             }
                                             break;
                                     }
                                 }
                             }
                         }
                         // The combined geometry is attached and the symbol placed at the point
                         // only after every node has been read, and only for symbol types.
                         drawing.Data = geometrygroup;
                         Canvas.SetTop(drawing, point.Y);
                         Canvas.SetLeft(drawing, point.X);
                     }
                 }
                 catch (Exception ex)
                 {

                 }
                 finally
                 {
                     if (XmlDoc != null)
                          XmlDoc = null;
                 }
                 // Any failure, such as bad XML, a missing Class node or an unparsable color, is
                 // caught without notice, and the Path is returned with whatever was set before
                 // the error.
                 return drawing;
             }

             /// <summary>
             /// Same parsing as the string overload, but the definition is read from a file.
             /// </summary>
             public FrameworkElement Create(Point point, XmlNode SymbolPath)
             {
                 XmlDocument XmlDoc = new XmlDocument();
                 XmlDoc.XmlResolver = null;
                 XmlNodeList ClassNodes;
                 System.Windows.Shapes.Path drawing = new Path();
                 GeometryGroup geometrygroup = new GeometryGroup();
                 // The node's inner text is appended to the application base directory as is, so
                 // it must be a path relative to that folder.
                 string _Symbolpath = AppDomain.CurrentDomain.BaseDirectory + SymbolPath.InnerText;
                
                 geometrygroup.FillRule = FillRule.Nonzero;
                 try
                 {
                     // Loading reads the file from disk; a missing or unreadable file is caught
                     // below and an empty, unplaced Path is returned.
                     XmlDoc.Load(_Symbolpath);
                     ClassNodes = XmlDoc.DocumentElement.SelectNodes("Class");
                     string classType = ClassNodes.Item(0).Attributes["Type"].Value.ToUpper();
                     if (classType == "SYMBOL_NONEDIT" || classType == "SYMBOL_EDIT")
                     {
                         drawing.Stretch = Stretch.Fill;
                         foreach (XmlNode ClassNode in ClassNodes)
                         {
                             if (ClassNode.HasChildNodes)
                             {
                                 foreach (XmlNode node3 in ClassNode)
                                 {
                                     string nodeKey3 = node3.Name.ToUpper();
                                     switch (nodeKey3)
                                     {
                                         case "STROKE":
                                             if (node3.InnerText != "")
                                             {
                                                 Color StrokeColor;
                                                 StrokeColor = ((Color)(System.Windows.Media.ColorConverter.ConvertFromString(node3.InnerText)));
                                                 drawing.Stroke = new SolidColorBrush(StrokeColor);
                                             }
                                             else
                                             {
                                                 drawing.Stroke = Brushes.Black;
                                             }
                                             break;
                                         case "FILL":
                                             if (node3.InnerText != "")
                                             {
                                                 Color FillColor = ((Color)(System.Windows.Media.ColorConverter.ConvertFromString(node3.InnerText)));
                                                 drawing.Fill = new SolidColorBrush(FillColor);
                                             }
                                             else
                                             {
                                                 drawing.Fill = Brushes.White;
                                             }
                                             break;
                                         case "STROKETHICKNESS":
                                             if (node3.InnerText != "")
                                             {
                                                 drawing.StrokeThickness = m_ScaleStrokeBy;
                                             }
                                             else
                                             {
                                                 drawing.StrokeThickness = 1;
                                             }
                                             break;
                                         case "WIDTH":
                                             if (node3.InnerText != "")
                                             {
                                                 drawing.Width = Conversions.ToDouble(node3.InnerText) * m_ScaledBy;
                                             }
                                             else
                                             {
                                                 drawing.Width = 60;
                                             }
                                             break;
                                         case "HEIGHT":
                                             if (node3.InnerText != "")
                                             {
                                                 drawing.Height = Conversions.ToDouble(node3.InnerText) * m_ScaledBy;
                                             }
                                             else
                                             {
                                                 drawing.Height = 60;
                                             }
                                             break;
                                         case "DATA":
                                             if (node3.InnerText != "")
                                             {
                                                 Geometry g1 = Geometry.Parse(node3.InnerText);
                                                 g1.Freeze();
                                                 geometrygroup.Children.Add(g1);
                                             }
                                             break;
                                     }
                                 }
                             }
                         }
                         drawing.Data = geometrygroup;
                         Canvas.SetTop(drawing, point.Y);
                         Canvas.SetLeft(drawing, point.X);
                     }
                 }
                 catch (Exception ex)
                 {

                 }
                 finally
                 {
                     if (XmlDoc != null)
                          XmlDoc = null;
                 }
                 return drawing;
             }
             #endregion
         }

         /// <summary>
         /// Builds the north indicator as a fixed-geometry Path sized and placed from the canvas
         /// size and ScaledBy.
         /// </summary>
         public class NorthIndicatorCreator : INorthIndicatorCreator
         {
             #region IShapeCreator<Rectangle> Members
             public FrameworkElement Create(Path GenericPath)
             {
                      // decimal.Divide throws DivideByZeroException when m_CanvasHeight is 0, its
                      // default, so CanvasHeight must be set before an indicator is created.
                      m_CanvasAspectRatio= decimal.Divide(new decimal(m_CanvasWidth), new decimal( m_CanvasHeight));
                 Geometry NISymbol = Geometry.Parse("M 11.0887,19.2894L 19.977,0.480671L 28.3857,19.2894L 19.9481,16.7581L 11.0887,19.2894 Z M 11.9662,18.6566L 20.2217,0.392811L 20.1949,16.1986L 11.9662,18.6566 Z M 19.6486,17.8128C 25.6482,17.8128 30.5119,22.6765 30.5119,28.6761C 30.5119,34.6758 25.6482,39.5394 19.6486,39.5394C 13.649,39.5394 8.78529,34.6758 8.78529,28.6761C 8.78529,22.6765 13.649,17.8128 19.6486,17.8128 Z M 14.7206,22.0293L 18.0198,22.0293L 21.8005,29.8348L 21.5923,28.3739L 21.5923,22.0293L 24.7157,22.0293L 24.7157,35.5644L 21.5662,35.5644L 17.8441,27.8794L 17.8441,29.5615L 17.8441,35.5644L 14.7206,35.5644L 14.7206,22.0293 Z");
                
                 Path drawing = new Path();
                 drawing.Stroke = new SolidColorBrush(((Color)(System.Windows.Media.ColorConverter.ConvertFromString("#FF000000"))));
                 drawing.Fill = new SolidColorBrush(((Color)(System.Windows.Media.ColorConverter.ConvertFromString("#FFFFFFFF"))));
                 // Stretch.Fill scales the fixed geometry to the Width and Height set next, so
                 // only those values decide the indicator's size.
                 drawing.Stretch = Stretch.Fill;
                 drawing.StrokeThickness = m_ScaleStrokeBy;
                 // With ScaledBy 2 the indicator is about 43.45 wide and 78.29 high.
                 drawing.Width = 21.7266 * m_ScaledBy;
                 drawing.Height = 39.1466 * m_ScaledBy; 
                 drawing.Data = NISymbol;
                 // AddSymbol scans for this tag, case-insensitively, to keep a second indicator
                 // off the canvas.
                 drawing.Tag = "NorthIndicator";
                // Offsets from the bottom-right corner scale too: on an 800 by 600 canvas with
                // ScaledBy 1 the indicator sits at Left 750, Top 540.
                Canvas.SetLeft(drawing, m_CanvasWidth - (50 * m_ScaledBy));
                 Canvas.SetTop(drawing, m_CanvasHeight - (60 * m_ScaledBy));

                 return drawing;
             }
             #endregion
         }

         /// <summary>
         /// Builds a plain Line between two points and reports a measured value to the user.
         /// </summary>
         public class MeasuredArrowCreator : IMeasuredArrowCreator
         {
             #region IShapeCreator<Rectangle> Members

             public FrameworkElement Create(Point pointA, Point pointB, double MeasuredAmount)
             {
                 Line newline = new Line();
                 newline.X1 = pointA.X;
                 newline.Y1 = pointA.Y;
                 newline.X2 = pointB.X;
                 newline.Y2 = pointB.Y;
                 // The coordinates are absolute canvas positions, so the element itself stays at
                 // the canvas origin.
                 Canvas.SetLeft(newline, 0);
                 Canvas.SetTop(newline, 0);
                 newline.Stroke = Brushes.Black;
                 
                 newline.StrokeThickness = ShapeManager.m_ScaleStrokeBy;

                 // The amount shown is a third of the input, to two decimals and followed by an
                 // apostrophe: 30 shows "MeasuredAmount = 10.00'"; the modal box must be closed
                 // before the line is returned.
                 double tempMeasuredAmount = MeasuredAmount / 3;
                 Interaction.MsgBox("MeasuredAmount = " + tempMeasuredAmount.ToString("#0.00") + "\'", MsgBoxStyle.OkOnly, null);

                 return newline;
             }

             #endregion
         }

         /// <summary>
         /// Rebuilds shapes from a saved drawing: each recognised child of the document's first
         /// node is loaded as XAML and passed to AddShape.
         /// </summary>
         public class ExistingElementCreator : IExistingElementCreator
         {
             #region IShapeCreator<Rectangle> Members

             public void Create(XmlDocument XMLDoc)
            {
                try
                {
                    // Only the direct children of the document's first node are read; an element
                    // whose name is not one of the five cases is skipped.
                    XmlNode XmlNode = XMLDoc.FirstChild;
                    if (XmlNode.HasChildNodes)
                    {
                        foreach (XmlNode node  in XmlNode)
                        {
                            // Names are matched case-insensitively; the kind passed to AddShape
                            // comes from the element name, and for paths from their Tag.
                            string nodeKey = node.Name.ToUpper();
                            switch (nodeKey)
                            {
                                case "PATH":
                                    string PathAsString = string.Empty;
                                    PathAsString = node.OuterXml;
                                    if (PathAsString != string.Empty)
                                    {
                                        // The namespace declaration for the x prefix is inserted
                                        // just after the element name, whose length here is 5 for
                                        // "<Path", so XamlReader can resolve x: attributes in the
                                        // saved XAML.
                                        PathAsString = PathAsString.Insert(5, " xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'");
                                    }

                                    using (MemoryStream streamPath = new MemoryStream())
                                    {
                                        // The XAML text is written into a memory stream and
                                        // rewound to its start, because XamlReader.Load reads from
                                        // the stream's current position.
                                        byte[] BytesPath = System.Text.Encoding.UTF8.GetBytes(PathAsString);

                                        streamPath.Write(BytesPath, 0, BytesPath.Length);
                                        streamPath.Position = 0;

                                        Path _Path1 = (Path)XamlReader.Load(streamPath);

                                        // A path tagged BezierCurve comes back as a curve; every
                                        // other path, tagged or not, is restored as a symbol.
                                        if (_Path1.Tag != null)
                                        {
                                            if (_Path1.Tag.Equals("BezierCurve"))
                                            {
                                                ShapeManager.AddShape(_Path1, ShapeTypes.BezierCurve);
                                            }
                                            else
                                            {
                                                ShapeManager.AddShape(_Path1, ShapeTypes.Symbol);
                                            }
                                        }
                                        else
                                        {
                                            ShapeManager.AddShape(_Path1, ShapeTypes.Symbol);
                                        }
                                    }
                                    break;
                                case "RECTANGLE":
                                    string RectangleAsString = string.Empty;
                                    RectangleAsString = node.OuterXml;
                                    if (RectangleAsString != string.Empty)
                                    {
                                        // Offset 10 is the length of "<Rectangle", so the
                                        // declaration lands right after the element name.
                                        RectangleAsString = RectangleAsString.Insert(10, " xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'");
                                    }
                                    using (MemoryStream streamRec = new MemoryStream())
                                    {
                                        byte[] BytesRec = System.Text.Encoding.UTF8.GetBytes(RectangleAsString);

                                        streamRec.Write(BytesRec, 0, BytesRec.Length);
                                        streamRec.Position = 0;
                                        ShapeManager.AddShape((Rectangle)XamlReader.Load(streamRec), ShapeTypes.Rectangle);
                                    }
                                    break;
                                case "ELLIPSE":
                                    string EllipseAsString = string.Empty;
                                    EllipseAsString = node.OuterXml;
                                    if (EllipseAsString != string.Empty)
                                    {
                                        // Offset 8 is the length of "<Ellipse".
                                        EllipseAsString = EllipseAsString.Insert(8, " xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'");
                                    }
                                    using (MemoryStream streamElli = new MemoryStream())
                                    {
                                        byte[] BytesElli = System.Text.Encoding.UTF8.GetBytes(EllipseAsString);

                                        streamElli.Write(BytesElli, 0, BytesElli.Length);
                                        streamElli.Position = 0;
                                        ShapeManager.AddShape((Ellipse)XamlReader.Load(streamElli), ShapeTypes.Ellipse);
                                    }
                                    break;
                                case "LINE":
                                    string LineAsString = string.Empty;
                                    LineAsString = node.OuterXml;
                                    if (LineAsString != string.Empty)
                                    {
                                        // Offset 5 is the length of "<Line".
                                        LineAsString = LineAsString.Insert(5, " xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'");
                                    }

                                    using (MemoryStream streamLine = new MemoryStream())
                                    {
                                        byte[] BytesLine = System.Text.Encoding.UTF8.GetBytes(LineAsString);

                                        streamLine.Write(BytesLine, 0, BytesLine.Length);
                                        streamLine.Position = 0;
                                        ShapeManager.AddShape((Line)XamlReader.Load(streamLine), ShapeTypes.Line);
                                    }
                                    break;
                                case "TEXTBOX":
                                    string TextAsString = string.Empty;
                                    TextAsString = node.OuterXml;
                                    if (TextAsString != string.Empty)
                                    {
                                        // Offset 8 is the length of "<TextBox".
                                        TextAsString = TextAsString.Insert(8, " xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'");
                                    }
                                    using (MemoryStream streamText = new MemoryStream())
                                    {
                                        byte[] BytesText = System.Text.Encoding.UTF8.GetBytes(TextAsString);

                                        streamText.Write(BytesText, 0, BytesText.Length);
                                        streamText.Position = 0;
                                        ShapeManager.AddShape((TextBox)XamlReader.Load(streamText), ShapeTypes.Text);
                                    }
                                    break;
                            }
                        }
                        
                    }
                }

                catch (Exception ex)
                {
                    // The first failure stops the loop, so shapes read before it stay on the
                    // canvas and later ones are not loaded; the message reports ex.Message in both
                    // of its lines.
                    Interaction.MsgBox("Adding existingitems to canvas failed " + Environment.NewLine + "Exception message = " + ex.Message + Environment.NewLine + "Inner Exception = " + ex.Message + Environment.NewLine + "End of Message", MsgBoxStyle.OkOnly, null);
                }
            }
            #endregion
        }

         /// <summary>
         /// Pastes one copied element: it moves the element to the drop point in its XAML and loads
         /// it as a new shape.
         /// </summary>
         public class ExistingElementFromCopyCreator : IExistingElementFromCopyCreator
         {
             #region IShapeCreator<Rectangle> Members
             public void Create(Point DropPoint, XmlDocument XMLDoc)
             {
                 try
                 {
                     // Only the document's first node is used, and its own name decides the kind;
                     // a document with no first node does nothing.
                     XmlNode XmlNode = XMLDoc.FirstChild;
                    if (XmlNode != null)
                     {
                         string nodeKey = XmlNode.Name.ToUpper();
                         switch (nodeKey)
                         {
                             case "PATH":
                                    // Only Canvas.Left and Canvas.Top attributes that already
                                    // exist are rewritten; an element without them keeps no
                                    // position and appears at the canvas origin.
                                    if (XmlNode.Attributes.Count > 0)
                                     {
                                         foreach (XmlAttribute NodeAttribute in XmlNode.Attributes)
                                         {
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.LEFT")
                                             {
                                                 // For a drop at (120, 80) the attributes become
                                                 // Canvas.Left "120" and Canvas.Top "80"; this
                                                 // changes the caller's document in place.
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.X);
                                             }
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.TOP")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.Y);
                                             }
                                         }

                                     }
                                     string PathAsString = string.Empty;
                                     PathAsString = XmlNode.OuterXml;
                                     if (PathAsString != string.Empty)
                                     {
                                         // No namespace declaration is added here, so the copied
                                         // XAML must already declare every prefix it uses.
                                         using (MemoryStream streamPath = new MemoryStream())
                                         {
                                             byte[] BytesPath = System.Text.Encoding.UTF8.GetBytes(PathAsString);
                                             streamPath.Write(BytesPath, 0, BytesPath.Length);
                                             streamPath.Position = 0;

                                             // As when loading a saved drawing, a BezierCurve tag
                                             // restores a curve, and any other path becomes a
                                             // symbol.
                                             Path _Path1 = (Path)XamlReader.Load(streamPath);

                                             if (_Path1.Tag != null)
                                             {
                                                 if (_Path1.Tag.Equals("BezierCurve"))
                                                 {
                                                     ShapeManager.AddShape(_Path1, ShapeTypes.BezierCurve);
                                                 }
                                                 else
                                                 {
                                                     ShapeManager.AddShape(_Path1, ShapeTypes.Symbol);
                                                 }
                                             }
                                             else
                                             {
                                                 ShapeManager.AddShape(_Path1, ShapeTypes.Symbol);
                                             }
                                         }
                                     }
                                     break;
                             case "RECTANGLE":
                                   if (XmlNode.Attributes.Count > 0)
                                     {
                                         foreach (XmlAttribute NodeAttribute in XmlNode.Attributes)
                                         {
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.LEFT")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.X);
                                             }
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.TOP")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.Y);
                                             }
                                         }

                                     }
                                     string RectangleAsString = string.Empty;
                                     RectangleAsString = XmlNode.OuterXml;
                                     if (RectangleAsString != string.Empty)
                                     {
                                         using (MemoryStream streamRec = new MemoryStream())
                                         {
                                             byte[] BytesRec = System.Text.Encoding.UTF8.GetBytes(RectangleAsString);

                                             streamRec.Write(BytesRec, 0, BytesRec.Length);
                                             streamRec.Position = 0;
                                             ShapeManager.AddShape((Rectangle)XamlReader.Load(streamRec), ShapeTypes.Rectangle);
                                         }
                                     }
                                     break;
                             case "ELLIPSE":
                               if (XmlNode.Attributes.Count > 0)
                                     {
                                         foreach (XmlAttribute NodeAttribute in XmlNode.Attributes)
                                         {
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.LEFT")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.X);
                                             }
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.TOP")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.Y);
                                             }
                                         }

                                     }
                                     string EllipseAsString = string.Empty;
                                     EllipseAsString = XmlNode.OuterXml;
                                     if (EllipseAsString != string.Empty)
                                     {
                                         using (MemoryStream streamElli = new MemoryStream())
                                         {
                                             byte[] BytesElli = System.Text.Encoding.UTF8.GetBytes(EllipseAsString);

                                             streamElli.Write(BytesElli, 0, BytesElli.Length);
                                             streamElli.Position = 0;
                                             ShapeManager.AddShape((Ellipse)XamlReader.Load(streamElli), ShapeTypes.Ellipse);
                                         }
                                     }
                                     break;
                             case "LINE":
                                if (XmlNode.Attributes.Count > 0)
                                     {
                                         foreach (XmlAttribute NodeAttribute in XmlNode.Attributes)
                                         {
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.LEFT")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.X);
                                             }
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.TOP")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.Y) ;
                                             }
                                         }

                                     }
                                     string LineAsString = string.Empty;
                                     LineAsString = XmlNode.OuterXml;
                                     if (LineAsString != string.Empty)
                                     {
                                         using (MemoryStream streamLine = new MemoryStream())
                                         {
                                             byte[] BytesLine = System.Text.Encoding.UTF8.GetBytes(LineAsString);

                                             streamLine.Write(BytesLine, 0, BytesLine.Length);
                                             streamLine.Position = 0;
                                             ShapeManager.AddShape((Line)XamlReader.Load(streamLine), ShapeTypes.Line);
                                         }
                                     }
                                     break;
                             case "TEXTBOX":
                                 if (XmlNode.Attributes.Count > 0)
                                     {
                                         foreach (XmlAttribute NodeAttribute in XmlNode.Attributes)
                                         {
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.LEFT")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.X);
                                             }
                                             if (NodeAttribute.Name.ToUpper() == "CANVAS.TOP")
                                             {
                                                 NodeAttribute.Value = Conversions.ToString(DropPoint.Y);
                                             }
                                         }

                                     }
                                     string TextAsString = string.Empty;
                                     TextAsString = XmlNode.OuterXml;
                                     if (TextAsString != string.Empty)
                                     {
                                         using (MemoryStream streamText = new MemoryStream())
                                         {
                                             byte[] BytesText = System.Text.Encoding.UTF8.GetBytes(TextAsString);

                                             streamText.Write(BytesText, 0, BytesText.Length);
                                             streamText.Position = 0;
                                             ShapeManager.AddShape((TextBox)XamlReader.Load(streamText), ShapeTypes.Text);
                                         }
                                     }
                                     break;
                         }

                     }
                 }

                 catch (Exception ex)
                 {
                     Interaction.MsgBox("Adding existingitems to canvas failed " + Environment.NewLine + "Exception message = " + ex.Message + Environment.NewLine + "Inner Exception = " + ex.Message + Environment.NewLine + "End of Message", MsgBoxStyle.OkOnly, null);
                 }
             }

             #endregion
         }

         #region Commands
      /// <summary>
      /// Undoable record of one shape being added; it holds the shape, its kind and its canvas, so
      /// undo and redo work on that exact canvas.
      /// </summary>
      public class AddShapeCommand : ICommand 
      {
         #region Private Fields
         // Fields
         private Canvas m_Canvas = null;
         private ShapeTypes m_ShapeType = ShapeTypes.Rectangle;
            private FrameworkElement m_Shape = null;
         #endregion // Private Fields

         #region Public Properties
         // Properties
         public Canvas Canvas
         {
                get { return m_Canvas; }
                set { m_Canvas = value; }
         }
            public ShapeTypes ShapeType
         {
                get { return m_ShapeType; }
                set { m_ShapeType = value; }
         }
            public FrameworkElement Shape
         {
                get { return m_Shape; }
                set { m_Shape = value; }
         }
         #endregion // Public Properties

         #region Constructors
            /// <summary>
            /// Captures the canvas at construction, so a later change to ShapeManager.Canvas does
            /// not change where this command adds or removes its shape.
            /// </summary>
            public AddShapeCommand(FrameworkElement shape, ShapeTypes type, Canvas canvas)
         {
            m_ShapeType=type;
            m_Shape=shape;
            m_Canvas=canvas;
         }
         #endregion // Constructors

         #region ICommand Members
         /// <summary>
         /// Puts the shape on the canvas, records it in ShapeManager's map and selects it; a null
         /// shape makes this do nothing.
         /// </summary>
         public void Redo()
         {
            if (m_Shape != null)
            {
               Canvas.Children.Add(m_Shape);
               // Dictionary.Add throws on a key already present, so running Redo again without
               // Undo in between fails here after the canvas add.
               ShapeManager.Shapes.Add(m_Shape, m_ShapeType);
               SelectionManager.SelectItem(m_Shape, m_ShapeType);
            }
         }

         /// <summary>
         /// Label for this step, for example "Shape added [Ellipse]"; the setter ignores any value
         /// it is given.
         /// </summary>
         public string Text
         {
            get
            {
               return "Shape added [" + Enum.GetName(typeof(ShapeTypes), ShapeType) + "]";
            }
            set
            { }
         }

         /// <summary>
         /// Reverses Redo: takes the shape off the canvas, drops it from the map and clears every
         /// selection, not only this shape's.
         /// </summary>
         public void Undo()
         {
            // Removing from the canvas and the map does not throw when the shape is already gone,
            // so Undo can run on a shape that is not present.
            Canvas.Children.Remove(m_Shape);
            ShapeManager.Shapes.Remove(m_Shape);
            SelectionManager.UnselectAll();
         }
         #endregion // ICommand Members
      }
         #endregion // Commands
        
    }
}
