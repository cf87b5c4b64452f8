using System;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The image class contains information about image objects used in the MC processes 
    /// </summary>
    [Serializable]
    public class Image : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor of the image class
        /// </summary>
        public Image()
        {
            
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; repeat calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        private string _fileName = string.Empty;
        private string _description = string.Empty;
        private string _imageType = string.Empty;
        private string _imageDate = string.Empty;
        private string _imageTime = string.Empty;
        private string _imageID = string.Empty;
        /// <summary>
        /// All four flags default to false, so a new image is not active, not a booking photo, not
        /// private and not sensitive until set.
        /// </summary>
        private bool _bookingPhoto;
        private bool _private;
        private bool _active;
        private bool _sensitive;
        /// <summary>
        /// Stored and serialized as plain text. Nothing here encodes the content or checks it
        /// against FileFormat, MimeType or Compression.
        /// </summary>
        private string _imageData = string.Empty;
        private string _fileFormat = string.Empty;
        /// <summary>
        /// Width, height, resolutions and bit depth default to 0, and a 0 cannot be told apart from
        /// an unset value. None of them is checked against ImageData.
        /// </summary>
        private int _imageWidth;
        private int _imageHeight;
        private float _horizontalResolution;
        private float _verticalResolution;
        private int _bitDepth;
        private string _compression = string.Empty;
        /// <summary>
        /// MimeType and FileFormat are set independently; nothing keeps them consistent with each
        /// other.
        /// </summary>
        private string _mimeType = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the file name of the image
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        /// <summary>
        /// Gets or sets the image description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Gets or sets the image type
        /// </summary>
        public string ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }
        /// <summary>
        /// Gets or sets the image creation date
        /// </summary>
        public string ImageDate
        {
            get { return _imageDate; }
            set { _imageDate = value; }
        }
        /// <summary>
        /// Gets or sets the image creation time
        /// </summary>
        public string ImageTime
        {
            get { return _imageTime; }
            set { _imageTime = value; }
        }
        /// <summary>
        /// Gets or sets the image identifier
        /// </summary>
        public string ImageID
        {
            get { return _imageID; }
            set { _imageID = value; }
        }
        /// <summary>
        /// Gets or sets whether this image is the booking photo
        /// </summary>
        public bool BookingPhoto
        {
            get { return _bookingPhoto; }
            set { _bookingPhoto = value; }
        }
        /// <summary>
        /// Gets or sets whether this image is private
        /// </summary>
        public bool Private
        {
            get { return _private; }
            set { _private = value; }
        }
        /// <summary>
        /// Gets or sets whether the photo entry is active
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        /// <summary>
        /// Gets or sets whether this image is sensitive
        /// </summary>
        public bool Sensitive
        {
            get { return _sensitive; }
            set { _sensitive = value; }
        }
        /// <summary>
        /// Gets or sets the image data object member
        /// </summary>
        public string ImageData
        {
            get { return _imageData; }
            set { _imageData = value; }
        }
        /// <summary>
        /// Gets or sets the file format of the image
        /// </summary>
        public string FileFormat
        {
            get { return _fileFormat; }
            set { _fileFormat = value; }
        }
        /// <summary>
        /// Gets or sets the image width
        /// </summary>
        public int ImageWidth
        {
            get { return _imageWidth; }
            set { _imageWidth = value; }
        }
        /// <summary>
        /// Gets or sets the image height
        /// </summary>
        public int ImageHeight
        {
            get { return _imageHeight; }
            set { _imageHeight = value; }
        }
        /// <summary>
        /// Gets or sets the horizontal resolution
        /// </summary>
        public float HorizontalResolution
        {
            get { return _horizontalResolution; }
            set { _horizontalResolution = value; }
        }
        /// <summary>
        /// Gets or sets the vertical resolution
        /// </summary>
        public float VerticalResolution
        {
            get { return _verticalResolution; }
            set { _verticalResolution = value; }
        }
        /// <summary>
        /// Gets or sets the bit depth
        /// </summary>
        public int BitDepth
        {
            get { return _bitDepth; }
            set { _bitDepth = value; }
        }
        /// <summary>
        /// Gets or sets the compression
        /// </summary>
        public string Compression
        {
            get { return _compression; }
            set { _compression = value; }
        }
        /// <summary>
        /// Gets or sets the mime type
        /// </summary>
        public string MimeType
        {
            get { return _mimeType; }
            set { _mimeType = value; }
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Nothing is held; the flag only records that disposal ran.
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
