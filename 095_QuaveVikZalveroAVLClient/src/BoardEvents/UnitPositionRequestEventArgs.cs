/*
 * Carries only a window handle string, set at construction and read through WinHandle; no other
 * request data travels with it.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UnitPositionRequestEventArgs : System.EventArgs
    {
        // fields
        private string _winHandle;

        // constructor information
        public UnitPositionRequestEventArgs(string winHandle)
        {
            _winHandle = winHandle;
        }

        public string WinHandle
        {
            get { return _winHandle; }
        }
    }
}
