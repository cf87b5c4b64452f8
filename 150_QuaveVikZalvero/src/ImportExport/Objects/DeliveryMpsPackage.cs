/*
 * Holds one delivery package as a set of plain get/set properties with no logic of their own. It
 * carries the payload in several forms (raw stream, image stream, image list, an untyped object
 * and its transformed form), the content type, delivery options and collected errors. It also
 * holds identifying values for the case, agency, transaction, generation time and submission.
 * String fields start as String.Empty except SubmissionId, and the constructor creates only the
 * Options and Errors lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class DeliveryMpsPackage
    {
        private string _name = String.Empty;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// No stream is created here, so Data is null until a caller assigns one.
        /// </summary>
        private MemoryStream _data;
        public MemoryStream Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private MemoryStream _imageData;
        public MemoryStream ImageData
        {
            get { return _imageData; }
            set { _imageData = value; }
        }

        /// <summary>
        /// Unlike Options and Errors, this list is not created by the constructor, so callers must
        /// check for null or assign a list before adding.
        /// </summary>
        private List<Image> _imageList;
        public List<Image> ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        /// <summary>
        /// Typed as object, so any consumer must cast it to the type it expects.
        /// </summary>
        private object _objectData;
        public object ObjectData
        {
            get { return _objectData; }
            set { _objectData = value; }
        }

        /// <summary>
        /// Held apart from ObjectData, so the untransformed object stays available after a
        /// transformed form is stored.
        /// </summary>
        private object _transformedObjectData;
        public object TransformedObjectData
        {
            get { return _transformedObjectData; }
            set { _transformedObjectData = value; }
        }

        private string _contentType = String.Empty;
        public string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        private List<DeliveryOption> _options;
        public List<DeliveryOption> Options
        {
            get { return _options; }
            set { _options = value; }
        }

        private List<ImportExportError> _errors;
        public List<ImportExportError> Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        /// <summary>
        /// Standard property to identify the Mps CaseType associated with this package(not example type).
        /// </summary>
        private CaseTypeMPS _performCaseType;
        public CaseTypeMPS PerformCaseType
        {
            get { return _performCaseType; }
            set { _performCaseType = value; }
        }

        /// <summary>
        /// Standard property that is the case number being acted on
        /// </summary>
        private string _performCaseNumber = String.Empty;
        public string PerformCaseNumber
        {
            get { return _performCaseNumber; }
            set { _performCaseNumber = value; }
        }

        private string _agencyOri = String.Empty;
        public string AgencyORI
        {
            get { return _agencyOri; }
            set { _agencyOri = value; }
        }

        private string _transactionType = String.Empty;
        public string TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        /// <summary>
        /// A DateTime struct cannot be null, so an unset value reads as DateTime.MinValue.
        /// </summary>
        private DateTime _generatedDateTime;
        public DateTime GeneratedDateTime
        {
            get { return _generatedDateTime; }
            set { _generatedDateTime = value; }
        }

        /// <summary>
        /// Standard property that is the submission id relating to this package when submitting MPS transactions
        /// </summary>
        private string _submissionId;
        public string SubmissionId
        {
            get { return _submissionId; }
            set { _submissionId = value; }
        }

        /// <summary>
        /// Both lists start empty so callers can add options and errors at once, though the public
        /// setters still allow either list to be replaced with null.
        /// </summary>
        public DeliveryMpsPackage()
        {
            _options = new List<DeliveryOption>();
            _errors = new List<ImportExportError>();
        }
    }

}
