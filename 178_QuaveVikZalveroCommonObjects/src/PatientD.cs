/*
 * Holds one fixed-width 578-character record as nine string fields and converts between the two
 * forms. Each field has a width and a zero-based offset in the lookup tables, and every property
 * setter caps its value at that width. Reading tRecBuffer joins the fields in field-number order,
 * each padded to its width. Writing it walks a one-based cursor through the string and hands each
 * slice to the matching setter. AutoTrimFields decides whether setters store values trimmed or
 * padded, and the tField methods let callers reach fields by number or name.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	using System;
	using QuaveVik.Zalvero.Common.Enumerations;

	#region [ 'PatientD' object class ]

	[Serializable]
	public class PatientD : IDisposable, IZalveroCommonObject
	{
		#region [ Private Members ]

		private bool _disposed;

		/// <summary>
		/// Equals the sum of the nine field widths (20+20+7+8+4+7+8+4+500 = 578), so a fully built
		/// record needs no extra padding from GetRecord.
		/// </summary>
		private short _fixedRecordLength = 578;
		private bool _autoTrimFields;
		/// <summary>
		/// Must match the number of cases in the field-number switches; the record loops run from 0
		/// to this value minus one.
		/// </summary>
		private int _fieldCount = 9;

		private string _patient1 = string.Empty;
		private string _patient2 = string.Empty;
		private string _createdID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _filler = string.Empty;

		/// <summary>
		/// Parsing state (_recordToSplit, _nextStartField) and building state (_recordToBuild) live
		/// on the instance, so PrepGetField must run before GetField calls and PrepAddToRecord
		/// before AddToRecord calls.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region [ Public Interface ]

		#region [ tRecord Interface ]

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }

			set
			{
				_autoTrimFields = value;
				// Round-trips every field through the getter and then the setter so stored values
				// are re-stored under the new rule: turning trimming on strips padding from each
				// value, turning it off pads each to its width. The built record is the same
				// either way because the getter pads every field.
				this.tRecBuffer = this.tRecBuffer;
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

				for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
				{
					// No field here is named VarPortion, so every field takes this branch and is
					// padded to its width; the setters already cap values at that width, so no
					// field overruns its slot.
					if (this.tFieldName(@field) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
					}
					else if (this.tFieldName(@field) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(@field), -1);
					}
				}

				return GetRecord(this.tFixedRecLen);
			}
			
			set
			{
				// Puts the cursor at position 1 of value; each GetField call below consumes the
				// next field's width, so loop order must match the start positions.
				PrepGetField(value);

				for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
				{
					if (this.tFieldName(@field) != "VarPortion")
					{
						// Example: after Patient1, Patient2 and CreatedID the cursor is 1+20+20+7
						// = 48, so CreatedDate reads Substring(47, 8), matching
						// tFieldStartPosition(3). A record too short for a field yields empty for
						// that field and every later one.
						this.tSetFieldValue(@field, GetField(this.tFieldLength(@field)));
					}
					else if (this.tFieldName(@field) == "VarPortion")
					{
						this.tSetFieldValue(@field, GetField( -1));
					}
				}
			}
		}

		#endregion

		public string Patient1
		{
			get { return _patient1; }
			
			set
			{
				// Values longer than 20 are cut to their first 20 characters without trimming,
				// even with AutoTrimFields on; a null value throws at value.Length.
				if (value.Length > 20)
				{
					_patient1 = value.Substring(0, 20);
				}
				else
				{
					_patient1 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string Patient2
		{
			get { return _patient2; }
			
			set
			{
				if (value.Length > 20)
				{
					_patient2 = value.Substring(0, 20);
				}
				else
				{
					_patient2 = GetAutoTrimmedField(value, 20);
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

		public string Filler
		{
			get { return _filler; }
			
			set
			{
				// Same cap-then-trim-or-pad rule as the other setters, applied to the
				// 500-character tail of the record.
				if (value.Length > 500)
				{
					_filler = value.Substring(0, 500);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 500);
				}
			}
		}

		#endregion

		#region [ Constructor / Deconstructor ]

		public PatientD()
		{}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only records the disposed state; a second call leaves it unchanged.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#endregion [ Constructor / Deconstructor ]

		#region [ Efficient Record Methods ]

		#region [ tRecord Interface ]

		/// <summary>
		/// Maps a field number to its property name; numbers outside 0 to 8 return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			string val = string.Empty;

			switch (fieldNumber)
			{
				case 0: val = "Patient1"; break;

				case 1: val = "Patient2"; break;

				case 2: val = "CreatedID"; break;

				case 3: val = "CreatedDate"; break;

				case 4: val = "CreatedTime"; break;

				case 5: val = "ModifiedID"; break;

				case 6: val = "ModifiedDate"; break;

				case 7: val = "ModifiedTime"; break;

				case 8: val = "Filler"; break;
			}

			return val;
		}

		/// <summary>
		/// Case-sensitive inverse of tFieldName; unknown names return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			short val = -1;

			switch (fieldName)
			{
				case "Patient1": val = 0; break;

				case "Patient2": val = 1; break;

				case "CreatedID": val = 2; break;

				case "CreatedDate": val = 3; break;

				case "CreatedTime": val = 4; break;

				case "ModifiedID": val = 5; break;

				case "ModifiedDate": val = 6; break;

				case "ModifiedTime": val = 7; break;

				case "Filler": val = 8; break;
			}

			return val;
		}

		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width, e.g. ModifiedTime
		/// at 66+8 = 74 and Filler at 74+4 = 78. Unknown numbers return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short val = 0;

			switch (fieldNumber)
			{
				case 0: val = 0; break;

				case 1: val = 20; break;

				case 2: val = 40; break;

				case 3: val = 47; break;

				case 4: val = 55; break;

				case 5: val = 59; break;

				case 6: val = 66; break;

				case 7: val = 74; break;

				case 8: val = 78; break;
			}

			return val;
		}

		/// <summary>
		/// Widths used both to cap setter input and to slice and pad the record; unknown numbers
		/// return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short val = 0;

			switch (fieldNumber)
			{
				case 0: val = 20; break;

				case 1: val = 20; break;

				case 2: val = 7; break;

				case 3: val = 8; break;

				case 4: val = 4; break;

				case 5: val = 7; break;

				case 6: val = 8; break;

				case 7: val = 4; break;

				case 8: val = 500; break;
			}

			return val;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			string val = string.Empty;

			switch (fieldNumber)
			{
				case 0: val = this.Patient1; break;

				case 1: val = this.Patient2; break;

				case 2: val = this.CreatedID; break;

				case 3: val = this.CreatedDate; break;

				case 4: val = this.CreatedTime; break;

				case 5: val = this.ModifiedID; break;

				case 6: val = this.ModifiedDate; break;

				case 7: val = this.ModifiedTime; break;

				case 8: val = this.Filler; break;
			}

			return val;
		}

		/// <summary>
		/// Assigns through the property setters, so capping and trimming apply; unknown numbers are
		/// ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: this.Patient1 = fieldValue; break;

				case 1: this.Patient2 = fieldValue; break;

				case 2: this.CreatedID = fieldValue; break;

				case 3: this.CreatedDate = fieldValue; break;

				case 4: this.CreatedTime = fieldValue; break;

				case 5: this.ModifiedID = fieldValue; break;

				case 6: this.ModifiedDate = fieldValue; break;

				case 7: this.ModifiedTime = fieldValue; break;

				case 8: this.Filler = fieldValue; break;
			}
		}

		/// <summary>
		/// Each field ends as an empty string when AutoTrimFields is on, or as spaces of its full
		/// width when it is off.
		/// </summary>
		public void tClearRec()
		{
			for (short field = 0; field <= this.tFieldCount - 1; field++)
			{
				this.tSetFieldValue(field, string.Empty);
			}
		}

		/// <summary>
		/// Copies another instance by reading its tRecBuffer through reflection and parsing it
		/// here. Only the type Name is compared; null, a different name or any exception during the
		/// copy clears this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj == null)
				{
					this.tRecBuffer = string.Empty;
				}
				else
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region [ Private Methods ]

		/// <summary>
		/// With trimming on, leading and trailing whitespace is removed; otherwise the value is
		/// right-padded to the field width. Callers cut longer values first, so the result never
		/// exceeds the width.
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
		/// A positive length pads the field to it; tRecBuffer passes -1 because it pads each value
		/// before calling.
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
		/// Reads fieldLength characters at the one-based cursor and advances it; a non-positive
		/// length takes the rest of the record. Once the cursor passes the end it becomes -1 and
		/// later calls return empty. If Substring throws, as when fewer than fieldLength characters
		/// remain or the record is null, the field comes back empty rather than partial.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnVal = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;

				return string.Empty;
			}

			return returnVal;
		}

		/// <summary>
		/// Pads the built record to at least smallestLength; a longer record is returned
		/// unshortened.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnVal = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnVal = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
				}
				else
				{
					returnVal = _recordToBuild;
				}
			}
			else
			{
				returnVal = _recordToBuild;
			}

			return returnVal;
		}

		#endregion

		#endregion
	}

	#endregion
}
