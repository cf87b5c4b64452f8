using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace QuaveVik.Zalvero.Common.DataAccess
{

    /// <summary>
    /// The exception that is thrown when an attempt to lock a record fails 
    /// because the record is either already locked or the file is in use.
    /// </summary>
    [Serializable()]
    public class RecordLockedException : System.Exception
    {
        #region "E X C E P T I O N   P R O P E R T I E S"
        /// <summary>
        /// User Login ID that has this file or record locked.
        /// </summary>
        public string LockedByID
        {
            set
            {
                this._lockedByID = value;
            }
            get { return this._lockedByID; }
        }

        /// <summary>
        /// The Zalvero.Data.Case_Number value that was being accessed
        /// when the Locked Record error occurred.
        /// </summary>
        public string CaseNumber
        {
            set
            {
                this._caseNumber = value;
            }
            get { return this._caseNumber; }
        }

        /// <summary>
        /// Contains the lock type that was being attempted.
        /// </summary>
        public int LockType
        {
            set
            {
                this._lockType = value;
            }
            get { return this._lockType; }
        }
        #endregion

        /// <summary>
        /// These start empty so an exception built without the detail arguments never returns null
        /// for them.
        /// </summary>
        private string _lockedByID = string.Empty;
        private string _caseNumber = string.Empty;
        /// <summary>
        /// -1 marks a lock type that was never supplied. The detail constructors store whatever the
        /// caller passes, and RankHistDALC passes 0.
        /// </summary>
        private int _lockType = -1;

        /// <summary>The kinds of CASETRAK hold a lock type stands for: 0 held by court-only editing, 1 downloaded.</summary>
        public enum enCasetrakLockType { Lock, Download }

        public RecordLockedException(string message, String lockedByID, String caseNumber, enCasetrakLockType lockType)
            : this(message, lockedByID, caseNumber, (int)lockType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RecordLockedException class. 
        /// </summary>
        public RecordLockedException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RecordLockedException class.
        /// </summary>
        /// <param name="message">The text description of the error.</param>
        public RecordLockedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RecordLockedException class.
        /// </summary>
        /// <param name="message">A text description of the error.</param>
        /// <param name="innerException">An inner exception that caused this instance of the exception to be thrown.</param>
        public RecordLockedException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RecordLockedException class.
        /// </summary>
        /// <param name="message">A text description of the error.</param>
        /// <param name="lockedByID">The ID of the user that holds the active lock.</param>
        /// <param name="caseNumber">The Zalvero.Data.CaseNumber that is associated with the lock.</param>
        /// <param name="lockType">An Integer value identifying the lock type.</param>
        public RecordLockedException(string message, String lockedByID, String caseNumber, int lockType)
            : base(message)
        {
            // Stored as given, with no null check. A null passed here is returned by the property
            // and written by GetObjectData as is.
            this._lockedByID = lockedByID;
            this._caseNumber = caseNumber;
            this._lockType = lockType;
        }

        /// <summary>
        /// Initializes a new instance of the RecordLockedException class. 
        /// </summary>
        /// <param name="message">A text description of the error.</param>
        /// <param name="lockedByID">The ID of the user that holds the active lock.</param>
        /// <param name="caseNumber">The Zalvero.Data.CaseNumber that is associated with the lock.</param>
        /// <param name="lockType">An Integer value identifying the lock type.</param>
        /// <param name="innerException">An Exception that may have caused this instance of the exception
        /// to be thrown.</param>
        public RecordLockedException(string message, string lockedByID, string caseNumber, int lockType, System.Exception innerException)
            : base(message, innerException)
        {
            this._lockedByID = lockedByID;
            this._caseNumber = caseNumber;
            this._lockType = lockType;
        }

        #region "C U S T O M   S E R I A L I Z A T I O N   M E T H O D S"
        /// <summary>
        /// Initializes a new instance of the RecordLockedException class with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data
        /// about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual
        /// information about the source or destination.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected RecordLockedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // These names must match the ones written in GetObjectData, or deserialization fails
            // for this exception.
            this._lockedByID = info.GetString("LockedByID");
            this._caseNumber = info.GetString("CaseNumber");
            this._lockType = info.GetInt32("LockType");
        }

        /// <summary>
        /// Sets the System.Runtime.Serialization.SerializationInfo with information
        /// about the exception.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object
        /// data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual
        /// information about the source or destination.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        override public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // info is checked before any value is added, so a null argument raises
            // ArgumentNullException and no NullReferenceException.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            // The three custom fields are written under names that the serialization constructor
            // reads back. Rename them in both places together.
            info.AddValue("LockedByID", this._lockedByID);
            info.AddValue("CaseNumber", this._caseNumber);
            info.AddValue("LockType", this._lockType);
            // Signal the base class to serialize the base class members.
            base.GetObjectData(info, context);
        }
        #endregion
    }
}
