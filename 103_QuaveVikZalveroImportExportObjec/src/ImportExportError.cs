/*
 * Describes one import or export problem as plain text fields plus a warning flag, and formats
 * those fields for display through ErrorPrint. DeliveryPackage gathers these objects in its Errors
 * list.
 */
namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class ImportExportError
    {
        //member variages
        private bool _errorIsWarning;
        /// <summary>
        /// The line break used by ErrorPrint. It is always the CRLF pair, whatever
        /// Environment.NewLine is on the running platform.
        /// </summary>
        private string CrLf = "\r\n";

        private string _errorId = string.Empty;
        private string _errorDescription = string.Empty;
        private string _errorLocation = string.Empty;
        private string _errorField = string.Empty;
        private string _errorType = string.Empty;

        public ImportExportError()
        {
            // do nothing
        }

        /// <summary>
        /// Sets only the description; the id, location, field and type stay empty.
        /// </summary>
        public ImportExportError(string ErrorMessage)
        {
            _errorDescription = ErrorMessage;
        }

        /// <summary>
        /// ErrorId
        /// </summary>
        public string ErrorId
        {
            get
            {
                return _errorId;
            }
            set
            {
                _errorId = value;
            }
        }

        /// <summary>
        /// ErrorDescription
        /// </summary>
        public string ErrorDescription
        {
            get
            {
                return _errorDescription;
            }
            set
            {
                _errorDescription = value;
            }
        }

        /// <summary>
        /// ErrorLocation
        /// </summary>
        public string ErrorLocation
        {
            get
            {
                return _errorLocation;
            }
            set
            {
                _errorLocation = value;
            }
        }

        /// <summary>
        /// ErrorField
        /// </summary>
        public string ErrorField
        {
            get
            {
                return _errorField;
            }
            set
            {
                _errorField = value;
            }
        }

        /// <summary>
        /// ErrorType
        /// </summary>
        public string ErrorType
        {
            get
            {
                return _errorType;
            }
            set
            {
                _errorType = value;
            }
        }

        /// <summary>
        /// ErrorIsWarning
        /// </summary>
        public bool ErrorIsWarning
        {
            get
            {
                return _errorIsWarning;
            }
            set
            {
                _errorIsWarning = value;
            }
        }

        /// <summary>
        /// ErrorPrint
        /// </summary>
        public string ErrorPrint
        {
            get
            {
                string errorString = string.Empty;

                // Lines are added in a fixed order (id, description, location, field), each ending
                // in CrLf and skipped when its field is empty. ErrorType and ErrorIsWarning are
                // never printed. A null field is not equal to string.Empty, so it prints its label
                // with no text after it.
                if (_errorId != string.Empty)
                {
                    errorString = "ErrorID: " + _errorId + CrLf;
                }
                if (_errorDescription != string.Empty)
                {
                    errorString = errorString + "Error: " + _errorDescription + CrLf;
                }
                if (_errorLocation != string.Empty)
                {
                    errorString = errorString + "Error Location: " + _errorLocation + CrLf;
                }
                if (_errorField != string.Empty)
                {
                    errorString = errorString + "Error Field: " + _errorField + CrLf;
                }
                // For example, id E12 and description Bad date give "ErrorID: E12\r\nError: Bad
                // date\r\n", and an error whose four printed fields are all empty gives an empty
                // string.
                return errorString;
            }
        }
    }
}
