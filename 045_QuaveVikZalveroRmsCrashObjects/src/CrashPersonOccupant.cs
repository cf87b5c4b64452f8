/*
 * Holds where an occupant sat and how occupant protection behaved: seat row, seat, other location,
 * protection system use and availability, air bag deployment, ejection and extrication codes. Each
 * setter stores its code and then raises the shared ValuesEntered flag when the trimmed value is
 * not empty, so callers can test one flag to see whether this section holds any data. No code
 * setter ever drops the flag back to false; only assigning ValuesEntered itself resets it. All
 * codes start as string.Empty.
 */
using System;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [Serializable]
    public class CrashPersonOccupant : CrashObject
    {
        /// <summary>
        /// False until a code setter sees non-blank input. Example: OccupantSeatCode = " " keeps it
        /// false, OccupantSeatCode = "1" sets it true, and a later "" leaves it true.
        /// </summary>
        private bool _valuesEntered;
        private string _seatRowCode = string.Empty;
        private string _seatCode = string.Empty;
        private string _otherLocationCode = string.Empty;
        private string _protectSystemUseCode = string.Empty;
        private string _protectionSystemAvailCode = string.Empty;
        private string _airBagDeployCode = string.Empty;
        private string _ejectionCode = string.Empty;
        private string _extricatedCode = string.Empty;

        public bool ValuesEntered
        {
            get
            {
                return _valuesEntered;
            }
            set
            {
                _valuesEntered = value;
            }
        }
        public string OccupantSeatRowCode
        {
            get
            {
                return _seatRowCode;
            }
            set
            {
                _seatRowCode = value;
                // The value is stored before Trim runs, so assigning null keeps null in the field
                // and then throws NullReferenceException; use string.Empty to clear a code. Every
                // code setter in this class uses the same order.
                if (_seatRowCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantSeatCode
        {
            get
            {
                return _seatCode;
            }
            set
            {
                _seatCode = value;
                if (_seatCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantOtherLocationCode
        {
            get
            {
                return _otherLocationCode;
            }
            set
            {
                _otherLocationCode = value;
                if (_otherLocationCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantProtectSysUseCode
        {
            get
            {
                return _protectSystemUseCode;
            }
            set
            {
                _protectSystemUseCode = value;
                if (_protectSystemUseCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantProtSysAvailCode
        {
            get
            {
                return _protectionSystemAvailCode;
            }
            set
            {
                _protectionSystemAvailCode = value;
                if (_protectionSystemAvailCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantAirBagDeployCode
        {
            get
            {
                return _airBagDeployCode;
            }
            set
            {
                _airBagDeployCode = value;
                if (_airBagDeployCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantEjectionCode
        {
            get
            {
                return _ejectionCode;
            }
            set
            {
                _ejectionCode = value;
                if (_ejectionCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        public string OccupantExtricatedCode
        {
            get
            {
                return _extricatedCode;
            }
            set
            {
                _extricatedCode = value;
                if (_extricatedCode.Trim() != string.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

    }
}
