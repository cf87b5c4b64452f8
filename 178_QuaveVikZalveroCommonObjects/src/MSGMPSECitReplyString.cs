/*
 * Converts a 57-character reply record between one flat string and five fixed-width string
 * properties laid end to end: ecrCitationNumber 20, ecrForOfficer 7, ecrByOfficer 7,
 * ecrECitationField 3 and ecrCallNumber 20. Reading tRecBuffer pads each stored value to its width
 * and joins them in field-number order. Writing it slices the string with a cursor and hands each
 * slice to the property setter, which cuts, pads or trims it according to AutoTrimFields. No field
 * is named VarPortion, so every field takes the fixed-width path, and text past character 57 is
 * dropped when parsing.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Object Type:  Passed Record Object
    /// </summary>
    //========================================================================
    // MSGMPSECitReplyString - Object Class
    //========================================================================
	[Serializable()]
	public class MSGMPSECitReplyString : IDisposable, IZalveroCommonObject
    {
        // State Management Flags
        private bool _disposed = false;

        // Backing Fields
        private bool _autoTrimFields = false;

        // Fixed Record Attributes
        private short _fixedRecordLength = 57;
        /// <summary>
        /// Five fields, numbered 0 to 4; the lookup switches below must cover exactly these
        /// numbers.
        /// </summary>
        private int _fieldCount = 5;

        // Public Properties
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set
            {
                // Stored first, so that the self-assignment that follows, which reads the padded
                // record and parses it back, re-stores each field under the new mode; for example,
                // ecrECitationField "A" plus two spaces becomes "A" when the mode turns on.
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
	    /// 57 = 20 + 7 + 7 + 3 + 20, so the joined fields already fill it exactly.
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

				PrepAddToRecord();
				for (aField = 0; aField <= tFieldCount - 1; aField ++)
				{
					if ((tFieldName(aField) != "VarPortion") )
					{
						// Every field lands here; without the PadRight, a trimmed ecrForOfficer of
						// "12" would shift ecrByOfficer from offset 27 to 22.
						AddToRecord(tGetFieldValue(aField).PadRight(tFieldLength(aField)), -1);
					}
					else if ((tFieldName(aField) == "VarPortion") )
					{
						AddToRecord(tGetFieldValue(aField), -1);
					}

				}

				// Always 57 characters here, since GetRecord only pads shorter builds and the
				// fields sum to its length.
				aRetBuffer = GetRecord(tFixedRecLen);

				return aRetBuffer;
			}


		    set 
			{
				// Variables
				string aRetBuffer = value;
				short aField = 0;

				// The cursor starts at 1, and slices are taken strictly in field-number order, not
				// from tFieldStartPosition.
				PrepGetField(aRetBuffer);
				for (aField = 0; aField <= tFieldCount - 1; aField ++)
				{
					if ((tFieldName(aField) != "VarPortion") )
					{
						// Trace for a 40-character input: fields 0 to 3 take 37 characters and
						// leave the cursor at 38; ecrCallNumber needs characters 38 to 57, so
						// Substring throws inside GetField and the field is set blank.
						tSetFieldValue(aField, GetField(tFieldLength(aField)));
					}
					else if ((tFieldName(aField) == "VarPortion") )
					{
						tSetFieldValue(aField, GetField(-1));
					}

				}
			}
	    }

		private string _ecrCitationNumber = string.Empty;
	    public string ecrCitationNumber
        {
    	    get { return _ecrCitationNumber; }
			set
			{
				// Over 20 characters, the value is kept as its first 20 without trimming;
				// otherwise GetAutoTrimmedField pads or trims it. A null value throws on Length.
				if (value.Length > 20)
				{
					_ecrCitationNumber = value.Substring(0, 20); //Oversized Value
				}
				else
				{
					_ecrCitationNumber = GetAutoTrimmedField(value, 20);
				}
			}
        }

		private string _ecrForOfficer = string.Empty;
	    public string ecrForOfficer
        {
    	    get { return _ecrForOfficer; }
			set
			{
				if (value.Length > 7)
				{
					_ecrForOfficer = value.Substring(0, 7); //Oversized Value
				}
				else
				{
					_ecrForOfficer = GetAutoTrimmedField(value, 7);
				}
			}
        }

		private string _ecrByOfficer = string.Empty;
	    public string ecrByOfficer
        {
    	    get { return _ecrByOfficer; }
			set
			{
				if (value.Length > 7)
				{
					_ecrByOfficer = value.Substring(0, 7); //Oversized Value
				}
				else
				{
					_ecrByOfficer = GetAutoTrimmedField(value, 7);
				}
			}
        }

		private string _ecrECitationField = string.Empty;
	    public string ecrECitationField
        {
    	    get { return _ecrECitationField; }
			set
			{
				// Width 3: "ABCD" is stored as "ABC"; "A" is stored as "A" plus two spaces, or as
				// "A" alone with AutoTrimFields on.
				if (value.Length > 3)
				{
					_ecrECitationField = value.Substring(0, 3); //Oversized Value
				}
				else
				{
					_ecrECitationField = GetAutoTrimmedField(value, 3);
				}
			}
        }

		private string _ecrCallNumber = string.Empty;
	    public string ecrCallNumber
        {
    	    get { return _ecrCallNumber; }
			set
			{
				if (value.Length > 20)
				{
					_ecrCallNumber = value.Substring(0, 20); //Oversized Value
				}
				else
				{
					_ecrCallNumber = GetAutoTrimmedField(value, 20);
				}
			}
        }

        //========================
	    // Default Constructor
	    //========================
	    public MSGMPSECitReplyString()
	    {
	    }

        //========================
        // Public Methods
        //========================
        public void Dispose() 
        {
            // Nothing is released, and the _disposed flag is not checked anywhere else, so the
            // record can still be read and written afterwards.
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
			switch (fieldNumber)
			{
				case 0: //First
					return "ecrCitationNumber";

				case 1: //Mid
					return "ecrForOfficer";

				case 2: //Mid
					return "ecrByOfficer";

				case 3: //Mid
					return "ecrECitationField";

				case 4: //Last
					return "ecrCallNumber";

				default:
					return string.Empty;
			}
	    }

	    public short tFieldByName(string fieldName)
	    {
			switch (fieldName)
			{
				case "ecrCitationNumber":
					return 0;

				case "ecrForOfficer":
					return 1;

				case "ecrByOfficer":
					return 2;

				case "ecrECitationField":
					return 3;

				case "ecrCallNumber":
					return 4;

				default:
					return -1;
			}
	    }

	    /// <summary>
	    /// 0-based offsets, each the previous offset plus the previous width (20, 27, 34, 37);
	    /// parsing and building ignore these, so changing a width in tFieldLength means updating
	    /// the offsets after it by hand.
	    /// </summary>
	    public short tFieldStartPosition(short fieldNumber)
	    {
			switch (fieldNumber)
			{
				case 0: //ecrCitationNumber
					return 0;

				case 1: //ecrForOfficer
					return 20;

				case 2: //ecrByOfficer
					return 27;

				case 3: //ecrECitationField
					return 34;

				case 4: //ecrCallNumber
					return 37;

				default:
					return 0;
			}
	    }

	    /// <summary>
	    /// These widths drive both the build and the parse, and they must match the cut limits in
	    /// the property setters.
	    /// </summary>
	    public short tFieldLength(short fieldNumber)
	    {
			switch (fieldNumber)
			{
				case 0: //ecrCitationNumber
					return 20;

				case 1: //ecrForOfficer
					return 7;

				case 2: //ecrByOfficer
					return 7;

				case 3: //ecrECitationField
					return 3;

				case 4: //ecrCallNumber
					return 20;

				default:
					return 0;
			}
	    }

	    public string tGetFieldValue(short fieldNumber)
	    {
			switch (fieldNumber)
			{
				case 0: //ecrCitationNumber
					return ecrCitationNumber;

				case 1: //ecrForOfficer
					return ecrForOfficer;

				case 2: //ecrByOfficer
					return ecrByOfficer;

				case 3: //ecrECitationField
					return ecrECitationField;

				case 4: //ecrCallNumber
					return ecrCallNumber;

				default:
					return string.Empty;
			}
	    }

	    /// <summary>
	    /// Numbers outside 0 to 4 are ignored; each assignment goes through the property setter, so
	    /// its cut and trim rules apply.
	    /// </summary>
	    public void tSetFieldValue(short fieldNumber, string fieldValue)
	    {
			switch (fieldNumber)
			{
				case 0: //ecrCitationNumber
					ecrCitationNumber = fieldValue;
					break;

				case 1: //ecrForOfficer
					ecrForOfficer = fieldValue;
					break;

				case 2: //ecrByOfficer
					ecrByOfficer = fieldValue;
					break;

				case 3: //ecrECitationField
					ecrECitationField = fieldValue;
					break;

				case 4: //ecrCallNumber
					ecrCallNumber = fieldValue;
					break;

			}
	    }

	    public void tClearRec()
	    {
			short aField = 0;

			// Empties all five fields; with AutoTrimFields off, each becomes spaces of its width,
			// so the buffer reads as 57 spaces.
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
					// Matches on the short type name only, then reads the source's tRecBuffer by
					// reflection and parses it here, so the copy follows this instance's
					// AutoTrimFields rather than the source's.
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
				// A null source, another type name, or any exception all end in the cleared state
				// that an empty buffer produces.
				tRecBuffer = string.Empty;
			}
	    }

        //========================
        // Private Methods
        //========================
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

        //========================
        // Private Fields
        //========================
        private string _recordToSplit;
        /// <summary>
        /// Scratch state shared by the buffer getter and setter with the helpers below;
        /// _nextStartField is 1-based and is -1 once the string is used up.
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
                        aRetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For an input of exactly 57 characters, ecrCallNumber moves the cursor
                        // from 38 to 58, past the end, so it becomes -1.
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
                // Any failure, including a null record, ends reading: this field and every later
                // one come back empty.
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
