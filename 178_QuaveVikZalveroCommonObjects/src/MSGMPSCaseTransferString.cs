/*
 * Converts a case-transfer record between one flat string and four string properties: three
 * fixed-width fields that fill the first 29 characters, and a trailing VarPortion that holds
 * whatever follows. Reading tRecBuffer joins the fields in field-number order and pads each fixed
 * one to its width. Writing it walks the string with a cursor and passes each slice to the
 * matching property setter, which cuts, pads or trims the value. Both directions are driven by the
 * number-indexed lookups below, and they share private scratch fields that each pass resets first.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Object Type:  Passed Record Object
    /// </summary>
    //========================================================================
    // MSGMPSCaseTransferString - Object Class
    //========================================================================
	[Serializable()]
	public class MSGMPSCaseTransferString : IDisposable, IZalveroCommonObject
    {
        // State Management Flags
        private bool _disposed = false;

        // Backing Fields
        private bool _autoTrimFields = false;

        // Fixed Record Attributes
        private short _fixedRecordLength = 29;
        /// <summary>
        /// Both tRecBuffer loops visit field numbers 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 4;

        // Public Properties
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set
            {
                // Set before the round trip below, which rebuilds the record and splits it again
                // so every fixed field is re-stored trimmed or padded under the new mode.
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
	    /// 29 = 20 + 7 + 2, the sum of the fixed widths.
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
						// The padding is done here, and AddToRecord gets -1 so it only appends;
						// this restores the width of trimmed values, so with AutoTrimFields on an
						// ictId of "AB" goes out as "AB" plus five spaces and ictViewMode stays at
						// offset 27.
						AddToRecord(tGetFieldValue(aField).PadRight(tFieldLength(aField)), -1);
					}
					else if ((tFieldName(aField) == "VarPortion") )
					{
						AddToRecord(tGetFieldValue(aField), -1);
					}

				}

				aRetBuffer = GetRecord(tFixedRecLen);

				return aRetBuffer;
			}


		    set 
			{
				// Variables
				string aRetBuffer = value;
				short aField = 0;

				PrepGetField(aRetBuffer);
				for (aField = 0; aField <= tFieldCount - 1; aField ++)
				{
					if ((tFieldName(aField) != "VarPortion") )
					{
						// A string that ends inside a field yields a blank for that field and
						// every later one: a 10-character input leaves ictCaseNumber blank rather
						// than holding those 10 characters.
						tSetFieldValue(aField, GetField(tFieldLength(aField)));
					}
					else if ((tFieldName(aField) == "VarPortion") )
					{
						// Takes everything from offset 29 on; for an input of exactly 29
						// characters the cursor is already -1, so VarPortion becomes empty.
						tSetFieldValue(aField, GetField(-1));
					}

				}
			}
	    }

		private string _ictCaseNumber = string.Empty;
	    public string ictCaseNumber
        {
    	    get { return _ictCaseNumber; }
			set
			{
				// A value over 20 characters is cut to its first 20 and not trimmed, even with
				// AutoTrimFields on; a null value throws on the Length check.
				if (value.Length > 20)
				{
					_ictCaseNumber = value.Substring(0, 20); //Oversized Value
				}
				else
				{
					_ictCaseNumber = GetAutoTrimmedField(value, 20);
				}
			}
        }

		private string _ictId = string.Empty;
	    public string ictId
        {
    	    get { return _ictId; }
			set
			{
				if (value.Length > 7)
				{
					_ictId = value.Substring(0, 7); //Oversized Value
				}
				else
				{
					_ictId = GetAutoTrimmedField(value, 7);
				}
			}
        }

		private string _ictViewMode = string.Empty;
	    public string ictViewMode
        {
    	    get { return _ictViewMode; }
			set
			{
				if (value.Length > 2)
				{
					_ictViewMode = value.Substring(0, 2); //Oversized Value
				}
				else
				{
					_ictViewMode = GetAutoTrimmedField(value, 2);
				}
			}
        }

		private string _varPortion = string.Empty;
	    public string VarPortion
        {
    	    get { return _varPortion; }
			set
			{
				// No width applies here; the getter appends VarPortion unpadded, so the record
				// grows past 29 characters by exactly its length.
				_varPortion = value;
			}
        }

        //========================
	    // Default Constructor
	    //========================
	    public MSGMPSCaseTransferString()
	    {
	    }

        //========================
        // Public Methods
        //========================
        public void Dispose() 
        {
            // Only sets _disposed, which no other member reads.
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
			// The name "VarPortion" is the marker both tRecBuffer loops test to switch to
			// unpadded, read-to-the-end handling.
			switch (fieldNumber)
			{
				case 0: //First
					return "ictCaseNumber";

				case 1: //Mid
					return "ictId";

				case 2: //Mid
					return "ictViewMode";

				case 3: //Variable
					return "VarPortion";

				default:
					return string.Empty;
			}
	    }

	    public short tFieldByName(string fieldName)
	    {
			switch (fieldName)
			{
				case "ictCaseNumber":
					return 0;

				case "ictId":
					return 1;

				case "ictViewMode":
					return 2;

				case "VarPortion":
					return 3;

				default:
					return -1;
			}
	    }

	    public short tFieldStartPosition(short fieldNumber)
	    {
			// Each offset is the sum of the widths before it (20, then 20 + 7 = 27, then 27 + 2 =
			// 29); tRecBuffer does not read these, so they must be kept in step with tFieldLength
			// by hand.
			switch (fieldNumber)
			{
				case 0: //ictCaseNumber
					return 0;

				case 1: //ictId
					return 20;

				case 2: //ictViewMode
					return 27;

				case 3: //VarPortion
					return 29;

				default:
					return 0;
			}
	    }

	    public short tFieldLength(short fieldNumber)
	    {
			switch (fieldNumber)
			{
				case 0: //ictCaseNumber
					return 20;

				case 1: //ictId
					return 7;

				case 2: //ictViewMode
					return 2;

				case 3: //VarPortion
					return 16355;

				default:
					return 0;
			}
	    }

	    public string tGetFieldValue(short fieldNumber)
	    {
			switch (fieldNumber)
			{
				case 0: //ictCaseNumber
					return ictCaseNumber;

				case 1: //ictId
					return ictId;

				case 2: //ictViewMode
					return ictViewMode;

				case 3: //VarPortion
					return VarPortion;


				default:
					return string.Empty;
			}
	    }

	    public void tSetFieldValue(short fieldNumber, string fieldValue)
	    {
			switch (fieldNumber)
			{
				case 0: //ictCaseNumber
					ictCaseNumber = fieldValue;
					break;

				case 1: //ictId
					ictId = fieldValue;
					break;

				case 2: //ictViewMode
					ictViewMode = fieldValue;
					break;

				case 3: //VarPortion
					VarPortion = fieldValue;
					break;


			}
	    }

	    public void tClearRec()
	    {
			short aField = 0;

			// With AutoTrimFields off, the fixed fields become spaces of their width; the pass for
			// index 4 matches no case and changes nothing.
			for (aField = 0; aField <= tFieldCount; aField ++)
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
				// A null source, a different type name, or any exception while reading the
				// source's tRecBuffer through reflection leaves this record as if it had been
				// given an empty buffer.
				tRecBuffer = string.Empty;
			}
	    }

        //========================
        // Private Methods
        //========================
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Receives only values within fieldLength: with the flag on, " AB " becomes "AB"; with
            // it off, "AB" with width 7 gains five trailing spaces.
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
        /// 1-based read cursor; -1 means no more data, and every later GetField call then returns
        /// empty.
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
                        // Throws when fewer than fieldLength characters remain or when the record
                        // is null; the catch returns empty and ends all later reads.
                        aRetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // On a 29-character record, reading ictViewMode moves the cursor from 28
                        // to 30, past the end, so it becomes -1.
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
