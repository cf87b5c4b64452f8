/*
 * Converts a 75-character request record between one flat string and twelve fixed-width string
 * properties laid end to end, from ecqForAgency at offset 0 to ecqVehIDRef at offset 68. Reading
 * tRecBuffer pads every stored value to its width and joins them in field-number order. Writing it
 * moves a 1-based cursor through the string and passes each slice to the matching property setter.
 * Each setter cuts oversized input to the width and otherwise pads it, or trims it when
 * AutoTrimFields is on. Layout is set only by field order and tFieldLength; text past character 75
 * is ignored when parsing, and a short input leaves the fields it cannot fill blank.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Object Type:  Passed Record Object
    /// </summary>
    //========================================================================
    // MSGMPSECitRequestString - Object Class
    //========================================================================
	[Serializable()]
	public class MSGMPSECitRequestString : IDisposable, IZalveroCommonObject
    {
        // State Management Flags
        private bool _disposed = false;

        // Backing Fields
        private bool _autoTrimFields = false;

        // Fixed Record Attributes
        private short _fixedRecordLength = 75;
        /// <summary>
        /// Twelve fields, numbered 0 to 11; both tRecBuffer loops run over exactly these, so adding
        /// a field means extending this count and every switch below together.
        /// </summary>
        private int _fieldCount = 12;

        // Public Properties
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set
            {
                // The mode must change before the round trip below: reading tRecBuffer gives the
                // padded 75-character record, and assigning it back re-runs every setter, so
                // values flip between trimmed and padded form.
                _autoTrimFields = value;
                // Cause Formatting
                tRecBuffer = tRecBuffer;
            }
        }

	    public int tFieldCount
        {
    	    get { return _fieldCount; }
        }

	    /// <summary>
	    /// 75 is the total of the twelve widths: 10 + 3 + 3 + 7 + 7 + 3 + 20 + 1 + 8 + 4 + 2 + 7.
	    /// </summary>
	    public short tFixedRecLen
        {
    	    get { return _fixedRecordLength; }
        }

	    public string tRecBuffer
	    {
		    get
			{
				// Variables
				string aRetBuffer = string.Empty;
				short aField = 0;

				// Resets the build string shared with AddToRecord, so each read starts fresh.
				PrepAddToRecord();
				for (aField = 0; aField <= tFieldCount - 1; aField ++)
				{
					if ((tFieldName(aField) != "VarPortion") )
					{
						// The explicit PadRight keeps offsets fixed when values are stored
						// trimmed: with AutoTrimFields on, an ecqForTroop of "7" still fills three
						// characters, so ecqForBarracks stays at offset 13.
						AddToRecord(tGetFieldValue(aField).PadRight(tFieldLength(aField)), -1);
					}
					else if ((tFieldName(aField) == "VarPortion") )
					{
						AddToRecord(tGetFieldValue(aField), -1);
					}

				}

				// The joined fields already total 75 characters, so GetRecord returns them
				// unchanged.
				aRetBuffer = GetRecord(tFixedRecLen);

				return aRetBuffer;
			}


		    set 
			{
				// Variables
				string aRetBuffer = value;
				short aField = 0;

				// Stores the input and sets the cursor to 1; a null input makes the first
				// Substring throw, so every field ends up blank.
				PrepGetField(aRetBuffer);
				for (aField = 0; aField <= tFieldCount - 1; aField ++)
				{
					if ((tFieldName(aField) != "VarPortion") )
					{
						// Trace for a 60-character input: fields 0 to 7 consume 54 characters
						// (cursor 55); ecqVehDateYMD needs 8 more but only 6 remain, so it and the
						// three fields after it are set from empty strings.
						tSetFieldValue(aField, GetField(tFieldLength(aField)));
					}
					else if ((tFieldName(aField) == "VarPortion") )
					{
						tSetFieldValue(aField, GetField(-1));
					}

				}
			}
	    }

		private string _ecqForAgency = string.Empty;
	    public string ecqForAgency
        {
    	    get { return _ecqForAgency; }
			set
			{
				// Longer than 10, the first 10 characters are kept as they are, with no trimming;
				// otherwise GetAutoTrimmedField pads or trims the value. A null value throws on
				// Length.
				if (value.Length > 10)
				{
					_ecqForAgency = value.Substring(0, 10); //Oversized Value
				}
				else
				{
					_ecqForAgency = GetAutoTrimmedField(value, 10);
				}
			}
        }

		private string _ecqForTroop = string.Empty;
	    public string ecqForTroop
        {
    	    get { return _ecqForTroop; }
			set
			{
				if (value.Length > 3)
				{
					_ecqForTroop = value.Substring(0, 3); //Oversized Value
				}
				else
				{
					_ecqForTroop = GetAutoTrimmedField(value, 3);
				}
			}
        }

		private string _ecqForBarracks = string.Empty;
	    public string ecqForBarracks
        {
    	    get { return _ecqForBarracks; }
			set
			{
				if (value.Length > 3)
				{
					_ecqForBarracks = value.Substring(0, 3); //Oversized Value
				}
				else
				{
					_ecqForBarracks = GetAutoTrimmedField(value, 3);
				}
			}
        }

		private string _ecqForOfficer = string.Empty;
	    public string ecqForOfficer
        {
    	    get { return _ecqForOfficer; }
			set
			{
				if (value.Length > 7)
				{
					_ecqForOfficer = value.Substring(0, 7); //Oversized Value
				}
				else
				{
					_ecqForOfficer = GetAutoTrimmedField(value, 7);
				}
			}
        }

		private string _ecqByOfficer = string.Empty;
	    public string ecqByOfficer
        {
    	    get { return _ecqByOfficer; }
			set
			{
				if (value.Length > 7)
				{
					_ecqByOfficer = value.Substring(0, 7); //Oversized Value
				}
				else
				{
					_ecqByOfficer = GetAutoTrimmedField(value, 7);
				}
			}
        }

		private string _ecqECitationField = string.Empty;
	    public string ecqECitationField
        {
    	    get { return _ecqECitationField; }
			set
			{
				if (value.Length > 3)
				{
					_ecqECitationField = value.Substring(0, 3); //Oversized Value
				}
				else
				{
					_ecqECitationField = GetAutoTrimmedField(value, 3);
				}
			}
        }

		private string _ecqCallNumber = string.Empty;
	    public string ecqCallNumber
        {
    	    get { return _ecqCallNumber; }
			set
			{
				if (value.Length > 20)
				{
					_ecqCallNumber = value.Substring(0, 20); //Oversized Value
				}
				else
				{
					_ecqCallNumber = GetAutoTrimmedField(value, 20);
				}
			}
        }

		private string _ecqUnitType = string.Empty;
	    public string ecqUnitType
        {
    	    get { return _ecqUnitType; }
			set
			{
				// Width 1: "XY" is stored as "X"; an empty value becomes one space, or stays empty
				// with AutoTrimFields on.
				if (value.Length > 1)
				{
					_ecqUnitType = value.Substring(0, 1); //Oversized Value
				}
				else
				{
					_ecqUnitType = GetAutoTrimmedField(value, 1);
				}
			}
        }

		private string _ecqVehDateYMD = string.Empty;
	    public string ecqVehDateYMD
        {
    	    get { return _ecqVehDateYMD; }
			set
			{
				if (value.Length > 8)
				{
					_ecqVehDateYMD = value.Substring(0, 8); //Oversized Value
				}
				else
				{
					_ecqVehDateYMD = GetAutoTrimmedField(value, 8);
				}
			}
        }

		private string _ecqVehTime = string.Empty;
	    public string ecqVehTime
        {
    	    get { return _ecqVehTime; }
			set
			{
				if (value.Length > 4)
				{
					_ecqVehTime = value.Substring(0, 4); //Oversized Value
				}
				else
				{
					_ecqVehTime = GetAutoTrimmedField(value, 4);
				}
			}
        }

		private string _ecqVehSec = string.Empty;
	    public string ecqVehSec
        {
    	    get { return _ecqVehSec; }
			set
			{
				if (value.Length > 2)
				{
					_ecqVehSec = value.Substring(0, 2); //Oversized Value
				}
				else
				{
					_ecqVehSec = GetAutoTrimmedField(value, 2);
				}
			}
        }

		private string _ecqVehIDRef = string.Empty;
	    public string ecqVehIDRef
        {
    	    get { return _ecqVehIDRef; }
			set
			{
				if (value.Length > 7)
				{
					_ecqVehIDRef = value.Substring(0, 7); //Oversized Value
				}
				else
				{
					_ecqVehIDRef = GetAutoTrimmedField(value, 7);
				}
			}
        }

        //========================
	    // Default Constructor
	    //========================
	    public MSGMPSECitRequestString()
	    {
	    }

        //========================
        // Public Methods
        //========================
        public void Dispose() 
        {
            // Marks the record disposed; nothing is freed and no other member reads the flag, so
            // the object keeps working.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        //========================
        // Private Methods
        //========================
        private void Dispose(bool disposing) 
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        //========================
	    // Public Methods
        //========================
	    public string tFieldName(short fieldNumber)
	    {
			// Inverse of tFieldByName; numbers outside 0 to 11 give an empty string.
			switch (fieldNumber)
			{
				case 0: //First
					return "ecqForAgency";

				case 1: //Mid
					return "ecqForTroop";

				case 2: //Mid
					return "ecqForBarracks";

				case 3: //Mid
					return "ecqForOfficer";

				case 4: //Mid
					return "ecqByOfficer";

				case 5: //Mid
					return "ecqECitationField";

				case 6: //Mid
					return "ecqCallNumber";

				case 7: //Mid
					return "ecqUnitType";

				case 8: //Mid
					return "ecqVehDateYMD";

				case 9: //Mid
					return "ecqVehTime";

				case 10: //Mid
					return "ecqVehSec";

				case 11: //Last
					return "ecqVehIDRef";

				default:
					return string.Empty;
			}
	    }

	    public short tFieldByName(string fieldName)
	    {
			// Exact, case-sensitive match; anything else, null included, returns -1.
			switch (fieldName)
			{
				case "ecqForAgency":
					return 0;

				case "ecqForTroop":
					return 1;

				case "ecqForBarracks":
					return 2;

				case "ecqForOfficer":
					return 3;

				case "ecqByOfficer":
					return 4;

				case "ecqECitationField":
					return 5;

				case "ecqCallNumber":
					return 6;

				case "ecqUnitType":
					return 7;

				case "ecqVehDateYMD":
					return 8;

				case "ecqVehTime":
					return 9;

				case "ecqVehSec":
					return 10;

				case "ecqVehIDRef":
					return 11;

				default:
					return -1;
			}
	    }

	    public short tFieldStartPosition(short fieldNumber)
	    {
			// 0-based offsets, each the previous offset plus the previous width; for example,
			// ecqUnitType is at 53 = 33 + 20. The buffer code does not read these, so they have to
			// be updated by hand when a width changes.
			switch (fieldNumber)
			{
				case 0: //ecqForAgency
					return 0;

				case 1: //ecqForTroop
					return 10;

				case 2: //ecqForBarracks
					return 13;

				case 3: //ecqForOfficer
					return 16;

				case 4: //ecqByOfficer
					return 23;

				case 5: //ecqECitationField
					return 30;

				case 6: //ecqCallNumber
					return 33;

				case 7: //ecqUnitType
					return 53;

				case 8: //ecqVehDateYMD
					return 54;

				case 9: //ecqVehTime
					return 62;

				case 10: //ecqVehSec
					return 66;

				case 11: //ecqVehIDRef
					return 68;

				default:
					return 0;
			}
	    }

	    public short tFieldLength(short fieldNumber)
	    {
			// These widths set how far the parse cursor advances and how far the build pads. They
			// match the cut limits in the setters; if a setter allowed more than the width here,
			// the built record would shift every later field.
			switch (fieldNumber)
			{
				case 0: //ecqForAgency
					return 10;

				case 1: //ecqForTroop
					return 3;

				case 2: //ecqForBarracks
					return 3;

				case 3: //ecqForOfficer
					return 7;

				case 4: //ecqByOfficer
					return 7;

				case 5: //ecqECitationField
					return 3;

				case 6: //ecqCallNumber
					return 20;

				case 7: //ecqUnitType
					return 1;

				case 8: //ecqVehDateYMD
					return 8;

				case 9: //ecqVehTime
					return 4;

				case 10: //ecqVehSec
					return 2;

				case 11: //ecqVehIDRef
					return 7;

				default:
					return 0;
			}
	    }

	    public string tGetFieldValue(short fieldNumber)
	    {
			switch (fieldNumber)
			{
				case 0: //ecqForAgency
					return ecqForAgency;

				case 1: //ecqForTroop
					return ecqForTroop;

				case 2: //ecqForBarracks
					return ecqForBarracks;

				case 3: //ecqForOfficer
					return ecqForOfficer;

				case 4: //ecqByOfficer
					return ecqByOfficer;

				case 5: //ecqECitationField
					return ecqECitationField;

				case 6: //ecqCallNumber
					return ecqCallNumber;

				case 7: //ecqUnitType
					return ecqUnitType;

				case 8: //ecqVehDateYMD
					return ecqVehDateYMD;

				case 9: //ecqVehTime
					return ecqVehTime;

				case 10: //ecqVehSec
					return ecqVehSec;

				case 11: //ecqVehIDRef
					return ecqVehIDRef;

				default:
					return string.Empty;
			}
	    }

	    public void tSetFieldValue(short fieldNumber, string fieldValue)
	    {
			// Unknown numbers fall through and are ignored; every assignment passes through the
			// property setter and its width rule.
			switch (fieldNumber)
			{
				case 0: //ecqForAgency
					ecqForAgency = fieldValue;
					break;

				case 1: //ecqForTroop
					ecqForTroop = fieldValue;
					break;

				case 2: //ecqForBarracks
					ecqForBarracks = fieldValue;
					break;

				case 3: //ecqForOfficer
					ecqForOfficer = fieldValue;
					break;

				case 4: //ecqByOfficer
					ecqByOfficer = fieldValue;
					break;

				case 5: //ecqECitationField
					ecqECitationField = fieldValue;
					break;

				case 6: //ecqCallNumber
					ecqCallNumber = fieldValue;
					break;

				case 7: //ecqUnitType
					ecqUnitType = fieldValue;
					break;

				case 8: //ecqVehDateYMD
					ecqVehDateYMD = fieldValue;
					break;

				case 9: //ecqVehTime
					ecqVehTime = fieldValue;
					break;

				case 10: //ecqVehSec
					ecqVehSec = fieldValue;
					break;

				case 11: //ecqVehIDRef
					ecqVehIDRef = fieldValue;
					break;

			}
	    }

	    public void tClearRec()
	    {
			short aField = 0;

			// Sets every field to empty through its setter; with AutoTrimFields off, each becomes
			// spaces of its width, giving a buffer of 75 spaces.
			for (aField = 0; aField <= tFieldCount - 1; aField ++)
			{
				tSetFieldValue(aField, string.Empty);
			}
	    }

	    public void tClone(object sourceRecObj)
	    {
			try
			{
				if ((sourceRecObj != null))
				{
					// Compares only the short type names; the source's tRecBuffer is read by
					// reflection and parsed into this record, so the copy is stored under this
					// record's AutoTrimFields setting.
					if ((sourceRecObj.GetType().Name == this.GetType().Name) )
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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
				// A null source, a different type name and any exception all fall back to parsing
				// an empty buffer, which blanks every field.
				tRecBuffer = string.Empty;
			}
	    }

        //========================
        // Private Methods
        //========================
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only called with values within fieldLength; Trim removes whitespace at both ends, so
            // " 12 " becomes "12", while padding turns "12" with width 7 into "12" plus five
            // spaces.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            } 
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        //========================
        // Private Fields
        //========================
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in _recordToSplit; -1 marks the end, after
        /// which GetField returns empty without touching the string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        //========================
        // Private Methods
        //========================
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads the appended text; the buffer getter passes -1 and pads
            // before calling.
            if ((fieldLength > 0))
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string aRetField = string.Empty;

            try
            {
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // The cursor is 1-based, hence the minus one; Substring throws if fewer
                        // than fieldLength characters remain, and the catch below turns that into
                        // an empty field.
                        aRetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For an input of exactly 75 characters, ecqVehIDRef moves the cursor from
                        // 69 to 76, past the end, so it becomes -1.
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1; //No More Data
                        }
                    }
                    else
                    {
                        aRetField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; //No More Data
                    }
                }
            }
            catch
            {
                // Reading stops for good after a failure; later calls see the -1 and return empty.
                _nextStartField = -1; //Error, Can't Recover, No More Data OK
                return string.Empty;
            }
            return aRetField;
        }

        private string GetRecord(short smallestLength)
        {
            string aRet = string.Empty;
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // Pads a short build up to smallestLength; PadRight already gives that exact
                    // length, so the Substring cuts nothing.
                    aRet = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    aRet = _recordToBuild;
                }
            }
            else
            {
                aRet = _recordToBuild;
            }
            return aRet;
        }
    }
}
