/*
 * Internal event args that wrap a single AVLUnitRequest, set once at construction and read through
 * one getter; the type is visible only inside this assembly.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;
    using QuaveVik.Zalvero.AVL.Tools.DTO;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class OtherUnitLocationRequestEventArgs : System.EventArgs
    {
        // fields
        private AVLUnitRequest _avlOtherUnitRequest;

        // constructor information
        public OtherUnitLocationRequestEventArgs(AVLUnitRequest avlOtherUnitRequest)
        {
            // Keeps the reference as given; a null request is accepted.
            _avlOtherUnitRequest = avlOtherUnitRequest;
        }

        public AVLUnitRequest AVLOtherUnitRequest
        {
            get { return _avlOtherUnitRequest; }
        }
    }
}
