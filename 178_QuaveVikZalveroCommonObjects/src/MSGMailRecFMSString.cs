/*
 * Splits and assembles a record whose first 8 characters are fixed: mrIDFrom in characters 1 to 7,
 * mrUpdateType in character 8, and VarPortion taking anything after that. The tRecBuffer getter
 * pads each fixed field to its width and appends VarPortion. Its setter slices a string in field
 * order with a one-based cursor and sends each piece through the property setters, which cut
 * over-long values and otherwise trim or pad according to AutoTrimFields. The index-based lookups
 * link field numbers to names, widths and storage, and must stay in layout order.
 */
using System;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.Objects
{
	 
	/// <summary>
	/// The private field strings change only through the property setters; the record string is
	/// rebuilt on each read of tRecBuffer.
	/// </summary>
	[Serializable]
	public class MSGMailRecFMSString : System.IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// The sum of the fixed widths, 7 + 1. It is also the zero-based start of VarPortion and
		/// the minimum length GetRecord pads to.
		/// </summary>
		private short _fixedRecordLength = 8;
		private int _fieldCount = 3;

		#region "Storage Variables"
		private bool _disposed;
		private bool _autoTrimFields;
		private string _mrIDFrom = string.Empty;
		private string _mrUpdateType = string.Empty;
		private string _varPortion = string.Empty;
		private string _recordToSplit;
		/// <summary>
		/// A one-based read position within _recordToSplit; -1 means the record is used up or a
		/// slice failed.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		#region "Properties"

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Rebuilds and re-parses the record so mrIDFrom and mrUpdateType are normalised
				// again under the new flag; VarPortion keeps its value.
				tRecBuffer = tRecBuffer;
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

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each fixed field is padded here and appended as is; the built string is
						// 8 characters plus the length of VarPortion.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// For "ABC1234Uxyz": mrIDFrom gets "ABC1234" and the cursor moves to 8;
						// mrUpdateType gets "U" and the cursor moves to 9, within the 11
						// characters.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// Continuing that example, VarPortion gets "xyz". For a record of exactly
						// 8 characters the cursor is already -1, so VarPortion is empty.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string mrIDFrom
		{
			get
			{
				return _mrIDFrom;
			}
			set
			{
				// A value longer than 7 keeps its first 7 characters untrimmed; a shorter one is
				// trimmed or padded. A null value throws at the Length check.
				if (value.Length > 7)
				{
					_mrIDFrom = value.Substring(0, 7);
				}
				else
				{
					_mrIDFrom = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string mrUpdateType
		{
			get
			{
				return _mrUpdateType;
			}
			set
			{
				// Only the first character of a longer value is kept; an empty value becomes " "
				// unless trimming is on.
				if (value.Length > 1)
				{
					_mrUpdateType = value.Substring(0, 1);
				}
				else
				{
					_mrUpdateType = GetAutoTrimmedField(value, 1);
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
				// Stored without any width rule; null is accepted.
				_varPortion = value;
			}
		}

		#endregion
		#region "Constructors"
		 
		public MSGMailRecFMSString()
		{
		}

		#endregion
		#region "Methods"
		public void Dispose()
		{
			Dispose(true);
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
		/// tRecBuffer uses the "VarPortion" name to choose the free-length path; an unknown index
		/// gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "mrIDFrom";
				case 1:
					return "mrUpdateType";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "mrIDFrom":
					return 0;
				case "mrUpdateType":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets are zero-based: mrUpdateType starts at 7, right after mrIDFrom's 7 characters.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 8;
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
					return 1;
				case 2:
					// tRecBuffer does not apply this width; VarPortion is handled at its actual
					// length.
					return 16376;
				default:
					return 0;
			}

		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return mrIDFrom;
				case 1:
					return mrUpdateType;
				case 2:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					mrIDFrom = fieldValue;
					break;
				case 1:
					mrUpdateType = fieldValue;
					break;
				case 2:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// The bound includes tFieldCount, and index 3 matches no case. With trimming off, the
			// fixed fields become spaces of full width.
			for (short i = 0; i <= (tFieldCount); i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					// Only the simple type name is compared, so an MSGMailRecRMSString source
					// fails and this record is cleared.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The copy passes through the record string, so the values follow this
						// instance's AutoTrimFields.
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
				tRecBuffer = string.Empty;
			}
		}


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

		private string GetField(short fieldLength)
		{
			string thisField = string.Empty;
			try
			{
				// Once the cursor is -1, later calls return empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// A null or too-short record makes Substring throw; the catch returns
						// empty and marks the cursor used up.
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						thisField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return thisField;
		}

		private string GetRecord(short smallestLength)
		{
			string trimmedRec = string.Empty;
			// Only records shorter than smallestLength are padded; longer ones are returned uncut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					trimmedRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					trimmedRec = _recordToBuild;
				}
			}
			else
			{
				trimmedRec = _recordToBuild;
			}

			return trimmedRec;
		}

		#endregion
	}
}
