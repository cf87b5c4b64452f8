/*
 * Carries six string values for a new call: a reason, a jurisdiction code and text, a site number,
 * and the SRA and FD values, each starting as an empty string. NewPageParameters has fields with
 * matching names (CallReason, CallJurisdictionCode, CallJurisdictionText, CallSiteNumber, CallSra
 * and CallFD). Nothing here copies values between the two.
 */
namespace Zalvero.DataModel.Message
{
    public class NewCallParameters
    {

        // Public Properties
        // ----------
        public string CallReason
        {
            get
            {
                return _CallReason;
            }
            set
            {
                _CallReason = value;
            }
        }

        /// <summary>
        /// Code and text are set independently. Nothing keeps JurText in step with JurCode.
        /// </summary>
        public string JurCode
        {
            get
            {
                return _JurCode;
            }
            set
            {
                _JurCode = value;
            }
        }

        public string JurText
        {
            get
            {
                return _JurText;
            }
            set
            {
                _JurText = value;
            }
        }

        public string SiteNumber
        {
            get
            {
                return _SiteNumber;
            }
            set
            {
                _SiteNumber = value;
            }
        }

        public string SRA
        {
            get
            {
                return _SRA;
            }
            set
            {
                _SRA = value;
            }
        }

        public string FD
        {
            get
            {
                return _FD;
            }
            set
            {
                _FD = value;
            }
        }

        // ----------
        // Protected Data Members
        // ----------
        private string _CallReason = string.Empty;
        private string _JurCode = string.Empty;
        private string _JurText = string.Empty;
        private string _SiteNumber = string.Empty;
        private string _SRA = string.Empty;
        private string _FD = string.Empty;
    }
}
