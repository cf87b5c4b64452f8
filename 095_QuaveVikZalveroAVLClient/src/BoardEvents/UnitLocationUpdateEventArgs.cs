/*
 * Wraps one AVLData position, set at construction. The test form fills one from typed latitude,
 * longitude, speed and heading and posts it on the event board.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;
    using QuaveVik.Zalvero.AVL.Tools.DTO;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UnitLocationUpdateEventArgs : System.EventArgs
    {
        // fields
        private AVLData _avlPosition;
        
        public UnitLocationUpdateEventArgs(AVLData avlPosition)
        {
            _avlPosition = avlPosition;
        }

        public AVLData AVLPosition
        {
            get { return _avlPosition; }
        }
    }
}
