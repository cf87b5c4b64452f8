/*
 * Base class for most crash records, supplying created and modified date, time and ID strings plus
 * a list of state-specific items. Dates and times are separate strings with no parsing or
 * validation, and nothing here updates them automatically, so callers must set them. The list is
 * created in the constructor, so a fresh object never returns null from CrashStateSpecificItems
 * unless null is assigned.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Enums

    #endregion

    #region Classes

    /// <summary>
    /// Derived by CrashEntity, CrashContactInformation, CrashLinkedCase, CrashLocation and
    /// CrashPersonDriver; each gets its own empty list through this constructor.
    /// </summary>
    [Serializable]
    public class CrashObject
    {
        #region Data Members

        /// <summary>
        /// Empty strings by default, so unset audit values serialize as empty elements rather than
        /// being omitted.
        /// </summary>
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private List<CrashStateSpecificItem> _stateItems;

        #endregion

        #region Constructors

        public CrashObject()
        {
            _stateItems = new List<CrashStateSpecificItem>();
        }

        #endregion

        #region Methods

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                _createdDate = value;
            }
        }

        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                _createdTime = value;
            }
        }

        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                _createdID = value;
            }
        }

        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                _modifiedDate = value;
            }
        }

        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                _modifiedTime = value;
            }
        }

        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                _modifiedID = value;
            }
        }

        public List<CrashStateSpecificItem> CrashStateSpecificItems
        {
            get
            {
                return _stateItems;
            }
            // Replaces the list reference rather than copying items, so the caller and this object
            // share the same list afterward.
            set
            {
                _stateItems = value;
            }
        }

        #endregion
    }

    #endregion
}
