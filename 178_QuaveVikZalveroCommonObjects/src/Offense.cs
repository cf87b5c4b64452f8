/*
 * Maps one offense record to and from a 663-character fixed-width line split into 102 string
 * fields, each stored through a property setter that cuts it to its width and then trims or
 * right-pads it according to AutoTrimFields. The tRecBuffer getter walks indexes 0 to 101, pads
 * each value from tGetFieldValue to its tFieldLength width and joins them with PrepAddToRecord,
 * AddToRecord and GetRecord. Its setter resets a shared cursor with PrepGetField and slices the
 * text in the same order with GetField, passing each slice to tSetFieldValue. The index tables
 * must match the property widths, because parsing depends only on field order and width.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
	[Serializable]
	public class Offense : IDisposable, IZalveroCommonObject {
#region Private Members
        /// <summary>
        /// Total width of a serialized record. It equals Filler's offset 644 plus its width 19, so
        /// the widths in tFieldLength add up to exactly this value. GetRecord pads a shorter built
        /// record up to this length but returns a longer one unchanged.
        /// </summary>
        private short _fixedRecordLength = 663;
        /// <summary>
        /// Number of fields. It bounds every loop over indexes 0 to 101 in tRecBuffer and
        /// tClearRec. tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue
        /// and tSetFieldValue each have exactly this many cases, so adding a field means raising
        /// this count and extending all six switches together.
        /// </summary>
        private int _fieldCount = 102;
        /// <summary>
        /// Set by Dispose(bool). A second call finds it already true and changes nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, property setters trim values that fit their width instead of right-padding
        /// them. It defaults to false, so a new instance pads every value it is given to full
        /// width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing stores for the record fields, declared in the same order as their indexes in the
        /// field tables. Each starts empty, and every later assignment goes through its property
        /// setter, so a stored value never exceeds that field's width.
        /// </summary>
        private string _casenum = string.Empty;
        private string _seq = string.Empty;
        private string _ibRcode = string.Empty;
        private string _courtComplaintCode = string.Empty;
        private string _chapter = string.Empty;
        private string _section = string.Empty;
        private string _chapSecSeq = string.Empty;
        private string _desc = string.Empty;
        private string _felonyMisdomenor = string.Empty;
        private string _attemptedCompleted = string.Empty;
        private string _activity1 = string.Empty;
        private string _activity2 = string.Empty;
        private string _activity3 = string.Empty;
        private string _weaponForce1 = string.Empty;
        private string _weaponForce2 = string.Empty;
        private string _weaponForce3 = string.Empty;
        private string _suspectedUsing1 = string.Empty;
        private string _suspectedUsing2 = string.Empty;
        private string _suspectedUsing3 = string.Empty;
        private string _aggrAssaultHomicide1 = string.Empty;
        private string _aggrAssaultHomicide2 = string.Empty;
        private string _justifiableHomicide = string.Empty;
        private string _locationType = string.Empty;
        private string _numOfPremisesEntered = string.Empty;
        private string _methodOfEntry = string.Empty;
        private string _siteNum = string.Empty;
        private string _location = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _jur = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _zone = string.Empty;
        private string _includeOnComplaint = string.Empty;
        private string _createdInArrest = string.Empty;
        private string _bias1 = string.Empty;
        private string _bias2 = string.Empty;
        private string _mO1 = string.Empty;
        private string _mO2 = string.Empty;
        private string _mO3 = string.Empty;
        private string _mO4 = string.Empty;
        private string _gambling = string.Empty;
        private string _gang = string.Empty;
        private string _domestic = string.Empty;
        private string _offenseOccurDate = string.Empty;
        private string _offenseOccurTime = string.Empty;
        private string _createdById = string.Empty;
        private string _intersectStreetNum = string.Empty;
        private string _intersectStreetName = string.Empty;
        private string _intersectStreetSuf = string.Empty;
        private string _intersectStreetApt = string.Empty;
        private string _citationRefNum = string.Empty;
        private string _citationRefOffSeqNum = string.Empty;
        private string _offenseFine = string.Empty;
        private string _expungedYN = string.Empty;
        private string _ibRdirty = string.Empty;
        private string _cleary = string.Empty;
        private string _abandonedYN = string.Empty;
        private string _stalkingYN = string.Empty;
        private string _offenseClass = string.Empty;
        private string _latitude = string.Empty;
        private string _longitude = string.Empty;
        private string _offenseDegree = string.Empty;
        private string _cleryMostSeriousYN = string.Empty;
        private string _referToCase = string.Empty;
        private string _referToSeq = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _bailSetWithOtherChargesYN = string.Empty;
        private string _noCrimeEventCode = string.Empty;
        private string _methodOfOperation1 = string.Empty;
        private string _methodOfOperation2 = string.Empty;
        private string _methodOfOperation3 = string.Empty;
        private string _methodOfOperation4 = string.Empty;
        private string _methodOfOperation5 = string.Empty;
        private string _directionUsed1 = string.Empty;
        private string _directionUsed2 = string.Empty;
        private string _entryForMV = string.Empty;
        private string _entryForBE1 = string.Empty;
        private string _entryForBE2 = string.Empty;
        private string _offenseID = string.Empty;
        private string _trafficCourtCode = string.Empty;
        private string _intersectStreetPreDir = string.Empty;
        private string _intersectStreetPostDir = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _cargoTheftYN = string.Empty;
        private string _chargingAgencyID = string.Empty;
        private string _mentalHealth = string.Empty;
        private string _adminSubpoenas = string.Empty;
        private string _drugTaskForce = string.Empty;
        private string _crimeOutsideOfAgency = string.Empty;
        private string _expungedDate = string.Empty;
        private string _biasDescription = string.Empty;
        private string _filler = string.Empty;
#endregion //Private Members

#region Public Properties
        /// <summary>
        /// Switches trimming for all fields at once. The setter applies the new rule to values
        /// already stored, not only to later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Reading and writing the buffer is a deliberate round trip. The getter pads every
                // stored value to full width, and the setter slices the 663 characters and sends
                // each slice back through the property setters under the new mode. With trimming
                // turned on, a Seq stored as "7" plus two spaces becomes "7"; with trimming turned
                // off, a stored "7" comes back as "7" plus two spaces.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only field count from _fieldCount. Loops stop at tFieldCount - 1, which is index
        /// 101.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Read-only record width from _fixedRecordLength. The tRecBuffer getter passes it to
        /// GetRecord as the minimum length of the built record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Serializes and parses the whole record as one fixed-width line. Fields appear in index
        /// order and each occupies exactly tFieldLength characters, so the getter yields 663
        /// characters and the setter expects the same layout.
        /// </summary>
        public string tRecBuffer
		{
            get
			{
            string recordToReturn = string.Empty;
            // Clears _recordToBuild, which is instance state shared with AddToRecord and
            // GetRecord. Without this reset, each read would append to the text left by the
            // previous read.
            PrepAddToRecord();
			// Walks indexes 0 to 101 in order. Each field's position in the output comes only from
			// this order and the widths of the fields before it; tFieldStartPosition is not
			// consulted.
			for (var i = 0; i <= (tFieldCount - 1); i++)
			{
					// Every name tFieldName returns for indexes 0 to 101 differs from VarPortion,
					// so each field here takes this padded branch.
					if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
					{
					// Stored values are at most their width, so PadRight only fills them out: a
					// Seq of "7" becomes three characters. The -1 tells AddToRecord to append the
					// already full-width value without padding it again.
					AddToRecord(tGetFieldValue(Convert.ToInt16(i)).PadRight(tFieldLength(Convert.ToInt16(i))), -1);
					}
					else
					if(tFieldName(Convert.ToInt16(i)) == "VarPortion")
					{
					AddToRecord(tGetFieldValue(Convert.ToInt16(i)), -1);
					}
				}
            // GetRecord pads the result to 663 if it is shorter. Because every field was padded to
            // its width, the joined text is already exactly 663 characters, or 663 spaces on a
            // fresh instance.
            recordToReturn = GetRecord(tFixedRecLen);
            return recordToReturn;
			}
            set
			{
            // Stores the incoming text and puts the read cursor at position 1, which is one-based.
            // A null value is accepted here; the first GetField call then fails inside its try
            // block, and every field receives an empty string.
            PrepGetField(value);
            // Reads fields in the same index order the getter writes them, so a record can
            // round-trip. Each GetField call consumes tFieldLength characters and advances the
            // shared cursor, and characters past offset 662 are never read.
            for (var i = 0; i <= (tFieldCount - 1); i++)
			{
				if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
					{
                        // Each slice goes through tSetFieldValue and so through the property
                        // setter, which pads or trims it. If the text runs out, the field that
                        // crosses the end and every later field get an empty string. For a
                        // 30-character input, Casenum, Seq and IBRcode are read from offsets 0, 20
                        // and 23. CourtComplaintCode needs offsets 26 to 50, so Substring throws
                        // and fields 3 to 101 all become empty.
                        tSetFieldValue(Convert.ToInt16(i), GetField(tFieldLength(Convert.ToInt16(i))));
					   }
				   else
					if(tFieldName(Convert.ToInt16(i)) == "VarPortion")
					 {
					  tSetFieldValue(Convert.ToInt16(i), GetField(-1));
					 }
			}
		}
        }
        /// <summary>
        /// Field 0, 20 characters at offsets 0 to 19, the first slice taken when tRecBuffer is
        /// parsed.
        /// </summary>
        public string Casenum
        {
            get { return _casenum; }
            set
            {
                // Input that is too long is cut to the width without trimming, even when
                // AutoTrimFields is on: three letters followed by 22 spaces become three letters
                // and 17 spaces. A null value throws NullReferenceException here, as in every
                // property setter.
                if (value.Length > 20)
                {
                    _casenum = value.Substring(0, 20);
                }
                else
                {
                    // Values that fit go through GetAutoTrimmedField. With trimming off, "A1"
                    // gains 18 trailing spaces; with it on, " A1 " is stored as "A1".
                    _casenum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, three characters at offsets 20 to 22, right after Casenum. With trimming off,
        /// "5" is stored as "5" plus two spaces, and "1234" is cut to "123".
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 2, three characters at offsets 23 to 25. Longer input keeps its first three
        /// characters; shorter input is padded or trimmed by GetAutoTrimmedField.
        /// </summary>
        public string IBRcode
        {
            get { return _ibRcode; }
            set
            {
                if (value.Length > 3)
                {
                    _ibRcode = value.Substring(0, 3);
                }
                else
                {
                    _ibRcode = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 3, 25 characters at offsets 26 to 50. Parsing reads it only when the input holds
        /// at least 51 characters; otherwise it and all later fields become empty.
        /// </summary>
        public string CourtComplaintCode
        {
            get { return _courtComplaintCode; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 4, ten characters at offsets 51 to 60. An 11-character value loses its last
        /// character, and a 4-character value gains six trailing spaces when trimming is off.
        /// </summary>
        public string Chapter
        {
            get { return _chapter; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter = value.Substring(0, 10);
                }
                else
                {
                    _chapter = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 5, 20 characters at offsets 61 to 80, the same width and cutting rule as Casenum.
        /// </summary>
        public string Section
        {
            get { return _section; }
            set
            {
                if (value.Length > 20)
                {
                    _section = value.Substring(0, 20);
                }
                else
                {
                    _section = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 6, three characters at offsets 81 to 83. With AutoTrimFields on, " 2 " is stored
        /// as "2" and written back as "2" plus two spaces, so the digit moves to the first column.
        /// </summary>
        public string ChapSecSeq
        {
            get { return _chapSecSeq; }
            set
            {
                if (value.Length > 3)
                {
                    _chapSecSeq = value.Substring(0, 3);
                }
                else
                {
                    _chapSecSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 7, the widest at 75 characters, offsets 84 to 158. An 80-character value keeps its
        /// first 75. Trailing spaces inside those 75 are kept even with trimming on, because
        /// cutting skips GetAutoTrimmedField.
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set
            {
                if (value.Length > 75)
                {
                    _desc = value.Substring(0, 75);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 75);
                }
            }
        }

        /// <summary>
        /// Field 8, one character at offset 159. Longer input keeps only its first character, so
        /// "FEL" becomes "F". An empty value becomes one space when trimming is off.
        /// </summary>
        public string FelonyMisdomenor
        {
            get { return _felonyMisdomenor; }
            set
            {
                if (value.Length > 1)
                {
                    _felonyMisdomenor = value.Substring(0, 1);
                }
                else
                {
                    _felonyMisdomenor = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 9, one character at offset 160, with the same one-character cutting rule.
        /// </summary>
        public string AttemptedCompleted
        {
            get { return _attemptedCompleted; }
            set
            {
                if (value.Length > 1)
                {
                    _attemptedCompleted = value.Substring(0, 1);
                }
                else
                {
                    _attemptedCompleted = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 10, one character at offset 161. Activity1 to Activity3 sit side by side at
        /// offsets 161 to 163.
        /// </summary>
        public string Activity1
        {
            get { return _activity1; }
            set
            {
                if (value.Length > 1)
                {
                    _activity1 = value.Substring(0, 1);
                }
                else
                {
                    _activity1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 11, one character at offset 162.
        /// </summary>
        public string Activity2
        {
            get { return _activity2; }
            set
            {
                if (value.Length > 1)
                {
                    _activity2 = value.Substring(0, 1);
                }
                else
                {
                    _activity2 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 12, one character at offset 163. It ends the run of one-character fields that
        /// starts at FelonyMisdomenor.
        /// </summary>
        public string Activity3
        {
            get { return _activity3; }
            set
            {
                if (value.Length > 1)
                {
                    _activity3 = value.Substring(0, 1);
                }
                else
                {
                    _activity3 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 13, three characters at offsets 164 to 166. WeaponForce1 to WeaponForce3 fill
        /// offsets 164 to 172 at three characters each.
        /// </summary>
        public string WeaponForce1
        {
            get { return _weaponForce1; }
            set
            {
                if (value.Length > 3)
                {
                    _weaponForce1 = value.Substring(0, 3);
                }
                else
                {
                    _weaponForce1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 14, three characters at offsets 167 to 169.
        /// </summary>
        public string WeaponForce2
        {
            get { return _weaponForce2; }
            set
            {
                if (value.Length > 3)
                {
                    _weaponForce2 = value.Substring(0, 3);
                }
                else
                {
                    _weaponForce2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 15, three characters at offsets 170 to 172.
        /// </summary>
        public string WeaponForce3
        {
            get { return _weaponForce3; }
            set
            {
                if (value.Length > 3)
                {
                    _weaponForce3 = value.Substring(0, 3);
                }
                else
                {
                    _weaponForce3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 16, two characters at offsets 173 to 174. The three SuspectedUsing fields take six
        /// characters in all, up to offset 178.
        /// </summary>
        public string SuspectedUsing1
        {
            get { return _suspectedUsing1; }
            set
            {
                if (value.Length > 2)
                {
                    _suspectedUsing1 = value.Substring(0, 2);
                }
                else
                {
                    _suspectedUsing1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 17, two characters at offsets 175 to 176.
        /// </summary>
        public string SuspectedUsing2
        {
            get { return _suspectedUsing2; }
            set
            {
                if (value.Length > 2)
                {
                    _suspectedUsing2 = value.Substring(0, 2);
                }
                else
                {
                    _suspectedUsing2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 18, two characters at offsets 177 to 178.
        /// </summary>
        public string SuspectedUsing3
        {
            get { return _suspectedUsing3; }
            set
            {
                if (value.Length > 2)
                {
                    _suspectedUsing3 = value.Substring(0, 2);
                }
                else
                {
                    _suspectedUsing3 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 19, two characters at offsets 179 to 180.
        /// </summary>
        public string AggrAssaultHomicide1
        {
            get { return _aggrAssaultHomicide1; }
            set
            {
                if (value.Length > 2)
                {
                    _aggrAssaultHomicide1 = value.Substring(0, 2);
                }
                else
                {
                    _aggrAssaultHomicide1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 20, two characters at offsets 181 to 182.
        /// </summary>
        public string AggrAssaultHomicide2
        {
            get { return _aggrAssaultHomicide2; }
            set
            {
                if (value.Length > 2)
                {
                    _aggrAssaultHomicide2 = value.Substring(0, 2);
                }
                else
                {
                    _aggrAssaultHomicide2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 21, two characters at offsets 183 to 184.
        /// </summary>
        public string JustifiableHomicide
        {
            get { return _justifiableHomicide; }
            set
            {
                if (value.Length > 2)
                {
                    _justifiableHomicide = value.Substring(0, 2);
                }
                else
                {
                    _justifiableHomicide = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 22, two characters at offsets 185 to 186.
        /// </summary>
        public string LocationType
        {
            get { return _locationType; }
            set
            {
                if (value.Length > 2)
                {
                    _locationType = value.Substring(0, 2);
                }
                else
                {
                    _locationType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 23, two characters at offsets 187 to 188, held as text like every field. With
        /// trimming off, "7" is stored as "7" plus one space, left-aligned rather than zero-filled,
        /// and "120" is cut to "12".
        /// </summary>
        public string NumOfPremisesEntered
        {
            get { return _numOfPremisesEntered; }
            set
            {
                if (value.Length > 2)
                {
                    _numOfPremisesEntered = value.Substring(0, 2);
                }
                else
                {
                    _numOfPremisesEntered = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 24, one character at offset 189.
        /// </summary>
        public string MethodOfEntry
        {
            get { return _methodOfEntry; }
            set
            {
                if (value.Length > 1)
                {
                    _methodOfEntry = value.Substring(0, 1);
                }
                else
                {
                    _methodOfEntry = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 25, ten characters at offsets 190 to 199.
        /// </summary>
        public string SiteNum
        {
            get { return _siteNum; }
            set
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 26, 45 characters at offsets 200 to 244.
        /// </summary>
        public string Location
        {
            get { return _location; }
            set
            {
                if (value.Length > 45)
                {
                    _location = value.Substring(0, 45);
                }
                else
                {
                    _location = GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Field 27, six characters at offsets 245 to 250. "1234567" is cut to "123456".
        /// </summary>
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 28, 25 characters at offsets 251 to 275.
        /// </summary>
        public string StreetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 29, four characters at offsets 276 to 279.
        /// </summary>
        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 30, five characters at offsets 280 to 284.
        /// </summary>
        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 31, three characters at offsets 285 to 287.
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 32, 25 characters at offsets 288 to 312.
        /// </summary>
        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 33, two characters at offsets 313 to 314.
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 34, ten characters at offsets 315 to 324. The format is not checked; the value is
        /// only cut or padded to width.
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 35, six characters at offsets 325 to 330.
        /// </summary>
        public string Zone
        {
            get { return _zone; }
            set
            {
                if (value.Length > 6)
                {
                    _zone = value.Substring(0, 6);
                }
                else
                {
                    _zone = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 36, one character at offset 331.
        /// </summary>
        public string IncludeOnComplaint
        {
            get { return _includeOnComplaint; }
            set
            {
                if (value.Length > 1)
                {
                    _includeOnComplaint = value.Substring(0, 1);
                }
                else
                {
                    _includeOnComplaint = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 37, one character at offset 332.
        /// </summary>
        public string CreatedInArrest
        {
            get { return _createdInArrest; }
            set
            {
                if (value.Length > 1)
                {
                    _createdInArrest = value.Substring(0, 1);
                }
                else
                {
                    _createdInArrest = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 38, two characters at offsets 333 to 334.
        /// </summary>
        public string Bias1
        {
            get { return _bias1; }
            set
            {
                if (value.Length > 2)
                {
                    _bias1 = value.Substring(0, 2);
                }
                else
                {
                    _bias1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 39, two characters at offsets 335 to 336.
        /// </summary>
        public string Bias2
        {
            get { return _bias2; }
            set
            {
                if (value.Length > 2)
                {
                    _bias2 = value.Substring(0, 2);
                }
                else
                {
                    _bias2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 40, three characters at offsets 337 to 339. MO1 to MO4 together fill offsets 337
        /// to 348.
        /// </summary>
        public string MO1
        {
            get { return _mO1; }
            set
            {
                if (value.Length > 3)
                {
                    _mO1 = value.Substring(0, 3);
                }
                else
                {
                    _mO1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 41, three characters at offsets 340 to 342.
        /// </summary>
        public string MO2
        {
            get { return _mO2; }
            set
            {
                if (value.Length > 3)
                {
                    _mO2 = value.Substring(0, 3);
                }
                else
                {
                    _mO2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 42, three characters at offsets 343 to 345.
        /// </summary>
        public string MO3
        {
            get { return _mO3; }
            set
            {
                if (value.Length > 3)
                {
                    _mO3 = value.Substring(0, 3);
                }
                else
                {
                    _mO3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 43, three characters at offsets 346 to 348.
        /// </summary>
        public string MO4
        {
            get { return _mO4; }
            set
            {
                if (value.Length > 3)
                {
                    _mO4 = value.Substring(0, 3);
                }
                else
                {
                    _mO4 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 44, one character at offset 349.
        /// </summary>
        public string Gambling
        {
            get { return _gambling; }
            set
            {
                if (value.Length > 1)
                {
                    _gambling = value.Substring(0, 1);
                }
                else
                {
                    _gambling = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 45, one character at offset 350.
        /// </summary>
        public string Gang
        {
            get { return _gang; }
            set
            {
                if (value.Length > 1)
                {
                    _gang = value.Substring(0, 1);
                }
                else
                {
                    _gang = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 46, one character at offset 351.
        /// </summary>
        public string Domestic
        {
            get { return _domestic; }
            set
            {
                if (value.Length > 1)
                {
                    _domestic = value.Substring(0, 1);
                }
                else
                {
                    _domestic = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 47, eight characters at offsets 352 to 359. It is stored as plain text with no
        /// date parsing, and a longer string keeps its first eight characters.
        /// </summary>
        public string OffenseOccurDate
        {
            get { return _offenseOccurDate; }
            set
            {
                if (value.Length > 8)
                {
                    _offenseOccurDate = value.Substring(0, 8);
                }
                else
                {
                    _offenseOccurDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 48, four characters at offsets 360 to 363, also plain text.
        /// </summary>
        public string OffenseOccurTime
        {
            get { return _offenseOccurTime; }
            set
            {
                if (value.Length > 4)
                {
                    _offenseOccurTime = value.Substring(0, 4);
                }
                else
                {
                    _offenseOccurTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 49, seven characters at offsets 364 to 370. It is separate from CreatedID, which
        /// is index 71 at offsets 527 to 533; the two names differ only in the case of the last
        /// letter.
        /// </summary>
        public string CreatedById
        {
            get { return _createdById; }
            set
            {
                if (value.Length > 7)
                {
                    _createdById = value.Substring(0, 7);
                }
                else
                {
                    _createdById = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 50, six characters at offsets 371 to 376, the same width as StreetNum.
        /// </summary>
        public string IntersectStreetNum
        {
            get { return _intersectStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _intersectStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _intersectStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 51, 25 characters at offsets 377 to 401.
        /// </summary>
        public string IntersectStreetName
        {
            get { return _intersectStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    _intersectStreetName = value.Substring(0, 25);
                }
                else
                {
                    _intersectStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 52, four characters at offsets 402 to 405.
        /// </summary>
        public string IntersectStreetSuf
        {
            get { return _intersectStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _intersectStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _intersectStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 53, five characters at offsets 406 to 410.
        /// </summary>
        public string IntersectStreetApt
        {
            get { return _intersectStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _intersectStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _intersectStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 54, 20 characters at offsets 411 to 430.
        /// </summary>
        public string CitationRefNum
        {
            get { return _citationRefNum; }
            set
            {
                if (value.Length > 20)
                {
                    _citationRefNum = value.Substring(0, 20);
                }
                else
                {
                    _citationRefNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 55, three characters at offsets 431 to 433.
        /// </summary>
        public string CitationRefOffSeqNum
        {
            get { return _citationRefOffSeqNum; }
            set
            {
                if (value.Length > 3)
                {
                    _citationRefOffSeqNum = value.Substring(0, 3);
                }
                else
                {
                    _citationRefOffSeqNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 56, ten characters at offsets 434 to 443. It is kept as text, so no numeric
        /// formatting or rounding applies: the 11-character "1234.567890" is cut to "1234.56789".
        /// </summary>
        public string OffenseFine
        {
            get { return _offenseFine; }
            set
            {
                if (value.Length > 10)
                {
                    _offenseFine = value.Substring(0, 10);
                }
                else
                {
                    _offenseFine = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 57, one character at offset 444.
        /// </summary>
        public string ExpungedYN
        {
            get { return _expungedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _expungedYN = value.Substring(0, 1);
                }
                else
                {
                    _expungedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 58, one character at offset 445. tGetFieldValue reads it as this.IBRdirty, which
        /// is the same property.
        /// </summary>
        public string IBRdirty
        {
            get { return _ibRdirty; }
            set
            {
                if (value.Length > 1)
                {
                    _ibRdirty = value.Substring(0, 1);
                }
                else
                {
                    _ibRdirty = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 59, one character at offset 446.
        /// </summary>
        public string Cleary
        {
            get { return _cleary; }
            set
            {
                if (value.Length > 1)
                {
                    _cleary = value.Substring(0, 1);
                }
                else
                {
                    _cleary = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 60, one character at offset 447.
        /// </summary>
        public string AbandonedYN
        {
            get { return _abandonedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _abandonedYN = value.Substring(0, 1);
                }
                else
                {
                    _abandonedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 61, one character at offset 448.
        /// </summary>
        public string StalkingYN
        {
            get { return _stalkingYN; }
            set
            {
                if (value.Length > 1)
                {
                    _stalkingYN = value.Substring(0, 1);
                }
                else
                {
                    _stalkingYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 62, one character at offset 449.
        /// </summary>
        public string OffenseClass
        {
            get { return _offenseClass; }
            set
            {
                if (value.Length > 1)
                {
                    _offenseClass = value.Substring(0, 1);
                }
                else
                {
                    _offenseClass = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 63, 20 characters at offsets 450 to 469. It is kept as text, so a longer
        /// coordinate loses its trailing digits instead of being rounded.
        /// </summary>
        public string Latitude
        {
            get { return _latitude; }
            set
            {
                if (value.Length > 20)
                {
                    _latitude = value.Substring(0, 20);
                }
                else
                {
                    _latitude = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 64, 20 characters at offsets 470 to 489, cut the same way as Latitude.
        /// </summary>
        public string Longitude
        {
            get { return _longitude; }
            set
            {
                if (value.Length > 20)
                {
                    _longitude = value.Substring(0, 20);
                }
                else
                {
                    _longitude = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 65, one character at offset 490.
        /// </summary>
        public string OffenseDegree
        {
            get { return _offenseDegree; }
            set
            {
                if (value.Length > 1)
                {
                    _offenseDegree = value.Substring(0, 1);
                }
                else
                {
                    _offenseDegree = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 66, one character at offset 491.
        /// </summary>
        public string CleryMostSeriousYN
        {
            get { return _cleryMostSeriousYN; }
            set
            {
                if (value.Length > 1)
                {
                    _cleryMostSeriousYN = value.Substring(0, 1);
                }
                else
                {
                    _cleryMostSeriousYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 67, 20 characters at offsets 492 to 511, the same width as Casenum.
        /// </summary>
        public string ReferToCase
        {
            get { return _referToCase; }
            set
            {
                if (value.Length > 20)
                {
                    _referToCase = value.Substring(0, 20);
                }
                else
                {
                    _referToCase = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 68, three characters at offsets 512 to 514, the same width as Seq.
        /// </summary>
        public string ReferToSeq
        {
            get { return _referToSeq; }
            set
            {
                if (value.Length > 3)
                {
                    _referToSeq = value.Substring(0, 3);
                }
                else
                {
                    _referToSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 69, eight characters at offsets 515 to 522.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 70, four characters at offsets 523 to 526.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 71, seven characters at offsets 527 to 533.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 72, eight characters at offsets 534 to 541.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 73, four characters at offsets 542 to 545.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 74, seven characters at offsets 546 to 552.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 75, one character at offset 553.
        /// </summary>
        public string BailSetWithOtherChargesYN
        {
            get { return _bailSetWithOtherChargesYN; }
            set
            {
                if (value.Length > 1)
                {
                    _bailSetWithOtherChargesYN = value.Substring(0, 1);
                }
                else
                {
                    _bailSetWithOtherChargesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 76, three characters at offsets 554 to 556.
        /// </summary>
        public string NoCrimeEventCode
        {
            get { return _noCrimeEventCode; }
            set
            {
                if (value.Length > 3)
                {
                    _noCrimeEventCode = value.Substring(0, 3);
                }
                else
                {
                    _noCrimeEventCode = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 77, two characters at offsets 557 to 558. MethodOfOperation1 to MethodOfOperation5
        /// fill offsets 557 to 566 at two characters each.
        /// </summary>
        public string MethodOfOperation1
        {
            get { return _methodOfOperation1; }
            set
            {
                if (value.Length > 2)
                {
                    _methodOfOperation1 = value.Substring(0, 2);
                }
                else
                {
                    _methodOfOperation1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 78, two characters at offsets 559 to 560.
        /// </summary>
        public string MethodOfOperation2
        {
            get { return _methodOfOperation2; }
            set
            {
                if (value.Length > 2)
                {
                    _methodOfOperation2 = value.Substring(0, 2);
                }
                else
                {
                    _methodOfOperation2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 79, two characters at offsets 561 to 562.
        /// </summary>
        public string MethodOfOperation3
        {
            get { return _methodOfOperation3; }
            set
            {
                if (value.Length > 2)
                {
                    _methodOfOperation3 = value.Substring(0, 2);
                }
                else
                {
                    _methodOfOperation3 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 80, two characters at offsets 563 to 564.
        /// </summary>
        public string MethodOfOperation4
        {
            get { return _methodOfOperation4; }
            set
            {
                if (value.Length > 2)
                {
                    _methodOfOperation4 = value.Substring(0, 2);
                }
                else
                {
                    _methodOfOperation4 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 81, two characters at offsets 565 to 566.
        /// </summary>
        public string MethodOfOperation5
        {
            get { return _methodOfOperation5; }
            set
            {
                if (value.Length > 2)
                {
                    _methodOfOperation5 = value.Substring(0, 2);
                }
                else
                {
                    _methodOfOperation5 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 82, one character at offset 567.
        /// </summary>
        public string DirectionUsed1
        {
            get { return _directionUsed1; }
            set
            {
                if (value.Length > 1)
                {
                    _directionUsed1 = value.Substring(0, 1);
                }
                else
                {
                    _directionUsed1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 83, one character at offset 568.
        /// </summary>
        public string DirectionUsed2
        {
            get { return _directionUsed2; }
            set
            {
                if (value.Length > 1)
                {
                    _directionUsed2 = value.Substring(0, 1);
                }
                else
                {
                    _directionUsed2 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 84, two characters at offsets 569 to 570.
        /// </summary>
        public string EntryForMV
        {
            get { return _entryForMV; }
            set
            {
                if (value.Length > 2)
                {
                    _entryForMV = value.Substring(0, 2);
                }
                else
                {
                    _entryForMV = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 85, one character at offset 571.
        /// </summary>
        public string EntryForBE1
        {
            get { return _entryForBE1; }
            set
            {
                if (value.Length > 1)
                {
                    _entryForBE1 = value.Substring(0, 1);
                }
                else
                {
                    _entryForBE1 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 86, one character at offset 572.
        /// </summary>
        public string EntryForBE2
        {
            get { return _entryForBE2; }
            set
            {
                if (value.Length > 1)
                {
                    _entryForBE2 = value.Substring(0, 1);
                }
                else
                {
                    _entryForBE2 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 87, 32 characters at offsets 573 to 604, the second widest field. A 36-character
        /// value loses its last four characters.
        /// </summary>
        public string OffenseID
        {
            get { return _offenseID; }
            set
            {
                if (value.Length > 32)
                {
                    _offenseID = value.Substring(0, 32);
                }
                else
                {
                    _offenseID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Field 88, four characters at offsets 605 to 608.
        /// </summary>
        public string TrafficCourtCode
        {
            get { return _trafficCourtCode; }
            set
            {
                if (value.Length > 4)
                {
                    _trafficCourtCode = value.Substring(0, 4);
                }
                else
                {
                    _trafficCourtCode = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 89, two characters at offsets 609 to 610. The record follows index order, so this
        /// field sits far from IntersectStreetName at offset 377.
        /// </summary>
        public string IntersectStreetPreDir
        {
            get { return _intersectStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _intersectStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _intersectStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 90, two characters at offsets 611 to 612.
        /// </summary>
        public string IntersectStreetPostDir
        {
            get { return _intersectStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _intersectStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _intersectStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 91, two characters at offsets 613 to 614. It is placed long after StreetName at
        /// offset 251, because the layout follows index order, not property grouping.
        /// </summary>
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 92, two characters at offsets 615 to 616.
        /// </summary>
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 93, one character at offset 617.
        /// </summary>
        public string CargoTheftYN
        {
            get { return _cargoTheftYN; }
            set
            {
                if (value.Length > 1)
                {
                    _cargoTheftYN = value.Substring(0, 1);
                }
                else
                {
                    _cargoTheftYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 94, ten characters at offsets 618 to 627.
        /// </summary>
        public string ChargingAgencyID
        {
            get { return _chargingAgencyID; }
            set
            {
                if (value.Length > 10)
                {
                    _chargingAgencyID = value.Substring(0, 10);
                }
                else
                {
                    _chargingAgencyID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 95, one character at offset 628.
        /// </summary>
        public string MentalHealth
        {
            get { return _mentalHealth; }
            set
            {
                if (value.Length > 1)
                {
                    _mentalHealth = value.Substring(0, 1);
                }
                else
                {
                    _mentalHealth = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 96, four characters at offsets 629 to 632.
        /// </summary>
        public string AdminSubpoenas
        {
            get { return _adminSubpoenas; }
            set
            {
                if (value.Length > 4)
                {
                    _adminSubpoenas = value.Substring(0, 4);
                }
                else
                {
                    _adminSubpoenas = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 97, one character at offset 633.
        /// </summary>
        public string DrugTaskForce
        {
            get { return _drugTaskForce; }
            set
            {
                if (value.Length > 1)
                {
                    _drugTaskForce = value.Substring(0, 1);
                }
                else
                {
                    _drugTaskForce = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 98, one character at offset 634.
        /// </summary>
        public string CrimeOutsideOfAgency
        {
            get { return _crimeOutsideOfAgency; }
            set
            {
                if (value.Length > 1)
                {
                    _crimeOutsideOfAgency = value.Substring(0, 1);
                }
                else
                {
                    _crimeOutsideOfAgency = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 99, eight characters at offsets 635 to 642.
        /// </summary>
        public string ExpungedDate
        {
            get { return _expungedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _expungedDate = value.Substring(0, 8);
                }
                else
                {
                    _expungedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 100, only one character wide at offset 643, so "Text" is stored as "T".
        /// </summary>
        public string BiasDescription
        {
            get { return _biasDescription; }
            set
            {
                if (value.Length > 1)
                {
                    _biasDescription = value.Substring(0, 1);
                }
                else
                {
                    _biasDescription = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 101, the last, 19 characters at offsets 644 to 662; its end is why the record is
        /// 663 long. Parsing reads it like any other field, so whatever is in those positions of
        /// the input is kept.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 19)
                {
                    _filler = value.Substring(0, 19);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 19);
                }
            }
        }
#endregion //Public Properties



#region Public Functions
        /// <summary>
        /// All fields start as empty strings and AutoTrimFields as false, so each property reads as
        /// empty until assigned, while tRecBuffer already yields 663 spaces.
        /// </summary>
        public Offense()
        {
            //*************************************************************************************
            //Function      Name:  New
            //
            //Description:  Performs any initialization of a new instance.
            //
            //Inputs:       none
            //              
            //Outputs:      none
            //              
            //Return Values:  none
            //
            //*************************************************************************************
        }

        /// <summary>
        /// Marks the instance disposed and tells the garbage collector to skip finalization for it.
        /// The instance holds only strings, numbers and flags, so nothing else is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            //***************************************************************************
            //'Function Name:  Me.Dispose
            //'Description:    Marks this instance as disposed.
            //'Inputs:         none
            //'Outputs:        none
            //'Return Values:  none
            //'Exceptions:     none
            //'*************************************************************************** 
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                this._disposed = true; //mark the object as disposed
            }
        }

        /// <summary>
        /// Maps an index from 0 to 101 to the property name that tFieldByName accepts back. Any
        /// other number, including a negative one, returns an empty string. tRecBuffer calls this
        /// for every field to choose between padded and unpadded handling, so renaming an entry
        /// affects that choice.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return "Casenum";
                case 1:
                    return "Seq";
                case 2:
                    return "IBRcode";
                case 3:
                    return "CourtComplaintCode";
                case 4:
                    return "Chapter";
                case 5:
                    return "Section";
                case 6:
                    return "ChapSecSeq";
                case 7:
                    return "Desc";
                case 8:
                    return "FelonyMisdomenor";
                case 9:
                    return "AttemptedCompleted";
                case 10:
                    return "Activity1";
                case 11:
                    return "Activity2";
                case 12:
                    return "Activity3";
                case 13:
                    return "WeaponForce1";
                case 14:
                    return "WeaponForce2";
                case 15:
                    return "WeaponForce3";
                case 16:
                    return "SuspectedUsing1";
                case 17:
                    return "SuspectedUsing2";
                case 18:
                    return "SuspectedUsing3";
                case 19:
                    return "AggrAssaultHomicide1";
                case 20:
                    return "AggrAssaultHomicide2";
                case 21:
                    return "JustifiableHomicide";
                case 22:
                    return "LocationType";
                case 23:
                    return "NumOfPremisesEntered";
                case 24:
                    return "MethodOfEntry";
                case 25:
                    return "SiteNum";
                case 26:
                    return "Location";
                case 27:
                    return "StreetNum";
                case 28:
                    return "StreetName";
                case 29:
                    return "StreetSuf";
                case 30:
                    return "StreetApt";
                case 31:
                    return "Jur";
                case 32:
                    return "City";
                case 33:
                    return "State";
                case 34:
                    return "Zip";
                case 35:
                    return "Zone";
                case 36:
                    return "IncludeOnComplaint";
                case 37:
                    return "CreatedInArrest";
                case 38:
                    return "Bias1";
                case 39:
                    return "Bias2";
                case 40:
                    return "MO1";
                case 41:
                    return "MO2";
                case 42:
                    return "MO3";
                case 43:
                    return "MO4";
                case 44:
                    return "Gambling";
                case 45:
                    return "Gang";
                case 46:
                    return "Domestic";
                case 47:
                    return "OffenseOccurDate";
                case 48:
                    return "OffenseOccurTime";
                case 49:
                    return "CreatedById";
                case 50:
                    return "IntersectStreetNum";
                case 51:
                    return "IntersectStreetName";
                case 52:
                    return "IntersectStreetSuf";
                case 53:
                    return "IntersectStreetApt";
                case 54:
                    return "CitationRefNum";
                case 55:
                    return "CitationRefOffSeqNum";
                case 56:
                    return "OffenseFine";
                case 57:
                    return "ExpungedYN";
                case 58:
                    return "IBRdirty";
                case 59:
                    return "Cleary";
                case 60:
                    return "AbandonedYN";
                case 61:
                    return "StalkingYN";
                case 62:
                    return "OffenseClass";
                case 63:
                    return "Latitude";
                case 64:
                    return "Longitude";
                case 65:
                    return "OffenseDegree";
                case 66:
                    return "CleryMostSeriousYN";
                case 67:
                    return "ReferToCase";
                case 68:
                    return "ReferToSeq";
                case 69:
                    return "CreatedDate";
                case 70:
                    return "CreatedTime";
                case 71:
                    return "CreatedID";
                case 72:
                    return "ModifiedDate";
                case 73:
                    return "ModifiedTime";
                case 74:
                    return "ModifiedID";
                case 75:
                    return "BailSetWithOtherChargesYN";
                case 76:
                    return "NoCrimeEventCode";
                case 77:
                    return "MethodOfOperation1";
                case 78:
                    return "MethodOfOperation2";
                case 79:
                    return "MethodOfOperation3";
                case 80:
                    return "MethodOfOperation4";
                case 81:
                    return "MethodOfOperation5";
                case 82:
                    return "DirectionUsed1";
                case 83:
                    return "DirectionUsed2";
                case 84:
                    return "EntryForMV";
                case 85:
                    return "EntryForBE1";
                case 86:
                    return "EntryForBE2";
                case 87:
                    return "OffenseID";
                case 88:
                    return "TrafficCourtCode";
                case 89:
                    return "IntersectStreetPreDir";
                case 90:
                    return "IntersectStreetPostDir";
                case 91:
                    return "StreetPreDir";
                case 92:
                    return "StreetPostDir";
                case 93:
                    return "CargoTheftYN";
                case 94:
                    return "ChargingAgencyID";
                case 95:
                    return "MentalHealth";
                case 96:
                    return "AdminSubpoenas";
                case 97:
                    return "DrugTaskForce";
                case 98:
                    return "CrimeOutsideOfAgency";
                case 99:
                    return "ExpungedDate";
                case 100:
                    return "BiasDescription";
                case 101:
                    return "Filler";
			}
				// Fallback for indexes outside 0 to 101.
				return string.Empty;
}


        /// <summary>
        /// Inverse of tFieldName, so tFieldByName(tFieldName(n)) equals n for every n from 0 to
        /// 101. The match is exact and case-sensitive: "casenum" in lower case, or a null name,
        /// matches no case.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "Casenum":
                    return 0;
                case "Seq":
                    return 1;
                case "IBRcode":
                    return 2;
                case "CourtComplaintCode":
                    return 3;
                case "Chapter":
                    return 4;
                case "Section":
                    return 5;
                case "ChapSecSeq":
                    return 6;
                case "Desc":
                    return 7;
                case "FelonyMisdomenor":
                    return 8;
                case "AttemptedCompleted":
                    return 9;
                case "Activity1":
                    return 10;
                case "Activity2":
                    return 11;
                case "Activity3":
                    return 12;
                case "WeaponForce1":
                    return 13;
                case "WeaponForce2":
                    return 14;
                case "WeaponForce3":
                    return 15;
                case "SuspectedUsing1":
                    return 16;
                case "SuspectedUsing2":
                    return 17;
                case "SuspectedUsing3":
                    return 18;
                case "AggrAssaultHomicide1":
                    return 19;
                case "AggrAssaultHomicide2":
                    return 20;
                case "JustifiableHomicide":
                    return 21;
                case "LocationType":
                    return 22;
                case "NumOfPremisesEntered":
                    return 23;
                case "MethodOfEntry":
                    return 24;
                case "SiteNum":
                    return 25;
                case "Location":
                    return 26;
                case "StreetNum":
                    return 27;
                case "StreetName":
                    return 28;
                case "StreetSuf":
                    return 29;
                case "StreetApt":
                    return 30;
                case "Jur":
                    return 31;
                case "City":
                    return 32;
                case "State":
                    return 33;
                case "Zip":
                    return 34;
                case "Zone":
                    return 35;
                case "IncludeOnComplaint":
                    return 36;
                case "CreatedInArrest":
                    return 37;
                case "Bias1":
                    return 38;
                case "Bias2":
                    return 39;
                case "MO1":
                    return 40;
                case "MO2":
                    return 41;
                case "MO3":
                    return 42;
                case "MO4":
                    return 43;
                case "Gambling":
                    return 44;
                case "Gang":
                    return 45;
                case "Domestic":
                    return 46;
                case "OffenseOccurDate":
                    return 47;
                case "OffenseOccurTime":
                    return 48;
                case "CreatedById":
                    return 49;
                case "IntersectStreetNum":
                    return 50;
                case "IntersectStreetName":
                    return 51;
                case "IntersectStreetSuf":
                    return 52;
                case "IntersectStreetApt":
                    return 53;
                case "CitationRefNum":
                    return 54;
                case "CitationRefOffSeqNum":
                    return 55;
                case "OffenseFine":
                    return 56;
                case "ExpungedYN":
                    return 57;
                case "IBRdirty":
                    return 58;
                case "Cleary":
                    return 59;
                case "AbandonedYN":
                    return 60;
                case "StalkingYN":
                    return 61;
                case "OffenseClass":
                    return 62;
                case "Latitude":
                    return 63;
                case "Longitude":
                    return 64;
                case "OffenseDegree":
                    return 65;
                case "CleryMostSeriousYN":
                    return 66;
                case "ReferToCase":
                    return 67;
                case "ReferToSeq":
                    return 68;
                case "CreatedDate":
                    return 69;
                case "CreatedTime":
                    return 70;
                case "CreatedID":
                    return 71;
                case "ModifiedDate":
                    return 72;
                case "ModifiedTime":
                    return 73;
                case "ModifiedID":
                    return 74;
                case "BailSetWithOtherChargesYN":
                    return 75;
                case "NoCrimeEventCode":
                    return 76;
                case "MethodOfOperation1":
                    return 77;
                case "MethodOfOperation2":
                    return 78;
                case "MethodOfOperation3":
                    return 79;
                case "MethodOfOperation4":
                    return 80;
                case "MethodOfOperation5":
                    return 81;
                case "DirectionUsed1":
                    return 82;
                case "DirectionUsed2":
                    return 83;
                case "EntryForMV":
                    return 84;
                case "EntryForBE1":
                    return 85;
                case "EntryForBE2":
                    return 86;
                case "OffenseID":
                    return 87;
                case "TrafficCourtCode":
                    return 88;
                case "IntersectStreetPreDir":
                    return 89;
                case "IntersectStreetPostDir":
                    return 90;
                case "StreetPreDir":
                    return 91;
                case "StreetPostDir":
                    return 92;
                case "CargoTheftYN":
                    return 93;
                case "ChargingAgencyID":
                    return 94;
                case "MentalHealth":
                    return 95;
                case "AdminSubpoenas":
                    return 96;
                case "DrugTaskForce":
                    return 97;
                case "CrimeOutsideOfAgency":
                    return 98;
                case "ExpungedDate":
                    return 99;
                case "BiasDescription":
                    return 100;
                case "Filler":
                    return 101;
            }
                // -1 marks an unknown name. Passing it to tFieldLength or tGetFieldValue gives 0
                // or an empty string rather than an error.
                return -1;
}


        /// <summary>
        /// Zero-based offset of each field in the 663-character record, equal to the previous
        /// offset plus the previous width. Desc, index 7, starts at 84 because ChapSecSeq starts at
        /// 81 and is 3 wide. tRecBuffer finds positions by walking fields in order and does not
        /// call this table, so the table must be kept in step by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 26;
                case 4:
                    return 51;
                case 5:
                    return 61;
                case 6:
                    return 81;
                case 7:
                    return 84;
                case 8:
                    return 159;
                case 9:
                    return 160;
                case 10:
                    return 161;
                case 11:
                    return 162;
                case 12:
                    return 163;
                case 13:
                    return 164;
                case 14:
                    return 167;
                case 15:
                    return 170;
                case 16:
                    return 173;
                case 17:
                    return 175;
                case 18:
                    return 177;
                case 19:
                    return 179;
                case 20:
                    return 181;
                case 21:
                    return 183;
                case 22:
                    return 185;
                case 23:
                    return 187;
                case 24:
                    return 189;
                case 25:
                    return 190;
                case 26:
                    return 200;
                case 27:
                    return 245;
                case 28:
                    return 251;
                case 29:
                    return 276;
                case 30:
                    return 280;
                case 31:
                    return 285;
                case 32:
                    return 288;
                case 33:
                    return 313;
                case 34:
                    return 315;
                case 35:
                    return 325;
                case 36:
                    return 331;
                case 37:
                    return 332;
                case 38:
                    return 333;
                case 39:
                    return 335;
                case 40:
                    return 337;
                case 41:
                    return 340;
                case 42:
                    return 343;
                case 43:
                    return 346;
                case 44:
                    return 349;
                case 45:
                    return 350;
                case 46:
                    return 351;
                case 47:
                    return 352;
                case 48:
                    return 360;
                case 49:
                    return 364;
                case 50:
                    return 371;
                case 51:
                    return 377;
                case 52:
                    return 402;
                case 53:
                    return 406;
                case 54:
                    return 411;
                case 55:
                    return 431;
                case 56:
                    return 434;
                case 57:
                    return 444;
                case 58:
                    return 445;
                case 59:
                    return 446;
                case 60:
                    return 447;
                case 61:
                    return 448;
                case 62:
                    return 449;
                case 63:
                    return 450;
                case 64:
                    return 470;
                case 65:
                    return 490;
                case 66:
                    return 491;
                case 67:
                    return 492;
                case 68:
                    return 512;
                case 69:
                    return 515;
                case 70:
                    return 523;
                case 71:
                    return 527;
                case 72:
                    return 534;
                case 73:
                    return 542;
                case 74:
                    return 546;
                case 75:
                    return 553;
                case 76:
                    return 554;
                case 77:
                    return 557;
                case 78:
                    return 559;
                case 79:
                    return 561;
                case 80:
                    return 563;
                case 81:
                    return 565;
                case 82:
                    return 567;
                case 83:
                    return 568;
                case 84:
                    return 569;
                case 85:
                    return 571;
                case 86:
                    return 572;
                case 87:
                    return 573;
                case 88:
                    return 605;
                case 89:
                    return 609;
                case 90:
                    return 611;
                case 91:
                    return 613;
                case 92:
                    return 615;
                case 93:
                    return 617;
                case 94:
                    return 618;
                case 95:
                    return 628;
                case 96:
                    return 629;
                case 97:
                    return 633;
                case 98:
                    return 634;
                case 99:
                    return 635;
                case 100:
                    return 643;
                case 101:
                    return 644;
            }
                // Unknown indexes return 0, the same value as Casenum, so this result alone cannot
                // tell an invalid index from field 0.
                return 0;
}


        /// <summary>
        /// Width of each field, matching the limit written into its property setter. tRecBuffer
        /// uses it both to pad on write and to slice on read, so changing one width without also
        /// changing the setter, the start offsets and _fixedRecordLength shifts every later field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 3;
                case 3:
                    return 25;
                case 4:
                    return 10;
                case 5:
                    return 20;
                case 6:
                    return 3;
                case 7:
                    return 75;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 3;
                case 14:
                    return 3;
                case 15:
                    return 3;
                case 16:
                    return 2;
                case 17:
                    return 2;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 2;
                case 21:
                    return 2;
                case 22:
                    return 2;
                case 23:
                    return 2;
                case 24:
                    return 1;
                case 25:
                    return 10;
                case 26:
                    return 45;
                case 27:
                    return 6;
                case 28:
                    return 25;
                case 29:
                    return 4;
                case 30:
                    return 5;
                case 31:
                    return 3;
                case 32:
                    return 25;
                case 33:
                    return 2;
                case 34:
                    return 10;
                case 35:
                    return 6;
                case 36:
                    return 1;
                case 37:
                    return 1;
                case 38:
                    return 2;
                case 39:
                    return 2;
                case 40:
                    return 3;
                case 41:
                    return 3;
                case 42:
                    return 3;
                case 43:
                    return 3;
                case 44:
                    return 1;
                case 45:
                    return 1;
                case 46:
                    return 1;
                case 47:
                    return 8;
                case 48:
                    return 4;
                case 49:
                    return 7;
                case 50:
                    return 6;
                case 51:
                    return 25;
                case 52:
                    return 4;
                case 53:
                    return 5;
                case 54:
                    return 20;
                case 55:
                    return 3;
                case 56:
                    return 10;
                case 57:
                    return 1;
                case 58:
                    return 1;
                case 59:
                    return 1;
                case 60:
                    return 1;
                case 61:
                    return 1;
                case 62:
                    return 1;
                case 63:
                    return 20;
                case 64:
                    return 20;
                case 65:
                    return 1;
                case 66:
                    return 1;
                case 67:
                    return 20;
                case 68:
                    return 3;
                case 69:
                    return 8;
                case 70:
                    return 4;
                case 71:
                    return 7;
                case 72:
                    return 8;
                case 73:
                    return 4;
                case 74:
                    return 7;
                case 75:
                    return 1;
                case 76:
                    return 3;
                case 77:
                    return 2;
                case 78:
                    return 2;
                case 79:
                    return 2;
                case 80:
                    return 2;
                case 81:
                    return 2;
                case 82:
                    return 1;
                case 83:
                    return 1;
                case 84:
                    return 2;
                case 85:
                    return 1;
                case 86:
                    return 1;
                case 87:
                    return 32;
                case 88:
                    return 4;
                case 89:
                    return 2;
                case 90:
                    return 2;
                case 91:
                    return 2;
                case 92:
                    return 2;
                case 93:
                    return 1;
                case 94:
                    return 10;
                case 95:
                    return 1;
                case 96:
                    return 4;
                case 97:
                    return 1;
                case 98:
                    return 1;
                case 99:
                    return 8;
                case 100:
                    return 1;
                case 101:
                    return 19;
            }
                // Unknown indexes give 0, which GetField treats as a request for the rest of the
                // record.
                return 0;
}


        /// <summary>
        /// Reads a field by index through its property getter and returns the stored value
        /// unchanged. That value is padded to width if trimming was off when it was assigned, and
        /// trimmed otherwise. Indexes outside 0 to 101 return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return Casenum;
                case 1:
                    return Seq;
                case 2:
                    return IBRcode;
                case 3:
                    return CourtComplaintCode;
                case 4:
                    return Chapter;
                case 5:
                    return Section;
                case 6:
                    return ChapSecSeq;
                case 7:
                    return Desc;
                case 8:
                    return FelonyMisdomenor;
                case 9:
                    return AttemptedCompleted;
                case 10:
                    return Activity1;
                case 11:
                    return Activity2;
                case 12:
                    return Activity3;
                case 13:
                    return WeaponForce1;
                case 14:
                    return WeaponForce2;
                case 15:
                    return WeaponForce3;
                case 16:
                    return SuspectedUsing1;
                case 17:
                    return SuspectedUsing2;
                case 18:
                    return SuspectedUsing3;
                case 19:
                    return AggrAssaultHomicide1;
                case 20:
                    return AggrAssaultHomicide2;
                case 21:
                    return JustifiableHomicide;
                case 22:
                    return LocationType;
                case 23:
                    return NumOfPremisesEntered;
                case 24:
                    return MethodOfEntry;
                case 25:
                    return SiteNum;
                case 26:
                    return Location;
                case 27:
                    return StreetNum;
                case 28:
                    return StreetName;
                case 29:
                    return StreetSuf;
                case 30:
                    return StreetApt;
                case 31:
                    return Jur;
                case 32:
                    return City;
                case 33:
                    return State;
                case 34:
                    return Zip;
                case 35:
                    return Zone;
                case 36:
                    return IncludeOnComplaint;
                case 37:
                    return CreatedInArrest;
                case 38:
                    return Bias1;
                case 39:
                    return Bias2;
                case 40:
                    return MO1;
                case 41:
                    return MO2;
                case 42:
                    return MO3;
                case 43:
                    return MO4;
                case 44:
                    return Gambling;
                case 45:
                    return Gang;
                case 46:
                    return Domestic;
                case 47:
                    return OffenseOccurDate;
                case 48:
                    return OffenseOccurTime;
                case 49:
                    return CreatedById;
                case 50:
                    return IntersectStreetNum;
                case 51:
                    return IntersectStreetName;
                case 52:
                    return IntersectStreetSuf;
                case 53:
                    return IntersectStreetApt;
                case 54:
                    return CitationRefNum;
                case 55:
                    return CitationRefOffSeqNum;
                case 56:
                    return OffenseFine;
                case 57:
                    return ExpungedYN;
                case 58:
                    return this.IBRdirty;
                case 59:
                    return Cleary;
                case 60:
                    return this.AbandonedYN;
                case 61:
                    return StalkingYN;
                case 62:
                    return OffenseClass;
                case 63:
                    return Latitude;
                case 64:
                    return Longitude;
                case 65:
                    return OffenseDegree;
                case 66:
                    return CleryMostSeriousYN;
                case 67:
                    return ReferToCase;
                case 68:
                    return ReferToSeq;
                case 69:
                    return CreatedDate;
                case 70:
                    return CreatedTime;
                case 71:
                    return CreatedID;
                case 72:
                    return ModifiedDate;
                case 73:
                    return ModifiedTime;
                case 74:
                    return ModifiedID;
                case 75:
                    return BailSetWithOtherChargesYN;
                case 76:
                    return NoCrimeEventCode;
                case 77:
                    return MethodOfOperation1;
                case 78:
                    return MethodOfOperation2;
                case 79:
                    return MethodOfOperation3;
                case 80:
                    return MethodOfOperation4;
                case 81:
                    return MethodOfOperation5;
                case 82:
                    return DirectionUsed1;
                case 83:
                    return DirectionUsed2;
                case 84:
                    return EntryForMV;
                case 85:
                    return EntryForBE1;
                case 86:
                    return EntryForBE2;
                case 87:
                    return OffenseID;
                case 88:
                    return TrafficCourtCode;
                case 89:
                    return IntersectStreetPreDir;
                case 90:
                    return IntersectStreetPostDir;
                case 91:
                    return StreetPreDir;
                case 92:
                    return StreetPostDir;
                case 93:
                    return CargoTheftYN;
                case 94:
                    return ChargingAgencyID;
                case 95:
                    return MentalHealth;
                case 96:
                    return AdminSubpoenas;
                case 97:
                    return DrugTaskForce;
                case 98:
                    return CrimeOutsideOfAgency;
                case 99:
                    return ExpungedDate;
                case 100:
                    return BiasDescription;
                case 101:
                    return Filler;
			}
				return string.Empty;
}


        /// <summary>
        /// Writes a field by index through its property setter, so the same cut, trim or pad rules
        /// apply as for direct assignment. An index outside 0 to 101 matches no case and changes
        /// nothing. A null fieldValue throws from the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            // The cases mirror tGetFieldValue one for one. A field missing from either switch
            // would be left out of the record on read or write.
            switch (fieldNumber)
            {
                case 0:
                    Casenum = fieldValue;
					break;
                case 1:
                    Seq = fieldValue;
					break;
                case 2:
                    IBRcode = fieldValue;
					break;
                case 3:
                    CourtComplaintCode = fieldValue;
					break;
                case 4:
                    Chapter = fieldValue;
					break;
                case 5:
                    Section = fieldValue;
					break;
                case 6:
                    ChapSecSeq = fieldValue;
					break;
                case 7:
                    Desc = fieldValue;
					break;
                case 8:
                    FelonyMisdomenor = fieldValue;
					break;
                case 9:
                    AttemptedCompleted = fieldValue;
					break;
                case 10:
                    Activity1 = fieldValue;
					break;
                case 11:
                    Activity2 = fieldValue;
					break;
                case 12:
                    Activity3 = fieldValue;
					break;
                case 13:
                    WeaponForce1 = fieldValue;
					break;
                case 14:
                    WeaponForce2 = fieldValue;
					break;
                case 15:
                    WeaponForce3 = fieldValue;
					break;
                case 16:
                    SuspectedUsing1 = fieldValue;
					break;
                case 17:
                    SuspectedUsing2 = fieldValue;
					break;
                case 18:
                    SuspectedUsing3 = fieldValue;
					break;
                case 19:
                    AggrAssaultHomicide1 = fieldValue;
					break;
                case 20:
                    AggrAssaultHomicide2 = fieldValue;
					break;
                case 21:
                    JustifiableHomicide = fieldValue;
					break;
                case 22:
                    LocationType = fieldValue;
					break;
                case 23:
                    NumOfPremisesEntered = fieldValue;
					break;
                case 24:
                    MethodOfEntry = fieldValue;
					break;
                case 25:
                    SiteNum = fieldValue;
					break;
                case 26:
                    Location = fieldValue;
					break;
                case 27:
                    StreetNum = fieldValue;
					break;
                case 28:
                    StreetName = fieldValue;
					break;
                case 29:
                    StreetSuf = fieldValue;
					break;
                case 30:
                    StreetApt = fieldValue;
					break;
                case 31:
                    Jur = fieldValue;
					break;
                case 32:
                    City = fieldValue;
					break;
                case 33:
                    State = fieldValue;
					break;
                case 34:
                    Zip = fieldValue;
					break;
                case 35:
                    Zone = fieldValue;
					break;
                case 36:
                    IncludeOnComplaint = fieldValue;
					break;
                case 37:
                    CreatedInArrest = fieldValue;
					break;
                case 38:
                    Bias1 = fieldValue;
					break;
                case 39:
                    Bias2 = fieldValue;
					break;
                case 40:
                    MO1 = fieldValue;
					break;
                case 41:
                    MO2 = fieldValue;
					break;
                case 42:
                    MO3 = fieldValue;
					break;
                case 43:
                    MO4 = fieldValue;
					break;
                case 44:
                    Gambling = fieldValue;
					break;
                case 45:
                    Gang = fieldValue;
					break;
                case 46:
                    Domestic = fieldValue;
					break;
                case 47:
                    OffenseOccurDate = fieldValue;
					break;
                case 48:
                    OffenseOccurTime = fieldValue;
					break;
                case 49:
                    CreatedById = fieldValue;
					break;
                case 50:
                    IntersectStreetNum = fieldValue;
					break;
                case 51:
                    IntersectStreetName = fieldValue;
					break;
                case 52:
                    IntersectStreetSuf = fieldValue;
					break;
                case 53:
                    IntersectStreetApt = fieldValue;
					break;
                case 54:
                    CitationRefNum = fieldValue;
					break;
                case 55:
                    CitationRefOffSeqNum = fieldValue;
					break;
                case 56:
                    OffenseFine = fieldValue;
					break;
                case 57:
                    ExpungedYN = fieldValue;
					break;
                case 58:
                    IBRdirty = fieldValue;
					break;
                case 59:
                    Cleary = fieldValue;
					break;
                case 60:
                    AbandonedYN = fieldValue;
					break;
                case 61:
                    StalkingYN = fieldValue;
					break;
                case 62:
                    OffenseClass = fieldValue;
					break;
                case 63:
                    Latitude = fieldValue;
					break;
                case 64:
                    Longitude = fieldValue;
					break;
                case 65:
                    OffenseDegree = fieldValue;
					break;
                case 66:
                    CleryMostSeriousYN = fieldValue;
					break;
                case 67:
                    ReferToCase = fieldValue;
					break;
                case 68:
                    ReferToSeq = fieldValue;
					break;
                case 69:
                    CreatedDate = fieldValue;
					break;
                case 70:
                    CreatedTime = fieldValue;
					break;
                case 71:
                    CreatedID = fieldValue;
					break;
                case 72:
                    ModifiedDate = fieldValue;
					break;
                case 73:
                    ModifiedTime = fieldValue;
					break;
                case 74:
                    ModifiedID = fieldValue;
					break;
                case 75:
                    BailSetWithOtherChargesYN = fieldValue;
					break;
                case 76:
                    NoCrimeEventCode = fieldValue;
					break;
                case 77:
                    MethodOfOperation1 = fieldValue;
					break;
                case 78:
                    MethodOfOperation2 = fieldValue;
					break;
                case 79:
                    MethodOfOperation3 = fieldValue;
					break;
                case 80:
                    MethodOfOperation4 = fieldValue;
					break;
                case 81:
                    MethodOfOperation5 = fieldValue;
					break;
                case 82:
                    DirectionUsed1 = fieldValue;
					break;
                case 83:
                    DirectionUsed2 = fieldValue;
					break;
                case 84:
                    EntryForMV = fieldValue;
					break;
                case 85:
                    EntryForBE1 = fieldValue;
					break;
                case 86:
                    EntryForBE2 = fieldValue;
					break;
                case 87:
                    OffenseID = fieldValue;
					break;
                case 88:
                    TrafficCourtCode = fieldValue;
					break;
                case 89:
                    IntersectStreetPreDir = fieldValue;
					break;
                case 90:
                    IntersectStreetPostDir = fieldValue;
					break;
                case 91:
                    StreetPreDir = fieldValue;
					break;
                case 92:
                    StreetPostDir = fieldValue;
					break;
                case 93:
                    CargoTheftYN = fieldValue;
					break;
                case 94:
                    ChargingAgencyID = fieldValue;
					break;
                case 95:
                    MentalHealth = fieldValue;
					break;
                case 96:
                    AdminSubpoenas = fieldValue;
					break;
                case 97:
                    DrugTaskForce = fieldValue;
					break;
                case 98:
                    CrimeOutsideOfAgency = fieldValue;
					break;
                case 99:
                    ExpungedDate = fieldValue;
					break;
                case 100:
                    BiasDescription = fieldValue;
					break;
                case 101:
                    Filler = fieldValue;
					break;
			}
}


        /// <summary>
        /// Empties the record by assigning an empty string to every field through the setters. With
        /// AutoTrimFields off, each field ends up as spaces of its width, so Desc holds 75 spaces;
        /// with it on, each field holds an empty string. In both cases tRecBuffer then returns 663
        /// spaces.
        /// </summary>
        public void tClearRec()
        {

            // Runs over indexes 0 to 101, so every field is reset. The AutoTrimFields setting is
            // left as it was.
            for (var i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(Convert.ToInt16(i), string.Empty);
            }

        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing that text
        /// into this instance. The values pass through this instance's setters, so they follow this
        /// instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears the record rather than leaving earlier values in place.
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. For a class with the same name in
                    // another namespace, the GetValue call below throws because the source is not
                    // an instance of this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's buffer through this type's tRecBuffer property. The
                        // getter builds a string, so the cast holds for a matching instance.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears the record. The empty string makes the
                        // first GetField call fail, so every field receives an empty value.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any reflection or cast failure also ends with a cleared record, so the caller
                // gets a cleared record instead of an exception.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Last step of every property setter for values that fit their width. With trimming on, it
        /// strips leading and trailing whitespace, so "  12 " becomes "12". Otherwise it right-pads
        /// to the width, so "12" for the six-wide StreetNum gains four spaces. It never cuts to
        /// width, which is why the setters shorten long input before calling it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
#endregion //Public Functions

#region Private Functions
        /// <summary>
        /// Text being parsed by the tRecBuffer setter. PrepGetField sets it and GetField reads from
        /// it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField reads, or -1 once the text is used up
        /// or a read has failed. After it reaches -1, every GetField call returns an empty string
        /// until PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record being built by the tRecBuffer getter. PrepAddToRecord clears it, AddToRecord
        /// appends to it and GetRecord finishes it, so PrepAddToRecord must run first in each
        /// build.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the value to that width. Zero or a negative value, such as
        /// the -1 from tRecBuffer, appends it unchanged. PadRight does not shorten, so a value
        /// longer than fieldLength would still be appended whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Starting at 1 rather than 0 matches GetField, which subtracts 1 from the cursor to get a
        /// zero-based Substring index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; with fieldLength 0 or
        /// less, it returns everything left. On a 663-character record, the cursor starts at 1.
        /// Casenum reads Substring(0, 20) and moves the cursor to 21, and Seq reads Substring(20,
        /// 3) and moves it to 24. After Filler the cursor is 664, past the length, so it becomes
        /// -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                // A cursor of -1 skips reading entirely and leaves retVal empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // When a field ends on the last character, the cursor moves one past the
                        // length and is retired here. Later fields then read as empty without
                        // another Substring attempt.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Remainder read used for a width of 0 or less. It retires the cursor
                        // because nothing is left.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A Substring past the end of the text, or on a null record, lands here. The
                // partial field is returned as empty rather than short, and the cursor is retired
                // so every later field is also empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the built record padded with spaces to at least smallestLength; a longer record
        /// is returned whole, not cut. A zero or negative length skips padding. For example, 600
        /// built characters with a length of 663 gain 63 trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {

            string retVal = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters when the string is
                    // shorter, so the Substring leaves the result unchanged.
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }
            return retVal;
        }
#endregion //Private Functions

}
}
