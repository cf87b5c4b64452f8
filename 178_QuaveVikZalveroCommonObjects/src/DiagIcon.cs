using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// One icon item held as 14 named string fields that map to a 290-character fixed record
	/// followed by a variable tail.
	/// </summary>
	[Serializable()]
	public class DiagIcon : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Determines whether or not fields will be automatically trimmed of leading and trailing blanks.
		/// </summary>
		/// <value>Standard value: false</value>
		/// <remarks>
		/// Set this property to true if you desire that function-parameter and object-field blanks will be removed prior to updating.
		/// </remarks>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Writing the current record back through the setter re-cuts every stored field
				// under the new setting. Turning trimming on strips the blanks the fixed fields
				// were padded with. Turning it off pads them back to full width, so Seq "7"
				// becomes "7 " again.
				this.tRecBuffer = tRecBuffer;
			}
		}

		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Sum of the thirteen fixed widths: 4 x 30 + 2 + 30 + 8 + 4 + 7 + 8 + 4 + 7 + 100 = 290,
		/// which is also the start of VarPortion. Change it together with the start and length
		/// tables.
		/// </summary>
		private short _fixedRecordLength = 290;
		/// <summary>
		/// Field numbers run from 0 to 13, and the record loops depend on this count matching the
		/// switch tables.
		/// </summary>
		private int _fieldCount = 14;
		private string _libraryName = string.Empty;
		private string _category = string.Empty;
		private string _subCategory = string.Empty;
		private string _name = string.Empty;
		private string _seq = string.Empty;
		private string _defaultCaption = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="DiagIcon"/> class.
		/// </summary>
		public DiagIcon()
		{
		}


		/// <summary>
		/// Cleans up.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Only sets the disposed flag; the fields stay readable and writable afterwards.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Cleans up.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> will do the dispose.</param>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}


		/// <summary>
		/// Parses the passed object and populates the objects fields if it is the same type.
		/// if the objects type is the same and populates.
		/// </summary>
		/// <param name="sourceRecObj">The source such object.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared, so a same-named type from another
					// namespace passes this test. Reading its property through this type's
					// PropertyInfo then throws, and the catch below leaves this object blank.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reading the source's tRecBuffer rebuilds the source's record text.
						// Splitting it here follows this object's AutoTrimFields, not the
						// source's.
						tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
				// Any failure, a null source or a different type ends with an empty buffer. This
				// sets every fixed field to blanks of its width, or to empty when trimming, and
				// sets VarPortion to empty.
				tRecBuffer = string.Empty;
			}
		}

		#region properties
		/// <summary>
		/// Gets or sets the record buffer.
		/// </summary>
		/// <value>The record buffer.</value>
		public string tRecBuffer
		{
			set
			{
				// The split keeps a cursor that only moves forward, so fields must be read
				// strictly in number order.
				this.PrepGetField(value);
				for (short fieldNum = 0; (fieldNum <= (this.tFieldCount - 1)); fieldNum++)
				{
					if (!(tFieldName(fieldNum) == "VarPortion"))
					{
						// If the record is too short to hold a whole field, that field comes back
						// empty. So does every later field, VarPortion included, because GetField
						// closes the cursor on the first failed cut.
						tSetFieldValue(fieldNum, this.GetField(this.tFieldLength(fieldNum)));
					}
					else if (tFieldName(fieldNum) == "VarPortion")
					{
						// VarPortion takes whatever follows position 290, of any length.
						tSetFieldValue(fieldNum, this.GetField(-1));
					}
				}
			}
			get
			{
				this.PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
				{
					if (!(tFieldName(fieldNumber) == "VarPortion"))
					{
						// Padding gives each fixed field its full width. The setters already cut
						// values to that width, so the fixed part is always exactly 290 characters
						// and VarPortion follows from position 290. The -1 makes AddToRecord
						// append the text as is.
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
					}
				}
				// The built record is never shorter than 290 here, so it comes back whole,
				// including any VarPortion text.
				return this.GetRecord(this.tFixedRecLen);
			}
		}
		/// <summary>
		/// Gets the tFieldCount.
		/// </summary>
		/// <value>The field count.</value>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// Gets the tFixedRecLen.
		/// </summary>
		/// <value>The length of the fixed record.</value>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Gets- or sets the IconDB2 library name.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.LibraryName'.
		///	
		///	Fieldsize = 30
		///	This property returns the value of the field and it may also be used to set the value of tField(0).
		/// </remarks>
		public string LibraryName
		{
			set
			{
				// A longer value is cut without trimming, even when AutoTrimFields is true. A
				// value of 30 or fewer is padded to 30 or trimmed. A null value throws on the
				// Length check.
				if (value.Length > 30)
				{
					_libraryName = value.Substring(0, 30);
				}
				else
				{
					_libraryName = GetAutoTrimmedField(value, 30);
				}
			}
			get
			{
				return _libraryName;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 Category.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.Category'.
		///	
		///	Fieldsize = 30
		///	This property returns the value of the field and it may also be used to set the value of tField(1).
		/// </remarks>
		public string Category
		{
			set
			{
				if (value.Length > 30)
				{
					_category = value.Substring(0, 30);
				}
				else
				{
					_category = GetAutoTrimmedField(value, 30);
				}
			}
			get
			{
				return _category;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 SubCategory.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.SubCategory'.
		///	
		///	Fieldsize = 30
		///	This property returns the value of the field and it may also be used to set the value of tField(2).
		/// </remarks>
		public string SubCategory
		{
			set
			{
				if (value.Length > 30)
				{
					_subCategory = value.Substring(0, 30);
				}
				else
				{
					_subCategory = GetAutoTrimmedField(value, 30);
				}
			}
			get
			{
				return _subCategory;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 Name.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.Name'.
		///	
		///	Fieldsize = 30
		///	This property returns the value of the field and it may also be used to set the value of tField(3).
		/// </remarks>
		public string Name
		{
			set
			{
				if (value.Length > 30)
				{
					_name = value.Substring(0, 30);
				}
				else
				{
					_name = GetAutoTrimmedField(value, 30);
				}
			}
			get
			{
				return _name;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 Seq.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.Seq'.
		///	
		///	Fieldsize = 2
		///	This property returns the value of the field and it may also be used to set the value of tField(4).
		/// </remarks>
		public string Seq
		{
			set
			{
				// Example: "7" is stored as "7 " and "123" as "12". With trimming on, " 7" is
				// stored as "7".
				if (value.Length > 2)
				{
					_seq = value.Substring(0, 2);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return _seq;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 DefaultCaption.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.DefaultCaption'.
		///	
		///	Fieldsize = 30
		///	This property returns the value of the field and it may also be used to set the value of tField(5).
		/// </remarks>
		public string DefaultCaption
		{
			set
			{
				if (value.Length > 30)
				{
					_defaultCaption = value.Substring(0, 30);
				}
				else
				{
					_defaultCaption = GetAutoTrimmedField(value, 30);
				}
			}
			get
			{
				return _defaultCaption;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 CreatedDate.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.CreatedDate'.
		///	
		///	Fieldsize = 8
		///	This property returns the value of the field and it may also be used to set the value of tField(6).
		/// </remarks>
		public string CreatedDate
		{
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
			get
			{
				return _createdDate;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 CreatedTime.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.CreatedTime'.
		///	
		///	Fieldsize = 4
		///	This property returns the value of the field and it may also be used to set the value of tField(7).
		/// </remarks>
		public string CreatedTime
		{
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
			get
			{
				return _createdTime;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 CreatedID.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.CreatedID'.
		///	
		///	Fieldsize = 7
		///	This property returns the value of the field and it may also be used to set the value of tField(8).
		/// </remarks>
		public string CreatedID
		{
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
			get
			{
				return _createdID;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 ModifiedDate.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.ModifiedDate'.
		///	
		///	Fieldsize = 8
		///	This property returns the value of the field and it may also be used to set the value of tField(9).
		/// </remarks>
		public string ModifiedDate
		{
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
			get
			{
				return _modifiedDate;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 ModifiedTime.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.ModifiedTime'.
		///	
		///	Fieldsize = 4
		///	This property returns the value of the field and it may also be used to set the value of tField(10).
		/// </remarks>
		public string ModifiedTime
		{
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
			get
			{
				return _modifiedTime;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 ModifiedID.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.ModifiedID'.
		///	
		///	Fieldsize = 7
		///	This property returns the value of the field and it may also be used to set the value of tField(11).
		/// </remarks>
		public string ModifiedID
		{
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
			get
			{
				return _modifiedID;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 Filler.
		/// </summary>
		/// <value>Standard Value: ''.</value>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.Filler'.
		///	
		///	Fieldsize = 100
		///	This property returns the value of the field and it may also be used to set the value of tField(12).
		/// </remarks>
		public string Filler
		{
			set
			{
				if (value.Length > 100)
				{
					_filler = value.Substring(0, 100);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 100);
				}
			}
			get
			{
				return _filler;
			}
		}
		/// <summary>
		/// Gets- or sets the IconDB2 VarPortion.
		/// </summary>
		/// <remarks>
		///	Use this property to control named object 'DiagIcon.VarPortion'.
		///	
		///	Fieldsize = 16094
		///	This property returns the value of the field and it may also be used to set the value of tField(13).
		/// </remarks>
		public string VarPortion
		{
			set
			{
				// Stored as given. Unlike the fixed fields it is never cut, padded or trimmed, and
				// tRecBuffer reads it without a length.
				_varPortion = value;
			}
			get
			{
				return _varPortion;
			}
		}
		#endregion
		#region functions
		/// <summary>
		/// Gets the name of the field tFieldName.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public string tFieldName(short fieldNumber)
		{
			// Names must match the property names and tFieldByName exactly, since tRecBuffer picks
			// out VarPortion by this string. Numbers outside 0 to 13 give an empty name.
			switch (fieldNumber)
			{
				case 0:
					return "LibraryName";
				case 1:
					return "Category";
				case 2:
					return "SubCategory";
				case 3:
					return "Name";
				case 4:
					return "Seq";
				case 5:
					return "DefaultCaption";
				case 6:
					return "CreatedDate";
				case 7:
					return "CreatedTime";
				case 8:
					return "CreatedID";
				case 9:
					return "ModifiedDate";
				case 10:
					return "ModifiedTime";
				case 11:
					return "ModifiedID";
				case 12:
					return "Filler";
				case 13:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets the number of the field tFieldByName.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		public short tFieldByName(string fieldName)
		{
			// Matching is case-sensitive. An unknown name gives -1, which tGetFieldValue answers
			// with empty and tSetFieldValue ignores.
			switch (fieldName)
			{
				case "LibraryName":
					return 0;
				case "Category":
					return 1;
				case "SubCategory":
					return 2;
				case "Name":
					return 3;
				case "Seq":
					return 4;
				case "DefaultCaption":
					return 5;
				case "CreatedDate":
					return 6;
				case "CreatedTime":
					return 7;
				case "CreatedID":
					return 8;
				case "ModifiedDate":
					return 9;
				case "ModifiedTime":
					return 10;
				case "ModifiedID":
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
		/// Gets the position of the field tFieldStartPosition.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each the previous start plus the previous width; Seq starts at
			// 90 + 30 = 120. GetField's cursor is one-based, one more than these values. An
			// unknown number gives 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 30;
				case 2:
					return 60;
				case 3:
					return 90;
				case 4:
					return 120;
				case 5:
					return 122;
				case 6:
					return 152;
				case 7:
					return 160;
				case 8:
					return 164;
				case 9:
					return 171;
				case 10:
					return 179;
				case 11:
					return 183;
				case 12:
					return 190;
				case 13:
					return 290;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the length of the field tFieldLength.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns>Value denoting field containing number of bytes.</returns>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number gives 0, which GetField would take as a request for the rest of
			// the record.
			switch (fieldNumber)
			{
				case 0:
					return 30;
				case 1:
					return 30;
				case 2:
					return 30;
				case 3:
					return 30;
				case 4:
					return 2;
				case 5:
					return 30;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 7;
				case 12:
					return 100;
				case 13:
					return 16094;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the value of the field tGetFieldValue.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.LibraryName;
				case 1:
					return this.Category;
				case 2:
					return this.SubCategory;
				case 3:
					return this.Name;
				case 4:
					return this.Seq;
				case 5:
					return this.DefaultCaption;
				case 6:
					return this.CreatedDate;
				case 7:
					return this.CreatedTime;
				case 8:
					return this.CreatedID;
				case 9:
					return this.ModifiedDate;
				case 10:
					return this.ModifiedTime;
				case 11:
					return this.ModifiedID;
				case 12:
					return this.Filler;
				case 13:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of the field tSetFieldValue.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <param name="fieldValue">The field value.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Each assignment goes through the property setter, so cutting, padding and trimming
			// apply. Numbers outside 0 to 13 are ignored.
			switch (fieldNumber)
			{
				case 0:
					this.LibraryName = fieldValue;
					break;
				case 1:
					this.Category = fieldValue;
					break;
				case 2:
					this.SubCategory = fieldValue;
					break;
				case 3:
					this.Name = fieldValue;
					break;
				case 4:
					this.Seq = fieldValue;
					break;
				case 5:
					this.DefaultCaption = fieldValue;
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
		///Resets all the member fields.
		/// </summary>
		public void tClearRec()
		{
			// The loop runs to tFieldCount inclusive; number 14 matches no case and changes
			// nothing. Cleared fixed fields become blanks of their width unless trimming is on.
			for (short fieldNo = 0; (fieldNo <= this.tFieldCount); fieldNo++)
			{
				tSetFieldValue(fieldNo, string.Empty);
			}
		}

		/// <summary>
		/// Gets the value of members field.
		/// </summary>
		/// <param name="fieldValue">The field value.</param>
		/// <param name="fieldLength">The field length.</param>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Only values no longer than the width reach this point, so the padded result is
			// exactly fieldLength long. A trimmed result may be shorter and is padded again when
			// the record is built.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Prepares to add to record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Adds to record.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fieldLength">The field length.</param>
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
		/// Prepares to get a fields value.
		/// </summary>
		/// <param name="entireRecord">The entire record.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based because GetField subtracts one before each Substring; 0 or
			// less marks the end.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets the specified field.
		/// </summary>
		/// <param name="fieldLength">The field length.</param>
		private string GetField(short fieldLength)
		{
			string wField = string.Empty;

			try
			{
				// Once the cursor is 0 or less, every further call returns empty without touching
				// the record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						wField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Example: with a 290-character record the cursor reaches 291 after
						// Filler, so VarPortion reads as empty. A 300-character record leaves 10
						// characters for VarPortion.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less reads everything from the cursor to the end and
						// closes the cursor.
						wField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the slice runs past the end or the record is null. The
				// partial slice is dropped, and the cursor is closed so later fields read as
				// empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return wField;
		}

		/// <summary>
		/// Gets the record.
		/// </summary>
		/// <param name="smallestLength">The smallest length.</param>
		private string GetRecord(short smallestLength)
		{
			string wReturnValue = string.Empty;

			// Only a short record is padded up to smallestLength; a longer one is returned whole
			// and never cut. The Substring after PadRight keeps exactly smallestLength characters.
			if (_recordToBuild.Length < smallestLength)
			{
				wReturnValue = (smallestLength > 0) ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
			}
			else
			{
				wReturnValue = _recordToBuild;
			}
			return wReturnValue;
		}
		#endregion
	}
}
