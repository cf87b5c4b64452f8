/*
 * Maps a fixed-width text record onto thirteen string properties and back: twelve fixed-width
 * fields, then an unbounded trailing VarPortion. The tRecBuffer getter walks the field table
 * (tFieldName, tFieldLength, tGetFieldValue) in index order, padding each fixed field and
 * appending VarPortion. Its setter walks the same table and cuts the input with a shared cursor in
 * GetField. Field setters cut values to their width and, depending on AutoTrimFields, either trim
 * them or space-pad them. The build and split helpers keep their state in instance fields, so each
 * buffer read or write must finish before another starts on the same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MSGXALocalVehReplyString : IDisposable, IZalveroCommonObject
	{
		#region IDisposable Members

		/// <summary>
		/// Set by Dispose; no other member here reads it, and the class holds nothing else to
		/// release.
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
                // Reading the buffer and writing it back reruns every field setter under the new
                // mode: with trimming switched on, an ID stored as "AB" plus five spaces comes
                // back through GetAutoTrimmedField as "AB"; switched off, it is padded back to 7.
                this.tRecBuffer = this.tRecBuffer;
			}
		}

		#region IMCOBJECTS.IIMCOBJECT INTERFACE


		/// <summary>
		/// Sum of the twelve fixed widths (7+20+20+10+10+2+12+1+4+4+4+3 = 97); VarPortion starts at
		/// this offset.
		/// </summary>
		private short _fixedRecordLength = 97;
		/// <summary>
		/// Number of indices, 0..12, that the field switches below answer, VarPortion included.
		/// </summary>
		private int _fieldCount = 13;

		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				// Resets the build buffer shared with AddToRecord and GetRecord, so output from an
				// earlier read is not carried over.
				this.PrepAddToRecord();
				for(Int16 i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if(this.tFieldName(i).ToLower() != "varportion".ToLower())
					{
						// Fixed fields are padded here to their width and passed with length -1,
						// so AddToRecord appends them as they are.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i).ToLower() == "varportion".ToLower())
					{
						// VarPortion goes on unpadded, so the record length is 97 plus its length.
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				// Pads up to 97 only if the built text is shorter; a longer record, one carrying
				// VarPortion text, is returned whole.
				return this.GetRecord(this.tFixedRecLen);
			}

			set
			{
				// Puts the cursor at position 1 of the input. A null input makes GetField's
				// Substring throw, which it catches, so every field is then set from an empty
				// string.
				this.PrepGetField(value);
				for(Int16 i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if(this.tFieldName(i).ToLower() != "varportion".ToLower())
					{
						// Each call takes the next tFieldLength characters, e.g. field 0 gets
						// characters 0..6 and field 1 gets 7..26; once a field runs past the end
						// of the input, it and all later fields get an empty string.
						this.tSetFieldValue(i,  this.GetField(this.tFieldLength(i)));
					}
					else if(this.tFieldName(i).ToLower() == "varportion".ToLower())
					{
						// Takes whatever follows the 97 fixed characters: a 100-character input
						// gives a 3-character VarPortion, while exactly 97 characters leaves the
						// cursor at -1 and yields an empty string.
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Index-to-name lookup; an index outside 0..12 returns an empty string.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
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
					return System.String.Empty;
			}
		}

		/// <summary>
		/// Exact, case-sensitive inverse of tFieldName; any other name returns -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch(fieldName)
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
		/// Zero-based offsets where each field begins, each being the previous start plus the
		/// previous width, e.g. 67 + 2 = 69 for field 6; unknown indices return 0. The buffer code
		/// works from widths and does not call this.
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
		/// Widths used both for padding on output and for cutting on input. The value for
		/// VarPortion is read by neither buffer loop, since both handle that field with length -1.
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

		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.qvrID;
				case 1:
					return this.qvrXARegion;
				case 2:
					return this.qvrXAAgencyFromID;
				case 3:
					return this.qvrXARefID;
				case 4:
					return this.qvrStateCorrelationID;
				case 5:
					return this.qvrVehicleRegState;
				case 6:
					return this.qvrVehicleRegNum;
				case 7:
					return this.qvrVehicleMatchType;
				case 8:
					return this.qvrBoatMake;
				case 9:
					return this.qvrBoatLength;
				case 10:
					return this.qvrBoatBrand;
				case 11:
					return this.qvrBoatType;
				case 12:
					return this.VarPortion;
				default:
					return System.String.Empty;
			}
		}

		/// <summary>
		/// Routes through the property setters, so values are cut or padded to width as they are
		/// stored; unknown indices are ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.qvrID = fieldValue;
					break;
				case 1:
					this.qvrXARegion = fieldValue;
					break;
				case 2:
					this.qvrXAAgencyFromID = fieldValue;
					break;
				case 3:
					this.qvrXARefID = fieldValue;
					break;
				case 4:
					this.qvrStateCorrelationID = fieldValue;
					break;
				case 5:
					this.qvrVehicleRegState = fieldValue;
					break;
				case 6:
					this.qvrVehicleRegNum = fieldValue;
					break;
				case 7:
					this.qvrVehicleMatchType = fieldValue;
					break;
				case 8:
					this.qvrBoatMake = fieldValue;
					break;
				case 9:
					this.qvrBoatLength = fieldValue;
					break;
				case 10:
					this.qvrBoatBrand = fieldValue;
					break;
				case 11:
					this.qvrBoatType = fieldValue;
					break;
				case 12:
					this.VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Because each value passes through its setter, with AutoTrimFields off a cleared fixed
		/// field holds spaces of its width rather than an empty string.
		/// </summary>
		public void tClearRec()
		{
			for(Int16 i = 0; i <= this.tFieldCount; i++)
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
					// Matches on the short type name only, then reads the source's buffer through
					// reflection and parses it into this object.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, new object[] {});
					}
					else
					{
						// A source of another type, like a null source below, is handled by
						// parsing an empty record, which sets every field from an empty string.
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
				// Any exception in the lookup or the parse falls back to the same empty-record
				// parse.
				this.tRecBuffer = System.String.Empty;
			}
		}

		#endregion

		#region RECORD HELPERS

		/// <summary>
		/// _recordToSplit and _nextStartField are the input and the 1-based read cursor for
		/// GetField; a cursor of zero or below means nothing more is read.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Output accumulated by AddToRecord and returned through GetRecord.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Field setters call this only for values no longer than the width. With trimming on,
		/// surrounding whitespace is removed; with it off, the value is padded, so "AB" for a
		/// 7-wide field becomes "AB" plus five spaces.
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
		/// A positive length pads the piece first; zero or negative appends it unchanged.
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
		/// Returns the next fieldLength characters and moves the cursor, or, for a length of zero
		/// or less, the whole rest of the input. If the input is too short, Substring throws; the
		/// catch then sets the cursor to -1 and returns empty, so every later call also returns
		/// empty.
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
						// Landing exactly one past the end (98 on a 97-character input) also
						// counts as finished.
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
		/// Pads the built record to at least smallestLength; PadRight to that length then
		/// Substring(0, smallestLength) gives exactly that length, and a non-positive length leaves
		/// the text unchanged.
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

		private string _qvrID = string.Empty;
		public string qvrID 
		{
			get
			{
				return this._qvrID;
			}
			
			set
			{
				// A value longer than the width is cut to 7 characters without trimming, so with
				// AutoTrimFields on " ABCDEFGH" is stored as " ABCDEF"; a null value throws on
				// Length. The other fixed-width properties follow the same rule with their own
				// width.
				if(value.Length > 7)
				{
					this._qvrID = value.Substring(0, 7);
				}
				else
				{
					this._qvrID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _qvrXARegion = string.Empty;
		public string qvrXARegion 
		{
			get
			{
				return this._qvrXARegion;
			}
			
			set
			{
				if(value.Length > 20)
				{
					this._qvrXARegion = value.Substring(0, 20);
				}
				else
				{
					this._qvrXARegion = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _qvrXAAgencyFromID = string.Empty;
		public string qvrXAAgencyFromID 
		{
			get
			{
				return this._qvrXAAgencyFromID;
			}
			
			set
			{
				if(value.Length > 20)
				{
					this._qvrXAAgencyFromID = value.Substring(0, 20);
				}
				else
				{
					this._qvrXAAgencyFromID = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _qvrXARefID = string.Empty;
		public string qvrXARefID 
		{
			get
			{
				return this._qvrXARefID;
			}
			
			set
			{
				if(value.Length > 10)
				{
					this._qvrXARefID = value.Substring(0, 10);
				}
				else
				{
					this._qvrXARefID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _qvrStateCorrelationID = string.Empty;
		public string qvrStateCorrelationID 
		{
			get
			{
				return this._qvrStateCorrelationID;
			}
			
			set
			{
				if(value.Length > 10)
				{
					this._qvrStateCorrelationID = value.Substring(0, 10);
				}
				else
				{
					this._qvrStateCorrelationID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _qvrVehicleRegState = string.Empty;
		public string qvrVehicleRegState 
		{
			get
			{
				return this._qvrVehicleRegState;
			}
			
			set
			{
				if(value.Length > 2)
				{
					this._qvrVehicleRegState = value.Substring(0, 2);
				}
				else
				{
					this._qvrVehicleRegState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _qvrVehicleRegNum = string.Empty;
		public string qvrVehicleRegNum 
		{
			get
			{
				return this._qvrVehicleRegNum;
			}
			
			set
			{
				if(value.Length > 12)
				{
					this._qvrVehicleRegNum = value.Substring(0, 12);
				}
				else
				{
					this._qvrVehicleRegNum = GetAutoTrimmedField(value, 12);
				}
			}
		}

		private string _qvrVehicleMatchType = string.Empty;
		public string qvrVehicleMatchType 
		{
			get
			{
				return this._qvrVehicleMatchType;
			}
			
			set
			{
				if(value.Length > 1)
				{
					this._qvrVehicleMatchType = value.Substring(0, 1);
				}
				else
				{
					this._qvrVehicleMatchType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _qvrBoatMake = string.Empty;
		public string qvrBoatMake 
		{
			get
			{
				return this._qvrBoatMake;
			}
			
			set
			{
				if(value.Length > 4)
				{
					this._qvrBoatMake = value.Substring(0, 4);
				}
				else
				{
					this._qvrBoatMake = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _qvrBoatLength = string.Empty;
		public string qvrBoatLength 
		{
			get
			{
				return this._qvrBoatLength;
			}
			
			set
			{
				if(value.Length > 4)
				{
					this._qvrBoatLength = value.Substring(0, 4);
				}
				else
				{
					this._qvrBoatLength = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _qvrBoatBrand = string.Empty;
		public string qvrBoatBrand 
		{
			get
			{
				return this._qvrBoatBrand;
			}
			
			set
			{
				if(value.Length > 4)
				{
					this._qvrBoatBrand = value.Substring(0, 4);
				}
				else
				{
					this._qvrBoatBrand = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _qvrBoatType = string.Empty;
		public string qvrBoatType 
		{
			get
			{
				return this._qvrBoatType;
			}
			
			set
			{
				if(value.Length > 3)
				{
					this._qvrBoatType = value.Substring(0, 3);
				}
				else
				{
					this._qvrBoatType = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _varPortion = string.Empty;
		public string VarPortion 
		{
			get
			{
				return this._varPortion;
			}
			
			set
			{
				// Stored as given, with no width limit or trimming.
				this._varPortion = value;
			}
		}
	}
}
