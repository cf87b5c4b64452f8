/*
 * Keeps nine settings and converts them to and from one fixed-width text record of 189 characters.
 * Each field property truncates input longer than its width; shorter input is padded to the width,
 * or trimmed when AutoTrimFields is on. The tRecBuffer getter joins the fields in index order,
 * each padded to its width. Its setter cuts an incoming record back into fields, in the same
 * order, using a shared cursor. The index-based lookup methods let callers walk the fields
 * generically, and tClearRec, tClone and the AutoTrimFields setter all work through these same
 * paths.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field widths appear in three places: _fixedRecordLength, tFieldLength and the limit inside
	/// each property setter. Changing one width means changing all three, plus the later offsets in
	/// tFieldStartPosition.
	/// </summary>
	[Serializable()]
	public class SettingsNjMqString : IDisposable, IZalveroCommonObject
	{
		#region "Constructor, Destructor, Disposer"

		#region Constructor/Destructor

		/// <summary>
		/// Fields start as string.Empty without going through their setters, so they are unpadded
		/// until first assigned; the tRecBuffer getter still pads them on output.
		/// </summary>
		public SettingsNjMqString() : base()
		{
		}

		#endregion

		#region IDisposable Support

		private bool _disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only records that disposal happened; a second call changes nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#endregion

		#region ' -=< Properties >=-'

		/// <summary>
		/// 189 = 15+50+50+50+4+5+10+3+2, the sum of the widths in tFieldLength.
		/// </summary>
		private short _fixedRecordLength = 189;
		/// <summary>
		/// Every loop runs indexes 0 to _fieldCount-1, so this must equal the number of cases in
		/// the index switches.
		/// </summary>
		private int _fieldCount = 9;
		private string _queueManagerName = string.Empty;
		private string _requestQueueName = string.Empty;
		private string _responseQueueName = string.Empty;
		private string _deadLetterQueueName = string.Empty;
		private string _deadLtrCntr = string.Empty;
		private string _responseQueueInterval = string.Empty;
		private string _nextCorrelationId = string.Empty;
		private string _queryExpirationTime = string.Empty;
		private string _yearsQueryStored = string.Empty;

		#region ' -=< Autofields - INTERNAL USE ONLY, NOT TO BE IMPLEMENTED BY USER >=- '

		private bool _autoTrimFields;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// The flag is stored first, then the record is written out and read back so each field
			// passes through its setter under the new mode. For example, turning trimming on turns
			// a padded "QM1" plus 12 spaces into "QM1"; turning it off pads it back to 15.
			set {
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		#endregion

		#region RecBufferProperties and Methods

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
			get {
				string tempRetVal = string.Empty;
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					// No field is named "VarPortion", so every field takes the default branch.
					switch (tFieldName(fieldNumber)) {
						case "VarPortion":
							AddToRecord(tGetFieldValue(fieldNumber), -1);
							break;
						default:
							// The value is padded here, so AddToRecord receives -1 and appends it
							// unchanged; under auto-trim this restores the full width.
							AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
							break;
					}
				}
				// Because setters cap each value at its width, the joined record is already
				// exactly 189 characters; GetRecord would only pad a shorter one.
				return GetRecord(tFixedRecLen);
			}
			set {
				// Resets the cursor to the start of the new record before fields are read in index
				// order.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					switch (tFieldName(fieldNumber)) {
						case "VarPortion":
							tSetFieldValue(fieldNumber, GetField(-1));
							break;
						default:
							// Each read advances the cursor by the field width. With a
							// 100-character input, fields 0 and 1 fill characters 0-64, field 2
							// needs up to character 114 and comes back empty, and every later
							// field is empty too.
							tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
							break;
					}
				}
			}
		}

		/// <summary>
		/// Maps an index to its property name; an index outside 0-8 gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return nameof(QueueManagerName);
				case 1:
					return nameof(RequestQueueName);
				case 2:
					return nameof(ResponseQueueName);
				case 3:
					return nameof(DeadLetterQueueName);
				case 4:
					return nameof(DeadLtrCntr);
				case 5:
					return nameof(ResponseQueueInterval);
				case 6:
					return nameof(NextCorrelationId);
				case 7:
					return nameof(QueryExpirationTime);
				case 8:
					return nameof(YearsQueryStored);
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName; the match is case-sensitive and an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) {
				case nameof(QueueManagerName):
					return 0;
				case nameof(RequestQueueName):
					return 1;
				case nameof(ResponseQueueName):
					return 2;
				case nameof(DeadLetterQueueName):
					return 3;
				case nameof(DeadLtrCntr):
					return 4;
				case nameof(ResponseQueueInterval):
					return 5;
				case nameof(NextCorrelationId):
					return 6;
				case nameof(QueryExpirationTime):
					return 7;
				case nameof(YearsQueryStored):
					return 8;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each equal to the previous offset plus the previous width. An
		/// unknown index also returns 0, the same as field 0. tRecBuffer walks the fields in order
		/// and does not read these values.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 15;
				case 2:
					return 65;
				case 3:
					return 115;
				case 4:
					return 165;
				case 5:
					return 169;
				case 6:
					return 174;
				case 7:
					return 184;
				case 8:
					return 187;
				default:
					return 0;
			}
		}

		/// <summary>
		/// An unknown index gives width 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return 15;
				case 1:
					return 50;
				case 2:
					return 50;
				case 3:
					return 50;
				case 4:
					return 4;
				case 5:
					return 5;
				case 6:
					return 10;
				case 7:
					return 3;
				case 8:
					return 2;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return QueueManagerName;
				case 1:
					return RequestQueueName;
				case 2:
					return ResponseQueueName;
				case 3:
					return DeadLetterQueueName;
				case 4:
					return DeadLtrCntr;
				case 5:
					return ResponseQueueInterval;
				case 6:
					return NextCorrelationId;
				case 7:
					return QueryExpirationTime;
				case 8:
					return YearsQueryStored;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// An index outside 0-8 is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) {
				case 0:
					QueueManagerName = fieldValue;
					return;
				case 1:
					RequestQueueName = fieldValue;
					return;
				case 2:
					ResponseQueueName = fieldValue;
					return;
				case 3:
					DeadLetterQueueName = fieldValue;
					return;
				case 4:
					DeadLtrCntr = fieldValue;
					return;
				case 5:
					ResponseQueueInterval = fieldValue;
					return;
				case 6:
					NextCorrelationId = fieldValue;
					return;
				case 7:
					QueryExpirationTime = fieldValue;
					return;
				case 8:
					YearsQueryStored = fieldValue;
					return;
			}
		}

		#endregion

		#region tClearRec

		/// <summary>
		/// Each field goes through its setter, so it ends up as spaces of its full width, or as ""
		/// when auto-trim is on.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		#endregion

		#region ' -=< Field Properties >=- '

		public string QueueManagerName
		{
			get { return _queueManagerName; }
			set {
				// Over-long input is cut without trimming, even under auto-trim; for example,
				// "ABCDEFGHIJKLMNOPQ" becomes "ABCDEFGHIJKLMNO". A null value throws
				// NullReferenceException at value.Length.
				if (value.Length > 15) {
					_queueManagerName = value.Substring(0, 15);
				} else {
					_queueManagerName = GetAutoTrimmedField(value, 15);
				}
			}
		}

		public string RequestQueueName
		{
			get { return _requestQueueName; }
			set {
				if (value.Length > 50) {
					_requestQueueName = value.Substring(0, 50);
				} else {
					_requestQueueName = GetAutoTrimmedField(value, 50);
				}
			}
		}

		public string ResponseQueueName
		{
			get { return _responseQueueName; }
			set {
				if (value.Length > 50) {
					_responseQueueName = value.Substring(0, 50);
				} else {
					_responseQueueName = GetAutoTrimmedField(value, 50);
				}
			}
		}

		public string DeadLetterQueueName
		{
			get { return _deadLetterQueueName; }
			set {
				if (value.Length > 50) {
					_deadLetterQueueName = value.Substring(0, 50);
				} else {
					_deadLetterQueueName = GetAutoTrimmedField(value, 50);
				}
			}
		}

		public string DeadLtrCntr
		{
			get { return _deadLtrCntr; }
			set {
				if (value.Length > 4) {
					_deadLtrCntr = value.Substring(0, 4);
				} else {
					_deadLtrCntr = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ResponseQueueInterval
		{
			get { return _responseQueueInterval; }
			set {
				if (value.Length > 5) {
					_responseQueueInterval = value.Substring(0, 5);
				} else {
					_responseQueueInterval = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string NextCorrelationId
		{
			get { return _nextCorrelationId; }
			set {
				if (value.Length > 10) {
					_nextCorrelationId = value.Substring(0, 10);
				} else {
					_nextCorrelationId = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string QueryExpirationTime
		{
			get { return _queryExpirationTime; }
			set {
				if (value.Length > 3) {
					_queryExpirationTime = value.Substring(0, 3);
				} else {
					_queryExpirationTime = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string YearsQueryStored
		{
			get { return _yearsQueryStored; }
			set {
				if (value.Length > 2) {
					_yearsQueryStored = value.Substring(0, 2);
				} else {
					_yearsQueryStored = GetAutoTrimmedField(value, 2);
				}
			}
		}

		#endregion

		#region ' -=< Auto functions - INTERNAL USE ONLY, NOT TO BE IMPLEMENTED BY USER >=- '

		#region GetAutoTrimmedField
		/// <summary>
		/// Trim removes both leading and trailing whitespace, so under auto-trim the stored values
		/// are shorter than their widths.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region tClone
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Only the simple type names are compared, not the namespaces.
					if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's serialized record through reflection and parses it
                        // into this instance. If that read throws, the catch below clears the
                        // record.
                        tRecBuffer = (string) GetType()
                            .GetProperty(nameof(tRecBuffer))
                            .GetValue(sourceRecObj, null);
                    }
					else
						tRecBuffer = string.Empty;
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				// Parsing an empty string makes the first Substring throw, which leaves every
				// field set to empty.
				tRecBuffer = string.Empty;
			}
		}
		#endregion
		#endregion

		#region ' -=< String record methods - INTERNAL USE ONLY, NOT TO BE IMPLEMENTED BY USER >=- '

		#region StringBuffer

		#region ' -=< Variables >=- '

		/// <summary>
		/// Scratch state shared by the build and parse helpers: the record being joined, the record
		/// being cut, and the 1-based read cursor, where -1 means "exhausted".
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region PrepAddToRecord

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		#endregion

		#region AddToRecord

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		#endregion

		#region PrepGetField

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		#endregion

		#region GetField

		/// <summary>
		/// Returns the next fieldLength characters, or the whole rest of the record when
		/// fieldLength is 0 or less. Once the cursor is -1, it returns empty without reading.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempRetVal = string.Empty;
			try {
				if (_nextStartField >= 1) {
					if (fieldLength > 0) {
						tempRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// A cursor past the end becomes -1. A 65-character input leaves the cursor
						// at 66 after field 1, so fields 2-8 read as empty without an exception.
						if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
					} else {
						tempRetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				// A record too short for the field, or a null record, lands here; this field and
				// all later fields become empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return tempRetVal;
		}
		#endregion

		#region GetRecord

		/// <summary>
		/// Pads the record to at least smallestLength characters; a longer record is returned
		/// untruncated.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRetVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					tempRetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					tempRetVal = _recordToBuild;
				}
			} else {
				tempRetVal = _recordToBuild;
			}
			return tempRetVal;
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}
}
