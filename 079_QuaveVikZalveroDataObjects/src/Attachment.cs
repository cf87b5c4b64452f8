using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The attachment class defines items relating to an attachment data object 
    /// </summary>
    [Serializable]
    public class Attachment : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for attachment
        /// </summary>
        public Attachment()
        {
            // AttachmentType is created here so it is never null on a new attachment, and callers
            // can set Code or Description without a null check. If the XML leaves out the element,
            // this empty instance stays in place.
            _attachmentType = new GenericCodeDescription();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization. Later calls do nothing because
        /// _disposed is already set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Every string starts empty rather than null, so XmlSerializer writes an element for each
        /// one even when it was never set.
        /// </summary>
        private string _attachmentGUID = string.Empty;
        private string _fileDescription = string.Empty;
        private string _originalFileName = string.Empty;
        private string _originalFilePath = string.Empty;
        private string _fileExtension = string.Empty;
        private GenericCodeDescription _attachmentType;
        private bool _sensitive;
        private bool _filedWithExtension;
        private bool _IncludeOnComplaint;
        private string _attachmentData = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the OriginalFileName
        /// </summary>
        public string OriginalFileName
        {
            get { return _originalFileName; }
            set { _originalFileName = value; }
        }

        /// <summary>
        /// Gets or sets the FileDescription
        /// </summary>
        public string FileDescription
        {
            get { return _fileDescription; }
            set { _fileDescription = value; }
        }

        /// <summary>
        /// Gets or sets the FileExtension
        /// </summary>
        public string FileExtension
        {
            get { return _fileExtension; }
            set { _fileExtension = value; }
        }

        /// <summary>
        /// Gets or sets the AttachmentType
        /// </summary>
        public GenericCodeDescription AttachmentType
        {
            get { return _attachmentType; }
            set { _attachmentType = value; }
        }

        /// <summary>
        /// Gets or sets the AttachmentGUID
        /// </summary>
        public string AttachmentGUID
        {
            get { return _attachmentGUID; }
            set { _attachmentGUID = value; }
        }

        /// <summary>
        /// Gets or sets the FiledWithExtension
        /// </summary>
        public bool FiledWithExtension
        {
            get { return _filedWithExtension; }
            set { _filedWithExtension = value; }
        }

        /// <summary>
        /// Gets or Sets whether or not we should include with this complaint
        /// </summary>
        public bool IncludeOnComplaint
        {
            get { return _IncludeOnComplaint; }
            set { _IncludeOnComplaint = value; }
        }

        /// <summary>
        /// Gets or sets whether this attachment is sensitive
        /// </summary>
        public bool Sensitive
        {
            get { return _sensitive; }
            set { _sensitive = value; }
        }

        /// <summary>
        /// Gets or sets the data portion of the attachment object
        /// </summary>
        public string AttachmentData
        {
            get { return _attachmentData; }
            set { _attachmentData = value; }
        }

        /// <summary>
        /// Gets or sets the OriginalFilePath
        /// </summary>
        public string OriginalFilePath
        {
            get { return _originalFilePath; }
            set { _originalFilePath = value; }
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Nothing is held here; the flag only records that disposal ran. AttachmentType is not
        /// disposed, as GenericCodeDescription does not implement IDisposable.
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
