/*
 * Maps a fixed-width text record of 97 characters, split into twelve fixed fields, plus an
 * open-ended tail held in VarPortion, to and from string properties. Reading tRecBuffer joins each
 * fixed field padded to its width and then appends the tail. Writing tRecBuffer moves a one-based
 * cursor over the string, cuts each field by its width and passes it through the property setter.
 * Each fixed setter truncates overlong input and otherwise pads or trims according to
 * AutoTrimFields, so the stored value depends on that flag at the moment of assignment. The
 * index-based lookup methods tie field numbers, names, widths and offsets to the same 0 to 12
 * ordering that the buffer loops rely on.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class MSGXAVehicleReplyString : System.IDisposable, IZalveroCommonObject
	{
		#region Fields
		//Standard vars
		private bool _disposed;
		/// <summary>
		/// When true, the fixed-field setters trim shorter input instead of padding it to the field
		/// width; it is false until set.
		/// </summary>
		private bool _autoTrimFields;
		
		/// <summary>
		/// Input string being parsed by GetField; it is set only by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField reads; -1 means the input is used up
		/// or a cut failed, and after that every further GetField returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Output being accumulated by AddToRecord between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild;

		//Fixed record length vars
		private short _fixedRecordLength = 97;
		
		//Fixed # of fields vars
		private int _fieldCount = 13;
		
		//Field vars
		private string _qvrID = string.Empty;
		private string _qvrXARegion = string.Empty;
		private string _qvrXAAgencyFromID = string.Empty;
		private string _qvrXARefID = string.Empty;
		private string _qvrStateCorrelationID = string.Empty;
		private string _qvrVehicleRegState = string.Empty;
		private string _qvrVehicleRegNum = string.Empty;
		private string _qvrVehicleMatchType = string.Empty;
		private string _qvrBoatMake = string.Empty;
		private string _qvrBoatLength = string.Empty;
		private string _qvrBoatBrand = string.Empty;
		private string _qvrBoatType = string.Empty;
		/// <summary>
		/// Holds everything after offset 97; unlike the other fields it is never truncated, padded
		/// or trimmed.
		/// </summary>
		private string _varPortion = string.Empty;
		#endregion

		#region Constructors
		public MSGXAVehicleReplyString()
		{
		}
		#endregion
		
		#region Dispose
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}
		#endregion
	
		#region Properties
		public bool AutoTrimFields
		{    
			get
			{
				return this._autoTrimFields;
			}
			set 
			{ 
				this._autoTrimFields = value;
				// Serializes the current fields and parses them back so every fixed field passes
				// through its setter again under the new flag; for example, turning trimming on
				// changes a stored qvrID of "AB" plus five spaces into "AB", and turning it off
				// pads it back to seven characters.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		public int tFieldCount
		{    
			get{return this._fieldCount;}
		}
		
		public short tFixedRecLen
		{    
			get{return this._fixedRecordLength;}
		}
		
		public string tRecBuffer
		{    
			get
			{
				// Emptying the builder first keeps text from an earlier read out of this one.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// The setters already cap each fixed value at its width, so padding here
						// makes every fixed field fill exactly its width, and the first twelve
						// fields always total 97 characters.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// The tail is appended as stored, with no padding, so the result is longer
						// than 97 only when VarPortion is non-empty.
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// Because the fixed fields already fill 97 characters, this returns the built
				// string unchanged rather than padding it.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the start of the new input; the loop below must take the
				// fields in index order because each GetField call advances that cursor.
				this.PrepGetField(value);
				
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Input that ends before a field does makes GetField return an empty
						// string for that field and for every later one, and the setter then pads
						// or trims it like any other value; for a 50-character input, fields 0 to
						// 2 are read (ending at 47), field 3 needs offsets 47 to 57 and fails, and
						// fields 3 to 12 come out empty.
						this.tSetFieldValue(i,this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// Takes everything after offset 97; with an input of exactly 97 characters
						// the cursor is already -1, so VarPortion is set to an empty string.
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}	
			}
		}
		public string qvrID   
		{
			get 
			{
				return this._qvrID;
			}

			set
			{
				// Overlong input is cut to 7 characters without trimming, even when AutoTrimFields
				// is on. Shorter input goes through GetAutoTrimmedField, so "AB" is stored as "AB"
				// plus five spaces with trimming off, and " AB " becomes "AB" with trimming on.
				// The value must not be null, since its Length is read first. The setters below
				// follow the same rule with their own widths.
				if (value.Length > 7)
				{
					this._qvrID = value.Substring(0, 7);
				}
				else
				{
					this._qvrID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string qvrXARegion   
		{
			get 
			{
				return this._qvrXARegion;
			}

			set
			{
				if (value.Length > 20)
				{
					this._qvrXARegion = value.Substring(0, 20);
				}
				else
				{
					this._qvrXARegion = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string qvrXAAgencyFromID   
		{
			get 
			{
				return this._qvrXAAgencyFromID;
			}

			set
			{
				if (value.Length > 20)
				{
					this._qvrXAAgencyFromID = value.Substring(0, 20);
				}
				else
				{
					this._qvrXAAgencyFromID = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string qvrXARefID   
		{
			get 
			{
				return this._qvrXARefID;
			}

			set
			{
				if (value.Length > 10)
				{
					this._qvrXARefID = value.Substring(0, 10);
				}
				else
				{
					this._qvrXARefID = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string qvrStateCorrelationID   
		{
			get 
			{
				return this._qvrStateCorrelationID;
			}

			set
			{
				if (value.Length > 10)
				{
					this._qvrStateCorrelationID = value.Substring(0, 10);
				}
				else
				{
					this._qvrStateCorrelationID = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string qvrVehicleRegState   
		{
			get 
			{
				return this._qvrVehicleRegState;
			}

			set
			{
				if (value.Length > 2)
				{
					this._qvrVehicleRegState = value.Substring(0, 2);
				}
				else
				{
					this._qvrVehicleRegState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string qvrVehicleRegNum   
		{
			get 
			{
				return this._qvrVehicleRegNum;
			}

			set
			{
				if (value.Length > 12)
				{
					this._qvrVehicleRegNum = value.Substring(0, 12);
				}
				else
				{
					this._qvrVehicleRegNum = GetAutoTrimmedField(value, 12);
				}
			}
		}
		public string qvrVehicleMatchType   
		{
			get 
			{
				return this._qvrVehicleMatchType;
			}

			set
			{
				if (value.Length > 1)
				{
					this._qvrVehicleMatchType = value.Substring(0, 1);
				}
				else
				{
					this._qvrVehicleMatchType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string qvrBoatMake   
		{
			get 
			{
				return this._qvrBoatMake;
			}

			set
			{
				if (value.Length > 4)
				{
					this._qvrBoatMake = value.Substring(0, 4);
				}
				else
				{
					this._qvrBoatMake = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string qvrBoatLength   
		{
			get 
			{
				return this._qvrBoatLength;
			}

			set
			{
				if (value.Length > 4)
				{
					this._qvrBoatLength = value.Substring(0, 4);
				}
				else
				{
					this._qvrBoatLength = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string qvrBoatBrand   
		{
			get 
			{
				return this._qvrBoatBrand;
			}

			set
			{
				if (value.Length > 4)
				{
					this._qvrBoatBrand = value.Substring(0, 4);
				}
				else
				{
					this._qvrBoatBrand = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string qvrBoatType   
		{
			get 
			{
				return this._qvrBoatType;
			}

			set
			{
				if (value.Length > 3)
				{
					this._qvrBoatType = value.Substring(0, 3);
				}
				else
				{
					this._qvrBoatType = GetAutoTrimmedField(value, 3);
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
				// Stored exactly as given, with no cap, so AutoTrimFields has no effect on the
				// tail.
				this._varPortion = value;
			}
		}
		#endregion
		
		#region CAD Functions
		/// <summary>
		/// Returns the property name for a field index and is the inverse of tFieldByName; any
		/// index outside 0 to 12 gives an empty string, and the buffer loops find the tail by the
		/// name "VarPortion".
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "qvrID";
				case 1:
					return "qvrXARegion";
				case 2:
					return "qvrXAAgencyFromID";
				case 3:
					return "qvrXARefID";
				case 4:
					return "qvrStateCorrelationID";
				case 5:
					return "qvrVehicleRegState";
				case 6:
					return "qvrVehicleRegNum";
				case 7:
					return "qvrVehicleMatchType";
				case 8:
					return "qvrBoatMake";
				case 9:
					return "qvrBoatLength";
				case 10:
					return "qvrBoatBrand";
				case 11:
					return "qvrBoatType";
				case 12:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Maps a property name back to its index, matching case exactly, and returns -1 for an
		/// unknown name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "qvrID":
					return 0;
				case "qvrXARegion":
					return 1;
				case "qvrXAAgencyFromID":
					return 2;
				case "qvrXARefID":
					return 3;
				case "qvrStateCorrelationID":
					return 4;
				case "qvrVehicleRegState":
					return 5;
				case "qvrVehicleRegNum":
					return 6;
				case "qvrVehicleMatchType":
					return 7;
				case "qvrBoatMake":
					return 8;
				case "qvrBoatLength":
					return 9;
				case "qvrBoatBrand":
					return 10;
				case "qvrBoatType":
					return 11;
				case "VarPortion":
					return 12;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Zero-based offsets, each equal to the previous offset plus the previous width; for
		/// example, qvrXARefID starts at 7 + 20 + 20 = 47. The parser keeps its own cursor and does
		/// not read these values. Unknown indexes give 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 27;
				case 3:
					return 47;
				case 4:
					return 57;
				case 5:
					return 67;
				case 6:
					return 69;
				case 7:
					return 81;
				case 8:
					return 82;
				case 9:
					return 86;
				case 10:
					return 90;
				case 11:
					return 94;
				case 12:
					return 97;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// The widths of the fixed fields sum to 97, matching _fixedRecordLength. The buffer code
		/// passes -1 for VarPortion instead of the value returned for index 12, so that value does
		/// not limit the tail there. Unknown indexes give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 20;
				case 2:
					return 20;
				case 3:
					return 10;
				case 4:
					return 10;
				case 5:
					return 2;
				case 6:
					return 12;
				case 7:
					return 1;
				case 8:
					return 4;
				case 9:
					return 4;
				case 10:
					return 4;
				case 11:
					return 3;
				case 12:
					return 16287;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Reads each field through its property, so fixed values come back padded or trimmed as
		/// they were stored; unknown indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{	
			switch (fieldNumber)
			{
				case 0:
					return qvrID;
				case 1:
					return qvrXARegion;
				case 2:
					return qvrXAAgencyFromID;
				case 3:
					return qvrXARefID;
				case 4:
					return qvrStateCorrelationID;
				case 5:
					return qvrVehicleRegState;
				case 6:
					return qvrVehicleRegNum;
				case 7:
					return qvrVehicleMatchType;
				case 8:
					return qvrBoatMake;
				case 9:
					return qvrBoatLength;
				case 10:
					return qvrBoatBrand;
				case 11:
					return qvrBoatType;
				case 12:
					return VarPortion;
				default:
					return string.Empty;
			}
	
		}
		
		/// <summary>
		/// Assigns through the property setters, so truncation and padding or trimming apply; an
		/// index outside 0 to 12 is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					qvrID = fieldValue;
					break;
				case 1:
					qvrXARegion = fieldValue;
					break;
				case 2:
					qvrXAAgencyFromID = fieldValue;
					break;
				case 3:
					qvrXARefID = fieldValue;
					break;
				case 4:
					qvrStateCorrelationID = fieldValue;
					break;
				case 5:
					qvrVehicleRegState = fieldValue;
					break;
				case 6:
					qvrVehicleRegNum = fieldValue;
					break;
				case 7:
					qvrVehicleMatchType = fieldValue;
					break;
				case 8:
					qvrBoatMake = fieldValue;
					break;
				case 9:
					qvrBoatLength = fieldValue;
					break;
				case 10:
					qvrBoatBrand = fieldValue;
					break;
				case 11:
					qvrBoatType = fieldValue;
					break;
				case 12:
					VarPortion = fieldValue;
					break;
			}
			
		}
		
		//Clears all fields to their initial state.
		public void tClearRec()
		{
			// Each value goes through its setter, so with AutoTrimFields off the fixed fields end
			// up as spaces of their full width rather than empty, while VarPortion becomes empty;
			// an index with no matching case changes nothing.
			for (short iCol = 0; iCol <= this.tFieldCount; iCol++)
			{
				this.tSetFieldValue(iCol, string.Empty);
			}
		}

		//Copies the public properties from the source class to this one's properties
		//  This has to be in this class for the reflection to work (GetProperty)
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared; the getter of this type's tRecBuffer
					// is then invoked on the source, and any failure of that call lands in the
					// catch and clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Only the buffer is copied, so this object's own AutoTrimFields setting
						// decides how the copied fields are stored.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty string makes every cut fail, so each field is set from
						// an empty string; a mismatched, null or failing source therefore resets
						// this record.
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

		
		#endregion
				
		#region Common Functions
		/// <summary>
		/// With trimming on, whitespace is removed from both ends; otherwise the value is padded
		/// with spaces to fieldLength and never cut, since the setters truncate first.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A fieldLength of zero or less appends the text unchanged; the buffer getter always
		/// passes -1 and pads beforehand.
		/// </summary>
		private void AddToRecord( string field , short fieldLength )
		{
			if( fieldLength > 0 )
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void PrepGetField( string entireRecord )
		{
			this._recordToSplit = entireRecord;
			// The cursor is one-based, so GetField subtracts one before calling Substring.
			this._nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			var field = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when the requested span runs past the end, and the call
						// also fails when the input is null; the catch turns either case into an
						// empty field and ends parsing.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Reaching past the last character marks the input as used up, so a later
						// tail read returns an empty string instead of failing.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the remainder from the cursor onward.
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}

				return field;
			}
			catch (Exception)
			{
				this._nextStartField = -1;
				return string.Empty;
			}
		}

		/// <summary>
		/// Pads a shorter record with spaces to smallestLength and returns a longer one whole, so
		/// this sets a minimum length and never truncates; the Substring after PadRight leaves the
		/// length unchanged.
		/// </summary>
		private string GetRecord( short smallestLength )
		{
			var newRecord = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					newRecord = this._recordToBuild
						.PadRight(smallestLength)
						.Substring(0, smallestLength);
				}
				else
				{
					newRecord = this._recordToBuild;
				}
			}
			else
			{
				newRecord = this._recordToBuild;
			}

			return newRecord;
		}
		#endregion
	}

}
