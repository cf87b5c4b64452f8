/*
 * Converts one service record between named string properties and a fixed-width text line of 1231
 * characters, made of 17 fields laid end to end. Each property setter cuts a value to its field
 * width, then either pads it with spaces or trims it when AutoTrimFields is on. The tRecBuffer
 * getter pads every field to its width and joins them in field order through PrepAddToRecord,
 * AddToRecord and GetRecord. Its setter cuts a line apart in the same order through PrepGetField
 * and GetField, which share one cursor that must be reset before each pass.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Reflection;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field numbers 0 to 16 name the same field in tFieldName, tFieldByName, tFieldStartPosition,
	/// tFieldLength, tGetFieldValue and tSetFieldValue. Adding or moving a field means changing all
	/// six switches together, along with _fieldCount and _fixedRecordLength.
	/// </summary>
	[Serializable()]
	public class Services : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// The 17 widths in tFieldLength add up to this: Filler starts at 731 and is 500 wide,
		/// giving 1231. GetRecord pads a shorter built line up to this length.
		/// </summary>
		private short _fixedRecordLength = 1231;
		/// <summary>
		/// Bounds every loop over field numbers, so they run 0 through 16.
		/// </summary>
		private int _fieldCount = 17;
		/// <summary>
		/// False by default, so values are padded to full width unless a caller turns trimming on.
		/// </summary>
		private bool _autoTrimFields;
		private string _machineName = string.Empty;
		private string _serviceName = string.Empty;
		private string _serviceMSI = string.Empty;
		private string _serviceType = string.Empty;
		private string _version = string.Empty;
		private string _enabledYN = string.Empty;
		private string _runningYN = string.Empty;
		private string _lastAccessDate = string.Empty;
		private string _lastAccessTime = string.Empty;
		private string _lastMessage = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		public Services()
		{
		}

		/// <summary>
		/// Releases nothing. It only sets _disposed through Dispose(bool) and tells the garbage
		/// collector to skip finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The disposing argument is not consulted; this guard only makes a second call do
			// nothing.
			if (!this._disposed)
			{
				// Note disposing has been done.
				_disposed = true;
			}
		}

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set 
			{
				_autoTrimFields = value;
				// Reading tRecBuffer pads every field to width, and writing it back sends each
				// slice through the property setters, which then trim or pad under the new flag.
				// The flag must be assigned before this line for that to happen. Example: with
				// trimming turned on, a MachineName held as "PC1" plus 12 spaces comes back as
				// "PC1".
				this.tRecBuffer = this.tRecBuffer; //needs to rebuild the fields so the autotrim is applied
			}
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		//Determined by adding all the tFixedSize values together
		public System.Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Returns the property name for a field number, or an empty string for any number outside
		/// 0 to 16; tFieldByName maps the names back.
		/// </summary>
		public string tFieldName(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "MachineName";
				case 1:
					return "ServiceName";
				case 2:
					return "ServiceMSI";
				case 3:
					return "ServiceType";
				case 4:
					return "Version";
				case 5:
					return "EnabledYN";
				case 6:
					return "RunningYN";
				case 7:
					return "LastAccessDate";
				case 8:
					return "LastAccessTime";
				case 9:
					return "LastMessage";
				case 10:
					return "CreatedDate";
				case 11:
					return "CreatedTime";
				case 12:
					return "CreatedID";
				case 13:
					return "ModifiedDate";
				case 14:
					return "ModifiedTime";
				case 15:
					return "ModifiedID";
				case 16:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		// Returns 0 based index or -1 if it doesn't exist.
		public System.Int16 tFieldByName(string fieldName)
		{
			// The string switch compares exactly, so a name with different casing, or null, falls
			// to the default.
			switch (fieldName)
			{
				case "MachineName":
					return 0;
				case "ServiceName":
					return 1;
				case "ServiceMSI":
					return 2;
				case "ServiceType":
					return 3;
				case "Version":
					return 4;
				case "EnabledYN":
					return 5;
				case "RunningYN":
					return 6;
				case "LastAccessDate":
					return 7;
				case "LastAccessTime":
					return 8;
				case "LastMessage":
					return 9;
				case "CreatedDate":
					return 10;
				case "CreatedTime":
					return 11;
				case "CreatedID":
					return 12;
				case "ModifiedDate":
					return 13;
				case "ModifiedTime":
					return 14;
				case "ModifiedID":
					return 15;
				case "Filler":
					return 16;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Byte based start position.
		/// </summary>
		/// <param name="fieldNumber">0 based field number.</param>
		public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
		{
			// Each start is the previous start plus the previous field's width from tFieldLength,
			// e.g. Version at 167 = ServiceType's 165 + 2. An unknown field number returns 0, the
			// same as field 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 15;
				case 2:
					return 65;
				case 3:
					return 165;
				case 4:
					return 167;
				case 5:
					return 179;
				case 6:
					return 180;
				case 7:
					return 181;
				case 8:
					return 189;
				case 9:
					return 193;
				case 10:
					return 693;
				case 11:
					return 701;
				case 12:
					return 705;
				case 13:
					return 712;
				case 14:
					return 720;
				case 15:
					return 724;
				case 16:
					return 731;
				default:
					return 0;
			}
		}

		/// <param name="fieldNumber">0 based field number.</param>
		public System.Int16 tFieldLength(System.Int16 fieldNumber)
		{
			// These widths are the limits the property setters cut to, and the sizes tRecBuffer
			// pads to and slices by. A change here must be matched in the setter, in
			// tFieldStartPosition and in _fixedRecordLength.
			switch (fieldNumber)
			{
				case 0:
					return 15;
				case 1:
					return 50;
				case 2:
					return 100;
				case 3:
					return 2;
				case 4:
					return 12;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 500;
				case 10:
					return 8;
				case 11:
					return 4;
				case 12:
					return 7;
				case 13:
					return 8;
				case 14:
					return 4;
				case 15:
					return 7;
				case 16:
					return 500;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The name of the computer that hosts the service.
		/// </summary>
		public string MachineName
		{
			get { return _machineName; }
			set
			{
				// A value longer than 15 keeps its first 15 characters with no trimming, even when
				// AutoTrimFields is on; a shorter one is padded to 15 or trimmed. Every setter
				// below follows this pattern with its own width. Example: the 8-character "  SRV01
				// " with trimming off gains 7 spaces. A null value throws on the Length check.
				if (value.Length > 15)
					_machineName = value.Substring(0, 15);
				else
					_machineName = this.GetAutoTrimmedField(value, 15);
			}
		}

		/// <summary>
		/// The name of the service.
		/// </summary>
		public string ServiceName
		{
			get { return _serviceName; }
			set
			{
				if (value.Length > 50)
					_serviceName = value.Substring(0, 50);
				else
					_serviceName = this.GetAutoTrimmedField(value, 50);
			}
		}

		/// <summary>
		/// The physical location of the service. Full path including the EXE itself.
		/// </summary>
		public string ServiceMSI
		{
			get { return _serviceMSI; }
			set
			{
				if (value.Length > 100)
					_serviceMSI = value.Substring(0, 100);
				else
					_serviceMSI = this.GetAutoTrimmedField(value, 100);
			}
		}

		/// <summary>
		/// The type of service.
		/// OC-Center
		/// IT-iTraffic
		/// IC-Incident Mobile Mapping
		/// AS-ARES Server
		/// VM-Voice Messaging
		/// MN-Mobile Node Monitor
		/// </summary>
		public string ServiceType
		{
			get { return _serviceType; }
			set
			{
				// The width is 2, so a longer code such as "OCX" is stored as "OC".
				if (value.Length > 2)
					_serviceType = value.Substring(0, 2);
				else
					_serviceType = this.GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// The version of the service.
		/// </summary>
		public string Version
		{
			get { return _version; }
			set
			{
				if (value.Length > 12)
					_version = value.Substring(0, 12);
				else
					_version = this.GetAutoTrimmedField(value, 12);
			}
		}

		/// <summary>
		/// Intended to represent if the service is enabled or not.
		/// </summary>
		public string EnabledYN
		{
			get { return _enabledYN; }
			set
			{
				if (value.Length > 1)
					_enabledYN = value.Substring(0, 1);
				else
					_enabledYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Indicates if the service is actually running at the time.
		/// </summary>
		public string RunningYN
		{
			get { return _runningYN; }
			set
			{
				if (value.Length > 1)
					_runningYN = value.Substring(0, 1);
				else
					_runningYN = this.GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// YYYYMMDD
		/// </summary>
		public string LastAccessDate
		{
			get { return _lastAccessDate; }
			set
			{
				if (value.Length > 8)
					_lastAccessDate = value.Substring(0, 8);
				else
					_lastAccessDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// HHMM
		/// </summary>
		public string LastAccessTime
		{
			get { return _lastAccessTime; }
			set
			{
				if (value.Length > 4)
					_lastAccessTime = value.Substring(0, 4);
				else
					_lastAccessTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// This is a short message that is intended to let
		/// the next service know if this service encountered
		/// any problems and display errors on the grid if any.
		/// 
		/// Should be encoded in base-64.
		/// </summary>
		public string LastMessage
		{
			get { return _lastMessage; }
			set
			{
				// Longer text is cut to its first 500 characters rather than rejected.
				if (value.Length > 500)
					_lastMessage = value.Substring(0, 500);
				else
					_lastMessage = this.GetAutoTrimmedField(value, 500);
			}
		}

		/// <summary>
		/// YYYYMMDD
		/// </summary>
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
					_createdDate = value.Substring(0, 8);
				else
					_createdDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// HHMM
		/// </summary>
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
					_createdTime = value.Substring(0, 4);
				else
					_createdTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// The logon ID of the creator of this record.
		/// </summary>
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
					_createdID = value.Substring(0, 7);
				else
					_createdID = this.GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// YYYYMMDD
		/// </summary>
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// HHMM
		/// </summary>
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
					_modifiedTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// The logon ID of the last person to modify this record.
		/// </summary>
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
					_modifiedID = this.GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// Reserved for future use.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 500)
					_filler = value.Substring(0, 500);
				else
					_filler = this.GetAutoTrimmedField(value, 500);
			}
		}

		/// <summary>
		/// Returns the specified field value.
		/// </summary>
		public string tGetFieldValue(System.Int16 fieldNumber)
		{
			// Returns the stored value as it is: full width, unless trimming was on when the value
			// was set. Unknown numbers give an empty string.
			switch (fieldNumber)
			{
				case 0:
					return this.MachineName;
				case 1:
					return this.ServiceName;
				case 2:
					return this.ServiceMSI;
				case 3:
					return this.ServiceType;
				case 4:
					return this.Version;
				case 5:
					return this.EnabledYN;
				case 6:
					return this.RunningYN;
				case 7:
					return this.LastAccessDate;
				case 8:
					return this.LastAccessTime;
				case 9:
					return this.LastMessage;
				case 10:
					return this.CreatedDate;
				case 11:
					return this.CreatedTime;
				case 12:
					return this.CreatedID;
				case 13:
					return this.ModifiedDate;
				case 14:
					return this.ModifiedTime;
				case 15:
					return this.ModifiedID;
				case 16:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the field value.
		/// </summary>
		public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
		{
			// Routes through the property setters so cutting, padding and trimming all apply. A
			// number outside 0 to 16 matches no case and changes nothing.
			switch (fieldNumber)
			{
				case 0:
					this.MachineName = fieldValue;
					break;
				case 1:
					this.ServiceName = fieldValue;
					break;
				case 2:
					this.ServiceMSI = fieldValue;
					break;
				case 3:
					this.ServiceType = fieldValue;
					break;
				case 4:
					this.Version = fieldValue;
					break;
				case 5:
					this.EnabledYN = fieldValue;
					break;
				case 6:
					this.RunningYN = fieldValue;
					break;
				case 7:
					this.LastAccessDate = fieldValue;
					break;
				case 8:
					this.LastAccessTime = fieldValue;
					break;
				case 9:
					this.LastMessage = fieldValue;
					break;
				case 10:
					this.CreatedDate = fieldValue;
					break;
				case 11:
					this.CreatedTime = fieldValue;
					break;
				case 12:
					this.CreatedID = fieldValue;
					break;
				case 13:
					this.ModifiedDate = fieldValue;
					break;
				case 14:
					this.ModifiedTime = fieldValue;
					break;
				case 15:
					this.ModifiedID = fieldValue;
					break;
				case 16:
					this.Filler = fieldValue;
					break;
			}
		}

		public System.String tRecBuffer
		{
			get
			{
				string r = string.Empty;

				// Empties the shared _recordToBuild first; without this, the new fields would be
				// appended after the previous line.
				this.PrepAddToRecord();

				for (int ctr = 0; ctr <= this.tFieldCount - 1; ctr++)
				{
					// No field here is named VarPortion, so every field takes this branch: padded
					// to its width, then appended as is because AddToRecord gets -1.
					if (tFieldName(Convert.ToInt16(ctr)) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(Convert.ToInt16(ctr)).PadRight(this.tFieldLength(Convert.ToInt16(ctr))), -1);
					else if (tFieldName(Convert.ToInt16(ctr)) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(Convert.ToInt16(ctr)), -1);
				}

				// Each field is already exactly its width, so the joined line is 1231 characters
				// and GetRecord returns it unchanged.
				r = this.GetRecord(this.tFixedRecLen);

				return r;
			}

			set
			{
				// Stores the line and resets the cursor to position 1. GetField must then be
				// called in field order, since each call takes the next slice.
				this.PrepGetField(value);

				for (int ctr = 0; ctr <= this.tFieldCount - 1; ctr++)
				{
					// Each slice goes through the setter, which trims it when AutoTrimFields is
					// on. A line shorter than 1231 leaves the field that crosses its end, and
					// every later field, blank. Example: with 100 characters, MachineName and
					// ServiceName are filled and ServiceMSI onward come back blank.
					if (tFieldName(Convert.ToInt16(ctr)) != "VarPortion")
						this.tSetFieldValue(Convert.ToInt16(ctr), this.GetField(this.tFieldLength(Convert.ToInt16(ctr))));
					else if (tFieldName(Convert.ToInt16(ctr)) == "VarPortion")
						this.tSetFieldValue(Convert.ToInt16(ctr), this.GetField(-1));
				}
			}
		}
		#region Methods
		/// <summary>
		/// Clears the object.
		/// </summary>
		public void tClearRec()
		{
			// Writes an empty string into every field through the setters, so each becomes spaces
			// of its width, or an empty string when trimming is on.
			for (int ctr = 0; ctr <= this.tFieldCount - 1; ctr++)
			{
				this.tSetFieldValue(Convert.ToInt16(ctr), string.Empty);
			}
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// Copies by reading the source's line and parsing it here, so only what the fixed
				// fields hold is copied. The source's AutoTrimFields is not copied; this object's
				// own setting decides trimming.
				if (sourceRecObj != null)
				{
					// Types are matched by short name only. The property is then looked up on this
					// type and read from the source. Any exception, a null source or a differently
					// named type ends with an empty line, which blanks every field.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion
		#region PrivateMethods
		/// <summary>
		/// Only called with values no longer than fieldLength. Trim strips white space at both
		/// ends; otherwise the value is padded on the right to exactly fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		#endregion
		#region PrivateMethods

		/// <summary>
		/// Holds the line being assembled between PrepAddToRecord and GetRecord. It is per-instance
		/// state, so one build must finish before another starts.
		/// </summary>
		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece here; tRecBuffer passes -1 because it pads each
		/// value before calling.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		private string _recordToSplit = string.Empty;
		/// <summary>
		/// A 1-based position of the next slice. The value -1 means the line is used up, and later
		/// GetField calls return an empty string.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Takes fieldLength characters at the cursor and moves the cursor past them; a length of 0
		/// or less takes the rest of the line instead. Example: at cursor 16 with length 50 it
		/// returns 0-based characters 15 to 64 and moves to 66. If a slice runs past the end, or
		/// the line is null, the catch returns an empty string and sets the cursor to -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string r = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						r = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField = (short)(_nextStartField + fieldLength);

						// A cursor one past the last character means the line was used exactly, as
						// with 1232 after Filler of a 1231-character line. Marking it -1 makes any
						// remaining fields empty.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						r = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return r;
		}

		/// <summary>
		/// smallestLength is a minimum, not a cap: a shorter line is padded with spaces to it,
		/// while a longer or equal one is returned as built. The Substring after PadRight keeps the
		/// whole padded text.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string r = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					r = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					r = _recordToBuild;
			}
			else
				r = _recordToBuild;

			return r;
		}
		#endregion
	}
}
