using System;
using QuaveVik.Zalvero.Common.Enumerations;

// Begin USER SCRIPTING AREA   
namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// 
	/// message define2;
	/// isrSwitchYN = string[1];         {Will the API operate as a SWITCH? Y or N}
	/// isrPipeType = string[1];         {is this pipe to be for SWITCH or for SWITCHCONTROL?}
	/// isrReceivePort = string[4];      {port for receiving messages from switch}
	/// isrNumAgencies = string[2];      {How many agencies will be sending messages via switch}
	/// isrUseCompressionYN = string[1]; {Will message compression - Y or N}
	/// isrUseEncryptionYN = string[1];  {Will message encryption - Y or N}
	/// isrEncryptionType = string[1];   {Encryption method}
	/// isrLimitPortsYN = string[1];     {Will ports for sending be limited}
	/// isrStartPort = string[5];        {Starting port}
	/// isrEndPort = string[5];          {Ending port}
	/// isrEchoHeartBeatYN = string[1];  {Should heartbeat messages be logged}
	/// isrHBInterval = string[4];       {Seconds between heartbeats}
	/// isrMissedHB = string[1];         {Number of missed HB before failover}
	/// isrMsgVersion = string[3];       {ID of message version being used}
	/// isrIP6ReceivePort = string[5];   {Reserved}
	/// filler = string[17];             {Reserved}
	/// VarPortion = string[16331];
	/// end;
	/// </summary>
	[Serializable]
	public class MSGInitSwitchReplyString : IDisposable, IZalveroCommonObject {

		#region "Miscellaneous"

		private bool _disposed;

		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				// The flag is stored first because the setters read it during the rebuild.
				// Assigning tRecBuffer to itself re-parses the current record, so each fixed field
				// passes through its setter again under the new mode. Switching trim on strips the
				// stored spaces, and switching it off pads the fields back to full width.
				// VarPortion keeps its value.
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
		public MSGInitSwitchReplyString() {
		}

		#endregion // Constructors

		#region "Plumbing"
		/// <summary>
		/// Releases the unmanaged resources and gives the .NET garbage collector a notification that it does not have to call the finalize 
		/// method of this instance.
		/// </summary>
		public void Dispose() {
			// No resources are held, and a second call to Dispose has no further effect.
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
		/// Must agree with the cases in tFieldName, tGetFieldValue and tSetFieldValue, since
		/// tRecBuffer visits indices 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 17;
		/// <summary>
		/// Getter-method for the fixed-field-record length.
		/// </summary>
		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}
		/// <summary>
		/// This is the sum of the widths of fields 0 to 15 and the start position of VarPortion.
		/// GetRecord pads the built string up to it.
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
					return "isrSwitchYN";
				case 1:
					return "isrPipeType";
				case 2:
					return "isrReceivePort";
				case 3:
					return "isrNumAgencies";
				case 4:
					return "isrUseCompressionYN";
				case 5:
					return "isrUseEncryptionYN";
				case 6:
					return "isrEncryptionType";
				case 7:
					return "isrLimitPortsYN";
				case 8:
					return "isrStartPort";
				case 9:
					return "isrEndPort";
				case 10:
					return "isrEchoHeartBeatYN";
				case 11:
					return "isrHBInterval";
				case 12:
					return "isrMissedHB";
				case 13:
					return "isrMsgVersion";
				case 14:
					return "isrIP6ReceivePort";
				case 15:
					return "filler";
				case 16:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// The name must match exactly, including case, and an unknown name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "isrSwitchYN":
					return 0;
				case "isrPipeType":
					return 1;
				case "isrReceivePort":
					return 2;
				case "isrNumAgencies":
					return 3;
				case "isrUseCompressionYN":
					return 4;
				case "isrUseEncryptionYN":
					return 5;
				case "isrEncryptionType":
					return 6;
				case "isrLimitPortsYN":
					return 7;
				case "isrStartPort":
					return 8;
				case "isrEndPort":
					return 9;
				case "isrEchoHeartBeatYN":
					return 10;
				case "isrHBInterval":
					return 11;
				case "isrMissedHB":
					return 12;
				case "isrMsgVersion":
					return 13;
				case "isrIP6ReceivePort":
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
		/// Zero-based offsets, each the running sum of earlier widths: isrStartPort starts at 12 =
		/// 1 + 1 + 4 + 2 + 1 + 1 + 1 + 1. An unknown number returns 0, the same as field 0. The
		/// parser steps through tFieldLength instead of this table, so the two tables must stay in
		/// step.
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
		/// An unknown number returns 0. The VarPortion entry of 16331 gives a declared total of 53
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
		/// Will the API operate as a SWITCH? Y or N
		/// </summary>
		public string isrSwitchYN {
			get { return _isrSwitchYN; }
			// A value longer than the width is cut to it without trimming. A value that fits goes
			// through GetAutoTrimmedField to be trimmed or padded. A null value throws on Length.
			// The other fixed-field setters repeat this with their own widths.
			set {
				if (value.Length > 1) {
					_isrSwitchYN = value.Substring(0, 1);
				} else {
					_isrSwitchYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrSwitchYN = string.Empty;

		/// <summary>
		/// Is this pipe to be for SWITCH or for SWITCHCONTROL?
		/// </summary>
		public string isrPipeType {
			get { return _isrPipeType; }
			set {
				if (value.Length > 1) {
					_isrPipeType = value.Substring(0, 1);
				} else {
					_isrPipeType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrPipeType = string.Empty;

		/// <summary>
		/// Port for receiving messages from switch
		/// </summary>
		public string isrReceivePort {
			get { return _isrReceivePort; }
			set {
				if (value.Length > 4) {
					_isrReceivePort = value.Substring(0, 4);
				} else {
					_isrReceivePort = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _isrReceivePort = string.Empty;

		/// <summary>
		/// How many agencies will be sending messages via switch
		/// </summary>
		public string isrNumAgencies {
			get { return _isrNumAgencies; }
			set {
				if (value.Length > 2) {
					_isrNumAgencies = value.Substring(0, 2);
				} else {
					_isrNumAgencies = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _isrNumAgencies = string.Empty;

		/// <summary>
		/// Will message compression be used - Y or N
		/// </summary>
		public string isrUseCompressionYN {
			get { return _isrUseCompressionYN; }
			set {
				if (value.Length > 1) {
					_isrUseCompressionYN = value.Substring(0, 1);
				} else {
					_isrUseCompressionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrUseCompressionYN = string.Empty;

		/// <summary>
		/// Will message encryption be used - Y or N
		/// </summary>
		public string isrUseEncryptionYN {
			get { return _isrUseEncryptionYN; }
			set {
				if (value.Length > 1) {
					_isrUseEncryptionYN = value.Substring(0, 1);
				} else {
					_isrUseEncryptionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrUseEncryptionYN = string.Empty;

		/// <summary>
		/// Encryption method
		/// </summary>
		public string isrEncryptionType {
			get { return _isrEncryptionType; }
			set {
				if (value.Length > 1) {
					_isrEncryptionType = value.Substring(0, 1);
				} else {
					_isrEncryptionType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrEncryptionType = string.Empty;

		/// <summary>
		/// Will ports for sending be limited
		/// </summary>
		public string isrLimitPortsYN {
			get { return _isrLimitPortsYN; }
			set {
				if (value.Length > 1) {
					_isrLimitPortsYN = value.Substring(0, 1);
				} else {
					_isrLimitPortsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrLimitPortsYN = string.Empty;

		/// <summary>
		/// Starting port
		/// </summary>
		public string isrStartPort {
			get { return _isrStartPort; }
			set {
				if (value.Length > 5) {
					_isrStartPort = value.Substring(0, 5);
				} else {
					_isrStartPort = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _isrStartPort = string.Empty;

		/// <summary>
		/// Ending port
		/// </summary>
		public string isrEndPort {
			get { return _isrEndPort; }
			set {
				// Example: "655350" is stored as "65535".
				if (value.Length > 5) {
					_isrEndPort = value.Substring(0, 5);
				} else {
					_isrEndPort = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _isrEndPort = string.Empty;

		/// <summary>
		/// Should heartbeat messages be logged
		/// </summary>
		public string isrEchoHeartBeatYN {
			get { return _isrEchoHeartBeatYN; }
			set {
				if (value.Length > 1) {
					_isrEchoHeartBeatYN = value.Substring(0, 1);
				} else {
					_isrEchoHeartBeatYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrEchoHeartBeatYN = string.Empty;

		/// <summary>
		/// Seconds between heartbeats
		/// </summary>
		public string isrHBInterval {
			get { return _isrHBInterval; }
			set {
				if (value.Length > 4) {
					_isrHBInterval = value.Substring(0, 4);
				} else {
					_isrHBInterval = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _isrHBInterval = string.Empty;

		/// <summary>
		/// Number of missed HB before failover
		/// </summary>
		public string isrMissedHB {
			get { return _isrMissedHB; }
			set {
				if (value.Length > 1) {
					_isrMissedHB = value.Substring(0, 1);
				} else {
					_isrMissedHB = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _isrMissedHB = string.Empty;

		/// <summary>
		/// ID of message version being used
		/// </summary>
		public string isrMsgVersion {
			get { return _isrMsgVersion; }
			set {
				if (value.Length > 3) {
					_isrMsgVersion = value.Substring(0, 3);
				} else {
					_isrMsgVersion = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _isrMsgVersion = string.Empty;

		/// <summary>
		/// Reserved
		/// </summary>
		public string isrIP6ReceivePort {
			get { return _isrIP6ReceivePort; }
			set {
				if (value.Length > 5) {
					_isrIP6ReceivePort = value.Substring(0, 5);
				} else {
					_isrIP6ReceivePort = GetAutoTrimmedField(value, 5);
				}
			}
		}
		private string _isrIP6ReceivePort = string.Empty;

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
			// VarPortion is the one field stored without a width cap or trimming. A null value
			// contributes nothing to tRecBuffer.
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

				// Each fixed field is padded to its width first, keeping every field at its
				// tFieldStartPosition offset even when the stored values are trimmed. The setters
				// cap each field at its width, so nothing shifts later fields. VarPortion is
				// appended as stored, whatever its length.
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
				// The string is read one-based and in field order, each fixed field taking the
				// next tFieldLength characters. When the string ends partway through a field, that
				// field and all later ones become empty, then padded or trimmed by their setters.
				// Example: "NC0042" fills isrSwitchYN, isrPipeType and isrReceivePort, and the
				// two-character isrNumAgencies finds no characters left, so it and every field
				// after it are empty. Null or empty input clears the whole record.
				PrepGetField(value);

				// VarPortion is matched by name rather than by index 16. With exactly 53
				// characters VarPortion comes back empty, and every character after the 53rd is
				// kept as VarPortion without change.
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
					return isrSwitchYN;
				case 1:
					return isrPipeType;
				case 2:
					return isrReceivePort;
				case 3:
					return isrNumAgencies;
				case 4:
					return isrUseCompressionYN;
				case 5:
					return isrUseEncryptionYN;
				case 6:
					return isrEncryptionType;
				case 7:
					return isrLimitPortsYN;
				case 8:
					return isrStartPort;
				case 9:
					return isrEndPort;
				case 10:
					return isrEchoHeartBeatYN;
				case 11:
					return isrHBInterval;
				case 12:
					return isrMissedHB;
				case 13:
					return isrMsgVersion;
				case 14:
					return isrIP6ReceivePort;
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
					isrSwitchYN = fieldValue;
					break;
				case 1:
					isrPipeType = fieldValue;
					break;
				case 2:
					isrReceivePort = fieldValue;
					break;
				case 3:
					isrNumAgencies = fieldValue;
					break;
				case 4:
					isrUseCompressionYN = fieldValue;
					break;
				case 5:
					isrUseEncryptionYN = fieldValue;
					break;
				case 6:
					isrEncryptionType = fieldValue;
					break;
				case 7:
					isrLimitPortsYN = fieldValue;
					break;
				case 8:
					isrStartPort = fieldValue;
					break;
				case 9:
					isrEndPort = fieldValue;
					break;
				case 10:
					isrEchoHeartBeatYN = fieldValue;
					break;
				case 11:
					isrHBInterval = fieldValue;
					break;
				case 12:
					isrMissedHB = fieldValue;
					break;
				case 13:
					isrMsgVersion = fieldValue;
					break;
				case 14:
					isrIP6ReceivePort = fieldValue;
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
			// Afterwards each fixed field is empty if AutoTrimFields is on, or all spaces at full
			// width if it is off.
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
					// Only the short type name is checked, so a type of the same name in a
					// different namespace passes. Reading tRecBuffer from it through this type's
					// property then throws, and the catch empties this record. Every failure path
					// empties the record instead of leaving it as it was. The data moves through
					// the string, so this object's AutoTrimFields setting applies to the copy.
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
			// Trim strips whitespace at both ends, so " 3" becomes "3". Without trim the spaces
			// stay and the value is padded to exactly fieldLength, so "3" in the three-character
			// isrMsgVersion becomes "3  ".
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		#endregion // Message String Functions

		#region "Build String functions"
		/// <summary>
		/// The build and split state is kept per instance, so reading and writing tRecBuffer on the
		/// same object must not overlap.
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

				// Once the position is -1 the record counts as used up, and each further call
				// returns empty. Positions start at 1, hence the - 1 passed to Substring.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// These are "known fields"
						propertyBuild = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// Going past the end ends the reading. Example: after filler in a
						// 53-character string the position is 37 + 17 = 54, so VarPortion is
						// returned empty.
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

			// The padded fixed fields always total 53 characters, so the result is 53 characters
			// plus VarPortion. A shorter buffer is padded, and a longer one is never cut.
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

	} // End class MSGInitSwitchReplyString

} // End namespace QuaveVik.Zalvero.Common.Objects
//  END USER SCRIPTING AREA   
