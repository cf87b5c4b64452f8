/*
 * Holds one device ID record as strings, the ListView that lists such records, and the index of a
 * row in it, raising PropertyChanged after every property set. Dates, times and counts are kept as
 * text exactly as given; nothing parses or checks them. Setters do not compare old and new values,
 * so assigning the same value still notifies.
 */
namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES;

    public class SupportedDeviceIDsModel : INotifyPropertyChanged, ISupportedDeviceIDsModel
    {
        #region Fields

        /// <summary>
        /// Created with the model so LvSupportedDeviceIDs starts non-null; changing its Items
        /// raises no notification, only replacing the whole ListView does.
        /// </summary>
        private ListView lvSupportedDeviceIDs = new ListView();
        private string deviceID;
        private string deviceIDDesc;
        /// <summary>
        /// Stored as any string; no check limits its content.
        /// </summary>
        private string activeYN;
        private string serialNum;
        private string systemCode;
        private string licenseType;
        private string createdDate;
        private string createdTime;
        private string createdID;
        private string modifiedDate;
        private string modifiedTime;
        private string modifiedID;
        /// <summary>
        /// Kept as a string, so a caller must parse it before doing arithmetic, and a non-numeric
        /// value is accepted here.
        /// </summary>
        private string licenseCount;
        private string agencyCode;
        /// <summary>
        /// Starts at 0, which is also the first row's index, so the default alone cannot show that
        /// no row was chosen; nothing checks it against the ListView's item count.
        /// </summary>
        private int listViewIndex;
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged; // PM003 - Added PropertyChangeNotification events

        #endregion

        #region Methods

        /// <summary>
        /// Handlers run synchronously before the setter returns; without subscribers nothing is
        /// raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) // PM003 - Added PropertyChangeNotification handling
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Properties

        public ListView LvSupportedDeviceIDs
        {
            get { return lvSupportedDeviceIDs; }
            set { lvSupportedDeviceIDs = value; OnPropertyChanged("LvSupportedDeviceIDs"); }
        }

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; OnPropertyChanged("DeviceID"); }
        }

        public string DeviceIDDesc
        {
            get { return deviceIDDesc; }
            set { deviceIDDesc = value; OnPropertyChanged("DeviceIDDesc"); }
        }

        public string ActiveYN
        {
            get { return activeYN; }
            set { activeYN = value; OnPropertyChanged("ActiveYN"); }
        }

        public string SerialNum
        {
            get { return serialNum; }
            set { serialNum = value; OnPropertyChanged("SerialNum"); }
        }

        public string SystemCode
        {
            get { return systemCode; }
            set { systemCode = value; OnPropertyChanged("SystemCode"); }
        }

        public string LicenseType
        {
            get { return licenseType; }
            set { licenseType = value; OnPropertyChanged("LicenseType"); }
        }

        /// <summary>
        /// Date and time are held in separate strings, so a caller combining them must pair
        /// CreatedDate with CreatedTime itself; the same holds for the Modified pair.
        /// </summary>
        public string CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; OnPropertyChanged("CreatedDate"); }
        }

        public string CreatedTime
        {
            get { return createdTime; }
            set { createdTime = value; OnPropertyChanged("CreatedTime"); }
        }

        public string CreatedID
        {
            get { return createdID; }
            set { createdID = value; OnPropertyChanged("CreatedID"); }
        }

        public string ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; OnPropertyChanged("ModifiedDate"); }
        }

        public string ModifiedTime
        {
            get { return modifiedTime; }
            set { modifiedTime = value; OnPropertyChanged("ModifiedTime"); }
        }

        public string ModifiedID
        {
            get { return modifiedID; }
            set { modifiedID = value; OnPropertyChanged("ModifiedID"); }
        }

        public string LicenseCount
        {
            get { return licenseCount; }
            set { licenseCount = value; OnPropertyChanged("LicenseCount"); }
        }

        public string AgencyCode
        {
            get { return agencyCode; }
            set { agencyCode = value; OnPropertyChanged("AgencyCode"); }
        }

        public int ListViewIndex
        {
            get { return listViewIndex; }
            // Notifies even when the index is set to its current value.
            set { listViewIndex = value; OnPropertyChanged("ListViewIndex"); }
        }
        #endregion
    }
}
