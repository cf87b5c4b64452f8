using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class AcOKWelreren2: IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// Off by default. While off, values that fit are padded to their field width; while on,
		/// they are stored trimmed.
		/// </summary>
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Must equal the sum of all field lengths. The last field starts at 242 and is 100 long,
		/// giving 342. GetRecord pads short records to this length but never cuts longer ones.
		/// </summary>
		private short _fixedRecordLength = 342;
		/// <summary>
		/// Must match the number of cases in every field switch below. The loops run from 0 to this
		/// value minus 1.
		/// </summary>
		private int _fieldCount = 25;

		public bool AutoTrimFields
		{
			set
			{
				_autoTrimFields = value;
				// Rebuilds the record and parses it straight back, so every stored value passes
				// through its setter again under the new mode. Turning trimming on strips the
				// padding from values already held, and turning it off pads them back out. The
				// flag must be assigned before this line, because the setters read it.
				this.tRecBuffer = this.tRecBuffer;
			}

			get
			{
				return _autoTrimFields;
			}
		}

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
			set
			{
				// Initialize GetField buffer
				this.PrepGetField(value);
				// Fields are read one after another in index order, and each one takes exactly
				// tFieldLength characters from where the previous field ended. tFieldStartPosition
				// is not consulted, so the length table alone fixes the layout when parsing.
				for (short fieldCount = 0; fieldCount <= this.tFieldCount - 1; fieldCount ++)
				{
					if (this.tFieldName(fieldCount) != "VarPortion")
					{
					// The value read from the record goes back through the property setter. Under
					// AutoTrimFields the padding read from the line is stripped again on the way
					// in.
					this.tSetFieldValue(fieldCount, this.GetField(this.tFieldLength(fieldCount)));
					}
					else if (this.tFieldName(fieldCount) == "VarPortion")
					{
						// A field with this name would take the whole remainder of the record
						// instead of a fixed slice.
						this.tSetFieldValue(fieldCount, this.GetField(-1));
					}
				}
			}

			get
			{
				string _wrkField = string.Empty;
				// initialize AddToRecord buffer
				this.PrepAddToRecord();
				for (short fieldCount = 0; fieldCount <= this.tFieldCount - 1; fieldCount ++)
				{
					if (this.tFieldName(fieldCount) != "VarPortion")
					{
						// Each value is padded to its field width before it is appended, and
						// setters never store more than that width. So each field fills exactly
						// its slot even when AutoTrimFields has stripped the value, and the built
						// layout is the same in either trim mode.
						this.AddToRecord(this.tGetFieldValue(fieldCount).PadRight(this.tFieldLength(fieldCount)), this.tFieldLength(fieldCount));
					}
					else if (this.tFieldName(fieldCount) == "VarPortion")
					{
						// A length of -1 appends the value unpadded, so a field with this name
						// would only take up as much space as its value.
						this.AddToRecord(this.tGetFieldValue(fieldCount), -1);
					}
				}
				// return padded string
				return this.GetRecord(this.tFixedRecLen);
			}
		}

		#region Constructors, Destructor and 'Using'-support methods 
		/// <summary>
		/// Constructor
		/// </summary>
		public AcOKWelreren2()
		{
		}
		/// <summary>
		/// IDisposable implementation.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Protected implementation
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			// Only this flag changes; the class holds nothing else to release. A second call has
			// no further effect.
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region Field Definition Methods
		/// <summary>
		/// Fields are documented in the CJIS Guides. These methods and the two properties above (Length and Count), provide a way to discover the metadata of the document and to manipulate the field data using its indexed position.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <returns>String value.</returns>
		public string tFieldName(short fieldNumber)
		{
			// An index outside 0 to 24 returns an empty string, so loops bounded by tFieldCount
			// never see a name for an invalid index.
			switch (fieldNumber)
			{
				case 0 : return "AccidentNum";
				case 1 : return "UnitNum";
				case 2 : return "AxleQuantity";
				case 3 : return "CargoBodyType";
				case 4 : return "CarrierAddress";
				case 5 : return "CarrierCity";
				case 6 : return "CarrierName";
				case 7 : return "CarrierState";
				case 8 : return "CarrierZip";
				case 9 : return "GrossWeightAmount";
				case 10 : return "GrossWeightType";
				case 11 : return "HMClass";
				case 12 : return "HMInvolved";
				case 13 : return "HMPlacardNumber";
				case 14 : return "HMReleased";
				case 15 : return "NASIReportNumber";
				case 16 : return "USDOTNumber";
				case 17 : return "VehicleUse";
				case 18 : return "CreatedDate";
				case 19 : return "CreatedTime";
				case 20 : return "CreatedID";
				case 21 : return "ModifiedDate";
				case 22 : return "ModifiedTime";
				case 23 : return "ModifiedID";
				case 24 : return "Filler";
				default : return string.Empty;
			}
		}
		
		/// <summary>
		/// Fields are documented in the CJIS Guides. These methods and the two properties above (Length and Count), provide a way to discover the metadata of the document and to manipulate the field data using its indexed position.
		/// </summary>
		/// <param name="fieldName">String field name.</param>
		/// <returns>Numeric position in record.</returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is case-sensitive and exact. An unknown name returns -1, which the other
			// field methods treat as an unknown index.
			switch (fieldName)
			{
				case "AccidentNum" : return 0;
				case "UnitNum" : return 1;
				case "AxleQuantity" : return 2;
				case "CargoBodyType" : return 3;
				case "CarrierAddress" : return 4;
				case "CarrierCity" : return 5;
				case "CarrierName" : return 6;
				case "CarrierState" : return 7;
				case "CarrierZip" : return 8;
				case "GrossWeightAmount" : return 9;
				case "GrossWeightType" : return 10;
				case "HMClass" : return 11;
				case "HMInvolved" : return 12;
				case "HMPlacardNumber" : return 13;
				case "HMReleased" : return 14;
				case "NASIReportNumber" : return 15;
				case "USDOTNumber" : return 16;
				case "VehicleUse" : return 17;
				case "CreatedDate" : return 18;
				case "CreatedTime" : return 19;
				case "CreatedID" : return 20;
				case "ModifiedDate" : return 21;
				case "ModifiedTime" : return 22;
				case "ModifiedID" : return 23;
				case "Filler" : return 24;
				default : return -1;
			}
		}
		
		/// <summary>
		/// Fields are documented in the CJIS Guides. These methods and the two properties above (Length and Count), provide a way to discover the metadata of the document and to manipulate the field data using its indexed position.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <returns>Unit position in record.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Positions are zero-based, and each start is the previous start plus the previous
			// length. For example, CarrierCity starts at 72, which is 27 plus CarrierAddress's 45.
			// Changing one length shifts every later start, and tFixedRecLen must change with it.
			switch (fieldNumber)
			{
				case 0 : return 0;
				case 1 : return 20;
				case 2 : return 23;
				case 3 : return 25;
				case 4 : return 27;
				case 5 : return 72;
				case 6 : return 97;
				case 7 : return 167;
				case 8 : return 169;
				case 9 : return 174;
				case 10 : return 175;
				case 11 : return 176;
				case 12 : return 178;
				case 13 : return 179;
				case 14 : return 183;
				case 15 : return 184;
				case 16 : return 194;
				case 17 : return 203;
				case 18 : return 204;
				case 19 : return 212;
				case 20 : return 216;
				case 21 : return 223;
				case 22 : return 231;
				case 23 : return 235;
				case 24 : return 242;
				default : return 0;
			}
		}
		
		/// <summary>
		/// Fields are documented in the CJIS Guides. These methods and the two properties above (Length and Count), provide a way to discover the metadata of the document and to manipulate the field data using its indexed position.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <returns>Length of field.</returns>
		public short tFieldLength(short fieldNumber)
		{
			// These lengths must match the limits hard-coded in the property setters and must add
			// up to tFixedRecLen (342). Parsing and building both rely on them. An unknown index
			// gives 0.
			switch (fieldNumber)
			{
				case 0 : return 20;
				case 1 : return 3;
				case 2 : return 2;
				case 3 : return 2;
				case 4 : return 45;
				case 5 : return 25;
				case 6 : return 70;
				case 7 : return 2;
				case 8 : return 5;
				case 9 : return 1;
				case 10 : return 1;
				case 11 : return 2;
				case 12 : return 1;
				case 13 : return 4;
				case 14 : return 1;
				case 15 : return 10;
				case 16 : return 9;
				case 17 : return 1;
				case 18 : return 8;
				case 19 : return 4;
				case 20 : return 7;
				case 21 : return 8;
				case 22 : return 4;
				case 23 : return 7;
				case 24 : return 100;
				default : return 0;
			}
		}
		
		/// <summary>
		/// Fields are documented in the CJIS Guides. These methods and the two properties above (Length and Count), provide a way to discover the metadata of the document and to manipulate the field data using its indexed position.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <returns>Field value.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown index returns an empty string. The build loop would then pad it out to a
			// field length of 0, so it adds nothing.
			switch (fieldNumber)
			{
				case 0 : return this.AccidentNum;
				case 1 : return this.UnitNum;
				case 2 : return this.AxleQuantity;
				case 3 : return this.CargoBodyType;
				case 4 : return this.CarrierAddress;
				case 5 : return this.CarrierCity;
				case 6 : return this.CarrierName;
				case 7 : return this.CarrierState;
				case 8 : return this.CarrierZip;
				case 9 : return this.GrossWeightAmount;
				case 10 : return this.GrossWeightType;
				case 11 : return this.HMClass;
				case 12 : return this.HMInvolved;
				case 13 : return this.HMPlacardNumber;
				case 14 : return this.HMReleased;
				case 15 : return this.NASIReportNumber;
				case 16 : return this.USDOTNumber;
				case 17 : return this.VehicleUse;
				case 18 : return this.CreatedDate;
				case 19 : return this.CreatedTime;
				case 20 : return this.CreatedID;
				case 21 : return this.ModifiedDate;
				case 22 : return this.ModifiedTime;
				case 23 : return this.ModifiedID;
				case 24 : return this.Filler;
				default : return string.Empty;
			}
		}
		
		/// <summary>
		/// Fields are documented in the CJIS Guides. These methods and the two properties above (Length and Count), provide a way to discover the metadata of the document and to manipulate the field data using its indexed position.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <param name="fieldValue">Field value.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown index matches no case and is ignored without error.
			switch (fieldNumber)
			{
				case 0 : this.AccidentNum = fieldValue; break;
				case 1 : this.UnitNum = fieldValue; break;
				case 2 : this.AxleQuantity = fieldValue; break;
				case 3 : this.CargoBodyType = fieldValue; break;
				case 4 : this.CarrierAddress = fieldValue; break;
				case 5 : this.CarrierCity = fieldValue; break;
				case 6 : this.CarrierName = fieldValue; break;
				case 7 : this.CarrierState = fieldValue; break;
				case 8 : this.CarrierZip = fieldValue; break;
				case 9 : this.GrossWeightAmount = fieldValue; break;
				case 10 : this.GrossWeightType = fieldValue; break;
				case 11 : this.HMClass = fieldValue; break;
				case 12 : this.HMInvolved = fieldValue; break;
				case 13 : this.HMPlacardNumber = fieldValue; break;
				case 14 : this.HMReleased = fieldValue; break;
				case 15 : this.NASIReportNumber = fieldValue; break;
				case 16 : this.USDOTNumber = fieldValue; break;
				case 17 : this.VehicleUse = fieldValue; break;
				case 18 : this.CreatedDate = fieldValue; break;
				case 19 : this.CreatedTime = fieldValue; break;
				case 20 : this.CreatedID = fieldValue; break;
				case 21 : this.ModifiedDate = fieldValue; break;
				case 22 : this.ModifiedTime = fieldValue; break;
				case 23 : this.ModifiedID = fieldValue; break;
				case 24 : this.Filler = fieldValue; break;
			};
		}
		/// <summary>
		/// Clears the record for new use by setting values to an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldCount = 0; fieldCount <= this.tFieldCount - 1; fieldCount ++)
			{
				// Assigning an empty string goes through each setter. With AutoTrimFields off,
				// this leaves every field as blanks of its full width rather than an empty string.
				this.tSetFieldValue(fieldCount, string.Empty);
			}
		}
		#endregion
		/// <summary>
		/// clone this record buffer
		/// </summary>
		/// <param name="sourceRecObj">Object being cloned.</param>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type name, without the namespace. If the names
					// differ or the source is null, this record is cleared rather than left
					// unchanged.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy travels through the source's text record. Values are therefore
						// re-cut and re-trimmed according to this instance's AutoTrimFields, not
						// the source's.
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// Any failure while reading the source, such as a reflection error, also clears
				// this record.
				this.tRecBuffer = string.Empty;
			}
		}
		//-----------------------------------------------------------------------------------------
		/// <summary>
		///This is a helper methods used to trim extraneous space characters of any length 
		///Pad the field value out to the length specified by the first property.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string returnStr = string.Empty;
			// Callers only pass values no longer than fieldLength, so padding never has to shorten
			// anything. In a 3-character field, " 7 " becomes "7" with trimming on; "7" becomes
			// "7" followed by two spaces with it off.
			if (this._autoTrimFields)
			{
				// Trims both ends, so leading spaces that belong to the value are lost as well.
				returnStr = fieldValue.Trim();
			}
			else
			{
				returnStr = fieldValue.PadRight(fieldLength);
			}
			return returnStr;
		}
		/// <summary>
		/// Prepares the record buffer for building.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Must run before each build, because AddToRecord only appends to this buffer.
			this._recordToBuild = string.Empty;
		}
		/// <summary>
		/// Adds the passed field value.
		/// </summary>
		/// <param name="field">Field value to add to record.</param>
		/// <param name="fieldLength">Calculated fixed length of field.</param>
		private void AddToRecord(string field,short fieldLength)
		{
			// A length of zero or less adds the field as it is; otherwise the field
			// is padded out to the specified length.
			if (fieldLength <= 0)
			{
				// Lengths of zero or below append the value as given, with no width enforced.
				this._recordToBuild += field;
			}
			else
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
		}
		/// <summary>
		/// Prepares the record buffer for field extraction.
		/// </summary>
		/// <param name="entireRecord">Entire record in which to break out fields.</param>
		private void PrepGetField(string entireRecord)
		{
			// Initialize GetField() index
			this._recordToSplit = entireRecord;
			// Starts at 1 because GetField works in one-based positions. A value of 0 or below
			// means the end of the record has been reached.
			this._nextStartField = 1;
		}
		/// <summary>
		/// Gets the size of the requested field which is the current starting position in the buffer, until the position plus the mask ends.
		/// </summary>
		/// <param name="fieldLength">Calculated fixed length of field.</param>
		///<returns>Returns the requested field substring of the record.</returns>
		private string GetField(short fieldLength)
		{
			// Stays empty if reading has already finished or the slice cannot be taken.
			string _wrkField = string.Empty;
			try
			{
				// Return an empty string if the end of the record has been reached
				if (this._nextStartField <= 0)
				{
					return _wrkField;
				}
				// Get string from the record within specified bounds (or to the end if no length
				// is specified).  Update the next start position to the character directly after
				// the field OR to -1 if the end of the record has been reached.
				if (fieldLength > 0)
				{
					// _nextStartField is one-based, so one is subtracted for Substring. If the
					// record is too short to hold the whole field, Substring throws. That field
					// and all later ones then come back empty rather than as a partial value. For
					// example, with a 22-character record, UnitNum would need positions 21 to 23,
					// so UnitNum and everything after it are empty.
					_wrkField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
					this._nextStartField = (short) (this._nextStartField + fieldLength);
					// When a field ends exactly at the last character, the reader is marked as
					// finished. With a 25-character record, AxleQuantity ends at position 25, the
					// next start would be 26, and every later field reads as empty.
					if (this._nextStartField > this._recordToSplit.Length)
					{
						this._nextStartField = -1;
					}
				}
				else
				{
					// With no length given, the field takes everything from the current position
					// to the end of the record, and reading stops there.
					_wrkField = this._recordToSplit.Substring((this._nextStartField - 1));
					this._nextStartField = -1;
				}
			}
			catch
			{
				// A null or short record ends here, and the fields that follow each receive an
				// empty string. Passing string.Empty therefore clears every field.
				this._nextStartField = -1;
				return string.Empty;
			}
			return _wrkField;
		}
		/// <summary>
		/// Returns the string record buffer.
		/// </summary>
		/// <param name="smallestLength">Smallest length value for record.</param>
		/// <returns>Returns the padded string.</returns>
		private string GetRecord(short smallestLength)
		{
			string _returnValue = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Pads the built record to exactly smallestLength. A record that is already as
					// long or longer is returned unchanged, never cut.
					_returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					_returnValue = this._recordToBuild;
				}
			}
			else
			{
				_returnValue = this._recordToBuild;
			}
			return _returnValue;
		}
		//-----------------------------------------------------------------------------------------
		#region Property Methods
		private string _accidentNum = string.Empty;
		/// <summary>
		/// A unique number assigned to this accident by the report taking agency.
		/// </summary>
		public string AccidentNum
		{
			get
			{
				return _accidentNum;
			}
			set
			{
				// Every property setter follows this pattern. A value that fits goes through
				// GetAutoTrimmedField, and a longer one is cut to the field length. A null value
				// throws on reading Length.
				if (value.Length <= 20)
				{
					_accidentNum = this.GetAutoTrimmedField(value, 20);
				}
				else
				{
					// A cut value is stored as cut and is not trimmed, even when AutoTrimFields is
					// on. For example, " AB" would become " A" in this field if it were two
					// characters wide.
					_accidentNum = value.Substring(0, 20);
				}
			}
		}

		private string _unitNum = string.Empty;
		/// <summary>
		/// Unit number of the involved unit (i.e. 1, 2,...,99).
		/// </summary>
		public string UnitNum
		{
			get
			{
				return _unitNum;
			}
			set
			{
				if (value.Length <= 3)
				{
					_unitNum = this.GetAutoTrimmedField(value, 3);
				}
				else
				{
					_unitNum = value.Substring(0, 3);
				}
			}
		}

		private string _axleQuantity = string.Empty;
		/// <summary>
		/// Number of axles on truck.
		/// </summary>
		public string AxleQuantity
		{
			get
			{
				return _axleQuantity;
			}
			set
			{
				if (value.Length <= 2)
				{
					_axleQuantity = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					_axleQuantity = value.Substring(0, 2);
				}
			}
		}

		private string _cargoBodyType = string.Empty;
		/// <summary>
		/// Cargo Body Type (How truck body was/is constructed).
		/// 
		///  AT ALL TERRAIN CARGO VEHICLE - (DUMP, CEMENT MIXER, AUGER, WATER WELL DRILL, SKID TYPE CRANE-COMMON CARRIER) 
		/// 
        ///  BB BUS  
		/// (< 9 SEATS INCLUDING DRIVER - USE VEHICLE BODY TYPE CODE - "P" - PASSENGER CAR) 
        ///  BE BUS < 9 SEATS, INCLUDING DRIVER - USED FOR EMERGENCY (AMBULANCE, HEARSE, FIRE PATROL, ETC.) 
        ///  BI BUS - INTERCITY 
        ///  BS BUS - SHUTTLE (HOTEL, MOTEL, AIRPORT, SHOPPING CENTER) 
        ///  BT BUS - TOUR (CHARTER, NATIONAL PARK, CASINO, ETC.)                       "      
        ///  BU BUS - URBAN > 8 SEATS (PUBLIC TRANSIT, SCHOOL BUS) 
        ///  CC COMMERCIAL CHASSIS - CAB & CHASSIS ALREADY ASSEMBLED, NO BODY ON CHASSIS 
        ///  CG CARGO TANK - CHEMICAL 
        ///  CH CARGO TANK - COMBINATION CHEMICAL, LIQUID AND/OR DRY BULK (MULTI-COMPARTMENTALIZED) 
        ///  CL CARGO TANK - LIQUID, PETROLEUM PRODUCTS (MILK, POLLUTANT, HEATING OIL, ETC) 
        ///  CP LIVESTOCK 
        ///  CS CATTLE, SHEEP OR HOG CARRIER (LIVESTOCK) 
        ///  CV FLATBED (LOGGING, RAILROAD TIES, STEEL & METAL CARRIER, ETC) 
        ///  CY VEHICLE CARRIER (CAR, PICK-UP, TRAILER CARRIER, ETC) 
        ///  DC DUMP - COAL 
        ///  DD DUMP - AGGREGATES, SAND TRUCK, MULTI-PURPOSE, GRAVEL, ETC. 
        ///  DS DUMP WITH SIDE GATE 
        ///  DT DUMP WITH TOP GATE 
        ///  DU DUMP - OTHER 
        ///  ER 
        ///  EB ELEVATED - BOX 
        ///  ED ELEVATED - DUMP  
        ///  EF ELEVATED - FLAT 
        ///  EH ELEVATED - HOPPER 
        ///  EO 
        ///  EQ EMIPMENT, OTHER (BACK HOE, FRONT-END LOADER, POST HOLE DIGGER, ETC.) 
        ///  FB FULL VAN - BOX, INSULATED CAB W/OPEN CARGO AREA 
        ///  FC FULL VAN - CURTAIN  
		///  FF FREIGHTER - FLATBED 
        ///  FP FULL VAN - POST (A & B PILLARS HAVE BEEN REMOVED) 
        ///  FT FULL VAN - TOP LIFT (ENTIRE ROOF INCLUDING FRONT & REAR ENDS HAVE BEEN REMOVED) 
        ///  FV FULL VAN 
        ///  FU 
        ///  FX 
        ///  GC GRAVEL/AGGREGATE CARRIER 
        ///  GR GARBAGE/REFUSE/WASTE VEHICLE 
        ///  GS GRAIN SIEVE 
        ///  GT GRAIN TANK 
        ///  HC CONCRETE MIXER 
        ///  HD HEARSE - EITHER AMBULANCE OR COACH STYLE.  (IF NON-EMERGENCY VEHICLE, USE CODE - "P" (PASSENGER CAR) 
        ///  HO 
        ///  HP HOPPER - OTHER 
        ///  IA INCIDENTAL CARGO - AMBULANCE  (USE CODE - "P" FOR NON-EMERGENCY PASSENGER CARRIER VAN/AMBULANCE TYPE)  
        ///  IB INCIDENTAL CARGO - BOX (CUBE, STAKEBOARD, SERVICE VAN, WATER TRUCK, UTILITY, STEP VAN) 
        ///  ID 
        ///  IE 
        ///  IF INCIDENTAL CARGO - FLATBED ALSO USED FOR "CAB ONLY" TRUCK - (NO BOX, TANK, ETC) 
        ///  IG INCIDENTAL CARGO - GARBAGE TRUCK (PRESS TYPE)     
        ///  IH INCIDENTAL CARGO - HOPPER TYPE 
        ///  IK INCIDENTAL CARGO - TRANSIT 
        ///  IM INCIDENTAL CARGO - MOVING VAN 
        ///  IN INCIDENTAL CARGO - PICK-UP, PANEL TRUCK (CD), BLAZER, BRONCO   (USE CODE - "P" IF VEHICLE HAS NOT BEEN MODIFIED, E.G., VAN TOP, SERVICE VAN, UTILITY VAN, ETC.)          
        ///  IP INCIDENTAL CARGO - POLICE CANINE, K-9 UNIT         
        ///  IS INCIDENTAL CARGO - STAKE SIDE (RACK, RACK BEDS, BOX BEDS, BRIDGE RACK, PLATFORM, ETC) 
        ///  IT INCIDENTAL CARGO - TRACTOR, YARD HORSE & LOCOMOTIVE     
        ///  IV INCIDENTAL CARGO - CAR CARRIER 
        ///  IW INCIDENTAL CARGO - SNOW PLOW, SECURITY TRUCK OR PATROL 
        ///  IX INCIDENTAL CARGO - COMMERCIAL MOTORCYCLE        
        ///  IZ INCIDENTAL CARGO - IMOBILIZED SPEED HAULER / COMMERCIAL MOTORCYCLE 
        ///  KT 
        ///  KU 
        ///  LC 
        ///  LO 
        ///  LP 
        ///  LQ 
        ///  LR 
        ///  LS 
        ///  LT 
        ///  LU 
        ///  OT 
        ///  OA POLE CARRIER 
        ///  OB POLE TRAILER  (TRAILER ONLY) 
        ///  OC POLE DOLLY - THE TRAILER PORTION OF A POLE TRAILER (DOLLY ONLY)  
        ///  OD OVERSIZED LOAD 
        ///  OE LOGGING POLE CARRIER 
        ///  OF FARM EQUIPMENT - TRACTOR & IMPLEMENT 
        ///  OG FAIR MOBILE RIDE  
        ///  OH DROPLET TRUCK CARRIER 
        ///  OI BOAT  (VEHICLE ONLY) 
        ///  OJ BOAT & TRAILER   
        ///  OK ALL OTHER CARGO OLD TRUCK BOX, STORAGE CONEX BOX, ETC.)  THIS IS THE DEFAULT WHEN UNKNOWN 
        ///  OL RECREATIONAL VEHICLE TRAILER (5TH WHEEL, TENT CAMPER, HORSE TRAILER , ETC) 
        ///  OM RECREATIONAL VEHICLE TRAILER (SELF CONTAINED - MOTOR HOME, DOG COACH, ETC) 
        ///  ON ALL OTHERS 
        ///  OO FARM EQUIPMENT - SELF PROPELLED 
        ///  OP FARM EQUIPMENT - ALL OTHERS 
        ///  OQ LOGGING TRUCK - ^ 
        ///  OR LOGGING TRUCK - & 
        ///  OS LOGGING TRUCK - * 
        ///  OT LOGGING TRUCK - OTHER 
        ///  OU RECOVERY / WRECKER  
        ///  OV HAZMAT RELATED TOW 
        ///  OW COMMERCIAL AUTOMOBILE TRANSPORTER / TOW TRUCK 
        ///  OX NON COMMERCIAL AUTO TRANSPORTER / TOW TRUCK 
        ///  OY OTHER AUTO TRANSPORTER / TOW TRUCK 
        ///  OZ AGRIC TRAILER HAULING LOGS 
        /// 
        /// </summary>
		public string CargoBodyType
		{
			get
			{
				return _cargoBodyType;
			}
			set
			{
				if (value.Length <= 2)
				{
					_cargoBodyType = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					_cargoBodyType = value.Substring(0, 2);
				}
			}
		}

		private string _carrierAddress = string.Empty;
		/// <summary>
		/// Address of the person or company that owns or operates the truck.
		/// </summary>
		public string CarrierAddress
		{
			get
			{
				return _carrierAddress;
			}
			set
			{
				if (value.Length <= 45)
				{
					_carrierAddress = this.GetAutoTrimmedField(value, 45);
				}
				else
				{
					_carrierAddress = value.Substring(0, 45);
				}
			}
		}

		private string _carrierCity = string.Empty;
		/// <summary>
		/// City where carrier resides.
		/// </summary>
		public string CarrierCity
		{
			get
			{
				return _carrierCity;
			}
			set
			{
				if (value.Length <= 25)
				{
					_carrierCity = this.GetAutoTrimmedField(value, 25);
				}
				else
				{
					_carrierCity = value.Substring(0, 25);
				}
			}
		}

		private string _carrierName = string.Empty;
		/// <summary>
		/// Name of person or company that owns or operates the truck.
		/// </summary>
		public string CarrierName
		{
			get
			{
				return _carrierName;
			}
			set
			{
				if (value.Length <= 70)
				{
					_carrierName = this.GetAutoTrimmedField(value, 70);
				}
				else
				{
					_carrierName = value.Substring(0, 70);
				}
			}
		}

		private string _carrierState = string.Empty;
		/// <summary>
		/// State in which carrier resides.
		/// 
		///  ABBREVIATION STATE/PROVINCE            COUNTRY
		///  --------------       ---------------           -------------
		///  AA                   ARMED FORCES AMERICAS     USA
		///  AE                   ARMED FORCES EUROPE       USA
		///  AK                   ALASKA                    USA
		///  AL                   ALABAMA                   USA
		///  AP                   ARMED FORCES PACIFIC      USA
		///  AR                   ARKANSAS                  USA
		///  AZ                   ARIZONA                   USA
		///  BC                   BRITISH COLUMBIA          CAN
		///  CA                   CALIFORNIA                USA
		///  CO                   COLORADO                  USA
		///  CT                   CONNECTICUT               USA
		///  DC                   DIST OF COLUMBIA          USA
		///  DE                   DELAWARE                  USA
		///  FL                   FLORIDA                   USA
		///  GA                   GEORGIA                   USA
		///  HI                   HAWAII                    USA
		///  IA                   IOWA                      USA
		///  ID                   IDAHO                     USA
		///  IL                   ILLINOIS                  USA
		///  IN                   INDIANA                   USA
		///  KS                   KANSAS                    USA
		///  KY                   KENTUCKY                  USA
		///  LA                   LOUISIANA                 USA
		///  MA                   MASSACHUSETTS             USA
		///  MB                   MANITOBA                  CAN
		///  MD                   MARYLAND                  USA
		///  ME                   MAINE                     USA
		///  MI                   MICHIGAN                  USA
		///  MN                   MINNESOTA                 USA
		///  MO                   MISSOURI                  USA
		///  MS                   MISSISSIPPI               USA
		///  MT                   MONTANA                   USA
		///  NB                   NEW BRUNSWICK             CAN
		///  NC                   NO CAROLINA               USA
		///  ND                   NO DAKOTA                 USA
		///  NE                   NEBRASKA                  USA
		///  NF                   NEWFOUNDLAND              CAN
		///  NH                   NEW HAMPSHIRE             USA
		///  NJ                   NEW JERSEY                USA
		///  NL                   NEWFNDLND/LABR            CAN
		///  NM                   NEW MEXICO                USA
		///  NS                   NOVA SCOTIA               CAN
		///  NT                   NORTHWEST TERR            CAN
		///  NU                   NUNAVUT                   CAN
		///  NV                   NEVADA                    USA
		///  NY                   NEW YORK                  USA
		///  OH                   OHIO                      USA
		///  OK                   OKLAHOMA                  USA
		///  ON                   ONTARIO                   CAN
		///  OR                   OREGON                    USA
		///  PA                   PENNSYLVANIA              USA
		///  PE                   PRINCE EDWARD IS          CAN
		///  PQ                   QUEBEC                    CAN
		///  PR                   PUERTO RICO               USA
		///  RI                   RHODE ISLAND              USA
		///  SC                   SOUTH CAROLINA            USA
		///  SD                   SOUTH DAKOTA              USA
		///  SK                   SASKATCHEWAN              CAN
		///  TN                   TENNESSEE                 USA
		///  TX                   TEXAS                     USA
		///  UT                   UTAH                      USA
		///  VA                   VIRGINIA                  USA
		///  VI                   VIRGIN ISLANDS            USA
		///  VT                   GARNONOR                   USA
		///  WA                   WASHINGTON                USA
		///  WI                   WISCONSIN                 USA
		///  WV                   WEST VIRGINIA             USA
		///  WY                   WYOMING                   USA
		///  YT                   YUKON                     CAN
		///  BR                   BRAZIL                  
		///  CE                   CEYLON OR SRI LANKA     
		///  CM                   CAMEROON                
		///  CY                   CYPRUS                  
		///  GW                   GUERNSEY                
		///  HG                   HONG KONG               
		///  IM                   ISLE OF MAN             
		///  JE                   JERSEY                  
		///  JG                   JURDEN                  
		///  KP                   KOREA, NORTH            
		///  KR                   KOREA, SOUTH            
		///  LA                   LAOS                    
		///  LI                   LIBERIA                 
		///  LU                   LUXEMBOURG              
		///  MC                   MONACO                  
		///  MG                   MADAGASCAR              
		///  MP                   MARIANA ISLANDS         
		///  MX                   MEXICO                  
		///  NG                   NIGERIA                 
		///  NO                   NORWAY                  
		///  PL                   POLAND                  
		///  RA                   ARGENTINA               
		///  RC                   CHINA REPUBLIC          
		///  RH                   HAITI REPUBLIC          
		///  RI                   INDONESIA               
		///  RM                   MARSHALL ISLANDS        
		///  RP                   PHILIPPINES             
		///  RS                   SERBIA                  
		///  SJ                   SVALBARD & JAN MAYEN    
		///  SU                   SAUDI ARABIA            
		///  SV                   EL SALVADOR             
		///  SY                   SYRIA                   
		///  TC                   COCOS ISLANDS           
		///  TE                   EQUATORIAL GUINEA       
		///  TV                   VATICAN CITY            
		///  UG                   UGANDA                  
		///  UR                   UKRAINE                 
		///  VU                   VANUATU                 
		///  XA                   AUSTRALIA               
		///  XB                   AUSTRIA                 
		///  XC                   CHILE                   
		///  XG                   GABON                    
		///  XH                   ARUBA                   
		///  XI                   IRAQ                    
		///  XJ                   DOMINICAN REPUBLIC      
		///  XK                   KUWAIT                  
		///  XL                   SAMOA                   
		///  XM                   MADEIRA ISLANDS         
		///  XP                   PANAMA, RP              
		///  XQ                   SWITZERLAND             
		///  XR                   CROATIA REP             
		///  XS                   SARDINIA                
		///  XT                   TASMANIA                
		///  XU                   UNIVERSAL COUNTRY SYSTEM
		///  XV                   VENEZUELA                       
		/// </summary>
		public string CarrierState
		{
			get
			{
				return _carrierState;
			}
			set
			{
				if (value.Length <= 2)
				{
					_carrierState = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					_carrierState = value.Substring(0, 2);
				}
			}
		}

		private string _carrierZip = string.Empty;
		/// <summary>
		/// Zip code in which carrier resides.
		/// </summary>
		public string CarrierZip
		{
			get
			{
				return _carrierZip;
			}
			set
			{
				if (value.Length <= 5)
				{
					_carrierZip = this.GetAutoTrimmedField(value, 5);
				}
				else
				{
					_carrierZip = value.Substring(0, 5);
				}
			}
		}

		private string _grossWeightAmount = string.Empty;
		/// <summary>
		/// Gross weight amount.
		/// </summary>
		public string GrossWeightAmount
		{
			get
			{
				return _grossWeightAmount;
			}
			set
			{
				if (value.Length <= 1)
				{
					_grossWeightAmount = this.GetAutoTrimmedField(value, 1);
				}
				else
				{
					_grossWeightAmount = value.Substring(0, 1);
				}
			}
		}

		private string _grossWeightType = string.Empty;
		/// <summary>
		/// Gross weight type.
		/// </summary>
		public string GrossWeightType
		{
			get
			{
				return _grossWeightType;
			}
			set
			{
				if (value.Length <= 1)
				{
					_grossWeightType = this.GetAutoTrimmedField(value, 1);
				}
				else
				{
					_grossWeightType = value.Substring(0, 1);
				}
			}
		}

		private string _hMClass = string.Empty;
		/// <summary>
		/// ASCII representation of label attached to hazardous material transported.  Not required...default to blank.
		/// 01             DYNAMITE
		/// 1.1            EXPLOSIVE A
		/// 1.2            EXPLOSIVE B
		/// 1.3            EXPLOSIVE C                 
		/// 1.4            EXPLOSIVE  B                
		/// 1.5            EXPLOSIVE A                 
		/// 2.1            FLAMMABLE  
		/// 2.2            NON-FLAMMABLE GASSES        
		/// 3              FLAMMABLE LIQUID            
		/// 4              FLAMMABLE SOLID             
		/// 4.1            FLAMMABLE SOLID             
		/// 4.2            SPONTANEOUSLY COMBUSTIBLE   
		/// 4.3            DANGEROUS WHEN WET          
		/// 5              OXIDIZER                    
		/// 5.1            OXIDIZER                    
		/// 5.2            ORGANIC PEROXIDE            
		/// 6              POISON                      
		/// 6.1            POISON                      
		/// 7              RADIOACTIVE I               
		/// 7              RADIOANCTIVE II             
		/// 7              RADIOACTIVE III             
		/// 7A             RADIOACTIVE MATERIAL        
		/// 7B             FISSILE MATERIAL            
		/// 8              CORROSIVE                   
		/// 9              DANGEROUS, MISC.            
		/// COMB           COMBUSTIBLE                 
		/// NONF           NONFLAMMABLE                
		/// OOPP           OUT OF PLACE PLACARD        
		/// ORM-D          ORM-D                       
		/// RQ             RQ- NON-RADIO./NON-HAZ. WASTE
		///                BUNDLE
		/// </summary>
		public string HMClass
		{
			get
			{
				return _hMClass;
			}
			set
			{
				if (value.Length <= 2)
				{
					_hMClass = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					_hMClass = value.Substring(0, 2);
				}
			}
		}

		private string _hMInvolved = string.Empty;
		/// <summary>
		/// Hazardous materials involved.
		/// </summary>
		public string HMInvolved
		{
			get
			{
				return _hMInvolved;
			}
			set
			{
				if (value.Length <= 1)
				{
					_hMInvolved = this.GetAutoTrimmedField(value, 1);
				}
				else
				{
					_hMInvolved = value.Substring(0, 1);
				}
			}
		}

		private string _hMPlacardNumber = string.Empty;
		/// <summary>
		/// The United Nations code required to appear on all container of hazardous materials.  Not required...default to blank.
		/// </summary>
		public string HMPlacardNumber
		{
			get
			{
				return _hMPlacardNumber;
			}
			set
			{
				if (value.Length <= 4)
				{
					_hMPlacardNumber = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					_hMPlacardNumber = value.Substring(0, 4);
				}
			}
		}

		private string _hMReleased = string.Empty;
		/// <summary>
		/// Hazardous materials released.
		/// </summary>
		public string HMReleased
		{
			get
			{
				return _hMReleased;
			}
			set
			{
				if (value.Length <= 1)
				{
					_hMReleased = this.GetAutoTrimmedField(value, 1);
				}
				else
				{
					_hMReleased = value.Substring(0, 1);
				}
			}
		}

		private string _nASIReportNumber = string.Empty;
		/// <summary>
		/// 
		///      Nevada Accident System (NASIS) Report Number.  The NASIS number is a 10-digit number that consists of the following:
		///      
		///      1. Current year (ex. 04)
		///      2. Field service (ex. 1-5)
		///      3. Unique consecutive number (ex. 99999)
		///      
		///      Year    |  1  | 2 |        Unique Consecutive
		///              |     |   |             Number
		///      ---------------------------------------------------
		///      | 0 | 4 | 3 | 9 | 1 | 0 | 7 | 2 | 0 | 0 | 8 | 3 |
		///      ---------------------------------------------------
		/// </summary>
		public string NASIReportNumber
		{
			get
			{
				return _nASIReportNumber;
			}
			set
			{
				if (value.Length <= 10)
				{
					_nASIReportNumber = this.GetAutoTrimmedField(value, 10);
				}
				else
				{
					_nASIReportNumber = value.Substring(0, 10);
				}
			}
		}

		private string _uSDOTNumber = string.Empty;
		/// <summary>
		/// U.S.  Department of Transportation number.
		/// </summary>
		public string USDOTNumber
		{
			get
			{
				return _uSDOTNumber;
			}
			set
			{
				if (value.Length <= 9)
				{
					_uSDOTNumber = this.GetAutoTrimmedField(value, 9);
				}
				else
				{
					_uSDOTNumber = value.Substring(0, 9);
				}
			}
		}

		private string _vehicleUse = string.Empty;
		/// <summary>
		/// The categorization of the truck.
		/// </summary>
		public string VehicleUse
		{
			get
			{
				return _vehicleUse;
			}
			set
			{
				if (value.Length <= 1)
				{
					_vehicleUse = this.GetAutoTrimmedField(value, 1);
				}
				else
				{
					_vehicleUse = value.Substring(0, 1);
				}
			}
		}

		private string _createdDate = string.Empty;
		/// <summary>
		/// The date that this record was first created on.  Defaults to zero.
		/// </summary>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_createdDate = this.GetAutoTrimmedField(value, 8);
				}
				else
				{
					_createdDate = value.Substring(0, 8);
				}
			}
		}

		private string _createdTime = string.Empty;
		/// <summary>
		/// The time that this record was first created on.  Defaults to zero.
		/// </summary>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_createdTime = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					_createdTime = value.Substring(0, 4);
				}
			}
		}

		private string _createdID = string.Empty;
		/// <summary>
		/// The userid that created this record.  Defaults to zero.
		/// </summary>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length <= 7)
				{
					_createdID = this.GetAutoTrimmedField(value, 7);
				}
				else
				{
					_createdID = value.Substring(0, 7);
				}
			}
		}

		private string _modifiedDate = string.Empty;
		/// <summary>
		/// The date that this record was last modified on.  Defaults to zero.
		/// </summary>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length <= 8)
				{
					_modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
				else
				{
					_modifiedDate = value.Substring(0, 8);
				}
			}
		}

		private string _modifiedTime = string.Empty;
		/// <summary>
		/// The time that this record was last modified on.  Defaults to zero.
		/// </summary>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length <= 4)
				{
					_modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					_modifiedTime = value.Substring(0, 4);
				}
			}
		}

		private string _modifiedID = string.Empty;
		/// <summary>
		/// The userid that last modified this record.  Defaults to 
		///zero.
		/// </summary>
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length <= 7)
				{
					_modifiedID = this.GetAutoTrimmedField(value, 7);
				}
				else
				{
					_modifiedID = value.Substring(0, 7);
				}
			}
		}

		private string _filler = string.Empty;
		/// <summary>
		/// Filler.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length <= 100)
				{
					_filler = this.GetAutoTrimmedField(value, 100);
				}
				else
				{
					_filler = value.Substring(0, 100);
				}
			}
		}

		#endregion
	}
}
