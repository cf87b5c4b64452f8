/*
 * Maps an 8-character fixed-width header, a 4-character StartPattern followed by a 4-character
 * PacketLength, to and from string properties. Reading tRecBuffer joins both fields padded to 4
 * characters. Writing tRecBuffer cuts the input four characters at a time using a one-based cursor
 * and passes each piece through its setter. The setters truncate to 4 characters and otherwise pad
 * or trim according to AutoTrimFields. PacketLength stays text, and nothing here converts it to a
 * number.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class MsPacketHeaderString : System.IDisposable, IZalveroCommonObject
	{
		#region Fields
		//Standard vars
		private bool _disposed;
		/// <summary>
		/// When true, the setters trim shorter input instead of padding it to 4 characters.
		/// </summary>
		private bool _autoTrimFields;
		
		private string _recordToSplit;
		/// <summary>
		/// One-based read position for GetField, or -1 once the input is used up or a cut failed.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		//Fixed record length vars
		private short _fixedRecordLength = 8;
		
		//Fixed # of fields vars
		private int _fieldCount = 2;
		
		//Field vars
		private string _startPattern = string.Empty;
		private string _packetLength = string.Empty;
		#endregion

		#region Constructors
		public MsPacketHeaderString()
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
				// Serializing and parsing back makes both fields pass through their setters again;
				// for example, "AB  " becomes "AB" when trimming is switched on.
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
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// Neither field is named "VarPortion", so this branch handles both fields and
					// the else branch never runs here.
					if (this.tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// Both fields are already padded to 4 characters, so the built string is 8
				// characters long and is returned as is.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// For "ABCD0042" this yields "ABCD" and "0042". For "ABCD12" the second
						// cut fails, and PacketLength is set from an empty string. Characters
						// beyond the eighth are ignored, since there is no tail field.
						this.tSetFieldValue(i,this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}	
			}
		}
		public string StartPattern   
		{
			get 
			{
				return this._startPattern;
			}

			set
			{
				// Input over 4 characters is cut to the first 4 without trimming, and shorter
				// input is padded or trimmed by GetAutoTrimmedField; a null value fails on the
				// Length read.
				if (value.Length > 4)
				{
					this._startPattern = value.Substring(0, 4);
				}
				else
				{
					this._startPattern = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string PacketLength   
		{
			get 
			{
				return this._packetLength;
			}

			set
			{
				if (value.Length > 4)
				{
					this._packetLength = value.Substring(0, 4);
				}
				else
				{
					this._packetLength = GetAutoTrimmedField(value, 4);
				}
			}
		}
		#endregion
		
		#region CAD Functions
		/// <summary>
		/// Index-to-name lookup for indexes 0 and 1, with an empty string for any other index;
		/// tFieldByName is its inverse and returns -1 for unknown names.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "StartPattern";
				case 1:
					return "PacketLength";
				default:
					return string.Empty;
			}
		}
		
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "StartPattern":
					return 0;
				case "PacketLength":
					return 1;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Offsets 0 and 4 follow from the 4-character width of the first field; the parser keeps
		/// its own cursor and does not read them.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				default:
					return 0;
			}
		}
		
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 4;
				default:
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{	
			switch (fieldNumber)
			{
				case 0:
					return StartPattern;
				case 1:
					return PacketLength;
				default:
					return string.Empty;
			}
	
		}
		
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					StartPattern = fieldValue;
					break;
				case 1:
					PacketLength = fieldValue;
					break;
			}
			
		}
		
		//Clears all fields to their initial state.
		public void tClearRec()
		{
			// Clearing through the setters leaves each field as four spaces when trimming is off,
			// or empty when it is on.
			for (short iCol = 0; iCol <= this.tFieldCount-1; iCol++)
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
					// Compares only type names and then reads tRecBuffer from the source by
					// reflection; a null source, a different name or any exception leads to
					// parsing an empty string, which clears both fields.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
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

		
		#endregion
				
		#region Common Functions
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
						// Substring throws if the input ends before the field does; the catch
						// returns an empty string and sets the cursor to -1, so any later field
						// comes out empty too.
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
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

				return field;
			}
			catch (Exception)
			{
				this._nextStartField = -1;
				return string.Empty;
			}
		}

		private string GetRecord( short smallestLength )
		{
			var newRecord = string.Empty;
			// Pads only when the record is shorter than smallestLength; longer records are
			// returned whole.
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
