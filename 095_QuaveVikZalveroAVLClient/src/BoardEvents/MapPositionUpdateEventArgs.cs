/*
 * Carries a window placement (top, left, width and height as doubles) plus a minimized flag. All
 * values are read-only after construction, and the type is hidden from IntelliSense.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    
    /// <summary>
    /// Summary description for MapPositionUpdateEventArgs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class MapPositionUpdateEventArgs : System.EventArgs
    {
        // fields
        private double _top;
        private double _left;
        private double _width;
        private double _height;
        private bool _isMinimized;

        // constructor information
        public MapPositionUpdateEventArgs(double top, double left, double width, double height, bool isMinimized)
        {
            // The constructor takes top, left, width, height in that order, while the getters list
            // Height before Width, so callers must follow the parameter order. No range is
            // checked, so zero or negative sizes pass through.
            _top = top;
            _left = left;
            _width = width;
            _height = height;
            _isMinimized = isMinimized;
        }

        public double Top
        {
            get { return _top; }
        }

        public double Left
        {
            get { return _left; }
        }

        public double Height
        {
            get { return _height; }
        }

        public double Width
        {
            get { return _width; }
        }

        public bool IsMinimized
        {
            get { return _isMinimized; }
        }
    }
}
