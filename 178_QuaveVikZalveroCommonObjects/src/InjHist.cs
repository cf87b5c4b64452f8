/*
 * Holds one fixed-layout text record of nineteen fields and converts between the record string and
 * per-field properties. Reading tRecBuffer joins fields 0 through 17, each right-padded to its
 * width (256 characters together), then appends VarPortion unchanged. Writing tRecBuffer walks a
 * 1-based cursor along the string, giving each field its width and VarPortion whatever remains.
 * The index-based methods tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue drive both
 * loops, so their cases must stay in the same order. Each fixed-field setter truncates over-long
 * input and otherwise trims or pads it according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	
	[Serializable()] 
	public class InjHist : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// When true, field setters trim values instead of padding them to width; the default of
		/// false keeps every fixed field exactly its width.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// The string being parsed and a 1-based read position; GetField sets the position to -1
		/// once the string is used up or a read fails, and every later read then yields an empty
		/// string.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField = 0;
		/// <summary>
		/// Accumulates the output of the tRecBuffer getter and is reset at the start of each read.
		/// </summary>
		private string _recordToBuild;
		
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				// The flag is set before the round trip below so the re-split values pass through
				// the setters under the new mode; e.g. turning it on makes a Troop of "A  " become
				// "A", and turning it off pads it back to "A  ".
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
		
				// Resets the build buffer so each read starts fresh instead of appending to the
				// previous result.
				this.PrepAddToRecord();
				
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if ((this.tFieldName(i) != "VarPortion"))
					{	
						// Padding here keeps later fields at their offsets even when trimming
						// stored a shorter value, e.g. an InjuryNum of "12" still fills 4
						// characters; the -1 tells AddToRecord not to pad again.
						this.AddToRecord(this.@tGetFieldValue(i).PadRight(Convert.ToInt32(this.@tFieldLength(i))), -1);
					}
					else
					{
						if ((this.tFieldName(i) == "VarPortion"))
						{
							// VarPortion is appended as stored, with no width, so the record grows
							// past 256 characters only when VarPortion is non-empty.
							this.AddToRecord(this.@tGetFieldValue(i), -1);
						}
					}
				}
		
				// Pads a result shorter than 256 and leaves a longer one, which carries a
				// VarPortion, at full length.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Fields must be read strictly in index order, because each GetField call
				// continues from where the previous one stopped.
				this.PrepGetField(value);
		
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if ((this.tFieldName(i) != "VarPortion"))
					{
						// With a 10-character input, InjuryNum gets characters 0-3, the
						// 11-character SSN read fails, and SSN and every field after it become
						// empty, which their setters pad to width unless trimming is on.
						this.@tSetFieldValue(i, this.GetField(this.@tFieldLength(i)));
					}
					else
					{
						if ((this.tFieldName(i) == "VarPortion"))
						{
							// VarPortion takes everything after character 256: a 300-character
							// input gives it the last 44 characters, while for exactly 256
							// characters the cursor is already -1 after Filler and VarPortion
							// becomes empty.
							this.@tSetFieldValue(i, this.GetField(-1));
						}
					}
				}
			}
		}
	
		public string InjuryNum
		{
			get
			{	
				return this._injuryNum;
			}
			set
			{	
				// Over-long input is cut to the 4-character width without trimming; shorter input
				// goes through GetAutoTrimmedField, so "AB" becomes "AB  ", or stays "AB" with
				// trimming on. A null value throws here because Length is read first.
				if (value.Length > 4)
				{
					this._injuryNum = value.Substring(0, 4);
				}
				else
				{
					this._injuryNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
	
		public string SSN
		{
			get
			{	
				return this._sSN;
			}
			set
			{	
				// Same rule with width 11: a 12-character value keeps its first 11 characters.
				if (value.Length > 11)
				{
					this._sSN = value.Substring(0, 11);
				}
				else
				{
					this._sSN = this.GetAutoTrimmedField(value, 11);
				}
			}
		}
	
		public string ModifiedID
		{
			get
			{	
				return this._modifiedID;
			}
			set
			{	
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
	
		public string StartDate
		{
			get
			{	
				return this._startDate;
			}
			set
			{	
				if (value.Length > 8)
				{
					this._startDate = value.Substring(0, 8);
				}
				else
				{
					this._startDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
	
		public string StartTime
		{
			get
			{	
				return this._startTime;
			}
			set
			{	
				if (value.Length > 4)
				{
					this._startTime = value.Substring(0, 4);
				}
				else
				{
					this._startTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
	
		public string Troop
		{
			get
			{	
				return this._troop;
			}
			set
			{	
				if (value.Length > 3)
				{
					this._troop = value.Substring(0, 3);
				}
				else
				{
					this._troop = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
	
		public string Barracks
		{
			get
			{	
				return this._barracks;
			}
			set
			{	
				if (value.Length > 3)
				{
					this._barracks = value.Substring(0, 3);
				}
				else
				{
					this._barracks = this.GetAutoTrimmedField(value, 3);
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
				if (value.Length > 2)
				{
					this._injuryCode = value.Substring(0, 2);
				}
				else
				{
					this._injuryCode = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
	
		public string Injury
		{
			get
			{	
				return this._injury;
			}
			set
			{	
				// Injury and Comments are the widest fixed fields, 60 characters each, at offsets
				// 42 and 102.
				if (value.Length > 60)
				{
					this._injury = value.Substring(0, 60);
				}
				else
				{
					this._injury = this.GetAutoTrimmedField(value, 60);
				}
			}
		}
	
		public string Comments
		{
			get
			{	
				return this._comments;
			}
			set
			{	
				if (value.Length > 60)
				{
					this._comments = value.Substring(0, 60);
				}
				else
				{
					this._comments = this.GetAutoTrimmedField(value, 60);
				}
			}
		}
	
		public string HospitalYN
		{
			get
			{	
				return this._hospitalYN;
			}
			set
			{	
				// A single-character field; a longer value keeps only its first character.
				if (value.Length > 1)
				{
					this._hospitalYN = value.Substring(0, 1);
				}
				else
				{
					this._hospitalYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		public string JailNum
		{
			get
			{	
				return this._jailNum;
			}
			set
			{	
				if (value.Length > 20)
				{
					this._jailNum = value.Substring(0, 20);
				}
				else
				{
					this._jailNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
	
		public string CreatedDate
		{
			get
			{	
				return this._createdDate;
			}
			set
			{	
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
	
		public string CreatedTime
		{
			get
			{	
				return this._createdTime;
			}
			set
			{	
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
	
		public string CreatedID
		{
			get
			{	
				return this._createdID;
			}
			set
			{	
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
	
		public string ModifiedDate
		{
			get
			{	
				return this._modifiedDate;
			}
			set
			{	
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
	
		public string ModifiedTime
		{
			get
			{	
				return this._modifiedTime;
			}
			set
			{	
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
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
				// Filler's 42 characters end the fixed portion at offset 256.
				if (value.Length > 42)
				{
					this._filler = value.Substring(0, 42);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 42);
				}
			}
		}
	
		public string VarPortion
		{
			get
			{	
				return this._varPortion;
			}
			set
			{	
				// Stored as given, with no truncation, padding or trimming, so AutoTrimFields does
				// not affect it.
				this._varPortion = value;
			}
		}

		/// <summary>
		/// Equals the sum of the widths of fields 0 through 17; GetRecord pads shorter output up to
		/// it.
		/// </summary>
		private short _fixedRecordLength = 256;
		/// <summary>
		/// Bounds the index loops and must match the cases in the index-based methods.
		/// </summary>
		private int _fieldCount = 19;
		/// <summary>
		/// All fields start empty, so a new instance's tRecBuffer reads as 256 spaces.
		/// </summary>
		private string _injuryNum = string.Empty;
		private string _sSN = string.Empty;
		private string _modifiedID = string.Empty;
		private string _startDate = string.Empty;
		private string _startTime = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _injuryCode = string.Empty;
		private string _injury = string.Empty;
		private string _comments = string.Empty;
		private string _hospitalYN = string.Empty;
		private string _jailNum = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
	
		//-- this constructor must be visible
		public InjHist()
		{
		}

		/// <summary>
		/// Only records that disposal happened; the instance holds no resources that it frees.
		/// </summary>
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
		/// Indexes outside 0-18 give an empty string; the tRecBuffer loops compare these names with
		/// "VarPortion" to choose how each field is handled.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return "InjuryNum";
				case 1: 
					return "SSN";
				case 2: 
					return "ModifiedID";
				case 3: 
					return "StartDate";
				case 4: 
					return "StartTime";
				case 5: 
					return "Troop";
				case 6: 
					return "Barracks";
				case 7: 
					return "InjuryCode";
				case 8: 
					return "Injury";
				case 9: 
					return "Comments";
				case 10: 
					return "HospitalYN";
				case 11: 
					return "JailNum";
				case 12: 
					return "CreatedDate";
				case 13: 
					return "CreatedTime";
				case 14: 
					return "CreatedID";
				case 15: 
					return "ModifiedDate";
				case 16: 
					return "ModifiedTime";
				case 17: 
					return "Filler";
				case 18: 
					return "VarPortion";
				default: 
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Inverse of tFieldName; an unknown or differently cased name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "InjuryNum": 
					return 0;
				case "SSN": 
					return 1;
				case "ModifiedID": 
					return 2;
				case "StartDate": 
					return 3;
				case "StartTime": 
					return 4;
				case "Troop": 
					return 5;
				case "Barracks": 
					return 6;
				case "InjuryCode": 
					return 7;
				case "Injury": 
					return 8;
				case "Comments": 
					return 9;
				case "HospitalYN": 
					return 10;
				case "JailNum": 
					return 11;
				case "CreatedDate": 
					return 12;
				case "CreatedTime": 
					return 13;
				case "CreatedID": 
					return 14;
				case "ModifiedDate": 
					return 15;
				case "ModifiedTime": 
					return 16;
				case "Filler": 
					return 17;
				case "VarPortion": 
					return 18;
				default: 
					return -1;
			}
			
		}
		
		/// <summary>
		/// Each offset is the previous offset plus the previous width, e.g. Comments at 102 =
		/// Injury's 42 + 60; unknown indexes return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					return 4;
				case 2: 
					return 15;
				case 3: 
					return 22;
				case 4: 
					return 30;
				case 5: 
					return 34;
				case 6: 
					return 37;
				case 7: 
					return 40;
				case 8: 
					return 42;
				case 9: 
					return 102;
				case 10: 
					return 162;
				case 11: 
					return 163;
				case 12: 
					return 183;
				case 13: 
					return 191;
				case 14: 
					return 195;
				case 15: 
					return 202;
				case 16: 
					return 210;
				case 17: 
					return 214;
				case 18: 
					return 256;
				default: 
					return 0;
			}
		}
		
		/// <summary>
		/// Widths used by tRecBuffer; the property setters repeat the same widths as literals, so a
		/// change must be made in both places. Unknown indexes return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return 4;
				case 1: 
					return 11;
				case 2: 
					return 7;
				case 3: 
					return 8;
				case 4: 
					return 4;
				case 5: 
					return 3;
				case 6: 
					return 3;
				case 7: 
					return 2;
				case 8: 
					return 60;
				case 9: 
					return 60;
				case 10: 
					return 1;
				case 11: 
					return 20;
				case 12: 
					return 8;
				case 13: 
					return 4;
				case 14: 
					return 7;
				case 15: 
					return 8;
				case 16: 
					return 4;
				case 17: 
					return 42;
				case 18: 
					// tRecBuffer handles VarPortion by its name and does not pass this width to
					// GetField or PadRight.
					return Convert.ToInt16(16128);
				default: 
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: 
					return this.InjuryNum;
				case 1: 
					return this.SSN;
				case 2: 
					return this.ModifiedID;
				case 3: 
					return this.StartDate;
				case 4: 
					return this.StartTime;
				case 5: 
					return this.Troop;
				case 6: 
					return this.Barracks;
				case 7: 
					return this.InjuryCode;
				case 8: 
					return this.Injury;
				case 9: 
					return this.Comments;
				case 10: 
					return this.HospitalYN;
				case 11: 
					return this.JailNum;
				case 12: 
					return this.CreatedDate;
				case 13: 
					return this.CreatedTime;
				case 14: 
					return this.CreatedID;
				case 15: 
					return this.ModifiedDate;
				case 16: 
					return this.ModifiedTime;
				case 17: 
					return this.Filler;
				case 18: 
					return this.VarPortion;
				default: 
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Goes through the properties, so the same truncation and trim-or-pad rules apply; an
		/// unknown index is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: 
					this.InjuryNum = fieldValue;
					break;
				case 1: 
					this.SSN = fieldValue;
					break;
				case 2: 
					this.ModifiedID = fieldValue;
					break;
				case 3: 
					this.StartDate = fieldValue;
					break;
				case 4: 
					this.StartTime = fieldValue;
					break;
				case 5: 
					this.Troop = fieldValue;
					break;
				case 6: 
					this.Barracks = fieldValue;
					break;
				case 7: 
					this.InjuryCode = fieldValue;
					break;
				case 8: 
					this.Injury = fieldValue;
					break;
				case 9: 
					this.Comments = fieldValue;
					break;
				case 10: 
					this.HospitalYN = fieldValue;
					break;
				case 11: 
					this.JailNum = fieldValue;
					break;
				case 12: 
					this.CreatedDate = fieldValue;
					break;
				case 13: 
					this.CreatedTime = fieldValue;
					break;
				case 14: 
					this.CreatedID = fieldValue;
					break;
				case 15: 
					this.ModifiedDate = fieldValue;
					break;
				case 16: 
					this.ModifiedTime = fieldValue;
					break;
				case 17: 
					this.Filler = fieldValue;
					break;
				case 18: 
					this.VarPortion = fieldValue;
					break;
					}
		}
		
		/// <summary>
		/// With trimming off, the setters pad the empty strings to spaces, so tRecBuffer then reads
		/// back as 256 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount; ++i)
			{
				this.@tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies another instance's values by reading its tRecBuffer through reflection and
		/// parsing it here. A null source, a type with a different name, or any exception clears
		/// this record by assigning an empty string to tRecBuffer.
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
						// The property is looked up on this type, so a source whose type only
						// shares the name throws inside GetValue and ends in the catch below.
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
		/// Reached only for values no longer than the width. Trimming also drops leading spaces,
		/// which the tRecBuffer getter restores only as trailing padding, so " 12" comes back as
		/// "12  ".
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
		/// A positive length pads the piece before appending; the tRecBuffer getter always passes
		/// -1 because it pads beforehand.
		/// </summary>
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
			// Starting at 1 lets zero or below mean "no further reads"; GetField subtracts 1
			// before each Substring.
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
						// Substring throws when fewer than fieldLength characters remain, and the
						// catch turns that into an empty result.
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
				// Any failure, including a null record, stops all later reads, so each remaining
				// field becomes empty.
				this._nextStartField = -1;
		
				return string.Empty;
			}

			return field;
		}
		
		/// <summary>
		/// Pads a shorter build with spaces and never truncates; a smallestLength of zero or below
		/// returns the buffer unchanged.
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
