/*
 * Plain data holder, derived from CrashObject, for one state-specific value. It records which
 * state and version the value belongs to, which field and table it fills, its item number, the
 * data and its length, and the Guid of the object it attaches to.
 */
using System;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    /// <summary>
    /// CrashStateSpecific
    /// </summary>
    public class CrashStateSpecific : CrashObject
    {
        #region Private Variables
        /// <summary>
        /// The string fields have no initializers, so every string property reads null until set;
        /// only ObjectGUID starts at a defined value, Guid.Empty.
        /// </summary>
        private string _state;
        private string _stateVersionID;
        private string _stateFieldID;
        private string _stateFieldName;
        private string _itemNumber;
        private string _fieldData;
        /// <summary>
        /// Kept apart from FieldData as its own string; nothing here computes it from FieldData or
        /// checks that the two agree.
        /// </summary>
        private string _fieldDataLength;
        private Guid _objectGUID = Guid.Empty;
        private string _table;

        #endregion

        #region Public Get/Set
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        public string StateVersionID
        {
            get { return _stateVersionID; }
            set { _stateVersionID = value; }
        }

        public string StateFieldID
        {
            get { return _stateFieldID; }
            set { _stateFieldID = value; }
        }
        public string StateFieldName
        {
            get { return _stateFieldName; }
            set { _stateFieldName = value; }
        }
        public string ItemNumber
        {
            get { return _itemNumber; }
            set { _itemNumber = value; }
        }
        public string FieldData
        {
            get { return _fieldData; }
            set { _fieldData = value; }
        }
        public string FieldDataLength
        {
            get { return _fieldDataLength; }
            set { _fieldDataLength = value; }
        }
        public Guid ObjectGUID
        {
            get { return _objectGUID; }
            set { _objectGUID = value; }
        }
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Adds nothing beyond the base constructor; all values are filled through the setters.
        /// </summary>
        public CrashStateSpecific()
        {
        }
        #endregion
    }
}
