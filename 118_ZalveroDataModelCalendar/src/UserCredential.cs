using System.Runtime.Serialization;
using QuaveVik.Zalvero.InstallationConfig;

namespace Zalvero.DataModel.Calendar
{
    /// <summary>
    /// Maintains the data for the logged in user's info.
    /// </summary>
    [DataContract]
    public class UserCredential
    {
        #region Private
        /// <summary>
        /// The empty-string defaults hold only for instances built in code. DataContractSerializer
        /// skips field initializers, so a deserialized credential has null for any member absent
        /// from the data.
        /// </summary>
        private string userId = "";
        private string userAgency = "";
        private string userState = "";
        private string userFDID = "";
        private string userJurisdiction = "";
        /// <summary>
        /// Stays null until assigned, because nothing in this class creates a default
        /// configuration.
        /// </summary>
        private installationConfig installConfig;
        #endregion
        #region Public
        /// <summary>
        /// API UserID
        /// </summary>
        [DataMember]
        public string UserId
        {
            get { return userId; }
            // Setters store whatever is given, null included, so the empty defaults are not
            // guaranteed.
            set { userId = value; }
        }
        /// <summary>
        /// API User Agency. 
        /// </summary>
        [DataMember]
        public string UserAgency
        {
            get { return userAgency; }
            set { userAgency = value; }
        }
        /// <summary>
        /// API User State.
        /// </summary>
        [DataMember]
        public string UserState
        {
            get { return userState; }
            set { userState = value; }
        }
        /// <summary>
        /// API user's FDID.
        /// </summary>
        [DataMember]
        public string UserFDID
        {
            get { return userFDID; }
            set { userFDID = value; }
        }
        /// <summary>
        /// API user's jurisdiction.
        /// </summary>
        [DataMember]
        public string UserJurisdiction
        {
            get { return userJurisdiction; }
            set { userJurisdiction = value; }
        }
        /// <summary>
        /// Returns the <see cref="installationConfig"/> class.
        /// </summary>
        [DataMember]
        public installationConfig InstallConfig
        {
            get { return installConfig; }
            set { installConfig = value; }
        }
        #endregion
    }
}
