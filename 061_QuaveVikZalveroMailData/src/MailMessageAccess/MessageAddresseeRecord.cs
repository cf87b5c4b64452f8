/*
 * Plain data holder for one addressee row of a mail message, where each property reads and writes
 * its own backing field with no checks. MessageID, AddressURLID and the two ints start at their
 * zero values, while the addressee ID, modified time and modified user are nullable and start
 * null.
 */
using System;

namespace QuaveVik.Zalvero.Mail.Data.MailMessageAccess {
    public class MessageAddresseeRecord {

        #region Private Data

        private System.Nullable<System.Guid> _MessageAddresseeID;
        private System.Guid _MessageID;
        private System.Guid _AddressURLID;
        /// <summary>
        /// AddresseeType and Status are plain ints, and no range is enforced on them here.
        /// </summary>
        private int _AddresseeType;
        private int _Status;
        private System.Nullable<System.DateTime> _ModifiedTimeUTC;
        private System.Nullable<System.Guid> _ModifiedUserID;

        #endregion

        #region Public Access

        public System.Nullable<System.Guid> MessageAddresseeID {
            get { return _MessageAddresseeID; }
            set { _MessageAddresseeID = value; }
        }

        public System.Guid MessageID {
            get { return _MessageID; }
            set { _MessageID = value; }
        }

        public System.Guid AddressURLID {
            get { return _AddressURLID; }
            set { _AddressURLID = value; }
        }

        public int AddresseeType {
            get { return _AddresseeType; }
            set { _AddresseeType = value; }
        }

        public int Status {
            get { return _Status; }
            set { _Status = value; }
        }

        public System.Nullable<System.DateTime> ModifiedTimeUTC {
            get { return _ModifiedTimeUTC; }
            set { _ModifiedTimeUTC = value; }
        }

        public System.Nullable<System.Guid> ModifiedUserID {
            get { return _ModifiedUserID; }
            set { _ModifiedUserID = value; }
        }

        #endregion
    }
}
