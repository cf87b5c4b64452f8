/*
 * Gathers the values used to raise a page: details of the call (number, reason, jurisdiction,
 * address and location), the message text and subject, who originated it and when, flags for
 * automatic and new-call pages, inclusion options, and the list of recipients. The constructor
 * sets every string to empty and the recipient list to a new empty list. The booleans start false,
 * the page ID at Guid.Empty, the origination time at DateTime.MinValue, the maximum length at 0
 * and AutomaticPageType at None. The class only stores values; no member trims, validates or
 * reacts to another.
 */
using System;
using System.Collections.Generic;

namespace Zalvero.DataModel.Message
{
    // ========================================
    // Class: NewPageParameters
    // ========================================
    public class NewPageParameters
    {
        /// <summary>
        /// The string fields here have no initializers, so without these assignments every string
        /// would start null. Setting them to empty lets callers concatenate or compare them without
        /// null checks.
        /// </summary>
        public NewPageParameters()
        {
            _CallAddress = string.Empty;
            _CallCity = string.Empty;
            _CallJurisdictionCode = string.Empty;
            _CallJurisdictionText = string.Empty;
            _CallLocation = string.Empty;
            _CallNumber = string.Empty;
            _CallReason = string.Empty;
            _CallReasonText = string.Empty;
            _CallSiteNumber = string.Empty;
            _CallSra = string.Empty;
            _CallFD = string.Empty;
            _CallState = string.Empty;
            _DisplayName = string.Empty;
            _MessageText = string.Empty;
            _Originator = string.Empty;
            _SubjectText = string.Empty;
            _CallZipCode = string.Empty;
            _IncludeCallNumber = string.Empty;
            _IncludeCallLinks = string.Empty;
            _IncludeCallNarratives = string.Empty;
            _InitiatePage = false;
            // Runs after the field initializer on Recipients, so this list replaces the one
            // created there, and callers see this instance.
            Recipients = new List<ContactForPages>();
        }


        // Public Properties
        public string CallAddress
        {
            get
            {
                return _CallAddress;
            }
            set
            {
                _CallAddress = value;
            }
        }

        public string CallCity
        {
            get
            {
                return _CallCity;
            }
            set
            {
                _CallCity = value;
            }
        }

        public string CallNumber
        {
            get
            {
                return _CallNumber;
            }
            set
            {
                _CallNumber = value;
            }
        }

        /// <summary>
        /// CallReason and CallReasonText are separate strings. Setting one leaves the other
        /// untouched.
        /// </summary>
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

        public string CallReasonText
        {
            get
            {
                return _CallReasonText;
            }
            set
            {
                _CallReasonText = value;
            }
        }

        public string CallJurisdictionCode
        {
            get
            {
                return _CallJurisdictionCode;
            }
            set
            {
                _CallJurisdictionCode = value;
            }
        }

        public string CallJurisdictionText
        {
            get
            {
                return _CallJurisdictionText;
            }
            set
            {
                _CallJurisdictionText = value;
            }
        }

        public string CallLocation
        {
            get
            {
                return _CallLocation;
            }
            set
            {
                _CallLocation = value;
            }
        }

        public string CallSiteNumber
        {
            get
            {
                return _CallSiteNumber;
            }
            set
            {
                _CallSiteNumber = value;
            }
        }

        public string CallSra
        {
            get
            {
                return _CallSra;
            }
            set
            {
                _CallSra = value;
            }
        }

        public string CallFD
        {
            get
            {
                return _CallFD;
            }
            set
            {
                _CallFD = value;
            }
        }

        /// <summary>
        /// IsSituationAutomatic and AutomaticPageType are stored separately. Nothing here sets one
        /// from the other or checks them together.
        /// </summary>
        public bool IsSituationAutomatic
        {
            get
            {
                return _IsSituationAutomatic;
            }
            set
            {
                _IsSituationAutomatic = value;
            }
        }

        public string CallState
        {
            get
            {
                return _CallState;
            }
            set
            {
                _CallState = value;
            }
        }

        /// <summary>
        /// Separate from the DisplayName that each ContactForPages in Recipients carries. The two
        /// are not linked.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
            }
        }

        /// <summary>
        /// Starts at None (0), because the backing field has no initializer and the constructor
        /// does not assign it.
        /// </summary>
        public PagingAutoPageTestType AutomaticPageType
        {
            get
            {
                return _AutomaticPageType;
            }
            set
            {
                _AutomaticPageType = value;
            }
        }

        public bool IsNewCall
        {
            get
            {
                return _IsNewCall;
            }
            set
            {
                _IsNewCall = value;
            }
        }

        /// <summary>
        /// Starts at 0. The MessageText setter stores text of any length without comparing it
        /// against this value.
        /// </summary>
        public int MaximumMessageLength
        {
            get
            {
                return _MaximumMessageLength;
            }
            set
            {
                _MaximumMessageLength = value;
            }
        }

        public string MessageText
        {
            get
            {
                return _MessageText;
            }
            set
            {
                _MessageText = value;
            }
        }

        /// <summary>
        /// Left at DateTime.MinValue, the value of default(DateTime), unless set. The constructor
        /// does not record the current time.
        /// </summary>
        public DateTime OriginationDateTime
        {
            get
            {
                return _OriginationDateTime;
            }
            set
            {
                _OriginationDateTime = value;
            }
        }

        public string Originator
        {
            get
            {
                return _Originator;
            }
            set
            {
                _Originator = value;
            }
        }

        /// <summary>
        /// Guid.Empty until assigned. Unlike Message, this class does not generate an ID in its
        /// constructor.
        /// </summary>
        public Guid PageID
        {
            get
            {
                return _PageID;
            }
            set
            {
                _PageID = value;
            }
        }


        public string SubjectText
        {
            get
            {
                return _SubjectText;
            }
            set
            {
                _SubjectText = value;
            }
        }

        public string CallZipCode
        {
            get
            {
                return _CallZipCode;
            }
            set
            {
                _CallZipCode = value;
            }
        }

        /// <summary>
        /// The three Include options are strings, not booleans, and start empty. This class does
        /// not interpret their contents.
        /// </summary>
        public string IncludeCallNumber
        {
            get
            {
                return _IncludeCallNumber;
            }
            set
            {
                _IncludeCallNumber = value;
            }
        }

        public string IncludeCallLinks
        {
            get
            {
                return _IncludeCallLinks;
            }
            set
            {
                _IncludeCallLinks = value;
            }
        }

        public string IncludeCallNarratives
        {
            get
            {
                return _IncludeCallNarratives;
            }
            set
            {
                _IncludeCallNarratives = value;
            }
        }

        /// <summary>
        /// Set to false explicitly in the constructor, which is the same as its default.
        /// </summary>
        public bool InitiatePage
        {
            get
            {
                return _InitiatePage;
            }
            set
            {
                _InitiatePage = value;
            }
        }

        // Public Data Members
        // ----------
        public List<ContactForPages> Recipients = new List<ContactForPages>();


        // Protected Data Members
        // ----------
        private string _CallAddress;
        private string _CallCity;
        private string _CallNumber;
        private string _CallReason;
        private string _CallReasonText;
        private string _CallJurisdictionCode;
        private string _CallJurisdictionText;
        private string _CallLocation;
        private string _CallSiteNumber;
        private string _CallSra;
        private string _CallFD;
        private bool _IsSituationAutomatic;

        private string _CallState;
        private string _DisplayName;
        private PagingAutoPageTestType _AutomaticPageType;
        private bool _IsNewCall;

        private int _MaximumMessageLength;
        private string _MessageText;
        private DateTime _OriginationDateTime;
        private string _Originator;
        private Guid _PageID;
        private string _SubjectText;
        private string _CallZipCode;
        private string _IncludeCallNumber;
        private string _IncludeCallLinks;
        private string _IncludeCallNarratives;

        private bool _InitiatePage;

    }

    /// <summary>
    /// The type of NewPageParameters.AutomaticPageType. None (0) is what an unset field of this
    /// type holds.
    /// </summary>
    public enum PagingAutoPageTestType
    {
        None = 0,
        AutoPageOnly = 1,
        AutoPageOverride = 2,
        /// <summary>
        /// TestSituational shares 5 with Ping and TestNormal shares 6 with Aid, so each pair
        /// compares equal, a switch can list only one name of each, and ToString may return either
        /// name.
        /// </summary>
        NotDefined = 3, Unknown = 4, Ping = 5, Aid = 6, TestSituational = Ping, TestNormal = Aid
    }
}
