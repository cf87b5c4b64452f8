namespace QuaveVik.Zalvero.Common.Objects
{
	using System;
	using System.Collections.Generic;
	
// ReSharper disable InconsistentNaming
    /// <summary>
    /// SettingLemsQryString
    /// </summary>
	[Serializable()]
	public class SettingLemsQryString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength;
		private int _fieldCount;
		
		private bool _autoTrimFields;
		
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		
		private string _nextCorrelationId;
		private string _remoteIp;
		private string _remotePort;
		private string _yearsQueryStored;
		private string _localPort;
		private string _validationString;
		private string _delayTime;
		private string _requestAck;
		private string _activateQueue;
		private string _keepAlive;
		private string _protocolType;
		private string _filler;
		        
		private bool _disposed = false;  

		/// <summary>
		/// Class Constructor
		/// </summary>
		public SettingLemsQryString()
		{
			this._fixedRecordLength = 117;
			// Must equal the number of fields the lookup methods define, because tRecBuffer loops
			// exactly this many times.
			this._fieldCount = 12;
			
			this._nextCorrelationId = string.Empty;
			this._remoteIp = string.Empty;
			this._remotePort = string.Empty;
			this._yearsQueryStored = string.Empty;
			this._localPort = string.Empty;
			this._validationString = string.Empty;
			this._delayTime = string.Empty;
			this._requestAck = string.Empty;
			this._activateQueue = string.Empty;
			this._keepAlive = string.Empty;
			this._protocolType = string.Empty;
			this._filler = string.Empty;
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
		    // Numbers 0 to 11 name the same field in every lookup method, and tRecBuffer lays
		    // fields out in this order.
		    switch (fieldNumber)
		    {
				case 0: 
					return "NextCorrelationId";
				case 1: 
					return "RemoteIp";
				case 2: 
					return "RemotePort";
				case 3: 
					return "YearsQueryStored";
				case 4: 
					return "LocalPort";
				case 5: 
					return "ValidationString";
				case 6: 
					return "DelayTime";
				case 7: 
					return "RequestAck";
				case 8: 
					return "ActivateQueue";
				case 9: 
					return "KeepAlive";
				case 10: 
					return "ProtocolType";
				case 11: 
					return "Filler";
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
			// The match is exact and case-sensitive. An unknown name gives -1, for which the other
			// lookups return an empty name or value or zero, or do nothing.
			switch (fieldName)
			{
				case "NextCorrelationId": 
					return 0;
				case "RemoteIp": 
					return 1;
				case "RemotePort": 
					return 2;
				case "YearsQueryStored": 
					return 3;
				case "LocalPort": 
					return 4;
				case "ValidationString": 
					return 5;
				case "DelayTime": 
					return 6;
				case "RequestAck": 
					return 7;
				case "ActivateQueue": 
					return 8;
				case "KeepAlive": 
					return 9;
				case "ProtocolType": 
					return 10;
				case "Filler": 
					return 11;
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
			// These are zero-based offsets, each equal to the previous start plus the previous
			// length, e.g. RemoteIp at 0+10 = 10. Unknown numbers return 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					return 10;
				case 2: 
					return 25;
				case 3: 
					return 30;
				case 4: 
					return 32;
				case 5: 
					return 37;
				case 6: 
					return 61;
				case 7: 
					return 63;
				case 8: 
					return 64;
				case 9: 
					return 65;
				case 10: 
					return 66;
				case 11: 
					return 67;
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
			// The lengths must sum to tFixedRecLen: 10+15+5+2+5+24+2+1+1+1+1+50 = 117. Changing
			// one also means changing its setter cap, every later start position and the fixed
			// record length.
			switch (fieldNumber)
			{
				case 0: 
					return 10;
				case 1: 
					return 15;
				case 2: 
					return 5;
				case 3: 
					return 2;
				case 4: 
					return 5;
				case 5: 
					return 24;
				case 6: 
					return 2;
				case 7: 
					return 1;
				case 8: 
					return 1;
				case 9: 
					return 1;
				case 10: 
					return 1;
				case 11: 
					return 50;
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
					return this.NextCorrelationId;
				case 1: 
					return this.RemoteIp;
				case 2: 
					return this.RemotePort;
				case 3: 
					return this.YearsQueryStored;
				case 4: 
					return this.LocalPort;
				case 5: 
					return this.ValidationString;
				case 6: 
					return this.DelayTime;
				case 7: 
					return this.RequestAck;
				case 8: 
					return this.ActivateQueue;
				case 9: 
					return this.KeepAlive;
				case 10: 
					return this.ProtocolType;
				case 11: 
					return this.Filler;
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
			switch (fieldNumber)
			{
				case 0: 
					this.NextCorrelationId = fieldValue;
					return;
				case 1: 
					this.RemoteIp = fieldValue;
					return;
				case 2: 
					this.RemotePort = fieldValue;
					return;
				case 3: 
					this.YearsQueryStored = fieldValue;
					return;
				case 4: 
					this.LocalPort = fieldValue;
					return;
				case 5: 
					this.ValidationString = fieldValue;
					return;
				case 6: 
					this.DelayTime = fieldValue;
					return;
				case 7: 
					this.RequestAck = fieldValue;
					return;
				case 8: 
					this.ActivateQueue = fieldValue;
					return;
				case 9: 
					this.KeepAlive = fieldValue;
					return;
				case 10: 
					this.ProtocolType = fieldValue;
					return;
				case 11: 
					this.Filler = fieldValue;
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
                // Re-reads the whole record so every stored value is re-normalized under the new
                // mode. For example, with trimming off RemotePort "80" is stored padded to 5
                // characters; switching trimming on stores "80", and switching it off again pads
                // it back.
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
			// Each value is padded to its field length, and every setter caps its value at that
			// length. The built record is therefore always exactly 117 characters, with each field
			// at its tFieldStartPosition offset.
			get
			{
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
				// Fields are read in number order using only their lengths; tFieldStartPosition is
				// not consulted. A short record empties the first field it cannot fully hold and
				// every later one. For example, a 100-character record keeps fields 0 to 10 and
				// empties Filler, which needs characters 67 to 116. Characters beyond 117 are
				// ignored. Empty or null input resets every field.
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
			// Goes through the setters, so with AutoTrimFields off each field ends up as spaces of
			// its length, not an empty string.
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
			// A null source, a type with another name, or any exception resets this object through
			// an empty record, and it is never partly copied.
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copies through the record text, so values take this object's
						// AutoTrimFields mode rather than the source's. Only the simple type name
						// is compared. If a same-named type from elsewhere makes GetValue throw,
						// the catch clears this object.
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
		/// Gets the Next Correlation Id.
		/// Description: Used to keep track of  Sequence count.
		/// Length: 10, Type: ReadWrite
		/// </summary>
		/// <value>The next correlation id.</value>
		public string NextCorrelationId
		{
			get
			{
				return this._nextCorrelationId;
			}
			set
			{
				// A longer value is cut to its first 10 characters and is not trimmed, even with
				// AutoTrimFields on. A shorter value is trimmed or padded to 10. Null throws
				// NullReferenceException. Every setter below follows this rule with its own cap,
				// which must match tFieldLength.
				if (value.Length > 10)
				{
					this._nextCorrelationId = value.Substring(0, 10);
				}
				else
				{
					this._nextCorrelationId =  this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets the Remote Ip.
		/// Description: Gateway IP address.
		/// Length: 15, Type: ReadWrite
		/// </summary>
		/// <value>The remote ip.</value>
		public string RemoteIp
		{
			get
			{
				return this._remoteIp;
			}
			set
			{
				if (value.Length > 15)
				{
					this._remoteIp = value.Substring(0, 15);
				}
				else
				{
					this._remoteIp =  this.GetAutoTrimmedField(value, 15);
				}
			}
		}

		/// <summary>
		/// Gets the Remote Port.
		/// Description: Gateway Port.
		/// Length: 5, Type: ReadWrite
		/// </summary>
		/// <value>The remote port.</value>
		public string RemotePort
		{
			get
			{
				return this._remotePort;
			}
			set
			{
				if (value.Length > 5)
				{
					this._remotePort = value.Substring(0, 5);
				}
				else
				{
					this._remotePort =  this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Gets the Years Query Stored.
		/// Description: Number of years that the query should go into the database     
		/// Length: 2, Type: ReadWrite
		/// </summary>
		/// <value>The years query stored.</value>
		public string YearsQueryStored
		{
			get
			{
				return this._yearsQueryStored;
			}
			set
			{
				if (value.Length > 2)
				{
					this._yearsQueryStored = value.Substring(0, 2);
				}
				else
				{
					this._yearsQueryStored =  this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets the Local Port.
		/// Description: Port number for the listner to listen on    
		/// Length: 5, Type: ReadWrite
		/// </summary>
		/// <value>The local port.</value>
		public string LocalPort
		{
			get
			{
				return this._localPort;
			}
			set
			{
				if (value.Length > 5)
				{
					this._localPort = value.Substring(0, 5);
				}
				else
				{
					this._localPort =  this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Gets the Validation String.
		/// Description: String to identify messages coming from the KSP.
		/// Length: 24, Type: ReadWrite
		/// </summary>
		/// <value>The validation string.</value>
		public string ValidationString
		{
			get
			{
				return this._validationString;
			}
			set
			{
				if (value.Length > 24)
				{
					this._validationString = value.Substring(0, 24);
				}
				else
				{
					this._validationString =  this.GetAutoTrimmedField(value, 24);
				}
			}
		}

		/// <summary>
		/// Gets the Delay Time.
		/// Description: Delay time in seconds before another query is checked
		/// Length: 2, Type: ReadWrite
		/// </summary>
		/// <value>The delay time.</value>
		public string DelayTime
		{
			get
			{
				return this._delayTime;
			}
			set
			{
				if (value.Length > 2)
				{
					this._delayTime = value.Substring(0, 2);
				}
				else
				{
					this._delayTime =  this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Gets the Request Ack.
		/// Description: Request Ack to be send or Not?
		/// Length: 1, Type: ReadWrite
		/// </summary>
		/// <value>The request ack.</value>
		public string RequestAck
		{
			get
			{
				return this._requestAck;
			}
			set
			{
				if (value.Length > 1)
				{
					this._requestAck = value.Substring(0, 1);
				}
				else
				{
					this._requestAck =  this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets the Activate Queue.
		/// Description: Flag to activate Queue or Not
		/// Length: 1, Type: ReadWrite
		/// </summary>
		/// <value>The activate queue.</value>
		public string ActivateQueue
		{
			get
			{
				return this._activateQueue;
			}
			set
			{
				if (value.Length > 1)
				{
					this._activateQueue = value.Substring(0, 1);
				}
				else
				{
					this._activateQueue =  this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets the Keep Alive.
		/// Description: Keep alive or not
		/// Length: 1, Type: ReadWrite
		/// </summary>
		/// <value>The keep alive.</value>
		public string KeepAlive
		{
			get
			{
				return this._keepAlive;
			}
			set
			{
				if (value.Length > 1)
				{
					this._keepAlive = value.Substring(0, 1);
				}
				else
				{
					this._keepAlive =  this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets the Protocol Type.
		/// Description: Type of protocol with which messages are sent     
		/// Length: 1, Type: ReadWrite
		/// </summary>
		/// <value>The type of the protocol.</value>
		public string ProtocolType
		{
			get
			{
				return this._protocolType;
			}
			set
			{
				if (value.Length > 1)
				{
					this._protocolType = value.Substring(0, 1);
				}
				else
				{
					this._protocolType =  this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets the Filler.
		/// Description: Place holder
		/// Length: 50, Type: ReadWrite
		/// </summary>
		/// <value>The filler.</value>
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				if (value.Length > 50)
				{
					this._filler = value.Substring(0, 50);
				}
				else
				{
					this._filler =  this.GetAutoTrimmedField(value, 50);
				}
			}
		}
		
		/// <summary>
		/// Trimming strips both ends, so a stored value may be shorter than its field. Without
		/// trimming, the value is right-padded to exactly fieldLength.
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
		/// Only a positive length pads. tRecBuffer passes -1 because it pads values beforehand.
		/// Padding never shortens a field.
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
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Reads the next field at a 1-based cursor and advances the cursor by the field length. A
		/// length of zero or less takes the rest of the record. Once the cursor is zero or less,
		/// every call returns an empty string. If the record cannot supply the whole field, or is
		/// null, Substring throws; the catch then keeps nothing partial, returns empty and closes
		/// the cursor.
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

						// A read that ends on the last character leaves the cursor one past the
						// end, so it is closed here.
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
