using System;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// One narrative of a case, with its approval and last-change details. Every value is kept as
    /// text, including dates, times and yes/no style flags. Nothing here parses or validates them,
    /// so the format is whatever the caller stores.
    /// </summary>
    [Serializable]
    public class Narrative : DataObject, IDisposable
    {
        public Narrative()
        {
        }

        #region Private Fields
        /// <summary>
        /// All fields start as empty strings, so XmlSerializer writes an empty element for each
        /// unset value. A null assigned through a setter leaves that element out.
        /// </summary>
        private string _id = String.Empty;
        private string _narrativeText = String.Empty;
        private string _desc = String.Empty;
        private string _approvalId = String.Empty;
        private string _approvalName = String.Empty;
        /// <summary>
        /// Approval date and time are separate strings. Combining them into one moment is left to
        /// the caller.
        /// </summary>
        private string _approvalDate = String.Empty;
        private string _approvalTime = String.Empty;
        private string _holdBack = String.Empty;
        private string _personnelId = String.Empty;
        private string _personnelName = String.Empty;
        private string _caseType = String.Empty;
        private string _editByCreatorOnly = String.Empty;
        /// <summary>
        /// The header ID is held apart from Id; nothing here links or checks the two.
        /// </summary>
        private string _narrHeadID = String.Empty;
        /// <summary>
        /// The change fields are independent of the approval fields and of PersonnelId and
        /// PersonnelName. No setter updates any other field.
        /// </summary>
        private string _narrChangedDate = String.Empty;
        private string _narrChangedTime = String.Empty;
        private string _narrChangedID = String.Empty;
        private string _narrChangedName = String.Empty;
        private string _excludeFromDataShare = String.Empty;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Holds no resources. Disposing only sets the flag, and the properties keep working
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        private bool _disposed;
        #endregion

        #region Properties
        /// <summary>
        /// ID of Narrative
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Narrative text
        /// </summary>
        public string NarrativeText
        {
            get { return _narrativeText; }
            set { _narrativeText = value; }
        }
        /// <summary>
        /// Description of Narrative
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Approval ID for the Narrative
        /// </summary>
        public string ApprovalId
        {
            get { return _approvalId; }
            set { _approvalId = value; }
        }
        /// <summary>
        /// Approval Name for the Narrative
        /// </summary>
        public string ApprovalName
        {
            get { return _approvalName; }
            set { _approvalName = value; }
        }
        /// <summary>
        /// Date of Approval of the Narrative
        /// </summary>
        public string ApprovalDate
        {
            get { return _approvalDate; }
            set { _approvalDate = value; }
        }
        /// <summary>
        /// Time of Approval of Narrative
        /// </summary>
        public string ApprovalTime
        {
            get { return _approvalTime; }
            set { _approvalTime = value; }
        }
        /// <summary>
        /// Narrative is Held back
        /// </summary>
        public string HoldBack
        {
            get { return _holdBack; }
            set { _holdBack = value; }
        }
        /// <summary>
        /// Personnel ID of the Person who created the narrative
        /// </summary>
        public string PersonnelId
        {
            get { return _personnelId; }
            set { _personnelId = value; }
        }
        /// <summary>
        /// Personnel Name of the Person who created the narrative
        /// </summary>
        public string PersonnelName
        {
            get { return _personnelName; }
            set { _personnelName = value; }
        }
        /// <summary>
        /// Case Type 
        /// </summary>
        public string CaseType
        {
            get { return _caseType; }
            set { _caseType = value; }
        }
        /// <summary>
        /// Edit By Creator Only
        /// </summary>
        public string EditByCreatorOnly
        {
            get { return _editByCreatorOnly; }
            set { _editByCreatorOnly = value; }
        }
        /// <summary>
        /// ID of Narrative Header
        /// </summary>
        public string NarrHeadID
        {
            get { return _narrHeadID; }
            set { _narrHeadID = value; }
        }
        /// <summary>
        /// Narrative Change Date
        /// </summary>
        public string NarrChangedDate
        {
            get { return _narrChangedDate; }
            set { _narrChangedDate = value; }
        }
        /// <summary>
        /// Narrative Change Time
        /// </summary>
        public string NarrChangedTime
        {
            get { return _narrChangedTime; }
            set { _narrChangedTime = value; }
        }
        /// <summary>
        /// Narrative Change ID
        /// </summary>
        public string NarrChangedID
        {
            get { return _narrChangedID; }
            set { _narrChangedID = value; }
        }
        /// <summary>
        /// Narrative Change Name
        /// </summary>
        public string NarrChangedName
        {
            get { return _narrChangedName; }
            set { _narrChangedName = value; }
        }
        /// <summary>
        /// Narrative should be excluded from data share
        /// </summary>
        public string ExcludeFromDataShare
        {
            get { return _excludeFromDataShare; }
            set { _excludeFromDataShare = value; }
        }
        #endregion
    }
}
