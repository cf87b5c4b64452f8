/*
 * Carries one read-only flag, ShowInForeground, set at construction; unlike the other board event
 * args here, it has no EditorBrowsable attribute.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    public class MapToForeGroundEventArgs : System.EventArgs
    {
        // fields
        private bool _showInForeground;

        // constructor information
        public MapToForeGroundEventArgs(bool showInForeground)
        {
            _showInForeground = showInForeground;
        }

        public bool ShowInForeground
        {
            get { return _showInForeground; }
        }
    }
}
