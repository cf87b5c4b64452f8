using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// GenericCaseReport provides the high level data objects with which to build an incident case report.
    /// </summary>
    [Serializable]
    public abstract class GenericCaseReport : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// GenericCaseReport constructor
        /// </summary>
        public GenericCaseReport()
        {
            // Every list is created here so items can be added at once. XML that lacks a list
            // element leaves the empty list in place. The class is abstract, so XmlSerializer must
            // be given a concrete derived type.
            _officers = new List<Officer>();
            _narratives = new List<Narrative>();
            _imageList = new List<Image>();
            _vehiclePropertyList = new List<Vehicle>();
            _drugPropertyList = new List<PropertyDrug>();
            _otherPropertyList = new List<PropertyOther>();
            _masternamesList = new List<Person>();
            _attachmentList = new List<Attachment>();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Every string starts empty, so each one is written as an element even when unset. None is
        /// trimmed or length-checked here.
        /// </summary>
        private string _caseNumber = string.Empty;
        /// <summary>
        /// CaseType holds the zero value of its enum until set.
        /// </summary>
        private CaseType _caseType;
        private string _version = string.Empty;
        private string _agencyName = string.Empty;
        private string _agencyORI = string.Empty;
        private string _agencyCity = string.Empty;
        private string _agencyState = string.Empty;
        private string _agencyZip = string.Empty;
        private string _agencyAddress1 = string.Empty;
        private string _agencyAddress2 = string.Empty;
        private bool _statePolice;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private List<Officer> _officers;
        private List<Narrative> _narratives;
        private List<Image> _imageList;
        private List<Vehicle> _vehiclePropertyList;
        private List<PropertyDrug> _drugPropertyList;
        private List<PropertyOther> _otherPropertyList;
        private List<Person> _masternamesList;
        private List<Attachment> _attachmentList;
        private string _transactionType = string.Empty;
        private bool _disposed;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the caseno
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set { _caseNumber = value; }
        }
        /// <summary>
        /// Gets or sets the casetype
        /// </summary>
        public CaseType CaseType
        {
            get { return _caseType; }
            set { _caseType = value; }
        }
        /// <summary>
        /// Gets or sets the inciVersion
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Gets or sets the agencyName
        /// </summary>
        public string AgencyName
        {
            get { return _agencyName; }
            set { _agencyName = value; }
        }
        /// <summary>
        /// Gets or sets AgencyORI
        /// </summary>
        public string AgencyORI
        {
            get { return _agencyORI; }
            set { _agencyORI = value; }
        }
        /// <summary>
        /// Gets or sets  AgencyCity
        /// </summary>
        public string AgencyCity
        {
            get { return _agencyCity; }
            set { _agencyCity = value; }
        }

        /// <summary>
        /// Gets or sets AgencyState
        /// </summary>
        public string AgencyState
        {
            get { return _agencyState; }
            set { _agencyState = value; }
        }

        /// <summary>
        /// Gets or sets AgencyZip
        /// </summary>
        public string AgencyZip
        {
            get { return _agencyZip; }
            set { _agencyZip = value; }
        }

        /// <summary>
        /// Gets or sets AgencyAddress1
        /// </summary>
        public string AgencyAddress1
        {
            get { return _agencyAddress1; }
            set { _agencyAddress1 = value; }
        }
        /// <summary>
        /// Gets or sets AgencyAddress2
        /// </summary>
        public string AgencyAddress2
        {
            get { return _agencyAddress2; }
            set { _agencyAddress2 = value; }
        }
        /// <summary>
        /// Gets or sets whether this is a stat police assistance
        /// </summary>
        public bool StatePolice
        {
            get { return _statePolice; }
            set { _statePolice = value; }
        }
        /// <summary>
        /// Gets or sets the troop
        /// </summary>
        public string Troop
        {
            get { return _troop; }
            set { _troop = value; }
        }
        /// <summary>
        /// Gets or sets the barracks
        /// </summary>
        public string Barracks
        {
            get { return _barracks; }
            set { _barracks = value; }
        }
        /// <summary>
        /// Gets or sets an officer
        /// </summary>
        [XmlArray("Officers")]
        [XmlArrayItem("Officer")]
        public List<Officer> Officers
        {
            // XmlArray and XmlArrayItem fix the element names, giving
            // <Officers><Officer>…</Officer></Officers>. Changing either attribute changes the XML
            // contract. Assigning null replaces the list, so code that adds items afterwards must
            // check for null.
            get { return _officers; }
            set { _officers = value; }
        }
        /// <summary>
        /// Gets or sets an narrative
        /// </summary>
        [XmlArray("Narratives")]
        [XmlArrayItem("Narrative")]
        public List<Narrative> Narratives
        {
            get { return _narratives; }
            set { _narratives = value; }
        }
        /// <summary>
        /// Gets or sets the list of images associated with this incident
        /// </summary>
        [XmlArray("Images")]
        [XmlArrayItem("Image")]
        public List<Image> ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }
        /// <summary>
        /// Gets or sets the list of Property-Vehicle associated with this incident
        /// </summary>
        [XmlArray("VehiclePropertyItems")]
        [XmlArrayItem("VehiclePropertyItem")]
        public List<Vehicle> VehiclePropertyList
        {
            // Items are written as VehiclePropertyItem, not as Vehicle.
            get { return _vehiclePropertyList; }
            set { _vehiclePropertyList = value; }
        }
        /// <summary>
        /// Gets or sets the list of Property-Drug associated with this reported
        /// </summary>
        [XmlArray("DrugPropertyItems")]
        [XmlArrayItem("DrugPropertyItem")]
        public List<PropertyDrug> DrugPropertyList
        {
            get { return _drugPropertyList; }
            set { _drugPropertyList = value; }
        }
        /// <summary>
        /// Gets or sets the list of Property-Other associated with this reported
        /// </summary>
        [XmlArray("OtherPropertyItems")]
        [XmlArrayItem("OtherPropertyItem")]
        public List<PropertyOther> OtherPropertyList
        {
            get { return _otherPropertyList; }
            set { _otherPropertyList = value; }
        }
        /// <summary>
        /// Gets or sets the list of Masternames data objects that are associated with this report
        /// </summary>
        [XmlArray("MasternamesItems")]
        [XmlArrayItem("MasternameItem")]
        public List<Person> MasternamesList
        {
            // The wrapper is MasternamesItems, but each item is MasternameItem in the singular.
            // Both names must match exactly what other components read.
            get { return _masternamesList; }
            set { _masternamesList = value; }
        }
        /// <summary>
        /// Gets or sets the list of Attachments associated with this report
        /// </summary>
        [XmlArray("AttachmentItems")]
        [XmlArrayItem("AttachmentItem")]
        public List<Attachment> AttachmentList
        {
            get { return _attachmentList; }
            set { _attachmentList = value; }
        }

        /// <summary>
        /// Gets or sets the transaction type
        /// </summary>
        public string TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing is walked or released here. Items in these lists that implement IDisposable,
        /// such as Image and Attachment, are not disposed with the report.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Dispose of resources
                _disposed = true;
            }
        }
        #endregion
    }
}
