using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// ZALVERO-typed Ccodes class.
	/// </summary>
	[Serializable]
	public class Ccodes : IDisposable, IZalveroCommonObject
	{
		#region [Private Properties]
		
		private bool _disposed; //Used by dispose routine to indicate object is cleaned up.
		private bool _autoTrimFields; //Whether fields should be assigned as is or whether to autotrim the value assigned.
		private string _recordToSplit; //Used by Get/SplitRecordXX functions.
		private short _nextStartField; //Used by Get/SplitRecordXX functions.
		private string _recordToBuild; //Used by RecordConvertFunctions: add***, get***, and prep***.

		/// <summary>
		/// Sum of all field widths: Filler starts at 173 and is 11 long, and 173 + 11 = 184.
		/// Changing a width means updating this value, tFieldLength and every later start in
		/// tFieldStartPosition together.
		/// </summary>
		private short _fixedRecordLength = 184;
		/// <summary>
		/// Must match the cases 0 to 32 in the field switches; the buffer, clear and trim loops use
		/// it as their upper bound.
		/// </summary>
		private int _fieldCount = 33;


		/// <summary>
		/// Field order matches field numbers 0 to 32, and each field holds at most the width given
		/// by tFieldLength.
		/// </summary>
		private string _table = string.Empty;
		private string _keyCode = string.Empty;
		private string _desc = string.Empty;
		private string _minHours = string.Empty;
		private string _payDesignator = string.Empty;
		private string _paidDetail = string.Empty;
		private string _rate = string.Empty;
		private string _addHourRate = string.Empty;
		private string _ledgerNum = string.Empty;
		private string _activeInactive = string.Empty;
		private string _payShowZeroValues = string.Empty;
		private string _detailBillRate = string.Empty;
		private string _trackDate = string.Empty;
		private string _miscCostMethodPSH = string.Empty;
		private string _miscCostPercRate = string.Empty;
		private string _adminCostMethodPSH = string.Empty;
		private string _adminCostPercRate = string.Empty;
		private string _pDDefaultRatePSH = string.Empty;
		private string _pDDefaultPercRate = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _equipmentLumpSumYN = string.Empty;
		private string _equipmentRate = string.Empty;
		private string _useSecondPayRate = string.Empty;
		private string _useSecondMinusFirst = string.Empty;
		private string _cruiserYN = string.Empty;
		private string _roundToFifteen = string.Empty;
		private string _pDDefaultPercRate2 = string.Empty;
		private string _filler = string.Empty;

		#endregion

		#region [Constructors & Destructors]

		/// <summary>
		/// Constructor.
		/// </summary>
		public Ccodes()
		{
		}

		/// <summary>
		/// Implementation of IDisposable to release unmanaged resources (clean up).
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Private method to clean up.
		/// </summary>
		/// <param name="disposing">Flag indicating if an explicit close/dispose is being performed, else called as part of garbage collection.</param>
		private void Dispose(bool disposing)
		{
			// Only sets the flag; the fields are plain strings, so there is nothing else to
			// release, and repeated calls do nothing more.
			if(!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion
		
		
		#region [Public Properties]

		/// <summary>
		/// Accessor to indicate whether field values should be auto-trimmed.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return(_autoTrimFields);
			}
			set
			{
				_autoTrimFields = value;
				
				//Retrim existing values if necessary
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Get the number of fields in this record.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return (_fieldCount);
			}
		}

		/// <summary>
		/// Get the fixed record length (not including any variable portions).
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return (_fixedRecordLength);
			}
		}
		
		/// <summary>
		/// Accessor to build or set the record into its buffer format.
		/// </summary>
		public string tRecBuffer
		{
			set
			{
				// A null value makes the first Substring in GetField throw, so every field is set
				// to empty instead of this setter failing.
				PrepGetField(value);
				// Fields must be read in number order because GetField walks the line one field
				// after another. The widths from tFieldLength decide where each field starts;
				// tFieldStartPosition is not consulted.
				for(short fldCount = 0; fldCount <= (tFieldCount - 1); fldCount++)
				{
					if(tFieldName(fldCount) != "VarPortion") { tSetFieldValue(fldCount, GetField(tFieldLength(fldCount))); }
					else if(tFieldName(fldCount) == "VarPortion") { tSetFieldValue(fldCount, GetField(-1)); }
				}
			}
			get
			{
				string _buildRec;
				_buildRec = string.Empty;
				PrepAddToRecord();
				for(short fldCount = 0; fldCount <= (tFieldCount - 1); fldCount++)
				{
					// The setters cap each value at its width, so after padding every field takes
					// exactly its width and the line comes to 184 characters.
					if(tFieldName(fldCount) != "VarPortion") { AddToRecord(tGetFieldValue(fldCount).PadRight(tFieldLength(fldCount)), -1); }
					else if(tFieldName(fldCount) == "VarPortion") { AddToRecord(tGetFieldValue(fldCount), -1); }
				}
				// Pads a short line up to 184 characters but never cuts a longer one.
				return(GetRecord(tFixedRecLen));
			}
		}


		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string Table
		{
			set
			{
				// A value longer than the width is cut, not trimmed, even with AutoTrimFields on,
				// so "A  " stored in Table becomes "A " with its trailing space. A null value
				// throws NullReferenceException here. Every field setter below follows this same
				// pattern with its own width.
				if(value.Length > 2)  { _table = value.Substring(0,2); }
				else { _table = GetAutoTrimmedField(value, 2); }
			}
			get
			{
				return( _table );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string KeyCode
		{
			set
			{
				if(value.Length > 20)  { _keyCode = value.Substring(0,20); }
				else { _keyCode = GetAutoTrimmedField(value, 20); }
			}
			get
			{
				return( _keyCode );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string Desc
		{
			set
			{
				if(value.Length > 30)  { _desc = value.Substring(0,30); }
				else { _desc = GetAutoTrimmedField(value, 30); }
			}
			get
			{
				return( _desc );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string MinHours
		{
			set
			{
				if(value.Length > 2)  { _minHours = value.Substring(0,2); }
				else { _minHours = GetAutoTrimmedField(value, 2); }
			}
			get
			{
				return( _minHours );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string PayDesignator
		{
			set
			{
				if(value.Length > 1)  { _payDesignator = value.Substring(0,1); }
				else { _payDesignator = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _payDesignator );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string PaidDetail
		{
			set
			{
				if(value.Length > 1)  { _paidDetail = value.Substring(0,1); }
				else { _paidDetail = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _paidDetail );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string Rate
		{
			set
			{
				if(value.Length > 9)  { _rate = value.Substring(0,9); }
				else { _rate = GetAutoTrimmedField(value, 9); }
			}
			get
			{
				return( _rate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string AddHourRate
		{
			set
			{
				if(value.Length > 6)  { _addHourRate = value.Substring(0,6); }
				else { _addHourRate = GetAutoTrimmedField(value, 6); }
			}
			get
			{
				return( _addHourRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string LedgerNum
		{
			set
			{
				if(value.Length > 20)  { _ledgerNum = value.Substring(0,20); }
				else { _ledgerNum = GetAutoTrimmedField(value, 20); }
			}
			get
			{
				return( _ledgerNum );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string ActiveInactive
		{
			set
			{
				if(value.Length > 1)  { _activeInactive = value.Substring(0,1); }
				else { _activeInactive = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _activeInactive );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string PayShowZeroValues
		{
			set
			{
				if(value.Length > 1)  { _payShowZeroValues = value.Substring(0,1); }
				else { _payShowZeroValues = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _payShowZeroValues );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string DetailBillRate
		{
			set
			{
				if(value.Length > 9)  { _detailBillRate = value.Substring(0,9); }
				else { _detailBillRate = GetAutoTrimmedField(value, 9); }
			}
			get
			{
				return( _detailBillRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string TrackDate
		{
			set
			{
				if(value.Length > 1)  { _trackDate = value.Substring(0,1); }
				else { _trackDate = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _trackDate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string MiscCostMethodPSH
		{
			set
			{
				if(value.Length > 1)  { _miscCostMethodPSH = value.Substring(0,1); }
				else { _miscCostMethodPSH = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _miscCostMethodPSH );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string MiscCostPercRate
		{
			set
			{
				if(value.Length > 5)  { _miscCostPercRate = value.Substring(0,5); }
				else { _miscCostPercRate = GetAutoTrimmedField(value, 5); }
			}
			get
			{
				return( _miscCostPercRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string AdminCostMethodPSH
		{
			set
			{
				if(value.Length > 1)  { _adminCostMethodPSH = value.Substring(0,1); }
				else { _adminCostMethodPSH = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _adminCostMethodPSH );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string AdminCostPercRate
		{
			set
			{
				if(value.Length > 5)  { _adminCostPercRate = value.Substring(0,5); }
				else { _adminCostPercRate = GetAutoTrimmedField(value, 5); }
			}
			get
			{
				return( _adminCostPercRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string PDDefaultRatePSH
		{
			set
			{
				if(value.Length > 1)  { _pDDefaultRatePSH = value.Substring(0,1); }
				else { _pDDefaultRatePSH = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _pDDefaultRatePSH );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string PDDefaultPercRate
		{
			set
			{
				if(value.Length > 5)  { _pDDefaultPercRate = value.Substring(0,5); }
				else { _pDDefaultPercRate = GetAutoTrimmedField(value, 5); }
			}
			get
			{
				return( _pDDefaultPercRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string CreatedDate
		{
			set
			{
				if(value.Length > 8)  { _createdDate = value.Substring(0,8); }
				else { _createdDate = GetAutoTrimmedField(value, 8); }
			}
			get
			{
				return( _createdDate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string CreatedTime
		{
			set
			{
				if(value.Length > 4)  { _createdTime = value.Substring(0,4); }
				else { _createdTime = GetAutoTrimmedField(value, 4); }
			}
			get
			{
				return( _createdTime );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string CreatedID
		{
			set
			{
				if(value.Length > 7)  { _createdID = value.Substring(0,7); }
				else { _createdID = GetAutoTrimmedField(value, 7); }
			}
			get
			{
				return( _createdID );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string ModifiedDate
		{
			set
			{
				if(value.Length > 8)  { _modifiedDate = value.Substring(0,8); }
				else { _modifiedDate = GetAutoTrimmedField(value, 8); }
			}
			get
			{
				return( _modifiedDate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string ModifiedTime
		{
			set
			{
				if(value.Length > 4)  { _modifiedTime = value.Substring(0,4); }
				else { _modifiedTime = GetAutoTrimmedField(value, 4); }
			}
			get
			{
				return( _modifiedTime );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string ModifiedID
		{
			set
			{
				if(value.Length > 7)  { _modifiedID = value.Substring(0,7); }
				else { _modifiedID = GetAutoTrimmedField(value, 7); }
			}
			get
			{
				return( _modifiedID );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string EquipmentLumpSumYN
		{
			set
			{
				if(value.Length > 1)  { _equipmentLumpSumYN = value.Substring(0,1); }
				else { _equipmentLumpSumYN = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _equipmentLumpSumYN );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string EquipmentRate
		{
			set
			{
				if(value.Length > 8)  { _equipmentRate = value.Substring(0,8); }
				else { _equipmentRate = GetAutoTrimmedField(value, 8); }
			}
			get
			{
				return( _equipmentRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string UseSecondPayRate
		{
			set
			{
				if(value.Length > 1)  { _useSecondPayRate = value.Substring(0,1); }
				else { _useSecondPayRate = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _useSecondPayRate );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string UseSecondMinusFirst
		{
			set
			{
				if(value.Length > 1)  { _useSecondMinusFirst = value.Substring(0,1); }
				else { _useSecondMinusFirst = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _useSecondMinusFirst );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string CruiserYN
		{
			set
			{
				if(value.Length > 1)  { _cruiserYN = value.Substring(0,1); }
				else { _cruiserYN = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _cruiserYN );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string RoundToFifteen
		{
			set
			{
				if(value.Length > 1)  { _roundToFifteen = value.Substring(0,1); }
				else { _roundToFifteen = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _roundToFifteen );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string PDDefaultPercRate2
		{
			set
			{
				if(value.Length > 1)  { _pDDefaultPercRate2 = value.Substring(0,1); }
				else { _pDDefaultPercRate2 = GetAutoTrimmedField(value, 1); }
			}
			get
			{
				return( _pDDefaultPercRate2 );
			}
		}
		
		/// <summary>
		/// Accessor to build or set field value (or default value).
		/// </summary>
		public string Filler
		{
			set
			{
				if(value.Length > 11)  { _filler = value.Substring(0,11); }
				else { _filler = GetAutoTrimmedField(value, 11); }
			}
			get
			{
				return( _filler );
			}
		}


		#endregion


		#region [Public Methods]

		/// <summary>
		/// Get a specific field name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			// Numbers outside 0 to 32 return an empty string.
			switch(fieldNumber)
			{
				case 0: return("Table");
				case 1: return("KeyCode");
				case 2: return("Desc");
				case 3: return("MinHours");
				case 4: return("PayDesignator");
				case 5: return("PaidDetail");
				case 6: return("Rate");
				case 7: return("AddHourRate");
				case 8: return("LedgerNum");
				case 9: return("ActiveInactive");
				case 10: return("PayShowZeroValues");
				case 11: return("DetailBillRate");
				case 12: return("TrackDate");
				case 13: return("MiscCostMethodPSH");
				case 14: return("MiscCostPercRate");
				case 15: return("AdminCostMethodPSH");
				case 16: return("AdminCostPercRate");
				case 17: return("PDDefaultRatePSH");
				case 18: return("PDDefaultPercRate");
				case 19: return("CreatedDate");
				case 20: return("CreatedTime");
				case 21: return("CreatedID");
				case 22: return("ModifiedDate");
				case 23: return("ModifiedTime");
				case 24: return("ModifiedID");
				case 25: return("EquipmentLumpSumYN");
				case 26: return("EquipmentRate");
				case 27: return("UseSecondPayRate");
				case 28: return("UseSecondMinusFirst");
				case 29: return("CruiserYN");
				case 30: return("RoundToFifteen");
				case 31: return("PDDefaultPercRate2");
				case 32: return("Filler");
				default: return(string.Empty);
			}
		}

		/// <summary>
		/// Get a specific field number by its name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// Matching is case-sensitive, and an unknown name returns -1.
			switch(fieldName)
			{
				case "Table": return(0);
				case "KeyCode": return(1);
				case "Desc": return(2);
				case "MinHours": return(3);
				case "PayDesignator": return(4);
				case "PaidDetail": return(5);
				case "Rate": return(6);
				case "AddHourRate": return(7);
				case "LedgerNum": return(8);
				case "ActiveInactive": return(9);
				case "PayShowZeroValues": return(10);
				case "DetailBillRate": return(11);
				case "TrackDate": return(12);
				case "MiscCostMethodPSH": return(13);
				case "MiscCostPercRate": return(14);
				case "AdminCostMethodPSH": return(15);
				case "AdminCostPercRate": return(16);
				case "PDDefaultRatePSH": return(17);
				case "PDDefaultPercRate": return(18);
				case "CreatedDate": return(19);
				case "CreatedTime": return(20);
				case "CreatedID": return(21);
				case "ModifiedDate": return(22);
				case "ModifiedTime": return(23);
				case "ModifiedID": return(24);
				case "EquipmentLumpSumYN": return(25);
				case "EquipmentRate": return(26);
				case "UseSecondPayRate": return(27);
				case "UseSecondMinusFirst": return(28);
				case "CruiserYN": return(29);
				case "RoundToFifteen": return(30);
				case "PDDefaultPercRate2": return(31);
				case "Filler": return(32);
				default: return(-1);
			}
		}

		/// <summary>
		/// Get a specific field's start position in the buffer.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Start positions are 0-based, and each equals the previous start plus the previous
			// length; for example, KeyCode at 2 = Table's 0 + 2. Unknown numbers return 0, the
			// same as Table.
			switch(fieldNumber)
			{
				case 0: return(0);
				case 1: return(2);
				case 2: return(22);
				case 3: return(52);
				case 4: return(54);
				case 5: return(55);
				case 6: return(56);
				case 7: return(65);
				case 8: return(71);
				case 9: return(91);
				case 10: return(92);
				case 11: return(93);
				case 12: return(102);
				case 13: return(103);
				case 14: return(104);
				case 15: return(109);
				case 16: return(110);
				case 17: return(115);
				case 18: return(116);
				case 19: return(121);
				case 20: return(129);
				case 21: return(133);
				case 22: return(140);
				case 23: return(148);
				case 24: return(152);
				case 25: return(159);
				case 26: return(160);
				case 27: return(168);
				case 28: return(169);
				case 29: return(170);
				case 30: return(171);
				case 31: return(172);
				case 32: return(173);
				default: return(0);
			}
		}

		/// <summary>
		/// Get a specific field's length.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// Unknown numbers return 0.
			switch(fieldNumber)
			{
				case 0: return(2);
				case 1: return(20);
				case 2: return(30);
				case 3: return(2);
				case 4: return(1);
				case 5: return(1);
				case 6: return(9);
				case 7: return(6);
				case 8: return(20);
				case 9: return(1);
				case 10: return(1);
				case 11: return(9);
				case 12: return(1);
				case 13: return(1);
				case 14: return(5);
				case 15: return(1);
				case 16: return(5);
				case 17: return(1);
				case 18: return(5);
				case 19: return(8);
				case 20: return(4);
				case 21: return(7);
				case 22: return(8);
				case 23: return(4);
				case 24: return(7);
				case 25: return(1);
				case 26: return(8);
				case 27: return(1);
				case 28: return(1);
				case 29: return(1);
				case 30: return(1);
				case 31: return(1);
				case 32: return(11);
				default: return(0);
			}
		}

		/// <summary>
		/// Get a specific field's value.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			// Numbers outside 0 to 32 return an empty string rather than throwing.
			switch(fieldNumber)
			{
				case 0: return(Table);
				case 1: return(KeyCode);
				case 2: return(Desc);
				case 3: return(MinHours);
				case 4: return(PayDesignator);
				case 5: return(PaidDetail);
				case 6: return(Rate);
				case 7: return(AddHourRate);
				case 8: return(LedgerNum);
				case 9: return(ActiveInactive);
				case 10: return(PayShowZeroValues);
				case 11: return(DetailBillRate);
				case 12: return(TrackDate);
				case 13: return(MiscCostMethodPSH);
				case 14: return(MiscCostPercRate);
				case 15: return(AdminCostMethodPSH);
				case 16: return(AdminCostPercRate);
				case 17: return(PDDefaultRatePSH);
				case 18: return(PDDefaultPercRate);
				case 19: return(CreatedDate);
				case 20: return(CreatedTime);
				case 21: return(CreatedID);
				case 22: return(ModifiedDate);
				case 23: return(ModifiedTime);
				case 24: return(ModifiedID);
				case 25: return(EquipmentLumpSumYN);
				case 26: return(EquipmentRate);
				case 27: return(UseSecondPayRate);
				case 28: return(UseSecondMinusFirst);
				case 29: return(CruiserYN);
				case 30: return(RoundToFifteen);
				case 31: return(PDDefaultPercRate2);
				case 32: return(Filler);
				default: return(string.Empty);
			}
		}
		
		/// <summary>
		/// Set a specific field's value.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0 to 32 are ignored without error.
			switch(fieldNumber)
			{
				case 0: Table = fieldValue; break;
				case 1: KeyCode = fieldValue; break;
				case 2: Desc = fieldValue; break;
				case 3: MinHours = fieldValue; break;
				case 4: PayDesignator = fieldValue; break;
				case 5: PaidDetail = fieldValue; break;
				case 6: Rate = fieldValue; break;
				case 7: AddHourRate = fieldValue; break;
				case 8: LedgerNum = fieldValue; break;
				case 9: ActiveInactive = fieldValue; break;
				case 10: PayShowZeroValues = fieldValue; break;
				case 11: DetailBillRate = fieldValue; break;
				case 12: TrackDate = fieldValue; break;
				case 13: MiscCostMethodPSH = fieldValue; break;
				case 14: MiscCostPercRate = fieldValue; break;
				case 15: AdminCostMethodPSH = fieldValue; break;
				case 16: AdminCostPercRate = fieldValue; break;
				case 17: PDDefaultRatePSH = fieldValue; break;
				case 18: PDDefaultPercRate = fieldValue; break;
				case 19: CreatedDate = fieldValue; break;
				case 20: CreatedTime = fieldValue; break;
				case 21: CreatedID = fieldValue; break;
				case 22: ModifiedDate = fieldValue; break;
				case 23: ModifiedTime = fieldValue; break;
				case 24: ModifiedID = fieldValue; break;
				case 25: EquipmentLumpSumYN = fieldValue; break;
				case 26: EquipmentRate = fieldValue; break;
				case 27: UseSecondPayRate = fieldValue; break;
				case 28: UseSecondMinusFirst = fieldValue; break;
				case 29: CruiserYN = fieldValue; break;
				case 30: RoundToFifteen = fieldValue; break;
				case 31: PDDefaultPercRate2 = fieldValue; break;
				case 32: Filler = fieldValue; break;
			}
		}
		
		/// <summary>
		/// Initialize or clear out all fields in this record object.
		/// </summary>
		public void tClearRec()
		{
			for(short fldCount = 0; fldCount <= (tFieldCount - 1); fldCount++)
			{
				// With AutoTrimFields off this leaves each field as spaces of its own width; with
				// it on, each field becomes an empty string.
				tSetFieldValue(fldCount, string.Empty);
			}
		}

		/// <summary>
		/// Clones or makes a copy of the given object (with right type) or all empty fields otherwise.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the simple type name is compared. A same-named type from another
					// namespace passes this test; GetValue then throws because the target has the
					// wrong type, and the catch clears this record.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copies through the source's buffer text, so this object's own
						// AutoTrimFields decides how the values are stored. The source's trimming
						// setting is not copied.
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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


		#region [Private Methods]

		/* Methods used by Split/Concatenation functions */

		/// <summary>
		/// Get the given field, auto or manually trimmed.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes leading as well as trailing spaces. Without auto-trim, a shorter value
			// (including an empty one) is padded to the full width, so stored values are then
			// always exactly that width.
			if(_autoTrimFields) { return(fieldValue.Trim()); }
			else { return(fieldValue.PadRight(fieldLength)); }
		}
		
		
		/* Methods used by RecordConvertFunctions: add***, get***, and prep** */

		/// <summary>
		/// Internal method to reinitialize entire record buffer.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// Internal method to add a field if field length specified else append on whole field.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// A zero or negative length appends the text unchanged.
			if(fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}
		
		/// <summary>
		/// Internal method to prepare and reset the record buffer to split.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Positions here are 1-based; a value of 0 or below means the line is used up.
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Internal method to get a specific field value or rest of record if length not specified.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string _getField = string.Empty;
			
			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// _nextStartField is 1-based, hence the minus one. If the line is too
						// short for the whole field, Substring throws and the catch returns empty,
						// so a partial field is dropped rather than kept. A 100-character line
						// fills fields 0 to 10, while DetailBillRate (start 93, width 9) and every
						// field after it become empty.
						_getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Stepping past the end marks the line as used up. With a 184-character
						// line, _nextStartField becomes 185 after Filler and is set to -1.
						if(_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
					}
					else
					{
						// A read with no length takes the rest of the line and ends the split.
						_getField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Once a read fails, every later GetField call returns empty, because
				// _nextStartField stays below 1 until PrepGetField is called again.
				_nextStartField = -1;
				return(string.Empty);
			}
			return(_getField);
		}
		
		/// <summary>
		/// Internal method to get record, ensuring at least smallest length.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string _getRecord = string.Empty;

			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0) { _getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
				else { _getRecord = _recordToBuild; }
			}
			else
			{
				_getRecord = _recordToBuild;
			}
			
			return(_getRecord);
		}
		
		#endregion
	}//eoc
}//eons
