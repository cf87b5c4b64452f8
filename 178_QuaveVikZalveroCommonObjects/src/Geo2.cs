/*
 * Holds the twenty-two text fields of one fixed-width record and keeps each at its width from
 * tFieldLength. Every setter cuts a longer value to that width. A value that fits goes through
 * GetAutoTrimmedField, which trims it when AutoTrimFields is set and otherwise pads it with spaces
 * on the right. The tRecBuffer getter reads these properties in index order through tGetFieldValue
 * to build the record. Its setter cuts a record into slices with GetField and writes each one back
 * through tSetFieldValue, so every slice passes through the same width rule again.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class Geo2
    {
    
        #region Private Variables

        /// <summary>
        /// Total record width, equal to the sum of the twenty-two widths in tFieldLength (3 + 25 +
        /// 4 + ... + 51 = 216). tRecBuffer passes it to GetRecord as the least length of a built
        /// record, so changing a field width means changing this total too.
        /// </summary>
        private Int16 _fixedRecordLength = 216;
        /// <summary>
        /// Must match the cases 0 to 21 in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because tRecBuffer and tClearRec loop from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 22;
        
        /// <summary>
        /// Backing fields start empty rather than padded, so a getter returns an empty string until
        /// its setter runs; tRecBuffer still pads each value to its width when it builds the
        /// record.
        /// </summary>
        private string _jurisdiction = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _iStreetName = string.Empty;
        private string _iStreetSuf = string.Empty;
        private string _crosses = string.Empty;
        private string _iCrosses = string.Empty;
        private string _latitude = string.Empty;
        private string _longitude = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedInSystem = string.Empty;
        private string _createdInSystem = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _iStreetPreDir = string.Empty;
        private string _iStreetPostDir = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// AutoTrimFields starts false, so values set after construction are padded to their width
        /// unless the caller turns trimming on.
        /// </summary>
        public Geo2()
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Field 0, three characters at position 0; the same setter pattern repeats for every
        /// property below with only the width changed.
        /// </summary>
        public string Jurisdiction
        {
            get { return this._jurisdiction; }
            set
            {
                // A value longer than the width is cut without trimming, even when AutoTrimFields
                // is set, so " ABCD" becomes " AB" with its leading space kept. A null value
                // throws here because Length is read before anything else, and tSetFieldValue
                // passes values straight into this setter.
                if (value.Length > 3)
                {
                    this._jurisdiction = value.Substring(0, 3);
                }
                else
                {
                    // For a value of three characters or fewer with AutoTrimFields false, "AB" is
                    // stored as "AB " and an empty string as three spaces. With it true, "AB"
                    // stays "AB" and " A " becomes "A".
                    this._jurisdiction = GetAutoTrimmedField(value, 3);
                }
            }
        }


        /// <summary>
        /// Field 1, 25 characters starting at position 3, directly after the three-character
        /// Jurisdiction.
        /// </summary>
        public string StreetName
        {
            get { return this._streetName; }
            set
            {
                if (value.Length > 25)
                {
                    this._streetName = value.Substring(0, 25);
                }
                else
                {
                    this._streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }


        public string StreetSuf
        {
            get { return this._streetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    this._streetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }


        /// <summary>
        /// Field 3 has the same 25-character width as StreetName and starts at position 32, after
        /// the four characters of StreetSuf.
        /// </summary>
        public string iStreetName
        {
            get { return this._iStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    this._iStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._iStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }


        public string iStreetSuf
        {
            get { return this._iStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    this._iStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._iStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }


        public string Crosses
        {
            get { return this._crosses; }
            set
            {
                if (value.Length > 6)
                {
                    this._crosses = value.Substring(0, 6);
                }
                else
                {
                    this._crosses = GetAutoTrimmedField(value, 6);
                }
            }
        }


        public string iCrosses
        {
            get { return this._iCrosses; }
            set
            {
                if (value.Length > 6)
                {
                    this._iCrosses = value.Substring(0, 6);
                }
                else
                {
                    this._iCrosses = GetAutoTrimmedField(value, 6);
                }
            }
        }


        /// <summary>
        /// Latitude and Longitude are kept as text, 20 characters each at positions 73 and 93; the
        /// setters check only length, not whether the text holds a number.
        /// </summary>
        public string Latitude
        {
            get { return this._latitude; }
            set
            {
                if (value.Length > 20)
                {
                    this._latitude = value.Substring(0, 20);
                }
                else
                {
                    this._latitude = GetAutoTrimmedField(value, 20);
                }
            }
        }


        public string Longitude
        {
            get { return this._longitude; }
            set
            {
                if (value.Length > 20)
                {
                    this._longitude = value.Substring(0, 20);
                }
                else
                {
                    this._longitude = GetAutoTrimmedField(value, 20);
                }
            }
        }


        /// <summary>
        /// Dates and times are plain text of 8 and 4 characters with no format check, so a
        /// ten-character value keeps only its first eight characters.
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        /// <summary>
        /// ModifiedID and CreatedID are seven characters each, at positions 125 and 150.
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string ModifiedInSystem
        {
            get { return this._modifiedInSystem; }
            set
            {
                if (value.Length > 3)
                {
                    this._modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    this._modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }


        public string CreatedInSystem
        {
            get { return this._createdInSystem; }
            set
            {
                if (value.Length > 3)
                {
                    this._createdInSystem = value.Substring(0, 3);
                }
                else
                {
                    this._createdInSystem = GetAutoTrimmedField(value, 3);
                }
            }
        }


        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }


        public string StreetPreDir
        {
            get { return this._streetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }


        public string StreetPostDir
        {
            get { return this._streetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }


        public string iStreetPreDir
        {
            get { return this._iStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._iStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._iStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }


        public string iStreetPostDir
        {
            get { return this._iStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._iStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._iStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }


        /// <summary>
        /// Field 21, the last 51 characters, from position 165 to the record end at 216; tClearRec
        /// and tRecBuffer handle it like any other field, so whatever text it holds goes into and
        /// out of the record unchanged apart from the width rule.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 51)
                {
                    this._filler = value.Substring(0, 51);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 51);
                }
            }
        }

        #endregion

    }
}
