/*
 * Carries a unit id and a status code as read-only strings. The test form posts one holding the
 * first two characters of the chosen status entry, such as "EN" from "EN - EnRoute", and an empty
 * unit id.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;
    using QuaveVik.Zalvero.AVL.Tools.DTO;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UnitStatusUpdateEventArgs : System.EventArgs
    {
        // fields
        private string _unitID;
        private string _status;

        // constructor information
        public UnitStatusUpdateEventArgs(string unitID, string status)
        {
            _unitID = unitID;
            _status = status;
        }

        public string UnitID
        {
            get { return _unitID; }
        }

        public string Status
        {
            get { return _status; }
        }
    }
}
