/*
 * Keeps 46 string fields in memory and converts them to and from one fixed-width text record of
 * 269 characters. Each property setter cuts its value to the field's width and then, depending on
 * AutoTrimFields, either trims it or pads it with spaces. Parallel switch tables map a field
 * number to its name, width, starting offset and property. tRecBuffer walks field numbers 0 to 45
 * through them: its getter pads each value to its width and joins them, and its setter slices an
 * incoming string in the same order and writes each slice back through the property. tClearRec,
 * tClone and the AutoTrimFields setter all assign through these same paths, so the tables, the
 * setter widths and the record length must stay in step.
 */
using System;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// Field number n starts at the sum of the widths of fields 0 to n-1; for example field 2 starts at
/// 7 + 20 = 27, and field 45 starts at 268 with width 1, which gives the 269-character total.
/// </summary>
[Serializable]
    public class MSGXALocalVehQryString : IDisposable, IZalveroCommonObject
    {
        #region Private Data Fields

        /// <summary>
        /// Becomes true on the first Dispose call and stays true.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Total record width; it equals the sum of all 46 widths in tFieldLength, and the
        /// tRecBuffer getter pads a shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 269;
        /// <summary>
        /// tRecBuffer and tClearRec loop over field numbers 0 to this value minus 1, so it must
        /// match the number of cases in each switch table.
        /// </summary>
        private int _fieldCount = 46;
        /// <summary>
        /// Backing stores start empty rather than padded because field initializers bypass the
        /// setters; the tRecBuffer getter still pads them, so a new instance serializes to 269
        /// spaces.
        /// </summary>
        private string _qvID = string.Empty;
        private string _qvXARegion = string.Empty;
        private string _qvXAAgencyFromID = string.Empty;
        private string _qvXARefID = string.Empty;
        private string _qvStateCorrelationID = string.Empty;
        private string _qvRegPlateType = string.Empty;
        private string _qvVehicleYearFrom = string.Empty;
        private string _qvVehicleYearTo = string.Empty;
        private string _qvVehicleVIN = string.Empty;
        private string _qvVehicleMake = string.Empty;
        private string _qvVehicleStyle = string.Empty;
        private string _qvVehicleColor = string.Empty;
        private string _qvVehicleModel = string.Empty;
        private string _qvVehicleRegState = string.Empty;
        private string _qvVehicleRegNumber = string.Empty;
        private string _qvVehicleRegMatchType = string.Empty;
        private string _qvBoatHullSN = string.Empty;
        private string _qvBoatMake = string.Empty;
        private string _qvBoatHullMaterial = string.Empty;
        private string _qvBoatLength = string.Empty;
        private string _qvBoatOAN = string.Empty;
        private string _qvBoatBrand = string.Empty;
        private string _qvBoatHullShape = string.Empty;
        private string _qvBoatCat = string.Empty;
        private string _qvBoatCGDocNum = string.Empty;
        private string _qvBoatType = string.Empty;
        private string _qvBoatPropulsion = string.Empty;
        private string _qvBoatEPDAmount = string.Empty;
        private string _qvBoatEPD = string.Empty;
        private string _qvSearchFromDate = string.Empty;
        private string _qvSearchToDate = string.Empty;
        private string _qvSearchCallsYN = string.Empty;
        private string _qvSearchIncidentsYN = string.Empty;
        private string _qvSearchArrestsYN = string.Empty;
        private string _qvSearchFIYN = string.Empty;
        private string _qvSearchWarrantsYN = string.Empty;
        private string _qvSearchROYN = string.Empty;
        private string _qvSearchCitationYN = string.Empty;
        private string _qvSearchAccidentsYN = string.Empty;
        private string _qvSearchPTicketYN = string.Empty;
        private string _qvSearchDecalsYN = string.Empty;
        private string _qvSearchTroop = string.Empty;
        private string _qvSearchBarrack = string.Empty;
        private string _qvSearchNMS3YN = string.Empty;
        private string _qvSearchRecordsYN = string.Empty;
        private string _qvMatchBlankYN = string.Empty;

		/// <summary>
		/// Holds the string being parsed by the tRecBuffer setter; GetField reads consecutive
		/// slices from it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField will read, or -1 once the input is
		/// used up or a slice has failed; after that, GetField returns an empty string for every
		/// remaining field.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates the record during a tRecBuffer read; PrepAddToRecord resets it at the start
		/// of each read.
		/// </summary>
		private string _recordToBuild;

        #endregion

        #region Public Properties

        /// <summary>
        /// When true, setters store values trimmed and unpadded; when false, they store values
        /// padded with spaces to the field width.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The flag is set first, so reassigning the record to itself re-runs every field
                // through the setters under the new mode. For example, a 10-wide field stored as
                // "AB" plus eight spaces becomes "AB" once trimming is switched on, and becomes
                // padded again when it is switched off.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Defaults to false, so fields are stored padded unless a caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Passed to GetRecord as the minimum length of the record built by the tRecBuffer getter.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        ///	<summary>
        ///	Gets/sets the entire record.
        ///	</summary>
        public string tRecBuffer
        {
            // Builds the record from scratch on every read, so the result reflects the current
            // field values.
            get
            {
                // Clears the buffer left by any earlier read; without this the new fields would be
                // appended to the old record.
                PrepAddToRecord();

                // Fields are appended in field-number order, which matches the offsets listed in
                // tFieldStartPosition.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding to the field width keeps each field at its fixed offset. Setters
                        // already cut values to this width, so each piece is exactly that long and
                        // the pieces add up to 269; for example, a qvID of "AB" becomes "AB" plus
                        // five spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // GetRecord pads a short result to 269 characters and returns a longer one
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and resets the read position to the first character. A null or
                // short input is not rejected here; it shows up as empty slices from GetField.
                PrepGetField(value);

                // Fields are read in the same order the getter writes them, so each slice comes
                // from that field's own offset.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the field's setter, so it is trimmed or padded
                        // according to AutoTrimFields. If the input ends partway through a field,
                        // that field and every later one are set to empty: a 100-character input
                        // fills fields 0 to 7 (85 characters) but clears the 17-wide field 8
                        // onward, because that slice would end at 102. Characters past position
                        // 269 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }

            }
        }

        ///	<summary>
        ///	Record ID
        ///	</summary>
        public string qvID
        {
            get
            {
                return _qvID;
            }
            set
            {
                // Field 0, at offset 0 with width 7. A longer value is cut to its first 7
                // characters as they stand, without trimming even when AutoTrimFields is on; a
                // shorter one goes through GetAutoTrimmedField. Because value.Length is read
                // first, assigning null throws before anything is stored.
                if (value.Length > 7)
                {
                    _qvID = value.Substring(0, 7);
                }
                else
                {
                    // With AutoTrimFields off, "AB" is stored as "AB" plus five spaces; with it
                    // on, " AB " is stored as "AB".
                    _qvID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        ///	<summary>
        ///	XARegion for this transaction
        ///	</summary>
        public string qvXARegion
        {
            get
            {
                return _qvXARegion;
            }
            set
            {
                // Field 1, at offset 7 with width 20; the same cut-or-normalize rule as qvID
                // applies.
                if (value.Length > 20)
                {
                    _qvXARegion = value.Substring(0, 20);
                }
                else
                {
                    _qvXARegion = GetAutoTrimmedField(value, 20);
                }
            }
        }

        ///	<summary>
        ///	AgencyId of Requesting Agency
        ///	</summary>
        public string qvXAAgencyFromID
        {
            get
            {
                return _qvXAAgencyFromID;
            }
            set
            {
                // Field 2, at offset 27 with width 20.
                if (value.Length > 20)
                {
                    _qvXAAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _qvXAAgencyFromID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        ///	<summary>
        ///	XARef - a unique transaction ID.
        ///	The external system that builds this string should attempt to
        ///	assemble a 10 position string that can store unique, sequentially
        ///	assigned values.
        ///	</summary>
        public string qvXARefID
        {
            get
            {
                return _qvXARefID;
            }
            set
            {
                // Field 3, at offset 47 with width 10; an 11-character value loses its last
                // character.
                if (value.Length > 10)
                {
                    _qvXARefID = value.Substring(0, 10);
                }
                else
                {
                    _qvXARefID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        ///	<summary>
        ///	Correlation ID of Query
        ///	</summary>
        public string qvStateCorrelationID
        {
            get
            {
                return _qvStateCorrelationID;
            }
            set
            {
                // Field 4, at offset 57 with width 10.
                if (value.Length > 10)
                {
                    _qvStateCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    _qvStateCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        ///	<summary>
        ///	Registration Plate Type
        ///	</summary>
        public string qvRegPlateType
        {
            get
            {
                return _qvRegPlateType;
            }
            set
            {
                // Field 5, at offset 67 with width 10.
                if (value.Length > 10)
                {
                    _qvRegPlateType = value.Substring(0, 10);
                }
                else
                {
                    _qvRegPlateType = GetAutoTrimmedField(value, 10);
                }
            }
        }

        ///	<summary>
        ///	Model Year From, 4 positions
        ///	</summary>
        public string qvVehicleYearFrom
        {
            get
            {
                return _qvVehicleYearFrom;
            }
            set
            {
                // Field 6, at offset 77 with width 4. The value is cut but not checked as a
                // number, so "12345" is stored as "1234".
                if (value.Length > 4)
                {
                    _qvVehicleYearFrom = value.Substring(0, 4);
                }
                else
                {
                    _qvVehicleYearFrom = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        ///	Model Year To, 4 positions
        ///	</summary>
        public string qvVehicleYearTo
        {
            get
            {
                return _qvVehicleYearTo;
            }
            set
            {
                // Field 7, at offset 81 with width 4; it is stored independently of
                // qvVehicleYearFrom.
                if (value.Length > 4)
                {
                    _qvVehicleYearTo = value.Substring(0, 4);
                }
                else
                {
                    _qvVehicleYearTo = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        ///	Vehicle Identification Number
        ///	</summary>
        public string qvVehicleVIN
        {
            get
            {
                return _qvVehicleVIN;
            }
            set
            {
                // Field 8, at offset 85 with width 17; an 18-character value keeps its first 17
                // characters.
                if (value.Length > 17)
                {
                    _qvVehicleVIN = value.Substring(0, 17);
                }
                else
                {
                    _qvVehicleVIN = GetAutoTrimmedField(value, 17);
                }
            }
        }

        ///	<summary>
        ///	Field Designator of Vehicle Make
        ///	</summary>
        public string qvVehicleMake
        {
            get
            {
                return _qvVehicleMake;
            }
            set
            {
                // Field 9, at offset 102 with width 4.
                if (value.Length > 4)
                {
                    _qvVehicleMake = value.Substring(0, 4);
                }
                else
                {
                    _qvVehicleMake = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        ///	Field Designator of Vehicle Body Style
        ///	</summary>
        public string qvVehicleStyle
        {
            get
            {
                return _qvVehicleStyle;
            }
            set
            {
                // Field 10, at offset 106 with width 2.
                if (value.Length > 2)
                {
                    _qvVehicleStyle = value.Substring(0, 2);
                }
                else
                {
                    _qvVehicleStyle = GetAutoTrimmedField(value, 2);
                }
            }
        }

        ///	<summary>
        ///	Field Designator of Vehicle Primary Color
        ///	</summary>
        public string qvVehicleColor
        {
            get
            {
                return _qvVehicleColor;
            }
            set
            {
                // Field 11, at offset 108 with width 3.
                if (value.Length > 3)
                {
                    _qvVehicleColor = value.Substring(0, 3);
                }
                else
                {
                    _qvVehicleColor = GetAutoTrimmedField(value, 3);
                }
            }
        }

        ///	<summary>
        ///	Plain-Text Description of Vehicle Model
        ///	</summary>
        public string qvVehicleModel
        {
            get
            {
                return _qvVehicleModel;
            }
            set
            {
                // Field 12, at offset 111 with width 30, the widest field in the record.
                if (value.Length > 30)
                {
                    _qvVehicleModel = value.Substring(0, 30);
                }
                else
                {
                    _qvVehicleModel = GetAutoTrimmedField(value, 30);
                }
            }
        }

        ///	<summary>
        ///	Registration Jurisdiction, 2 Position Alpha code
        ///	</summary>
        public string qvVehicleRegState
        {
            get
            {
                return _qvVehicleRegState;
            }
            set
            {
                // Field 13, at offset 141 with width 2.
                if (value.Length > 2)
                {
                    _qvVehicleRegState = value.Substring(0, 2);
                }
                else
                {
                    _qvVehicleRegState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        ///	<summary>
        ///	Registration License Plate or Tag Number
        ///	</summary>
        public string qvVehicleRegNumber
        {
            get
            {
                return _qvVehicleRegNumber;
            }
            set
            {
                // Field 14, at offset 143 with width 12.
                if (value.Length > 12)
                {
                    _qvVehicleRegNumber = value.Substring(0, 12);
                }
                else
                {
                    _qvVehicleRegNumber = GetAutoTrimmedField(value, 12);
                }
            }
        }

        ///	<summary>
        ///	Type of match for Registration, valid codes are 
        ///	"E" = Exact Match
        ///	"L" = Like Match
        ///	"P" = Phonetic Match.
        ///	Exact Match is default if not supplied.
        ///	</summary>
        public string qvVehicleRegMatchType
        {
            get
            {
                return _qvVehicleRegMatchType;
            }
            set
            {
                // Field 15, at offset 155 with width 1; any single character is stored unchecked,
                // and only the length is enforced.
                if (value.Length > 1)
                {
                    _qvVehicleRegMatchType = value.Substring(0, 1);
                }
                else
                {
                    _qvVehicleRegMatchType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        ///	Watercraft Hull Serial Number
        ///	</summary>
        public string qvBoatHullSN
        {
            get
            {
                return _qvBoatHullSN;
            }
            set
            {
                // Field 16, at offset 156 with width 20.
                if (value.Length > 20)
                {
                    _qvBoatHullSN = value.Substring(0, 20);
                }
                else
                {
                    _qvBoatHullSN = GetAutoTrimmedField(value, 20);
                }
            }
        }

        ///	<summary>
        ///	Field Designator of Watercraft Make
        ///	</summary>
        public string qvBoatMake
        {
            get
            {
                return _qvBoatMake;
            }
            set
            {
                // Field 17, at offset 176 with width 4.
                if (value.Length > 4)
                {
                    _qvBoatMake = value.Substring(0, 4);
                }
                else
                {
                    _qvBoatMake = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        ///	Field Designator of Watercraft Hull Material
        ///	</summary>
        public string qvBoatHullMaterial
        {
            get
            {
                return _qvBoatHullMaterial;
            }
            set
            {
                // Field 18, at offset 180 with width 2.
                if (value.Length > 2)
                {
                    _qvBoatHullMaterial = value.Substring(0, 2);
                }
                else
                {
                    _qvBoatHullMaterial = GetAutoTrimmedField(value, 2);
                }
            }
        }

        ///	<summary>
        /// qvBoatLength:		Field Designator of Watercraft Hull Length Overall
        ///	</summary>
        public string qvBoatLength
        {
            get
            {
                return _qvBoatLength;
            }
            set
            {
                // Field 19, at offset 182 with width 4; the length is kept as text and is not
                // parsed.
                if (value.Length > 4)
                {
                    _qvBoatLength = value.Substring(0, 4);
                }
                else
                {
                    _qvBoatLength = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        /// qvBoatOAN:		Field Designator of Watercraft Outboard Motor Serial Number
        ///	</summary>
        public string qvBoatOAN
        {
            get
            {
                return _qvBoatOAN;
            }
            set
            {
                // Field 20, at offset 186 with width 20.
                if (value.Length > 20)
                {
                    _qvBoatOAN = value.Substring(0, 20);
                }
                else
                {
                    _qvBoatOAN = GetAutoTrimmedField(value, 20);
                }
            }
        }

        ///	<summary>
        /// qvBoatBrand:		Field Designator of Watercraft Brand Name
        ///	</summary>
        public string qvBoatBrand
        {
            get
            {
                return _qvBoatBrand;
            }
            set
            {
                // Field 21, at offset 206 with width 4.
                if (value.Length > 4)
                {
                    _qvBoatBrand = value.Substring(0, 4);
                }
                else
                {
                    _qvBoatBrand = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        /// qvBoatHullShape:	Field Designator of Watercraft Hull Shape
        ///	</summary>
        public string qvBoatHullShape
        {
            get
            {
                return _qvBoatHullShape;
            }
            set
            {
                // Field 22, at offset 210 with width 2.
                if (value.Length > 2)
                {
                    _qvBoatHullShape = value.Substring(0, 2);
                }
                else
                {
                    _qvBoatHullShape = GetAutoTrimmedField(value, 2);
                }
            }
        }

        ///	<summary>
        /// qvBoatCat:			Field Designator of Watercraft Category
        ///	</summary>
        public string qvBoatCat
        {
            get
            {
                return _qvBoatCat;
            }
            set
            {
                // Field 23, at offset 212 with width 2.
                if (value.Length > 2)
                {
                    _qvBoatCat = value.Substring(0, 2);
                }
                else
                {
                    _qvBoatCat = GetAutoTrimmedField(value, 2);
                }
            }
        }

        ///	<summary>
        /// qvBoatCGDocNum:	Watercraft US Coast Guard Document Number
        ///	</summary>
        public string qvBoatCGDocNum
        {
            get
            {
                return _qvBoatCGDocNum;
            }
            set
            {
                // Field 24, at offset 214 with width 10.
                if (value.Length > 10)
                {
                    _qvBoatCGDocNum = value.Substring(0, 10);
                }
                else
                {
                    _qvBoatCGDocNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        ///	<summary>
        /// qvBoatType:			Field Designator of Watercraft Type
        ///	</summary>
        public string qvBoatType
        {
            get
            {
                return _qvBoatType;
            }
            set
            {
                // Field 25, at offset 224 with width 3.
                if (value.Length > 3)
                {
                    _qvBoatType = value.Substring(0, 3);
                }
                else
                {
                    _qvBoatType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        ///	<summary>
        /// qvBoatPropulsion:	Field Designator for Watercraft Propulsion Type
        ///	</summary>
        public string qvBoatPropulsion
        {
            get
            {
                return _qvBoatPropulsion;
            }
            set
            {
                // Field 26, at offset 227 with width 2.
                if (value.Length > 2)
                {
                    _qvBoatPropulsion = value.Substring(0, 2);
                }
                else
                {
                    _qvBoatPropulsion = GetAutoTrimmedField(value, 2);
                }
            }
        }

        ///	<summary>
        /// qvBoatEPDAmount:	Watercraft Engine Power Displacement Amount
        ///	</summary>
        public string qvBoatEPDAmount
        {
            get
            {
                return _qvBoatEPDAmount;
            }
            set
            {
                // Field 27, at offset 229 with width 4. It is stored as text, so "12.5" fits but
                // "125.5" is cut to "125.".
                if (value.Length > 4)
                {
                    _qvBoatEPDAmount = value.Substring(0, 4);
                }
                else
                {
                    _qvBoatEPDAmount = GetAutoTrimmedField(value, 4);
                }
            }
        }

        ///	<summary>
        /// qvBoatEPD:			Field Designator of Watercraft Engine Power
        /// Displacement
        ///	</summary>
        public string qvBoatEPD
        {
            get
            {
                return _qvBoatEPD;
            }
            set
            {
                // Field 28, at offset 233 with width 1.
                if (value.Length > 1)
                {
                    _qvBoatEPD = value.Substring(0, 1);
                }
                else
                {
                    _qvBoatEPD = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Search period from date - CCYYMMDD.
        ///	</summary>
        public string qvSearchFromDate
        {
            get
            {
                return _qvSearchFromDate;
            }
            set
            {
                // Field 29, at offset 234 with width 8. The date is cut, not validated, so a
                // 10-character value keeps only its first 8 characters.
                if (value.Length > 8)
                {
                    _qvSearchFromDate = value.Substring(0, 8);
                }
                else
                {
                    _qvSearchFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        ///	<summary>
        /// Search period to date - CCYYMMDD.
        ///	</summary>
        public string qvSearchToDate
        {
            get
            {
                return _qvSearchToDate;
            }
            set
            {
                // Field 30, at offset 242 with width 8; it is stored independently of
                // qvSearchFromDate.
                if (value.Length > 8)
                {
                    _qvSearchToDate = value.Substring(0, 8);
                }
                else
                {
                    _qvSearchToDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Calls
        ///	</summary>
        public string qvSearchCallsYN
        {
            get
            {
                return _qvSearchCallsYN;
            }
            set
            {
                // Field 31, at offset 250 with width 1. Fields 31 to 40 are ten consecutive
                // one-character flags at offsets 250 to 259. Any character is accepted, so "Yes"
                // is stored as "Y" and "No" as "N".
                if (value.Length > 1)
                {
                    _qvSearchCallsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchCallsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Incident Reports
        ///	</summary>
        public string qvSearchIncidentsYN
        {
            get
            {
                return _qvSearchIncidentsYN;
            }
            set
            {
                // Field 32, at offset 251.
                if (value.Length > 1)
                {
                    _qvSearchIncidentsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchIncidentsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Arrest Reports
        ///	</summary>
        public string qvSearchArrestsYN
        {
            get
            {
                return _qvSearchArrestsYN;
            }
            set
            {
                // Field 33, at offset 252.
                if (value.Length > 1)
                {
                    _qvSearchArrestsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchArrestsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Field Interview Reports
        ///	</summary>
        public string qvSearchFIYN
        {
            get
            {
                return _qvSearchFIYN;
            }
            set
            {
                // Field 34, at offset 253.
                if (value.Length > 1)
                {
                    _qvSearchFIYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchFIYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Warrant lookups
        ///	</summary>
        public string qvSearchWarrantsYN
        {
            get
            {
                return _qvSearchWarrantsYN;
            }
            set
            {
                // Field 35, at offset 254.
                if (value.Length > 1)
                {
                    _qvSearchWarrantsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchWarrantsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Registered Offenders
        ///	</summary>
        public string qvSearchROYN
        {
            get
            {
                return _qvSearchROYN;
            }
            set
            {
                // Field 36, at offset 255.
                if (value.Length > 1)
                {
                    _qvSearchROYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchROYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// State Citation records
        ///	</summary>
        public string qvSearchCitationYN
        {
            get
            {
                return _qvSearchCitationYN;
            }
            set
            {
                // Field 37, at offset 256.
                if (value.Length > 1)
                {
                    _qvSearchCitationYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchCitationYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// State Accident Records
        ///	</summary>
        public string qvSearchAccidentsYN
        {
            get
            {
                return _qvSearchAccidentsYN;
            }
            set
            {
                // Field 38, at offset 257.
                if (value.Length > 1)
                {
                    _qvSearchAccidentsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchAccidentsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// State Parking Tickets
        ///	</summary>
        public string qvSearchPTicketYN
        {
            get
            {
                return _qvSearchPTicketYN;
            }
            set
            {
                // Field 39, at offset 258.
                if (value.Length > 1)
                {
                    _qvSearchPTicketYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchPTicketYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// State Decals
        ///	</summary>
        public string qvSearchDecalsYN
        {
            get
            {
                return _qvSearchDecalsYN;
            }
            set
            {
                // Field 40, at offset 259, the last of the ten flag fields.
                if (value.Length > 1)
                {
                    _qvSearchDecalsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchDecalsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// value if blank will be all - Troop to be used with Barrack to
        /// restrict history to query results matching Troop.
        ///	</summary>
        public string qvSearchTroop
        {
            get
            {
                return _qvSearchTroop;
            }
            set
            {
                // Field 41, at offset 260 with width 3. A blank value is stored as an empty string
                // with AutoTrimFields on, and as three spaces with it off.
                if (value.Length > 3)
                {
                    _qvSearchTroop = value.Substring(0, 3);
                }
                else
                {
                    _qvSearchTroop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        ///	<summary>
        /// Barrack to be used to restrict history to query results matching
        /// Barrack entered.
        ///	</summary>
        public string qvSearchBarrack
        {
            get
            {
                return _qvSearchBarrack;
            }
            set
            {
                // Field 42, at offset 263 with width 3.
                if (value.Length > 3)
                {
                    _qvSearchBarrack = value.Substring(0, 3);
                }
                else
                {
                    _qvSearchBarrack = GetAutoTrimmedField(value, 3);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// State NMS3 log
        ///	</summary>
        public string qvSearchNMS3YN
        {
            get
            {
                return _qvSearchNMS3YN;
            }
            set
            {
                // Field 43, at offset 266 with width 1.
                if (value.Length > 1)
                {
                    _qvSearchNMS3YN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchNMS3YN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag
        /// Location Records
        ///	</summary>
        public string qvSearchRecordsYN
        {
            get
            {
                return _qvSearchRecordsYN;
            }
            set
            {
                // Field 44, at offset 267 with width 1.
                if (value.Length > 1)
                {
                    _qvSearchRecordsYN = value.Substring(0, 1);
                }
                else
                {
                    _qvSearchRecordsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        ///	<summary>
        /// Y or N flag to allow search and match on blanks
        /// </summary>
        public string qvMatchBlankYN
        {
            get
            {
                return _qvMatchBlankYN;
            }
            set
            {
                // Field 45, at offset 268 with width 1, the last character of the 269-character
                // record.
                if (value.Length > 1)
                {
                    _qvMatchBlankYN = value.Substring(0, 1);
                }
                else
                {
                    _qvMatchBlankYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        #endregion

        #region Core Functions

        ///	<summary>
        ///	implement IDisposable.
        ///	</summary>
        public void Dispose()
        {
            // Dispose(true) only sets the _disposed flag; no other state is released, and the
            // fields stay readable afterwards.
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes state; later calls find the flag already set and return.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        ///	<summary>
        ///	Returns the name of the field identified by fieldNumber.
        ///	</summary>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0 to 45 match no case and return this empty string.
            string result = string.Empty;

            // Each name is the property's own name, so tFieldByName reverses this mapping exactly.
            switch (fieldNumber)
            {
                case 0:
                    result = "qvID";
                    break;
                case 1:
                    result = "qvXARegion";
                    break;
                case 2:
                    result = "qvXAAgencyFromID";
                    break;
                case 3:
                    result = "qvXARefID";
                    break;
                case 4:
                    result = "qvStateCorrelationID";
                    break;
                case 5:
                    result = "qvRegPlateType";
                    break;
                case 6:
                    result = "qvVehicleYearFrom";
                    break;
                case 7:
                    result = "qvVehicleYearTo";
                    break;
                case 8:
                    result = "qvVehicleVIN";
                    break;
                case 9:
                    result = "qvVehicleMake";
                    break;
                case 10:
                    result = "qvVehicleStyle";
                    break;
                case 11:
                    result = "qvVehicleColor";
                    break;
                case 12:
                    result = "qvVehicleModel";
                    break;
                case 13:
                    result = "qvVehicleRegState";
                    break;
                case 14:
                    result = "qvVehicleRegNumber";
                    break;
                case 15:
                    result = "qvVehicleRegMatchType";
                    break;
                case 16:
                    result = "qvBoatHullSN";
                    break;
                case 17:
                    result = "qvBoatMake";
                    break;
                case 18:
                    result = "qvBoatHullMaterial";
                    break;
                case 19:
                    result = "qvBoatLength";
                    break;
                case 20:
                    result = "qvBoatOAN";
                    break;
                case 21:
                    result = "qvBoatBrand";
                    break;
                case 22:
                    result = "qvBoatHullShape";
                    break;
                case 23:
                    result = "qvBoatCat";
                    break;
                case 24:
                    result = "qvBoatCGDocNum";
                    break;
                case 25:
                    result = "qvBoatType";
                    break;
                case 26:
                    result = "qvBoatPropulsion";
                    break;
                case 27:
                    result = "qvBoatEPDAmount";
                    break;
                case 28:
                    result = "qvBoatEPD";
                    break;
                case 29:
                    result = "qvSearchFromDate";
                    break;
                case 30:
                    result = "qvSearchToDate";
                    break;
                case 31:
                    result = "qvSearchCallsYN";
                    break;
                case 32:
                    result = "qvSearchIncidentsYN";
                    break;
                case 33:
                    result = "qvSearchArrestsYN";
                    break;
                case 34:
                    result = "qvSearchFIYN";
                    break;
                case 35:
                    result = "qvSearchWarrantsYN";
                    break;
                case 36:
                    result = "qvSearchROYN";
                    break;
                case 37:
                    result = "qvSearchCitationYN";
                    break;
                case 38:
                    result = "qvSearchAccidentsYN";
                    break;
                case 39:
                    result = "qvSearchPTicketYN";
                    break;
                case 40:
                    result = "qvSearchDecalsYN";
                    break;
                case 41:
                    result = "qvSearchTroop";
                    break;
                case 42:
                    result = "qvSearchBarrack";
                    break;
                case 43:
                    result = "qvSearchNMS3YN";
                    break;
                case 44:
                    result = "qvSearchRecordsYN";
                    break;
                case 45:
                    result = "qvMatchBlankYN";
                    break;
            }
            return result;
        }

        ///	<summary>
        ///	Returns the number of the field named fieldName, or -1 if there is none.
        ///	</summary>
        public short tFieldByName(string fieldName)
        {
            // Stays -1 for any name not listed, including one that differs only in letter case,
            // because a string switch compares exactly.
            short result = -1;

            switch (fieldName)
            {
                case "qvID":
                    result = 0;
                    break;
                case "qvXARegion":
                    result = 1;
                    break;
                case "qvXAAgencyFromID":
                    result = 2;
                    break;
                case "qvXARefID":
                    result = 3;
                    break;
                case "qvStateCorrelationID":
                    result = 4;
                    break;
                case "qvRegPlateType":
                    result = 5;
                    break;
                case "qvVehicleYearFrom":
                    result = 6;
                    break;
                case "qvVehicleYearTo":
                    result = 7;
                    break;
                case "qvVehicleVIN":
                    result = 8;
                    break;
                case "qvVehicleMake":
                    result = 9;
                    break;
                case "qvVehicleStyle":
                    result = 10;
                    break;
                case "qvVehicleColor":
                    result = 11;
                    break;
                case "qvVehicleModel":
                    result = 12;
                    break;
                case "qvVehicleRegState":
                    result = 13;
                    break;
                case "qvVehicleRegNumber":
                    result = 14;
                    break;
                case "qvVehicleRegMatchType":
                    result = 15;
                    break;
                case "qvBoatHullSN":
                    result = 16;
                    break;
                case "qvBoatMake":
                    result = 17;
                    break;
                case "qvBoatHullMaterial":
                    result = 18;
                    break;
                case "qvBoatLength":
                    result = 19;
                    break;
                case "qvBoatOAN":
                    result = 20;
                    break;
                case "qvBoatBrand":
                    result = 21;
                    break;
                case "qvBoatHullShape":
                    result = 22;
                    break;
                case "qvBoatCat":
                    result = 23;
                    break;
                case "qvBoatCGDocNum":
                    result = 24;
                    break;
                case "qvBoatType":
                    result = 25;
                    break;
                case "qvBoatPropulsion":
                    result = 26;
                    break;
                case "qvBoatEPDAmount":
                    result = 27;
                    break;
                case "qvBoatEPD":
                    result = 28;
                    break;
                case "qvSearchFromDate":
                    result = 29;
                    break;
                case "qvSearchToDate":
                    result = 30;
                    break;
                case "qvSearchCallsYN":
                    result = 31;
                    break;
                case "qvSearchIncidentsYN":
                    result = 32;
                    break;
                case "qvSearchArrestsYN":
                    result = 33;
                    break;
                case "qvSearchFIYN":
                    result = 34;
                    break;
                case "qvSearchWarrantsYN":
                    result = 35;
                    break;
                case "qvSearchROYN":
                    result = 36;
                    break;
                case "qvSearchCitationYN":
                    result = 37;
                    break;
                case "qvSearchAccidentsYN":
                    result = 38;
                    break;
                case "qvSearchPTicketYN":
                    result = 39;
                    break;
                case "qvSearchDecalsYN":
                    result = 40;
                    break;
                case "qvSearchTroop":
                    result = 41;
                    break;
                case "qvSearchBarrack":
                    result = 42;
                    break;
                case "qvSearchNMS3YN":
                    result = 43;
                    break;
                case "qvSearchRecordsYN":
                    result = 44;
                    break;
                case "qvMatchBlankYN":
                    result = 45;
                    break;
            }

            return result;
        }

        ///	<summary>
        ///	Returns the defined starting byte position for the string field identified by fieldNumber.
        ///	</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Stays 0 for a number outside 0 to 45.
            short result = 0;

            // Offsets are zero-based, and each equals the previous offset plus the previous
            // field's width; for example, field 12 starts at 108 + 3 = 111. tRecBuffer does not
            // read this table but lays the fields out the same way.
            switch (fieldNumber)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = 7;
                    break;
                case 2:
                    result = 27;
                    break;
                case 3:
                    result = 47;
                    break;
                case 4:
                    result = 57;
                    break;
                case 5:
                    result = 67;
                    break;
                case 6:
                    result = 77;
                    break;
                case 7:
                    result = 81;
                    break;
                case 8:
                    result = 85;
                    break;
                case 9:
                    result = 102;
                    break;
                case 10:
                    result = 106;
                    break;
                case 11:
                    result = 108;
                    break;
                case 12:
                    result = 111;
                    break;
                case 13:
                    result = 141;
                    break;
                case 14:
                    result = 143;
                    break;
                case 15:
                    result = 155;
                    break;
                case 16:
                    result = 156;
                    break;
                case 17:
                    result = 176;
                    break;
                case 18:
                    result = 180;
                    break;
                case 19:
                    result = 182;
                    break;
                case 20:
                    result = 186;
                    break;
                case 21:
                    result = 206;
                    break;
                case 22:
                    result = 210;
                    break;
                case 23:
                    result = 212;
                    break;
                case 24:
                    result = 214;
                    break;
                case 25:
                    result = 224;
                    break;
                case 26:
                    result = 227;
                    break;
                case 27:
                    result = 229;
                    break;
                case 28:
                    result = 233;
                    break;
                case 29:
                    result = 234;
                    break;
                case 30:
                    result = 242;
                    break;
                case 31:
                    result = 250;
                    break;
                case 32:
                    result = 251;
                    break;
                case 33:
                    result = 252;
                    break;
                case 34:
                    result = 253;
                    break;
                case 35:
                    result = 254;
                    break;
                case 36:
                    result = 255;
                    break;
                case 37:
                    result = 256;
                    break;
                case 38:
                    result = 257;
                    break;
                case 39:
                    result = 258;
                    break;
                case 40:
                    result = 259;
                    break;
                case 41:
                    result = 260;
                    break;
                case 42:
                    result = 263;
                    break;
                case 43:
                    result = 266;
                    break;
                case 44:
                    result = 267;
                    break;
                case 45:
                    result = 268;
                    break;
            }
            return result;
        }

        ///	<summary>
        ///	Returns the defined length for the string field identified by fieldNumber.
        ///	</summary>
        public short tFieldLength(short fieldNumber)
        {
            // Stays 0 for a number outside 0 to 45.
            short result = 0;

            // Each width must equal the cut width in the matching property setter. tRecBuffer pads
            // and slices by these values, so a different width would shift every later field.
            switch (fieldNumber)
            {
                case 0:
                    result = 7;
                    break;
                case 1:
                    result = 20;
                    break;
                case 2:
                    result = 20;
                    break;
                case 3:
                    result = 10;
                    break;
                case 4:
                    result = 10;
                    break;
                case 5:
                    result = 10;
                    break;
                case 6:
                    result = 4;
                    break;
                case 7:
                    result = 4;
                    break;
                case 8:
                    result = 17;
                    break;
                case 9:
                    result = 4;
                    break;
                case 10:
                    result = 2;
                    break;
                case 11:
                    result = 3;
                    break;
                case 12:
                    result = 30;
                    break;
                case 13:
                    result = 2;
                    break;
                case 14:
                    result = 12;
                    break;
                case 15:
                    result = 1;
                    break;
                case 16:
                    result = 20;
                    break;
                case 17:
                    result = 4;
                    break;
                case 18:
                    result = 2;
                    break;
                case 19:
                    result = 4;
                    break;
                case 20:
                    result = 20;
                    break;
                case 21:
                    result = 4;
                    break;
                case 22:
                    result = 2;
                    break;
                case 23:
                    result = 2;
                    break;
                case 24:
                    result = 10;
                    break;
                case 25:
                    result = 3;
                    break;
                case 26:
                    result = 2;
                    break;
                case 27:
                    result = 4;
                    break;
                case 28:
                    result = 1;
                    break;
                case 29:
                    result = 8;
                    break;
                case 30:
                    result = 8;
                    break;
                case 31:
                    result = 1;
                    break;
                case 32:
                    result = 1;
                    break;
                case 33:
                    result = 1;
                    break;
                case 34:
                    result = 1;
                    break;
                case 35:
                    result = 1;
                    break;
                case 36:
                    result = 1;
                    break;
                case 37:
                    result = 1;
                    break;
                case 38:
                    result = 1;
                    break;
                case 39:
                    result = 1;
                    break;
                case 40:
                    result = 1;
                    break;
                case 41:
                    result = 3;
                    break;
                case 42:
                    result = 3;
                    break;
                case 43:
                    result = 1;
                    break;
                case 44:
                    result = 1;
                    break;
                case 45:
                    result = 1;
                    break;
            }
            return result;
        }

        ///	<summary>
        ///	Returns the value of the field identified by fieldNumber.
        ///	</summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Numbers outside 0 to 45 return an empty string.
            string result = string.Empty;

            // Reads through the properties, so the result is the stored form: padded to width when
            // AutoTrimFields is off, trimmed when it is on.
            switch (fieldNumber)
            {
                case 0:
                    result = qvID;
                    break;
                case 1:
                    result = qvXARegion;
                    break;
                case 2:
                    result = qvXAAgencyFromID;
                    break;
                case 3:
                    result = qvXARefID;
                    break;
                case 4:
                    result = qvStateCorrelationID;
                    break;
                case 5:
                    result = qvRegPlateType;
                    break;
                case 6:
                    result = qvVehicleYearFrom;
                    break;
                case 7:
                    result = qvVehicleYearTo;
                    break;
                case 8:
                    result = qvVehicleVIN;
                    break;
                case 9:
                    result = qvVehicleMake;
                    break;
                case 10:
                    result = qvVehicleStyle;
                    break;
                case 11:
                    result = qvVehicleColor;
                    break;
                case 12:
                    result = qvVehicleModel;
                    break;
                case 13:
                    result = qvVehicleRegState;
                    break;
                case 14:
                    result = qvVehicleRegNumber;
                    break;
                case 15:
                    result = qvVehicleRegMatchType;
                    break;
                case 16:
                    result = qvBoatHullSN;
                    break;
                case 17:
                    result = qvBoatMake;
                    break;
                case 18:
                    result = qvBoatHullMaterial;
                    break;
                case 19:
                    result = qvBoatLength;
                    break;
                case 20:
                    result = qvBoatOAN;
                    break;
                case 21:
                    result = qvBoatBrand;
                    break;
                case 22:
                    result = qvBoatHullShape;
                    break;
                case 23:
                    result = qvBoatCat;
                    break;
                case 24:
                    result = qvBoatCGDocNum;
                    break;
                case 25:
                    result = qvBoatType;
                    break;
                case 26:
                    result = qvBoatPropulsion;
                    break;
                case 27:
                    result = qvBoatEPDAmount;
                    break;
                case 28:
                    result = qvBoatEPD;
                    break;
                case 29:
                    result = qvSearchFromDate;
                    break;
                case 30:
                    result = qvSearchToDate;
                    break;
                case 31:
                    result = qvSearchCallsYN;
                    break;
                case 32:
                    result = qvSearchIncidentsYN;
                    break;
                case 33:
                    result = qvSearchArrestsYN;
                    break;
                case 34:
                    result = qvSearchFIYN;
                    break;
                case 35:
                    result = qvSearchWarrantsYN;
                    break;
                case 36:
                    result = qvSearchROYN;
                    break;
                case 37:
                    result = qvSearchCitationYN;
                    break;
                case 38:
                    result = qvSearchAccidentsYN;
                    break;
                case 39:
                    result = qvSearchPTicketYN;
                    break;
                case 40:
                    result = qvSearchDecalsYN;
                    break;
                case 41:
                    result = qvSearchTroop;
                    break;
                case 42:
                    result = qvSearchBarrack;
                    break;
                case 43:
                    result = qvSearchNMS3YN;
                    break;
                case 44:
                    result = qvSearchRecordsYN;
                    break;
                case 45:
                    result = qvMatchBlankYN;
                    break;
            }
            return result;
        }

        ///	<summary>
        ///	Sets the fieldvalue for fieldNumber as supplied.
        ///	</summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Numbers outside 0 to 45 are ignored; known ones go through the property setter,
            // which cuts the value and then trims or pads it.
            switch (fieldNumber)
            {
                case 0:
                    qvID = fieldValue;
                    break;
                case 1:
                    qvXARegion = fieldValue;
                    break;
                case 2:
                    qvXAAgencyFromID = fieldValue;
                    break;
                case 3:
                    qvXARefID = fieldValue;
                    break;
                case 4:
                    qvStateCorrelationID = fieldValue;
                    break;
                case 5:
                    qvRegPlateType = fieldValue;
                    break;
                case 6:
                    qvVehicleYearFrom = fieldValue;
                    break;
                case 7:
                    qvVehicleYearTo = fieldValue;
                    break;
                case 8:
                    qvVehicleVIN = fieldValue;
                    break;
                case 9:
                    qvVehicleMake = fieldValue;
                    break;
                case 10:
                    qvVehicleStyle = fieldValue;
                    break;
                case 11:
                    qvVehicleColor = fieldValue;
                    break;
                case 12:
                    qvVehicleModel = fieldValue;
                    break;
                case 13:
                    qvVehicleRegState = fieldValue;
                    break;
                case 14:
                    qvVehicleRegNumber = fieldValue;
                    break;
                case 15:
                    qvVehicleRegMatchType = fieldValue;
                    break;
                case 16:
                    qvBoatHullSN = fieldValue;
                    break;
                case 17:
                    qvBoatMake = fieldValue;
                    break;
                case 18:
                    qvBoatHullMaterial = fieldValue;
                    break;
                case 19:
                    qvBoatLength = fieldValue;
                    break;
                case 20:
                    qvBoatOAN = fieldValue;
                    break;
                case 21:
                    qvBoatBrand = fieldValue;
                    break;
                case 22:
                    qvBoatHullShape = fieldValue;
                    break;
                case 23:
                    qvBoatCat = fieldValue;
                    break;
                case 24:
                    qvBoatCGDocNum = fieldValue;
                    break;
                case 25:
                    qvBoatType = fieldValue;
                    break;
                case 26:
                    qvBoatPropulsion = fieldValue;
                    break;
                case 27:
                    qvBoatEPDAmount = fieldValue;
                    break;
                case 28:
                    qvBoatEPD = fieldValue;
                    break;
                case 29:
                    qvSearchFromDate = fieldValue;
                    break;
                case 30:
                    qvSearchToDate = fieldValue;
                    break;
                case 31:
                    qvSearchCallsYN = fieldValue;
                    break;
                case 32:
                    qvSearchIncidentsYN = fieldValue;
                    break;
                case 33:
                    qvSearchArrestsYN = fieldValue;
                    break;
                case 34:
                    qvSearchFIYN = fieldValue;
                    break;
                case 35:
                    qvSearchWarrantsYN = fieldValue;
                    break;
                case 36:
                    qvSearchROYN = fieldValue;
                    break;
                case 37:
                    qvSearchCitationYN = fieldValue;
                    break;
                case 38:
                    qvSearchAccidentsYN = fieldValue;
                    break;
                case 39:
                    qvSearchPTicketYN = fieldValue;
                    break;
                case 40:
                    qvSearchDecalsYN = fieldValue;
                    break;
                case 41:
                    qvSearchTroop = fieldValue;
                    break;
                case 42:
                    qvSearchBarrack = fieldValue;
                    break;
                case 43:
                    qvSearchNMS3YN = fieldValue;
                    break;
                case 44:
                    qvSearchRecordsYN = fieldValue;
                    break;
                case 45:
                    qvMatchBlankYN = fieldValue;
                    break;
            }
        }

        ///	<summary>
        ///	Clears all fields of the record.
        ///	</summary>
        public void tClearRec()
        {
            // Each field is set to empty through its setter. With AutoTrimFields off, every field
            // becomes spaces of its width (qvID becomes seven spaces); with it on, each becomes an
            // empty string.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        ///	<summary>
        ///	Clones the record.
        ///	</summary>
        public void tClone(object sourceRecObj)
        {
            // Any exception while reading or parsing the source leaves this record cleared instead
            // of reaching the caller.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only, so a same-named class from another
                    // namespace passes this test; reading this type's property from it then throws
                    // and ends in the catch block.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by round-tripping the source's 269-character record, so the
                        // copied values are normalized under this instance's AutoTrimFields
                        // setting rather than the source's.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // With an empty record the first slice fails in GetField, and every field
                        // is then set to empty.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Called only for values no longer than fieldLength. Trim mode strips whitespace from both
        /// ends and does not pad, so "  AB " is stored as "AB"; otherwise "AB" with width 4 is
        /// stored as "AB  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the AddToRecord calls of each build; otherwise the new fields would be
        /// appended after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece. Zero or less appends it unchanged, which is how
        /// the tRecBuffer getter calls it after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Positions here are one-based, while tFieldStartPosition is zero-based; GetField
        /// subtracts 1 when slicing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances, or with a fieldLength of zero or
        /// less returns everything that remains. For example, at position 8 with width 20 it
        /// returns the characters at indexes 7 to 26 and moves to position 28.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try
            {
                // A position of -1 means the input is used up or a slice failed, so an empty
                // string is returned without reading.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After the last field of a 269-character input the position is 270, past
                        // the end, so it is marked used up. An input that ends exactly on a field
                        // boundary also stops here, without an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A variable-length request takes the whole remainder, so nothing is left
                        // for later calls.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the input is null or too short for the requested width;
                // the partial field is discarded and reading stops.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads the built record up to smallestLength but never shortens it. For example, a
        /// 200-character build with smallestLength 269 gains 69 spaces, while a 300-character build
        /// is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring keeps all of them.
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }

            return result;
        }

        #endregion

    }
}
