/*
 * Holds one fixed-width text record of fourteen string fields and converts it to and from a single
 * 297-character buffer. Each property setter cuts its value to the field width, then trims or pads
 * it depending on AutoTrimFields. Reading tRecBuffer walks fields 0 to 13 in order and joins their
 * padded values in _recordToBuild. Writing tRecBuffer walks the same order, cutting slices from
 * _recordToSplit with a moving cursor and storing each one through tSetFieldValue. The index-based
 * switch methods must stay in step with each other and with _fieldCount and _fixedRecordLength.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class StateSup : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Equals the sum of the widths in tFieldLength (20+2+3+3+4+10+1+20+10+10+5+20+2+187 =
		/// 297), so a fully padded record needs no extra padding.
		/// </summary>
		private short _fixedRecordLength = 297;
		/// <summary>
		/// Upper bound for every index loop; it must equal the number of cases in each switch
		/// method, or loops skip fields or fall into the default results.
		/// </summary>
		private int _fieldCount = 14;
		private bool _disposed;
		/// <summary>
		/// When false, setters pad short values to full width; when true, they strip whitespace, so
		/// stored values can be shorter than their field.
		/// </summary>
		private bool _autoTrimFields;

		private string _incidentNum = string.Empty;
		private string _exposureNum = string.Empty;
		private string _tankers = string.Empty;
		private string _rescues = string.Empty;
		private string _dOT = string.Empty;
		private string _license = string.Empty;
		private string _vehicleStolenYN = string.Empty;
		private string _insuranceCo = string.Empty;
		private string _totalInsurance = string.Empty;
		private string _claimpaid = string.Empty;
		private string _mutualAidFDID = string.Empty;
		private string _mutualAidIncidentNum = string.Empty;
		private string _mutualAidExposureNum = string.Empty;
		private string _filler = string.Empty;

		public StateSup()
		{
		}

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Re-parses the current record so every stored value runs through its setter again
				// under the new mode. Turning trimming on, for example, changes a stored DOT of
				// "AB  " to "AB". The flag is assigned first so that the re-parse sees it.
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
				// Clears the builder, which is kept on the instance; without this, text from an
				// earlier read would prefix the new record.
				PrepAddToRecord();
				for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
				{
					// No name returned by tFieldName is VarPortion, so every field here takes this
					// fixed-width branch.
					if (tFieldName(fieldIndex) != "VarPortion")
					{
						// Padding happens here, so AddToRecord gets -1 and appends the text
						// unchanged. The setters keep each value within its width, so each field
						// lands at its tFieldStartPosition.
						AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
					}
					else if (tFieldName(fieldIndex) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldIndex), -1);
					}
				}
				// Full-width fields already give 297 characters; GetRecord only pads when trimmed
				// values leave the buildup shorter.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Points the one-based cursor at the first character of the incoming text.
				PrepGetField(value);
				for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
				{
					if (tFieldName(fieldIndex) != "VarPortion")
					{
						// Each slice passes through the property setter, so it is cut and trimmed
						// or padded as usual. A short buffer blanks the field that crosses its end
						// and every field after it. With 24 characters, Tankers (offset 22, width
						// 3) and the rest come back empty. With 25 characters, Tankers is filled
						// and the rest are empty.
						tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
					}
					else if (tFieldName(fieldIndex) == "VarPortion")
					{
						tSetFieldValue(fieldIndex, GetField(-1));
					}
				}
			}
		}

		public string IncidentNum
		{
			get { return _incidentNum; }
			set
			{
				// Longer values are cut to 20 and stored without trimming or padding; others go
				// through GetAutoTrimmedField. The value must not be null, since Length is read
				// first.
				if (value.Length > 20)
				{
					_incidentNum = value.Substring(0, 20);
					return;
				}
				_incidentNum = GetAutoTrimmedField(value, 20);
			}
		}

		public string ExposureNum
		{
			get { return _exposureNum; }
			set
			{
				if (value.Length > 2)
				{
					_exposureNum = value.Substring(0, 2);
					return;
				}
				_exposureNum = GetAutoTrimmedField(value, 2);
			}
		}

		public string Tankers
		{
			get { return _tankers; }
			set
			{
				if (value.Length > 3)
				{
					_tankers = value.Substring(0, 3);
					return;
				}
				_tankers = GetAutoTrimmedField(value, 3);
			}
		}

		public string Rescues
		{
			get { return _rescues; }
			set
			{
				if (value.Length > 3)
				{
					_rescues = value.Substring(0, 3);
					return;
				}
				_rescues = GetAutoTrimmedField(value, 3);
			}
		}

		public string DOT
		{
			get { return _dOT; }
			set
			{
				if (value.Length > 4)
				{
					_dOT = value.Substring(0, 4);
					return;
				}
				_dOT = GetAutoTrimmedField(value, 4);
			}
		}

		public string License
		{
			get { return _license; }
			set
			{
				if (value.Length > 10)
				{
					_license = value.Substring(0, 10);
					return;
				}
				_license = GetAutoTrimmedField(value, 10);
			}
		}

		public string VehicleStolenYN
		{
			get { return _vehicleStolenYN; }
			set
			{
				if (value.Length > 1)
				{
					_vehicleStolenYN = value.Substring(0, 1);
					return;
				}
				_vehicleStolenYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string InsuranceCo
		{
			get { return _insuranceCo; }
			set
			{
				if (value.Length > 20)
				{
					_insuranceCo = value.Substring(0, 20);
					return;
				}
				_insuranceCo = GetAutoTrimmedField(value, 20);
			}
		}

		public string TotalInsurance
		{
			get { return _totalInsurance; }
			set
			{
				if (value.Length > 10)
				{
					_totalInsurance = value.Substring(0, 10);
					return;
				}
				_totalInsurance = GetAutoTrimmedField(value, 10);
			}
		}

		public string Claimpaid
		{
			get { return _claimpaid; }
			set
			{
				if (value.Length > 10)
				{
					_claimpaid = value.Substring(0, 10);
					return;
				}
				_claimpaid = GetAutoTrimmedField(value, 10);
			}
		}

		public string MutualAidFDID
		{
			get { return _mutualAidFDID; }
			set
			{
				if (value.Length > 5)
				{
					_mutualAidFDID = value.Substring(0, 5);
					return;
				}
				_mutualAidFDID = GetAutoTrimmedField(value, 5);
			}
		}

		public string MutualAidIncidentNum
		{
			get { return _mutualAidIncidentNum; }
			set
			{
				if (value.Length > 20)
				{
					_mutualAidIncidentNum = value.Substring(0, 20);
					return;
				}
				_mutualAidIncidentNum = GetAutoTrimmedField(value, 20);
			}
		}

		public string MutualAidExposureNum
		{
			get { return _mutualAidExposureNum; }
			set
			{
				if (value.Length > 2)
				{
					_mutualAidExposureNum = value.Substring(0, 2);
					return;
				}
				_mutualAidExposureNum = GetAutoTrimmedField(value, 2);
			}
		}

		public string Filler
		{
			get { return _filler; }
			set
			{
				// The widest field, starting at offset 110 and ending the 297-character record.
				if (value.Length > 187)
				{
					_filler = value.Substring(0, 187);
					return;
				}
				_filler = GetAutoTrimmedField(value, 187);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the disposed flag; repeat calls change nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps an index to its property name; any index outside 0 to 13 gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "IncidentNum";
				case 1:
					return "ExposureNum";
				case 2:
					return "Tankers";
				case 3:
					return "Rescues";
				case 4:
					return "DOT";
				case 5:
					return "License";
				case 6:
					return "VehicleStolenYN";
				case 7:
					return "InsuranceCo";
				case 8:
					return "TotalInsurance";
				case 9:
					return "Claimpaid";
				case 10:
					return "MutualAidFDID";
				case 11:
					return "MutualAidIncidentNum";
				case 12:
					return "MutualAidExposureNum";
				case 13:
					return "Filler";
			}
			return string.Empty;
		}

		/// <summary>
		/// Inverse of tFieldName. String switch matching is case-sensitive, and an unknown name
		/// gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "IncidentNum":
					return 0;
				case "ExposureNum":
					return 1;
				case "Tankers":
					return 2;
				case "Rescues":
					return 3;
				case "DOT":
					return 4;
				case "License":
					return 5;
				case "VehicleStolenYN":
					return 6;
				case "InsuranceCo":
					return 7;
				case "TotalInsurance":
					return 8;
				case "Claimpaid":
					return 9;
				case "MutualAidFDID":
					return 10;
				case "MutualAidIncidentNum":
					return 11;
				case "MutualAidExposureNum":
					return 12;
				case "Filler":
					return 13;
			}
			return -1;
		}

		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width; Tankers starts at
		/// 22 = 20 + 2. An unknown index returns 0, the same as IncidentNum.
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
					return 22;
				case 3:
					return 25;
				case 4:
					return 28;
				case 5:
					return 32;
				case 6:
					return 42;
				case 7:
					return 43;
				case 8:
					return 63;
				case 9:
					return 73;
				case 10:
					return 83;
				case 11:
					return 88;
				case 12:
					return 108;
				case 13:
					return 110;
			}
			return 0;
		}

		/// <summary>
		/// These widths must match the caps in the property setters; an unknown index returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 2;
				case 2:
					return 3;
				case 3:
					return 3;
				case 4:
					return 4;
				case 5:
					return 10;
				case 6:
					return 1;
				case 7:
					return 20;
				case 8:
					return 10;
				case 9:
					return 10;
				case 10:
					return 5;
				case 11:
					return 20;
				case 12:
					return 2;
				case 13:
					return 187;
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return IncidentNum;
				case 1:
					return ExposureNum;
				case 2:
					return Tankers;
				case 3:
					return Rescues;
				case 4:
					return DOT;
				case 5:
					return License;
				case 6:
					return VehicleStolenYN;
				case 7:
					return InsuranceCo;
				case 8:
					return TotalInsurance;
				case 9:
					return Claimpaid;
				case 10:
					return MutualAidFDID;
				case 11:
					return MutualAidIncidentNum;
				case 12:
					return MutualAidExposureNum;
				case 13:
					return Filler;
			}
			return string.Empty;
		}

		/// <summary>
		/// An index with no case leaves every field unchanged.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					IncidentNum = fieldValue;
					break;
				case 1:
					ExposureNum = fieldValue;
					break;
				case 2:
					Tankers = fieldValue;
					break;
				case 3:
					Rescues = fieldValue;
					break;
				case 4:
					DOT = fieldValue;
					break;
				case 5:
					License = fieldValue;
					break;
				case 6:
					VehicleStolenYN = fieldValue;
					break;
				case 7:
					InsuranceCo = fieldValue;
					break;
				case 8:
					TotalInsurance = fieldValue;
					break;
				case 9:
					Claimpaid = fieldValue;
					break;
				case 10:
					MutualAidFDID = fieldValue;
					break;
				case 11:
					MutualAidIncidentNum = fieldValue;
					break;
				case 12:
					MutualAidExposureNum = fieldValue;
					break;
				case 13:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// With trimming off each field becomes spaces of its full width; with it on each field
		/// becomes empty.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
			{
				tSetFieldValue(fieldIndex, string.Empty);
			}
		}

		/// <summary>
		/// Types are matched by simple name only. The source buffer is read by reflection and
		/// parsed into this instance. A null source, another type name, or any exception leaves the
		/// fields as if an empty buffer had been parsed.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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

		#region Helper methods for building and splitting record buffers

		/// <summary>
		/// The width is used only for padding; trimmed values are not padded back, and values over
		/// the width never reach here.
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

		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads first; zero or negative appends the text as given.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// apply explicit pad
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				// the field is already padded, like a variable field
				_recordToBuild = _recordToBuild + field;
			}
		}

		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based cursor into _recordToSplit; -1 means the record is used up and every later
		/// field comes back empty.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or everything left when
		/// fieldLength is zero or less. If the slice runs past the end, Substring throws, and the
		/// catch returns an empty string rather than a partial field. For example, cursor 21 with
		/// length 2 reads offsets 20 to 21 and moves the cursor to 23.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reaching exactly one past the last character also marks the end, so
						// later fields return empty without calling Substring.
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

		/// <summary>
		/// Pads a shorter record to smallestLength; the Substring keeps exactly that length. A
		/// record already that long, or a smallestLength of zero or less, is returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordBuffer = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordBuffer = _recordToBuild;
				}
			}
			else
			{
				recordBuffer = _recordToBuild;
			}
			return recordBuffer;
		}
		#endregion
	}
}
