/*
 * Wraps a single 990-character text field, Variable, behind the same record interface as the other
 * record classes. The tRecBuffer setter gives Variable all of the input, and its setter then
 * truncates to 990 or pads or trims the value. The getter compares field names with "VarPortion",
 * which never matches here, so Variable is padded by width on output.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	
	[Serializable()] 
	public class InjScrAString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		private short _nextStartField = 0;
		private string _recordToBuild;
		
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				// Turning trimming on makes the round trip strip Variable's trailing padding;
				// turning it off pads it back to 990.
				this._autoTrimFields = value;
				//-- reassign record to field components; this will trim them if trimming is enabled
				this.@tRecBuffer = this.@tRecBuffer;
			}
		}
	
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}
	
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}
	
		public string tRecBuffer
		{
			get
			{	
				string returnRecord = String.Empty;
		
				this.PrepAddToRecord();
				
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if ((this.tFieldName(i) != "VarPortion"))
					{	
						// Variable is padded to 990 here, so output is always exactly 990
						// characters.
						this.AddToRecord(this.@tGetFieldValue(i).PadRight(Convert.ToInt32(this.@tFieldLength(i))), -1);
					}
					else
					{
						if ((this.tFieldName(i) == "VarPortion"))
						{
							this.AddToRecord(this.@tGetFieldValue(i), -1);
						}
					}
				}
		
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The single read takes the rest of the input, so a shorter one, e.g. 989
				// characters, gives Variable the characters it has, padded to 990 with trimming
				// off.
				this.PrepGetField(value);
		
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if ((this.tFieldName(i) != "Variable"))
					{
						this.@tSetFieldValue(i, this.GetField(this.@tFieldLength(i)));
					}
					else
					{
						if ((this.tFieldName(i) == "Variable"))
						{
							// A longer input, e.g. 1000 characters, is read whole and then cut to
							// its first 990 by the Variable setter.
							this.@tSetFieldValue(i, this.GetField(-1));
						}
					}
				}
			}
		}
	
		public string Variable
		{
			get
			{	
				return this._variable;
			}
			set
			{	
				// Over-long values are truncated without trimming; with trimming off an empty
				// value becomes 990 spaces.
				if (value.Length > 990)
				{
					this._variable = value.Substring(0, 990);
				}
				else
				{
					this._variable = this.GetAutoTrimmedField(value, 990);
				}
			}
		}

		/// <summary>
		/// Equals Variable's width, so the already padded output never needs padding from
		/// GetRecord.
		/// </summary>
		private short _fixedRecordLength = 990;
		private int _fieldCount = 1;
		private string _variable = string.Empty;
		
		//-- this constructor must be visible
		public InjScrAString()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return "Variable";
				default: 
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Unknown names return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Variable": 
					return 0;
				default: 
					return -1;
			}
			
		}
		
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return 0;
				default: 
					return 0;
			}
		}
		
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return 990;
				default: 
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return this.Variable;
				default: 
					return string.Empty;
			}
		}
		
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: 
					this.Variable = fieldValue;
					break;
					}
		}
		
		/// <summary>
		/// Variable becomes 990 spaces unless trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; ++i)
			{
				this.@tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies a same-named source by parsing its tRecBuffer. Otherwise, or on any exception, it
		/// assigns an empty string, which leaves Variable empty, or padded to 990 with trimming
		/// off.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				//-- has source record been populated?
				if ((sourceRecObj != null))
				{
					//-- same record type?
					//-- cannot access private members of this class via reflection -- unless the source type is the same
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						this.@tRecBuffer = Convert.ToString(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						this.@tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.@tRecBuffer = string.Empty;
				}
			}
			catch
			{
				//-- source record must not be same or comparable
				this.@tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Trimming also removes leading spaces, which the getter does not restore.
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

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		
		//-- returns the next field as specified by the given length, or the rest of the record where the length is -1
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
							
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						
						//-- no more fields
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Substring from the cursor returns an empty string when nothing is left,
						// so an empty record yields an empty field rather than an exception.
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A null record reaches here through Substring and yields an empty field.
				this._nextStartField = -1;
		
				return string.Empty;
			}

			return field;
		}
		
		private string GetRecord(short smallestLength)
		{
			string fullLengthRec = string.Empty;
			
			//-- record portions may have no trailing spaces
			//               - so need to pad to required record length
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Padding to exactly smallestLength makes this Substring keep the whole padded
					// string.
					fullLengthRec = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					fullLengthRec = this._recordToBuild;
				}
			}
			else
			{
				fullLengthRec = this._recordToBuild;
			}

			return fullLengthRec;
		}
	}
}
