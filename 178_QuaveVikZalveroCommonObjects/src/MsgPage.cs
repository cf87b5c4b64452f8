/*
 * Maps a paging message record to named fields and back: nine fixed-width fields occupy the first
 * 632 characters, followed by a free-length tail. The tRecBuffer getter concatenates the fields in
 * index order, padding each fixed one. Its setter slices an incoming record in the same order,
 * using tFieldLength and a 1-based cursor. Every value enters through a property setter that caps
 * it at its width and then either pads it with spaces or trims it, depending on AutoTrimFields.
 * tClearRec, tClone and the AutoTrimFields setter all work by assigning fields, or the whole
 * record, through these same paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MsgPage : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;

		#region Private Fields

		private string _recordToSplit;
		/// <summary>
		/// 1-based read position into _recordToSplit during a parse, or -1 once the record is used
		/// up or a read failed.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// 36+10+8+4+2+10+50+1+511 = 632, the start of VarPortion; with its listed 15752 the record
		/// totals 16384.
		/// </summary>
		private short _fixedRecordLength = 632;
		private int _fieldCount = 10;
		private string _messageID = string.Empty;
		private string _messageType = string.Empty;
		private string _msgCreateDate = string.Empty;
		private string _msgCreateTime = string.Empty;
		private string _msgCreateSeconds = string.Empty;
		private string _officerID = string.Empty;
		private string _subject = string.Empty;
		private string _autoPageYN = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reassigning the record to itself re-runs every setter under the new mode.
				// Switching trimming off therefore turns a stored "PAGE" MessageType back into
				// "PAGE" plus six spaces.
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{ get { return _fieldCount; } }

		public short tFixedRecLen
		{ get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short I = 0; I <= (tFieldCount - 1); I++)
				{
					if (tFieldName(I) != "VarPortion")
						AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);
					else if (tFieldName(I) == "VarPortion")
						AddToRecord(tGetFieldValue(I), -1);
				}

				// GetRecord pads a result shorter than 632 characters but never cuts a longer one,
				// so a tail of any length is kept.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short I = 0; I <= (tFieldCount - 1); I++)
				{
					// A record of exactly 632 characters moves the cursor to 633 after Filler,
					// past the end, so VarPortion becomes empty. A 640-character record gives
					// VarPortion its last 8 characters.
					if (tFieldName(I) != "VarPortion")
						tSetFieldValue(I, GetField(tFieldLength(I)));
					else if (tFieldName(I) == "VarPortion")
						tSetFieldValue(I, GetField(-1));
				}
			}
		}

		public string MessageID
		{
			get { return _messageID; }
			set
			{
				// A value over 36 characters is cut without trimming, even with AutoTrimFields on;
				// a 40-character ID keeps its first 36 as they are.
				if (value.Length > 36)
					_messageID = value.Substring(0, 36);
				else
					_messageID = GetAutoTrimmedField(value, 36);
			}
		}
		public string MessageType
		{
			get { return _messageType; }
			set
			{
				if (value.Length > 10)
					_messageType = value.Substring(0, 10);
				else
					_messageType = GetAutoTrimmedField(value, 10);
			}
		}
		public string MsgCreateDate
		{
			get { return _msgCreateDate; }
			set
			{
				if (value.Length > 8)
					_msgCreateDate = value.Substring(0, 8);
				else
					_msgCreateDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string MsgCreateTime
		{
			get { return _msgCreateTime; }
			set
			{
				if (value.Length > 4)
					_msgCreateTime = value.Substring(0, 4);
				else
					_msgCreateTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string MsgCreateSeconds
		{
			get { return _msgCreateSeconds; }
			set
			{
				if (value.Length > 2)
					_msgCreateSeconds = value.Substring(0, 2);
				else
					_msgCreateSeconds = GetAutoTrimmedField(value, 2);
			}
		}
		public string OfficerID
		{
			get { return _officerID; }
			set
			{
				if (value.Length > 10)
					_officerID = value.Substring(0, 10);
				else
					_officerID = GetAutoTrimmedField(value, 10);
			}
		}
		public string Subject
		{
			get { return _subject; }
			set
			{
				if (value.Length > 50)
					_subject = value.Substring(0, 50);
				else
					_subject = GetAutoTrimmedField(value, 50);
			}
		}
		public string AutoPageYN
		{
			get { return _autoPageYN; }
			set
			{
				if (value.Length > 1)
					_autoPageYN = value.Substring(0, 1);
				else
					_autoPageYN = GetAutoTrimmedField(value, 1);
			}
		}
		public string Filler
		{
			get { return _filler; }
			set
			{
				// Without trimming, an empty Filler becomes 511 spaces, which occupy offsets 121
				// to 631 of the built record.
				if (value.Length > 511)
					_filler = value.Substring(0, 511);
				else
					_filler = GetAutoTrimmedField(value, 511);
			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			// Stored as given, with no limit, padding or trimming, so its length never moves the
			// fixed fields.
			set { _varPortion = value; }
		}
		#endregion

		#region Constructor/Destructor

		public MsgPage() { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			// Only marks the instance disposed; a repeated call finds the flag set and does
			// nothing.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		#endregion

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "MessageID";
				case 1:
					return "MessageType";
				case 2:
					return "MsgCreateDate";
				case 3:
					return "MsgCreateTime";
				case 4:
					return "MsgCreateSeconds";
				case 5:
					return "OfficerID";
				case 6:
					return "Subject";
				case 7:
					return "AutoPageYN";
				case 8:
					return "Filler";
				case 9:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Returns -1 for an unknown name, which tGetFieldValue answers with an empty string and
		/// tSetFieldValue ignores.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "MessageID":
					return 0;
				case "MessageType":
					return 1;
				case "MsgCreateDate":
					return 2;
				case "MsgCreateTime":
					return 3;
				case "MsgCreateSeconds":
					return 4;
				case "OfficerID":
					return 5;
				case "Subject":
					return 6;
				case "AutoPageYN":
					return 7;
				case "Filler":
					return 8;
				case "VarPortion":
					return 9;
				default:
					return -1;
			}
		}

		/// <summary>
		/// These are 0-based offsets, each the previous start plus the previous width; for example,
		/// Subject at 70 = OfficerID's 60 + 10. Building and parsing use only tFieldLength, so both
		/// tables must change together to agree.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 36;
				case 2:
					return 46;
				case 3:
					return 54;
				case 4:
					return 58;
				case 5:
					return 60;
				case 6:
					return 70;
				case 7:
					return 120;
				case 8:
					return 121;
				case 9:
					return 632;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 36;
				case 1:
					return 10;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 2;
				case 5:
					return 10;
				case 6:
					return 50;
				case 7:
					return 1;
				case 8:
					return 511;
				case 9:
					return 15752;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return MessageID;
				case 1:
					return MessageType;
				case 2:
					return MsgCreateDate;
				case 3:
					return MsgCreateTime;
				case 4:
					return MsgCreateSeconds;
				case 5:
					return OfficerID;
				case 6:
					return Subject;
				case 7:
					return AutoPageYN;
				case 8:
					return Filler;
				case 9:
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
					MessageID = fieldValue;
					break;

				case 1:
					MessageType = fieldValue;
					break;

				case 2:
					MsgCreateDate = fieldValue;
					break;

				case 3:
					MsgCreateTime = fieldValue;
					break;

				case 4:
					MsgCreateSeconds = fieldValue;
					break;

				case 5:
					OfficerID = fieldValue;
					break;

				case 6:
					Subject = fieldValue;
					break;

				case 7:
					AutoPageYN = fieldValue;
					break;

				case 8:
					Filler = fieldValue;
					break;

				case 9:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Each value passes through its setter, so without trimming the fixed fields become
			// spaces of their full widths rather than empty strings.
			for (short I = 0; I <= tFieldCount; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// A null source, a different type name, or any exception assigns an empty
					// record. Its first read fails, which leaves all fields as tClearRec would.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch (Exception)
			{
				tRecBuffer = string.Empty;
			}
		}

		#region Helpers

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trimming strips whitespace at both ends and leaves the value shorter than its width;
			// the tRecBuffer getter pads it back when building.
			if (_autoTrimFields)
				return fieldValue.Trim();

			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// For MessageID the cursor is 1 and the width 36, so this takes
						// Substring(0, 36) and moves the cursor to 37, MessageType's 1-based
						// start.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception)
			{
				// Reached when the record is too short for the width. A partly present field comes
				// back empty, and every later field is empty too.
				_nextStartField = -1;
				return string.Empty;
			}

			return tempField;
		}
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					tempRecord = _recordToBuild;
			}
			else
				tempRecord = _recordToBuild;

			return tempRecord;
		}
		#endregion
	}
}
