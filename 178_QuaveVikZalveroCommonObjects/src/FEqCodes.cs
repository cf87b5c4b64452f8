/*
 * Maps a 121-character fixed-width record to twelve string fields and back. Field numbers 0 to 11
 * key the lookup methods that give each field's name, 0-based start offset, width, and property
 * get or set. Reading tRecBuffer pads every field to its width and joins them in number order.
 * Assigning tRecBuffer walks the string with a 1-based cursor kept in _nextStartField and passes
 * each slice through the matching property setter. Every setter caps its value at the field width,
 * so the built record always comes out exactly 121 characters long.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class FEqCodes : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Defaults to false, so setters pad short values to full width until a caller turns
		/// trimming on.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Sum of the twelve widths in tFieldLength: 3+3+60+1+8+4+7+8+4+7+3+13 = 121.
		/// </summary>
		private short _fixedRecordLength = 121;

		/// <summary>
		/// Must equal the number of cases in the field lookups, because tRecBuffer and tClearRec
		/// loop over field numbers 0 to _fieldCount - 1.
		/// </summary>
		private int _fieldCount = 12;

		private string _recordToSplit;

		/// <summary>
		/// 1-based position of the next unread character in _recordToSplit. It becomes -1 once the
		/// record is used up or a slice fails, and from then on GetField returns empty strings.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Scratch buffer for a tRecBuffer read; PrepAddToRecord empties it before each build.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Backing fields start empty, and the setters keep every value within its width.
		/// </summary>
		private string _table = string.Empty;

		private string _keycode = string.Empty;

		private string _description = string.Empty;

		private string _activeAI = string.Empty;

		private string _modifiedDate = string.Empty;

		private string _modifiedTime = string.Empty;

		private string _modifiedID = string.Empty;

		private string _createdDate = string.Empty;

		private string _createdTime = string.Empty;

		private string _createdID = string.Empty;

		private string _codeMap = string.Empty;

		private string _filler = string.Empty;

		/// <summary> * AutoTrimFields - value that tells whether fields should be automatically * trimmed or not when they are set. </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reads and re-assigns the whole record so each stored field runs through its
				// setter again under the new mode. Turning trimming on strips the padding; turning
				// it off pads each field back to its width.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary> * tFieldCount - the number of fields in this record object. </summary>
		public int tFieldCount => _fieldCount;

		/// <summary> * tFixedRecLen - the minimum length of the record returned by tRecBuffer. </summary>
		public short tFixedRecLen => _fixedRecordLength;

		/// <summary> * tRecBuffer - the record which contains all * the FEqCodes record fields concatenated together. </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Each value is padded to its width before it is appended, so a field stored
				// trimmed still fills its whole slot, and AddToRecord gets -1 and adds the text as
				// it is.
				for (int i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName((short)i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue((short)i).PadRight(tFieldLength((short)i)), -1);
					}
					else if (tFieldName((short)i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue((short)i), -1);
					}
				}
				// The padded fields already total 121 characters, so GetRecord returns the string
				// unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the first character. Fields must then be read in number
				// order, because each GetField call starts where the previous one stopped.
				PrepGetField(value);
				for (int i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName((short)i) != "VarPortion")
					{
						// Example: a 50-character record fills Table from characters 0-2 and
						// Keycode from 3-5. The 60-character Description slice at 6 fails, so
						// Description and every later field get empty strings, which their setters
						// then pad or trim.
						tSetFieldValue((short)i, GetField(tFieldLength((short)i)));
					}
					else if (tFieldName((short)i) == "VarPortion")
					{
						tSetFieldValue((short)i, GetField(-1));
					}
				}
			}
		}

		/// <summary> * Public field properties. </summary>
		public string Table
		{
			get
			{
				return _table;
			}
			set
			{
				// value must not be null, because its Length is read first. A longer value is cut
				// to its first 3 characters without trimming, so with AutoTrimFields on, "AB CD"
				// keeps "AB ". Values of 3 characters or fewer go through GetAutoTrimmedField.
				if (value.Length > 3)
				{
					_table = value.Substring(0, 3);
				}
				else
				{
					_table = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Keycode
		{
			get
			{
				return _keycode;
			}
			set
			{
				if (value.Length > 3)
				{
					_keycode = value.Substring(0, 3);
				}
				else
				{
					_keycode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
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

		public string ActiveAI
		{
			get
			{
				return _activeAI;
			}
			set
			{
				if (value.Length > 1)
				{
					_activeAI = value.Substring(0, 1);
				}
				else
				{
					_activeAI = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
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
			get
			{
				return _modifiedTime;
			}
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
			get
			{
				return _modifiedID;
			}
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
			get
			{
				return _createdDate;
			}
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
			get
			{
				return _createdTime;
			}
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
			get
			{
				return _createdID;
			}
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

		public string CodeMap
		{
			get
			{
				return _codeMap;
			}
			set
			{
				if (value.Length > 3)
				{
					_codeMap = value.Substring(0, 3);
				}
				else
				{
					_codeMap = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 13)
				{
					_filler = value.Substring(0, 13);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 13);
				}
			}
		}

		/// <summary> * Class constructor. </summary>
		public FEqCodes()
		{
		}

		/// <summary>
		/// Only the disposed flag changes; field values and tRecBuffer stay usable afterwards.
		/// </summary>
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

		/// <summary> * tFieldName - returns the name of the field identified by the field number. </summary>
		public string tFieldName(short fieldNumber)
		{
			// Numbers outside 0-11 give an empty name.
			return fieldNumber switch
			{
				0 => "Table", 
				1 => "Keycode", 
				2 => "Description", 
				3 => "ActiveAI", 
				4 => "ModifiedDate", 
				5 => "ModifiedTime", 
				6 => "ModifiedID", 
				7 => "CreatedDate", 
				8 => "CreatedTime", 
				9 => "CreatedID", 
				10 => "CodeMap", 
				11 => "Filler", 
				_ => string.Empty, 
			};
		}

		/// <summary> * tFieldByName - returns the field number of the field identified by the * field name. </summary>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive; an unknown name gives -1.
			return fieldName switch
			{
				"Table" => 0, 
				"Keycode" => 1, 
				"Description" => 2, 
				"ActiveAI" => 3, 
				"ModifiedDate" => 4, 
				"ModifiedTime" => 5, 
				"ModifiedID" => 6, 
				"CreatedDate" => 7, 
				"CreatedTime" => 8, 
				"CreatedID" => 9, 
				"CodeMap" => 10, 
				"Filler" => 11, 
				_ => -1, 
			};
		}

		/// <summary> * tFieldStartPosition - returns the start position of the field * identified by the field number. </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based, and each is the previous start plus the previous width; for
			// example, ActiveAI at 66 = Description's 6 + 60. An unknown number gives 0, the same
			// as Table.
			return fieldNumber switch
			{
				0 => 0, 
				1 => 3, 
				2 => 6, 
				3 => 66, 
				4 => 67, 
				5 => 75, 
				6 => 79, 
				7 => 86, 
				8 => 94, 
				9 => 98, 
				10 => 105, 
				11 => 108, 
				_ => 0, 
			};
		}

		/// <summary> * tFieldLength - returns the maximum length of the field identified by * the field number. </summary>
		public short tFieldLength(short fieldNumber)
		{
			// These widths must agree with the caps in the property setters and with
			// tFieldStartPosition. An unknown number gives 0.
			return fieldNumber switch
			{
				0 => 3, 
				1 => 3, 
				2 => 60, 
				3 => 1, 
				4 => 8, 
				5 => 4, 
				6 => 7, 
				7 => 8, 
				8 => 4, 
				9 => 7, 
				10 => 3, 
				11 => 13, 
				_ => 0, 
			};
		}

		/// <summary> * tGetFieldValue - returns the value of the field identified by the field * number. </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => Table, 
				1 => Keycode, 
				2 => Description, 
				3 => ActiveAI, 
				4 => ModifiedDate, 
				5 => ModifiedTime, 
				6 => ModifiedID, 
				7 => CreatedDate, 
				8 => CreatedTime, 
				9 => CreatedID, 
				10 => CodeMap, 
				11 => Filler, 
				_ => string.Empty, 
			};
		}

		/// <summary> * tSetFieldValue - sets the value of the field identified by the field * number. </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Unknown numbers are ignored. Each assignment goes through the property setter, so
			// capping and trimming still apply.
			switch (fieldNumber)
			{
			case 0:
				Table = fieldValue;
				break;
			case 1:
				Keycode = fieldValue;
				break;
			case 2:
				Description = fieldValue;
				break;
			case 3:
				ActiveAI = fieldValue;
				break;
			case 4:
				ModifiedDate = fieldValue;
				break;
			case 5:
				ModifiedTime = fieldValue;
				break;
			case 6:
				ModifiedID = fieldValue;
				break;
			case 7:
				CreatedDate = fieldValue;
				break;
			case 8:
				CreatedTime = fieldValue;
				break;
			case 9:
				CreatedID = fieldValue;
				break;
			case 10:
				CodeMap = fieldValue;
				break;
			case 11:
				Filler = fieldValue;
				break;
			}
		}

		/// <summary> * tClearRec - clears all the fields in the record. </summary>
		public void tClearRec()
		{
			// Each setter turns the empty string into blanks of full width, or leaves it empty
			// when AutoTrimFields is on.
			for (int i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue((short)i, string.Empty);
			}
		}

		/// <summary> * tClone - clears this record object and then makes this record object * set equal to the passed in object. </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type names are compared. The source is read through this
					// type's tRecBuffer property info, so a different type with the same name
					// makes GetValue throw, and the catch then clears this record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty record makes the first slice fail, so every field is set to an
						// empty string through its setter.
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
				// Trim removes blanks at both ends; the other branch right-pads with spaces to the
				// width.
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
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
			// The cursor is 1-based, which is why GetField subtracts 1 in each Substring call.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;
			try
			{
				// A cursor of -1 means no more input, so later fields come back empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Example: a 121-character record leaves the cursor at 122 after Filler,
						// which is past the end, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes everything from the cursor to the end.
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice past the end, or a null record, throws here. The cursor is parked at -1
				// so no later field is read from a shifted position.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		private string GetRecord(short smallestLength)
		{
			string tempOutString = string.Empty;
			// Shorter records are right-padded to smallestLength; longer ones are returned whole,
			// never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempOutString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempOutString = _recordToBuild;
				}
			}
			else
			{
				tempOutString = _recordToBuild;
			}
			return tempOutString;
		}
	}
}
