/*
 * Maps one pay-log record between a fixed-width text line and 35 string properties. Fields 0–33
 * occupy fixed columns totalling 283 characters, and field 34, VarPortion, holds whatever follows
 * column 283 with no width limit. Setting tRecBuffer cuts the line into fields through
 * PrepGetField and GetField, which walk a shared cursor in field-number order. Reading tRecBuffer
 * rebuilds the line through PrepAddToRecord, AddToRecord and GetRecord. The parallel switch tables
 * tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue
 * drive both directions by field number, so they and each property's width must agree.
 * AutoTrimFields decides whether stored values are kept padded to width or trimmed.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class PayLog : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		/// <summary>
		/// 283 is the sum of the widths of fields 0–33 and also the start position of VarPortion;
		/// GetRecord pads a built record to at least this length.
		/// </summary>
		private short  _fixedRecordLength = 283;
		/// <summary>
		/// Counts VarPortion as well, so the tRecBuffer loops run over field numbers 0 through 34.
		/// </summary>
		private int    _fieldCount = 35;

		/// <summary>
		/// Each backing field holds the value exactly as its setter left it: cut to width, padded
		/// to width, or trimmed, depending on AutoTrimFields at the time it was set.
		/// </summary>
		private string _payDate = string.Empty;
		private string _persID = string.Empty;
		private string _sequence = string.Empty;
		private string _hoursWorked = string.Empty;
		private string _payCode = string.Empty;
		private string _hoursPaid = string.Empty;
		private string _ratePaid = string.Empty;
		private string _diffPaid = string.Empty;
		private string _customerID = string.Empty;
		private string _total = string.Empty;
		private string _ledgerNum = string.Empty;
		private string _detailWorked = string.Empty;
		private string _detailHoursPaid = string.Empty;
		private string _detailRatePaid = string.Empty;
		private string _detailHoursxRate = string.Empty;
		private string _detailAdminFee = string.Empty;
		private string _detailMiscFee = string.Empty;
		private string _detailSubTotal = string.Empty;
		private string _detailCommentCode = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _equipmentCode = string.Empty;
		private string _equipmentDesc = string.Empty;
		private string _equipmentLumpSumYN = string.Empty;
		private string _equipmentQuantity = string.Empty;
		private string _equipmentTotal = string.Empty;
		private string _equipmentRate = string.Empty;
		private string _equipmentHours = string.Empty;
		private string _detailCommentDesc = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		/// <summary>
		/// Only Dispose reads and writes this flag.
		/// </summary>
		private bool   _disposed = false;
		private bool   _autoTrimFields = false;
		/// <summary>
		/// Splitting state: the text being cut up and a 1-based cursor into it, where -1 marks that
		/// no further field can be read.
		/// </summary>
		private string _recordToSplit = null;
		private short  _nextStartField = 0;
		/// <summary>
		/// Text accumulated by AddToRecord while tRecBuffer is being read; PrepAddToRecord resets
		/// it to empty before each build.
		/// </summary>
		private string _recordToBuild = null;


		/// <summary>
		/// Determines if fields set via the set property will automatically be trimmed (i.e. if PercOfDay = "50 Per " then the value would be "50 Per")
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reading tRecBuffer pads every fixed field to width, and writing it back runs
				// each property setter again, so stored values are re-made under the new mode. For
				// example, PersID stored as "AB" with trimming on reads back as "AB" plus five
				// spaces after switching it off. Switching trimming on again trims it back to
				// "AB".
				tRecBuffer = tRecBuffer; // Need to trim/pad buffer if auto-trim mode changes
			}
		}

		/// <summary>
		/// Returns the # of fields in an object.
		/// </summary>
		public int tFieldCount
		{
		    get
	 	    {
			    return _fieldCount;
		    }
		}

		/// <summary>
		/// Returns the fixed rec length of an object.
		/// </summary>
		public short tFixedRecLen
		{
		    get
	 	    {
			    return _fixedRecordLength;
		    }
		}

		/// <summary>
		/// Gets/Sets the object's record, by fields.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Output order follows field numbers, so the columns listed by tFieldStartPosition
				// hold only while tGetFieldValue and tFieldLength keep that same order.
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Trimmed values are padded back to full width here, so each fixed field
						// fills exactly its columns whatever AutoTrimFields is. Setters never
						// store more than the width, so nothing spills into the next field.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// VarPortion is appended unpadded, making the record longer than 283
						// characters by its length.
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// The padded fixed fields alone already give 283 characters, so GetRecord returns
				// the built text unchanged here.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// The cursor starts at column 1, and each GetField call consumes the next width. A
				// 10-character value fills PayDate with its first 8 characters. PersID's
				// 7-character read then runs past the end, fails, and leaves PersID and every
				// later field empty (padded by the setters when trimming is off). A null value
				// empties all fields the same way.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Values pass through the property setters, so trimming or padding follows
						// the current AutoTrimFields setting.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// -1 takes the remainder after column 283. A 290-character value gives
						// VarPortion its last 7 characters. A value exactly 283 long has already
						// exhausted the cursor, so VarPortion gets an empty string.
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}

		public string PayDate 
		{
			get 
			{
				return _payDate;
			}
			set 
			{
				// Values longer than 8 characters are cut to the first 8 and stored without
				// trimming, even with AutoTrimFields on; values of length 8 or less go through
				// GetAutoTrimmedField. A null value throws on .Length. Every fixed-width property
				// below follows this pattern with its own width, which must equal its tFieldLength
				// entry.
				if (value.Length > 8)
				{
					_payDate = value.Substring(0, 8);
				}
				else
				{
					_payDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PersID 
		{
			get 
			{
				return _persID;
			}
			set 
			{
				if (value.Length > 7)
				{
					_persID = value.Substring(0, 7);
				}
				else
				{
					_persID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Sequence 
		{
			get 
			{
				return _sequence;
			}
			set 
			{
				if (value.Length > 3)
				{
					_sequence = value.Substring(0, 3);
				}
				else
				{
					_sequence = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string HoursWorked 
		{
			get 
			{
				return _hoursWorked;
			}
			set 
			{
				if (value.Length > 6)
				{
					_hoursWorked = value.Substring(0, 6);
				}
				else
				{
					_hoursWorked = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string PayCode 
		{
			get 
			{
				return _payCode;
			}
			set 
			{
				if (value.Length > 4)
				{
					_payCode = value.Substring(0, 4);
				}
				else
				{
					_payCode = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string HoursPaid 
		{
			get 
			{
				return _hoursPaid;
			}
			set 
			{
				if (value.Length > 6)
				{
					_hoursPaid = value.Substring(0, 6);
				}
				else
				{
					_hoursPaid = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string RatePaid 
		{
			get 
			{
				return _ratePaid;
			}
			set 
			{
				if (value.Length > 9)
				{
					_ratePaid = value.Substring(0, 9);
				}
				else
				{
					_ratePaid = GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string DiffPaid 
		{
			get 
			{
				return _diffPaid;
			}
			set 
			{
				if (value.Length > 6)
				{
					_diffPaid = value.Substring(0, 6);
				}
				else
				{
					_diffPaid = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string CustomerID 
		{
			get 
			{
				return _customerID;
			}
			set 
			{
				if (value.Length > 7)
				{
					_customerID = value.Substring(0, 7);
				}
				else
				{
					_customerID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Total 
		{
			get 
			{
				return _total;
			}
			set 
			{
				if (value.Length > 11)
				{
					_total = value.Substring(0, 11);
				}
				else
				{
					_total = GetAutoTrimmedField(value, 11);
				}
			}
		}

		public string LedgerNum 
		{
			get 
			{
				return _ledgerNum;
			}
			set 
			{
				if (value.Length > 20)
				{
					_ledgerNum = value.Substring(0, 20);
				}
				else
				{
					_ledgerNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string DetailWorked 
		{
			get 
			{
				return _detailWorked;
			}
			set 
			{
				if (value.Length > 8)
				{
					_detailWorked = value.Substring(0, 8);
				}
				else
				{
					_detailWorked = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DetailHoursPaid 
		{
			get 
			{
				return _detailHoursPaid;
			}
			set 
			{
				if (value.Length > 5)
				{
					_detailHoursPaid = value.Substring(0, 5);
				}
				else
				{
					_detailHoursPaid = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string DetailRatePaid 
		{
			get 
			{
				return _detailRatePaid;
			}
			set 
			{
				if (value.Length > 8)
				{
					_detailRatePaid = value.Substring(0, 8);
				}
				else
				{
					_detailRatePaid = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DetailHoursxRate 
		{
			get 
			{
				return _detailHoursxRate;
			}
			set 
			{
				if (value.Length > 7)
				{
					_detailHoursxRate = value.Substring(0, 7);
				}
				else
				{
					_detailHoursxRate = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string DetailAdminFee 
		{
			get 
			{
				return _detailAdminFee;
			}
			set 
			{
				if (value.Length > 6)
				{
					_detailAdminFee = value.Substring(0, 6);
				}
				else
				{
					_detailAdminFee = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string DetailMiscFee 
		{
			get 
			{
				return _detailMiscFee;
			}
			set 
			{
				if (value.Length > 6)
				{
					_detailMiscFee = value.Substring(0, 6);
				}
				else
				{
					_detailMiscFee = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string DetailSubTotal 
		{
			get 
			{
				return _detailSubTotal;
			}
			set 
			{
				if (value.Length > 8)
				{
					_detailSubTotal = value.Substring(0, 8);
				}
				else
				{
					_detailSubTotal = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DetailCommentCode 
		{
			get 
			{
				return _detailCommentCode;
			}
			set 
			{
				if (value.Length > 3)
				{
					_detailCommentCode = value.Substring(0, 3);
				}
				else
				{
					_detailCommentCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string CreatedDate 
		{
			get 
			{
				return _createdDate;
			}
			set 
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime 
		{
			get 
			{
				return _createdTime;
			}
			set 
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID 
		{
			get 
			{
				return _createdID;
			}
			set 
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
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
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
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
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string EquipmentCode 
		{
			get 
			{
				return _equipmentCode;
			}
			set 
			{
				if (value.Length > 4)
				{
					_equipmentCode = value.Substring(0, 4);
				}
				else
				{
					_equipmentCode = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string EquipmentDesc 
		{
			get 
			{
				return _equipmentDesc;
			}
			set 
			{
				if (value.Length > 30)
				{
					_equipmentDesc = value.Substring(0, 30);
				}
				else
				{
					_equipmentDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string EquipmentLumpSumYN 
		{
			get 
			{
				return _equipmentLumpSumYN;
			}
			set 
			{
				// With a width of 1, a longer value keeps only its first character, and an empty
				// string becomes a single space when trimming is off.
				if (value.Length > 1)
				{
					_equipmentLumpSumYN = value.Substring(0, 1);
				}
				else
				{
					_equipmentLumpSumYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string EquipmentQuantity 
		{
			get 
			{
				return _equipmentQuantity;
			}
			set 
			{
				if (value.Length > 2)
				{
					_equipmentQuantity = value.Substring(0, 2);
				}
				else
				{
					_equipmentQuantity = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string EquipmentTotal 
		{
			get 
			{
				return _equipmentTotal;
			}
			set 
			{
				if (value.Length > 8)
				{
					_equipmentTotal = value.Substring(0, 8);
				}
				else
				{
					_equipmentTotal = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string EquipmentRate 
		{
			get 
			{
				return _equipmentRate;
			}
			set 
			{
				if (value.Length > 8)
				{
					_equipmentRate = value.Substring(0, 8);
				}
				else
				{
					_equipmentRate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string EquipmentHours 
		{
			get 
			{
				return _equipmentHours;
			}
			set 
			{
				if (value.Length > 5)
				{
					_equipmentHours = value.Substring(0, 5);
				}
				else
				{
					_equipmentHours = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string DetailCommentDesc 
		{
			get 
			{
				return _detailCommentDesc;
			}
			set 
			{
				if (value.Length > 30)
				{
					_detailCommentDesc = value.Substring(0, 30);
				}
				else
				{
					_detailCommentDesc = GetAutoTrimmedField(value, 30);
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
				// Filler occupies 0-based columns 264–282, the last fixed columns before
				// VarPortion begins.
				if (value.Length > 19)
				{
					_filler = value.Substring(0, 19);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 19);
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
				// Stored as given, with no width limit or trimming even under AutoTrimFields. A
				// null is accepted here, and the tRecBuffer getter then appends nothing for it.
				_varPortion = value;
			}
		}
		public PayLog()
		{

		}

		/// <summary>
		/// Implement IDisposable.
		/// Do not make this method Virtual.
		/// A derived class should not be able to override this method.
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) only records the flag; the object holds nothing but strings, shorts
			// and bools.
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose(bool disposing) executes in two distinct scenarios.
		/// If disposing equals true, the method has been called 
		/// directly or indirectly by a user's code. 
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if(!this._disposed)
			{
			    // Repeated calls leave the flag true and do nothing else.
			    this._disposed = true;
			}
		}
		/// <summary>
		/// Gets the name of a field.
		/// </summary>
		/// <param name="fieldNumber">The 0-based field number to get the name of.</param>
		/// <returns>Name of the field.</returns>
		public string tFieldName(short fieldNumber)
		{
			// Numbers outside 0–34 give an empty string. tRecBuffer compares these names to
			// "VarPortion", so renaming case 34 would change how that field is read and written.
			switch (fieldNumber)
			{
				case 0:
					return "PayDate";
				case 1:
					return "PersID";
				case 2:
					return "Sequence";
				case 3:
					return "HoursWorked";
				case 4:
					return "PayCode";
				case 5:
					return "HoursPaid";
				case 6:
					return "RatePaid";
				case 7:
					return "DiffPaid";
				case 8:
					return "CustomerID";
				case 9:
					return "Total";
				case 10:
					return "LedgerNum";
				case 11:
					return "DetailWorked";
				case 12:
					return "DetailHoursPaid";
				case 13:
					return "DetailRatePaid";
				case 14:
					return "DetailHoursxRate";
				case 15:
					return "DetailAdminFee";
				case 16:
					return "DetailMiscFee";
				case 17:
					return "DetailSubTotal";
				case 18:
					return "DetailCommentCode";
				case 19:
					return "CreatedDate";
				case 20:
					return "CreatedTime";
				case 21:
					return "CreatedID";
				case 22:
					return "ModifiedDate";
				case 23:
					return "ModifiedTime";
				case 24:
					return "ModifiedID";
				case 25:
					return "EquipmentCode";
				case 26:
					return "EquipmentDesc";
				case 27:
					return "EquipmentLumpSumYN";
				case 28:
					return "EquipmentQuantity";
				case 29:
					return "EquipmentTotal";
				case 30:
					return "EquipmentRate";
				case 31:
					return "EquipmentHours";
				case 32:
					return "DetailCommentDesc";
				case 33:
					return "Filler";
				case 34:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets the number of a field by name.
		/// </summary>
		/// <param name="fieldName">The name of the field to get the number for.</param>
		/// <returns>0-based number of the field.</returns>
		public short tFieldByName(string fieldName)
		{
			// This is the inverse of tFieldName. Names match case-sensitively, and an unknown name
			// gives -1.
			switch(fieldName)
			{
				case "PayDate":
					return 0;
				case "PersID":
					return 1;
				case "Sequence":
					return 2;
				case "HoursWorked":
					return 3;
				case "PayCode":
					return 4;
				case "HoursPaid":
					return 5;
				case "RatePaid":
					return 6;
				case "DiffPaid":
					return 7;
				case "CustomerID":
					return 8;
				case "Total":
					return 9;
				case "LedgerNum":
					return 10;
				case "DetailWorked":
					return 11;
				case "DetailHoursPaid":
					return 12;
				case "DetailRatePaid":
					return 13;
				case "DetailHoursxRate":
					return 14;
				case "DetailAdminFee":
					return 15;
				case "DetailMiscFee":
					return 16;
				case "DetailSubTotal":
					return 17;
				case "DetailCommentCode":
					return 18;
				case "CreatedDate":
					return 19;
				case "CreatedTime":
					return 20;
				case "CreatedID":
					return 21;
				case "ModifiedDate":
					return 22;
				case "ModifiedTime":
					return 23;
				case "ModifiedID":
					return 24;
				case "EquipmentCode":
					return 25;
				case "EquipmentDesc":
					return 26;
				case "EquipmentLumpSumYN":
					return 27;
				case "EquipmentQuantity":
					return 28;
				case "EquipmentTotal":
					return 29;
				case "EquipmentRate":
					return 30;
				case "EquipmentHours":
					return 31;
				case "DetailCommentDesc":
					return 32;
				case "Filler":
					return 33;
				case "VarPortion":
					return 34;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Gets the 0-based record starting position of a field.
		/// NOTE: This assumes field 0 starts at position 0.
		/// To get the PHYSICAL start position you must ADD 1 to the returned value.
		/// </summary>
		/// <param name="fieldNumber">The 0-based field number to get the starting position of.</param>
		/// <returns>0-based record starting position of the field.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start equals the previous start plus the previous width from tFieldLength; for
			// example, Total starts at 56 with width 11, so LedgerNum starts at 67. tRecBuffer
			// does not call this method: it derives positions by walking fields in order, so these
			// numbers must be kept in step by hand. Unknown numbers return 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 15;
				case 3:
					return 18;
				case 4:
					return 24;
				case 5:
					return 28;
				case 6:
					return 34;
				case 7:
					return 43;
				case 8:
					return 49;
				case 9:
					return 56;
				case 10:
					return 67;
				case 11:
					return 87;
				case 12:
					return 95;
				case 13:
					return 100;
				case 14:
					return 108;
				case 15:
					return 115;
				case 16:
					return 121;
				case 17:
					return 127;
				case 18:
					return 135;
				case 19:
					return 138;
				case 20:
					return 146;
				case 21:
					return 150;
				case 22:
					return 157;
				case 23:
					return 165;
				case 24:
					return 169;
				case 25:
					return 176;
				case 26:
					return 180;
				case 27:
					return 210;
				case 28:
					return 211;
				case 29:
					return 213;
				case 30:
					return 221;
				case 31:
					return 229;
				case 32:
					return 234;
				case 33:
					return 264;
				case 34:
					return 283;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the length of a field.
		/// </summary>
		/// <param name="fieldNumber">The 0-based field number to get the length of.</param>
		/// <returns>Length of the field.</returns>
		public short tFieldLength(short fieldNumber)
		{
			// These widths set the padding in the tRecBuffer getter and the cut sizes in its
			// setter; unknown numbers return 0.
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 7;
				case 2:
					return 3;
				case 3:
					return 6;
				case 4:
					return 4;
				case 5:
					return 6;
				case 6:
					return 9;
				case 7:
					return 6;
				case 8:
					return 7;
				case 9:
					return 11;
				case 10:
					return 20;
				case 11:
					return 8;
				case 12:
					return 5;
				case 13:
					return 8;
				case 14:
					return 7;
				case 15:
					return 6;
				case 16:
					return 6;
				case 17:
					return 8;
				case 18:
					return 3;
				case 19:
					return 8;
				case 20:
					return 4;
				case 21:
					return 7;
				case 22:
					return 8;
				case 23:
					return 4;
				case 24:
					return 7;
				case 25:
					return 4;
				case 26:
					return 30;
				case 27:
					return 1;
				case 28:
					return 2;
				case 29:
					return 8;
				case 30:
					return 8;
				case 31:
					return 5;
				case 32:
					return 30;
				case 33:
					return 19;
				case 34:
					// tRecBuffer does not use this length; it passes -1 for VarPortion instead.
					return 16101;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the value of a field.
		/// </summary>
		/// <param name="fieldNumber">The 0-based field number to get the value of.</param>
		/// <returns>Value of the field.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Reads through the properties, so values come back as stored, padded or trimmed per
			// AutoTrimFields; VarPortion may be null if it was set so.
			switch (fieldNumber)
			{
				case 0:
					return PayDate;
				case 1:
					return PersID;
				case 2:
					return Sequence;
				case 3:
					return HoursWorked;
				case 4:
					return PayCode;
				case 5:
					return HoursPaid;
				case 6:
					return RatePaid;
				case 7:
					return DiffPaid;
				case 8:
					return CustomerID;
				case 9:
					return Total;
				case 10:
					return LedgerNum;
				case 11:
					return DetailWorked;
				case 12:
					return DetailHoursPaid;
				case 13:
					return DetailRatePaid;
				case 14:
					return DetailHoursxRate;
				case 15:
					return DetailAdminFee;
				case 16:
					return DetailMiscFee;
				case 17:
					return DetailSubTotal;
				case 18:
					return DetailCommentCode;
				case 19:
					return CreatedDate;
				case 20:
					return CreatedTime;
				case 21:
					return CreatedID;
				case 22:
					return ModifiedDate;
				case 23:
					return ModifiedTime;
				case 24:
					return ModifiedID;
				case 25:
					return EquipmentCode;
				case 26:
					return EquipmentDesc;
				case 27:
					return EquipmentLumpSumYN;
				case 28:
					return EquipmentQuantity;
				case 29:
					return EquipmentTotal;
				case 30:
					return EquipmentRate;
				case 31:
					return EquipmentHours;
				case 32:
					return DetailCommentDesc;
				case 33:
					return Filler;
				case 34:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of a field.
		/// </summary>
		/// <param name="fieldNumber">The 0-based field number to set the value of.</param>
		/// <param name="fieldValue">The value to set the field to.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Writes through the property setters, so truncation, padding and trimming apply;
			// numbers outside 0–34 are ignored.
			switch (fieldNumber)
			{
				case 0:
					PayDate = fieldValue;
					break;
				case 1:
					PersID = fieldValue;
					break;
				case 2:
					Sequence = fieldValue;
					break;
				case 3:
					HoursWorked = fieldValue;
					break;
				case 4:
					PayCode = fieldValue;
					break;
				case 5:
					HoursPaid = fieldValue;
					break;
				case 6:
					RatePaid = fieldValue;
					break;
				case 7:
					DiffPaid = fieldValue;
					break;
				case 8:
					CustomerID = fieldValue;
					break;
				case 9:
					Total = fieldValue;
					break;
				case 10:
					LedgerNum = fieldValue;
					break;
				case 11:
					DetailWorked = fieldValue;
					break;
				case 12:
					DetailHoursPaid = fieldValue;
					break;
				case 13:
					DetailRatePaid = fieldValue;
					break;
				case 14:
					DetailHoursxRate = fieldValue;
					break;
				case 15:
					DetailAdminFee = fieldValue;
					break;
				case 16:
					DetailMiscFee = fieldValue;
					break;
				case 17:
					DetailSubTotal = fieldValue;
					break;
				case 18:
					DetailCommentCode = fieldValue;
					break;
				case 19:
					CreatedDate = fieldValue;
					break;
				case 20:
					CreatedTime = fieldValue;
					break;
				case 21:
					CreatedID = fieldValue;
					break;
				case 22:
					ModifiedDate = fieldValue;
					break;
				case 23:
					ModifiedTime = fieldValue;
					break;
				case 24:
					ModifiedID = fieldValue;
					break;
				case 25:
					EquipmentCode = fieldValue;
					break;
				case 26:
					EquipmentDesc = fieldValue;
					break;
				case 27:
					EquipmentLumpSumYN = fieldValue;
					break;
				case 28:
					EquipmentQuantity = fieldValue;
					break;
				case 29:
					EquipmentTotal = fieldValue;
					break;
				case 30:
					EquipmentRate = fieldValue;
					break;
				case 31:
					EquipmentHours = fieldValue;
					break;
				case 32:
					DetailCommentDesc = fieldValue;
					break;
				case 33:
					Filler = fieldValue;
					break;
				case 34:
					VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sets all fields to string.empty.
		/// </summary>
		public void tClearRec()
		{
			// Each field goes through its setter with an empty string, so with AutoTrimFields off
			// the fixed fields become spaces of their own width rather than empty strings.
			for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Sets this object's record buffer from an object.
		/// </summary>
		/// <param name="sourceRecObj">The object to use in setting this object's record buffer.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source, a type with another name, or any exception all end in assigning
				// an empty buffer, which empties every field (space-padded when trimming is off).
				if (sourceRecObj != null)
				{
					// Types are compared by short name only, not by namespace. A different type
					// with the same name reaches GetValue, which then throws and lands in the
					// catch.
					if (sourceRecObj.GetType().Name == this.GetType().Name) 
					{
						// The source's buffer is copied as text and split again, so this object's
						// own AutoTrimFields decides trimming, not the source's.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Returns an auto-trimmed (if enabled) value that fits within the passed length
		/// </summary>
		/// <param name="fieldValue">The string to auto-trim and adjust</param>
		/// <param name="fieldLength">The length to fit the field to</param>
		/// <returns>Returns a potentially modified string (auto-trimmed and length fit)</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Only values no longer than the width reach here. With trimming on, "  AB " becomes
			// "AB"; with it off, "AB" at width 7 becomes "AB" plus five spaces, and full-width
			// values come back unchanged.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Prepares to add a field to the entire record.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Must run before the AddToRecord calls of one build; otherwise text from the previous
			// read of tRecBuffer would lead the new record.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Adds a field to the entire record.
		/// </summary> 
		/// <param name="field">Field value to add to the entire record.</param>
		/// <param name="fieldLength">Length of the field to add to the entire record.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the field to at least that width. Zero or negative, as the
			// tRecBuffer getter passes with -1, appends it as given. A field longer than
			// fieldLength is not cut.
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		/// <summary>
		/// Prepares to get a field from the entire record.
		/// </summary>
		/// <param name="entireRecord">The record to get fields from.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets a field from the entire record.
		/// </summary>
		/// <param name="fieldLength">The length of field to get from the entire record.</param>
		/// <returns>Field from record.</returns>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try 
			{
				// A cursor of -1 means an earlier read reached or ran past the end, so every later
				// field comes back empty.
				if (_nextStartField > 0) 
				{
					if (fieldLength > 0) 
					{
						// Substring throws when fewer than fieldLength characters remain; the
						// catch then marks the cursor exhausted.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// For example, with a 290-character record the cursor is 284 after Filler,
						// still within the text, so VarPortion can be read; at exactly 283
						// characters it becomes -1 instead.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length takes everything from the cursor to the end of
						// the record.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
				else
				{
					return string.Empty;
				}
			}
			catch
			{
				// Also covers a null record, whose Substring call throws.
				_nextStartField = -1;
				return string.Empty;
			}

			return field;
		}

		/// <summary>
		/// Gets the entire record.
		/// </summary>
		/// <param name="smallestLength">The smallest allowable size of the record.</param>
		/// <returns>Record.</returns>
		private string GetRecord(short smallestLength)
		{
			string buildRec = string.Empty;
			
			// Shorter text is padded with spaces to smallestLength, and the Substring keeps it at
			// exactly that length. Text at or above the minimum is returned as built, so a long
			// VarPortion is never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					buildRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					buildRec = _recordToBuild;
				}
			}
			else
			{
				buildRec = _recordToBuild;
			}

			return buildRec;
		}
	}
}
