using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	
	// *************************************************************************
	//  <N5_7b> Haz Mat Data Record (B)
	//  Source: 5-7: HAZMAT (from agency.dat file)>
	//  Record name in pseudo code: N5_7b
	//  Next Record Type(s) in pseudo code: N5_7c
	//  Length: 368
	// *************************************************************************
	[Serializable()]
	public class N5_7b : IDisposable, IZalveroCommonObject
	{
		// Internal variables
		private bool _disposed;
		private bool _autoTrimFields;
		// Private variables needed by record methods
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		
		// Getters and Setters
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// This must come after the assignment above. It rebuilds the record and parses it
				// back, so every stored field is reformatted under the new mode: turning trimming
				// on trims each value, and turning it off pads each value back to its full width.
				// The getter pads every field before the setter splits, so no field shifts
				// position.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		// The length of the entire record. This is effectively a const for all record objects.
		private short _fixedRecordLength = 368;
		
		// The length of the entire record. This is effectively a const for all record objects.
		public short tFixedRecLen
		{
			get
			{
				// This must equal the sum of all tFieldLength values and Filler's start plus its
				// width (206 + 162 = 368). GetRecord pads the built record to this length.
				return _fixedRecordLength;
			}
		}
		// The number of fields, or methods required for an object of this type to parse the record. this is effectively a const for all record objects.
		private int _fieldCount = 26;
		
		// The number of fields, or methods required for an object of this type to parse the record. this is effectively a const for all record objects.
		public int tFieldCount
		{
			get
			{
				// This must be one more than the highest index handled by tFieldName,
				// tFieldLength, tGetFieldValue and tSetFieldValue. The build, parse and clear
				// loops all run from 0 through tFieldCount - 1.
				return _fieldCount;
			}
		}
		// Gets or sets the rec buffer.
		public string tRecBuffer
		{
			get
			{
				this.PrepAddToRecord();
				for (short fieldCounter = 0; fieldCounter <= (this.tFieldCount - 1); fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// Each value is already capped at its width by its setter. Padding
						// therefore makes every segment exactly tFieldLength wide, and each field
						// lands at its tFieldStartPosition offset.
						this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)), -1);
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
					}
				}
				// The widths sum to 368 (2 + 5 + 20 + ... + 162), so the build is exactly 368
				// here. GetRecord would pad a shorter one but never cut a longer one.
				return this.GetRecord(this.tFixedRecLen);
			}
			
			set
			{
				// The cursor goes back to 1, so each assignment parses from the start of the new
				// string. Fields are read in index order using only tFieldLength. The order in
				// tFieldName and tFieldLength therefore defines the layout, not
				// tFieldStartPosition.
				this.PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= (this.tFieldCount - 1); fieldCounter++)
				{
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// A field that does not fit wholly in a short string is not partly read.
						// It and every later field come back empty. For example, a 100-character
						// record fills fields 0 to 10 (through offset 77), and ChemicalName (77 to
						// 137) onward is blank. Characters past 368 are ignored. A null value
						// blanks every field.
						this.tSetFieldValue(fieldCounter, this.GetField(this.tFieldLength(fieldCounter)));
					}
					else if (this.tFieldName(fieldCounter) == "VarPortion")
					{
						this.tSetFieldValue(fieldCounter, this.GetField(-1));
					}
				}
			}
		}
		// (String 2) 
		private string _deptState = string.Empty;
		public string DeptState
		{
			get
			{
				return _deptState;
			}
			set
			{
				// A value longer than the field is cut to width without trimming, even when
				// AutoTrimFields is on. A shorter or equal value is trimmed or padded by
				// GetAutoTrimmedField. For example, "TXA" gives "TX", and "T" gives "T " with
				// trimming off or "T" with it on. A null value throws on Length. The other field
				// setters follow this pattern with their own widths.
				if (value.Length > 2)
				{
					_deptState = value.Substring(0, 2);
				}
				else
				{
					_deptState = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		// Five-character code (Numeric) 
		private string _deptFDID = string.Empty;
		public string DeptFDID
		{
			get
			{
				return _deptFDID;
			}
			set
			{
				if (value.Length > 5)
				{
					_deptFDID = value.Substring(0, 5);
				}
				else
				{
					_deptFDID = this.GetAutoTrimmedField(value, 5);
				}
			}
		}
		// Incident number (up to 20 alphanumeric characters) if applicable; spaces if none (String 20) 
		private string _incidentNum = string.Empty;
		public string IncidentNum
		{
			get
			{
				return _incidentNum;
			}
			set
			{
				if (value.Length > 20)
				{
					_incidentNum = value.Substring(0, 20);
				}
				else
				{
					_incidentNum = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		// Is exposure or not involved Constants: Yes, No, Blank=(Value is not required.) (String 3) 
		private string _exposure = string.Empty;
		public string Exposure
		{
			get
			{
				return _exposure;
			}
			set
			{
				if (value.Length > 3)
				{
					_exposure = value.Substring(0, 3);
				}
				else
				{
					_exposure = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
		// Sequence date of agency.dat record being sent (YYYYMMDD) (String 8) 
		private string _seqDate = string.Empty;
		public string SeqDate
		{
			get
			{
				return _seqDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_seqDate = value.Substring(0, 8);
				}
				else
				{
					_seqDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		// Sequence time of agency.dat record being sent (HHMMSS) (String 6) 
		private string _seqTime = string.Empty;
		public string SeqTime
		{
			get
			{
				return _seqTime;
			}
			set
			{
				if (value.Length > 6)
				{
					_seqTime = value.Substring(0, 6);
				}
				else
				{
					_seqTime = this.GetAutoTrimmedField(value, 6);
				}
			}
		}
		// Department of Transportation (DOT) Marking – the 1003 DOT marking of the material including proper shipping name, class or division, identification number, or other marking required (String 4) 
		private string _dOT = string.Empty;
		public string DOT
		{
			get
			{
				return _dOT;
			}
			set
			{
				if (value.Length > 4)
				{
					_dOT = value.Substring(0, 4);
				}
				else
				{
					_dOT = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		// DOT Hazard Class (the 1012 DOT hazard code or class entered for the material) Constants: Explosives, Compressed Gas, Flammable Liquid, Combustible Liquid, Flammable Solid, Oxidizer, Organic Peroxide, Poison, Radioactive, Corrosive, Other, Drug (String 3) 
		private string _dOTHazClass = string.Empty;
		public string DOTHazClass
		{
			get
			{
				return _dOTHazClass;
			}
			set
			{
				if (value.Length > 3)
				{
					_dOTHazClass = value.Substring(0, 3);
				}
				else
				{
					_dOTHazClass = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
		// Chemical Abstracts Service (CAS) Number - the 1008 number designated by CAS – Not the same as UN Number. This number cannot have the format nnnnnnnnnn or nnnnnn-nn-n(String 10) 
		private string _cAS = string.Empty;
		public string CAS
		{
			get
			{
				return _cAS;
			}
			set
			{
				if (value.Length > 10)
				{
					_cAS = value.Substring(0, 10);
				}
				else
				{
					_cAS = this.GetAutoTrimmedField(value, 10);
				}
			}
		}
		// United Nations (UN) Number – the four-digit identification number (leading zeroes are included) as 9000-series numbers IAW the US DOT and UN recommendations (format is: ID#nnnn) (String 9) 
		private string _uN = string.Empty;
		public string UN
		{
			get
			{
				return _uN;
			}
			set
			{
				if (value.Length > 9)
				{
					_uN = value.Substring(0, 9);
				}
				else
				{
					_uN = this.GetAutoTrimmedField(value,9);
				}
			}
		}
		// NOAA is currently not available as part of the ADI Datasphere. (String 7) 
		private string _nOAA = string.Empty;
		public string NOAA
		{
			get
			{
				return _nOAA;
			}
			set
			{
				if (value.Length > 7)
				{
					_nOAA = value.Substring(0, 7);
				}
				else
				{
					_nOAA = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		// If Yes is used in the Exposure field this field must be completed. Enter the chemical name of the product.(String 60) 
		private string _chemicalName = string.Empty;
		public string ChemicalName
		{
			get
			{
				return _chemicalName;
			}
			set
			{
				if (value.Length > 60)
				{
					_chemicalName = value.Substring(0, 60);
				}
				else
				{
					_chemicalName = this.GetAutoTrimmedField(value, 60);
				}
			}
		}
		// The container type. Container types may include one or more of the following types: Above ground tank, Below ground tank, Bladder, Not applicable, Other, Railroad tank car, Tank truck (cargo tank), Unknown(String 3) 
		private string _containerType = string.Empty;
		public string ContainerType
		{
			get
			{
				return _containerType;
			}
			set
			{
				if (value.Length > 3)
				{
					_containerType = value.Substring(0, 3);
				}
				else
				{
					_containerType = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
		// If the container size is unknown or unable to be determined a value cannot be populated. This is expressed as a ratio such as 1:4 the ratio is formatted to where the units are always to the left of the colon as in 1:4(String 9) 
		private string _estCapacity = string.Empty;
		public string EstCapacity
		{
			get
			{
				return _estCapacity;
			}
			set
			{
				if (value.Length > 9)
				{
					_estCapacity = value.Substring(0, 9);
				}
				else
				{
					_estCapacity = this.GetAutoTrimmedField(value, 9);
				}
			}
		}
		// If the container’s size is unknown or unable to be determined a value cannot be populated. (String 3) 
		private string _capacityUnits = string.Empty;
		public string CapacityUnits
		{
			get
			{
				return _capacityUnits;
			}
			set
			{
				if (value.Length > 3)
				{
					_capacityUnits = value.Substring(0, 3);
				}
				else
				{
					_capacityUnits = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
		// If total amount spilled or released is unknown the field may remain blank. The field should be filled with a numeric value such as: 35 or 150. The value is right justified if it is less than 9 digits to the left of the decimal point. If there are characters to the right of the decimal you should include those as well. Examples: 35.1, 35.175, 3500.0, 35. (String 9) 
		private string _estAmount = string.Empty;
		public string EstAmount
		{
			get
			{
				return _estAmount;
			}
			set
			{
				if (value.Length > 9)
				{
					_estAmount = value.Substring(0, 9);
				}
				else
				{
					// Trimming also removes leading spaces. With AutoTrimFields on, a
					// right-justified value such as "       35" is stored as "35", and tRecBuffer
					// writes it back left-aligned as "35       ".
					_estAmount = this.GetAutoTrimmedField(value, 9);
				}
			}
		}
		// Provides the units at the time of release. If the status of the container is unknown or still unknown the container may be blank.  Values: Gallons, Liters, Pounds, Cubic Feet, Unknown, Other.(String 3) 
		private string _releasedUnits = string.Empty;
		public string ReleasedUnits
		{
			get
			{
				return _releasedUnits;
			}
			set
			{
				if (value.Length > 3)
				{
					_releasedUnits = value.Substring(0, 3);
				}
				else
				{
					_releasedUnits = this.GetAutoTrimmedField(value, 3);
				}
			}
		}
		// The physical state of the chemicals escaped or released. Field cannot be blank.  Constants: Solid, Liquid, Gas, Unknown(String 2) 
		private string _physState = string.Empty;
		public string PhysState
		{
			get
			{
				return _physState;
			}
			set
			{
				if (value.Length > 2)
				{
					_physState = value.Substring(0, 2);
				}
				else
				{
					_physState = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		// The exact release of the chemical at the time of the product escaped or released. If the location of the released product cannot be determined or if the condition is unknown as to where the chemical is or has escaped then the field may remain blank. Value is one of: Air Only, Land Only, Water Only, Air and Land, Air and Water, Land and Water, Air, Land, and Water, Unknown(String 2) 
		private string _releasedInto = string.Empty;
		public string ReleasedInto
		{
			get
			{
				return _releasedInto;
			}
			set
			{
				if (value.Length > 2)
				{
					_releasedInto = value.Substring(0, 2);
				}
				else
				{
					_releasedInto = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		// Value sent by the mobile is lost. Should be included for any normal insert to clear the value in the database. (Not Essential for CAD) (String 8) 
		private string _createdDate = string.Empty;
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
					_createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		// Value sent by the mobile is lost. Should be included for any normal insert to clear the value in the database. (Not Essential for CAD) (String 4) 
		private string _createdTime = string.Empty;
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
					_createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		// Value sent by the mobile is lost. Should be included for any normal insert to clear the value in the database. (Not Essential for CAD) (String 7) 
		private string _createdID = string.Empty;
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
					_createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		// Value sent by the mobile is lost. Should be included for any normal insert to clear the value in the database. (Not Essential for CAD) (String 8) 
		private string _modifiedDate = string.Empty;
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
					_modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		// Value sent by the mobile is lost. Should be included for any normal insert to clear the value in the database. (Not Essential for CAD) (String 4) 
		private string _modifiedTime = string.Empty;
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
					_modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		// Value sent by the mobile is lost. Should be included for any normal insert to clear the value in the database. (Not Essential for CAD) (String 7) 
		private string _modifiedID = string.Empty;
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
					_modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		// (String 162) 
		private string _filler = string.Empty;
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 162)
				{
					_filler = value.Substring(0, 162);
				}
				else
				{
					_filler = this.GetAutoTrimmedField(value, 162);
				}
			}
		}
		
		#region   .Ctor
		// Constructor
		public N5_7b()
		{
		}		// N5_7b: Constructor
		#endregion
		#region   Dispose
		//  Dispose: Dispose all resources used by this object that need to be freed.
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		//  Dispose: Dispose all resources used by this object that need to be freed.
		private void Dispose(bool disposing)
		{
			// Nothing is held that needs releasing. The flag only makes repeat calls do nothing.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		#endregion
		#region   Methods
		//  tFieldName: Get Requested field name by field number zero-based index.
		public string tFieldName(short fieldNumber)
		{
			// An out-of-range number returns an empty string. The index order here is the order in
			// which fields are written and read.
			switch (fieldNumber)
			{
				case 0:
                    return "DeptState";
				case 1:
                    return "DeptFDID";
				case 2:
                    return "IncidentNum";
				case 3:
                    return "Exposure";
				case 4:
                    return "SeqDate";
				case 5:
                    return "SeqTime";
				case 6:
                    return "DOT";
				case 7:
                    return "DOTHazClass";
				case 8:
                    return "CAS";
				case 9:
                    return "UN";
				case 10:
                    return "NOAA";
				case 11:
                    return "ChemicalName";
				case 12:
                    return "ContainerType";
				case 13:
                    return "EstCapacity";
				case 14:
                    return "CapacityUnits";
				case 15:
                    return "EstAmount";
				case 16:
                    return "ReleasedUnits";
				case 17:
                    return "PhysState";
				case 18:
                    return "ReleasedInto";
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
                    return "Filler";
				default:
					return string.Empty;
			}
		}		// tFieldName
		//  tFieldByName: Get Requested field number 0-based index  by field name
		public short tFieldByName(string fieldName)
		{
			// The match is case-sensitive. An unknown or differently cased name returns -1.
			switch (fieldName)
			{
				case "DeptState":
                    return 0;
				case "DeptFDID":
                    return 1;
				case "IncidentNum":
                    return 2;
				case "Exposure":
                    return 3;
				case "SeqDate":
                    return 4;
				case "SeqTime":
                    return 5;
				case "DOT":
                    return 6;
				case "DOTHazClass":
                    return 7;
				case "CAS":
                    return 8;
				case "UN":
                    return 9;
				case "NOAA":
                    return 10;
				case "ChemicalName":
                    return 11;
				case "ContainerType":
                    return 12;
				case "EstCapacity":
                    return 13;
				case "CapacityUnits":
                    return 14;
				case "EstAmount":
                    return 15;
				case "ReleasedUnits":
                    return 16;
				case "PhysState":
                    return 17;
				case "ReleasedInto":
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
				case "Filler":
                    return 25;
				default:
					return -1;
			}
		}		// tFieldByName
		//  tFieldStartPosition: Get Requested Field Starting Position 
		public short tFieldStartPosition(short fieldNumber)
		{
			// These are 0-based offsets, each the previous start plus the previous length; for
			// example, IncidentNum is at 2 + 5 = 7. An unknown number returns 0, the same as field
			// 0. Parsing does not read these offsets, so a width change must be carried into every
			// later start by hand.
			switch (fieldNumber)
			{
				case 0:
                    return 0;
				case 1:
                    return 2;
				case 2:
                    return 7;
				case 3:
                    return 27;
				case 4:
                    return 30;
				case 5:
                    return 38;
				case 6:
                    return 44;
				case 7:
                    return 48;
				case 8:
                    return 51;
				case 9:
                    return 61;
				case 10:
                    return 70;
				case 11:
                    return 77;
				case 12:
                    return 137;
				case 13:
                    return 140;
				case 14:
                    return 149;
				case 15:
                    return 152;
				case 16:
                    return 161;
				case 17:
                    return 164;
				case 18:
                    return 166;
				case 19:
                    return 168;
				case 20:
                    return 176;
				case 21:
                    return 180;
				case 22:
                    return 187;
				case 23:
                    return 195;
				case 24:
                    return 199;
				case 25:
                    return 206;
				default:
					return 0;
			}
		}		// tFieldStartPosition
		//  tFieldLength: Get Requested Field Length
		public short tFieldLength(short fieldNumber)
		{
			// These widths must match the caps in the property setters. An unknown number returns
			// 0.
			switch (fieldNumber)
			{
				case 0:
                    return 2;
				case 1:
                    return 5;
				case 2:
                    return 20;
				case 3:
                    return 3;
				case 4:
                    return 8;
				case 5:
                    return 6;
				case 6:
                    return 4;
				case 7:
                    return 3;
				case 8:
                    return 10;
				case 9:
                    return 9;
				case 10:
                    return 7;
				case 11:
                    return 60;
				case 12:
                    return 3;
				case 13:
                    return 9;
				case 14:
                    return 3;
				case 15:
                    return 9;
				case 16:
                    return 3;
				case 17:
                    return 2;
				case 18:
                    return 2;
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
                    return 162;
				default:
					return 0;
			}
		}		// tFieldLength
		//  tGetFieldValue: Get the Field value by 0 based field number (0...Field Count - 1 as returned by tFieldCount)
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown number returns an empty string.
			switch (fieldNumber)
			{
				case 0:
                    return this.DeptState;
				case 1:
                    return this.DeptFDID;
				case 2:
                    return this.IncidentNum;
				case 3:
                    return this.Exposure;
				case 4:
                    return this.SeqDate;
				case 5:
                    return this.SeqTime;
				case 6:
                    return this.DOT;
				case 7:
                    return this.DOTHazClass;
				case 8:
                    return this.CAS;
				case 9:
                    return this.UN;
				case 10:
                    return this.NOAA;
				case 11:
                    return this.ChemicalName;
				case 12:
                    return this.ContainerType;
				case 13:
                    return this.EstCapacity;
				case 14:
                    return this.CapacityUnits;
				case 15:
                    return this.EstAmount;
				case 16:
                    return this.ReleasedUnits;
				case 17:
                    return this.PhysState;
				case 18:
                    return this.ReleasedInto;
				case 19:
                    return this.CreatedDate;
				case 20:
                    return this.CreatedTime;
				case 21:
                    return this.CreatedID;
				case 22:
                    return this.ModifiedDate;
				case 23:
                    return this.ModifiedTime;
				case 24:
                    return this.ModifiedID;
				case 25:
                    return this.Filler;
				default:
					return string.Empty;
			}
		}		// tGetFieldValue
		//  tSetFieldValue: Set the Field value by 0 based field number (0...Field Count - 1 as returned by tFieldCount)
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown number is ignored and leaves every field unchanged. Values go through the
			// property setters, so they are cut, trimmed or padded exactly as a direct assignment
			// would be.
			switch (fieldNumber)
			{
				case 0:
                    this.DeptState = fieldValue;
                    break;
				case 1:
                    this.DeptFDID = fieldValue;
                    break;
				case 2:
                    this.IncidentNum = fieldValue;
                    break;
				case 3:
                    this.Exposure = fieldValue;
                    break;
				case 4:
                    this.SeqDate = fieldValue;
                    break;
				case 5:
                    this.SeqTime = fieldValue;
                    break;
				case 6:
                    this.DOT = fieldValue;
                    break;
				case 7:
                    this.DOTHazClass = fieldValue;
                    break;
				case 8:
                    this.CAS = fieldValue;
                    break;
				case 9:
                    this.UN = fieldValue;
                    break;
				case 10:
                    this.NOAA = fieldValue;
                    break;
				case 11:
                    this.ChemicalName = fieldValue;
                    break;
				case 12:
                    this.ContainerType = fieldValue;
                    break;
				case 13:
                    this.EstCapacity = fieldValue;
                    break;
				case 14:
                    this.CapacityUnits = fieldValue;
                    break;
				case 15:
                    this.EstAmount = fieldValue;
                    break;
				case 16:
                    this.ReleasedUnits = fieldValue;
                    break;
				case 17:
                    this.PhysState = fieldValue;
                    break;
				case 18:
                    this.ReleasedInto = fieldValue;
                    break;
				case 19:
                    this.CreatedDate = fieldValue;
                    break;
				case 20:
                    this.CreatedTime = fieldValue;
                    break;
				case 21:
                    this.CreatedID = fieldValue;
                    break;
				case 22:
                    this.ModifiedDate = fieldValue;
                    break;
				case 23:
                    this.ModifiedTime = fieldValue;
                    break;
				case 24:
                    this.ModifiedID = fieldValue;
                    break;
				case 25:
                    this.Filler = fieldValue;
                    break;
			}
		}		// tSetFieldValue
		//  tClearRec: Clears the values of all fields in this object, but will not change length of fields
		public void tClearRec()
		{
			for (short fieldCounter = 0; fieldCounter <= (this.tFieldCount - 1); fieldCounter++)
			{
				// With AutoTrimFields off, each field becomes spaces of its full width rather than
				// an empty string, so tRecBuffer still yields 368 spaces.
				this.tSetFieldValue(fieldCounter, string.Empty);
			}
		}		// tClearRec
		
		//  tClone(Object sourceRecObj): Sets the field values of this object to that of the source object.
		// 1.Verify these two objects are the same type.
		// 2.Copy the record buffer from the source object to this one.
		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source, a different type, or any exception all leave this object blanked,
				// not unchanged. An empty buffer fails on the first GetField, so every field gets
				// an empty value, padded to its width unless AutoTrimFields is on.
				if ((sourceRecObj != null))
				{
					// Verify the objects are the same type
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						// The source's record string is read through reflection and parsed here.
						// Values are therefore reformatted under this object's AutoTrimFields, not
						// the source's. Only the short class name is compared. A same-named type
						// from another namespace passes that check, but the reflected read then
						// throws and lands in the catch.
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
		}		//  tClone
		#endregion
		#region   Internal Support Code
		
		//  GetAutoTrimmedField(fieldValue As String, fieldLength As Short) 
		//  Trims the field value if AutoTrimFields is true
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// The setters cut longer values first, so fieldValue is never wider than fieldLength
			// here, and the padded result is exactly the field width.
			if (this._autoTrimFields)
			{
				// Trim removes white space from both ends, not just the padding added on build.
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}		// GetAutoTrimmedField
		//  PrepAddToRecord()
		//  Sets up internal variables for combining field values into a record buffer 
		private void PrepAddToRecord()
		{
			// This must run before each build; otherwise AddToRecord would append to the previous
			// record.
			this._recordToBuild = string.Empty;
		}		// PrepAddToRecord()
		//  AddToRecord/AddField(field As String, fieldLength As Integer) 
		//  Adds a pre-formatted field value to record buffer.  
		//	 If fieldLength > 0,then makes sure that field value is at least fieldLength long, 
		//   but does not trim an over-sized field value.  
		//   If fieldLength = -1, simply adds the field's value.
		private void AddToRecord(string @field, short fieldLength)
		{
			if ((fieldLength > 0))
			{
				// This pads but never cuts, so an oversized value would push later fields right.
				// The record getter passes -1 because it pads each value beforehand.
				this._recordToBuild = (this._recordToBuild + @field.PadRight(fieldLength));
			}
			else
			{
				this._recordToBuild = (this._recordToBuild + @field);
			}
		}		//  AddToRecord/AddField
		
		//  PrepGetField(ByVal entireRecord As String)
		//  Sets up internal variables for splitting the entire rec string into its fields  
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based. A value of 0 or less means parsing has ended and GetField
			// returns empty.
			this._nextStartField = 1;
		}		//  PrepGetField(ByVal entireRecord As String)
		//  GetField/GetNextField(fieldLength As Short) 
		//  Returns the next fields value from the entire record (previously set/loaded with PrepGetField)
		//	 If fieldLength > 0,then chops the next String at that length.  
		//   If fieldLength = -1, asumes this is a VarPortion -- simply takes rest of the chars from entire rec
		private string GetField(short fieldLength)
		{
			string rawField = string.Empty;
			try
			{
				if ((this._nextStartField > 0))
				{
					if ((fieldLength > 0))
					{
						// _nextStartField is 1-based, hence the -1. Substring throws when fewer
						// than fieldLength characters remain, which ends the parse in the catch.
						rawField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// check here to see if next startfield is past the end of the rec
						if ((this._nextStartField  >  this._recordToSplit.Length))
						{
							// Once the cursor passes the end, later calls return empty without
							// touching the string. For example, Filler starts at cursor 207, and
							// 207 + 162 = 369 > 368.
							this._nextStartField = -1;
						}
					}
					else
					{
						rawField = this._recordToSplit.Substring((this._nextStartField - 1));
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any failure stops the parse, including a null record or a short one. This field
				// and all following fields return empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return rawField;
		}		//  GetNextField
		
		//  GetRecord(smallestLength As Short) As String
		//  Combines all field values into one formatted fixed-length, serial record.
		//  To prevent padding, pass in a 0 or -1.
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			// A build of 368 characters or more is returned unchanged; only a shorter one is
			// padded with spaces. Passing 0 or -1 skips padding.
			if ((this._recordToBuild.Length  <  smallestLength))
			{
				if ((smallestLength > 0))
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
		}		// GetRecord
		#endregion
	}
}
