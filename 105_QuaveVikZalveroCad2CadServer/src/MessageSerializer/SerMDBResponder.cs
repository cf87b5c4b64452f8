/*
 * Holds one responder's data as a plain bag of settable values: string codes and identifiers, an
 * exists flag, service and table enumerations, and two record objects. No member checks or
 * transforms a value; each property reads or writes its backing field directly. The two record
 * properties are created on first read, so callers can fill in their fields without constructing
 * them first. Dispose does nothing, so a using block around an instance releases nothing.
 */
using ZalveroRecordObjectsMps;

namespace QuaveVik.Zalvero.Cad2Cad.Server.MessageSerializer
{
    public class SerMDBResponder : System.IDisposable
    {
        public SerMDBResponder()
            : base()
        {
        }
        string _doUnitToStatKeyCode;
        public string DOUNITTOSTATKEYCODE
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
        string _lastCallNumber;
        public string LASTCALLNUMBER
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
        string _responderCode;
        public string RESPONDERCODE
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
        string _responderCodeType;
        public string RESPONDERCODETYPE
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
        string _responderID;
        public string RESPONDERID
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
        string _responderShift;
        public string RESPONDERSHIFT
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
        /// <summary>
        /// False until a caller sets it; nothing in this class works it out from the other fields.
        /// </summary>
        bool _responderExists;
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
        /// <summary>
        /// Starts null; the CurInfoRec getter replaces null with a new recCurinfoClass on first
        /// read, and assigning null makes the next read create a fresh, empty one.
        /// </summary>
        recCurinfo _curInfoRec = null;
        public recCurinfo CurInfoRec
        {
            get
            {
                if (_curInfoRec == null)
                {
                    _curInfoRec = new recCurinfoClass();
                }

                return _curInfoRec;
            }
            set
            {
                _curInfoRec = value;
            }
        }
        /// <summary>
        /// Same lazy rule as CurInfoRec: null here means no record has been read or assigned yet,
        /// never that the property will return null.
        /// </summary>
        recFireinfo _fireInfoRec = null;
        public recFireinfo FireInfoRec
        {
            get
            {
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
        /// <summary>
        /// Enum fields hold the enum's zero value until assigned.
        /// </summary>
        ENUM_SERVICE_TYPES _responderService;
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
        ENUM_RESPONDER_TABLE _responderTable;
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
        /// Empty: the record objects are neither released nor cleared here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
