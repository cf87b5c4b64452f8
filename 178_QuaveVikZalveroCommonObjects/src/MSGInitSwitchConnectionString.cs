using System;
using QuaveVik.Zalvero.Common.Enumerations;

// Begin USER SCRIPTING AREA   
namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	///  
	/// message define1;
	/// iscSwitchYN = string[1];         {Do we want to set the API up as a SWITCH? Y or N}
	/// iscPipeType = string[1];         {is this pipe to be for SWITCH or for SWITCHCONTROL?}
	/// iscReceivePort = string[4];      {port for receiving messages from switch}
	/// iscNumAgencies = string[2];      {How many agencies will be sending messages via switch}
	/// iscUseCompressionYN = string[1]; {Do we use message compression - Y or N}
	/// iscUseEncryptionYN = string[1];  {Do we use message encryption - Y or N}
	/// iscEncryptionType = string[1];   {Encryption method}
	/// iscLimitPortsYN = string[1];     {Do we want to limit the ports for sending}
	/// iscStartPort = string[5];        {Starting port}
	/// iscEndPort = string[5];          {Ending port}
	/// iscEchoHeartBeatYN = string[1];  {Should we log heartbeat messages}
	/// iscHBInterval = string[4];       {Seconds between heartbeats}
	/// iscMissedHB = string[1];         {Number of missed HB before failover}
	/// iscMsgVersion = string[3];       {ID of message version being used}
	/// iscIP6ReceivePort = string[5];   {Reserved}
	/// filler = string[17];             {Reserved}
	/// VarPortion = string[16331];
	/// end;
	/// </summary>
	[Serializable]
	public class MSGInitSwitchConnectionString : IDisposable, IZalveroCommonObject {

		#region "Miscellaneous"

		private bool _disposed;

		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				// The flag must be set before the rebuild, because the field setters read it.
				// Assigning tRecBuffer to itself rebuilds the string and parses it again, so every
				// fixed field goes back through its setter under the new mode. Turning trim on
				// strips the spaces from stored values, and turning it off pads them back to full
				// width. VarPortion comes back unchanged.
				_autoTrimFields = value;
				// Update the CAD Record String
				tRecBuffer = tRecBuffer;
			}
		}
		private bool _autoTrimFields;

		#endregion // Miscellaneous

		#region "Constructors"
		/// <summary>
		/// Default constructor for this record.
		/// </summary>
		public MSGInitSwitchConnectionString() {
		}

		#endregion // Constructors

		#region "Plumbing"
		/// <summary>
		/// Releases the unmanaged resources and gives the .NET garbage collector a notification that it does not have to call the finalize 
		/// method of this instance.
		/// </summary>
		public void Dispose() {
			// No resources are held, and calling Dispose again does nothing further.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources that are used by the object and, optionally, releases the managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		private void Dispose(bool disposing) {
			if (!_disposed) {
				// Release resources ...
				_disposed = true;
			}
		}
		#endregion // Plumbing

		#region "Record Meta-Data"

		/// <summary>
		/// Getter method for the field-count.
		/// </summary>
		public int tFieldCount {
			get { return _fieldCount; }
		}
		/// <summary>
		/// Must match the cases in tFieldName, tGetFieldValue and tSetFieldValue, since tRecBuffer
		/// walks indices 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 17;
		/// <summary>
		/// Getter-method for the fixed-field-record length.
		/// </summary>
		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}
		/// <summary>
		/// Equals the sum of the widths of fields 0 to 15 and the start position of VarPortion.
		/// GetRecord pads the built string up to this length.
		/// </summary>
		private short _fixedRecordLength = 53;

		/// <summary>
		/// Getter method for the name of this record.
		/// </summary>
		/// <param name="fieldNumber">the zero-based index of the field whose name is needed.</param>
		/// <returns>this class name (data-type) or empty-string if the zero-based fieldNumber is not valid for this record.</returns>
		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return "iscSwitchYN";
				case 1:
					return "iscPipeType";
				case 2:
					return "iscReceivePort";
				case 3:
					return "iscNumAgencies";
				case 4:
					return "iscUseCompressionYN";
				case 5:
					return "iscUseEncryptionYN";
				case 6:
					return "iscEncryptionType";
				case 7:
					return "iscLimitPortsYN";
				case 8:
					return "iscStartPort";
				case 9:
					return "iscEndPort";
				case 10:
					return "iscEchoHeartBeatYN";
				case 11:
					return "iscHBInterval";
				case 12:
					return "iscMissedHB";
				case 13:
					return "iscMsgVersion";
				case 14:
					return "iscIP6ReceivePort";
				case 15:
					return "filler";
				case 16:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// The match is exact and case-sensitive, and an unknown name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "iscSwitchYN":
					return 0;
				case "iscPipeType":
					return 1;
				case "iscReceivePort":
					return 2;
				case "iscNumAgencies":
					return 3;
				case "iscUseCompressionYN":
					return 4;
				case "iscUseEncryptionYN":
					return 5;
				case "iscEncryptionType":
					return 6;
				case "iscLimitPortsYN":
					return 7;
				case "iscStartPort":
					return 8;
				case "iscEndPort":
					return 9;
				case "iscEchoHeartBeatYN":
					return 10;
				case "iscHBInterval":
					return 11;
				case "iscMissedHB":
					return 12;
				case "iscMsgVersion":
					return 13;
				case "iscIP6ReceivePort":
					return 14;
				case "filler":
					return 15;
				case "VarPortion":
					return 16;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets, each the sum of the widths before it: iscNumAgencies starts at 6 = 1
		/// + 1 + 4. An unknown number returns 0, the same as field 0. The parser never reads this
		/// table; it walks tFieldLength in order, so the two tables must change together.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 6;
				case 4:
					return 8;
				case 5:
					return 9;
				case 6:
					return 10;
				case 7:
					return 11;
				case 8:
					return 12;
				case 9:
					return 17;
				case 10:
					return 22;
				case 11:
					return 23;
				case 12:
					return 27;
				case 13:
					return 28;
				case 14:
					return 31;
				case 15:
					return 36;
				case 16:
					return 53;
				default:
					return 0;
			}
		}
		/// <summary>
		/// An unknown number returns 0. The VarPortion entry of 16331 makes the declared record 53
		/// + 16331 = 16384 characters, but tRecBuffer handles VarPortion without this length.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 1;
				case 1:
					return 1;
				case 2:
					return 4;
				case 3:
					return 2;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 5;
				case 9:
					return 5;
				case 10:
					return 1;
				case 11:
					return 4;
				case 12:
					return 1;
				case 13:
					return 3;
				case 14:
					return 5;
				case 15:
					return 17;
				case 16:
					return 16331;
				default:
					return 0;
			}
		}
		#endregion // Record Meta-Data

		#region "Record Fields"

		/// <summary>
		/// Do we want to set the API up as a SWITCH? Y or N
		/// </summary>
		public string iscSwitchYN {
			get { return _iscSwitchYN; }
			// A longer value is cut to the field width without trimming. A value that fits is
			// trimmed or padded to the width by GetAutoTrimmedField. A null value throws on
			// Length. Every fixed-field setter below follows this pattern with its own width.
			set {
				if (value.Length > 1) {
					_iscSwitchYN = value.Substring(0, 1);
				} else {
					_iscSwitchYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscSwitchYN = string.Empty;

		/// <summary>
		/// Is this pipe to be for SWITCH or for SWITCHCONTROL?
		/// </summary>
		public string iscPipeType {
			get { return _iscPipeType; }
			set {
				if (value.Length > 1) {
					_iscPipeType = value.Substring(0, 1);
				} else {
					_iscPipeType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscPipeType = string.Empty;

		/// <summary>
		/// Port for receiving messages from switch
		/// </summary>
		public string iscReceivePort {
			get { return _iscReceivePort; }
			set {
				// Example: "12345" is stored as "1234".
				if (value.Length > 4) {
					_iscReceivePort = value.Substring(0, 4);
				} else {
					_iscReceivePort = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _iscReceivePort = string.Empty;

		/// <summary>
		/// How many agencies will be sending messages via switch
		/// </summary>
		public string iscNumAgencies {
			get { return _iscNumAgencies; }
			set {
				if (value.Length > 2) {
					_iscNumAgencies = value.Substring(0, 2);
				} else {
					_iscNumAgencies = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _iscNumAgencies = string.Empty;

		/// <summary>
		/// Do we use message compression - Y or N
		/// </summary>
		public string iscUseCompressionYN {
			get { return _iscUseCompressionYN; }
			set {
				if (value.Length > 1) {
					_iscUseCompressionYN = value.Substring(0, 1);
				} else {
					_iscUseCompressionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscUseCompressionYN = string.Empty;

		/// <summary>
		/// Do we use message encryption - Y or N
		/// </summary>
		public string iscUseEncryptionYN {
			get { return _iscUseEncryptionYN; }
			set {
				if (value.Length > 1) {
					_iscUseEncryptionYN = value.Substring(0, 1);
				} else {
					_iscUseEncryptionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscUseEncryptionYN = string.Empty;

		/// <summary>
		/// Encryption method
		/// </summary>
		public string iscEncryptionType {
			get { return _iscEncryptionType; }
			set {
				if (value.Length > 1) {
					_iscEncryptionType = value.Substring(0, 1);
				} else {
					_iscEncryptionType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscEncryptionType = string.Empty;

		/// <summary>
		/// Do we want to limit the ports for sending
		/// </summary>
		public string iscLimitPortsYN {
			get { return _iscLimitPortsYN; }
			set {
				if (value.Length > 1) {
					_iscLimitPortsYN = value.Substring(0, 1);
				} else {
					_iscLimitPortsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscLimitPortsYN = string.Empty;

		/// <summary>
		/// Starting port
		/// </summary>
		public string iscStartPort {
			get { return _iscStartPort; }
			set {
				if (value.Length > 5) {
					_iscStartPort = value.Substring(0, 5);
				} else {
					_iscStartPort = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _iscStartPort = string.Empty;

		/// <summary>
		/// Ending port
		/// </summary>
		public string iscEndPort {
			get { return _iscEndPort; }
			set {
				if (value.Length > 5) {
					_iscEndPort = value.Substring(0, 5);
				} else {
					_iscEndPort = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _iscEndPort = string.Empty;

		/// <summary>
		/// Should we log heartbeat messages
		/// </summary>
		public string iscEchoHeartBeatYN {
			get { return _iscEchoHeartBeatYN; }
			set {
				if (value.Length > 1) {
					_iscEchoHeartBeatYN = value.Substring(0, 1);
				} else {
					_iscEchoHeartBeatYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscEchoHeartBeatYN = string.Empty;

		/// <summary>
		/// Seconds between heartbeats
		/// </summary>
		public string iscHBInterval {
			get { return _iscHBInterval; }
			set {
				if (value.Length > 4) {
					_iscHBInterval = value.Substring(0, 4);
				} else {
					_iscHBInterval = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _iscHBInterval = string.Empty;

		/// <summary>
		/// Number of missed HB before failover
		/// </summary>
		public string iscMissedHB {
			get { return _iscMissedHB; }
			set {
				if (value.Length > 1) {
					_iscMissedHB = value.Substring(0, 1);
				} else {
					_iscMissedHB = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _iscMissedHB = string.Empty;

		/// <summary>
		/// ID of message version being used
		/// </summary>
		public string iscMsgVersion {
			get { return _iscMsgVersion; }
			set {
				if (value.Length > 3) {
					_iscMsgVersion = value.Substring(0, 3);
				} else {
					_iscMsgVersion = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _iscMsgVersion = string.Empty;

		/// <summary>
		/// Reserved
		/// </summary>
		public string iscIP6ReceivePort {
			get { return _iscIP6ReceivePort; }
			set {
				if (value.Length > 5) {
					_iscIP6ReceivePort = value.Substring(0, 5);
				} else {
					_iscIP6ReceivePort = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _iscIP6ReceivePort = string.Empty;

		/// <summary>
		/// Reserved
		/// </summary>
		public string filler {
			get { return _filler; }
			set {
				if (value.Length > 17) {
					_filler = value.Substring(0, 17);
				} else {
					_filler = GetAutoTrimmedField(value, 17);
				}
			}
		}
		private string _filler = string.Empty;

		/// <summary>
		/// Variable-length portion of the record.
		/// </summary>
		public string VarPortion {
			get { return _varPortion; }
			// VarPortion alone has no width cap and no trimming. A null value adds nothing when
			// tRecBuffer is built.
			set { _varPortion = value; }
		}
		private string _varPortion = string.Empty;

		#endregion // Record Fields

		#region "Record String Functions"

		/// <summary>
		/// Gets the Message as a string.
		/// </summary>
		public string tRecBuffer {
			get {
				string completeString = string.Empty;

				// Each fixed field is padded to its width before it is appended, so trimmed values
				// still land at their tFieldStartPosition offsets. The setters already cap each
				// field at its width, so no field can shift the ones after it. VarPortion is
				// appended as stored, at any length.
				PrepAddToRecord();

				for (short j = 0; j <= tFieldCount - 1; j++) {
					if (tFieldName(j) != "VarPortion") {
						AddToRecord(tGetFieldValue(j).PadRight(tFieldLength(j)), -1);
					} else if (tFieldName(j) == "VarPortion") {
						// Use the entire Length
						AddToRecord(tGetFieldValue(j), -1);
					}
				}

				// Notice that only the fields up to this "position" are retrieved from the TCB and
				// are only concatenated onto the record-buffer.  Added 29NOV07 as part of tFixedRecLen
				// modifications.
				return GetRecord(tFixedRecLen);
			}
			set {
				// Parsing is positional and one-based: each fixed field takes the next
				// tFieldLength characters, in field order. If the string runs out partway through
				// a field, that field and every field after it are set to empty, then padded or
				// trimmed by their setters. Example: "YS1234A" fills iscSwitchYN, iscPipeType and
				// iscReceivePort, and the lone "A" is dropped because the two-character
				// iscNumAgencies cannot be read whole. Null or empty input clears every field.
				PrepGetField(value);

				// VarPortion is recognised by its name, not by index 16. A string of exactly 53
				// characters leaves VarPortion empty, and anything past character 53 becomes
				// VarPortion unchanged.
				for (short j = 0; j <= tFieldCount - 1; j++) {
					if (tFieldName(j) != "VarPortion") {
						tSetFieldValue(j, GetField(tFieldLength(j)));
					} else if (tFieldName(j) == "VarPortion") {
						// Use the entire Length
						tSetFieldValue(j, GetField(-1));
					}
				}
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return iscSwitchYN;
				case 1:
					return iscPipeType;
				case 2:
					return iscReceivePort;
				case 3:
					return iscNumAgencies;
				case 4:
					return iscUseCompressionYN;
				case 5:
					return iscUseEncryptionYN;
				case 6:
					return iscEncryptionType;
				case 7:
					return iscLimitPortsYN;
				case 8:
					return iscStartPort;
				case 9:
					return iscEndPort;
				case 10:
					return iscEchoHeartBeatYN;
				case 11:
					return iscHBInterval;
				case 12:
					return iscMissedHB;
				case 13:
					return iscMsgVersion;
				case 14:
					return iscIP6ReceivePort;
				case 15:
					return filler;
				case 16:
					return VarPortion;
				default:
					return string.Empty;
			}
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0:
					iscSwitchYN = fieldValue;
					break;
				case 1:
					iscPipeType = fieldValue;
					break;
				case 2:
					iscReceivePort = fieldValue;
					break;
				case 3:
					iscNumAgencies = fieldValue;
					break;
				case 4:
					iscUseCompressionYN = fieldValue;
					break;
				case 5:
					iscUseEncryptionYN = fieldValue;
					break;
				case 6:
					iscEncryptionType = fieldValue;
					break;
				case 7:
					iscLimitPortsYN = fieldValue;
					break;
				case 8:
					iscStartPort = fieldValue;
					break;
				case 9:
					iscEndPort = fieldValue;
					break;
				case 10:
					iscEchoHeartBeatYN = fieldValue;
					break;
				case 11:
					iscHBInterval = fieldValue;
					break;
				case 12:
					iscMissedHB = fieldValue;
					break;
				case 13:
					iscMsgVersion = fieldValue;
					break;
				case 14:
					iscIP6ReceivePort = fieldValue;
					break;
				case 15:
					filler = fieldValue;
					break;
				case 16:
					VarPortion = fieldValue;
					break;
			}
		}
		public void tClearRec() {
			// After clearing, each fixed field holds an empty string if AutoTrimFields is on, or
			// spaces to its full width if it is off.
			for (short j = 0; j <= tFieldCount; j++) {
				tSetFieldValue(j, string.Empty);
			}
		}

		/// <summary>
		/// Move the data record from the source object onto this object.
		/// </summary>
		public void tClone(object sourceRecObj) {
			try {
				if (sourceRecObj != null) {
					// Only the simple type name is compared, so a type with the same name in
					// another namespace gets past this check. Reading tRecBuffer from it through
					// this type's property then throws, and the catch clears this record. Any
					// failure leaves this record cleared rather than unchanged. The copy goes
					// through the string, so this object's AutoTrimFields decides whether the
					// copied fields are trimmed.
					if (sourceRecObj.GetType().Name == GetType().Name) {
						// It's safe to assume that the field-lengths are identical.
						tRecBuffer = (String) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// Invalid Data Record passed
						tRecBuffer = string.Empty;
					}
				} else {
					// Invalid Data Record passed
					tRecBuffer = string.Empty;
				}
			} catch (Exception) {
				tRecBuffer = string.Empty;
			}

		}
		#endregion // Record String Functions

		#region "Message String Functions"
		/// <summary>
		/// Obtains a field from this message record, auto-trimming it based on the <see cref="AutoTrimFields"/> property.
		/// </summary>
		/// <param name="fieldValue">The field from the DataRecord</param>
		/// <param name="fieldLength">The configured length of the field in the DataRecord</param>
		/// <returns>The field from the DataRecord; trimmed if indicated by <see cref="AutoTrimFields"/></returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			// Trim removes whitespace at both ends, so " 9" is stored as "9". With trim off the
			// value keeps its spaces and is padded to exactly fieldLength, so "9" in the
			// four-character iscHBInterval becomes "9   ".
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		#endregion // Message String Functions

		#region "Build String functions"
		/// <summary>
		/// The build and split state is kept on the instance, so reads and writes of tRecBuffer on
		/// one object must not overlap.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Internal utility function used to prepare for incrementally building a data-record string as part of a NetworkMessage.
		/// </summary>
		private void PrepAddToRecord() {
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Internal utility function used to add a field to a DataRecord string being built as part of a NetworkMessage.
		/// </summary>
		/// <param name="field">The field value</param>
		/// <param name="fieldLength">The field length, use -1 to append the field with NO padding</param>
		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}
		#endregion // Build String Functions

		#region "Split String functions"
		private string _recordToSplit;
		private short _nextStartField;

		/// <summary>
		/// Internal utility function used to prepare for incrementally obtaining data-record fields from a NetworkMessage as part of <see cref="tRecBuffer"/>.
		/// </summary>
		/// <param name="entireRecord">the entire data-record string from which individual fields will be read/returned</param>
		private void PrepGetField(string entireRecord) {
			// Copy the supplied parameter, to facilitate "This.EntireRecord"
			_recordToSplit = entireRecord;
			// Preset the starting position to the first field in DataRecord
			_nextStartField = 1;
		}

		/// <summary>
		/// Utility function to obtain succesive fields from a data-record.
		/// </summary>
		/// <param name="fieldLength">field-length (in bytes), use -1 if obtaining the entire rest of the data-record</param>
		/// <returns>the byte-slice of the data-record for this field or string.Empty if no such field could be obtained.</returns>
		private string GetField(short fieldLength) {
			string propertyBuild = string.Empty;
			try {

				// A value of -1 marks the record as used up, and after that every call returns
				// empty. Positions are one-based, which is why Substring starts at _nextStartField
				// - 1.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// These are "known fields"
						propertyBuild = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// Reaching past the end stops the reading. Example: for a 53-character
						// string the position after filler is 37 + 17 = 54, so VarPortion is read
						// as empty.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						// The rest of the string...
						propertyBuild = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}

			} catch (Exception) {
				// Bomb out! not enough characters
				_nextStartField = -1;
				return string.Empty;
			}
			return propertyBuild;

		}
		#endregion // Split String Functions

		#region "Working String functions"
		/// <summary>
		/// Returns the fixed-format database string (<see cref="tRecBuffer"/> padded/trimmed to the smallest possible length
		/// obtained from summing-up the field-lengths of the fixed-length portion 
		/// of the record (i.e., the portion before "VarPortion").
		///  
		/// Since no padding of non-fixed length strings is done,
		/// we need to ensure that if someone is trying to do SQL with something other than the first two fields, they still get the correct length.
		/// 
		/// </summary>
		/// <param name="smallestLength">The size of the fixed-fields portion of the record.</param>
		private string GetRecord(short smallestLength) {
			// Need to actually build the content with the correct length now
			string completeString = string.Empty;

			// The fixed fields are always padded to 53 characters in total, so the result is 53
			// characters plus VarPortion. This method pads a short buffer but never cuts a long
			// one.
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					completeString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					completeString = _recordToBuild;
				}
			} else {
				// This results in a complete record
				completeString = _recordToBuild;
			}

			return completeString;
		}
		#endregion

	} // End class MSGInitSwitchConnectionString

} // End namespace QuaveVik.Zalvero.Common.Objects

//  END USER SCRIPTING AREA   
