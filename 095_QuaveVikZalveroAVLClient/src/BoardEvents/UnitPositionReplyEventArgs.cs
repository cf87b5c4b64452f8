/*
 * Carries a position as latitude and longitude text, a street address split into pre-direction,
 * number, name, suffix and post-direction, and a window handle string. All values are read-only
 * after construction and hidden from IntelliSense.
 */
namespace QuaveVik.Zalvero.AVL.Client.BoardEvents
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.EventTools.EventBoard;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UnitPositionReplyEventArgs : System.EventArgs
    {
        // fields
        private string _latitude;
        private string _longitude;
        /// <summary>
        /// The window handle is held as a string, not a numeric handle, and is passed along
        /// unparsed.
        /// </summary>
        private string _winHandle;
        private string _streetPreDir;
        private string _streetNumber;
        private string _streetName;
        private string _streetSuffix;
        private string _streetPostDir;

        // constructor information
        public UnitPositionReplyEventArgs(string winHandle, string latitude, string longitude,string streetPreDir,string streetNumber,
                    string streetName,string streetSuffix,string streetPostDir)
        {
            // The constructor takes the window handle first, then latitude and longitude, then the
            // five street parts in pre-direction, number, name, suffix, post-direction order.
            // Because every parameter is a string, a misordered call compiles but mixes fields.
            _winHandle = winHandle;
            _latitude = latitude;
            _longitude = longitude;
            _streetPreDir = streetPreDir;
            _streetNumber = streetNumber;
            _streetName = streetName;
            _streetSuffix = streetSuffix;
            _streetPostDir = streetPostDir;
        }

        public string WinHandle
        {
            get { return _winHandle; }
        }

        public string Latitude
        {
            get { return _latitude; }
        }

        public string Longitude
        {
            get { return _longitude; }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
        }

        public string StreetNumber
        {
            get { return _streetNumber; }
        }

        public string StreetName
        {
            get { return _streetName; }
        }

        public string StreetSuffix
        {
            get { return _streetSuffix; }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
        }

    }
}
