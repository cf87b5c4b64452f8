/*
 * Converts between a 100-character fixed-width text record, plus a tail of any length, and twelve
 * named string fields. The first eleven fields have widths from 1 to 33 characters, and VarPortion
 * takes whatever follows offset 100. The tRecBuffer getter concatenates the fields, each padded to
 * its width. The setter walks a 1-based cursor through the input and passes each slice to the
 * matching property, so width cutting, padding and the AutoTrimFields choice apply on input as
 * well. The index members tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue share the
 * numbering 0 to 11, which both directions of tRecBuffer follow in order.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Mpsd08 : IDisposable, IZalveroCommonObject
	{
		#region Structure

		private bool _disposed;
		/// <summary>
		/// When true, short values are stored trimmed instead of padded to their field width.
		/// Values over the width are always cut and left untrimmed.
		/// </summary>
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// 1-based cursor into _recordToSplit. A value of -1 marks the end of input or a failed
		/// slice, after which every read returns an empty string.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Sum of the eleven fixed widths: 3+10+15+8+3+8+1+8+4+7+33 = 100.
		/// </summary>
		private readonly short _fixedRecordLength = 100;
		private readonly int _fieldCount = 12;

		private string _siteJur = String.Empty;
		private string _sitenum = String.Empty;
		private string _callNum = String.Empty;
		private string _paymentDate = String.Empty;
		private string _seq = String.Empty;
		private string _amountPaid = String.Empty;
		private string _disposition = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _filler = String.Empty;
		private string _varPortion = String.Empty;

		#endregion

		#region Field Validation

		public Mpsd08() { }

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;

				// Passes the current record out through the getter and back through the setter, so
				// every field setter reapplies padding or trimming under the new flag.
				tRecBuffer = tRecBuffer;
			}
		}

        public string SiteJur
		{
			get
			{
				return _siteJur;
			}
			set
			{
				// Width 3: "ABCD" is stored as "ABC". "A" becomes "A" plus two spaces, or "A"
				// alone when AutoTrimFields is on. Null throws on Length.
				if (value.Length > 3)
				{
					_siteJur = value.Substring(0, 3);
					return;
				}
				else
				{
					_siteJur = GetAutoTrimmedField(value, 3);
				}
			}
		}
        public string Sitenum
		{
			get
			{
				return _sitenum;
			}
			set
			{
				if (value.Length > 10)
				{
					_sitenum = value.Substring(0, 10);
					return;
				}
				else
				{
					_sitenum = GetAutoTrimmedField(value, 10);
				}
			}
		}
        public string CallNum
		{
			get
			{
				return _callNum;
			}
			set
			{
				// Width 15. The same cut, pad or trim rule as the other fixed fields applies.
				if (value.Length > 15)
				{
					_callNum = value.Substring(0, 15);
					return;
				}
				else
				{
					_callNum = GetAutoTrimmedField(value, 15);
				}
			}
		}
        public string PaymentDate
		{
			get
			{
				return _paymentDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_paymentDate = value.Substring(0, 8);
					return;
				}
				else
				{
					_paymentDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
        public string Seq
		{
			get
			{
				return _seq;
			}
			set
			{
				if (value.Length > 3)
				{
					_seq = value.Substring(0, 3);
					return;
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}
        public string AmountPaid
		{
			get
			{
				return _amountPaid;
			}
			set
			{
				if (value.Length > 8)
				{
					_amountPaid = value.Substring(0, 8);
					return;
				}
				else
				{
					_amountPaid = GetAutoTrimmedField(value, 8);
				}
			}
		}
        public string Disposition
		{
			get
			{
				return _disposition;
			}
			set
			{
				// Width 1: only the first character of a longer value is kept, and an empty value
				// becomes a single space unless trimming is on.
				if (value.Length > 1)
				{
					_disposition = value.Substring(0, 1);
					return;
				}
				else
				{
					_disposition = GetAutoTrimmedField(value, 1);
				}
			}
		}
        public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
					return;
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
        public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				// Width 4. A 5-character value loses its last character.
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
					return;
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
        public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
					return;
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
        public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Width 33, the last fixed field, ending at offset 99.
				if (value.Length > 33)
				{
					_filler = value.Substring(0, 33);
					return;
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 33);
				}
			}
		}
        public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Kept exactly as given, with no width limit.
				_varPortion = value;
			}
		}

	    #endregion

		#region Metadata

        public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		public string tRecBuffer
		{
			get
			{
				string record = String.Empty;

				// Clears the shared build buffer so earlier reads leave nothing behind.
				this.PrepAddToRecord();

				for (Int16 index = 0; index < tFieldCount; index++)
				{
					if(tFieldName(index) != "VarPortion")
					{
						// Pads each fixed field to its width before appending, so fields trimmed
						// by AutoTrimFields still occupy their full slot and later offsets hold.
						this.AddToRecord(tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
					}
					else if(tFieldName(index) == "VarPortion")
					{
						// The tail is added unpadded, so a 20-character VarPortion gives a
						// 120-character record.
						this.AddToRecord(tGetFieldValue(index), -1);
					}
				}

				// Pads only when the text is under 100 characters. A longer record, with a tail,
				// is returned whole.
				return this.GetRecord(tFixedRecLen);
			}
			set
			{
				// Starts the cursor at the first character. A 100-character record fills every
				// fixed field and leaves VarPortion empty, because the cursor passes the end after
				// Filler. A 120-character record hands the last 20 characters to VarPortion.
				this.PrepGetField(value);

				for(Int16 index = 0; index < tFieldCount; index++)
				{
					if(tFieldName(index) != "VarPortion")
					{
						// For a 40-character record, SiteJur through Seq are read, and the cursor
						// then sits at offset 39. AmountPaid needs 8 characters there but only 1
						// remains, so the slice fails and AmountPaid and all later fields get
						// empty strings.
						tSetFieldValue(index, this.GetField(tFieldLength(index)));
					}
					else if(tFieldName(index) == "VarPortion")
					{
						tSetFieldValue(index, this.GetField(-1));
					}
				}
			}
		}

		#endregion

		#region Helper Methods

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	    /// <summary>
	    /// Only records that disposal happened; a second call does nothing more.
	    /// </summary>
	    private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// This order is the record layout. Inserting or moving a field means changing every index
		/// switch and the widths in step.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "SiteJur";
				case 1: return "Sitenum";
				case 2: return "CallNum";
				case 3: return "PaymentDate";
				case 4: return "Seq";
				case 5: return "AmountPaid";
				case 6: return "Disposition";
				case 7: return "ModifiedDate";
				case 8: return "ModifiedTime";
				case 9: return "ModifiedID";
				case 10: return "Filler";
				case 11: return "VarPortion";
				default: return String.Empty;
			}
		}

		/// <summary>
		/// Exact, case-sensitive names; anything else gives -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "SiteJur": return 0;
				case "Sitenum": return 1;
				case "CallNum": return 2;
				case "PaymentDate": return 3;
				case "Seq": return 4;
				case "AmountPaid": return 5;
				case "Disposition": return 6;
				case "ModifiedDate": return 7;
				case "ModifiedTime": return 8;
				case "ModifiedID": return 9;
				case "Filler": return 10;
				case "VarPortion": return 11;
				default: return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width, for example
		/// CallNum at 3+10 = 13 and Disposition at 39+8 = 47.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 3;
				case 2: return 13;
				case 3: return 28;
				case 4: return 36;
				case 5: return 39;
				case 6: return 47;
				case 7: return 48;
				case 8: return 56;
				case 9: return 60;
				case 10: return 67;
				case 11: return 100;
				default: return 0;
			}
		}

		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 3;
				case 1: return 10;
				case 2: return 15;
				case 3: return 8;
				case 4: return 3;
				case 5: return 8;
				case 6: return 1;
				case 7: return 8;
				case 8: return 4;
				case 9: return 7;
				case 10: return 33;
				case 11: return 16284;
				default: return 0;
			}
		}

		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return SiteJur;
				case 1: return Sitenum;
				case 2: return CallNum;
				case 3: return PaymentDate;
				case 4: return Seq;
				case 5: return AmountPaid;
				case 6: return Disposition;
				case 7: return ModifiedDate;
				case 8: return ModifiedTime;
				case 9: return ModifiedID;
				case 10: return Filler;
				case 11: return VarPortion;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: SiteJur = fieldValue; break;
				case 1: Sitenum = fieldValue; break;
				case 2: CallNum = fieldValue; break;
				case 3: PaymentDate = fieldValue; break;
				case 4: Seq = fieldValue; break;
				case 5: AmountPaid = fieldValue; break;
				case 6: Disposition = fieldValue; break;
				case 7: ModifiedDate = fieldValue; break;
				case 8: ModifiedTime = fieldValue; break;
				case 9: ModifiedID = fieldValue; break;
				case 10: Filler = fieldValue; break;
				case 11: VarPortion = fieldValue; break;
			}
		}

		/// <summary>
		/// Assigns an empty string through each setter, leaving fixed fields as full-width blanks,
		/// or empty when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 x = 0; x <= this.tFieldCount; x++)
			{
				this.tSetFieldValue(x, String.Empty);
			}
		}

		/// <summary>
		/// Compares only simple type names, then reads the source's tRecBuffer through reflection
		/// and parses it here. A null source, a different name or any exception clears all fields
		/// by parsing an empty string. One such exception is a same-named type whose instance this
		/// type's property cannot read.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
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

		/// <summary>
		/// Called only for values no longer than fieldLength, so padding yields exactly that width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (_autoTrimFields)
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
			_recordToBuild = String.Empty;
		}

		private void AddToRecord(string field, Int16 fieldLength)
		{
			if(fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// A positive length slices from the cursor and advances it. A length of zero or less
		/// returns the rest of the record and closes the cursor. If Substring throws on a short or
		/// null record, the cursor is set to -1 and an empty string is returned.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string field = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

						_nextStartField += fieldLength;

						// Once the cursor passes the last character, later reads return an empty
						// string without slicing.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring((_nextStartField - 1));

						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;

				return String.Empty;
			}
			return field;
		}

		/// <summary>
		/// Right-pads and cuts to exactly smallestLength when the text is shorter. Otherwise, or
		/// when smallestLength is zero or less, the text is returned as built.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string record = String.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}

			return record;
		}

		#endregion
	}
}
