/*
 * Maps one fixed-width text record of 22 fields to string properties and back. Twenty-one fixed
 * fields fill the first 263 characters at the offsets and widths given by tFieldStartPosition and
 * tFieldLength, and VarPortion takes whatever follows. Reading tRecBuffer pads each fixed field to
 * its width and joins them in index order. Assigning tRecBuffer walks the string with a cursor and
 * sends each slice through tSetFieldValue into the property setters, which cut over-long values
 * and then trim or pad them according to AutoTrimFields. The build and split helpers keep their
 * progress in instance fields, so one buffer operation must finish before the next begins on the
 * same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The index switches below form the single field table. A field added or moved must change
	/// tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue
	/// and the two counts together.
	/// </summary>
	[Serializable]
	public class Mlogexp : IDisposable, IZalveroCommonObject
	{
		#region Private Fields
			private bool _disposed;
			/// <summary>
			/// Read by every fixed-field setter: true trims values, false pads them with spaces to
			/// their width.
			/// </summary>
			private bool _autoTrimFields;
			/// <summary>
			/// Sum of the 21 fixed widths (4+2+10+...+100 = 263), which is also VarPortion's start
			/// offset; GetRecord pads a built record up to at least this length.
			/// </summary>
			private short _fixedRecordLength = 263;
			/// <summary>
			/// Field indexes run from 0 to 21; the tRecBuffer loops stop at tFieldCount - 1.
			/// </summary>
			private int _fieldCount = 22;
			/// <summary>
			/// The whole input being parsed by an assignment to tRecBuffer; only GetField reads it.
			/// </summary>
			private string _recordToSplit;
			/// <summary>
			/// A 1-based read cursor into _recordToSplit; -1 means the input is used up, and every
			/// later GetField call returns an empty string.
			/// </summary>
			private short _nextStartField;
			/// <summary>
			/// Output collected by AddToRecord between PrepAddToRecord and GetRecord.
			/// </summary>
			private string _recordToBuild;
			private string _autoIncID = string.Empty;
			private string _priority = string.Empty;
			private string _msgServerID = string.Empty;
			private string _msgLogDate = string.Empty;
			private string _msgLogTime = string.Empty;
			private string _connectionType = string.Empty;
			private string _deviceIDFrom = string.Empty;
			private string _personnelID = string.Empty;
			private string _deviceIDTo = string.Empty;
			private string _iPAddress = string.Empty;
			private string _messageType = string.Empty;
			private string _routingAgencyFrom = string.Empty;
			private string _routingAgencyTo = string.Empty;
			private string _msgDirectionSR = string.Empty;
			private string _msgErrorYN = string.Empty;
			private string _unitID = string.Empty;
			private string _msgDateOrigQueued = string.Empty;
			private string _msgTimeOrigQueud = string.Empty;
			private string _msgOrigPriority = string.Empty;
			private string _msgQueuedFrom = string.Empty;
			private string _filler = string.Empty;
			private string _varPortion = string.Empty;

		#endregion Private Fields

		#region Public Properties

			public bool AutoTrimFields
			{
				get
				{
					return _autoTrimFields;
				}
				set
				{
					_autoTrimFields = value;
					// Round-trips the record after the new flag is stored, so every field is
					// rebuilt and re-parsed by setters that now trim or pad. For example, an
					// AutoIncID of "AB" becomes "AB  " when trimming is turned off, and "AB  "
					// becomes "AB" when it is turned on.
					tRecBuffer = tRecBuffer; 
				}
			}

			public Int32 tFieldCount
			{
				get { return _fieldCount; }
			}

			public Int16 tFixedRecLen
			{
				get { return _fixedRecordLength; }
			}

			/// <summary>
			/// The getter turns the current fields into one string; the setter replaces every field
			/// from a string. Both walk indexes 0 to 21 in order, and that order must match
			/// tFieldStartPosition because neither uses the offsets directly.
			/// </summary>
			public String tRecBuffer
			{
				get
				{
					string returnVar = string.Empty;
					PrepAddToRecord();
					for (Int16 i = 0; i <= tFieldCount - 1; i++)
					{
						if ((this.tFieldName(i)) != ("VarPortion"))
						{
							// PadRight widens a short value to the field's width but never
							// shortens it. The property setters already cap each value at that
							// width, so each fixed field adds exactly its width. AddToRecord gets
							// -1 so it adds no padding of its own.
							AddToRecord(((this.tGetFieldValue(i)).PadRight(this.tFieldLength(i))), -1);
						}
						else if ((this.tFieldName(i)) == ("VarPortion"))
						{
							// VarPortion is appended unpadded, so the record length is 263 plus
							// its length.
							AddToRecord((this.tGetFieldValue(i)), -1);
						}

					}
					// GetRecord pads only when the result is shorter than 263 characters; a longer
					// result is returned unchanged.
					return GetRecord(tFixedRecLen);
				}
				set
				{
					// Sets the cursor back to the first character before slicing.
					PrepGetField(value);
					for (Int16 i = 0; i <= tFieldCount - 1; i++)
					{
						if ((this.tFieldName(i)) != ("VarPortion"))
						{
                        // Each slice goes through the property setter, so AutoTrimFields applies
                        // to parsed values too. If the record ends inside a field, GetField fails
                        // for that field, and that field and every later one get an empty string.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
						}
						else if ((this.tFieldName(i)) == ("VarPortion"))
						{
                        // -1 asks GetField for everything left after the cursor. With an input of
                        // exactly 263 characters the cursor has already run past the end, so
                        // VarPortion becomes empty; with 270 characters it gets the last 7.
                        this.tSetFieldValue(i, GetField(-1));
						}

					}
				}
			}

			public string AutoIncID
			{
				get { return _autoIncID; }
				// Every fixed-field setter follows this pattern. A value longer than the width is
				// cut to its first characters and stored without trimming, so "12345" becomes
				// "1234". Otherwise GetAutoTrimmedField trims the value or pads it to the width. A
				// null value throws NullReferenceException at value.Length.
				set
				{
					if (value.Length > 4)
						_autoIncID = value.Substring(0, 4);
					else
						_autoIncID = GetAutoTrimmedField(value, 4);
				}
			}

			public string Priority
			{
				get { return _priority; }
				set
				{
					if (value.Length > 2)
						_priority = value.Substring(0, 2);
					else
						_priority = GetAutoTrimmedField(value, 2);
				}
			}

			public string MsgServerID
			{
				get { return _msgServerID; }
				set
				{
					if (value.Length > 10)
						_msgServerID = value.Substring(0, 10);
					else
						_msgServerID = GetAutoTrimmedField(value, 10);
				}
			}

			public string MsgLogDate
			{
				get { return _msgLogDate; }
				set
				{
					if (value.Length > 8)
						_msgLogDate = value.Substring(0, 8);
					else
						_msgLogDate = GetAutoTrimmedField(value, 8);
				}
			}

			public string MsgLogTime
			{
				get { return _msgLogTime; }
				set
				{
					if (value.Length > 6)
						_msgLogTime = value.Substring(0, 6);
					else
						_msgLogTime = GetAutoTrimmedField(value, 6);
				}
			}

			public string ConnectionType
			{
				get { return _connectionType; }
				set
				{
					if (value.Length > 1)
						_connectionType = value.Substring(0, 1);
					else
						_connectionType = GetAutoTrimmedField(value, 1);
				}
			}

			public string DeviceIDFrom
			{
				get { return _deviceIDFrom; }
				set
				{
					if (value.Length > 15)
						_deviceIDFrom = value.Substring(0, 15);
					else
						_deviceIDFrom = GetAutoTrimmedField(value, 15);
				}
			}

			public string PersonnelID
			{
				get { return _personnelID; }
				set
				{
					if (value.Length > 7)
						_personnelID = value.Substring(0, 7);
					else
						_personnelID = GetAutoTrimmedField(value, 7);
				}
			}

			public string DeviceIDTo
			{
				get { return _deviceIDTo; }
				set
				{
					if (value.Length > 15)
						_deviceIDTo = value.Substring(0, 15);
					else
						_deviceIDTo = GetAutoTrimmedField(value, 15);
				}
			}

			public string IPAddress
			{
				get { return _iPAddress; }
				set
				{
					if (value.Length > 15)
						_iPAddress = value.Substring(0, 15);
					else
						_iPAddress = GetAutoTrimmedField(value, 15);
				}
			}

			public string MessageType
			{
				get { return _messageType; }
				set
				{
					if (value.Length > 5)
						_messageType = value.Substring(0, 5);
					else
						_messageType = GetAutoTrimmedField(value, 5);
				}
			}

			public string RoutingAgencyFrom
			{
				get { return _routingAgencyFrom; }
				set
				{
					if (value.Length > 20)
						_routingAgencyFrom = value.Substring(0, 20);
					else
						_routingAgencyFrom = GetAutoTrimmedField(value, 20);
				}
			}

			public string RoutingAgencyTo
			{
				get { return _routingAgencyTo; }
				set
				{
					if (value.Length > 20)
						_routingAgencyTo = value.Substring(0, 20);
					else
						_routingAgencyTo = GetAutoTrimmedField(value, 20);
				}
			}

			public string MsgDirectionSR
			{
				get { return _msgDirectionSR; }
				set
				{
					if (value.Length > 1)
						_msgDirectionSR = value.Substring(0, 1);
					else
						_msgDirectionSR = GetAutoTrimmedField(value, 1);
				}
			}

			public string MsgErrorYN
			{
				get { return _msgErrorYN; }
				set
				{
					if (value.Length > 1)
						_msgErrorYN = value.Substring(0, 1);
					else
						_msgErrorYN = GetAutoTrimmedField(value, 1);
				}
			}

			public string UnitID
			{
				get { return _unitID; }
				set
				{
					if (value.Length > 7)
						_unitID = value.Substring(0, 7);
					else
						_unitID = GetAutoTrimmedField(value, 7);
				}
			}

			public string MsgDateOrigQueued
			{
				get { return _msgDateOrigQueued; }
				set
				{
					if (value.Length > 8)
						_msgDateOrigQueued = value.Substring(0, 8);
					else
						_msgDateOrigQueued = GetAutoTrimmedField(value, 8);
				}
			}

			public string MsgTimeOrigQueud
			{
				get { return _msgTimeOrigQueud; }
				set
				{
					if (value.Length > 6)
						_msgTimeOrigQueud = value.Substring(0, 6);
					else
						_msgTimeOrigQueud = GetAutoTrimmedField(value, 6);
				}
			}

			public string MsgOrigPriority
			{
				get { return _msgOrigPriority; }
				set
				{
					if (value.Length > 2)
						_msgOrigPriority = value.Substring(0, 2);
					else
						_msgOrigPriority = GetAutoTrimmedField(value, 2);
				}
			}

			public string MsgQueuedFrom
			{
				get { return _msgQueuedFrom; }
				set
				{
					if (value.Length > 10)
						_msgQueuedFrom = value.Substring(0, 10);
					else
						_msgQueuedFrom = GetAutoTrimmedField(value, 10);
				}
			}

			public string Filler
			{
				get { return _filler; }
				set
				{
					if (value.Length > 100)
						_filler = value.Substring(0, 100);
					else
						_filler = GetAutoTrimmedField(value, 100);
				}
			}

			public string VarPortion
			{
				get { return _varPortion; }
				// Unlike the fixed fields, this value has no width limit and no padding; it is
				// stored as given.
				set { _varPortion = value; }
			}

		#endregion Public Properties

		#region Construction

			public Mlogexp()
				: base()
			{
			}

		#endregion Construction

		#region Public Methods

			/// <summary>
			/// Dispose(true) only sets _disposed; no field of this class holds a disposable
			/// resource.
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

			/// <summary>
			/// Maps an index to a property name; indexes outside 0 to 21 give an empty string.
			/// tRecBuffer compares these names with "VarPortion" to choose the unpadded path, so
			/// renaming that entry changes how field 21 is built and parsed.
			/// </summary>
			public String tFieldName(Int16 fieldNumber)
			{
				switch (fieldNumber)
				{
					case 0:
						return "AutoIncID";
					case 1:
						return "Priority";
					case 2:
						return "MsgServerID";
					case 3:
						return "MsgLogDate";
					case 4:
						return "MsgLogTime";
					case 5:
						return "ConnectionType";
					case 6:
						return "DeviceIDFrom";
					case 7:
						return "PersonnelID";
					case 8:
						return "DeviceIDTo";
					case 9:
						return "IPAddress";
					case 10:
						return "MessageType";
					case 11:
						return "RoutingAgencyFrom";
					case 12:
						return "RoutingAgencyTo";
					case 13:
						return "MsgDirectionSR";
					case 14:
						return "MsgErrorYN";
					case 15:
						return "UnitID";
					case 16:
						return "MsgDateOrigQueued";
					case 17:
						return "MsgTimeOrigQueud";
					case 18:
						return "MsgOrigPriority";
					case 19:
						return "MsgQueuedFrom";
					case 20:
						return "Filler";
					case 21:
						return "VarPortion";
					default:
                        return string.Empty;
				}
			}

			/// <summary>
			/// The reverse of tFieldName. Matching is exact and case-sensitive, and an unknown name
			/// gives -1.
			/// </summary>
			public Int16 tFieldByName(String fieldName)
			{
				switch (fieldName)
				{
					case "AutoIncID":
						return 0;
					case "Priority":
						return 1;
					case "MsgServerID":
						return 2;
					case "MsgLogDate":
						return 3;
					case "MsgLogTime":
						return 4;
					case "ConnectionType":
						return 5;
					case "DeviceIDFrom":
						return 6;
					case "PersonnelID":
						return 7;
					case "DeviceIDTo":
						return 8;
					case "IPAddress":
						return 9;
					case "MessageType":
						return 10;
					case "RoutingAgencyFrom":
						return 11;
					case "RoutingAgencyTo":
						return 12;
					case "MsgDirectionSR":
						return 13;
					case "MsgErrorYN":
						return 14;
					case "UnitID":
						return 15;
					case "MsgDateOrigQueued":
						return 16;
					case "MsgTimeOrigQueud":
						return 17;
					case "MsgOrigPriority":
						return 18;
					case "MsgQueuedFrom":
						return 19;
					case "Filler":
						return 20;
					case "VarPortion":
						return 21;
					default:
						return -1;
				}
			}

			/// <summary>
			/// 0-based offsets, each equal to the previous offset plus the previous width; for
			/// example, MsgServerID starts at 4 + 2 = 6. An unknown index returns 0, the same value
			/// as AutoIncID, so this value alone cannot tell them apart.
			/// </summary>
			public Int16 tFieldStartPosition(Int16 fieldNumber)
			{
				switch (fieldNumber)
				{
					case 0:
						return 0;
					case 1:
						return 4;
					case 2:
						return 6;
					case 3:
						return 16;
					case 4:
						return 24;
					case 5:
						return 30;
					case 6:
						return 31;
					case 7:
						return 46;
					case 8:
						return 53;
					case 9:
						return 68;
					case 10:
						return 83;
					case 11:
						return 88;
					case 12:
						return 108;
					case 13:
						return 128;
					case 14:
						return 129;
					case 15:
						return 130;
					case 16:
						return 137;
					case 17:
						return 145;
					case 18:
						return 151;
					case 19:
						return 153;
					case 20:
						return 163;
					case 21:
						return 263;
					default:
						return 0;
				}
			}

			/// <summary>
			/// Widths used for padding when building a record and for slicing when parsing one.
			/// tRecBuffer never reads the entry for index 21, because VarPortion is built and
			/// parsed without a width; an unknown index gives 0.
			/// </summary>
			public Int16 tFieldLength(Int16 fieldNumber)
			{
				switch (fieldNumber)
				{
					case 0:
						return 4;
					case 1:
						return 2;
					case 2:
						return 10;
					case 3:
						return 8;
					case 4:
						return 6;
					case 5:
						return 1;
					case 6:
						return 15;
					case 7:
						return 7;
					case 8:
						return 15;
					case 9:
						return 15;
					case 10:
						return 5;
					case 11:
						return 20;
					case 12:
						return 20;
					case 13:
						return 1;
					case 14:
						return 1;
					case 15:
						return 7;
					case 16:
						return 8;
					case 17:
						return 6;
					case 18:
						return 2;
					case 19:
						return 10;
					case 20:
						return 100;
					case 21:
						return 16121;
					default:
						return 0;
				}
			}

			/// <summary>
			/// Returns the stored property value, which is padded or trimmed according to the mode
			/// in force when it was set; an unknown index gives an empty string.
			/// </summary>
			public String tGetFieldValue(Int16 fieldNumber)
			{
				switch (fieldNumber)
				{
					case 0:
						return AutoIncID;
					case 1:
						return Priority;
					case 2:
						return MsgServerID;
					case 3:
						return MsgLogDate;
					case 4:
						return MsgLogTime;
					case 5:
						return ConnectionType;
					case 6:
						return DeviceIDFrom;
					case 7:
						return PersonnelID;
					case 8:
						return DeviceIDTo;
					case 9:
						return IPAddress;
					case 10:
						return MessageType;
					case 11:
						return RoutingAgencyFrom;
					case 12:
						return RoutingAgencyTo;
					case 13:
						return MsgDirectionSR;
					case 14:
						return MsgErrorYN;
					case 15:
						return UnitID;
					case 16:
						return MsgDateOrigQueued;
					case 17:
						return MsgTimeOrigQueud;
					case 18:
						return MsgOrigPriority;
					case 19:
						return MsgQueuedFrom;
					case 20:
						return Filler;
					case 21:
						return VarPortion;
					default:
                        return string.Empty;
				}
			}

			/// <summary>
			/// Assigns through the public properties so the width limits and AutoTrimFields apply;
			/// an unknown index is ignored.
			/// </summary>
			public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
			{
				switch (fieldNumber)
				{
					case 0:
						AutoIncID = fieldValue;
						break;
					case 1:
						Priority = fieldValue;
						break;
					case 2:
						MsgServerID = fieldValue;
						break;
					case 3:
						MsgLogDate = fieldValue;
						break;
					case 4:
						MsgLogTime = fieldValue;
						break;
					case 5:
						ConnectionType = fieldValue;
						break;
					case 6:
						DeviceIDFrom = fieldValue;
						break;
					case 7:
						PersonnelID = fieldValue;
						break;
					case 8:
						DeviceIDTo = fieldValue;
						break;
					case 9:
						IPAddress = fieldValue;
						break;
					case 10:
						MessageType = fieldValue;
						break;
					case 11:
						RoutingAgencyFrom = fieldValue;
						break;
					case 12:
						RoutingAgencyTo = fieldValue;
						break;
					case 13:
						MsgDirectionSR = fieldValue;
						break;
					case 14:
						MsgErrorYN = fieldValue;
						break;
					case 15:
						UnitID = fieldValue;
						break;
					case 16:
						MsgDateOrigQueued = fieldValue;
						break;
					case 17:
						MsgTimeOrigQueud = fieldValue;
						break;
					case 18:
						MsgOrigPriority = fieldValue;
						break;
					case 19:
						MsgQueuedFrom = fieldValue;
						break;
					case 20:
						Filler = fieldValue;
						break;
					case 21:
						VarPortion = fieldValue;
						break;
					default:
						break;
				}
			}

			/// <summary>
			/// Sets every field to an empty string. With trimming off, the fixed fields become runs
			/// of spaces of their width; with it on, they become empty. VarPortion becomes empty
			/// either way. The loop also visits index 22, which tSetFieldValue ignores.
			/// </summary>
			public void tClearRec()
			{
				for (Int16 i = 0; i <= tFieldCount; i++)
				{
					tSetFieldValue(i, string.Empty);
				}
			}

			/// <summary>
			/// Copies another record by reading its tRecBuffer string and parsing it into this
			/// object. The copy therefore uses this object's AutoTrimFields mode, not the source's.
			/// </summary>
			public void tClone(Object sourceRecObj)
			{
				try
				{
					if (sourceRecObj != null)
					{
						// Types are matched by simple name only, without the namespace. The
						// property is looked up on this object's type and read from the source, so
						// a source of a different type with the same name makes GetValue throw and
						// ends up in the catch.
						if (sourceRecObj.GetType().Name == this.GetType().Name)
							tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						else
							tRecBuffer = string.Empty;
					}
					else
						tRecBuffer = string.Empty;
				}
				catch
				{
					// A null source, a differently named type, or any exception during the copy
					// all lead to parsing an empty buffer, which clears every field the same way
					// tClearRec does.
					tRecBuffer = string.Empty;
				}
			}

		#endregion Public Methods

		#region Helper Methods

			/// <summary>
			/// Called only for values no longer than fieldLength. With trimming on, leading and
			/// trailing whitespace is removed and the result may be shorter than the width; with it
			/// off, "AB" at width 4 becomes "AB  ".
			/// </summary>
			private string GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
			{
				if (_autoTrimFields)
					return fieldValue.Trim();

				return fieldValue.PadRight(fieldLength);
			}

			private void PrepAddToRecord()
			{
				//initialize record to build
				_recordToBuild = string.Empty;
			}

			/// <summary>
			/// A positive fieldLength pads the piece before it is appended; zero or a negative
			/// value appends it unchanged, which is how tRecBuffer calls it.
			/// </summary>
			private void AddToRecord(String field, Int16 fieldLength)
			{
				if (fieldLength > 0)
					_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
				else
					_recordToBuild = _recordToBuild + field;
			}

			private void PrepGetField(String entireRecord)
			{
				//initialize record to split
				_recordToSplit = entireRecord;
				// The cursor is 1-based: 1 points at the first character, and GetField subtracts 1
				// before calling Substring.
				_nextStartField = 1;
			}

			/// <summary>
			/// Returns the next slice and moves the cursor forward. Once the cursor is -1, every
			/// call returns an empty string without reading the input.
			/// </summary>
			private String GetField(Int16 fieldLength)
			{
				string returnVar = string.Empty;
				try
				{
					if (_nextStartField > 0)
					{
						if (fieldLength > 0)
						{
							// Throws when fewer than fieldLength characters remain or the record
							// is null, and the catch then ends parsing. For a 100-character
							// record, RoutingAgencyFrom (offset 88, width 20) needs 108
							// characters, so it and every later field come back empty even though
							// 12 of its characters are present.
							returnVar = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
							_nextStartField = (short)(_nextStartField + fieldLength);
							// A cursor past the end marks the input as used up. After a
							// 263-character record is read through Filler, the cursor is 264,
							// which becomes -1.
							if (_nextStartField > _recordToSplit.Length)
								_nextStartField = -1;
						}
						else
						{
							// Takes all remaining characters for the variable part and ends
							// parsing.
							returnVar = _recordToSplit.Substring(_nextStartField - 1);
							_nextStartField = -1;
						}
					}
				}
				catch
				{
					// Any failure ends parsing, so every later field also gets an empty string.
					_nextStartField = -1;
					return string.Empty;
				}

				return returnVar;
			}

			/// <summary>
			/// Pads the built record with spaces to at least smallestLength and never shortens it;
			/// a zero or negative minimum returns the record as built.
			/// </summary>
			private string GetRecord(Int16 smallestLength)
			{
				string returnVar = string.Empty;
				if (_recordToBuild.Length < smallestLength)
				{
					if (smallestLength > 0)
						returnVar = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
					else
						returnVar = _recordToBuild;
				}
				else
					returnVar = _recordToBuild;

				return returnVar;
			}

		#endregion Helper Methods
	}
}
