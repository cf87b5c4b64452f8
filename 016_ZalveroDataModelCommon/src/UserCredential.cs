/*
 * Carries a user's identity (id, agency, state, FDID, jurisdiction) together with a server name,
 * database name and installation configuration as one data contract. Each value is a plain get/set
 * property over a private field, and every property is marked for serialization.
 */
using System.Runtime.Serialization;
using QuaveVik.Zalvero.InstallationConfig;

namespace Zalvero.DataModel.Common
{
    [DataContract]
    public class UserCredential
    {
        /// <summary>
        /// The five identity fields start as empty strings, so a newly constructed credential
        /// returns "" rather than null. DataContractSerializer does not run field initializers, so
        /// a deserialized instance missing one of these members holds null.
        /// </summary>
        string userId = "";
        string userAgency = "";
        string userState = "";
        string userFDID = "";
        string userJurisdiction = "";
        /// <summary>
        /// The server and database names have no initializer and read as null until assigned.
        /// </summary>
        string servername;
        string databasename;


        [DataMember]
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        [DataMember]
        public string UserAgency
        {
            get { return userAgency; }
            set { userAgency = value; }
        }
        [DataMember]
        public string UserState
        {
            get { return userState; }
            set { userState = value; }
        }

        [DataMember]
        public string UserFDID
        {
            get { return userFDID; }
            set { userFDID = value; }
        }

        [DataMember]
        public string UserJurisdiction
        {
            get { return userJurisdiction; }
            set { userJurisdiction = value; }
        }

        [DataMember]
        public string ServerName
        {
            get { return servername; }
            set { servername = value; }
        }

        [DataMember]
        public string DatabaseName
        {
            get { return databasename; }
            set { databasename = value; }
        }

        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        installationConfig installConfig;
        [DataMember]
        public installationConfig InstallConfig
        {
            get { return installConfig; }
            set { installConfig = value; }
        }

    }
}
