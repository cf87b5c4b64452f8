/*
 * Maps a 159-character fixed-width text record onto sixteen string properties and back. Reading
 * tRecBuffer pads each property to its width from tFieldLength and joins them in index order.
 * Writing it resets a 1-based cursor with PrepGetField and has GetField cut consecutive slices,
 * each handed to a property setter through tSetFieldValue. Each setter cuts a value to its width,
 * then, following AutoTrimFields, either trims it or space-pads it. The build and split helpers
 * share instance fields, so one buffer read or write must complete before the next begins on the
 * same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MsgXAMNSQueryString : IDisposable, IZalveroCommonObject
	{
		#region IDisposable Members

		/// <summary>
		/// Flag set once by Dispose; nothing else in the class consults it.
		/// </summary>
		private bool _disposed = false;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
			    this._disposed = true;
			}
		}

		#endregion

		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}

			set
			{
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter so stored values adopt
                // the new mode; e.g. a first name held as "ANN" plus 11 spaces becomes "ANN" when
                // trimming is switched on.
                this.tRecBuffer = this.tRecBuffer;
			}
		}

		#region IMCOBJECTS.IIMCOBJECT INTERFACE


		/// <summary>
		/// Total of the sixteen widths: 7+20+20+10+10+11+2+30+20+14+8+1+1+1+3+1 = 159.
		/// </summary>
		private short _fixedRecordLength = 159;
		/// <summary>
		/// Field indices 0..15 are the ones the switch tables below answer.
		/// </summary>
		private int _fieldCount = 16;

		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				// Clears the shared build buffer before fields are appended.
				this.PrepAddToRecord();
				for(Int16 i = 0; i <= (this.tFieldCount - 1); i++)
				{
					// No field of this class is named VarPortion, so each one takes this
					// fixed-width branch and the branch below is not reached.
					if(this.tFieldName(i).ToLower() != "varportion".ToLower())
					{
						// Padding happens here, so AddToRecord is told -1 and appends the piece
						// unchanged; "ANN" for the 14-wide first name becomes 14 characters.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i).ToLower() == "varportion".ToLower())
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				// With all sixteen fields padded, the text already has 159 characters when every
				// stored value fits its width; GetRecord pads only a shorter result.
				return this.GetRecord(this.tFixedRecLen);
			}

			set
			{
				// A null input makes GetField's Substring throw inside its try, so each field is
				// then set from an empty string.
				this.PrepGetField(value);
				for(Int16 i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if(this.tFieldName(i).ToLower() != "varportion".ToLower())
					{
						// Consecutive slices in index order: field 7, the 30-wide number, covers
						// characters 80..109. If the input ends partway through a field, that
						// field and all after it are set from an empty string, e.g. a
						// 100-character input fills fields 0..6 only.
						this.tSetFieldValue(i,  this.GetField(this.tFieldLength(i)));
					}
					else if(this.tFieldName(i).ToLower() == "varportion".ToLower())
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Index-to-name lookup; indices outside 0..15 give an empty string.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "qsmnID";
				case 1:
					return "qsmnRegion";
				case 2:
					return "qsmnXAgencyFromID";
				case 3:
					return "qsmnXARefID";
				case 4:
					return "qsmnStateCorrelationID";
				case 5:
					return "qsmnSSN";
				case 6:
					return "qsmnOLNState";
				case 7:
					return "qsmnOLNNumber";
				case 8:
					return "qsmnLastName";
				case 9:
					return "qsmnFirstName";
				case 10:
					return "qsmnDOB";
				case 11:
					return "qsmnMaleYN";
				case 12:
					return "qsmnFemaleYN";
				case 13:
					return "qsmnUnknownYN";
				case 14:
					return "qsmnCautionType";
				case 15:
					return "qsmnNonBinaryYN";
				default:
					return System.String.Empty;
			}
		}

		/// <summary>
		/// Exact, case-sensitive reverse lookup of tFieldName; unknown names give -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "qsmnID":
					return 0;
				case "qsmnRegion":
					return 1;
				case "qsmnXAgencyFromID":
					return 2;
				case "qsmnXARefID":
					return 3;
				case "qsmnStateCorrelationID":
					return 4;
				case "qsmnSSN":
					return 5;
				case "qsmnOLNState":
					return 6;
				case "qsmnOLNNumber":
					return 7;
				case "qsmnLastName":
					return 8;
				case "qsmnFirstName":
					return 9;
				case "qsmnDOB":
					return 10;
				case "qsmnMaleYN":
					return 11;
				case "qsmnFemaleYN":
					return 12;
				case "qsmnUnknownYN":
					return 13;
				case "qsmnCautionType":
					return 14;
				case "qsmnNonBinaryYN":
					return 15;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based start offsets, each the prior start plus the prior width, e.g. the DOB at 130
		/// + 14 = 144; the last field sits at 158, the final character of the 159. Unknown indices
		/// give 0, and the buffer code itself does not use this table.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch(fieldNumber)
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
					return 78;
				case 7:
					return 80;
				case 8:
					return 110;
				case 9:
					return 130;
				case 10:
					return 144;
				case 11:
					return 152;
				case 12:
					return 153;
				case 13:
					return 154;
				case 14:
					return 155;
				case 15:
					return 158;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths that drive both padding in the buffer getter and slicing in its setter; an
		/// unknown index gives 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch(fieldNumber)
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
					return 11;
				case 6:
					return 2;
				case 7:
					return 30;
				case 8:
					return 20;
				case 9:
					return 14;
				case 10:
					return 8;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 3;
				case 15:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, already cut to width and, with trimming off, space-padded;
		/// unknown indices give an empty string.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.qsmnID;
				case 1:
					return this.qsmnRegion;
				case 2:
					return this.qsmnXAgencyFromID;
				case 3:
					return this.qsmnXARefID;
				case 4:
					return this.qsmnStateCorrelationID;
				case 5:
					return this.qsmnSSN;
				case 6:
					return this.qsmnOLNState;
				case 7:
					return this.qsmnOLNNumber;
				case 8:
					return this.qsmnLastName;
				case 9:
					return this.qsmnFirstName;
				case 10:
					return this.qsmnDOB;
				case 11:
					return this.qsmnMaleYN;
				case 12:
					return this.qsmnFemaleYN;
				case 13:
					return this.qsmnUnknownYN;
				case 14:
					return this.qsmnCautionType;
				case 15:
					return this.qsmnNonBinaryYN;
				default:
					return System.String.Empty;
			}
		}

		/// <summary>
		/// Assigns through the property setters so width and trim rules apply; an unknown index is
		/// ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.qsmnID = fieldValue;
					break;
				case 1:
					this.qsmnRegion = fieldValue;
					break;
				case 2:
					this.qsmnXAgencyFromID = fieldValue;
					break;
				case 3:
					this.qsmnXARefID = fieldValue;
					break;
				case 4:
					this.qsmnStateCorrelationID = fieldValue;
					break;
				case 5:
					this.qsmnSSN = fieldValue;
					break;
				case 6:
					this.qsmnOLNState = fieldValue;
					break;
				case 7:
					this.qsmnOLNNumber = fieldValue;
					break;
				case 8:
					this.qsmnLastName = fieldValue;
					break;
				case 9:
					this.qsmnFirstName = fieldValue;
					break;
				case 10:
					this.qsmnDOB = fieldValue;
					break;
				case 11:
					this.qsmnMaleYN = fieldValue;
					break;
				case 12:
					this.qsmnFemaleYN = fieldValue;
					break;
				case 13:
					this.qsmnUnknownYN = fieldValue;
					break;
				case 14:
					this.qsmnCautionType = fieldValue;
					break;
				case 15:
					this.qsmnNonBinaryYN = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Empties all sixteen fields through their setters; with AutoTrimFields off, each ends up
		/// as spaces of its width, e.g. eight for the DOB.
		/// </summary>
		public void tClearRec()
		{
			for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, System.String.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the short type name is compared; the source's buffer is fetched by
					// reflection on this type's tRecBuffer and parsed here.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, new object[] {});
					}
					else
					{
						// Mismatched sources, and null ones below, are handled by parsing an empty
						// record, which sets every field from an empty string.
						this.tRecBuffer = System.String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = System.String.Empty;
				}
			}
			catch
			{
				// Any exception from the reflection call or the parse falls back to that
				// empty-record parse.
				this.tRecBuffer = System.String.Empty;
			}
		}

		#endregion

		#region RECORD HELPERS

		/// <summary>
		/// Input text and 1-based read cursor used by GetField; a cursor at or below zero means
		/// reading has ended.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Accumulated output, reset by PrepAddToRecord and returned through GetRecord.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Applies only to values no longer than the width: trim mode removes surrounding
		/// whitespace, otherwise the value is padded to the width, so "N" for the 2-wide license
		/// state becomes "N ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(this._autoTrimFields)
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
		/// A positive length pads the piece first; zero or less appends it as is.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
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

		/// <summary>
		/// Cuts fieldLength characters at the cursor and advances it, or, for a length of zero or
		/// less, takes the rest of the text. When the text is too short, Substring throws; the
		/// catch sets the cursor to -1 and returns empty, and every later call then returns empty
		/// too.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try
			{
				if(this._nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Reaching one past the end, cursor 160 on a 159-character input, marks
						// the text as used up.
						if(this._nextStartField > this._recordToSplit.Length)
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
		/// Raises the record to smallestLength with trailing spaces; PadRight then Substring yields
		/// exactly that length, while a record already that long, or a non-positive length, is
		/// returned as built.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;

			if(this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = this._recordToBuild;
				}
			}
			else
			{
				record = this._recordToBuild;
			}

			return record;
		}

		#endregion

		private string _qsmnID = string.Empty;
		public string qsmnID 
		{
			get
			{
				return this._qsmnID;
			}
			
			set
			{
				// Over-long values are cut to the width without trimming, so in trim mode "
				// ABCDEFGH" is kept as " ABCDEF"; a null value throws on Length. Every property
				// below follows this rule with its own width.
				if(value.Length > 7)
				{
					this._qsmnID = value.Substring(0, 7);
				}
				else
				{
					this._qsmnID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _qsmnRegion = string.Empty;
		public string qsmnRegion 
		{
			get
			{
				return this._qsmnRegion;
			}
			
			set
			{
				if(value.Length > 20)
				{
					this._qsmnRegion = value.Substring(0, 20);
				}
				else
				{
					this._qsmnRegion = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _qsmnXAgencyFromID = string.Empty;
		public string qsmnXAgencyFromID 
		{
			get
			{
				return this._qsmnXAgencyFromID;
			}
			
			set
			{
				if(value.Length > 20)
				{
					this._qsmnXAgencyFromID = value.Substring(0, 20);
				}
				else
				{
					this._qsmnXAgencyFromID = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _qsmnXARefID = string.Empty;
		public string qsmnXARefID 
		{
			get
			{
				return this._qsmnXARefID;
			}
			
			set
			{
				if(value.Length > 10)
				{
					this._qsmnXARefID = value.Substring(0, 10);
				}
				else
				{
					this._qsmnXARefID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _qsmnStateCorrelationID = string.Empty;
		public string qsmnStateCorrelationID 
		{
			get
			{
				return this._qsmnStateCorrelationID;
			}
			
			set
			{
				if(value.Length > 10)
				{
					this._qsmnStateCorrelationID = value.Substring(0, 10);
				}
				else
				{
					this._qsmnStateCorrelationID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _qsmnSSN = string.Empty;
		public string qsmnSSN 
		{
			get
			{
				return this._qsmnSSN;
			}
			
			set
			{
				// Width 11 here matches tFieldLength(5) and the 67..77 slot; the setter widths and
				// the two tables must change together.
				if(value.Length > 11)
				{
					this._qsmnSSN = value.Substring(0, 11);
				}
				else
				{
					this._qsmnSSN = GetAutoTrimmedField(value, 11);
				}
			}
		}

		private string _qsmnOLNState = string.Empty;
		public string qsmnOLNState 
		{
			get
			{
				return this._qsmnOLNState;
			}
			
			set
			{
				if(value.Length > 2)
				{
					this._qsmnOLNState = value.Substring(0, 2);
				}
				else
				{
					this._qsmnOLNState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _qsmnOLNNumber = string.Empty;
		public string qsmnOLNNumber 
		{
			get
			{
				return this._qsmnOLNNumber;
			}
			
			set
			{
				if(value.Length > 30)
				{
					this._qsmnOLNNumber = value.Substring(0, 30);
				}
				else
				{
					this._qsmnOLNNumber = GetAutoTrimmedField(value, 30);
				}
			}
		}

		private string _qsmnLastName = string.Empty;
		public string qsmnLastName 
		{
			get
			{
				return this._qsmnLastName;
			}
			
			set
			{
				if(value.Length > 20)
				{
					this._qsmnLastName = value.Substring(0, 20);
				}
				else
				{
					this._qsmnLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _qsmnFirstName = string.Empty;
		public string qsmnFirstName 
		{
			get
			{
				return this._qsmnFirstName;
			}
			
			set
			{
				if(value.Length > 14)
				{
					this._qsmnFirstName = value.Substring(0, 14);
				}
				else
				{
					this._qsmnFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		private string _qsmnDOB = string.Empty;
		public string qsmnDOB 
		{
			get
			{
				return this._qsmnDOB;
			}
			
			set
			{
				// Eight characters, so a longer date string keeps only its first eight.
				if(value.Length > 8)
				{
					this._qsmnDOB = value.Substring(0, 8);
				}
				else
				{
					this._qsmnDOB = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _qsmnMaleYN = string.Empty;
		public string qsmnMaleYN 
		{
			get
			{
				return this._qsmnMaleYN;
			}
			
			set
			{
				if(value.Length > 1)
				{
					this._qsmnMaleYN = value.Substring(0, 1);
				}
				else
				{
					this._qsmnMaleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _qsmnFemaleYN = string.Empty;
		public string qsmnFemaleYN 
		{
			get
			{
				return this._qsmnFemaleYN;
			}
			
			set
			{
				if(value.Length > 1)
				{
					this._qsmnFemaleYN = value.Substring(0, 1);
				}
				else
				{
					this._qsmnFemaleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _qsmnUnknownYN = string.Empty;
		public string qsmnUnknownYN 
		{
			get
			{
				return this._qsmnUnknownYN;
			}
			
			set
			{
				if(value.Length > 1)
				{
					this._qsmnUnknownYN = value.Substring(0, 1);
				}
				else
				{
					this._qsmnUnknownYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _qsmnCautionType = string.Empty;
		public string qsmnCautionType 
		{
			get
			{
				return this._qsmnCautionType;
			}
			
			set
			{
				if(value.Length > 3)
				{
					this._qsmnCautionType = value.Substring(0, 3);
				}
				else
				{
					this._qsmnCautionType = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _qsmnNonBinaryYN = string.Empty;
		public string qsmnNonBinaryYN 
		{
			get
			{
				return this._qsmnNonBinaryYN;
			}
			
			set
			{
				// Last field, at offset 158; changing this width changes the 159-character record
				// length, which _fixedRecordLength must track.
				if(value.Length > 1)
				{
					this._qsmnNonBinaryYN = value.Substring(0, 1);
				}
				else
				{
					this._qsmnNonBinaryYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
	}
}
