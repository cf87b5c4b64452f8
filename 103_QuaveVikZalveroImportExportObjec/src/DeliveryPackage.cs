/*
 * Holds everything one delivery carries as it moves through import or export: the payload as
 * memory streams, a list of images, an object before and after transformation, the delivery
 * options, any errors collected along the way, and case, agency, transaction, timing and
 * submission details. It does no processing of its own. Each property only reads or replaces its
 * backing field, so callers fill the package in and pass it along. The constructor creates empty
 * Options and Errors lists so callers can add to them straight away, while the streams, the image
 * list and both object fields start null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Data package with its options and errors for import and export delivery
    /// </summary>
    public class DeliveryPackage
    {
        //member variages
        private MemoryStream _data;
        /// <summary>
        /// Starts null. Nothing in this class ties it to Data or to ImageList, so setting one of
        /// them leaves the others unchanged.
        /// </summary>
        private MemoryStream _imageData;
        private List<QuaveVik.Zalvero.DataObjects.Image> _imageList;
        /// <summary>
        /// Both object fields are untyped, and the class never converts ObjectData into
        /// TransformedObjectData, so assigning one never changes the other.
        /// </summary>
        private object _objectData;
        private object _transformedObjectData;
        /// <summary>
        /// Created empty by the constructor. The setter accepts any list, including null, and later
        /// reads then return null.
        /// </summary>
        private List<DeliveryOption> _options;
        private List<ImportExportError> _errors;

        /// <summary>
        /// These five strings start as empty strings, while _submissionId starts null, so a check
        /// for an unset value has to match the field being checked.
        /// </summary>
        private string _name = string.Empty;
        private string _contentType = string.Empty;
        private string _performCaseNumber = string.Empty;
        private string _agencyOri = String.Empty;
        private string _transactionType = string.Empty;

        /// <summary>
        /// Holds the enum's zero value until it is set.
        /// </summary>
        private CaseType _performCaseType;
        /// <summary>
        /// Holds DateTime.MinValue until it is set; nothing in this class stamps the current time.
        /// </summary>
        private DateTime _generatedDateTime;
        private string _submissionId;

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Data
        /// </summary>
        public MemoryStream Data
        {
            get
            {
                return _data;
            }
            // The setter keeps the caller's stream reference. The class has no Dispose, so closing
            // the stream stays with whoever created it.
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// ImageData
        /// </summary>
        public MemoryStream ImageData
        {
            get
            {
                return _imageData;
            }
            set
            {
                _imageData = value;
            }
        }

        /// <summary>
        /// ImageList
        /// </summary>
        public List<QuaveVik.Zalvero.DataObjects.Image> ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                _imageList = value;
            }
        }

        /// <summary>
        /// ObjectData
        /// </summary>
        public object ObjectData
        {
            get
            {
                return _objectData;
            }
            set
            {
                _objectData = value;
            }
        }

        /// <summary>
        /// TransformedObjectData
        /// </summary>
        public object TransformedObjectData
        {
            get
            {
                return _transformedObjectData;
            }
            set
            {
                _transformedObjectData = value;
            }
        }

        /// <summary>
        /// ContentType
        /// </summary>
        public string ContentType
        {
            get
            {
                return _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        /// <summary>
        /// Options
        /// </summary>
        public List<DeliveryOption> Options
        {
            get
            {
                return _options;
            }

            set
            {
                _options = value;
            }
        }

        /// <summary>
        /// Errors
        /// </summary>
        public List<ImportExportError> Errors
        {
            get
            {
                return _errors;
            }
            set
            {
                _errors = value;
            }
        }

        /// <summary>
        /// PerformCaseType
        /// </summary>
        public CaseType PerformCaseType
        {
            get
            {
                return _performCaseType;
            }
            set
            {
                _performCaseType = value;
            }

        }

        /// <summary>
        /// PerformCaseNumber
        /// </summary>
        public string PerformCaseNumber
        {
            get
            {
                return _performCaseNumber;
            }
            set
            {
                _performCaseNumber = value;
            }
        }

        /// <summary>
        /// Agency Ori
        /// </summary>
        public string AgencyORI
        {
            get
            {
                return _agencyOri;
            }
            set
            {
                _agencyOri = value;
            }
        }

        /// <summary>
        /// TransactionType
        /// </summary>
        public string TransactionType
        {
            get
            {
                return _transactionType;
            }
            set
            {
                _transactionType = value;
            }
        }

        /// <summary>
        /// PackageGeneratedDateTime
        /// </summary>
        public DateTime GeneratedDateTime
        {
            get { return _generatedDateTime; }
            set { _generatedDateTime = value; }
        }

        /// <summary>
        /// PackageSubmissionId
        /// </summary>
        public string SubmissionId
        {
            get { return _submissionId; }
            set { _submissionId = value; }
        }

        public DeliveryPackage()
        {
            // Allocating both lists up front lets code call Options.Add or Errors.Add on a new
            // package without a null check.
            _options = new List<DeliveryOption>();
            _errors = new List<ImportExportError>();
        }
    }
}
