/*
 * Holds eleven strings describing a map location and exposes each through a get/set property that
 * stores and returns the value unchanged, with no validation, conversion or logic linking the
 * fields.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public class MapItLocation
    {
        #region Methods
        /// <summary>
        /// Each field is wrapped one-to-one by the Map* property of the matching name below, and
        /// nothing in this class assigns them, so every field starts null until a caller sets it.
        /// </summary>
        private string mLocation;
        private string mStreetNum;
        /// <summary>
        /// Latitude and longitude are kept as text rather than numbers, so any string a caller
        /// assigns is returned exactly as given, with no parsing or range check here.
        /// </summary>
        private string mLatitude;
        private string mLongitude;
        private string mDesc;
        private string mStreetName;
        private string mCity;
        private string mState;
        private string mLink;
        private string mLinkType;
        private string mTitle;

        #endregion

        #region Properties

        public string MapLocation
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        public string MapStreetNum
        {
            get { return mStreetNum; }
            set { mStreetNum = value; }
        }

        public string MapLatitude
        {
            get { return mLatitude; }
            set { mLatitude = value; }
        }

        public string MapLongitude
        {
            get { return mLongitude; }
            set { mLongitude = value; }
        }

        public string MapDesc
        {
            get { return mDesc; }
            set { mDesc = value; }
        }

        public string MapStreetName
        {
            get { return mStreetName; }
            set { mStreetName = value; }
        }

        public string MapCity
        {
            get { return mCity; }
            set { mCity = value; }
        }

        public string MapState
        {
            get { return mState; }
            set { mState = value; }
        }

        public string MapLink
        {
            get { return mLink; }
            set { mLink = value; }
        }

        public string MapLinkType
        {
            get { return mLinkType; }
            set { mLinkType = value; }
        }

        public string MapTitle
        {
            get { return mTitle; }
            set { mTitle = value; }
        }
        #endregion

    }
}
