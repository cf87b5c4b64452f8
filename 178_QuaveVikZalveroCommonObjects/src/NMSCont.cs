/*
 * Converts between one fixed-width text record and 14 string fields, each exposed as a property
 * whose setter cuts the value to the field's width and then either pads it or trims it. The
 * tRecBuffer getter walks fields 0 to 13 through tFieldName, tFieldLength and tGetFieldValue, and
 * joins them with AddToRecord and GetRecord. Its setter walks the same order with PrepGetField and
 * GetField, cutting successive slices and handing each to tSetFieldValue. The first 13 fields fill
 * exactly 360 characters, and the last field, VarPortion, takes whatever follows with no width
 * limit. The split cursor and the build buffer are instance fields reused by every build and
 * parse.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class NMSCont : IDisposable, IZalveroCommonObject
	{

		#region Private Variables

		/// <summary>
		/// 360 is the sum of the widths of fields 0 through 12 and equals VarPortion's start
		/// position; GetRecord pads shorter builds up to this length.
		/// </summary>
		private short _fixedRecordLength = 360;
		/// <summary>
		/// Must match the number of cases in the index-based switch methods, because both
		/// tRecBuffer loops use it as their bound.
		/// </summary>
		private int _fieldCount = 14;
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _sSN = string.Empty;
		private string _infoType = string.Empty;
		private string _contactInfo = string.Empty;
		private string _phoneExt = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _primaryIndicator = string.Empty;
		private string _contactID = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position in _recordToSplit of the next slice GetField will return. -1 means
		/// the record is used up or a slice failed, and after that every later GetField returns an
		/// empty string.
		/// </summary>
		private short _nextStartField = -1;
		private string _recordToBuild = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Re-parses the built record so every stored value passes through its setter again
			// under the new mode: switching on trims padded values, and switching off pads them
			// back to full width.
			set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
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
				_recordToBuild = string.Empty;
				PrepAddToRecord();
				// Each non-VarPortion value is padded here, so values shortened by trim mode still
				// take their full width; an SSN stored as "12" is written as "12" plus 9 spaces.
				// Padding never shortens, but the setters already cap each of these values at its
				// width.
				for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
				{
					if (tFieldName(fieldCtr) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
					}
					else if (tFieldName(fieldCtr) == "VarPortion")
					{
						// VarPortion is appended as it is, so its length adds directly to the
						// record beyond 360; tFieldLength(13) is not consulted.
						AddToRecord(tGetFieldValue(fieldCtr), -1);
					}
				}
				// GetRecord only pads up to 360 and leaves longer results untouched, so an empty
				// VarPortion gives a record of exactly 360 characters.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1; slices are then taken strictly in field order,
				// so the loop order defines the layout.
				PrepGetField(value);
				for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
				{
					if (tFieldName(fieldCtr) != "VarPortion")
					{
						// If the input is too short for a field, GetField returns an empty string
						// and all remaining fields read as empty too. For a 100-character input,
						// SSN and InfoType are filled, while ContactInfo (which needs 116
						// characters) and every later field get empty values, padded by their
						// setters unless trim mode is on.
						tSetFieldValue(fieldCtr,GetField(tFieldLength(fieldCtr)));
					}
					else if (tFieldName(fieldCtr) == "VarPortion")
					{
						// Takes everything after position 360. An input of exactly 360 characters
						// leaves the cursor at -1 after Filler, so VarPortion becomes empty.
						tSetFieldValue(fieldCtr,GetField( - 1));
					}
				}
			}
		}
		public string SSN
		{
			get { return _sSN; }
			set 
			{
				// Values longer than 11 are cut to 11 without trimming, even in trim mode; shorter
				// or equal values go through GetAutoTrimmedField. A null value throws on the
				// Length read. Each fixed-width setter below follows this pattern with its own
				// width.
				if (value.Length > 11)
				{
					_sSN = value.Substring(0, 11);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		public string InfoType
		{
			get { return _infoType; }
			set 
			{
				if (value.Length > 5)
				{
					_infoType = value.Substring(0, 5);
				}
				else
				{
					_infoType = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string ContactInfo
		{
			get { return _contactInfo; }
			set 
			{
				// Width 100 must agree with tFieldLength(2). Changing it also shifts the start
				// positions of every later field and the 360 fixed length.
				if (value.Length > 100)
				{
					_contactInfo = value.Substring(0, 100);
				}
				else
				{
					_contactInfo = GetAutoTrimmedField(value, 100);
				}
			}
		}
		public string PhoneExt
		{
			get { return _phoneExt; }
			set 
			{
				if (value.Length > 6)
				{
					_phoneExt = value.Substring(0, 6);
				}
				else
				{
					_phoneExt = GetAutoTrimmedField(value, 6);
				}
			}
		}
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
		public string PrimaryIndicator
		{
			get { return _primaryIndicator; }
			set 
			{
				if (value.Length > 1)
				{
					_primaryIndicator = value.Substring(0, 1);
				}
				else
				{
					_primaryIndicator = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string ContactID
		{
			get { return _contactID; }
			set 
			{
				if (value.Length > 32)
				{
					_contactID = value.Substring(0, 32);
				}
				else
				{
					_contactID = GetAutoTrimmedField(value, 32);
				}
			}
		}
		public string Filler
		{
			get { return _filler; }
			set 
			{
				// Width 167 closes the fixed part at 360; a different width moves VarPortion's
				// start.
				if (value.Length > 167)
				{
					_filler = value.Substring(0, 167);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 167);
				}
			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			set 
			{
				// No truncation or padding is applied, so VarPortion keeps any length. It is the
				// only setter here that ignores AutoTrimFields.
				_varPortion = value;
			}
		}

		#endregion

		#region Constructor/Destructor

		public NMSCont()
		{
		}

		/// <summary>
		/// No resources are held. Dispose only sets _disposed, and no other member reads that flag.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true); 
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{ 
			if (!this._disposed)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources. 
				if (disposing)
				{
					// Dispose managed resources.
				}
				// Release unmanaged resources. If disposing is false, 
				// only the following code is executed.
										_disposed = true; 
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The names double as the markers tRecBuffer tests: index 13 returning "VarPortion" is
		/// what gives that field unbounded handling. Unknown numbers return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "SSN";
				case 1:
					return "InfoType";
				case 2:
					return "ContactInfo";
				case 3:
					return "PhoneExt";
				case 4:
					return "ModifiedDate";
				case 5:
					return "ModifiedTime";
				case 6:
					return "ModifiedID";
				case 7:
					return "CreatedDate";
				case 8:
					return "CreatedTime";
				case 9:
					return "CreatedID";
				case 10:
					return "PrimaryIndicator";
				case 11:
					return "ContactID";
				case 12:
					return "Filler";
				case 13:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. Unknown names, including null, fall to default and return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "SSN":
					return 0;
				case "InfoType":
					return 1;
				case "ContactInfo":
					return 2;
				case "PhoneExt":
					return 3;
				case "ModifiedDate":
					return 4;
				case "ModifiedTime":
					return 5;
				case "ModifiedID":
					return 6;
				case "CreatedDate":
					return 7;
				case "CreatedTime":
					return 8;
				case "CreatedID":
					return 9;
				case "PrimaryIndicator":
					return 10;
				case "ContactID":
					return 11;
				case "Filler":
					return 12;
				case "VarPortion":
					return 13;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each equal to the previous offset plus the previous width; for
		/// example, ContactInfo starts at 16 = 11 + 5. Unknown numbers return 0, the same as field
		/// 0. Nothing in this class reads these offsets, because parsing follows the cursor order
		/// instead.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 11;
				case 2:
					return 16;
				case 3:
					return 116;
				case 4:
					return 122;
				case 5:
					return 130;
				case 6:
					return 134;
				case 7:
					return 141;
				case 8:
					return 149;
				case 9:
					return 153;
				case 10:
					return 160;
				case 11:
					return 161;
				case 12:
					return 193;
				case 13:
					return 360;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths used by the tRecBuffer loops. Entry 13 is not used by them, since VarPortion is
		/// appended and read without a width. Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 11;
				case 1:
					return 5;
				case 2:
					return 100;
				case 3:
					return 6;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 1;
				case 11:
					return 32;
				case 12:
					return 167;
				case 13:
					return 16024;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored values, which are padded to width unless trim mode was on when they
		/// were set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.SSN;
				case 1:
					return this.InfoType;
				case 2:
					return this.ContactInfo;
				case 3:
					return this.PhoneExt;
				case 4:
					return this.ModifiedDate;
				case 5:
					return this.ModifiedTime;
				case 6:
					return this.ModifiedID;
				case 7:
					return this.CreatedDate;
				case 8:
					return this.CreatedTime;
				case 9:
					return this.CreatedID;
				case 10:
					return this.PrimaryIndicator;
				case 11:
					return this.ContactID;
				case 12:
					return this.Filler;
				case 13:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters, so truncation and padding apply. Numbers outside 0 to
		/// 13 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.SSN = fieldValue;
					break;
				case 1:
					this.InfoType = fieldValue;
					break;
				case 2:
					this.ContactInfo = fieldValue;
					break;
				case 3:
					this.PhoneExt = fieldValue;
					break;
				case 4:
					this.ModifiedDate = fieldValue;
					break;
				case 5:
					this.ModifiedTime = fieldValue;
					break;
				case 6:
					this.ModifiedID = fieldValue;
					break;
				case 7:
					this.CreatedDate = fieldValue;
					break;
				case 8:
					this.CreatedTime = fieldValue;
					break;
				case 9:
					this.CreatedID = fieldValue;
					break;
				case 10:
					this.PrimaryIndicator = fieldValue;
					break;
				case 11:
					this.ContactID = fieldValue;
					break;
				case 12:
					this.Filler = fieldValue;
					break;
				case 13:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// The loop also reaches index 14, which matches no case in tSetFieldValue, so only the
			// 14 fields change. Each fixed field becomes its width in spaces, or empty under trim
			// mode, and VarPortion becomes empty.
			for (short fieldCtr = 0; fieldCtr <= this.tFieldCount; fieldCtr++)
			{
				tSetFieldValue(fieldCtr, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the short type name. The source's tRecBuffer is read with this
					// type's PropertyInfo; if that reflection call throws, the catch clears the
					// record instead.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
					}
					else
					{
						// Loading an empty buffer clears every field, because each slice fails and
						// yields an empty value.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Called only for values no longer than the width. With trim on, leading and trailing
		/// white space is removed; otherwise the value is padded to exactly fieldLength.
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
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Pads only when fieldLength is positive. tRecBuffer passes -1 because it pads the values
		/// itself.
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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the slice of fieldLength characters at the cursor and advances the cursor, or
		/// with a non-positive length returns the rest of the record. After PrepGetField the cursor
		/// is 1, so an 11-character read takes offsets 0 to 10 and moves the cursor to 12. A
		/// Substring exception, from a record that is too short or null, sets -1 and yields an
		/// empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{

			string returnValue = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// A cursor beyond the last character means nothing remains, so later reads
						// skip straight to an empty result.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returnValue;

		}

		/// <summary>
		/// Pads the built record up to smallestLength and never truncates; the Substring after
		/// PadRight keeps exactly smallestLength characters. A non-positive length returns the
		/// build unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{

			string returnValue = string.Empty;

			if ((_recordToBuild.Length) < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}

			return returnValue;

		}

		#endregion

	}
}
