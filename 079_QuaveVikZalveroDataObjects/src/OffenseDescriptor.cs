using System;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// This is a custom form question identified by Token which requires information that need to be 
    /// entered in a text field display on the form.
    /// </summary>
    [Serializable]
    public class OffenseDescriptor : DataObject, IDisposable
    {
        #region Private Fields
        /// <summary>
        /// All four values are text and start empty. Token identifies the question, and
        /// TokenResponse holds the answer entered for it. Nothing here checks the response against
        /// TokenType.
        /// </summary>
        private string _token = string.Empty;
        private string _prompt = string.Empty;
        private string _tokenType = string.Empty;
        private string _tokenResponse = string.Empty;
        #endregion

        #region Constructors and Destructor

        public OffenseDescriptor()
        {
        }

        /// <summary>
        /// Holds no resources. Disposing only sets the flag, and the values stay readable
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
        /// Token
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// Prompt
        /// </summary>
        public string Prompt
        {
            get { return _prompt; }
            set { _prompt = value; }
        }
        /// <summary>
        /// Token Type
        /// </summary>
        public string TokenType
        {
            get { return _tokenType; }
            set { _tokenType = value; }
        }
        /// <summary>
        /// Token Response
        /// </summary>
        public string TokenResponse
        {
            get { return _tokenResponse; }
            set { _tokenResponse = value; }
        }
        #endregion


    }
}
