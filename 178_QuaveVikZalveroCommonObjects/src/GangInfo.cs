using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	///<summary>
	///Purpose: This class provides the definition and field access to the TM055 - GangInfo record layout.
	///</summary>
	[Serializable()]
	public class GangInfo : IDisposable, IZalveroCommonObject
	{
		#region Public Constructors
		public GangInfo()
		{
		}
		#endregion

		#region Dispose/Finalize
		private bool _disposed;
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			//Take care of unmanaged code first.
			if (!_disposed)
			{
			}

			//Take care of managed type.
			_disposed = true;
		}
		#endregion

		#region Private Member Variables
		private bool _autoTrimFields;
		/// <summary>
		/// Must equal the sum of the fixed widths in tFieldLength (32+32+2+2+4+100+8+4+7+8+4+7+100
		/// = 310) and the VarPortion start in tFieldStartPosition. Change all three together.
		/// </summary>
		private short _fixedRecordLength = 310;
		/// <summary>
		/// Fields are numbered 0 to 13, with VarPortion last. The tRecBuffer loops visit exactly
		/// these numbers, so this count must match the cases in the field switches.
		/// </summary>
		private int _fieldCount = 14;
		private string _gangInfoGUID = string.Empty;
		private string _gangGUID = string.Empty;
		private string _gangInfoType = string.Empty;
		private string _gangInfoTypeSequence = string.Empty;
		private string _gangInfoSequence = string.Empty;
		private string _gangInfoDescription = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// Unlike the fixed fields, this has no width cap. It holds everything after the 310th
		/// character of the buffer.
		/// </summary>
		private string _varPortion = string.Empty;
		#endregion

		#region Public Properties
		/// <summary>
		/// AutoTrimFields - physically trims field lengths down to what is populated.  Physical length is returned to default after an operation on the Rec Buffer.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				// The flag must be stored before the round trip below, so that every setter
				// reformats its field under the new mode. For example, turning the flag on makes a
				// GangInfoType of "A " come back as "A".
				this._autoTrimFields = value;
				//Pass it through a trimmer.
				this.tRecBuffer = this.tRecBuffer;
			}
			get
			{
				return this._autoTrimFields;
			}
		}
		
		/// <summary>
		/// Returns the number of possible fields in this object.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		/// <summary>
		/// Returns the fixed length portion of this object.  Does not include variable length portions.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}

		/// <summary>
		/// Implementation of RecBuffer property for moving data between the fields within this GangInfo
		/// object and the complete fixed and variable calculated string representation.
		/// </summary>
		public string tRecBuffer
		{
			set
			{
				// Resets the 1-based read cursor. A null or too-short buffer does not throw here;
				// the failing field and every field after it are set from an empty string.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					//Handle populating the fields of this GangInfo.
					if (this.tFieldName(i) != "VarPortion")
					{
						// Fields are cut strictly in order. For a 100-character buffer, fields 0
						// to 4 (ending at 72) are read, and GangInfoDescription (72 to 172) and
						// everything after it come out blank.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Takes the whole remainder. It is empty when the buffer is 310 characters
						// or shorter, because the cursor has already been disabled.
						this.tSetFieldValue(i, this.GetField(-1));

					}
				}
			}

			get
			{
				//Setup internal mechanism to collect all fields of this specific GangInfo.
				this.PrepAddToRecord();

				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					//Handle populating the fields of this GangInfo.
					if (this.tFieldName(i) != "VarPortion")
					{
						// The value is padded to its width here, so -1 tells AddToRecord not to
						// pad a second time. Each setter already caps values at the width, so
						// every fixed field adds exactly its width.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);

					}
				}

				// The result is at least 310 characters. A longer string, such as one with
				// VarPortion text, is returned whole and never cut.
				return this.GetRecord(this.tFixedRecLen);
			}
		}

		/// <summary>
		/// Implementation of the GangInfoGUID field accessor.
		/// </summary>
		public string GangInfoGUID
		{
			set
			{
				// A null value throws NullReferenceException here. An overlong value is cut to the
				// width but not trimmed, even with AutoTrimFields on. Any other value is trimmed
				// or padded by GetAutoTrimmedField. For example, "AB" stored in a width of 32
				// becomes "AB" plus 30 spaces when AutoTrimFields is off. The other setters follow
				// the same rule with their own widths.
				if (value.Length > 32)
				{
					this._gangInfoGUID = value.Substring(0, (32));
				}
				else
				{
					this._gangInfoGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
			get
			{
				return this._gangInfoGUID;
			}
		}

		/// <summary>
		/// Implementation of the GangGUID field accessor.
		/// </summary>
		public string GangGUID
		{
			set
			{
				if (value.Length > 32)
				{
					this._gangGUID = value.Substring(0, (32));
				}
				else
				{
					this._gangGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
			get
			{
				return this._gangGUID;
			}
		}

		/// <summary>
		/// Implementation of the GangInfoType field accessor.
		/// </summary>
		public string GangInfoType
		{
			set
			{
				if (value.Length > 2)
				{
					this._gangInfoType = value.Substring(0, (2));
				}
				else
				{
					this._gangInfoType = this.GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return this._gangInfoType;
			}
		}

		/// <summary>
		/// Implementation of the GangInfoTypeSequence field accessor.
		/// </summary>
		public string GangInfoTypeSequence
		{
			set
			{
				if (value.Length > 2)
				{
					this._gangInfoTypeSequence = value.Substring(0, (2));
				}
				else
				{
					this._gangInfoTypeSequence = this.GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return this._gangInfoTypeSequence;
			}
		}

		/// <summary>
		/// Implementation of the GangInfoSequence field accessor.
		/// </summary>
		public string GangInfoSequence
		{
			set
			{
				if (value.Length > 4)
				{
					this._gangInfoSequence = value.Substring(0, (4));
				}
				else
				{
					this._gangInfoSequence = this.GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._gangInfoSequence;
			}
		}

		/// <summary>
		/// Implementation of the GangInfoDescription field accessor.
		/// </summary>
		public string GangInfoDescription
		{
			set
			{
				if (value.Length > 100)
				{
					this._gangInfoDescription = value.Substring(0, (100));
				}
				else
				{
					this._gangInfoDescription = this.GetAutoTrimmedField(value, 100);
				}
			}
			get
			{
				return this._gangInfoDescription;
			}
		}

		/// <summary>
		/// Implementation of the CreatedDate field accessor.
		/// </summary>
		public string CreatedDate
		{
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, (8));
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
			get
			{
				return this._createdDate;
			}
		}

		/// <summary>
		/// Implementation of the CreatedTime field accessor.
		/// </summary>
		public string CreatedTime
		{
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, (4));
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._createdTime;
			}
		}

		/// <summary>
		/// Implementation of the CreatedID field accessor.
		/// </summary>
		public string CreatedID
		{
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, (7));
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
			get
			{
				return this._createdID;
			}
		}

		/// <summary>
		/// Implementation of the ModifiedDate field accessor.
		/// </summary>
		public string ModifiedDate
		{
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, (8));
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
			get
			{
				return this._modifiedDate;
			}
		}

		/// <summary>
		/// Implementation of the ModifiedTime field accessor.
		/// </summary>
		public string ModifiedTime
		{
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, (4));
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._modifiedTime;
			}
		}

		/// <summary>
		/// Implementation of the ModifiedID field accessor.
		/// </summary>
		public string ModifiedID
		{
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, (7));
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
			get
			{
				return this._modifiedID;
			}
		}

		/// <summary>
		/// Implementation of the Filler field accessor.
		/// </summary>
		public string Filler
		{
			set
			{
				if (value.Length > 100)
				{
					this._filler = value.Substring(0, (100));
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 100);
				}
			}
			get
			{
				return this._filler;
			}
		}

		/// <summary>
		/// Implementation of the VarPortion field accessor.
		/// </summary>
		public string VarPortion
		{
			set
			{
				this._varPortion = value;
			}
			get
			{
				return this._varPortion;
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Implementation of the FieldName function for returning the name of a field based on the field number.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public string tFieldName(short fieldNumber)
		{
			// These names must match the cases in tFieldByName and the "VarPortion" literal tested
			// in tRecBuffer. An unknown number gives an empty string.
			string fieldName = string.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldName = "GangInfoGUID";
					break;
				case 1:
					fieldName = "GangGUID";
					break;
				case 2:
					fieldName = "GangInfoType";
					break;
				case 3:
					fieldName = "GangInfoTypeSequence";
					break;
				case 4:
					fieldName = "GangInfoSequence";
					break;
				case 5:
					fieldName = "GangInfoDescription";
					break;
				case 6:
					fieldName = "CreatedDate";
					break;
				case 7:
					fieldName = "CreatedTime";
					break;
				case 8:
					fieldName = "CreatedID";
					break;
				case 9:
					fieldName = "ModifiedDate";
					break;
				case 10:
					fieldName = "ModifiedTime";
					break;
				case 11:
					fieldName = "ModifiedID";
					break;
				case 12:
					fieldName = "Filler";
					break;
				case 13:
					fieldName = "VarPortion";
					break;
				default:
					fieldName = string.Empty;
					break;
			}

			return fieldName;
		}

		/// <summary>
		/// Implementation of the FieldNameByNum function for returning the zero based number of a field based on the field name.
		/// </summary>
		/// <param name="fieldName">The name of the field.</param>
		public short tFieldByName(string fieldName)
		{
			// The match is exact and case-sensitive. An unknown name gives -1, which every other
			// field method treats as no field.
			short fieldNumber = -1;

			switch (fieldName)
			{
				case "GangInfoGUID":
					fieldNumber = 0;
					break;
				case "GangGUID":
					fieldNumber = 1;
					break;
				case "GangInfoType":
					fieldNumber = 2;
					break;
				case "GangInfoTypeSequence":
					fieldNumber = 3;
					break;
				case "GangInfoSequence":
					fieldNumber = 4;
					break;
				case "GangInfoDescription":
					fieldNumber = 5;
					break;
				case "CreatedDate":
					fieldNumber = 6;
					break;
				case "CreatedTime":
					fieldNumber = 7;
					break;
				case "CreatedID":
					fieldNumber = 8;
					break;
				case "ModifiedDate":
					fieldNumber = 9;
					break;
				case "ModifiedTime":
					fieldNumber = 10;
					break;
				case "ModifiedID":
					fieldNumber = 11;
					break;
				case "Filler":
					fieldNumber = 12;
					break;
				case "VarPortion":
					fieldNumber = 13;
					break;
			}

			return fieldNumber;
		}

		/// <summary>
		/// Implementation of the FieldStartPosition function for returning the position within a calculated fixed length ZALVERO message where the data of the specified field begins.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are zero-based, and each one is the previous start plus the previous length
			// (for example, CreatedDate is 72 + 100 = 172). The reading cursor in GetField is
			// 1-based. An unknown number gives 0.
			short fieldStartPosition = 0;

			switch (fieldNumber)
			{
				case 0:
					fieldStartPosition = 0;
					break;
				case 1:
					fieldStartPosition = 32;
					break;
				case 2:
					fieldStartPosition = 64;
					break;
				case 3:
					fieldStartPosition = 66;
					break;
				case 4:
					fieldStartPosition = 68;
					break;
				case 5:
					fieldStartPosition = 72;
					break;
				case 6:
					fieldStartPosition = 172;
					break;
				case 7:
					fieldStartPosition = 180;
					break;
				case 8:
					fieldStartPosition = 184;
					break;
				case 9:
					fieldStartPosition = 191;
					break;
				case 10:
					fieldStartPosition = 199;
					break;
				case 11:
					fieldStartPosition = 203;
					break;
				case 12:
					fieldStartPosition = 210;
					break;
				case 13:
					fieldStartPosition = 310;
					break;
			}
			return fieldStartPosition;
		}

		/// <summary>
		/// Implementation of the FieldLength function for returning the length of field.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number gives 0. The 16074 for VarPortion is used neither when building
			// nor when splitting the buffer; 310 + 16074 = 16384.
			short fieldLength = 0;

			switch (fieldNumber)
			{
				case 0:
					fieldLength = 32;
					break;
				case 1:
					fieldLength = 32;
					break;
				case 2:
					fieldLength = 2;
					break;
				case 3:
					fieldLength = 2;
					break;
				case 4:
					fieldLength = 4;
					break;
				case 5:
					fieldLength = 100;
					break;
				case 6:
					fieldLength = 8;
					break;
				case 7:
					fieldLength = 4;
					break;
				case 8:
					fieldLength = 7;
					break;
				case 9:
					fieldLength = 8;
					break;
				case 10:
					fieldLength = 4;
					break;
				case 11:
					fieldLength = 7;
					break;
				case 12:
					fieldLength = 100;
					break;
				case 13:
					fieldLength = 16074;
					break;
			}

			return fieldLength;
		}
		
		/// <summary>
		/// Implementation of the GetFieldValue property for returning the value of a field represented by the zero based field number.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown number gives an empty string rather than an error.
			string fieldValue = string.Empty;

			switch (fieldNumber)
			{
				case 0:
					fieldValue = this.GangInfoGUID;
					break;
				case 1:
					fieldValue = this.GangGUID;
					break;
				case 2:
					fieldValue = this.GangInfoType;
					break;
				case 3:
					fieldValue = this.GangInfoTypeSequence;
					break;
				case 4:
					fieldValue = this.GangInfoSequence;
					break;
				case 5:
					fieldValue = this.GangInfoDescription;
					break;
				case 6:
					fieldValue = this.CreatedDate;
					break;
				case 7:
					fieldValue = this.CreatedTime;
					break;
				case 8:
					fieldValue = this.CreatedID;
					break;
				case 9:
					fieldValue = this.ModifiedDate;
					break;
				case 10:
					fieldValue = this.ModifiedTime;
					break;
				case 11:
					fieldValue = this.ModifiedID;
					break;
				case 12:
					fieldValue = this.Filler;
					break;
				case 13:
					fieldValue = this.VarPortion;
					break;
				default:
					fieldValue = string.Empty;
					break;
			}
			return fieldValue;
		}


		/// <summary>
		/// Implementation of the SetFieldValue method for setting the value of a field represented by the zero based field number.
		/// </summary>
		/// <param name="fieldNumber">The zero based number that represents a field.</param>
		/// <param name="fieldValue">The value to insert into the specified field.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown number is ignored and no field changes.
			switch (fieldNumber)
			{
				case 0:
					this.GangInfoGUID = fieldValue;
					break;
				case 1:
					this.GangGUID = fieldValue;
					break;
				case 2:
					this.GangInfoType = fieldValue;
					break;
				case 3:
					this.GangInfoTypeSequence = fieldValue;
					break;
				case 4:
					this.GangInfoSequence = fieldValue;
					break;
				case 5:
					this.GangInfoDescription = fieldValue;
					break;
				case 6:
					this.CreatedDate = fieldValue;
					break;
				case 7:
					this.CreatedTime = fieldValue;
					break;
				case 8:
					this.CreatedID = fieldValue;
					break;
				case 9:
					this.ModifiedDate = fieldValue;
					break;
				case 10:
					this.ModifiedTime = fieldValue;
					break;
				case 11:
					this.ModifiedID = fieldValue;
					break;
				case 12:
					this.Filler = fieldValue;
					break;
				case 13:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears the data from the present GangInfo object, leaving the fields ready for any copy operations.
		/// </summary>
		public void tClearRec()
		{
			//Clear all fields.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				// Clearing goes through the setters, so with AutoTrimFields off each fixed field
				// becomes spaces of its full width. VarPortion becomes empty.
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Clones the passed in object sourceRecObj to the present GangInfo object
		/// </summary>
		/// <param name="sourceRecObj">A GangInfo type object to be copied into the present GangInfo object.</param>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. The copy passes through the source's
					// text form, so the values are reformatted under this object's AutoTrimFields,
					// and that flag itself is not copied.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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
				// Any failure while reading the source leaves every field blank, the same as a
				// null or mismatched source.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Private Methods

		//AutoTrim functionality
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim strips leading as well as trailing whitespace. This is reached only for values
			// no longer than the field width.
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		//Functions used for building the fixed length recordbuffer of this GangInfo object.
		private string _recordToBuild = string.Empty;
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// The callers here pass -1 and pad the values themselves, so this branch only
				// applies to a positive length.
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		//Functions used for splitting a recordbuffer into the individual data elements of this GangInfo object.
		private string _recordToSplit;
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based. A value of 0 or less stops all further reads, which then
			// return empty strings.
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// A field running past the end of the buffer makes Substring throw, and
						// the catch below handles it. A null buffer throws here as well.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// A field that ends exactly at the end of the buffer also disables the
						// cursor. For a 310-character buffer, the cursor reaches 311 after Filler.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						//fieldLength is not positive, take everything left.
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				//Encountered an exceptional condition while attempting to perform a substring operation.
				//This will occur when there is not enough information to properly build the object with actual values.
				this._nextStartField = -1;  //Disable further work.
				// Once the cursor is disabled, every later field of this split receives an empty
				// string.
				return string.Empty;
			}

			return field;
		}

		//Return the recordbuffer representation of this GangInfo object.
		private string GetRecord(short smallestLength)
		{
			string recordBuffer = string.Empty;

			// Padding applies only when the built record is short. A longer record is returned
			// unchanged.
			if (this._recordToBuild.Length < smallestLength)
			{
				//Record representation is smaller than the known minimum size. (Not completely populated - pad with spaces.)
				if (smallestLength > 0)
				{
					recordBuffer = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordBuffer = this._recordToBuild;
				}
			}
			else
			{
				//Record representation is greater than or equal to the known minimum size.
				recordBuffer = this._recordToBuild;
			}

			return recordBuffer;
		}
		#endregion
	}
}
