using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// All RMS data objects are DataObject derivations
    /// </summary>
    [Serializable]
    public class DataObject
    {
        #region Private Variables
        /// <summary>
        /// These audit stamps are plain strings, and no date, time or user format is parsed or
        /// checked. Every derived record carries these six elements, and XmlSerializer writes them
        /// before the derived class's own members.
        /// </summary>
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the created date
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
        /// <summary>
        /// Gets or sets the created time
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set { _createdTime = value; }
        }
        /// <summary>
        /// Gets or sets the ID of the user who created the data object
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set { _createdID = value; }
        }
        /// <summary>
        /// Gets or sets the date the data object was last modified
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value; }
        }
        /// <summary>
        /// Gets or sets the time the data object was last modified
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { _modifiedTime = value; }
        }
        /// <summary>
        /// Gets or sets the ID of the user who last modified the data object 
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set { _modifiedID = value; }
        }
        #endregion
    }
}
