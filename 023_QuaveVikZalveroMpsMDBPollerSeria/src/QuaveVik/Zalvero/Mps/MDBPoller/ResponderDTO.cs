/*
 * Wraps one responder status record, either a Curinfo or a Fireinfo, and exposes the values
 * consumers key on. Each constructor sets PorF to "P" or "F" and copies the trimmed call number
 * and unit from its record. Replacing a record through CurInfoRec or FireInfoRec changes only
 * PorF; OnCallNumber and UnitID keep their constructor values, and the other record is not
 * cleared.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    public class ResponderDTO
    {
        #region Private Variables

        private string _pOrF = string.Empty;
        private string _onCallNumber = string.Empty;
        private string _unitID = string.Empty;
        private Curinfo _curInfo = null;
        private Fireinfo _fireInfo = null;
        /// <summary>
        /// Left at default(DateTimeOffset) by both constructors until a caller sets it.
        /// </summary>
        private DateTimeOffset _modifiedDateTime;

        #endregion Private Variables

        #region Constructors
        public ResponderDTO(Curinfo curInfo)
        {
            _curInfo = curInfo;
            _pOrF = "P";
            // Trimming makes padded values match unpadded ones, e.g. " A12 " becomes "A12".
            // ONCALLNUM and Unit must be non-null for Trim to succeed.
            _onCallNumber = curInfo.ONCALLNUM.Trim();
            _unitID = curInfo.Unit.Trim();
        }

        public ResponderDTO(Fireinfo fireInfo)
        {
            _fireInfo = fireInfo;
            _pOrF = "F";
            _onCallNumber = fireInfo.ONCALLNUM.Trim();
            // Fire records take the unit from UnitCode rather than Unit.
            _unitID = fireInfo.UnitCode.Trim();
        }
        #endregion Constructors

        #region Public Properties

        public string PorF
        {
            get
            {
                return _pOrF;
            }
            set
            {
                _pOrF = value;
            }
        }

        public string OnCallNumber
        {
            get
            {
                return _onCallNumber;
            }
            set
            {
                _onCallNumber = value;
            }
        }

        public string UnitID
        {
            get
            {
                return _unitID;
            }
            set
            {
                _unitID = value;
            }
        }

        public DateTimeOffset ModifiedDateTime
        {
            get
            {
                return _modifiedDateTime;
            }

            set
            {
                _modifiedDateTime = value;
            }
        }

        public Curinfo CurInfoRec
        {
            get
            {
                return _curInfo;
            }
            set
            {
                _curInfo = value;
                _pOrF = "P";
            }
        }

        public Fireinfo FireInfoRec
        {
            get
            {
                return _fireInfo;
            }
            set
            {
                _fireInfo = value;
                _pOrF = "F";
            }
        }

        #endregion Public Properties
    }
}
