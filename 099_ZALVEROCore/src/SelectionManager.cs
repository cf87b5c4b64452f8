/*
 * Keeps one selection on a WPF canvas, shared across the whole program, and shows that selection
 * through adorners. SelectItem replaces the single selected element, raises the selection-changed
 * event and adds an adorner chosen by shape type. SelectGroup hit-tests the canvas with a
 * rectangle, collects matching shapes and gives each one a group adorner. All state is static, so
 * every caller shares the selected element, the canvas, the hit-test buffers and the last adorner
 * layer looked up. Canvas must be assigned before UnselectAll or SelectGroup runs, because both
 * walk it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Shapes;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace ZALVERO.Core
{
    /// <summary>
    /// Сlass represents Selection Manager for selecting the shapes in diagram
    /// </summary>
    internal sealed class SelectionManager
    {
        #region Private Variable Declaration Region
        /// <summary>
        /// The hit-test filter fills this list during SelectGroup, and it is cleared at the start
        /// of each group selection, so it holds only the results of the most recent hit test.
        /// </summary>
        private static List<Visual> m_ShapesCollection = new List<Visual>() { };

        /// <summary>
        /// Backing delegate for OnSelectedElementChanged; the custom add and remove accessors
        /// update it and RaiseOnSelectedElementChanged reads it.
        /// </summary>
        private static EventHandler<ShapeEventArgs> OnSelectedElementChangedEvent;

        /// <summary>
        /// Shapes of the current group selection; the same list instance is handed to every
        /// GroupAdorner created in one SelectGroup call.
        /// </summary>
        private static List<FrameworkElement> m_ShapeGroup = new List<FrameworkElement>();

        /// <summary>
        /// The single selected element, or null when nothing is selected; SelectItem replaces it
        /// and UnselectShape clears it.
        /// </summary>
        private static FrameworkElement m_SelectedShape;

        private static Canvas m_Canvas;
          
        private static System.Windows.Media.Brush m_PreviousBrush = Brushes.DimGray;

        private static System.Windows.Media.Brush m_SelectionBrush = System.Windows.Media.Brushes.OrangeRed;

        /// <summary>
        /// Each adorner helper reassigns this field to the layer of the element it is handling, so
        /// its value reflects only the most recent call.
        /// </summary>
        private static System.Windows.Documents.AdornerLayer adornerLayer;

        private static System.Windows.Documents.AdornerLayer lineAdornerLayer; 

        #endregion Private Variable Declaration Region

        #region Events Declaration Region
        /// <summary>
        /// Event specifies that OnSelectedElementChanged event fired when
        /// the element is not NULL
        /// </summary>
        public static event EventHandler<ShapeEventArgs> OnSelectedElementChanged
        {
            add
            {
                // Subscribes without a lock: the new handler is combined with a snapshot of the
                // field, and CompareExchange stores the result only if the field still holds that
                // snapshot. CompareExchange returns the value it found, so a mismatch means
                // another thread changed the list in the meantime, and the loop retries with the
                // fresher value.
                EventHandler<ShapeEventArgs> handler = OnSelectedElementChangedEvent;
                EventHandler<ShapeEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<ShapeEventArgs> value2 = (EventHandler<ShapeEventArgs>)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange< EventHandler<ShapeEventArgs>>(ref OnSelectedElementChangedEvent, value2, handler2);
                }
                while (handler != handler2);
            }

            remove
            {
                // Uses the same compare-and-retry loop as add, but with Delegate.Remove; removing
                // a handler that was never added leaves the list unchanged.
                EventHandler<ShapeEventArgs> handler = OnSelectedElementChangedEvent;
                EventHandler<ShapeEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<ShapeEventArgs> value2 = (EventHandler<ShapeEventArgs>)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ShapeEventArgs>>(ref OnSelectedElementChangedEvent, value2, handler2);
                }
                while (handler != handler2);
            }
        }
        #endregion Events Declaration Region

        #region Constructor Region
        /// <summary>
        /// static SelectionManager initialises the required variables for it
        /// </summary>
        static SelectionManager()
        {
            // Replaces the list created by the field initializer with a new empty one before any
            // member runs.
            m_ShapesCollection = new List<Visual>();
        }        
        #endregion Constructor Region

        #region Public Properties Region
        /// <summary>
        /// Gets or sets the selected element within the canvas
        /// </summary>
        public static FrameworkElement SelectedShape
        {
            get
            {
                return m_SelectedShape;
            }
            set
            {
                // Assigning here only stores the element; unlike SelectItem, it adds no adorner
                // and raises no event.
                m_SelectedShape = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent surface where all the
        /// elements are hosted currently the parent is a canvas
        /// </summary>
        public static Canvas Canvas
        {
            get
            {
                return m_Canvas;
            }
            set
            {
                m_Canvas = value;
            }
        }
        #endregion Public Properties Region
        #region Private Method Region

        /// <summary>
        /// Raises OnSelectedElementChangedEvent with selected shape
        /// </summary>
        /// <param name="element">selected shape</param>
        private static void RaiseOnSelectedElementChanged(FrameworkElement element)
        {
            // Reading the field once into a local keeps the null check and the call on the same
            // delegate, even if a handler is removed in between. The sender is null because the
            // class is static, and the element travels in ShapeEventArgs.
            EventHandler<ShapeEventArgs> handler = OnSelectedElementChangedEvent;
            if (null != handler)
            {
                handler(null, new ShapeEventArgs(element));
            }
        }
        #endregion Private Method Region

        #region Public Method Region
        /// <summary>
        /// Unselects a shape if any shape is selected before
        /// </summary>
        /// <param name="shape">shape to be unselected</param>
        public static void UnselectShape(FrameworkElement shape)
        {
            // Only whether shape and the current selection are null is checked. The adorner removed is the current
            // selection's, and the selection is then cleared.
            if (null != shape && null != m_SelectedShape)
            {
                // After this, SelectedShape reads null; no selection-changed event is raised here.
                RemoveAdorner(m_SelectedShape);
                m_SelectedShape = null;
            }
        }

        /// <summary>
        /// Unselects all shapes within the canvas
        /// </summary>
        public static void UnselectAll()
        {
            // The foreach casts every child to FrameworkElement, so the canvas must hold only such
            // elements. Only the first adorner of each child is removed, m_SelectedShape keeps its
            // value and no event is raised.
            foreach (FrameworkElement _selectedShape in Canvas.Children)
            {
                RemoveAdorner(_selectedShape);
            }
        }

        /// <summary>
        /// Selects a shape if already any shape is not selected
        /// </summary>
        /// <param name="shape">shape to be selected</param>
        public static void SelectItem(FrameworkElement shape, ShapeTypes shapeType)
        {
           // Order matters here: the old selection loses its adorner first, then the new element
           // is stored before the event fires, so handlers reading SelectedShape already see the
           // new element. Selecting the element that is already selected removes and re-adds its
           // adorner and raises the event again.
           if (null != m_SelectedShape) RemoveAdorner(m_SelectedShape);
            m_SelectedShape = shape;
            RaiseOnSelectedElementChanged(m_SelectedShape);
            AddAdorner(m_SelectedShape, shapeType);
        }

        /// <summary>
        /// Selects a group of inner shapes bounded by the rectangle
        /// </summary>
        /// <param name="rect">Bounding rectangle for selecting the inner shapes</param>
        public static void SelectGroup(Rect rect)
        {
            // Both buffers are cleared first, so a rectangle that hits nothing leaves the group
            // empty and adds no adorners.
            m_ShapeGroup.Clear();
            m_ShapesCollection.Clear();

            RectangleGeometry areaGeometry = new RectangleGeometry(rect);

            // The filter callback does the collecting, by element type, while the walk runs; the
            // result callback only tells the walk to keep going.
            VisualTreeHelper.HitTest(Canvas, new HitTestFilterCallback(MyHitTestFIlter) ,new HitTestResultCallback(MyHitTestResult), new GeometryHitTestParameters(areaGeometry));
            if (m_ShapesCollection.Count > 0)
            {
                foreach (Visual vis in m_ShapesCollection)
                {
                    // Every type the filter collects (TextBox, Rectangle, Ellipse, Line, Path)
                    // derives from FrameworkElement, so the as-cast yields the element itself.
                    // Each GroupAdorner is built with ShapeTypes.Rectangle and with the shared
                    // group list as it stands at that moment, holding the shapes added so far.
                    m_ShapeGroup.Add(vis as FrameworkElement);
                    AddGroupAdorner(vis as FrameworkElement, ShapeTypes.Rectangle, m_ShapeGroup);
                }
            }
        }

        private static HitTestResultBehavior MyHitTestResult(HitTestResult result)
        {
            HitTestResultBehavior retbehavour = HitTestResultBehavior.Continue;
            // Every intersection kind, including any not listed, leads to Continue, so the walk
            // visits all hit visuals instead of stopping at the first.
            switch (((GeometryHitTestResult)result).IntersectionDetail)
            {
                case IntersectionDetail.FullyContains:
                    retbehavour = HitTestResultBehavior.Continue;
                    break;
                case IntersectionDetail.Intersects:
                    retbehavour = HitTestResultBehavior.Continue;
                    break;
                case IntersectionDetail.FullyInside:
                    retbehavour = HitTestResultBehavior.Continue;
                    break;
            }
            return retbehavour;
        }

        private static HitTestFilterBehavior MyHitTestFIlter(DependencyObject o)
        {
            // Types are compared exactly with GetType, so a class derived from one of these, such
            // as a subclass of TextBox, falls through to the default branch and is not collected.
            if (o.GetType() == typeof(System.Windows.Controls.Canvas))
            {
                // ContinueSkipSelf leaves the canvas itself out of the results but still descends
                // into its children; nested canvases are passed through the same way.
                return HitTestFilterBehavior.ContinueSkipSelf; // use to allow it to click on the different Parent Canvas
            }
            else if (o.GetType() == typeof(System.Windows.Controls.TextBox))
            {
                // Continue keeps the element in the hit test and also visits its own visual
                // children.
                m_ShapesCollection.Add(o as Visual);
                return HitTestFilterBehavior.Continue;
            }
            else if (o.GetType() == typeof(System.Windows.Shapes.Rectangle))
            {
                m_ShapesCollection.Add(o as Visual);
                return HitTestFilterBehavior.Continue;
            }
            else if (o.GetType() == typeof(System.Windows.Shapes.Ellipse))
            {
                m_ShapesCollection.Add(o as Visual);
                return HitTestFilterBehavior.Continue;
            }
            else if (o.GetType() == typeof(System.Windows.Shapes.Line))
            {
                m_ShapesCollection.Add(o as Visual);
                return HitTestFilterBehavior.Continue;
            }
            else if (o.GetType() == typeof(System.Windows.Shapes.Path))
            {
                m_ShapesCollection.Add(o as Visual);
                return HitTestFilterBehavior.Continue;
            }
            else
                return HitTestFilterBehavior.Continue;
        }

        /// <summary>
        /// Adds an adorner over the bounding shape
        /// </summary>
        /// <param name="BoundingRect">shape to be visualized</param>
        private static void AddGroupAdorner(FrameworkElement BoundingRect, ShapeTypes shapetype, List<FrameworkElement> ShapeGroup)
        {
            // Any existing adorner on the element (the first one only) is dropped before the group
            // adorner is added, so repeated group selections do not stack adorners from earlier
            // calls. GetAdorners returns null when the element has none, and GetAdornerLayer
            // returns null when no layer exists above the element, in which case nothing is added.
            adornerLayer = AdornerLayer.GetAdornerLayer(BoundingRect);
            if (null != adornerLayer && (adornerLayer.GetAdorners(BoundingRect) != null))
                adornerLayer.Remove((adornerLayer.GetAdorners(BoundingRect))[0]);
            if (null != adornerLayer)
            {
                GroupAdorner ga = new GroupAdorner(BoundingRect, shapetype, ShapeGroup);
                adornerLayer.Add(ga);
            }        
        }

        /// <summary>
        /// Adds an adorner over the shape
        /// </summary>
        /// <param name="shape">shape to be visualized</param>
        private static void AddAdorner(FrameworkElement shape, ShapeTypes shapeType)
        {
            adornerLayer = AdornerLayer.GetAdornerLayer(shape);
            // The first existing adorner is removed. The add below runs only if GetAdorners then
            // reports none, so an element that carried two or more adorners gets no new one.
            if (null != adornerLayer && (adornerLayer.GetAdorners(shape) != null))
                adornerLayer.Remove((adornerLayer.GetAdorners(shape))[0]);
            if ((null != adornerLayer) && (adornerLayer.GetAdorners(shape) == null))
            {
                // Lines get ResizeLineAdorn, Bezier curves get ResizeCurveAdorn and the other
                // listed types get ShapeAdorner. A ShapeTypes value without a case adds nothing,
                // even though the earlier adorner has already been removed.
                switch (shapeType)
                {
                    case ShapeTypes.Rectangle:
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        break;
                    case ShapeTypes.Ellipse:
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        break;
                    case ShapeTypes.Line:
                        {
                            ResizeLineAdorn resizeAdorner = new ResizeLineAdorn(shape);
                            adornerLayer.Add(resizeAdorner);
                        }
                        break;
                    case ShapeTypes.BezierCurve:
                        {
                            ResizeCurveAdorn resizeCurveAdorner = new ResizeCurveAdorn(shape);
                            adornerLayer.Add(resizeCurveAdorner);
                        }
                        break;
                    case ShapeTypes.Text:
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        break;
                    case ShapeTypes.Symbol:
                        // A symbol with no Tag gets the plain ShapeAdorner.
                        if (shape.Tag == null) //Standard Symbol
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        else
                        {
                            // The tag is compared in upper case, so "BezierCurve" and
                            // "beziercurve" both select the curve adorner; any other tag falls
                            // back to ShapeAdorner.
                            string tag = shape.Tag.ToString().ToUpper();
                            if(tag == "BEZIERCURVE")
                            {
                                ResizeCurveAdorn resizeCurveAdorner = new ResizeCurveAdorn(shape);
                                adornerLayer.Add(resizeCurveAdorner);
                            }
                            else
                            {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        }
                        break;
                    case ShapeTypes.NorthIndicator:
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        break;
                    case ShapeTypes.Existing:
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        break;
                    case ShapeTypes.Copied:
                        {
                            ShapeAdorner shapeAdorner = new ShapeAdorner(shape);
                            adornerLayer.Add(shapeAdorner);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Removes adorner from the shape provided
        /// </summary>
        /// <param name="shape">shape whose adorner has to be removed,</param>
        private static void RemoveAdorner(FrameworkElement shape)
        {
            // Only the first adorner returned for the element is removed; an element with no
            // adorner layer or no adorners is left untouched.
            adornerLayer = AdornerLayer.GetAdornerLayer(shape);
            if ( null != adornerLayer &&  (adornerLayer.GetAdorners(shape) != null))
                adornerLayer.Remove((adornerLayer.GetAdorners(shape))[0]);
        }
        #endregion  // Public Method Region
    }// class SelectionManager
}
