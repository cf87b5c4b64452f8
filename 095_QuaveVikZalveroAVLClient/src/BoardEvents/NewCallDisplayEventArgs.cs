/*
 * Bundles a call's number, status, reason description, address, coordinates, priority, city and
 * state as read-only strings for posting through the event board. The test form in this program
 * builds one when its Call button is pressed.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class NewCallDisplayEventArgs : System.EventArgs
    {
        // fields
        private string _callNumber;
        private string _callStatus;
        private string _callReasonDesc;
        private string _address;
        /// <summary>
        /// Latitude and longitude are kept as text, not numbers; the test form passes its text box
        /// contents in without parsing, so any text, including empty, can arrive here.
        /// </summary>
        private string _latitude;
        private string _longitude;
        private string _callPriority;
        private string _callCity;
        private string _callState;

        // constructor information
        public NewCallDisplayEventArgs(string callNumber, string callStatus, string callReasonDesc,string latitude,string longitude, string address, string callPriority,
                                                        string callCity, string callState)
        {
            // The parameter order puts latitude and longitude before address, unlike the field
            // order. The test form calls it as (number, status, reason, latitude, longitude,
            // address, priority, city, state); since every parameter is a string, a swapped
            // position compiles and silently swaps values.
            _callNumber = callNumber;
            _callStatus = callStatus;
            _callReasonDesc = callReasonDesc;
            _address = address;
            _latitude = latitude;
            _longitude = longitude;
            _callPriority = callPriority;
            _callCity = callCity;
            _callState = callState;
        }

        public string CallNumber
        {
            get { return _callNumber; }
        }

        public string CallStatus
        {
            get { return _callStatus; }
        }

        public string CallReasonDesc
        {
            get { return _callReasonDesc; }
        }

        public string Address
        {
            get { return _address; }
        }

        public string Latitude
        {
            get { return _latitude; }
        }

        public string Longitude
        {
            get { return _longitude; }
        }
        public string CallPriority
        {
            get { return _callPriority; }
        }
        public string CallCity
        {
            get { return _callCity; }
        }
        public string CallState
        {
            get { return _callState; }
        }
    }
}
