/*
 * Internal event args carrying an array of AVLData positions, set at construction and read through
 * one getter.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;
    using QuaveVik.Zalvero.AVL.Tools.DTO;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class OtherUnitLocationUpdateEventArgs : System.EventArgs
    {
        // fields
        private AVLData[] _avlPositions;

        // constructor information
        public OtherUnitLocationUpdateEventArgs(AVLData[] avlPositions)
        {
            // The array reference itself is kept, so the poster and every reader share the same
            // elements.
            _avlPositions = avlPositions;
        }

        public AVLData[] AVLPositions
        {
            get { return _avlPositions; }
        }
    }
}
