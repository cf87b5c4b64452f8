/*
 * Converts between one fixed-layout text record and named string fields. The layout is cmID (7
 * characters), cmCallNumber (20), then five single-character fields (cmDupCallYN,
 * cmUpdateResponderYN, cmUnitType, cmClosedCallYN, cmRecActionType), followed by a VarPortion of
 * any length from position 32. The name, index, start, length, get and set methods all share field
 * numbers 0-7. tRecBuffer iterates those numbers in order to build or split the string, so a field
 * added to one switch must be added to all of them. A cursor and a build buffer held in private
 * fields carry state across the helper calls within a single get or set. Field setters cap each
 * value at its length and trim or pad it according to AutoTrimFields.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// MSGMPSCallDataModifiedString 
	/// </summary>
	///
	[Serializable]
	public class MSGMPSCallDataModifiedString :IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;
		//properties
		private short _fixedRecordLength = 32;
		private int  _fieldCount = 8;
		private string	_cmID = String.Empty;
		private string	_cmCallNumber = String.Empty;
		private string	_cmDupCallYN = String.Empty;
		private string	_cmUpdateResponderYN = String.Empty;
		private string	_cmUnitType = String.Empty;
		private string	_cmClosedCallYN = String.Empty;
		private string	_cmRecActionType = String.Empty;
		private string	_varPortion = String.Empty;



public bool AutoTrimFields
{
	set
	{
		_autoTrimFields = value;
		// Reassigning the record to itself re-parses every field under the new trimming mode. For
		// example, a 20-space-padded cmCallNumber "C1" is stored as "C1" once trimming is switched
		// on.
		tRecBuffer = tRecBuffer;
	} 
	get
	{
		return _autoTrimFields;
	} 
}
public int tFieldCount
{
	get
	{
		return _fieldCount;
	} 
}
public short tFixedRecLen
{
	get
	{
		return _fixedRecordLength;
	} 
}
/// <summary>
/// The getter emits each fixed field padded to its length and then VarPortion as is, so the first
/// 32 characters always follow the layout. The setter consumes the string left to right in
/// field-number order, which must match the start offsets listed below.
/// </summary>
public string tRecBuffer
{
	get
	{
		PrepAddToRecord();
		for (short i=0;i<=tFieldCount-1;i++)
		{
			if (tFieldName(i) != "VarPortion")
			{
				AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),-1);
			}
			else if (tFieldName(i) == "VarPortion")
			{
				AddToRecord(tGetFieldValue(i),-1);
			}
		}
		return GetRecord(tFixedRecLen);
	} 
	set
	{
		PrepGetField(value);
		for (short i=0;i<=tFieldCount-1;i++)
		{
			if (tFieldName(i) != "VarPortion")
			{
				// Each fixed field is cut at its length from the cursor. A record shorter than the
				// fixed part gives empty text for the field where it runs out and for all later
				// fields; the setter then stores them empty or as spaces, depending on trimming.
				tSetFieldValue(i,GetField(tFieldLength(i)));
			}
			else if (tFieldName(i) == "VarPortion")
			{
				// The length -1 tells GetField to take everything after the cursor. A record of
				// exactly 32 characters has already set the cursor to -1, so VarPortion becomes
				// empty. A 40-character record gives VarPortion its last 8 characters.
				tSetFieldValue(i,GetField(-1));
			}
		}
	} 
}
public string cmID
{
	get
	{
		return _cmID;
	} 
	set
	{
		// Longer input is truncated to 7 characters without trimming; shorter input is trimmed or
		// padded. Either way, the stored value never exceeds the field length.
		if (value.Length > 7)
		{
			_cmID = value.Substring(0, 7);
		}
		else
		{
			_cmID = GetAutoTrimmedField(value, 7);
		}
	} 
}
public string cmCallNumber
{
	get
	{
		return _cmCallNumber;
	} 
	set
	{
		if (value.Length > 20)
		{
			_cmCallNumber = value.Substring(0, 20);
		}
		else
		{
			_cmCallNumber = GetAutoTrimmedField(value, 20);
		}
	} 
}
public string cmDupCallYN
{
	get
	{
		return _cmDupCallYN;
	} 
	set
	{
		// The single-character fields keep only the first character of longer input. A
		// one-character value is returned as is by Trim or PadRight unless it is whitespace, in
		// which case trimming stores an empty string.
		if (value.Length > 1)
		{
			_cmDupCallYN = value.Substring(0, 1);
		}
		else
		{
			_cmDupCallYN = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cmUpdateResponderYN
{
	get
	{
		return _cmUpdateResponderYN;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cmUpdateResponderYN = value.Substring(0, 1);
		}
		else
		{
			_cmUpdateResponderYN = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cmUnitType
{
	get
	{
		return _cmUnitType;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cmUnitType = value.Substring(0, 1);
		}
		else
		{
			_cmUnitType = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cmClosedCallYN
{
	get
	{
		return _cmClosedCallYN;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cmClosedCallYN = value.Substring(0, 1);
		}
		else
		{
			_cmClosedCallYN = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cmRecActionType
{
	get
	{
		return _cmRecActionType;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cmRecActionType = value.Substring(0, 1);
		}
		else
		{
			_cmRecActionType = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string VarPortion
{
	get
	{
		return _varPortion;
	} 
	set
	{
		_varPortion = value;
	} 
}
		public MSGMPSCallDataModifiedString()
		{
		}

#region "IDisposable Members"

		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}


		private void Dispose(Boolean disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
#endregion


		/// <summary>
		/// Numbers outside 0-7 give an empty name; tFieldByName maps unknown names to -1.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "cmID";
				case 1:
					return "cmCallNumber";
				case 2:
					return "cmDupCallYN";
				case 3:
					return "cmUpdateResponderYN";
				case 4:
					return "cmUnitType";
				case 5:
					return "cmClosedCallYN";
				case 6:
					return "cmRecActionType";
				case 7:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "cmID":
					return 0;
				case "cmCallNumber":
					return 1;
				case "cmDupCallYN":
					return 2;
				case "cmUpdateResponderYN":
					return 3;
				case "cmUnitType":
					return 4;
				case "cmClosedCallYN":
					return 5;
				case "cmRecActionType":
					return 6;
				case "VarPortion":
					return 7;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets are zero-based running sums of the lengths: cmCallNumber at 7 = 0 + 7,
		/// cmDupCallYN at 27 = 7 + 20, then one per flag up to VarPortion at 32. tRecBuffer never
		/// reads these values.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 27;
				case 3:
					return 28;
				case 4:
					return 29;
				case 5:
					return 30;
				case 6:
					return 31;
				case 7:
					return 32;
				default:
					return 0;
			}
		}
	
		/// <summary>
		/// The 32 fixed characters plus VarPortion's 16352 add up to 16384. The record string
		/// itself enforces no such limit, because VarPortion is read and written with length -1.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 20;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 16352;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return cmID;
				case 1:
					return cmCallNumber;
				case 2:
					return cmDupCallYN;
				case 3:
					return cmUpdateResponderYN;
				case 4:
					return cmUnitType;
				case 5:
					return cmClosedCallYN;
				case 6:
					return cmRecActionType;
				case 7:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					cmID = fieldValue;
					break;
				case 1:
					cmCallNumber = fieldValue;
					break;
				case 2:
					cmDupCallYN = fieldValue;
					break;
				case 3:
					cmUpdateResponderYN = fieldValue;
					break;
				case 4:
					cmUnitType = fieldValue;
					break;
				case 5:
					cmClosedCallYN = fieldValue;
					break;
				case 6:
					cmRecActionType = fieldValue;
					break;
				case 7:
					VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// The loop's final index (tFieldCount) matches no case in tSetFieldValue and has no
		/// effect. With trimming off, every fixed field becomes spaces of its length.
		/// </summary>
		public void tClearRec()
		{
			for (short i=0;i<=tFieldCount;i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Reflection reads the source's tRecBuffer, and the resulting string is parsed into this
		/// object, so only the textual record is copied. Matching is by simple type name. Null, a
		/// mismatched type or a thrown exception all lead to parsing an empty record instead.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
		    try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {   // called passed an object of same type
                        tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                tRecBuffer = string.Empty;
            }
		}

		// private fields/properties


		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming off, values are padded to the exact field length, so the getters
			// return fixed-width text. With it on, the getters return trimmed text, and the
			// tRecBuffer getter pads it again.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Working state for one tRecBuffer get or set. PrepGetField and PrepAddToRecord reset it
		/// each time, so no value survives from an earlier call.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Position 1 means the first character. 0 and negative values mean nothing is left to
			// read.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// If this Substring runs past the end of the record it throws. The catch
						// below turns that into an empty result and stops all further reads.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Example: after reading cmRecActionType from a 32-character record, the
						// cursor becomes 33, which is greater than 32, so it is set to -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}


		private string GetRecord(short smallestLength)
		{
			string returnedRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Pads records shorter than smallestLength up to exactly that length. Longer
					// records keep their full length, VarPortion included.
					returnedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnedRecord = _recordToBuild;
				}
			}
			else
			{
				returnedRecord = _recordToBuild;
			}
			return returnedRecord;
		}
	}
}
