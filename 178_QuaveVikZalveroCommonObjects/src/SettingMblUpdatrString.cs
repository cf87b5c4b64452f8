namespace QuaveVik.Zalvero.Common.Objects
{
	using System;
	
// ReSharper disable InconsistentNaming
    /// <summary>
    /// SettingMblUpdatrString
    /// </summary>
	[Serializable()]
	public class SettingMblUpdatrString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength;
		private int _fieldCount;
		
		private bool _autoTrimFields;
		
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		
		private string _serverIPAddress;
		private string _serverIPPort;
		private string _serverIPMask;
		private string _enableAutoUpdateYN;
		private string _enableArchivingYN;
		private string _displayMessage;
		private string _mobileIPAddress;
		private string _mobileIPPort;
		private string _serverLogLevel;
		private string _mobileLogLevel;
		private string _serverIPv6Address;
		private string _mobileIPv6Address;
		private string _checkTimerIntervalSec;
        
		private bool _disposed = false;  

		/// <summary>
		/// Class Constructor
		/// </summary>
		public SettingMblUpdatrString()
		{
			// Equals the sum of all field lengths given by tFieldLength.
			this._fixedRecordLength = 338;
			// Must match the number of fields the lookup methods define, because tRecBuffer reads
			// and writes exactly this many.
			this._fieldCount = 13;
			
			this._serverIPAddress = string.Empty;
			this._serverIPPort = string.Empty;
			this._serverIPMask = string.Empty;
			this._enableAutoUpdateYN = string.Empty;
			this._enableArchivingYN = string.Empty;
			this._displayMessage = string.Empty;
			this._mobileIPAddress = string.Empty;
			this._mobileIPPort = string.Empty;
			this._serverLogLevel = string.Empty;
			this._mobileLogLevel = string.Empty;
			this._serverIPv6Address = string.Empty;
			this._mobileIPv6Address = string.Empty;
			this._checkTimerIntervalSec = string.Empty;
		}

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">True to  disposing.</param>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		
        /// <summary>
        /// Gets the t field name.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>String.</returns>
		public string tFieldName(short fieldNumber)
		{
		    // Numbers 0 to 12 identify the same field in every lookup method, and this order is
		    // the order of fields in the record.
		    switch (fieldNumber)
		    {
				case 0: 
					return "ServerIPAddress";
				case 1: 
					return "ServerIPPort";
				case 2: 
					return "ServerIPMask";
				case 3: 
					return "EnableAutoUpdateYN";
				case 4: 
					return "EnableArchivingYN";
				case 5: 
					return "DisplayMessage";
				case 6: 
					return "MobileIPAddress";
				case 7: 
					return "MobileIPPort";
				case 8: 
					return "ServerLogLevel";
				case 9: 
					return "MobileLogLevel";
				case 10: 
					return "ServerIPv6Address";
				case 11: 
					return "MobileIPv6Address";
				case 12: 
					return "CheckTimerIntervalSec";
				default:
					return string.Empty;
			}
		}
		
        /// <summary>
        /// Gets the t field by name.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>System.Int16.</returns>
		public short tFieldByName(string fieldName)
		{
			// Names are matched exactly and case-sensitively. Anything else yields -1, for which
			// the other lookups return an empty name or value or zero, or do nothing.
			switch (fieldName)
			{
				case "ServerIPAddress": 
					return 0;
				case "ServerIPPort": 
					return 1;
				case "ServerIPMask": 
					return 2;
				case "EnableAutoUpdateYN": 
					return 3;
				case "EnableArchivingYN": 
					return 4;
				case "DisplayMessage": 
					return 5;
				case "MobileIPAddress": 
					return 6;
				case "MobileIPPort": 
					return 7;
				case "ServerLogLevel": 
					return 8;
				case "MobileLogLevel": 
					return 9;
				case "ServerIPv6Address": 
					return 10;
				case "MobileIPv6Address": 
					return 11;
				case "CheckTimerIntervalSec": 
					return 12;
				default:
					return -1;
			}
		}
		
        /// <summary>
        /// Gets the t field start position.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>System.Int16.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// These are zero-based offsets; each start is the previous start plus the previous
			// length. For example, DisplayMessage is at 86+1 = 87 and MobileIPAddress at 87+100 =
			// 187. Unknown field numbers return 0, which cannot be told apart from field 0.
			switch (fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					return 40;
				case 2: 
					return 45;
				case 3: 
					return 85;
				case 4: 
					return 86;
				case 5: 
					return 87;
				case 6: 
					return 187;
				case 7: 
					return 227;
				case 8: 
					return 232;
				case 9: 
					return 242;
				case 10: 
					return 252;
				case 11: 
					return 292;
				case 12: 
					return 332;
				default:
					return 0;
			}
		}
		
        /// <summary>
        /// Gets the t field length.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>System.Int16.</returns>
		public short tFieldLength(short fieldNumber)
		{
			// The lengths add up to tFixedRecLen: 40+5+40+1+1+100+40+5+10+10+40+40+6 = 338.
			// Changing a length means also changing that setter's cap, every later start position
			// and the fixed record length.
			switch (fieldNumber)
			{
				case 0: 
					return 40;
				case 1: 
					return 5;
				case 2: 
					return 40;
				case 3: 
					return 1;
				case 4: 
					return 1;
				case 5: 
					return 100;
				case 6: 
					return 40;
				case 7: 
					return 5;
				case 8: 
					return 10;
				case 9: 
					return 10;
				case 10: 
					return 40;
				case 11: 
					return 40;
				case 12: 
					return 6;
				default:
					return 0;
			}
		}
		
        /// <summary>
        /// Gets the t field value.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>String.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return this.ServerIPAddress;
				case 1: 
					return this.ServerIPPort;
				case 2: 
					return this.ServerIPMask;
				case 3: 
					return this.EnableAutoUpdateYN;
				case 4: 
					return this.EnableArchivingYN;
				case 5: 
					return this.DisplayMessage;
				case 6: 
					return this.MobileIPAddress;
				case 7: 
					return this.MobileIPPort;
				case 8: 
					return this.ServerLogLevel;
				case 9: 
					return this.MobileLogLevel;
				case 10: 
					return this.ServerIPv6Address;
				case 11: 
					return this.MobileIPv6Address;
				case 12: 
					return this.CheckTimerIntervalSec;
				default:
					return string.Empty;
			}
		}
		
        /// <summary>
        /// Sets the t field value.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Field numbers outside 0 to 12 are ignored without error.
			switch (fieldNumber)
			{
				case 0: 
					this.ServerIPAddress = fieldValue;
					return;
				case 1: 
					this.ServerIPPort = fieldValue;
					return;
				case 2: 
					this.ServerIPMask = fieldValue;
					return;
				case 3: 
					this.EnableAutoUpdateYN = fieldValue;
					return;
				case 4: 
					this.EnableArchivingYN = fieldValue;
					return;
				case 5: 
					this.DisplayMessage = fieldValue;
					return;
				case 6: 
					this.MobileIPAddress = fieldValue;
					return;
				case 7: 
					this.MobileIPPort = fieldValue;
					return;
				case 8: 
					this.ServerLogLevel = fieldValue;
					return;
				case 9: 
					this.MobileLogLevel = fieldValue;
					return;
				case 10: 
					this.ServerIPv6Address = fieldValue;
					return;
				case 11: 
					this.MobileIPv6Address = fieldValue;
					return;
				case 12: 
					this.CheckTimerIntervalSec = fieldValue;
					return;
			}
		}
		
    /// <summary>
    /// Gets a value indicating whether [automatic trim fields].
    /// </summary>
    /// <value><c>true</c> if [automatic trim fields]; otherwise, <c>false</c>.</value>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Rebuilds and re-reads the whole record so every stored value is re-normalized
                // under the new setting. For example, with trimming off ServerIPPort "8080" is
                // stored padded to 5 characters. Switching trimming on re-reads it as "8080", and
                // switching it off again pads it back.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the t field count.
        /// </summary>
        /// <value>The t field count.</value>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Gets the t fixed rec len.
        /// </summary>
        /// <value>The t fixed rec len.</value>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
		
        /// <summary>
        /// Gets or sets the t rec buffer.
        /// </summary>
        /// <value>The t rec buffer.</value>
		public string tRecBuffer
		{
			get
			{
				// Every value is padded to its field length, and the setters cap each value at
				// that length. The built record is therefore always exactly 338 characters, with
				// each field at its tFieldStartPosition offset.
				this.PrepAddToRecord();
				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				
				return this.GetRecord(this.tFixedRecLen); 
			}
			set
			{
				// Parsing walks the fields in number order using only tFieldLength, not
				// tFieldStartPosition. A short record empties the first field that overruns it and
				// all later ones. For example, a 300-character record keeps fields 0 to 10, which
				// end at 292, and empties MobileIPv6Address (292 to 331) and
				// CheckTimerIntervalSec. Text beyond 338 characters is dropped. Empty or null
				// input resets every field.
				this.PrepGetField(value);
				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		
        /// <summary>
        /// t clear rec
        /// </summary>
		public void tClearRec()
		{
			// Values pass through the property setters, so with AutoTrimFields off a cleared field
			// is all spaces of its field length, not an empty string.
			for (short i = 0; i <= (this.tFieldCount - 1); i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		
        /// <summary>
        /// t clone
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
		public void tClone(object sourceRecObj)
		{
			// On a null source, a type with a different name, or any exception, this object is
			// reset through an empty record and is never left partly copied.
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the source's record text, so values are
						// re-normalized to this object's AutoTrimFields mode, not the source's.
						// Only the simple type name is checked. A same-named type that does not
						// own this property makes GetValue throw, and the catch clears this
						// object.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// Gets the Server IP Address.
		/// Description: Contains Application Server IP Address
		/// Length: 40, Type: ReadWrite
		/// </summary>
		/// <value>The server IP address.</value>
		public string ServerIPAddress
		{
			get
			{
				return this._serverIPAddress;
			}
			set
			{
				// A value over 40 characters is truncated to 40 and skips trimming, even when
				// AutoTrimFields is on. Shorter values are trimmed or right-padded to 40. Null
				// throws NullReferenceException. Every setter below follows the same rule with its
				// own cap, which must agree with tFieldLength.
				if (value.Length > 40)
				{
					this._serverIPAddress = value.Substring(0, 40);
				}
				else
				{
					this._serverIPAddress =  this.GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Gets the Server IP Port.
		/// Description: Contains Application Server IP Port
		/// Length: 5, Type: ReadWrite
		/// </summary>
		/// <value>The server IP port.</value>
		public string ServerIPPort
		{
			get
			{
				return this._serverIPPort;
			}
			set
			{
				if (value.Length > 5)
				{
					this._serverIPPort = value.Substring(0, 5);
				}
				else
				{
					this._serverIPPort =  this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Gets the Server IP Mask.
		/// Description: Contains Application Server Mask for Vendor delivery
		/// Length: 40, Type: ReadWrite
		/// </summary>
		/// <value>The server IP mask.</value>
		public string ServerIPMask
		{
			get
			{
				return this._serverIPMask;
			}
			set
			{
				if (value.Length > 40)
				{
					this._serverIPMask = value.Substring(0, 40);
				}
				else
				{
					this._serverIPMask =  this.GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Gets the Enable Auto Update YN.
		/// Description: Does Vendor Update the Mobile with New Release
		/// Length: 1, Type: ReadWrite
		/// </summary>
		/// <value>The enable auto update YN.</value>
		public string EnableAutoUpdateYN
		{
			get
			{
				return this._enableAutoUpdateYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._enableAutoUpdateYN = value.Substring(0, 1);
				}
				else
				{
					this._enableAutoUpdateYN =  this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets the Enable Archiving YN.
		/// Description: Does Vendor Archive the Mobile's Releases
		/// Length: 1, Type: ReadWrite
		/// </summary>
		/// <value>The enable archiving YN.</value>
		public string EnableArchivingYN
		{
			get
			{
				return this._enableArchivingYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._enableArchivingYN = value.Substring(0, 1);
				}
				else
				{
					this._enableArchivingYN =  this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets the Display Message.
		/// Description: To Display any Message from Mobile asking User to Contact Vendor
		/// Length: 100, Type: ReadWrite
		/// </summary>
		/// <value>The display message.</value>
		public string DisplayMessage
		{
			get
			{
				return this._displayMessage;
			}
			set
			{
				if (value.Length > 100)
				{
					this._displayMessage = value.Substring(0, 100);
				}
				else
				{
					this._displayMessage =  this.GetAutoTrimmedField(value, 100);
				}
			}
		}

		/// <summary>
		/// Gets the Mobile IP Address.
		/// Description: Contains Mobile IP Address To send ACO (Lem status msgs)
		/// Length: 40, Type: ReadWrite
		/// </summary>
		/// <value>The mobile IP address.</value>
		public string MobileIPAddress
		{
			get
			{
				return this._mobileIPAddress;
			}
			set
			{
				if (value.Length > 40)
				{
					this._mobileIPAddress = value.Substring(0, 40);
				}
				else
				{
					this._mobileIPAddress =  this.GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Gets the Mobile IP Port.
		/// Description: Contains Mobile IP Port To send ACO (Lem status msgs)
		/// Length: 5, Type: ReadWrite
		/// </summary>
		/// <value>The mobile IP port.</value>
		public string MobileIPPort
		{
			get
			{
				return this._mobileIPPort;
			}
			set
			{
				if (value.Length > 5)
				{
					this._mobileIPPort = value.Substring(0, 5);
				}
				else
				{
					this._mobileIPPort =  this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Gets the Server Log Level.
		/// Description: To set log level in server as required by Vendor
		/// Length: 10, Type: ReadWrite
		/// </summary>
		/// <value>The server log level.</value>
		public string ServerLogLevel
		{
			get
			{
				return this._serverLogLevel;
			}
			set
			{
				if (value.Length > 10)
				{
					this._serverLogLevel = value.Substring(0, 10);
				}
				else
				{
					this._serverLogLevel =  this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets the Mobile Log Level.
		/// Description: To set log level in server as required by Vendor
		/// Length: 10, Type: ReadWrite
		/// </summary>
		/// <value>The mobile log level.</value>
		public string MobileLogLevel
		{
			get
			{
				return this._mobileLogLevel;
			}
			set
			{
				if (value.Length > 10)
				{
					this._mobileLogLevel = value.Substring(0, 10);
				}
				else
				{
					this._mobileLogLevel =  this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets the Server IPv6 Address.
		/// Description: Contains Application Server IPv6 Address
		/// Length: 40, Type: ReadWrite
		/// </summary>
		/// <value>The server I pv6 address.</value>
		public string ServerIPv6Address
		{
			get
			{
				return this._serverIPv6Address;
			}
			set
			{
				if (value.Length > 40)
				{
					this._serverIPv6Address = value.Substring(0, 40);
				}
				else
				{
					this._serverIPv6Address =  this.GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Gets the Mobile ipv6 Address.
		/// Description: Contains Mobile IPv6 Address To send ACO (Lem status msgs)
		/// Length: 40, Type: ReadWrite
		/// </summary>
		/// <value>The mobile i pv6 address.</value>
		public string MobileIPv6Address
		{
			get
			{
				return this._mobileIPv6Address;
			}
			set
			{
				if (value.Length > 40)
				{
					this._mobileIPv6Address = value.Substring(0, 40);
				}
				else
				{
					this._mobileIPv6Address =  this.GetAutoTrimmedField(value, 40);
				}
			}
		}

		/// <summary>
		/// Gets the Check Timer Interval Sec.
		/// Description: To check the database for update requests in seconds
		/// Length: 6, Type: ReadWrite
		/// </summary>
		/// <value>The check timer interval sec.</value>
		public string CheckTimerIntervalSec
		{
			get
			{
				return this._checkTimerIntervalSec;
			}
			set
			{
				if (value.Length > 6)
				{
					this._checkTimerIntervalSec = value.Substring(0, 6);
				}
				else
				{
					this._checkTimerIntervalSec =  this.GetAutoTrimmedField(value, 6);
				}
			}
		}
		
		/// <summary>
		/// Trimming removes whitespace from both ends, so a stored value can be shorter than its
		/// field or even empty. Without trimming, the value is right-padded to exactly fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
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
			this._recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// Only a positive length pads. tRecBuffer passes -1 because values are padded beforehand.
		/// Padding never cuts a field.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);		
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based, so GetField subtracts one before each Substring.
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next field starting at the 1-based cursor and moves the cursor by the field
		/// length. A length of zero or less returns the remainder of the record and closes the
		/// cursor. Once the cursor is closed, calls return empty strings. When the record cannot
		/// supply the full field, or is null, Substring throws; the catch returns empty and closes
		/// the cursor, so nothing partial is kept.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tmpFieldString = string.Empty;
			
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						tmpFieldString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);

						// A read ending on the last character leaves the cursor past the end, so
						// it is closed and any later field comes back empty.
						if (this._nextStartField > this._recordToSplit.Length) 
						{
							this._nextStartField = -1;
						}
					}
					else 
					{
						tmpFieldString = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch 
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			
			return tmpFieldString;
		}
		
		/// <summary>
		/// A shorter record is right-padded to smallestLength. A longer one is returned whole, and
		/// a non-positive smallestLength leaves it unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tmpRecStr = string.Empty;
	
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tmpRecStr = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tmpRecStr = this._recordToBuild;
				}
			}
			else
			{
				tmpRecStr = this._recordToBuild;
			}
			
			return tmpRecStr;
		}
	}
}
