/*
 * Carries no data: posting an instance is the whole message, and the empty constructor takes no
 * arguments.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;

    /// <summary>
    /// Summary description for ShutDownAVLClientEventArgs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ShutDownAVLClientEventArgs : System.EventArgs
    {
        public ShutDownAVLClientEventArgs()
        {
        }
    }
}
