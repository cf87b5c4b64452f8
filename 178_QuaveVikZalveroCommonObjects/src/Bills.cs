using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Bill header record: 23 fixed-width fields fill the first 189 characters, then VarPortion
	/// follows with no set length. Every fixed setter caps its value at the field's width. That cap
	/// keeps each field at the offset tFieldStartPosition reports when the buffer is built.
	/// </summary>
	[Serializable]
	public class Bills : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;

		#region Record Definition
		/// <summary>
		/// This is the sum of the fixed widths and the start of VarPortion; the running totals go
		/// 4, 5, 8, 11, 19 through 188, 189. A width change must be matched here, in
		/// tFieldStartPosition for every later field, in tFieldLength and in the setter's limit.
		/// </summary>
		private short _fixedRecordLength = 189;
		private int _fieldCount = 24;

		#endregion /* Record Definition */

		#region Field Definitions
		private string _billNumber = string.Empty;
		private string _billType = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _dateBilled = string.Empty;
		private string _amountBilled = string.Empty;
		private string _lastDateMaintained = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdID = string.Empty;
		private string _customer = string.Empty;
		private string _status = string.Empty;
		private string _amountPaid = string.Empty;
		private string _comments = string.Empty;
		private string _fromDate = string.Empty;
		private string _thruDate = string.Empty;
		private string _statusDate = string.Empty;
		private string _checkNumber = string.Empty;
		private string _activeDebtY = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		#endregion /* Field Definitions */

		/// <summary>
		/// Set to True to remove all trailing white spaces from the data fields.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}

			set
			{
				_autoTrimFields = value;
				// Re-reading the record through its own buffer runs each held value through its
				// setter with the new flag. Turning trimming on strips every field, and turning it
				// off pads each back to its width. The flag has to be assigned before this line.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		/// <summary>
		/// The number of fields contained in the record.
		/// </summary>
		public int tFieldCount
		{
			get {return _fieldCount;}
		}

		/// <summary>
		/// The fixed size of the record including the table's header fields.
		/// </summary>
		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}

		/// <summary>
		/// The entire record contained as a single string record.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string record = string.Empty;
				PrepAddToRecord();
				for(short idx = 0; idx <= (tFieldCount - 1); idx++)
				{
					// The variable field is recognised only by the name tFieldName returns. If
					// that string changed, VarPortion would be padded to 16195 when written and
					// read as a fixed-length field when parsed.
					if (!this.tFieldName(idx).Equals("VarPortion"))
					{
						// PadRight never shortens, so this relies on the setters having already
						// capped the value. A trimmed "12" for BillNumber goes out as "12  ".
						AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)), -1);
					}
					// Don't parse the variable length field.  It will be the last field added to the record.
					else if (this.tFieldName(idx).Equals("VarPortion")) 
					{
						AddToRecord(tGetFieldValue(idx), -1);
					}
				}
				// 189 is a minimum, never a cut: the returned string is the fixed part plus all of
				// VarPortion.
				return GetRecord(this.tFixedRecLen);
			}

			set
			{
				// This resets the cursor, so one object can parse many buffers in turn.
				PrepGetField(value);
				for(short idx = 0; idx <= (tFieldCount - 1); idx++)
				{
					if (!this.tFieldName(idx).Equals("VarPortion"))
					{
						tSetFieldValue(idx, GetField(tFieldLength(idx)));
					}
					else if (this.tFieldName(idx).Equals("VarPortion")) // Don't parse the variable length field.
					{
						// VarPortion takes whatever follows the fixed part. A 189-character buffer
						// has already stopped the cursor, so VarPortion becomes empty; a
						// 200-character one gives it the last 11.
						tSetFieldValue(idx, GetField(-1));
					}
				}
			}
		}
	
			
		/// <summary>
		/// Contains the BillNumber.
		/// </summary>
		public string BillNumber
		{
			get {return _billNumber;}
			set
			{
				// Over-long values are cut to the width as they are, without trimming or padding,
				// even with AutoTrimFields on. Values at or under the width go through
				// GetAutoTrimmedField. A null value throws on Length.
				if (value.Length > 4)
				{
					_billNumber = value.Substring(0, 4);
				}
				else
				{
					_billNumber = GetAutoTrimmedField(value, 4);
				}
			}
		}


		/// <summary>
		/// Contains the BillType.
		/// </summary>
		public string BillType
		{
			get {return _billType;}
			set
			{
				if (value.Length > 1)
				{
					_billType = value.Substring(0, 1);
				}
				else
				{
					_billType = GetAutoTrimmedField(value, 1);
				}
			}
		}


		/// <summary>
		/// Contains the Troop.
		/// </summary>
		public string Troop
		{
			get {return _troop;}
			set
			{
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}


		/// <summary>
		/// Contains the Barracks.
		/// </summary>
		public string Barracks
		{
			get {return _barracks;}
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}


		/// <summary>
		/// Contains the DateBilled.
		/// </summary>
		public string DateBilled
		{
			get {return _dateBilled;}
			set
			{
				if (value.Length > 8)
				{
					_dateBilled = value.Substring(0, 8);
				}
				else
				{
					_dateBilled = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the AmountBilled.
		/// </summary>
		public string AmountBilled
		{
			get {return _amountBilled;}
			set
			{
				if (value.Length > 10)
				{
					_amountBilled = value.Substring(0, 10);
				}
				else
				{
					_amountBilled = GetAutoTrimmedField(value, 10);
				}
			}
		}


		/// <summary>
		/// Contains the LastDateMaintained.
		/// </summary>
		public string LastDateMaintained
		{
			get {return _lastDateMaintained;}
			set
			{
				if (value.Length > 8)
				{
					_lastDateMaintained = value.Substring(0, 8);
				}
				else
				{
					_lastDateMaintained = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the ModifiedID.
		/// </summary>
		public string ModifiedID
		{
			get {return _modifiedID;}
			set
			{
				if (value.Length > 8)
				{
					_modifiedID = value.Substring(0, 8);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the CreatedID.
		/// </summary>
		public string CreatedID
		{
			get {return _createdID;}
			set
			{
				if (value.Length > 8)
				{
					_createdID = value.Substring(0, 8);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the Customer.
		/// </summary>
		public string Customer
		{
			get {return _customer;}
			set
			{
				if (value.Length > 5)
				{
					_customer = value.Substring(0, 5);
				}
				else
				{
					_customer = GetAutoTrimmedField(value, 5);
				}
			}
		}


		/// <summary>
		/// Contains the Status.
		/// </summary>
		public string Status
		{
			get {return _status;}
			set
			{
				if (value.Length > 1)
				{
					_status = value.Substring(0, 1);
				}
				else
				{
					_status = GetAutoTrimmedField(value, 1);
				}
			}
		}


		/// <summary>
		/// Contains the AmountPaid.
		/// </summary>
		public string AmountPaid
		{
			get {return _amountPaid;}
			set
			{
				// Amounts are held as text. With AutoTrimFields on, "    125.00" keeps its
				// leading spaces because only trailing spaces are trimmed. With it off, the text is
				// kept and padded.
				if (value.Length > 10)
				{
					_amountPaid = value.Substring(0, 10);
				}
				else
				{
					_amountPaid = GetAutoTrimmedField(value, 10);
				}
			}
		}


		/// <summary>
		/// Contains the Comments.
		/// </summary>
		public string Comments
		{
			get {return _comments;}
			set
			{
				// A 70-character comment keeps its first 60 characters unchanged. A 59-character
				// one gains one trailing space unless AutoTrimFields is on.
				if (value.Length > 60)
				{
					_comments = value.Substring(0, 60);
				}
				else
				{
					_comments = GetAutoTrimmedField(value, 60);
				}
			}
		}


		/// <summary>
		/// Contains the FromDate.
		/// </summary>
		public string FromDate
		{
			get {return _fromDate;}
			set
			{
				if (value.Length > 8)
				{
					_fromDate = value.Substring(0, 8);
				}
				else
				{
					_fromDate = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the ThruDate.
		/// </summary>
		public string ThruDate
		{
			get {return _thruDate;}
			set
			{
				if (value.Length > 8)
				{
					_thruDate = value.Substring(0, 8);
				}
				else
				{
					_thruDate = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the StatusDate.
		/// </summary>
		public string StatusDate
		{
			get {return _statusDate;}
			set
			{
				if (value.Length > 8)
				{
					_statusDate = value.Substring(0, 8);
				}
				else
				{
					_statusDate = GetAutoTrimmedField(value, 8);
				}
			}
		}


		/// <summary>
		/// Contains the CheckNumber.
		/// </summary>
		public string CheckNumber
		{
			get {return _checkNumber;}
			set
			{
				if (value.Length > 10)
				{
					_checkNumber = value.Substring(0, 10);
				}
				else
				{
					_checkNumber = GetAutoTrimmedField(value, 10);
				}
			}
		}


		/// <summary>
		/// Contains the ActiveDebtY.
		/// </summary>
		public string ActiveDebtY
		{
			get {return _activeDebtY;}
			set
			{
				if (value.Length > 1)
				{
					_activeDebtY = value.Substring(0, 1);
				}
				else
				{
					_activeDebtY = GetAutoTrimmedField(value, 1);
				}
			}
		}


		/// <summary>
		/// Contains the ModifiedDate.
		/// </summary>
		public string ModifiedDate
		{
			get {return _modifiedDate;}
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
		/// Contains the ModifiedTime.
		/// </summary>
		public string ModifiedTime
		{
			get {return _modifiedTime;}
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
		/// Contains the CreatedDate.
		/// </summary>
		public string CreatedDate
		{
			get {return _createdDate;}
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
		/// Contains the CreatedTime.
		/// </summary>
		public string CreatedTime
		{
			get {return _createdTime;}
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
		/// Contains the Filler.
		/// </summary>
		public string Filler
		{
			get {return _filler;}
			set
			{
				if (value.Length > 1)
				{
					_filler = value.Substring(0, 1);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 1);
				}
			}
		}


		/// <summary>
		/// Contains the VarPortion.
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			set
			{
				// If the value is larger than the length of the field, the data dictionary will determine this when the record is populated using the RecBuffer and isn't checked here.
				_varPortion = value;
			}
		}


		/// <summary>
		/// Default constructor.
		/// </summary>
		public Bills()
		{
		}


		public void Dispose()
		{
			// Dispose of the managed and unmanaged resources
			Dispose(true);

			// Tell the garbage collector that the resources for this object have been disposed.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Given the field's number, return the field's name.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's name.</returns>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "BillNumber";
				case 1:
					return "BillType";
				case 2:
					return "Troop";
				case 3:
					return "Barracks";
				case 4:
					return "DateBilled";
				case 5:
					return "AmountBilled";
				case 6:
					return "LastDateMaintained";
				case 7:
					return "ModifiedID";
				case 8:
					return "CreatedID";
				case 9:
					return "Customer";
				case 10:
					return "Status";
				case 11:
					return "AmountPaid";
				case 12:
					return "Comments";
				case 13:
					return "FromDate";
				case 14:
					return "ThruDate";
				case 15:
					return "StatusDate";
				case 16:
					return "CheckNumber";
				case 17:
					return "ActiveDebtY";
				case 18:
					return "ModifiedDate";
				case 19:
					return "ModifiedTime";
				case 20:
					return "CreatedDate";
				case 21:
					return "CreatedTime";
				case 22:
					return "Filler";
				case 23:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Given the field's name, return the field's number.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>The field's number.</returns>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "BillNumber":
					return 0;
				case "BillType":
					return 1;
				case "Troop":
					return 2;
				case "Barracks":
					return 3;
				case "DateBilled":
					return 4;
				case "AmountBilled":
					return 5;
				case "LastDateMaintained":
					return 6;
				case "ModifiedID":
					return 7;
				case "CreatedID":
					return 8;
				case "Customer":
					return 9;
				case "Status":
					return 10;
				case "AmountPaid":
					return 11;
				case "Comments":
					return 12;
				case "FromDate":
					return 13;
				case "ThruDate":
					return 14;
				case "StatusDate":
					return 15;
				case "CheckNumber":
					return 16;
				case "ActiveDebtY":
					return 17;
				case "ModifiedDate":
					return 18;
				case "ModifiedTime":
					return 19;
				case "CreatedDate":
					return 20;
				case "CreatedTime":
					return 21;
				case "Filler":
					return 22;
				case "VarPortion":
					return 23;
				default:
					// Matching is case-sensitive, so "billnumber" gives -1.
					return -1;
			}
		}

		/// <summary>
		/// Given the field's number, return the starting position within the record of the desired field.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's starting position.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 5;
				case 3:
					return 8;
				case 4:
					return 11;
				case 5:
					return 19;
				case 6:
					return 29;
				case 7:
					return 37;
				case 8:
					return 45;
				case 9:
					return 53;
				case 10:
					return 58;
				case 11:
					return 59;
				case 12:
					return 69;
				case 13:
					return 129;
				case 14:
					return 137;
				case 15:
					return 145;
				case 16:
					return 153;
				case 17:
					return 163;
				case 18:
					return 164;
				case 19:
					return 172;
				case 20:
					return 176;
				case 21:
					return 184;
				case 22:
					return 188;
				case 23:
					// Positions here are 0-based, while the parse cursor in GetField is 1-based.
					// Comments starts at 69, so it is read with the cursor at 70.
					return 189;
				default:
					// An unknown number also gives 0, the same answer as field 0.
					return 0;
			}
		}

		/// <summary>
		/// Given the field's number, return the field's length.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's length.</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 1;
				case 2:
					return 3;
				case 3:
					return 3;
				case 4:
					return 8;
				case 5:
					return 10;
				case 6:
					return 8;
				case 7:
					return 8;
				case 8:
					return 8;
				case 9:
					return 5;
				case 10:
					return 1;
				case 11:
					return 10;
				case 12:
					return 60;
				case 13:
					return 8;
				case 14:
					return 8;
				case 15:
					return 8;
				case 16:
					return 10;
				case 17:
					return 1;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 8;
				case 21:
					return 4;
				case 22:
					return 1;
				case 23:
					// This length is reported only; nothing in this class limits VarPortion to it.
					// 189 + 16195 = 16384.
					return 16195;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Given the field's number, return the field's value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's value.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.BillNumber;
				case 1:
					return this.BillType;
				case 2:
					return this.Troop;
				case 3:
					return this.Barracks;
				case 4:
					return this.DateBilled;
				case 5:
					return this.AmountBilled;
				case 6:
					return this.LastDateMaintained;
				case 7:
					return this.ModifiedID;
				case 8:
					return this.CreatedID;
				case 9:
					return this.Customer;
				case 10:
					return this.Status;
				case 11:
					return this.AmountPaid;
				case 12:
					return this.Comments;
				case 13:
					return this.FromDate;
				case 14:
					return this.ThruDate;
				case 15:
					return this.StatusDate;
				case 16:
					return this.CheckNumber;
				case 17:
					return this.ActiveDebtY;
				case 18:
					return this.ModifiedDate;
				case 19:
					return this.ModifiedTime;
				case 20:
					return this.CreatedDate;
				case 21:
					return this.CreatedTime;
				case 22:
					return this.Filler;
				case 23:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
	
		/// <summary>
		/// Same as FieldValue to allow for set in C#
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.BillNumber = fieldValue;
					break;
				case 1:
					this.BillType = fieldValue;
					break;
				case 2:
					this.Troop = fieldValue;
					break;
				case 3:
					this.Barracks = fieldValue;
					break;
				case 4:
					this.DateBilled = fieldValue;
					break;
				case 5:
					this.AmountBilled = fieldValue;
					break;
				case 6:
					this.LastDateMaintained = fieldValue;
					break;
				case 7:
					this.ModifiedID = fieldValue;
					break;
				case 8:
					this.CreatedID = fieldValue;
					break;
				case 9:
					this.Customer = fieldValue;
					break;
				case 10:
					this.Status = fieldValue;
					break;
				case 11:
					this.AmountPaid = fieldValue;
					break;
				case 12:
					this.Comments = fieldValue;
					break;
				case 13:
					this.FromDate = fieldValue;
					break;
				case 14:
					this.ThruDate = fieldValue;
					break;
				case 15:
					this.StatusDate = fieldValue;
					break;
				case 16:
					this.CheckNumber = fieldValue;
					break;
				case 17:
					this.ActiveDebtY = fieldValue;
					break;
				case 18:
					this.ModifiedDate = fieldValue;
					break;
				case 19:
					this.ModifiedTime = fieldValue;
					break;
				case 20:
					this.CreatedDate = fieldValue;
					break;
				case 21:
					this.CreatedTime = fieldValue;
					break;
				case 22:
					this.Filler = fieldValue;
					break;
				case 23:
					this.VarPortion = fieldValue;
					break;
				default:
					// Unknown numbers are ignored without error.
					break;
			}
		}

		/// <summary>
		/// Reset the entire record so that all fields are empty.
		/// </summary>
		public void tClearRec()
		{
			// Each field is set through its setter. With AutoTrimFields off, the fixed fields
			// become spaces at their widths (Comments becomes 60 spaces) and only VarPortion is
			// empty.
			for(short idx = 0; idx <= this.tFieldCount; idx++)
			{
				tSetFieldValue(idx, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record of the same type into this one.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace. The buffer is read
					// by reflection and re-parsed through this record's setters, so this record's
					// AutoTrimFields mode decides how values are held. A null source, another name
					// or any exception leaves every field cleared.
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
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Determine if the requested field is to be automatically trimmed to remove trailing white space.
		/// </summary>
		/// <param name="fieldValue">The raw field value.</param>
		/// <param name="fieldLength">The datadictionary's defined length of the field.</param>
		/// <returns>The field's value, possibly auto trimmed of trailing white spaces.</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields == true)
			{
				// Only trailing white space is removed; leading spaces are kept.
				return fieldValue.TrimEnd();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
	
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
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
			_nextStartField = 1;
		}
	
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// A field that runs past the end throws here. The catch returns empty and
						// stops the cursor. With a 10-character buffer, BillNumber, BillType and
						// Troop keep their text, while Barracks and everything after it come back
						// empty. A null buffer clears every field the same way.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Ending exactly on the last character also stops the cursor.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}
	
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}
			return record;
		}
	}
}
