using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Auto-generated from SqlServer
	/// </summary>
	[Serializable]
	public class TNarr1String : IDisposable, IZalveroCommonObject
	{
#region Constants
		/// <summary>
		/// 1104 is the sum of the nine field lengths: 20+7+3+8+4+7+1+60+994. The getter pads the
		/// built record up to at least this length.
		/// </summary>
		private short _fixedRecordLength = 1104;
		/// <summary>
		/// Must equal the number of cases in the switch methods below, because every loop runs from
		/// 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 9;
#endregion

		//	[Case]* (  20 ) @Default="", Case Number
		//	ID* (  7 ) @Default="", ID
		//	Seq* (  3 ) Default="", Seq
		//	ModifiedDate* (  8 ) @Default="", Date
		//	ModifiedTime* (  4 ) @Default="", Time
		//	ModifiedID* (  7 ) @Default="", Initials
		//	AorIorD* (  1 ) @Default="", Command performed
		//	Description* (  60 ) @Default="", Description
		//	Variable* (  994 ) @Default="" 

#region Private Fields
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
#endregion

#region Db/Data Fields
		/// <summary>
		/// When set, field values are trimmed instead of padded to their length
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The next line rebuilds the buffer and parses it back, so every stored value
				// passes through GetAutoTrimmedField under the new setting. For example, a Case of
				// "AB" plus 18 spaces becomes "AB" when trimming is turned on.
				_autoTrimFields = value;
				// "touch" the record buffer to force autotrimming on the fields
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each value is padded to its own length here so the later fields land at
						// their positions. Passing -1 makes AddToRecord append it with no further
						// padding.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);			//last record var protion, do not pad
					}
					
				}
				// GetRecord pads short records but never cuts long ones. The setters cap every
				// field at its length, so the result comes out at exactly 1104.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				// Fields are read in index order by length alone, and tFieldStartPosition is not
				// consulted. Field order and tFieldLength therefore decide the layout.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "Variable")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "Variable")
					{
						tSetFieldValue(i, GetField(-1));			//last record var protion, do not padvalue
					}
				}
			}
		}

		#region Properties
		private string _case = string.Empty;
		public string Case
		{
			get
			{
				return _case;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 20)
				{
					// An overlong value is cut, not trimmed, even with AutoTrimFields set. A
					// 25-char value keeps its first 20 chars. A null value throws on value.Length.
					_case = value.Substring(0, 20);
				}
				else
				{
					// A value of 20 chars or fewer is padded to 20, or trimmed when AutoTrimFields
					// is set.
					_case = GetAutoTrimmedField(value, 20);
				}
			}
		}
		private string _iD = string.Empty;
		public string ID
		{
			get
			{
				return _iD;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 7)
				{
					_iD = value.Substring(0, 7);
				}
				else
				{
					_iD = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _seq = string.Empty;
		public string Seq
		{
			get
			{
				return _seq;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _modifiedID = string.Empty;
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				//Check if the value is longer than db allow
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
		private string _aorIorD = string.Empty;
		public string AorIorD
		{
			get
			{
				return _aorIorD;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 1)
				{
					_aorIorD = value.Substring(0, 1);
				}
				else
				{
					_aorIorD = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _description = string.Empty;
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 60)
				{
					_description = value.Substring(0, 60);
				}
				else
				{
					_description = GetAutoTrimmedField(value, 60);
				}
			}
		}
		private string _variable = string.Empty;
		public string Variable
		{
			get
			{
				return _variable;
			}
			set
			{
				//Check if the value is longer than db allow
				if (value.Length > 994)
				{
					_variable = value.Substring(0, 994);
				}
				else
				{
					_variable = GetAutoTrimmedField(value, 994);
				}
			}
		}
		#endregion
#endregion
#region Constructors
		public TNarr1String()
		{
		}
#endregion
#region Destructors

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Nothing is released here, and the fields stay readable after Dispose.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Free resources specific to this object
				_disposed = true;
			}
		}

#endregion
#region Methods
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Case";
				case 1:
					return "ID";
				case 2:
					return "Seq";
				case 3:
					return "ModifiedDate";
				case 4:
					return "ModifiedTime";
				case 5:
					return "ModifiedID";
				case 6:
					return "AorIorD";
				case 7:
					return "Description";
				case 8:
					return "Variable";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Unknown names return -1. The match is case-sensitive.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Case":
					return 0;
				case "ID":
					return 1;
				case "Seq":
					return 2;
				case "ModifiedDate":
					return 3;
				case "ModifiedTime":
					return 4;
				case "ModifiedID":
					return 5;
				case "AorIorD":
					return 6;
				case "Description":
					return 7;
				case "Variable":
					return 8;
				default:
					return -1;		//field not found
			}
		}

		/// <summary>
		/// These are zero-based offsets, each the running sum of the earlier lengths. The default
		/// of 0 cannot be told apart from field 0.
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
					return 27;
				case 3:
					return 30;
				case 4:
					return 38;
				case 5:
					return 42;
				case 6:
					return 49;
				case 7:
					return 50;
				case 8:
					return 110;
				default:
					return 0;
			}
		}
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 7;
				case 2:
					return 3;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 7;
				case 6:
					return 1;
				case 7:
					return 60;
				case 8:
					return 994;
				default:
					return 0;		//invalid field number
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Case;
				case 1:
					return ID;
				case 2:
					return Seq;
				case 3:
					return ModifiedDate;
				case 4:
					return ModifiedTime;
				case 5:
					return ModifiedID;
				case 6:
					return AorIorD;
				case 7:
					return Description;
				case 8:
					return Variable;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Unknown field numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Case = fieldValue;
					break;
				case 1:
					ID = fieldValue;
					break;
				case 2:
					Seq = fieldValue;
					break;
				case 3:
					ModifiedDate = fieldValue;
					break;
				case 4:
					ModifiedTime = fieldValue;
					break;
				case 5:
					ModifiedID = fieldValue;
					break;
				case 6:
					AorIorD = fieldValue;
					break;
				case 7:
					Description = fieldValue;
					break;
				case 8:
					Variable = fieldValue;
					break;
			}
		}
		/// <summary>
		/// With AutoTrimFields off, each field becomes spaces of its full length; with it on, each
		/// becomes empty.
		/// </summary>
		public void tClearRec()
		{
			for (short n = 0; n <= tFieldCount - 1; n++)
			{
				tSetFieldValue(n, string.Empty);
			}
		}
		
		/// <summary>
		/// Populate current record with the data from sourceRecObj
		/// </summary>
		/// <param name="sourceRecObj"></param>
		/// <remarks>sourceRecObj must be same record type as current record with Object casting</remarks>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					string objType = sourceRecObj.GetType().Name;
					// Only the simple type name is compared, not the namespace. If a same-named
					// type fails the reflection call, the catch below clears the record.
					if (objType == this.GetType().Name)
					{
						//Reflector go get the value out of the buffer property
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty buffer makes the first read fail, so every field ends up blank,
						// padded or trimmed.
						tRecBuffer = string.Empty;	//wrong obj type, treat as empty record
					}
				}
				else
				{
					tRecBuffer = string.Empty;	//null, treat as empty rec
				}
				
			}
			catch
			{
				//treat as null obj, shouldn't have happend anyway (all ZALVERO records should have the buffer property)
				tRecBuffer = string.Empty;
			}
		}
#endregion
#region Private Methods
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

		#region Generate FixLenString format
		//AddToRecord, PrepAddToRecord, will result in the record buffer string
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		//Add All Field with Final padding
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;				//last record var portion, no pad
			}
		}
		#endregion
		#region Parse out data to fixed length zfill fields 
		//Invoke GetField repeatedly to read the fields in order

		//!<important, assume source record has padding, no length check for source record
		private void PrepGetField(string entireRecord)
		{
			// With a null record the first Substring throws and is caught, so all fields come back
			// blank.
			_recordToSplit = entireRecord;
			_nextStartField = 1;	//VB string starts at 1
		}

		//But then again, Invoke PrepGetField anyway
		private string GetField(short fieldLength)
		{
			string toReturn = string.Empty;

			try
			{
				// A value of -1 marks the reader as finished, and every later call returns empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						//not last record, normaly get the value
						toReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);			//already padded
						// A field that runs past the end throws and is caught, so a partly present
						// field is dropped, not kept short. With 45 chars, ModifiedID (chars
						// 43-49) and everything after it come back empty.
						_nextStartField += fieldLength;
						//NOTE: Annoying .Net Quirk, Substring Length Overflow Exception as opposed to just trim the padding
						//      So stop reading once the next start passes the end of the record
						if (_nextStartField > _recordToSplit.Length)
						{
							// For a full 1104-char record, the start after Variable is 1105, which
							// is past the end.
							_nextStartField = -1;
						}
					}
					else
					{
						//last field length is the rest of the string
						//Yes the full string gets returned, not trimed
						toReturn = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				//invalid argument, or whatever
				_nextStartField = -1;
				return string.Empty;
			}

			return toReturn;
		}

		//GetRecord with the appropritate length padding
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			//Not preventing zero length padding
			if (_recordToBuild.Length < smallestLength)
			{
				// A smallestLength of zero or less returns the built string unchanged.
				if (smallestLength > 0)
				{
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
		#endregion
#endregion
	}
}
