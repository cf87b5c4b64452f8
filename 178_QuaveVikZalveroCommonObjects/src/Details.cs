/*
 * Models one fixed-width text record as 58 string fields: 57 fixed-width fields that fill offsets
 * 0 to 404, followed by a variable-length tail, VarPortion. Parallel switch tables give each field
 * index its name, start offset and width. These tables must stay in step with one another and with
 * the width hard-coded in each property setter. The tRecBuffer property converts between the
 * fields and one string: its getter pads each fixed field and concatenates them through a private
 * build buffer, and its setter walks a private cursor through an incoming string, slicing fields
 * in index order. Every fixed-field setter truncates to width and then pads or trims according to
 * AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Details : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Read and set only by Dispose(bool); the field accessors never check it, so a disposed
		/// instance still reads and writes fields as before.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// False by default, so setters pad short values with spaces to the field width; when true
		/// they strip surrounding whitespace instead. Changed through AutoTrimFields, which also
		/// reformats the values already stored.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Width of the fixed part: the sum of the widths of fields 0 to 56, i.e. Filler's start
		/// 380 plus its width 25. The tRecBuffer getter passes it to GetRecord as the minimum
		/// output length, and it equals VarPortion's start offset.
		/// </summary>
		private short _fixedRecordLength = 405;
		/// <summary>
		/// Number of field indexes, 0 to 57, that each switch table below handles; tRecBuffer loops
		/// over exactly this many.
		/// </summary>
		private int _fieldCount = 58;

		/// <summary>
		/// Backing fields start as empty strings rather than padded blanks, so before any setter
		/// runs tGetFieldValue returns empty values; the tRecBuffer getter still pads them, so a
		/// fresh record serializes as 405 spaces.
		/// </summary>
		private string _entryDate = String.Empty;
		private string _seq = String.Empty;
		private string _personnelID = String.Empty;
		private string _customerID = String.Empty;
		private string _invoiceNum = String.Empty;
		private string _payCode1 = String.Empty;
		private string _hoursPaid1 = String.Empty;
		private string _ratePaid1 = String.Empty;
		private string _hoursxRate1 = String.Empty;
		private string _adminFee1 = String.Empty;
		private string _miscFee1 = String.Empty;
		private string _subTotal1 = String.Empty;
		private string _payCode2 = String.Empty;
		private string _hoursPaid2 = String.Empty;
		private string _ratePaid2 = String.Empty;
		private string _hoursxRate2 = String.Empty;
		private string _adminFee2 = String.Empty;
		private string _miscFee2 = String.Empty;
		private string _subTotal2 = String.Empty;
		private string _payCode3 = String.Empty;
		private string _hoursPaid3 = String.Empty;
		private string _ratePaid3 = String.Empty;
		private string _hoursxRate3 = String.Empty;
		private string _adminFee3 = String.Empty;
		private string _miscFee3 = String.Empty;
		private string _subTotal3 = String.Empty;
		private string _payCode4 = String.Empty;
		private string _hoursPaid4 = String.Empty;
		private string _ratePaid4 = String.Empty;
		private string _hoursxRate4 = String.Empty;
		private string _adminFee4 = String.Empty;
		private string _miscFee4 = String.Empty;
		private string _subTotal4 = String.Empty;
		private string _payCode5 = String.Empty;
		private string _hoursPaid5 = String.Empty;
		private string _ratePaid5 = String.Empty;
		private string _hoursxRate5 = String.Empty;
		private string _adminFee5 = String.Empty;
		private string _miscFee5 = String.Empty;
		private string _subTotal5 = String.Empty;
		private string _total = String.Empty;
		private string _dateWorked = String.Empty;
		private string _commentCode = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _equipmentCode = String.Empty;
		private string _equipmentDesc = String.Empty;
		private string _equipmentLumpSumYN = String.Empty;
		private string _equipmentQuantity = String.Empty;
		private string _equipmentTotal = String.Empty;
		private string _equipmentRate = String.Empty;
		private string _equipmentHours = String.Empty;
		private string _filler = String.Empty;
		/// <summary>
		/// Holds everything past offset 405 with no width limit.
		/// </summary>
		private string _varPortion = String.Empty;


		/// <summary>
		/// Leaves every field at its empty default and AutoTrimFields off.
		/// </summary>
		public Details()
		{
		}
		public bool AutoTrimFields
		{
			get{return _autoTrimFields;}
			// The flag is stored first so that the round trip on the next line formats values
			// under the new mode.
			set
			{
				_autoTrimFields = value;
				// Reads the record through the getter, which pads every fixed field to its width,
				// and writes it back through the setter, which re-slices it and passes each value
				// through its property setter again. Example: turning the flag on turns PayCode1
				// "AB  " into "AB"; turning it off again pads it back to "AB  ". VarPortion passes
				// through unchanged.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// The class holds only strings and numbers, so disposing just sets _disposed; finalization
		/// is suppressed as part of the standard pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sets the flag once; the disposing argument does not change what happens, and repeated
		/// calls do nothing further.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Maps a field index to its property name. The same index order is used by
		/// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue, and tRecBuffer
		/// compares these names against "VarPortion" to decide which field to handle unpadded.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "EntryDate";
				case 1:
					return "Seq";
				case 2:
					return "PersonnelID";
				case 3:
					return "CustomerID";
				case 4:
					return "InvoiceNum";
				case 5:
					return "PayCode1";
				case 6:
					return "HoursPaid1";
				case 7:
					return "RatePaid1";
				case 8:
					return "HoursxRate1";
				case 9:
					return "AdminFee1";
				case 10:
					return "MiscFee1";
				case 11:
					return "SubTotal1";
				case 12:
					return "PayCode2";
				case 13:
					return "HoursPaid2";
				case 14:
					return "RatePaid2";
				case 15:
					return "HoursxRate2";
				case 16:
					return "AdminFee2";
				case 17:
					return "MiscFee2";
				case 18:
					return "SubTotal2";
				case 19:
					return "PayCode3";
				case 20:
					return "HoursPaid3";
				case 21:
					return "RatePaid3";
				case 22:
					return "HoursxRate3";
				case 23:
					return "AdminFee3";
				case 24:
					return "MiscFee3";
				case 25:
					return "SubTotal3";
				case 26:
					return "PayCode4";
				case 27:
					return "HoursPaid4";
				case 28:
					return "RatePaid4";
				case 29:
					return "HoursxRate4";
				case 30:
					return "AdminFee4";
				case 31:
					return "MiscFee4";
				case 32:
					return "SubTotal4";
				case 33:
					return "PayCode5";
				case 34:
					return "HoursPaid5";
				case 35:
					return "RatePaid5";
				case 36:
					return "HoursxRate5";
				case 37:
					return "AdminFee5";
				case 38:
					return "MiscFee5";
				case 39:
					return "SubTotal5";
				case 40:
					return "Total";
				case 41:
					return "DateWorked";
				case 42:
					return "CommentCode";
				case 43:
					return "CreatedDate";
				case 44:
					return "CreatedTime";
				case 45:
					return "CreatedID";
				case 46:
					return "ModifiedDate";
				case 47:
					return "ModifiedTime";
				case 48:
					return "ModifiedID";
				case 49:
					return "EquipmentCode";
				case 50:
					return "EquipmentDesc";
				case 51:
					return "EquipmentLumpSumYN";
				case 52:
					return "EquipmentQuantity";
				case 53:
					return "EquipmentTotal";
				case 54:
					return "EquipmentRate";
				case 55:
					return "EquipmentHours";
				case 56:
					return "Filler";
				case 57:
					return "VarPortion";
				default:
					// Indexes outside 0 to 57, including negatives, yield an empty string rather
					// than an exception.
					return String.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName. The match is exact and case-sensitive, so "entrydate" or
		/// "EntryDate " is not found.
		/// </summary>
		public short tFieldByName(String fieldName)
		{
			switch (fieldName)
			{
				case "EntryDate":
					return 0;
				case "Seq":
					return 1;
				case "PersonnelID":
					return 2;
				case "CustomerID":
					return 3;
				case "InvoiceNum":
					return 4;
				case "PayCode1":
					return 5;
				case "HoursPaid1":
					return 6;
				case "RatePaid1":
					return 7;
				case "HoursxRate1":
					return 8;
				case "AdminFee1":
					return 9;
				case "MiscFee1":
					return 10;
				case "SubTotal1":
					return 11;
				case "PayCode2":
					return 12;
				case "HoursPaid2":
					return 13;
				case "RatePaid2":
					return 14;
				case "HoursxRate2":
					return 15;
				case "AdminFee2":
					return 16;
				case "MiscFee2":
					return 17;
				case "SubTotal2":
					return 18;
				case "PayCode3":
					return 19;
				case "HoursPaid3":
					return 20;
				case "RatePaid3":
					return 21;
				case "HoursxRate3":
					return 22;
				case "AdminFee3":
					return 23;
				case "MiscFee3":
					return 24;
				case "SubTotal3":
					return 25;
				case "PayCode4":
					return 26;
				case "HoursPaid4":
					return 27;
				case "RatePaid4":
					return 28;
				case "HoursxRate4":
					return 29;
				case "AdminFee4":
					return 30;
				case "MiscFee4":
					return 31;
				case "SubTotal4":
					return 32;
				case "PayCode5":
					return 33;
				case "HoursPaid5":
					return 34;
				case "RatePaid5":
					return 35;
				case "HoursxRate5":
					return 36;
				case "AdminFee5":
					return 37;
				case "MiscFee5":
					return 38;
				case "SubTotal5":
					return 39;
				case "Total":
					return 40;
				case "DateWorked":
					return 41;
				case "CommentCode":
					return 42;
				case "CreatedDate":
					return 43;
				case "CreatedTime":
					return 44;
				case "CreatedID":
					return 45;
				case "ModifiedDate":
					return 46;
				case "ModifiedTime":
					return 47;
				case "ModifiedID":
					return 48;
				case "EquipmentCode":
					return 49;
				case "EquipmentDesc":
					return 50;
				case "EquipmentLumpSumYN":
					return 51;
				case "EquipmentQuantity":
					return 52;
				case "EquipmentTotal":
					return 53;
				case "EquipmentRate":
					return 54;
				case "EquipmentHours":
					return 55;
				case "Filler":
					return 56;
				case "VarPortion":
					return 57;
				default:
					// Unknown names and null fall through to -1. Passing that -1 on to the other
					// index methods gets their default results: an empty string, 0, or no change.
					return -1;
			}
		}

		/// <summary>
		/// tFieldCount reports the 58 indexes; tFixedRecLen reports the 405-character fixed part.
		/// </summary>
		public int tFieldCount{get{return _fieldCount;}}
		public short tFixedRecLen{get{return _fixedRecordLength;}}

		/// <summary>
		/// Returns a zero-based character offset into tRecBuffer. Each start is the previous start
		/// plus the previous width, e.g. InvoiceNum begins at 25 = CustomerID's 18 + 7, and each of
		/// the five pay groups spans 44 characters (89 - 45). tRecBuffer does not read this table;
		/// it slices by accumulating widths, so a width change must be mirrored here by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 11;
				case 3:
					return 18;
				case 4:
					return 25;
				case 5:
					return 45;
				case 6:
					return 49;
				case 7:
					return 54;
				case 8:
					return 62;
				case 9:
					return 69;
				case 10:
					return 75;
				case 11:
					return 81;
				case 12:
					return 89;
				case 13:
					return 93;
				case 14:
					return 98;
				case 15:
					return 106;
				case 16:
					return 113;
				case 17:
					return 119;
				case 18:
					return 125;
				case 19:
					return 133;
				case 20:
					return 137;
				case 21:
					return 142;
				case 22:
					return 150;
				case 23:
					return 157;
				case 24:
					return 163;
				case 25:
					return 169;
				case 26:
					return 177;
				case 27:
					return 181;
				case 28:
					return 186;
				case 29:
					return 194;
				case 30:
					return 201;
				case 31:
					return 207;
				case 32:
					return 213;
				case 33:
					return 221;
				case 34:
					return 225;
				case 35:
					return 230;
				case 36:
					return 238;
				case 37:
					return 245;
				case 38:
					return 251;
				case 39:
					return 257;
				case 40:
					return 265;
				case 41:
					return 273;
				case 42:
					return 281;
				case 43:
					return 284;
				case 44:
					return 292;
				case 45:
					return 296;
				case 46:
					return 303;
				case 47:
					return 311;
				case 48:
					return 315;
				case 49:
					return 322;
				case 50:
					return 326;
				case 51:
					return 356;
				case 52:
					return 357;
				case 53:
					return 359;
				case 54:
					return 367;
				case 55:
					return 375;
				case 56:
					return 380;
				case 57:
					// VarPortion starts where the fixed part ends, at tFixedRecLen.
					return 405;
				default:
					// Unknown indexes return 0, the same as field 0, so callers cannot tell them
					// apart by the result alone.
					return 0;
			}
		}
		/// <summary>
		/// Returns the fixed width of each field. tRecBuffer uses these widths both to pad when
		/// building and to slice when parsing, and each value must equal the limit hard-coded in
		/// the matching property setter, e.g. 20 for InvoiceNum.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 3;
				case 2:
					return 7;
				case 3:
					return 7;
				case 4:
					return 20;
				case 5:
					return 4;
				case 6:
					return 5;
				case 7:
					return 8;
				case 8:
					return 7;
				case 9:
					return 6;
				case 10:
					return 6;
				case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 5;
				case 14:
					return 8;
				case 15:
					return 7;
				case 16:
					return 6;
				case 17:
					return 6;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 5;
				case 21:
					return 8;
				case 22:
					return 7;
				case 23:
					return 6;
				case 24:
					return 6;
				case 25:
					return 8;
				case 26:
					return 4;
				case 27:
					return 5;
				case 28:
					return 8;
				case 29:
					return 7;
				case 30:
					return 6;
				case 31:
					return 6;
				case 32:
					return 8;
				case 33:
					return 4;
				case 34:
					return 5;
				case 35:
					return 8;
				case 36:
					return 7;
				case 37:
					return 6;
				case 38:
					return 6;
				case 39:
					return 8;
				case 40:
					return 8;
				case 41:
					return 8;
				case 42:
					return 3;
				case 43:
					return 8;
				case 44:
					return 4;
				case 45:
					return 7;
				case 46:
					return 8;
				case 47:
					return 4;
				case 48:
					return 7;
				case 49:
					return 4;
				case 50:
					return 30;
				case 51:
					return 1;
				case 52:
					return 2;
				case 53:
					return 8;
				case 54:
					return 8;
				case 55:
					return 5;
				case 56:
					return 25;
				case 57:
					// tRecBuffer never uses this width: it appends VarPortion whole and parses it
					// as everything after offset 405.
					return 15979;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Returns the stored value, which for a fixed field was padded to width when set unless
		/// AutoTrimFields was on at the time; unknown indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.EntryDate;
				case 1:
					return this.Seq;
				case 2:
					return this.PersonnelID;
				case 3:
					return this.CustomerID;
				case 4:
					return this.InvoiceNum;
				case 5:
					return this.PayCode1;
				case 6:
					return this.HoursPaid1;
				case 7:
					return this.RatePaid1;
				case 8:
					return this.HoursxRate1;
				case 9:
					return this.AdminFee1;
				case 10:
					return this.MiscFee1;
				case 11:
					return this.SubTotal1;
				case 12:
					return this.PayCode2;
				case 13:
					return this.HoursPaid2;
				case 14:
					return this.RatePaid2;
				case 15:
					return this.HoursxRate2;
				case 16:
					return this.AdminFee2;
				case 17:
					return this.MiscFee2;
				case 18:
					return this.SubTotal2;
				case 19:
					return this.PayCode3;
				case 20:
					return this.HoursPaid3;
				case 21:
					return this.RatePaid3;
				case 22:
					return this.HoursxRate3;
				case 23:
					return this.AdminFee3;
				case 24:
					return this.MiscFee3;
				case 25:
					return this.SubTotal3;
				case 26:
					return this.PayCode4;
				case 27:
					return this.HoursPaid4;
				case 28:
					return this.RatePaid4;
				case 29:
					return this.HoursxRate4;
				case 30:
					return this.AdminFee4;
				case 31:
					return this.MiscFee4;
				case 32:
					return this.SubTotal4;
				case 33:
					return this.PayCode5;
				case 34:
					return this.HoursPaid5;
				case 35:
					return this.RatePaid5;
				case 36:
					return this.HoursxRate5;
				case 37:
					return this.AdminFee5;
				case 38:
					return this.MiscFee5;
				case 39:
					return this.SubTotal5;
				case 40:
					return this.Total;
				case 41:
					return this.DateWorked;
				case 42:
					return this.CommentCode;
				case 43:
					return this.CreatedDate;
				case 44:
					return this.CreatedTime;
				case 45:
					return this.CreatedID;
				case 46:
					return this.ModifiedDate;
				case 47:
					return this.ModifiedTime;
				case 48:
					return this.ModifiedID;
				case 49:
					return this.EquipmentCode;
				case 50:
					return this.EquipmentDesc;
				case 51:
					return this.EquipmentLumpSumYN;
				case 52:
					return this.EquipmentQuantity;
				case 53:
					return this.EquipmentTotal;
				case 54:
					return this.EquipmentRate;
				case 55:
					return this.EquipmentHours;
				case 56:
					return this.Filler;
				case 57:
					return this.VarPortion;
				default:
					return String.Empty;
			}
		}
		/// <summary>
		/// Routes each value through the matching property setter, so truncation and padding or
		/// trimming apply exactly as for direct assignment. Unknown indexes are ignored. A null
		/// value throws in each fixed-field setter but is stored as given for VarPortion (index
		/// 57).
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.EntryDate = fieldValue;
					break;
				case 1:
					this.Seq = fieldValue;
					break;
				case 2:
					this.PersonnelID = fieldValue;
					break;
				case 3:
					this.CustomerID = fieldValue;
					break;
				case 4:
					this.InvoiceNum = fieldValue;
					break;
				case 5:
					this.PayCode1 = fieldValue;
					break;
				case 6:
					this.HoursPaid1 = fieldValue;
					break;
				case 7:
					this.RatePaid1 = fieldValue;
					break;
				case 8:
					this.HoursxRate1 = fieldValue;
					break;
				case 9:
					this.AdminFee1 = fieldValue;
					break;
				case 10:
					this.MiscFee1 = fieldValue;
					break;
				case 11:
					this.SubTotal1 = fieldValue;
					break;
				case 12:
					this.PayCode2 = fieldValue;
					break;
				case 13:
					this.HoursPaid2 = fieldValue;
					break;
				case 14:
					this.RatePaid2 = fieldValue;
					break;
				case 15:
					this.HoursxRate2 = fieldValue;
					break;
				case 16:
					this.AdminFee2 = fieldValue;
					break;
				case 17:
					this.MiscFee2 = fieldValue;
					break;
				case 18:
					this.SubTotal2 = fieldValue;
					break;
				case 19:
					this.PayCode3 = fieldValue;
					break;
				case 20:
					this.HoursPaid3 = fieldValue;
					break;
				case 21:
					this.RatePaid3 = fieldValue;
					break;
				case 22:
					this.HoursxRate3 = fieldValue;
					break;
				case 23:
					this.AdminFee3 = fieldValue;
					break;
				case 24:
					this.MiscFee3 = fieldValue;
					break;
				case 25:
					this.SubTotal3 = fieldValue;
					break;
				case 26:
					this.PayCode4 = fieldValue;
					break;
				case 27:
					this.HoursPaid4 = fieldValue;
					break;
				case 28:
					this.RatePaid4 = fieldValue;
					break;
				case 29:
					this.HoursxRate4 = fieldValue;
					break;
				case 30:
					this.AdminFee4 = fieldValue;
					break;
				case 31:
					this.MiscFee4 = fieldValue;
					break;
				case 32:
					this.SubTotal4 = fieldValue;
					break;
				case 33:
					this.PayCode5 = fieldValue;
					break;
				case 34:
					this.HoursPaid5 = fieldValue;
					break;
				case 35:
					this.RatePaid5 = fieldValue;
					break;
				case 36:
					this.HoursxRate5 = fieldValue;
					break;
				case 37:
					this.AdminFee5 = fieldValue;
					break;
				case 38:
					this.MiscFee5 = fieldValue;
					break;
				case 39:
					this.SubTotal5 = fieldValue;
					break;
				case 40:
					this.Total = fieldValue;
					break;
				case 41:
					this.DateWorked = fieldValue;
					break;
				case 42:
					this.CommentCode = fieldValue;
					break;
				case 43:
					this.CreatedDate = fieldValue;
					break;
				case 44:
					this.CreatedTime = fieldValue;
					break;
				case 45:
					this.CreatedID = fieldValue;
					break;
				case 46:
					this.ModifiedDate = fieldValue;
					break;
				case 47:
					this.ModifiedTime = fieldValue;
					break;
				case 48:
					this.ModifiedID = fieldValue;
					break;
				case 49:
					this.EquipmentCode = fieldValue;
					break;
				case 50:
					this.EquipmentDesc = fieldValue;
					break;
				case 51:
					this.EquipmentLumpSumYN = fieldValue;
					break;
				case 52:
					this.EquipmentQuantity = fieldValue;
					break;
				case 53:
					this.EquipmentTotal = fieldValue;
					break;
				case 54:
					this.EquipmentRate = fieldValue;
					break;
				case 55:
					this.EquipmentHours = fieldValue;
					break;
				case 56:
					this.Filler = fieldValue;
					break;
				case 57:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Sets each field to an empty string through tSetFieldValue, so afterwards fixed fields
		/// hold spaces of their width, or empty strings when AutoTrimFields is on, and VarPortion
		/// is empty.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldCounter = 0 ; fieldCounter <= this.tFieldCount ; fieldCounter++)
			{
				this.tSetFieldValue(fieldCounter, String.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer string and parsing that into this
		/// instance, so this instance's AutoTrimFields setting, not the source's, shapes the copied
		/// values. A null source, a source whose type has a different name, or any exception leaves
		/// every field empty (blank-padded when trimming is off).
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace or the full type.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this instance's type and invoked on the
						// source; if the source is not of that type, GetValue throws and the catch
						// below clears the record.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Serializes and parses the whole record as one string. The getter's output is exactly 405
		/// characters plus VarPortion's length, because each fixed value is at most its width and
		/// is padded to it. The setter expects fields in the same order and widths.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Clears _recordToBuild so each read starts from an empty buffer; without it,
				// output would be appended to the previous read's.
				this.PrepAddToRecord();

				for (short fieldCounter = 0; fieldCounter <= (this.tFieldCount) - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// Padding is done here, and AddToRecord is passed 0 so it appends as is.
						// PadRight never shortens, so this relies on the setters having cut each
						// value to its width; e.g. PayCode1 "AB" becomes "AB  ".
						this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), 0);
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						// VarPortion is appended unpadded and last, so the record's length beyond
						// 405 is whatever it holds.
						this.AddToRecord(this.tGetFieldValue(fieldCounter), 0);
					}
				}
				// The fixed fields already fill 405 characters, so GetRecord returns the buffer
				// unchanged; it never truncates a longer record.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Stores the input and sets the one-based cursor to 1. The loop below must take
				// fields strictly in index order, because each GetField call advances the shared
				// cursor.
				this.PrepGetField(value);

				for (short fieldCounter = 0; fieldCounter <= (this.tFieldCount) - 1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// Each fixed field takes the next width-sized slice. If the input cannot
						// hold a whole slice, that field and all later ones come back empty, then
						// padded by their setters unless trimming is on. With a 100-character
						// input, fields through HoursPaid2 (ending at offset 98) are read;
						// RatePaid2 needs offsets 98 to 105, so it and everything after are empty.
						this.tSetFieldValue(fieldCounter, this.GetField(this.tFieldLength(fieldCounter)));
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						// Passing -1 takes the rest of the string from the cursor. With an input
						// of exactly 405 characters the cursor is already exhausted and VarPortion
						// becomes empty; with 410 characters it receives the last 5.
						this.tSetFieldValue(fieldCounter, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Each fixed-field property follows this pattern with its own width: a value longer than
		/// the width keeps only its first width characters; otherwise GetAutoTrimmedField pads or
		/// trims it. A null value throws a NullReferenceException at value.Length.
		/// </summary>
		public string EntryDate
		{
			get{return _entryDate;}
			set
			{
				if (value.Length > 8)
				{
					// The truncation branch does not trim, even with AutoTrimFields on: "
					// 12345678" (9 characters) is stored as " 1234567".
					_entryDate = value.Substring(0, 8);
				}
				else
				{
					_entryDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string Seq
		{
			get{return _seq;}
			set
			{
				if (value.Length > 3)
				{
					_seq = value.Substring(0, 3);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string PersonnelID
		{
			get{return _personnelID;}
			set
			{
				if (value.Length > 7)
				{
					_personnelID = value.Substring(0, 7);
				}
				else
				{
					_personnelID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string CustomerID
		{
			get{return _customerID;}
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

		public string InvoiceNum
		{
			get{return _invoiceNum;}
			set
			{
				if (value.Length > 20)
				{
					_invoiceNum = value.Substring(0, 20);
				}
				else
				{
					// A 25-character value here keeps only its first 20 characters.
					_invoiceNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string PayCode1
		{
			get{return _payCode1;}
			set
			{
				if (value.Length > 4)
				{
					_payCode1 = value.Substring(0, 4);
				}
				else
				{
					_payCode1 = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string HoursPaid1
		{
			get{return _hoursPaid1;}
			set
			{
				if (value.Length > 5)
				{
					_hoursPaid1 = value.Substring(0, 5);
				}
				else
				{
					_hoursPaid1 = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string RatePaid1
		{
			get{return _ratePaid1;}
			set
			{
				if (value.Length > 8)
				{
					_ratePaid1 = value.Substring(0, 8);
				}
				else
				{
					_ratePaid1 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string HoursxRate1
		{
			get{return _hoursxRate1;}
			set
			{
				if (value.Length > 7)
				{
					_hoursxRate1 = value.Substring(0, 7);
				}
				else
				{
					_hoursxRate1 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string AdminFee1
		{
			get{return _adminFee1;}
			set
			{
				if (value.Length > 6)
				{
					_adminFee1 = value.Substring(0, 6);
				}
				else
				{
					_adminFee1 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string MiscFee1
		{
			get{return _miscFee1;}
			set
			{
				if (value.Length > 6)
				{
					_miscFee1 = value.Substring(0, 6);
				}
				else
				{
					_miscFee1 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string SubTotal1
		{
			get{return _subTotal1;}
			set
			{
				if (value.Length > 8)
				{
					_subTotal1 = value.Substring(0, 8);
				}
				else
				{
					_subTotal1 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PayCode2
		{
			get{return _payCode2;}
			set
			{
				if (value.Length > 4)
				{
					_payCode2 = value.Substring(0, 4);
				}
				else
				{
					_payCode2 = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string HoursPaid2
		{
			get{return _hoursPaid2;}
			set
			{
				if (value.Length > 5)
				{
					_hoursPaid2 = value.Substring(0, 5);
				}
				else
				{
					_hoursPaid2 = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string RatePaid2
		{
			get{return _ratePaid2;}
			set
			{
				if (value.Length > 8)
				{
					_ratePaid2 = value.Substring(0, 8);
				}
				else
				{
					_ratePaid2 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string HoursxRate2
		{
			get{return _hoursxRate2;}
			set
			{
				if (value.Length > 7)
				{
					_hoursxRate2 = value.Substring(0, 7);
				}
				else
				{
					_hoursxRate2 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string AdminFee2
		{
			get{return _adminFee2;}
			set
			{
				if (value.Length > 6)
				{
					_adminFee2 = value.Substring(0, 6);
				}
				else
				{
					_adminFee2 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string MiscFee2
		{
			get{return _miscFee2;}
			set
			{
				if (value.Length > 6)
				{
					_miscFee2 = value.Substring(0, 6);
				}
				else
				{
					_miscFee2 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string SubTotal2
		{
			get{return _subTotal2;}
			set
			{
				if (value.Length > 8)
				{
					_subTotal2 = value.Substring(0, 8);
				}
				else
				{
					_subTotal2 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PayCode3
		{
			get{return _payCode3;}
			set
			{
				if (value.Length > 4)
				{
					_payCode3 = value.Substring(0, 4);
				}
				else
				{
					_payCode3 = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string HoursPaid3
		{
			get{return _hoursPaid3;}
			set
			{
				if (value.Length > 5)
				{
					_hoursPaid3 = value.Substring(0, 5);
				}
				else
				{
					_hoursPaid3 = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string RatePaid3
		{
			get{return _ratePaid3;}
			set
			{
				if (value.Length > 8)
				{
					_ratePaid3 = value.Substring(0, 8);
				}
				else
				{
					_ratePaid3 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string HoursxRate3
		{
			get{return _hoursxRate3;}
			set
			{
				if (value.Length > 7)
				{
					_hoursxRate3 = value.Substring(0, 7);
				}
				else
				{
					_hoursxRate3 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string AdminFee3
		{
			get{return _adminFee3;}
			set
			{
				if (value.Length > 6)
				{
					_adminFee3 = value.Substring(0, 6);
				}
				else
				{
					_adminFee3 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string MiscFee3
		{
			get{return _miscFee3;}
			set
			{
				if (value.Length > 6)
				{
					_miscFee3 = value.Substring(0, 6);
				}
				else
				{
					_miscFee3 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string SubTotal3
		{
			get{return _subTotal3;}
			set
			{
				if (value.Length > 8)
				{
					_subTotal3 = value.Substring(0, 8);
				}
				else
				{
					_subTotal3 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PayCode4
		{
			get{return _payCode4;}
			set
			{
				if (value.Length > 4)
				{
					_payCode4 = value.Substring(0, 4);
				}
				else
				{
					_payCode4 = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string HoursPaid4
		{
			get{return _hoursPaid4;}
			set
			{
				if (value.Length > 5)
				{
					_hoursPaid4 = value.Substring(0, 5);
				}
				else
				{
					_hoursPaid4 = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string RatePaid4
		{
			get{return _ratePaid4;}
			set
			{
				if (value.Length > 8)
				{
					_ratePaid4 = value.Substring(0, 8);
				}
				else
				{
					_ratePaid4 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string HoursxRate4
		{
			get{return _hoursxRate4;}
			set
			{
				if (value.Length > 7)
				{
					_hoursxRate4 = value.Substring(0, 7);
				}
				else
				{
					_hoursxRate4 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string AdminFee4
		{
			get{return _adminFee4;}
			set
			{
				if (value.Length > 6)
				{
					_adminFee4 = value.Substring(0, 6);
				}
				else
				{
					_adminFee4 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string MiscFee4
		{
			get{return _miscFee4;}
			set
			{
				if (value.Length > 6)
				{
					_miscFee4 = value.Substring(0, 6);
				}
				else
				{
					_miscFee4 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string SubTotal4
		{
			get{return _subTotal4;}
			set
			{
				if (value.Length > 8)
				{
					_subTotal4 = value.Substring(0, 8);
				}
				else
				{
					_subTotal4 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PayCode5
		{
			get{return _payCode5;}
			set
			{
				if (value.Length > 4)
				{
					_payCode5 = value.Substring(0, 4);
				}
				else
				{
					_payCode5 = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string HoursPaid5
		{
			get{return _hoursPaid5;}
			set
			{
				if (value.Length > 5)
				{
					_hoursPaid5 = value.Substring(0, 5);
				}
				else
				{
					_hoursPaid5 = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string RatePaid5
		{
			get{return _ratePaid5;}
			set
			{
				if (value.Length > 8)
				{
					_ratePaid5 = value.Substring(0, 8);
				}
				else
				{
					_ratePaid5 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string HoursxRate5
		{
			get{return _hoursxRate5;}
			set
			{
				if (value.Length > 7)
				{
					_hoursxRate5 = value.Substring(0, 7);
				}
				else
				{
					_hoursxRate5 = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string AdminFee5
		{
			get{return _adminFee5;}
			set
			{
				if (value.Length > 6)
				{
					_adminFee5 = value.Substring(0, 6);
				}
				else
				{
					_adminFee5 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string MiscFee5
		{
			get{return _miscFee5;}
			set
			{
				if (value.Length > 6)
				{
					_miscFee5 = value.Substring(0, 6);
				}
				else
				{
					_miscFee5 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string SubTotal5
		{
			get{return _subTotal5;}
			set
			{
				if (value.Length > 8)
				{
					_subTotal5 = value.Substring(0, 8);
				}
				else
				{
					_subTotal5 = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string Total
		{
			get{return _total;}
			set
			{
				if (value.Length > 8)
				{
					_total = value.Substring(0, 8);
				}
				else
				{
					_total = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DateWorked
		{
			get{return _dateWorked;}
			set
			{
				if (value.Length > 8)
				{
					_dateWorked = value.Substring(0, 8);
				}
				else
				{
					_dateWorked = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CommentCode
		{
			get{return _commentCode;}
			set
			{
				if (value.Length > 3)
				{
					_commentCode = value.Substring(0, 3);
				}
				else
				{
					_commentCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string CreatedDate
		{
			get{return _createdDate;}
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
			get{return _createdTime;}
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
			get{return _createdID;}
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
			get{return _modifiedDate;}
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
			get{return _modifiedTime;}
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
			get{return _modifiedID;}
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
			get{return _equipmentCode;}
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
			get{return _equipmentDesc;}
			set
			{
				if (value.Length > 30)
				{
					// At 30 characters this is the widest fixed field; longer descriptions lose
					// everything past the 30th character.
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
			get{return _equipmentLumpSumYN;}
			set
			{
				if (value.Length > 1)
				{
					// With width 1, any longer input keeps only its first character, e.g. "Yes"
					// becomes "Y".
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
			get{return _equipmentQuantity;}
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
			get{return _equipmentTotal;}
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
			get{return _equipmentRate;}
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
			get{return _equipmentHours;}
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

		public string Filler
		{
			get{return _filler;}
			set
			{
				if (value.Length > 25)
				{
					_filler = value.Substring(0, 25);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string VarPortion
		{
			get{return _varPortion;}
			// No length rule applies here, and AutoTrimFields does not affect this field.
			set{_varPortion = value;}
		}

		/// <summary>
		/// Handles values that already fit their field. With trimming on, it strips surrounding
		/// whitespace, so the result can be shorter than the width; otherwise it pads with spaces
		/// on the right. Example for a 4-wide field: " AB" becomes "AB" when trimming and " AB "
		/// when padding.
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

		/// <summary>
		/// Input being parsed by the tRecBuffer setter; set by PrepGetField and read by GetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField will read. A value of 0 or less (set
		/// to -1) means the input is exhausted or a slice failed, after which each GetField call
		/// returns an empty string.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Output being assembled by the tRecBuffer getter: cleared by PrepAddToRecord, appended to
		/// by AddToRecord, read by GetRecord. These scratch fields live on the instance, so one
		/// build or parse sequence has to finish before another starts on the same object.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece to that width first, without truncating it. Zero
		/// or a negative value appends it unchanged, which is how tRecBuffer calls it.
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

		/// <summary>
		/// Must be called before the first GetField. Starting at 1 rather than 0 lets values at or
		/// below 0 serve as the exhausted marker.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice and advances the cursor. A positive length takes exactly that
		/// many characters; zero or negative takes the rest of the input. Example: with input
		/// "ABCDEFGHIJ", GetField(8) returns "ABCDEFGH" and moves the cursor to 9. GetField(3) then
		/// needs characters 9 to 11, throws, returns empty and marks the input exhausted.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = String.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Converts the one-based cursor to Substring's zero-based index.
						retVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Once the cursor passes the last character it becomes -1, so any later
						// call, including the remainder read, returns empty without touching the
						// string.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						retVal = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when fewer than fieldLength characters remain or the input is
				// null; the partial field is discarded rather than returned short.
				this._nextStartField = -1;
				return String.Empty;
			}
			return retVal;
		}

		/// <summary>
		/// Returns the built record padded on the right to at least smallestLength. Longer records
		/// come back untouched, as does the buffer when smallestLength is 0 or less.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = String.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// After padding, the length equals smallestLength, so the Substring keeps the
					// whole padded string.
					retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					retVal = this._recordToBuild;
				}
			}
			else
			{
				retVal = this._recordToBuild;
			}

			return retVal;
		}
	}
}
