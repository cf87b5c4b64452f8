using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.CadExchange.Host.MessageSerializers
{
    /// <summary>
    /// A class that makes it possible to pass responder information across the external transporter in a single message.
    /// </summary>
    public class SerMDBResponder : IDisposable
    {
        #region Member variables

        /// <summary>
        /// Every string field stays null until set; nothing in this class fills or checks them.
        /// </summary>
        private string _doUnitToStatKeyCode;        // The DoUnitToStatKeyCode field.
        private string _lastCallNumber;             // The most recent call number against which this responder is logged on.
        private string _responderCode;              // The (call)sign for this unit.
        private string _responderCodeType;          // The code type for this unit.
        private string _responderID;                // The responder ID for this unit.
        private string _responderShift;             // The shift for this unit.
        /// <summary>
        /// Defaults to false, so a new instance reads as a responder not yet in the database until
        /// a caller sets it.
        /// </summary>
        private bool _responderExists;              // Does this unit exist in the database?
        private Curinfo _curInfoRec;                // The Curinfo record for this unit.
        private Fireinfo _fireInfoRec;              // The Fireinfo record for this unit.
        /// <summary>
        /// Both enum fields start at the zero value of their enum type until assigned.
        /// </summary>
        private ServiceTypes _responderService;     // The responder service (Fire/PD) for this unit.
        private ResponderTable _responderTable;     // Specifies Calldisp or Unitdisp.
        #endregion Member variables

        #region Constructors
        /// <summary>
        /// The constructor.
        /// </summary>
        public SerMDBResponder()
        {
        }
        #endregion Constructors

        #region Public Properties
        /// <summary>
        /// This property holds the DoUnitToStatKeyCode value as a string.
        /// </summary>
        public String DoUnitToStatKeyCode
        {
            get { return _doUnitToStatKeyCode; }
            set { _doUnitToStatKeyCode = value; }
        }

        /// <summary>
        /// This property holds the last call number against which this responder was logged on.
        /// </summary>
        public String LastCallNumber
        {
            get { return _lastCallNumber; }
            set { _lastCallNumber = value; }
        }

        /// <summary>
        /// This property holds the responder's code (sign).
        /// </summary>
        public String ResponderCode
        {
            get { return _responderCode; }
            set { _responderCode = value; }
        }

        /// <summary>
        /// This property holds the responder's code type.
        /// </summary>
        public String ResponderCodeType
        {
            get { return _responderCodeType; }
            set { _responderCodeType = value; }
        }

        /// <summary>
        /// This property holds the ResponderID as a string.
        /// </summary>
        public String ResponderID
        {
            get { return _responderID; }
            set { _responderID = value; }
        }

        /// <summary>
        /// This property holds the ResponderShift as a string.
        /// </summary>
        public String ResponderShift
        {
            get { return _responderShift; }
            set { _responderShift = value; }
        }

        /// <summary>
        /// This property specifies whether the responder already exists in the ZALVERO database.
        /// </summary>
        public Boolean ResponderExists
        {
            get { return _responderExists; }
            set { _responderExists = value; }
        }

        /// <summary>
        /// This property holds a new or existing Curinfo record.
        /// </summary>
        public Curinfo CurInfoRec
        {
            get
            {
                // A read never returns null. The first read after construction, or after null was
                // assigned, stores and returns an empty Curinfo, so even a read just to inspect it
                // leaves a Curinfo attached to this instance.
                if (_curInfoRec == null)
                    _curInfoRec = new Curinfo();

                return _curInfoRec;
            }
            set { _curInfoRec = value; }
        }

        /// <summary>
        /// This property holds a new or existing Fireinfo record.
        /// </summary>
        public Fireinfo FireInfoRec
        {
            get
            {
                // Same lazy rule for Fireinfo. Both records can exist at once, whatever
                // ResponderService holds.
                if (_fireInfoRec == null)
                    _fireInfoRec = new Fireinfo();

                return _fireInfoRec;
            }
            set { _fireInfoRec = value; }
        }

        /// <summary>
        /// This property holds the ServiceTypes value for a responder.
        /// </summary>
        public ServiceTypes ResponderService
        {
            get { return _responderService; }
            set { _responderService = value; }
        }

        /// <summary>
        /// This property holds the ResponderTable value for a responder.
        /// </summary>
        public ResponderTable ResponderTable
        {
            get { return _responderTable; }
            set { _responderTable = value; }
        }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// This method cleans up after this instance when it is no longer needed.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion Public Methods
    }
}
