/*
 * Holds one 534-character fixed-width record of 38 text fields as separate string properties and
 * converts between the two forms. Reading tRecBuffer walks field numbers 0 to 37, pads each value
 * to its width and concatenates them. Writing tRecBuffer slices the string in the same order with
 * a moving cursor and hands each piece to the matching property setter. Each setter cuts values to
 * the field width, then either pads them or, when AutoTrimFields is on, trims them. The numbered
 * lookup methods tie field numbers to names, widths and property access, and tClearRec and tClone
 * both work through those setters or through the buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The layout lives in several parallel switches keyed by field number: name, start, length,
	/// get and set. A field that is added or moved must change all of them together, along with its
	/// property, _fieldCount and _fixedRecordLength.
	/// </summary>
	[Serializable]
	public class FEqCntrl : IDisposable, IZalveroCommonObject
	{
		#region Common Code (IZalveroCommonObject)

		private bool _disposed;

		/// <summary>
		/// Equals the start of the last field plus its length (528 + 6). It is the minimum length
		/// the tRecBuffer getter pads the built record to.
		/// </summary>
		private short _fixedRecordLength = 534;
		/// <summary>
		/// Matches field numbers 0 to 37, which every switch below handles. tClearRec and both
		/// tRecBuffer loops iterate up to this count.
		/// </summary>
		private int _fieldCount = 38;

		public FEqCntrl()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing argument is not consulted; both paths only mark the instance as disposed.
		/// No member checks _disposed, so the properties keep working after Dispose.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#region Common Methods Code


		public int tFieldCount
		{
			get { return _fieldCount; }
		}


		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}


		/// <summary>
		/// Returns the property name for a field number, or an empty string for any number outside
		/// 0 to 37. tRecBuffer compares these names to decide how each field is packed.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "EquipCategory";
				case 1:
					return "EquipID";
				case 2:
					return "Manufacturer";
				case 3:
					return "Model";
				case 4:
					return "SerialNum";
				case 5:
					return "ManufacturedDate";
				case 6:
					return "VendorName";
				case 7:
					return "PurchaseDate";
				case 8:
					return "PurchasePrice";
				case 9:
					return "InServiceDate";
				case 10:
					return "CurrentValue";
				case 11:
					return "InspDateLast";
				case 12:
					return "InspDateNext";
				case 13:
					return "TestDateLast";
				case 14:
					return "TestDateNext";
				case 15:
					return "InvRepairDateLast";
				case 16:
					return "InvRepairDateNext";
				case 17:
					return "OOServiceDate";
				case 18:
					return "EquipmentType1";
				case 19:
					return "EquipmentType2";
				case 20:
					return "EquipmentType3";
				case 21:
					return "Feature1";
				case 22:
					return "Feature2";
				case 23:
					return "Feature3";
				case 24:
					return "AssignedToID";
				case 25:
					return "AssignedToStation";
				case 26:
					return "AssignedToUnit";
				case 27:
					return "ActiveOnlyAI";
				case 28:
					return "Comments1";
				case 29:
					return "DeptState";
				case 30:
					return "DeptFDID";
				case 31:
					return "CreatedDate";
				case 32:
					return "CreatedTime";
				case 33:
					return "CreatedID";
				case 34:
					return "ModifiedDate";
				case 35:
					return "ModifiedTime";
				case 36:
					return "ModifiedID";
				case 37:
					return "Filler";
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Inverse of tFieldName, using an exact, case-sensitive match. "SerialNum" gives 4, while
		/// "serialnum", an unknown name or null all give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "EquipCategory":
					return 0;
				case "EquipID":
					return 1;
				case "Manufacturer":
					return 2;
				case "Model":
					return 3;
				case "SerialNum":
					return 4;
				case "ManufacturedDate":
					return 5;
				case "VendorName":
					return 6;
				case "PurchaseDate":
					return 7;
				case "PurchasePrice":
					return 8;
				case "InServiceDate":
					return 9;
				case "CurrentValue":
					return 10;
				case "InspDateLast":
					return 11;
				case "InspDateNext":
					return 12;
				case "TestDateLast":
					return 13;
				case "TestDateNext":
					return 14;
				case "InvRepairDateLast":
					return 15;
				case "InvRepairDateNext":
					return 16;
				case "OOServiceDate":
					return 17;
				case "EquipmentType1":
					return 18;
				case "EquipmentType2":
					return 19;
				case "EquipmentType3":
					return 20;
				case "Feature1":
					return 21;
				case "Feature2":
					return 22;
				case "Feature3":
					return 23;
				case "AssignedToID":
					return 24;
				case "AssignedToStation":
					return 25;
				case "AssignedToUnit":
					return 26;
				case "ActiveOnlyAI":
					return 27;
				case "Comments1":
					return 28;
				case "DeptState":
					return 29;
				case "DeptFDID":
					return 30;
				case "CreatedDate":
					return 31;
				case "CreatedTime":
					return 32;
				case "CreatedID":
					return 33;
				case "ModifiedDate":
					return 34;
				case "ModifiedTime":
					return 35;
				case "ModifiedID":
					return 36;
				case "Filler":
					return 37;
				default:
					return -1;
			}
		}


		/// <summary>
		/// Gives the zero-based offset of a field inside tRecBuffer. Each start is the previous
		/// start plus the previous length; for example, Model starts at 72 = 12 + 60. The
		/// tRecBuffer code does not call this method; it depends on fields being read and written
		/// in number order. Out-of-range numbers return 0, the same value as field 0.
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
					return 12;
				case 3:
					return 72;
				case 4:
					return 132;
				case 5:
					return 192;
				case 6:
					return 200;
				case 7:
					return 260;
				case 8:
					return 268;
				case 9:
					return 278;
				case 10:
					return 286;
				case 11:
					return 296;
				case 12:
					return 304;
				case 13:
					return 312;
				case 14:
					return 320;
				case 15:
					return 328;
				case 16:
					return 336;
				case 17:
					return 344;
				case 18:
					return 352;
				case 19:
					return 355;
				case 20:
					return 358;
				case 21:
					return 361;
				case 22:
					return 369;
				case 23:
					return 377;
				case 24:
					return 402;
				case 25:
					return 409;
				case 26:
					return 415;
				case 27:
					return 422;
				case 28:
					return 423;
				case 29:
					return 483;
				case 30:
					return 485;
				case 31:
					return 490;
				case 32:
					return 498;
				case 33:
					return 502;
				case 34:
					return 509;
				case 35:
					return 517;
				case 36:
					return 521;
				case 37:
					return 528;
				default:
					return 0;
			}
		}


		/// <summary>
		/// Gives the width of each field in characters; the widths sum to 534. Out-of-range numbers
		/// yield 0, and a length of 0 passed to GetField would read the whole remainder of the
		/// record.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 10;
				case 2:
					return 60;
				case 3:
					return 60;
				case 4:
					return 60;
				case 5:
					return 8;
				case 6:
					return 60;
				case 7:
					return 8;
				case 8:
					return 10;
				case 9:
					return 8;
				case 10:
					return 10;
				case 11:
					return 8;
				case 12:
					return 8;
				case 13:
					return 8;
				case 14:
					return 8;
				case 15:
					return 8;
				case 16:
					return 8;
				case 17:
					return 8;
				case 18:
					return 3;
				case 19:
					return 3;
				case 20:
					return 3;
				case 21:
					return 8;
				case 22:
					return 8;
				case 23:
					return 25;
				case 24:
					return 7;
				case 25:
					return 6;
				case 26:
					return 7;
				case 27:
					return 1;
				case 28:
					return 60;
				case 29:
					return 2;
				case 30:
					return 5;
				case 31:
					return 8;
				case 32:
					return 4;
				case 33:
					return 7;
				case 34:
					return 8;
				case 35:
					return 4;
				case 36:
					return 7;
				case 37:
					return 6;
				default:
					return 0;
			}
		}


		/// <summary>
		/// Returns the property for a field number, or an empty string for an unknown number.
		/// Values are returned as the setter stored them: padded to width unless AutoTrimFields was
		/// on when they were set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return EquipCategory;
				case 1:
					return EquipID;
				case 2:
					return Manufacturer;
				case 3:
					return Model;
				case 4:
					return SerialNum;
				case 5:
					return ManufacturedDate;
				case 6:
					return VendorName;
				case 7:
					return PurchaseDate;
				case 8:
					return PurchasePrice;
				case 9:
					return InServiceDate;
				case 10:
					return CurrentValue;
				case 11:
					return InspDateLast;
				case 12:
					return InspDateNext;
				case 13:
					return TestDateLast;
				case 14:
					return TestDateNext;
				case 15:
					return InvRepairDateLast;
				case 16:
					return InvRepairDateNext;
				case 17:
					return OOServiceDate;
				case 18:
					return EquipmentType1;
				case 19:
					return EquipmentType2;
				case 20:
					return EquipmentType3;
				case 21:
					return Feature1;
				case 22:
					return Feature2;
				case 23:
					return Feature3;
				case 24:
					return AssignedToID;
				case 25:
					return AssignedToStation;
				case 26:
					return AssignedToUnit;
				case 27:
					return ActiveOnlyAI;
				case 28:
					return Comments1;
				case 29:
					return DeptState;
				case 30:
					return DeptFDID;
				case 31:
					return CreatedDate;
				case 32:
					return CreatedTime;
				case 33:
					return CreatedID;
				case 34:
					return ModifiedDate;
				case 35:
					return ModifiedTime;
				case 36:
					return ModifiedID;
				case 37:
					return Filler;
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Writes through the property setter, so truncation, padding and trimming all apply. An
		/// unknown field number is silently ignored. A null fieldValue throws from the setter's
		/// Length check.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					EquipCategory = fieldValue;
					break;
				case 1:
					EquipID = fieldValue;
					break;
				case 2:
					Manufacturer = fieldValue;
					break;
				case 3:
					Model = fieldValue;
					break;
				case 4:
					SerialNum = fieldValue;
					break;
				case 5:
					ManufacturedDate = fieldValue;
					break;
				case 6:
					VendorName = fieldValue;
					break;
				case 7:
					PurchaseDate = fieldValue;
					break;
				case 8:
					PurchasePrice = fieldValue;
					break;
				case 9:
					InServiceDate = fieldValue;
					break;
				case 10:
					CurrentValue = fieldValue;
					break;
				case 11:
					InspDateLast = fieldValue;
					break;
				case 12:
					InspDateNext = fieldValue;
					break;
				case 13:
					TestDateLast = fieldValue;
					break;
				case 14:
					TestDateNext = fieldValue;
					break;
				case 15:
					InvRepairDateLast = fieldValue;
					break;
				case 16:
					InvRepairDateNext = fieldValue;
					break;
				case 17:
					OOServiceDate = fieldValue;
					break;
				case 18:
					EquipmentType1 = fieldValue;
					break;
				case 19:
					EquipmentType2 = fieldValue;
					break;
				case 20:
					EquipmentType3 = fieldValue;
					break;
				case 21:
					Feature1 = fieldValue;
					break;
				case 22:
					Feature2 = fieldValue;
					break;
				case 23:
					Feature3 = fieldValue;
					break;
				case 24:
					AssignedToID = fieldValue;
					break;
				case 25:
					AssignedToStation = fieldValue;
					break;
				case 26:
					AssignedToUnit = fieldValue;
					break;
				case 27:
					ActiveOnlyAI = fieldValue;
					break;
				case 28:
					Comments1 = fieldValue;
					break;
				case 29:
					DeptState = fieldValue;
					break;
				case 30:
					DeptFDID = fieldValue;
					break;
				case 31:
					CreatedDate = fieldValue;
					break;
				case 32:
					CreatedTime = fieldValue;
					break;
				case 33:
					CreatedID = fieldValue;
					break;
				case 34:
					ModifiedDate = fieldValue;
					break;
				case 35:
					ModifiedTime = fieldValue;
					break;
				case 36:
					ModifiedID = fieldValue;
					break;
				case 37:
					Filler = fieldValue;
					break;
			}
		}


		/// <summary>
		/// With AutoTrimFields off, every field becomes spaces of its own width, so tRecBuffer then
		/// yields 534 spaces. With it on, every field becomes an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short I = 0; I < tFieldCount; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}


		/// <summary>
		/// Copies another record by round-tripping its tRecBuffer string into this one, so the copy
		/// is parsed under this instance's AutoTrimFields setting, not the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are compared by simple Name only, ignoring namespace. A different type
					// with the same simple name passes this check, but then GetValue throws, and
					// the catch below turns that into an empty record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty buffer clears every field through the tRecBuffer
						// setter. A null or mismatched source therefore overwrites the previous
						// contents rather than leaving them in place.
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
				// Any exception raised while reading the source also ends with an empty record.
				this.tRecBuffer = string.Empty;
			}
		}


		#endregion

		#endregion


		#region AutoTrim Code

		/// <summary>
		/// Selects the mode GetAutoTrimmedField uses for every setter. False, the default, pads
		/// each value to its width; true stores each value trimmed.
		/// </summary>
		private bool _autoTrimFields;
		public bool AutoTrimFields
		{ 
			get { return _autoTrimFields; }
			set 
			{
				_autoTrimFields = value;
				// Re-parses the current record so stored values adopt the new mode. The getter
				// packs the fields padded to width; the setter then splits them and runs each
				// through its property setter, which now trims or pads. The flag must be assigned
				// first, or the re-parse would still use the old mode. Example: an EquipID stored
				// as "AB" plus eight spaces becomes "AB" when trimming is switched on.
				tRecBuffer = this.tRecBuffer; 
			} 
		}
		

		/// <summary>
		/// Backing fields start as empty strings rather than padded ones, so a fresh instance
		/// returns "" from each property until it is set or parsed. tRecBuffer still pads them to
		/// width when it builds the record.
		/// </summary>
		private string _equipCategory = string.Empty;
		public string EquipCategory
		{ 
			get { return _equipCategory; }
			set 
			{ 
				// A value longer than the width is cut to its leading characters and is not
				// trimmed: "  AB" becomes "  ". A value of equal or shorter length goes through
				// GetAutoTrimmedField, so "A" becomes "A " with trimming off and "A" with it on.
				// Every property below follows this pattern, using the same width tFieldLength
				// gives for it.
				if (value.Length > 2) {
					this._equipCategory = value.Substring(0,2);
				} else {
					this._equipCategory = GetAutoTrimmedField(value, 2);
				}
			} 
		}
		

		private string _equipID = string.Empty;
		public string EquipID
		{ 
			get { return _equipID; }
			set 
			{ 
				if (value.Length > 10) {
					this._equipID = value.Substring(0,10);
				} else {
					this._equipID = GetAutoTrimmedField(value, 10);
				}
			} 
		}
		

		private string _manufacturer = string.Empty;
		public string Manufacturer
		{ 
			get { return _manufacturer; }
			set 
			{ 
				if (value.Length > 60) {
					this._manufacturer = value.Substring(0,60);
				} else {
					this._manufacturer = GetAutoTrimmedField(value, 60);
				}
			} 
		}
		

		private string _model = string.Empty;
		public string Model
		{ 
			get { return _model; }
			set 
			{ 
				if (value.Length > 60) {
					this._model = value.Substring(0,60);
				} else {
					this._model = GetAutoTrimmedField(value, 60);
				}
			} 
		}
		

		private string _serialNum = string.Empty;
		public string SerialNum
		{ 
			get { return _serialNum; }
			set 
			{ 
				if (value.Length > 60) {
					this._serialNum = value.Substring(0,60);
				} else {
					this._serialNum = GetAutoTrimmedField(value, 60);
				}
			} 
		}
		

		private string _manufacturedDate = string.Empty;
		public string ManufacturedDate
		{ 
			get { return _manufacturedDate; }
			set 
			{ 
				if (value.Length > 8) {
					this._manufacturedDate = value.Substring(0,8);
				} else {
					this._manufacturedDate = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _vendorName = string.Empty;
		public string VendorName
		{ 
			get { return _vendorName; }
			set 
			{ 
				if (value.Length > 60) {
					this._vendorName = value.Substring(0,60);
				} else {
					this._vendorName = GetAutoTrimmedField(value, 60);
				}
			} 
		}
		

		private string _purchaseDate = string.Empty;
		public string PurchaseDate
		{ 
			get { return _purchaseDate; }
			set 
			{ 
				if (value.Length > 8) {
					this._purchaseDate = value.Substring(0,8);
				} else {
					this._purchaseDate = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _purchasePrice = string.Empty;
		public string PurchasePrice
		{ 
			get { return _purchasePrice; }
			set 
			{ 
				if (value.Length > 10) {
					this._purchasePrice = value.Substring(0,10);
				} else {
					this._purchasePrice = GetAutoTrimmedField(value, 10);
				}
			} 
		}
		

		private string _inServiceDate = string.Empty;
		public string InServiceDate
		{ 
			get { return _inServiceDate; }
			set 
			{ 
				if (value.Length > 8) {
					this._inServiceDate = value.Substring(0,8);
				} else {
					this._inServiceDate = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _currentValue = string.Empty;
		public string CurrentValue
		{ 
			get { return _currentValue; }
			set 
			{ 
				if (value.Length > 10) {
					this._currentValue = value.Substring(0,10);
				} else {
					this._currentValue = GetAutoTrimmedField(value, 10);
				}
			} 
		}
		

		private string _inspDateLast = string.Empty;
		public string InspDateLast
		{ 
			get { return _inspDateLast; }
			set 
			{ 
				if (value.Length > 8) {
					this._inspDateLast = value.Substring(0,8);
				} else {
					this._inspDateLast = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _inspDateNext = string.Empty;
		public string InspDateNext
		{ 
			get { return _inspDateNext; }
			set 
			{ 
				if (value.Length > 8) {
					this._inspDateNext = value.Substring(0,8);
				} else {
					this._inspDateNext = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _testDateLast = string.Empty;
		public string TestDateLast
		{ 
			get { return _testDateLast; }
			set 
			{ 
				if (value.Length > 8) {
					this._testDateLast = value.Substring(0,8);
				} else {
					this._testDateLast = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _testDateNext = string.Empty;
		public string TestDateNext
		{ 
			get { return _testDateNext; }
			set 
			{ 
				if (value.Length > 8) {
					this._testDateNext = value.Substring(0,8);
				} else {
					this._testDateNext = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _invRepairDateLast = string.Empty;
		public string InvRepairDateLast
		{ 
			get { return _invRepairDateLast; }
			set 
			{ 
				if (value.Length > 8) {
					this._invRepairDateLast = value.Substring(0,8);
				} else {
					this._invRepairDateLast = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _invRepairDateNext = string.Empty;
		public string InvRepairDateNext
		{ 
			get { return _invRepairDateNext; }
			set 
			{ 
				if (value.Length > 8) {
					this._invRepairDateNext = value.Substring(0,8);
				} else {
					this._invRepairDateNext = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _oOServiceDate = string.Empty;
		public string OOServiceDate
		{ 
			get { return _oOServiceDate; }
			set 
			{ 
				if (value.Length > 8) {
					this._oOServiceDate = value.Substring(0,8);
				} else {
					this._oOServiceDate = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _equipmentType1 = string.Empty;
		public string EquipmentType1
		{ 
			get { return _equipmentType1; }
			set 
			{ 
				if (value.Length > 3) {
					this._equipmentType1 = value.Substring(0,3);
				} else {
					this._equipmentType1 = GetAutoTrimmedField(value, 3);
				}
			} 
		}
		

		private string _equipmentType2 = string.Empty;
		public string EquipmentType2
		{ 
			get { return _equipmentType2; }
			set 
			{ 
				if (value.Length > 3) {
					this._equipmentType2 = value.Substring(0,3);
				} else {
					this._equipmentType2 = GetAutoTrimmedField(value, 3);
				}
			} 
		}
		

		private string _equipmentType3 = string.Empty;
		public string EquipmentType3
		{ 
			get { return _equipmentType3; }
			set 
			{ 
				if (value.Length > 3) {
					this._equipmentType3 = value.Substring(0,3);
				} else {
					this._equipmentType3 = GetAutoTrimmedField(value, 3);
				}
			} 
		}
		

		private string _feature1 = string.Empty;
		public string Feature1
		{ 
			get { return _feature1; }
			set 
			{ 
				if (value.Length > 8) {
					this._feature1 = value.Substring(0,8);
				} else {
					this._feature1 = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _feature2 = string.Empty;
		public string Feature2
		{ 
			get { return _feature2; }
			set 
			{ 
				if (value.Length > 8) {
					this._feature2 = value.Substring(0,8);
				} else {
					this._feature2 = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _feature3 = string.Empty;
		public string Feature3
		{ 
			get { return _feature3; }
			set 
			{ 
				// This field's width is 25, unlike Feature1 and Feature2 at 8, so a value of up to
				// 25 characters survives here.
				if (value.Length > 25) {
					this._feature3 = value.Substring(0,25);
				} else {
					this._feature3 = GetAutoTrimmedField(value, 25);
				}
			} 
		}
		

		private string _assignedToID = string.Empty;
		public string AssignedToID
		{ 
			get { return _assignedToID; }
			set 
			{ 
				if (value.Length > 7) {
					this._assignedToID = value.Substring(0,7);
				} else {
					this._assignedToID = GetAutoTrimmedField(value, 7);
				}
			} 
		}
		

		private string _assignedToStation = string.Empty;
		public string AssignedToStation
		{ 
			get { return _assignedToStation; }
			set 
			{ 
				if (value.Length > 6) {
					this._assignedToStation = value.Substring(0,6);
				} else {
					this._assignedToStation = GetAutoTrimmedField(value, 6);
				}
			} 
		}
		

		private string _assignedToUnit = string.Empty;
		public string AssignedToUnit
		{ 
			get { return _assignedToUnit; }
			set 
			{ 
				if (value.Length > 7) {
					this._assignedToUnit = value.Substring(0,7);
				} else {
					this._assignedToUnit = GetAutoTrimmedField(value, 7);
				}
			} 
		}
		

		private string _activeOnlyAI = string.Empty;
		public string ActiveOnlyAI
		{ 
			get { return _activeOnlyAI; }
			set 
			{ 
				// The width is 1, so any longer value keeps only its first character.
				if (value.Length > 1) {
					this._activeOnlyAI = value.Substring(0,1);
				} else {
					this._activeOnlyAI = GetAutoTrimmedField(value, 1);
				}
			} 
		}
		

		private string _comments1 = string.Empty;
		public string Comments1
		{ 
			get { return _comments1; }
			set 
			{ 
				if (value.Length > 60) {
					this._comments1 = value.Substring(0,60);
				} else {
					this._comments1 = GetAutoTrimmedField(value, 60);
				}
			} 
		}
		

		private string _deptState = string.Empty;
		public string DeptState
		{ 
			get { return _deptState; }
			set 
			{ 
				if (value.Length > 2) {
					this._deptState = value.Substring(0,2);
				} else {
					this._deptState = GetAutoTrimmedField(value, 2);
				}
			} 
		}
		

		private string _deptFDID = string.Empty;
		public string DeptFDID
		{ 
			get { return _deptFDID; }
			set 
			{ 
				if (value.Length > 5) {
					this._deptFDID = value.Substring(0,5);
				} else {
					this._deptFDID = GetAutoTrimmedField(value, 5);
				}
			} 
		}
		

		private string _createdDate = string.Empty;
		public string CreatedDate
		{ 
			get { return _createdDate; }
			set 
			{ 
				if (value.Length > 8) {
					this._createdDate = value.Substring(0,8);
				} else {
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _createdTime = string.Empty;
		public string CreatedTime
		{ 
			get { return _createdTime; }
			set 
			{ 
				if (value.Length > 4) {
					this._createdTime = value.Substring(0,4);
				} else {
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			} 
		}
		

		private string _createdID = string.Empty;
		public string CreatedID
		{ 
			get { return _createdID; }
			set 
			{ 
				if (value.Length > 7) {
					this._createdID = value.Substring(0,7);
				} else {
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			} 
		}
		

		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{ 
			get { return _modifiedDate; }
			set 
			{ 
				if (value.Length > 8) {
					this._modifiedDate = value.Substring(0,8);
				} else {
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			} 
		}
		

		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{ 
			get { return _modifiedTime; }
			set 
			{ 
				if (value.Length > 4) {
					this._modifiedTime = value.Substring(0,4);
				} else {
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			} 
		}
		

		private string _modifiedID = string.Empty;
		public string ModifiedID
		{ 
			get { return _modifiedID; }
			set 
			{ 
				if (value.Length > 7) {
					this._modifiedID = value.Substring(0,7);
				} else {
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			} 
		}
		

		private string _filler = string.Empty;
		public string Filler
		{ 
			get { return _filler; }
			set 
			{ 
				// This is the last field; it occupies offsets 528 to 533 and ends the
				// 534-character record.
				if (value.Length > 6) {
					this._filler = value.Substring(0,6);
				} else {
					this._filler = GetAutoTrimmedField(value, 6);
				}
			} 
		}
		

		/// <summary>
		/// Setters call this only with values no longer than fieldLength, so PadRight yields
		/// exactly fieldLength characters. Trim strips whitespace from both ends; with trimming on,
		/// "  AB " in a 10-wide field is stored as "AB".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}


		/// <summary>
		/// This is the parse state for the tRecBuffer setter: the string being split, and the
		/// 1-based position of the next unread character. The position becomes -1 once the end is
		/// reached or a read fails.
		/// </summary>
		string _recordToSplit;
		short _nextStartField;

		public string tRecBuffer
		{ 
			get 
			{ 
				var nlDataStream = String.Empty;
				// Resets the shared build buffer; without this, a second read of tRecBuffer would
				// append to the previous record.
				PrepAddToRecord(); 
				for (short I = 0; I <= tFieldCount - 1; I++) 
				{ 
					// No field in this class is named "VarPortion", so every field takes this
					// branch and is padded to its width. The other branch would append the value
					// without padding.
					if (tFieldName(I) != "VarPortion") 
					{ 
						// Padding happens here, so -1 tells AddToRecord to append the value
						// unchanged. PadRight never shortens a value, but the setters keep values
						// within width, so each field adds exactly its width.
						AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1); 
					} 
					else if (tFieldName(I) == "VarPortion") 
					{ 
						AddToRecord(tGetFieldValue(I), -1); 
					} 
				} 
				// Pads the concatenation to at least 534 characters; it is already 534 characters
				// when every field is within width.
				return GetRecord(tFixedRecLen); 
			} 
			set
			{
				// Starts the cursor at position 1 of value. A null value makes the first Substring
				// call fail inside GetField, which leaves every field empty before the setters pad
				// or trim them.
				PrepGetField(value); 
				for (short I = 0; I <= tFieldCount - 1; I++) 
				{ 
					if (tFieldName(I) != "VarPortion") 
					{ 
						// Fields are consumed strictly in number order, each taking the next
						// tFieldLength(I) characters. Take a 100-character input: fields 0 to 2
						// read offsets 0 to 71, but Model needs 72 to 131 and fails. Model and
						// every later field then become empty, and offsets 72 to 99 are dropped.
						// Characters past offset 533 are ignored.
						tSetFieldValue(I, GetField(tFieldLength(I))); 
					} 
					else if (tFieldName(I) == "VarPortion") 
					{ 
						tSetFieldValue(I, GetField(-1)); 
					}
				} 
			}
		}
		

		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs. Because this is instance state,
		/// only one build can be in progress per object.
		/// </summary>
		string _recordToBuild;

		void PrepAddToRecord()
		{
			this._recordToBuild = "";
		}


		/// <summary>
		/// A positive fieldLength pads the field but never truncates it; zero or a negative length
		/// appends the field unchanged.
		/// </summary>
		void AddToRecord (string field, short fieldLength)
		{  
			if (fieldLength > 0) { 
				this._recordToBuild += field.PadRight(fieldLength);
			} else {
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// The cursor is 1-based, which is why GetField subtracts 1 before using it as a Substring
		/// index.
		/// </summary>
		void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}


		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or returns the rest of
		/// the string when fieldLength is zero or negative. Once the cursor is -1, every call
		/// returns an empty string.
		/// </summary>
		string GetField(short fieldLength)
		{
			var nlResult = String.Empty;

			try {
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						nlResult = this._recordToSplit.Substring(this._nextStartField- 1, fieldLength);
						this._nextStartField += fieldLength;
						// Reading exactly to the end also stops the cursor. For a 534-character
						// record, the last field moves the cursor from 529 to 535, which exceeds
						// the length of 534.
						if (this._nextStartField > this._recordToSplit.Length) {
							this._nextStartField = -1;
						}
					}
					else
					{
						nlResult = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			} catch {
				// A read past the end throws from Substring. The partial remainder is discarded
				// rather than returned, and the cursor is stopped so that every later field comes
				// back empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return nlResult;
		}


		/// <summary>
		/// Pads a short build up to smallestLength but never cuts a longer one, and returns the
		/// build unchanged when smallestLength is zero or less. Example: a 500-character build is
		/// returned with 34 trailing spaces, making 534 characters.
		/// </summary>
		string GetRecord(short smallestLength)
		{
			var nlReturnString = string.Empty;
			string nlSmallestLeft;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					nlSmallestLeft = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					nlSmallestLeft = this._recordToBuild;
				}
				nlReturnString = nlSmallestLeft;
			}
			else
			{
				nlReturnString = this._recordToBuild;
			}
			return nlReturnString;
		}

		#endregion
	}
}
