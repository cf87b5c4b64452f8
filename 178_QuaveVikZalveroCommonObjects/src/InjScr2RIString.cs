/*
 * Holds one 78-character fixed-layout record of six fields and converts between that string and
 * per-field properties. The tRecBuffer getter joins the fields in index order, each right-padded
 * to its width. The setter reads them back in the same order with a 1-based cursor, and the
 * index-based methods supply names and widths for both loops. No field is named VarPortion, so
 * every field is handled by width and input past character 78 is ignored. Each setter truncates
 * over-long input and otherwise trims or pads it according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	
	[Serializable()] 
	public class InjScr2RIString : IDisposable, IZalveroCommonObject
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
				// The flag is set first so the round trip below sends the current values through
				// the setters under the new trimming mode.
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
						// Padding keeps later fields at their offsets, e.g. a trimmed SeatLocation
						// of "1" still fills 2 characters.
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
		
				// Because setters cap each field at its width and this loop pads each to it, the
				// result is exactly 78 characters.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Fields must be read in index order, since each read continues where the last
				// ended.
				this.PrepGetField(value);
		
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if ((this.tFieldName(i) != "VarPortion"))
					{
						// A 78-character input leaves the cursor at -1 after Filler. A
						// 40-character input fills SeatLocation through Helmet but leaves Filler
						// empty, because its 72-character read fails.
						this.@tSetFieldValue(i, this.GetField(this.@tFieldLength(i)));
					}
					else
					{
						if ((this.tFieldName(i) == "VarPortion"))
						{
							this.@tSetFieldValue(i, this.GetField(-1));
						}
					}
				}
			}
		}
	
		public string SeatLocation
		{
			get
			{	
				return this._seatLocation;
			}
			set
			{	
				// Over-long input is cut to 2 characters without trimming; shorter input is
				// trimmed or padded to 2.
				if (value.Length > 2)
				{
					this._seatLocation = value.Substring(0, 2);
				}
				else
				{
					this._seatLocation = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
	
		public string Ejected
		{
			get
			{	
				return this._ejected;
			}
			set
			{	
				// Ejected, SeatBeltUse, InjuryCode and Helmet are single characters, and a longer
				// value keeps only its first.
				if (value.Length > 1)
				{
					this._ejected = value.Substring(0, 1);
				}
				else
				{
					this._ejected = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		public string SeatBeltUse
		{
			get
			{	
				return this._seatBeltUse;
			}
			set
			{	
				if (value.Length > 1)
				{
					this._seatBeltUse = value.Substring(0, 1);
				}
				else
				{
					this._seatBeltUse = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		public string InjuryCode
		{
			get
			{	
				return this._injuryCode;
			}
			set
			{	
				if (value.Length > 1)
				{
					this._injuryCode = value.Substring(0, 1);
				}
				else
				{
					this._injuryCode = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		public string Helmet
		{
			get
			{	
				return this._helmet;
			}
			set
			{	
				if (value.Length > 1)
				{
					this._helmet = value.Substring(0, 1);
				}
				else
				{
					this._helmet = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		public string Filler
		{
			get
			{	
				return this._filler;
			}
			set
			{	
				// Takes the last 72 characters, ending the record at 78.
				if (value.Length > 72)
				{
					this._filler = value.Substring(0, 72);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 72);
				}
			}
		}

		/// <summary>
		/// The sum of the six widths.
		/// </summary>
		private short _fixedRecordLength = 78;
		/// <summary>
		/// Must match the six cases in the index-based methods.
		/// </summary>
		private int _fieldCount = 6;
		private string _seatLocation = string.Empty;
		private string _ejected = string.Empty;
		private string _seatBeltUse = string.Empty;
		private string _injuryCode = string.Empty;
		private string _helmet = string.Empty;
		private string _filler = string.Empty;
	
		//-- this constructor must be visible
		public InjScr2RIString()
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
		
		/// <summary>
		/// Unknown indexes return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return "SeatLocation";
				case 1: 
					return "Ejected";
				case 2: 
					return "SeatBeltUse";
				case 3: 
					return "InjuryCode";
				case 4: 
					return "Helmet";
				case 5: 
					return "Filler";
				default: 
					return string.Empty;
			}
		}
		
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "SeatLocation": 
					return 0;
				case "Ejected": 
					return 1;
				case "SeatBeltUse": 
					return 2;
				case "InjuryCode": 
					return 3;
				case "Helmet": 
					return 4;
				case "Filler": 
					return 5;
				default: 
					return -1;
			}
			
		}
		
		/// <summary>
		/// Each offset is the previous offset plus the previous width, e.g. Filler at 6 = Helmet's
		/// 5 + 1.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					return 2;
				case 2: 
					return 3;
				case 3: 
					return 4;
				case 4: 
					return 5;
				case 5: 
					return 6;
				default: 
					return 0;
			}
		}
		
		/// <summary>
		/// The setters repeat these widths as literals, so both must change together.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return 2;
				case 1: 
					return 1;
				case 2: 
					return 1;
				case 3: 
					return 1;
				case 4: 
					return 1;
				case 5: 
					return 72;
				default: 
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return this.SeatLocation;
				case 1: 
					return this.Ejected;
				case 2: 
					return this.SeatBeltUse;
				case 3: 
					return this.InjuryCode;
				case 4: 
					return this.Helmet;
				case 5: 
					return this.Filler;
				default: 
					return string.Empty;
			}
		}
		
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: 
					this.SeatLocation = fieldValue;
					break;
				case 1: 
					this.Ejected = fieldValue;
					break;
				case 2: 
					this.SeatBeltUse = fieldValue;
					break;
				case 3: 
					this.InjuryCode = fieldValue;
					break;
				case 4: 
					this.Helmet = fieldValue;
					break;
				case 5: 
					this.Filler = fieldValue;
					break;
					}
		}
		
		/// <summary>
		/// The setters pad the empty strings to spaces unless trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; ++i)
			{
				this.@tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Parses a same-named source's tRecBuffer into this record. Otherwise, or on any
		/// exception, it assigns an empty string, which makes every field read fail and leaves all
		/// fields empty.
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
		/// Reached only for values no longer than the width; trimming also removes leading spaces.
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
						// Throws when fewer characters remain than requested, and the catch turns
						// that into an empty field.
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
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
		
				return string.Empty;
			}

			return field;
		}
		
		/// <summary>
		/// Pads a shorter build to the given length and never truncates.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string fullLengthRec = string.Empty;
			
			//-- record portions may have no trailing spaces
			//               - so need to pad to required record length
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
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
