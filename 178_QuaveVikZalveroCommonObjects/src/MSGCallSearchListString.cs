/*
 * Maps a text record onto five string fields and back: four fixed-width fields fill the first 19
 * characters, and VarPortion takes whatever text follows. Reading tRecBuffer pads each fixed field
 * to its width and joins them with VarPortion. Writing tRecBuffer moves a one-based cursor through
 * the input, cutting each fixed field at its width and giving the rest to VarPortion. Both
 * directions loop over field numbers through the tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue switches, so their cases must stay in step. The cursor and the build string live
 * on the instance, and PrepGetField or PrepAddToRecord resets them at the start of each pass.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGCallSearchListString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Minimum length of the tRecBuffer output. It equals the fixed widths 7 + 10 + 1 + 1, so a
        /// record with an empty VarPortion is exactly 19 characters.
        /// </summary>
        private readonly short _fixedRecordLength = 19;
        private readonly int _fieldCount = 5;
        private bool _autoTrimFields;
        private string _csID = String.Empty;
        private string _csSearchMethod = String.Empty;
        private string _csViewOnlyYN = String.Empty;
        private string _csUnitType = String.Empty;
        private string _varPortion = String.Empty;
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 marks the
        /// record as used up, and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Assigning tRecBuffer to itself builds the record and parses it back, so each field
        /// passes through its setter again under the new trim mode. For example, csID held as "AB"
        /// plus five spaces becomes "AB" when trimming is switched on.
        /// </summary>
        public bool AutoTrimFields { get { return this._autoTrimFields; } set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; } }
        public int tFieldCount { get { return this._fieldCount; } }
        public short tFixedRecLen { get { return this._fixedRecordLength; } }
        public string tRecBuffer
        {
            get
            {
                string record = String.Empty;
                this.PrepAddToRecord();

                for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
                {
                    if (this.tFieldName(ndx) != "VarPortion")
                    {
                        // Padding restores full width for values that were stored trimmed. The
                        // setters already cap each value at its width, so every fixed field adds
                        // exactly tFieldLength characters and the fixed part stays aligned.
                        this.AddToRecord(this.tGetFieldValue(ndx).PadRight(this.tFieldLength(ndx)), -1);
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        this.AddToRecord((this.tGetFieldValue(ndx)), -1);
                    }
                }
                // GetRecord pads to 19 only when the build is shorter. A non-empty VarPortion
                // makes the result longer, and it is returned whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);
                for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
                {
                    if (this.tFieldName(ndx) != "VarPortion")
                    {
                        // If a field runs past the end of a short input, Substring throws inside
                        // GetField, so that field and all later ones are set from an empty string.
                        // With a 10-character input, csID gets the first 7 characters and the
                        // other fields get nothing.
                        this.tSetFieldValue(ndx, this.GetField(this.tFieldLength(ndx)));
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        // Passing -1 asks GetField for everything after the fixed part. When the
                        // input is exactly 19 characters the cursor is already -1, so VarPortion
                        // is set to an empty string.
                        this.tSetFieldValue(ndx, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// A null value throws here because Length is read first. Values longer than 7 are cut
        /// without trimming. Shorter ones are trimmed when AutoTrimFields is on and otherwise
        /// padded with spaces to 7.
        /// </summary>
        public string csID { get { return this._csID; } set { this._csID = value.Length > 7 ? value.Substring(0, 7) : this.GetAutoTrimmedField(value, 7); } }
        public string csSearchMethod { get { return this._csSearchMethod; } set { this._csSearchMethod = value.Length > 10 ? value.Substring(0, 10) : this.GetAutoTrimmedField(value, 10); } }
        public string csViewOnlyYN { get { return this._csViewOnlyYN; } set { this._csViewOnlyYN = value.Length > 1 ? value.Substring(0, 1) : this.GetAutoTrimmedField(value, 1); } }
        public string csUnitType { get { return this._csUnitType; } set { this._csUnitType = value.Length > 1 ? value.Substring(0, 1) : this.GetAutoTrimmedField(value, 1); } }
        /// <summary>
        /// VarPortion is stored unchanged, with no width limit or trimming.
        /// </summary>
        public string VarPortion { get { return this._varPortion; } set { this._varPortion = value; } }

        public MSGCallSearchListString()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // no additional resources to dispose
                this._disposed = true;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
			{
			    case 0:
				return "csID";
			    case 1:
				return "csSearchMethod";
			    case 2:
				return "csViewOnlyYN";
			    case 3:
				return "csUnitType";
			    case 4:
				return "VarPortion";
			    default:
				return String.Empty;
			}
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
			{
			    case "csID":
				return 0;
			    case "csSearchMethod":
				return 1;
			    case "csViewOnlyYN":
				return 2;
			    case "csUnitType":
				return 3;
			    case "VarPortion":
				return 4;
			    default:
				return -1;
			}
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
			{
			    case 0:
				return 0;
			    case 1:
				return 7;
			    case 2:
				return 17;
			    case 3:
				return 18;
			    case 4:
				return 19;
			    default:
				return 0;
			}
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
			{
			    case 0:
				return 7;
			    case 1:
				return 10;
			    case 2:
				return 1;
			    case 3:
				return 1;
			    case 4:
				// tRecBuffer never passes this length for VarPortion; it reads and writes the rest
				// of the record instead.
				return 16365;
			    default:
				return 0;
			}
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
			{
			    case 0:
				return this.csID;
			    case 1:
				return this.csSearchMethod;
			    case 2:
				return this.csViewOnlyYN;
			    case 3:
				return this.csUnitType;
			    case 4:
				return this.VarPortion;
			    default:
				return String.Empty;
			}
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
			{
			    case 0:
				this.csID = fieldValue;
				break;
			    case 1:
				this.csSearchMethod = fieldValue;
				break;
			    case 2:
				this.csViewOnlyYN = fieldValue;
				break;
			    case 3:
				this.csUnitType = fieldValue;
				break;
			    case 4:
				this.VarPortion = fieldValue;
				break;
			    default:
				break;
			}
        }

        public void tClearRec()
        {
            // Each field goes through its setter, so with auto-trim off the fixed fields become
            // spaces of their widths, while VarPortion becomes empty.
            for (short ndx = 0; ndx <= this.tFieldCount; ndx++)
			{
			    this.tSetFieldValue(ndx, String.Empty);
			}
        }

        public void tClone(object sourceRecObj)
        {
            try
			{
			    if(sourceRecObj != null)
				{
				    // Only the simple type name is compared. The source's tRecBuffer text is then
				    // parsed by this instance, so this instance's AutoTrimFields decides how the
				    // copied values are stored.
				    if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
					    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
					}
			    else
					{
					    this.tRecBuffer = String.Empty;
					}
				}
			    else
				{
				    this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
			    // Any failure during the copy leaves this record parsed from an empty string. One
			    // example is reading the property from a different type that shares the name.
			    this.tRecBuffer = String.Empty;
			}
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
			{
			    this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
			    this._recordToBuild = this._recordToBuild + field;
			}
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
    	    this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = String.Empty;
            try
			{
			    if(this._nextStartField > 0)
				{
				    if(fieldLength > 0)
					{
					    // Substring throws when fewer than fieldLength characters remain. The
					    // catch below turns that into an empty field and an exhausted cursor.
					    field = this._recordToSplit.Substring(this._nextStartField-1, fieldLength);
					    this._nextStartField = (short)(this._nextStartField + fieldLength);
					    // Landing one past the last character means the input ended exactly at
					    // this field's end, so the cursor is marked as used up.
					    if(this._nextStartField > this._recordToSplit.Length)
						{
						    this._nextStartField = -1;
						}
					}
				    else
					{
					    field = this._recordToSplit.Substring(this._nextStartField-1);
					    this._nextStartField = -1;
					}
				}
			}
			catch
			{
			    this._nextStartField = -1;
			    return String.Empty;
			}
		    return field;
        }

        private string GetRecord(short smallestLength)
        {
            string record = String.Empty;
			if(this._recordToBuild.Length < smallestLength)
			{
			    if(smallestLength > 0)
				{
				    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
			    else
				{
				    record = this._recordToBuild;
				}
			}
		    else
			{
			    record = this._recordToBuild;
			}
		    return record;
        }
    }
}
