/*
 * Holds one responder's details for message serialization as plain get/set properties over private
 * fields. The only logic is in three getters. CurInfoRec and FireInfoRec each create an empty
 * record the first time they are read while unset, and ResponderTable turns the RESPONDERTABLE
 * enum into its number as text. Dispose does nothing, so wrapping an instance in a using block
 * releases nothing.
 */
using System;
using ZalveroRecordObjectsMps;

namespace QuaveVik.Zalvero.CadEx.Server.MessageSerializer
{
    public class SerMDBResponder : IDisposable
    {

        /// <summary>
        /// Every field keeps its default here: the string fields start as null, RESPONDEREXISTS
        /// starts false, and both enums start at their zero value.
        /// </summary>
        public SerMDBResponder()
        {
            // Do Nothing For Now
        }

        private string _doUnitToStatKeyCode;
        private string _lastCallNumber;
        private string _responderCode;
        private string _responderCodeType;
        private string _responderID;
        private string _responderShift;
        /// <summary>
        /// Stays false until a caller sets RESPONDEREXISTS; nothing in this class sets it.
        /// </summary>
        private bool _responderExists;
        private recCurinfo _curInfoRec;
        private recFireinfo _fireInfoRec;
        /// <summary>
        /// Both enum fields start at the value 0 of their type, and no setter checks that an
        /// assigned value is a defined member.
        /// </summary>
        private ENUM_SERVICE_TYPES _responderService;
        private ENUM_RESPONDER_TABLE _responderTable;

        public String DOUNITTOSTATKEYCODE
        {
            get
            {
                return _doUnitToStatKeyCode;
            }
            set
            {
                _doUnitToStatKeyCode = value;
            }
        }

        public String LASTCALLNUMBER
        {
            get
            {
                return _lastCallNumber;
            }
            set
            {
                _lastCallNumber = value;
            }
        }

        public String RESPONDERCODE
        {
            get
            {
                return _responderCode;
            }
            set
            {
                _responderCode = value;
            }
        }

        public String RESPONDERCODETYPE
        {
            get
            {
                return _responderCodeType;
            }
            set
            {
                _responderCodeType = value;
            }
        }

        public String RESPONDERID
        {
            get
            {
                return _responderID;
            }
            set
            {
                _responderID = value;
            }
        }

        public String RESPONDERSHIFT
        {
            get
            {
                return _responderShift;
            }
            set
            {
                _responderShift = value;
            }
        }

        public bool RESPONDEREXISTS
        {
            get
            {
                return _responderExists;
            }
            set
            {
                _responderExists = value;
            }
        }

        public recCurinfo CurInfoRec
        {
            get
            {
                // Lazy creation means this getter never returns null. Setting CurInfoRec to null
                // and then reading it gives a new empty record, not null.
                if (_curInfoRec == null)
                {
                    // The field is declared as recCurinfo but is filled with a recCurinfoClass
                    // instance.
                    _curInfoRec = new recCurinfoClass();
                }
                return _curInfoRec;
            }
            set
            {
                _curInfoRec = value;
            }
        }

        public recFireinfo FireInfoRec
        {
            get
            {
                // Works the same way as CurInfoRec: a null field is replaced by a new
                // recFireinfoClass on read, so callers can fill it without a null check.
                if (_fireInfoRec == null)
                {
                    _fireInfoRec = new recFireinfoClass();
                }
                return _fireInfoRec;
            }
            set
            {
                _fireInfoRec = value;
            }
        }

        public ENUM_SERVICE_TYPES RESPONDERSERVICE
        {
            get
            {
                return _responderService;
            }
            set
            {
                _responderService = value;
            }
        }

        public ENUM_RESPONDER_TABLE RESPONDERTABLE
        {
            get
            {
                return _responderTable;
            }
            set
            {
                _responderTable = value;
            }
        }

        /// <summary>
        /// Mobility details of the responder (its mobile's GUID, status code and the time they
        /// were made), read back from the responder packet's elements of these names; empty when
        /// the packet has none, so no DATAXML mobility block is written for it.
        /// </summary>
        public String Guid { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the older string fields, which start as null, these three start as empty strings.
        /// </summary>
        public String StatusCode { get; set; } = string.Empty;
        public String CreationTime { get; set; } = string.Empty;

        /// <summary>
        /// RESPONDERTABLE as its number: "1" CURINFO, "2" FIREINFO.
        /// </summary>
        public String ResponderTable
        {
            // Casts the enum to its underlying int before formatting. An enum value of 2 gives
            // "2", and a value outside the defined members still formats as its bare number.
            get { return ((int)_responderTable).ToString(); }
        }

        #region IDisposable Members

        /// <summary>
        /// The empty body leaves both record objects alone; they are neither released nor cleared.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
