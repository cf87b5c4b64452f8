/*
 * Holds one vehicle record as 99 string fields and converts it to and from a fixed-width
 * 943-character text record. Each property setter caps its value at that field's width, then
 * either right-pads it with spaces or trims it, depending on AutoTrimFields. The index members
 * (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue)
 * map field numbers 0–98 to a name, an offset, a width and a property. tRecBuffer walks those
 * numbers in order: its getter joins the padded values, and its setter slices the input by width
 * and feeds each slice back through the matching setter. The private builder and splitter helpers
 * keep their progress in instance fields between calls, so every pass must start with
 * PrepAddToRecord or PrepGetField.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Summary description for CALLVEH.
	/// Table for recording the stopping of vehicles for cargo inspections
	/// </summary>
	
	[Serializable()]
	public class Callveh : IDisposable, IZalveroCommonObject
	{
		/// <summary>CallvehDALC key numbers.</summary>
		public enum CallVehicleKeyIndex : short { Primary = 0 }

		//Fields and their default lengths
		private short _fixedRecordLength = 943;
		/// <summary>
		/// Set once by Dispose; it only stops a repeat Dispose call from running the body again.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Must match the number of cases in the switch tables below (0 to 98), because tRecBuffer
		/// and tClearRec loop from 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 99;
		/// <summary>
		/// Off by default, so setters store values padded to full width until AutoTrimFields is
		/// switched on.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Backing fields start as empty strings, not padded ones, even with trimming off. Padding
		/// only happens once a setter runs, or when the tRecBuffer getter pads the value on its way
		/// out.
		/// </summary>
		private string _callNum = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdSec = String.Empty;
		private string _createdID = String.Empty;
		private string _year = String.Empty;
		private string _make = String.Empty;
		private string _style = String.Empty;
		private string _color1 = String.Empty;
		private string _color2 = String.Empty;
		private string _model = String.Empty;
		private string _regState = String.Empty;
		private string _regNumber = String.Empty;
		private string _plateType = String.Empty;
		private string _vIN = String.Empty;
		private string _towedYN = String.Empty;
		private string _operatorLast = String.Empty;
		private string _operatorFirst = String.Empty;
		private string _operatorMiddle = String.Empty;
		private string _operatorQual = String.Empty;
		private string _operatorJur = String.Empty;
		private string _operatorCity = String.Empty;
		private string _operatorState = String.Empty;
		private string _operatorZip = String.Empty;
		private string _operatorStreetNum = String.Empty;
		private string _operatorStreetName = String.Empty;
		private string _operatorStreetSuf = String.Empty;
		private string _operatorStreetApt = String.Empty;
		private string _operatorLicenseState = String.Empty;
		private string _operatorLicenseNum = String.Empty;
		private string _operatorSSN = String.Empty;
		private string _operatorDOB = String.Empty;
		private string _operatorSex = String.Empty;
		private string _operatorRace = String.Empty;
		private string _operatorEthnicity = String.Empty;
		private string _borI = String.Empty;
		private string _businessName = String.Empty;
		private string _ownerLast = String.Empty;
		private string _ownerFirst = String.Empty;
		private string _ownerMiddle = String.Empty;
		private string _ownerQual = String.Empty;
		private string _ownerJur = String.Empty;
		private string _ownerCity = String.Empty;
		private string _ownerState = String.Empty;
		private string _ownerZip = String.Empty;
		private string _ownerStreetNum = String.Empty;
		private string _ownerStreetName = String.Empty;
		private string _ownerStreetSuf = String.Empty;
		private string _ownerStreetApt = String.Empty;
		private string _ownerSSN = String.Empty;
		private string _ownerDOB = String.Empty;
		private string _ownerSex = String.Empty;
		private string _ownerRace = String.Empty;
		private string _ownerEthnicity = String.Empty;
		private string _towedByCode = String.Empty;
		private string _towedByDesc = String.Empty;
		private string _towedToCode = String.Empty;
		private string _towedToDesc = String.Empty;
		private string _towReasonCode = String.Empty;
		private string _towReasonDesc = String.Empty;
		private string _leins = String.Empty;
		private string _releasedTo = String.Empty;
		private string _dateReleased = String.Empty;
		private string _timeReleased = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _hullSN = String.Empty;
		private string _coastGuardDocNum = String.Empty;
		private string _ownerAppliedNum = String.Empty;
		private string _boatBrand = String.Empty;
		private string _boatType = String.Empty;
		private string _hullMaterial = String.Empty;
		private string _hullShape = String.Empty;
		private string _ePD = String.Empty;
		private string _propulsion = String.Empty;
		private string _boatCategory = String.Empty;
		private string _boatMake = String.Empty;
		private string _boatLength = String.Empty;
		private string _ePDAmount = String.Empty;
		private string _releasedFirst = String.Empty;
		private string _releasedMiddle = String.Empty;
		private string _releasedQual = String.Empty;
		private string _lockedByID = String.Empty;
		private string _ownerLastSoundex = String.Empty;
		private string _operatorLastSoundex = String.Empty;
		private string _ownerInsuranceCo = String.Empty;
		private string _ownerInsurancePolicy = String.Empty;
		private string _regExpDate = String.Empty;
		private string _ownerStreetPreDir = String.Empty;
		private string _ownerStreetPostDir = String.Empty;
		private string _operatorStreetPreDir = String.Empty;
		private string _operatorStreetPostDir = String.Empty;
		private string _ownerLicenseState = String.Empty;
		private string _ownerLicenseNum = String.Empty;
		private string _ownerNmsSearchYN = String.Empty;
		private string _operatorNmsSearchYN = String.Empty;
		private string _guid = String.Empty;
		/// <summary>
		/// Last field of the record: 22 wide at offset 921, so it ends at 943.
		/// </summary>
		private string _filler = String.Empty;

		/// <summary>
		/// Property to get or set the AutoTrimFields flag at runtime.
		/// When true, will trim trailing spaces from all fields of all records. 
		/// When false, leaves the padded values intact.
		/// </summary>
   
	
	    public bool AutoTrimFields
	    {
		    get 	    
		    { 
				return _autoTrimFields;
		    }
		    set       
		    { 
				// This changes only the flag. The stored strings keep their current padded or
				// trimmed form until the next line reruns them through their setters.
				_autoTrimFields = value;

				//Modify currently allocated fields so that they will reflect
				//the current mode
				this.tRecBuffer = this.tRecBuffer;
		    }
		
	    }

	/// <summary>
	/// Read only Property to query the value of the Fields.Count property.
	/// This gives us the number of fields in this record.
	/// </summary>
    
			
public int tFieldCount
        {
        get 	    
			{ 
			// Returns the stored count rather than counting anything. Adding a field means
			// updating this count, every switch table, the record length and a new property
			// together.
			return _fieldCount;
			}
		}


	/// <summary>
	/// Read only Property to query the value for the fixed record length.
	/// This gives us the view length of a field.
	/// </summary>
   
			
public short tFixedRecLen
        {
        get 	    
			{ 
			// 943 is where the last field ends: Filler starts at 921 and is 22 wide. The
			// tRecBuffer getter passes this value to GetRecord as the minimum output length.
			return _fixedRecordLength;
			}
	    }


	/// <summary>
	/// Read/write Property to set/get the entire record buffer.
	/// </summary>
    

	public string tRecBuffer
        {
            get
			{
			// Resets the shared _recordToBuild buffer. Without it, a second read would append to
			// the previous result and return 1886 characters.
			PrepAddToRecord();
			// Fields are emitted by field number, which is also offset order, so the plain
			// concatenation puts each value at its tFieldStartPosition.
			for (short iFldIdx = 0; iFldIdx <= this.tFieldCount - 1; iFldIdx += 1)
				{       
					//For CURRENT fields which designate a data portion which
					//is framed (without index), we need to use a custom check
					//to suppress field padding
					if (this.tFieldName(iFldIdx) != "VarPortion")
					{
						// With trimming off the setter has already padded the value, so PadRight
						// changes nothing. With trimming on, PadRight restores full width. Setters
						// cap every value at its width, so each field adds exactly tFieldLength
						// characters, and the -1 tells AddToRecord not to pad a second time.
						this.AddToRecord(this.tGetFieldValue(iFldIdx).PadRight(this.tFieldLength(iFldIdx)), -1);
					}
					else
					{
						if (this.tFieldName(iFldIdx) == "VarPortion")
						{
							this.AddToRecord(this.tGetFieldValue(iFldIdx), -1);
						}
					}
				}
			// The 99 widths add up to 943, so the built string already has this length and
			// GetRecord returns it unchanged.
			return this.GetRecord(this.tFixedRecLen);
			}
        
			set
			{
				// Stores the input and puts the one-based read cursor at 1, so GetField can
				// consume the string left to right, one width per call.
				PrepGetField(value);
				// Every field is assigned, including those past the end of a short input; those
				// receive an empty string. Example: a 20-character input fills CallNum from
				// characters 0–14. CreatedDate then needs characters 15–22, Substring fails, and
				// CreatedDate and every later field become empty, so characters 15–19 are dropped.
				// A null input fails on the first field the same way, which empties the whole
				// record.
				for (short iFldIdx = 0; iFldIdx <= this.tFieldCount - 1; iFldIdx += 1)
				{
					//For CURRENT fields which designate a data portion which
					//is framed (without index), we need to use a custom check
					//to ignore the field length and just specify -1
					if (this.tFieldName(iFldIdx) != "VarPortion")
					{
						// The slice goes through tSetFieldValue and so through the property
						// setter, which applies the current AutoTrimFields mode on the way in.
						this.tSetFieldValue(iFldIdx, this.GetField(this.tFieldLength(iFldIdx)));
					}
					else
					{
						if (this.tFieldName(iFldIdx) == "VarPortion")
						{
							this.tSetFieldValue(iFldIdx, this.GetField(-1));
						}
					}
		        }
			}
        }


	    /// <summary>
        /// Call number associated with the stop and search that CAUSED the
		/// contraband search for the vehicle.
		/// CANNOT be null.
		/// Allowed characters: Alphanumeric.
        /// </summary>
        
			
public string CallNum
		{		    
			get 				
			    { 
				return _callNum; 
			    }		
		    // Field 0, characters 0–14. Every setter below has this shape: a value over the width
		    // is cut to its first characters and stored without going through GetAutoTrimmedField,
		    // while a value at or under the width is trimmed or right-padded. A null value throws
		    // NullReferenceException at value.Length.
		    set       
				{       
				if (value.Length > 15)
				{
					// Example: "1234567890ABCDEFG" (17 characters) is stored as "1234567890ABCDE".
					// On this branch trimming is skipped, so spaces inside those 15 characters
					// stay even with AutoTrimFields on.
					_callNum = value.Substring(0, 15);
				}
				else
				{
					// Example: "C100" becomes "C100" followed by 11 spaces with AutoTrimFields
					// off, and stays "C100" with it on.
					_callNum = GetAutoTrimmedField(value, 15);
				}
				}
	    }
		

		

	    /// <summary>
        /// Record creation date.
		/// CANNOT be null.
        /// </summary>
        
			
public string CreatedDate
		{		    
			get 				
			    { 
				return _createdDate; 
			    }		
		    // Field 1, characters 15–22, width 8. A longer value keeps only its first 8
		    // characters, for example "12345678X" becomes "12345678".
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
		

		

	    /// <summary>
        /// Record creation time.
		/// CANNOT be null.
        /// </summary>
        
			
public string CreatedTime
		{		    
			get 				
			    { 
				return _createdTime; 
			    }		
		    // Field 2, characters 23–26, width 4. The value is kept as text, and nothing here
		    // checks that it is numeric.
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
		

		

	    /// <summary>
        /// Record creation time in seconds - Backup.
        /// </summary>
        
			
public string CreatedSec
		{		    
			get 				
			    { 
				return _createdSec; 
			    }		
		    // Field 3, characters 27–28, width 2. A one-character value gets one trailing space
		    // when AutoTrimFields is off.
		    set       
				{       
				if (value.Length > 2)
				{
					_createdSec = value.Substring(0, 2);
				}
				else
				{
					_createdSec = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Record creation personnel ID.
		/// CANNOT be null.
        /// </summary>
        
			
public string CreatedID
		{		    
			get 				
			    { 
				return _createdID; 
			    }		
		    // Field 4, characters 29–35, width 7, the same width as ModifiedID and LockedByID.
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
		

		

	    /// <summary>
        /// Year of the vehicle.
		/// Allowed characters: All Numbers and possibly A in 4th position (195A).
        /// </summary>
        
			
public string Year
		{		    
			get 				
			    { 
				return _year; 
			    }		
		    // Field 5, characters 36–39, width 4. The characters themselves are not validated
		    // here.
		    set       
				{       
				if (value.Length > 4)
				{
					_year = value.Substring(0, 4);
				}
				else
				{
					_year = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Make of the vehicle.
        /// </summary>
        
			
public string Make
		{		    
			get 				
			    { 
				return _make; 
			    }		
		    // Field 6, characters 40–43, width 4, so longer text is cut to its first 4 characters.
		    set       
				{       
				if (value.Length > 4)
				{
					_make = value.Substring(0, 4);
				}
				else
				{
					_make = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Style of the vehicle.
        /// </summary>
        
			
public string Style
		{		    
			get 				
			    { 
				return _style; 
			    }		
		    // Field 7, characters 44–45, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_style = value.Substring(0, 2);
				}
				else
				{
					_style = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Primary color of the vehicle.
        /// </summary>
        
			
public string Color1
		{		    
			get 				
			    { 
				return _color1; 
			    }		
		    // Field 8, characters 46–48, width 3.
		    set       
				{       
				if (value.Length > 3)
				{
					_color1 = value.Substring(0, 3);
				}
				else
				{
					_color1 = GetAutoTrimmedField(value, 3);
				}
				}
	    }
		

		

	    /// <summary>
        /// Secondary color of the vehicle.
        /// </summary>
        
			
public string Color2
		{		    
			get 				
			    { 
				return _color2; 
			    }		
		    // Field 9, characters 49–51, width 3. An unset value still takes 3 spaces in
		    // tRecBuffer.
		    set       
				{       
				if (value.Length > 3)
				{
					_color2 = value.Substring(0, 3);
				}
				else
				{
					_color2 = GetAutoTrimmedField(value, 3);
				}
				}
	    }
		

		

	    /// <summary>
        /// Model of the vehicle.
        /// </summary>
        
			
public string Model
		{		    
			get 				
			    { 
				return _model; 
			    }		
		    // Field 10, characters 52–76, width 25.
		    set       
				{       
				if (value.Length > 25)
				{
					_model = value.Substring(0, 25);
				}
				else
				{
					_model = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Vehicle registration state.
        /// </summary>
        
			
public string RegState
		{		    
			get 				
			    { 
				return _regState; 
			    }		
		    // Field 11, characters 77–78, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_regState = value.Substring(0, 2);
				}
				else
				{
					_regState = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Vehicle license number.
        /// </summary>
        
			
public string RegNumber
		{		    
			get 				
			    { 
				return _regNumber; 
			    }		
		    // Field 12, characters 79–90, width 12.
		    set       
				{       
				if (value.Length > 12)
				{
					_regNumber = value.Substring(0, 12);
				}
				else
				{
					_regNumber = GetAutoTrimmedField(value, 12);
				}
				}
	    }
		

		

	    /// <summary>
        /// Vehicle license plate description, i.e., Dealer, Show, Specialty, etc.
        /// </summary>
        
			
public string PlateType
		{		    
			get 				
			    { 
				return _plateType; 
			    }		
		    // Field 13, characters 91–100, width 10.
		    set       
				{       
				if (value.Length > 10)
				{
					_plateType = value.Substring(0, 10);
				}
				else
				{
					_plateType = GetAutoTrimmedField(value, 10);
				}
				}
	    }
		

		

	    /// <summary>
        /// Vehicle identification number.
        /// </summary>
        
			
public string VIN
		{		    
			get 				
			    { 
				return _vIN; 
			    }		
		    // Field 14, characters 101–125, width 25.
		    set       
				{       
				if (value.Length > 25)
				{
					_vIN = value.Substring(0, 25);
				}
				else
				{
					_vIN = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Indicator of whether or not the vehicle was towed.
		/// Y is yes, N is no, I is impounded.
        /// </summary>
        
			
public string TowedYN
		{		    
			get 				
			    { 
				return _towedYN; 
			    }		
		    // Field 15, character 126 only. A longer value keeps just its first character, so
		    // "Yes" becomes "Y". Nothing here limits the value to the letters listed above.
		    set       
				{       
				if (value.Length > 1)
				{
					_towedYN = value.Substring(0, 1);
				}
				else
				{
					_towedYN = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Last name of the operator.
        /// </summary>
        
			
public string OperatorLast
		{		    
			get 				
			    { 
				return _operatorLast; 
			    }		
		    // Field 16, characters 127–146, width 20. The operator fields follow in order through
		    // field 34.
		    set       
				{       
				if (value.Length > 20)
				{
					_operatorLast = value.Substring(0, 20);
				}
				else
				{
					_operatorLast = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// First name of the operator.
        /// </summary>
        
			
public string OperatorFirst
		{		    
			get 				
			    { 
				return _operatorFirst; 
			    }		
		    // Field 17, characters 147–160, width 14.
		    set       
				{       
				if (value.Length > 14)
				{
					_operatorFirst = value.Substring(0, 14);
				}
				else
				{
					_operatorFirst = GetAutoTrimmedField(value, 14);
				}
				}
	    }
		

		

	    /// <summary>
        /// Middle name of the operator.
        /// </summary>
        
			
public string OperatorMiddle
		{		    
			get 				
			    { 
				return _operatorMiddle; 
			    }		
		    // Field 18, characters 161–174, width 14.
		    set       
				{       
				if (value.Length > 14)
				{
					_operatorMiddle = value.Substring(0, 14);
				}
				else
				{
					_operatorMiddle = GetAutoTrimmedField(value, 14);
				}
				}
	    }
		

		

	    /// <summary>
        /// Name qualifier of the operator.
        /// </summary>
        
			
public string OperatorQual
		{		    
			get 				
			    { 
				return _operatorQual; 
			    }		
		    // Field 19, characters 175–178, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_operatorQual = value.Substring(0, 4);
				}
				else
				{
					_operatorQual = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence county or jurisdiction.
        /// </summary>
        
			
public string OperatorJur
		{		    
			get 				
			    { 
				return _operatorJur; 
			    }		
		    // Field 20, characters 179–181, width 3.
		    set       
				{       
				if (value.Length > 3)
				{
					_operatorJur = value.Substring(0, 3);
				}
				else
				{
					_operatorJur = GetAutoTrimmedField(value, 3);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence city.
        /// </summary>
        
			
public string OperatorCity
		{		    
			get 				
			    { 
				return _operatorCity; 
			    }		
		    // Field 21, characters 182–206, width 25.
		    set       
				{       
				if (value.Length > 25)
				{
					_operatorCity = value.Substring(0, 25);
				}
				else
				{
					_operatorCity = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence state.
        /// </summary>
        
			
public string OperatorState
		{		    
			get 				
			    { 
				return _operatorState; 
			    }		
		    // Field 22, characters 207–208, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_operatorState = value.Substring(0, 2);
				}
				else
				{
					_operatorState = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence zip code.
        /// </summary>
        
			
public string OperatorZip
		{		    
			get 				
			    { 
				return _operatorZip; 
			    }		
		    // Field 23, characters 209–218, width 10.
		    set       
				{       
				if (value.Length > 10)
				{
					_operatorZip = value.Substring(0, 10);
				}
				else
				{
					_operatorZip = GetAutoTrimmedField(value, 10);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence street number.
        /// </summary>
        
			
public string OperatorStreetNum
		{		    
			get 				
			    { 
				return _operatorStreetNum; 
			    }		
		    // Field 24, characters 219–224, width 6. The value is stored as text, so leading zeros
		    // are kept.
		    set       
				{       
				if (value.Length > 6)
				{
					_operatorStreetNum = value.Substring(0, 6);
				}
				else
				{
					_operatorStreetNum = GetAutoTrimmedField(value, 6);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence address.
        /// </summary>
        
			
public string OperatorStreetName
		{		    
			get 				
			    { 
				return _operatorStreetName; 
			    }		
		    // Field 25, characters 225–249, width 25. The directionals for this address are
		    // separate fields, 91 and 92, near the end of the record.
		    set       
				{       
				if (value.Length > 25)
				{
					_operatorStreetName = value.Substring(0, 25);
				}
				else
				{
					_operatorStreetName = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence address street suffix.
        /// </summary>
        
			
public string OperatorStreetSuf
		{		    
			get 				
			    { 
				return _operatorStreetSuf; 
			    }		
		    // Field 26, characters 250–253, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_operatorStreetSuf = value.Substring(0, 4);
				}
				else
				{
					_operatorStreetSuf = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator residence address apartment number.
        /// </summary>
        
			
public string OperatorStreetApt
		{		    
			get 				
			    { 
				return _operatorStreetApt; 
			    }		
		    // Field 27, characters 254–258, width 5.
		    set       
				{       
				if (value.Length > 5)
				{
					_operatorStreetApt = value.Substring(0, 5);
				}
				else
				{
					_operatorStreetApt = GetAutoTrimmedField(value, 5);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's driver's license origin state.
        /// </summary>
        
			
public string OperatorLicenseState
		{		    
			get 				
			    { 
				return _operatorLicenseState; 
			    }		
		    // Field 28, characters 259–260, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_operatorLicenseState = value.Substring(0, 2);
				}
				else
				{
					_operatorLicenseState = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's driver's license number.
        /// </summary>
        
			
public string OperatorLicenseNum
		{		    
			get 				
			    { 
				return _operatorLicenseNum; 
			    }		
		    // Field 29, characters 261–280, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_operatorLicenseNum = value.Substring(0, 20);
				}
				else
				{
					_operatorLicenseNum = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's social security number.
        /// </summary>
        
			
public string OperatorSSN
		{		    
			get 				
			    { 
				return _operatorSSN; 
			    }		
		    // Field 30, characters 281–291, width 11. The text is stored as given, with or without
		    // separators.
		    set       
				{       
				if (value.Length > 11)
				{
					_operatorSSN = value.Substring(0, 11);
				}
				else
				{
					_operatorSSN = GetAutoTrimmedField(value, 11);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's date of birth.
        /// </summary>
        
			
public string OperatorDOB
		{		    
			get 				
			    { 
				return _operatorDOB; 
			    }		
		    // Field 31, characters 292–299, width 8. No date parsing or format check happens here.
		    set       
				{       
				if (value.Length > 8)
				{
					_operatorDOB = value.Substring(0, 8);
				}
				else
				{
					_operatorDOB = GetAutoTrimmedField(value, 8);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's sex.
		/// M - Male, F - Female.
        /// </summary>
        
			
public string OperatorSex
		{		    
			get 				
			    { 
				return _operatorSex; 
			    }		
		    // Field 32, character 300. Only the first character of a longer value is kept.
		    set       
				{       
				if (value.Length > 1)
				{
					_operatorSex = value.Substring(0, 1);
				}
				else
				{
					_operatorSex = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's race.
        /// </summary>
        
			
public string OperatorRace
		{		    
			get 				
			    { 
				return _operatorRace; 
			    }		
		    // Field 33, character 301, width 1.
		    set       
				{       
				if (value.Length > 1)
				{
					_operatorRace = value.Substring(0, 1);
				}
				else
				{
					_operatorRace = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's ethnicity.
        /// </summary>
        
			
public string OperatorEthnicity
		{		    
			get 				
			    { 
				return _operatorEthnicity; 
			    }		
		    // Field 34, character 302, width 1.
		    set       
				{       
				if (value.Length > 1)
				{
					_operatorEthnicity = value.Substring(0, 1);
				}
				else
				{
					_operatorEthnicity = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator is business.
		/// B - Yes, I - No.
        /// </summary>
        
			
public string BorI
		{		    
			get 				
			    { 
				return _borI; 
			    }		
		    // Field 35, character 303, width 1.
		    set       
				{       
				if (value.Length > 1)
				{
					_borI = value.Substring(0, 1);
				}
				else
				{
					_borI = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator business name.
        /// </summary>
        
			
public string BusinessName
		{		    
			get 				
			    { 
				return _businessName; 
			    }		
		    // Field 36, characters 304–348. At 45 characters this is the widest field in the
		    // record.
		    set       
				{       
				if (value.Length > 45)
				{
					_businessName = value.Substring(0, 45);
				}
				else
				{
					_businessName = GetAutoTrimmedField(value, 45);
				}
				}
	    }
		

		

	    /// <summary>
        /// Last name of the owner.
        /// </summary>
        
			
public string OwnerLast
		{		    
			get 				
			    { 
				return _ownerLast; 
			    }		
		    // Field 37, characters 349–368, width 20. The owner fields use the same widths as the
		    // matching operator fields, but the owner license fields sit later, at 93 and 94.
		    set       
				{       
				if (value.Length > 20)
				{
					_ownerLast = value.Substring(0, 20);
				}
				else
				{
					_ownerLast = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// First name of the owner.
        /// </summary>
        
			
public string OwnerFirst
		{		    
			get 				
			    { 
				return _ownerFirst; 
			    }		
		    // Field 38, characters 369–382, width 14.
		    set       
				{       
				if (value.Length > 14)
				{
					_ownerFirst = value.Substring(0, 14);
				}
				else
				{
					_ownerFirst = GetAutoTrimmedField(value, 14);
				}
				}
	    }
		

		

	    /// <summary>
        /// Middle name of the owner.
        /// </summary>
        
			
public string OwnerMiddle
		{		    
			get 				
			    { 
				return _ownerMiddle; 
			    }		
		    // Field 39, characters 383–396, width 14.
		    set       
				{       
				if (value.Length > 14)
				{
					_ownerMiddle = value.Substring(0, 14);
				}
				else
				{
					_ownerMiddle = GetAutoTrimmedField(value, 14);
				}
				}
	    }
		

		

	    /// <summary>
        /// Name quallifier of the owner.
        /// </summary>
        
			
public string OwnerQual
		{		    
			get 				
			    { 
				return _ownerQual; 
			    }		
		    // Field 40, characters 397–400, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_ownerQual = value.Substring(0, 4);
				}
				else
				{
					_ownerQual = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence jurisdiction.
        /// </summary>
        
			
public string OwnerJur
		{		    
			get 				
			    { 
				return _ownerJur; 
			    }		
		    // Field 41, characters 401–403, width 3.
		    set       
				{       
				if (value.Length > 3)
				{
					_ownerJur = value.Substring(0, 3);
				}
				else
				{
					_ownerJur = GetAutoTrimmedField(value, 3);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence city.
        /// </summary>
        
			
public string OwnerCity
		{		    
			get 				
			    { 
				return _ownerCity; 
			    }		
		    // Field 42, characters 404–428, width 25.
		    set       
				{       
				if (value.Length > 25)
				{
					_ownerCity = value.Substring(0, 25);
				}
				else
				{
					_ownerCity = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence state.
        /// </summary>
        
			
public string OwnerState
		{		    
			get 				
			    { 
				return _ownerState; 
			    }		
		    // Field 43, characters 429–430, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_ownerState = value.Substring(0, 2);
				}
				else
				{
					_ownerState = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence zip.
        /// </summary>
        
			
public string OwnerZip
		{		    
			get 				
			    { 
				return _ownerZip; 
			    }		
		    // Field 44, characters 431–440, width 10.
		    set       
				{       
				if (value.Length > 10)
				{
					_ownerZip = value.Substring(0, 10);
				}
				else
				{
					_ownerZip = GetAutoTrimmedField(value, 10);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence street number.
        /// </summary>
        
			
public string OwnerStreetNum
		{		    
			get 				
			    { 
				return _ownerStreetNum; 
			    }		
		    // Field 45, characters 441–446, width 6.
		    set       
				{       
				if (value.Length > 6)
				{
					_ownerStreetNum = value.Substring(0, 6);
				}
				else
				{
					_ownerStreetNum = GetAutoTrimmedField(value, 6);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence street name.
        /// </summary>
        
			
public string OwnerStreetName
		{		    
			get 				
			    { 
				return _ownerStreetName; 
			    }		
		    // Field 46, characters 447–471, width 25. The directionals for this address are fields
		    // 89 and 90.
		    set       
				{       
				if (value.Length > 25)
				{
					_ownerStreetName = value.Substring(0, 25);
				}
				else
				{
					_ownerStreetName = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence street suffix.
        /// </summary>
        
			
public string OwnerStreetSuf
		{		    
			get 				
			    { 
				return _ownerStreetSuf; 
			    }		
		    // Field 47, characters 472–475, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_ownerStreetSuf = value.Substring(0, 4);
				}
				else
				{
					_ownerStreetSuf = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner residence address apartment.
        /// </summary>
        
			
public string OwnerStreetApt
		{		    
			get 				
			    { 
				return _ownerStreetApt; 
			    }		
		    // Field 48, characters 476–480, width 5.
		    set       
				{       
				if (value.Length > 5)
				{
					_ownerStreetApt = value.Substring(0, 5);
				}
				else
				{
					_ownerStreetApt = GetAutoTrimmedField(value, 5);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's social security number.
        /// </summary>
        
			
public string OwnerSSN
		{		    
			get 				
			    { 
				return _ownerSSN; 
			    }		
		    // Field 49, characters 481–491, width 11.
		    set       
				{       
				if (value.Length > 11)
				{
					_ownerSSN = value.Substring(0, 11);
				}
				else
				{
					_ownerSSN = GetAutoTrimmedField(value, 11);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's date of birth.
        /// </summary>
        
			
public string OwnerDOB
		{		    
			get 				
			    { 
				return _ownerDOB; 
			    }		
		    // Field 50, characters 492–499, width 8.
		    set       
				{       
				if (value.Length > 8)
				{
					_ownerDOB = value.Substring(0, 8);
				}
				else
				{
					_ownerDOB = GetAutoTrimmedField(value, 8);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's sex.
		/// M - Male, F - Female.
        /// </summary>
        
			
public string OwnerSex
		{		    
			get 				
			    { 
				return _ownerSex; 
			    }		
		    // Field 51, character 500, width 1.
		    set       
				{       
				if (value.Length > 1)
				{
					_ownerSex = value.Substring(0, 1);
				}
				else
				{
					_ownerSex = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's race.
        /// </summary>
        
			
public string OwnerRace
		{		    
			get 				
			    { 
				return _ownerRace; 
			    }		
		    // Field 52, character 501, width 1.
		    set       
				{       
				if (value.Length > 1)
				{
					_ownerRace = value.Substring(0, 1);
				}
				else
				{
					_ownerRace = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's ethnicity.
        /// </summary>
        
			
public string OwnerEthnicity
		{		    
			get 				
			    { 
				return _ownerEthnicity; 
			    }		
		    // Field 53, character 502, width 1; it closes the owner block.
		    set       
				{       
				if (value.Length > 1)
				{
					_ownerEthnicity = value.Substring(0, 1);
				}
				else
				{
					_ownerEthnicity = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Code describing the who did the towing.
        /// </summary>
        
			
public string TowedByCode
		{		    
			get 				
			    { 
				return _towedByCode; 
			    }		
		    // Field 54, characters 503–507, width 5. It is stored separately from the 30-wide
		    // description that follows, and nothing here keeps the two in step.
		    set       
				{       
				if (value.Length > 5)
				{
					_towedByCode = value.Substring(0, 5);
				}
				else
				{
					_towedByCode = GetAutoTrimmedField(value, 5);
				}
				}
	    }
		

		

	    /// <summary>
        /// Description of who performed the towing.
        /// </summary>
        
			
public string TowedByDesc
		{		    
			get 				
			    { 
				return _towedByDesc; 
			    }		
		    // Field 55, characters 508–537, width 30.
		    set       
				{       
				if (value.Length > 30)
				{
					_towedByDesc = value.Substring(0, 30);
				}
				else
				{
					_towedByDesc = GetAutoTrimmedField(value, 30);
				}
				}
	    }
		

		

	    /// <summary>
        /// Code describing where the vehicle was towed to.
        /// </summary>
        
			
public string TowedToCode
		{		    
			get 				
			    { 
				return _towedToCode; 
			    }		
		    // Field 56, characters 538–542, width 5.
		    set       
				{       
				if (value.Length > 5)
				{
					_towedToCode = value.Substring(0, 5);
				}
				else
				{
					_towedToCode = GetAutoTrimmedField(value, 5);
				}
				}
	    }
		

		

	    /// <summary>
        /// Description of where the vehicle was towed to.
        /// </summary>
        
			
public string TowedToDesc
		{		    
			get 				
			    { 
				return _towedToDesc; 
			    }		
		    // Field 57, characters 543–572, width 30.
		    set       
				{       
				if (value.Length > 30)
				{
					_towedToDesc = value.Substring(0, 30);
				}
				else
				{
					_towedToDesc = GetAutoTrimmedField(value, 30);
				}
				}
	    }
		

		

	    /// <summary>
        /// Code describing the reason for the tow.
        /// </summary>
        
			
public string TowReasonCode
		{		    
			get 				
			    { 
				return _towReasonCode; 
			    }		
		    // Field 58, character 573, a one-character code beside the 30-wide description in
		    // field 59.
		    set       
				{       
				if (value.Length > 1)
				{
					_towReasonCode = value.Substring(0, 1);
				}
				else
				{
					_towReasonCode = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Description of the reason for the tow.
        /// </summary>
        
			
public string TowReasonDesc
		{		    
			get 				
			    { 
				return _towReasonDesc; 
			    }		
		    // Field 59, characters 574–603, width 30.
		    set       
				{       
				if (value.Length > 30)
				{
					_towReasonDesc = value.Substring(0, 30);
				}
				else
				{
					_towReasonDesc = GetAutoTrimmedField(value, 30);
				}
				}
	    }
		

		

	    /// <summary>
        /// Record number of the lien release.
        /// </summary>
        
			
public string Leins
		{		    
			get 				
			    { 
				return _leins; 
			    }		
		    // Field 60, characters 604–623, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_leins = value.Substring(0, 20);
				}
				else
				{
					_leins = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Intended destination of the towed vehicle.
        /// </summary>
        
			
public string ReleasedTo
		{		    
			get 				
			    { 
				return _releasedTo; 
			    }		
		    // Field 61, characters 624–643, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_releasedTo = value.Substring(0, 20);
				}
				else
				{
					_releasedTo = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Date the vehicle was released.
        /// </summary>
        
			
public string DateReleased
		{		    
			get 				
			    { 
				return _dateReleased; 
			    }		
		    // Field 62, characters 644–651, width 8.
		    set       
				{       
				if (value.Length > 8)
				{
					_dateReleased = value.Substring(0, 8);
				}
				else
				{
					_dateReleased = GetAutoTrimmedField(value, 8);
				}
				}
	    }
		

		

	    /// <summary>
        /// Time the vehicle was released.
        /// </summary>
        
			
public string TimeReleased
		{		    
			get 				
			    { 
				return _timeReleased; 
			    }		
		    // Field 63, characters 652–655, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_timeReleased = value.Substring(0, 4);
				}
				else
				{
					_timeReleased = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Record modification date.
		/// CANNOT be null.
        /// </summary>
        
			
public string ModifiedDate
		{		    
			get 				
			    { 
				return _modifiedDate; 
			    }		
		    // Field 64, characters 656–663, width 8. Nothing in this class stamps it; callers set
		    // it like any other field.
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
		

		

	    /// <summary>
        /// Record modification time.
		/// CANNOT be null.
        /// </summary>
        
			
public string ModifiedTime
		{		    
			get 				
			    { 
				return _modifiedTime; 
			    }		
		    // Field 65, characters 664–667, width 4.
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
		

		

	    /// <summary>
        /// Record modification personnel ID.
		/// CANNOT be null.
        /// </summary>
        
			
public string ModifiedID
		{		    
			get 				
			    { 
				return _modifiedID; 
			    }		
		    // Field 66, characters 668–674, width 7.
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
		

		

	    /// <summary>
        /// Hull serial number.
        /// </summary>
        
			
public string HullSN
		{		    
			get 				
			    { 
				return _hullSN; 
			    }		
		    // Field 67, characters 675–694, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_hullSN = value.Substring(0, 20);
				}
				else
				{
					_hullSN = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Coast Guard document number.
        /// </summary>
        
			
public string CoastGuardDocNum
		{		    
			get 				
			    { 
				return _coastGuardDocNum; 
			    }		
		    // Field 68, characters 695–700, width 6.
		    set       
				{       
				if (value.Length > 6)
				{
					_coastGuardDocNum = value.Substring(0, 6);
				}
				else
				{
					_coastGuardDocNum = GetAutoTrimmedField(value, 6);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner applied registration number.
        /// </summary>
        
			
public string OwnerAppliedNum
		{		    
			get 				
			    { 
				return _ownerAppliedNum; 
			    }		
		    // Field 69, characters 701–720, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_ownerAppliedNum = value.Substring(0, 20);
				}
				else
				{
					_ownerAppliedNum = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Boat brand (Yamaha, Mercury, etc).
        /// </summary>
        
			
public string BoatBrand
		{		    
			get 				
			    { 
				return _boatBrand; 
			    }		
		    // Field 70, characters 721–724, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_boatBrand = value.Substring(0, 4);
				}
				else
				{
					_boatBrand = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Type of boat.
        /// </summary>
        
			
public string BoatType
		{		    
			get 				
			    { 
				return _boatType; 
			    }		
		    // Field 71, characters 725–727, width 3.
		    set       
				{       
				if (value.Length > 3)
				{
					_boatType = value.Substring(0, 3);
				}
				else
				{
					_boatType = GetAutoTrimmedField(value, 3);
				}
				}
	    }
		

		

	    /// <summary>
        /// Hull material (wood, metal, resin, etc).
        /// </summary>
        
			
public string HullMaterial
		{		    
			get 				
			    { 
				return _hullMaterial; 
			    }		
		    // Field 72, characters 728–729, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_hullMaterial = value.Substring(0, 2);
				}
				else
				{
					_hullMaterial = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Shape of the hull (flat, vshaped, etc).
        /// </summary>
        
			
public string HullShape
		{		    
			get 				
			    { 
				return _hullShape; 
			    }		
		    // Field 73, characters 730–731, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_hullShape = value.Substring(0, 2);
				}
				else
				{
					_hullShape = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Existance of an equipment props device.
        /// </summary>
        
			
public string EPD
		{		    
			get 				
			    { 
				return _ePD; 
			    }		
		    // Field 74, character 732, width 1.
		    set       
				{       
				if (value.Length > 1)
				{
					_ePD = value.Substring(0, 1);
				}
				else
				{
					_ePD = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Propulsion type (inboard, outboard, jet, etc).
        /// </summary>
        
			
public string Propulsion
		{		    
			get 				
			    { 
				return _propulsion; 
			    }		
		    // Field 75, characters 733–734, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_propulsion = value.Substring(0, 2);
				}
				else
				{
					_propulsion = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Boat category (waterskiing, fishing, etc).
        /// </summary>
        
			
public string BoatCategory
		{		    
			get 				
			    { 
				return _boatCategory; 
			    }		
		    // Field 76, characters 735–736, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_boatCategory = value.Substring(0, 2);
				}
				else
				{
					_boatCategory = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Boat make (Yamaha, etc).
        /// </summary>
        
			
public string BoatMake
		{		    
			get 				
			    { 
				return _boatMake; 
			    }		
		    // Field 77, characters 737–740, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_boatMake = value.Substring(0, 4);
				}
				else
				{
					_boatMake = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Boat length in feet.
        /// </summary>
        
			
public string BoatLength
		{		    
			get 				
			    { 
				return _boatLength; 
			    }		
		    // Field 78, characters 741–744, width 4. It is kept as text and never converted to a
		    // number here.
		    set       
				{       
				if (value.Length > 4)
				{
					_boatLength = value.Substring(0, 4);
				}
				else
				{
					_boatLength = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Equipment props amount.
        /// </summary>
        
			
public string EPDAmount
		{		    
			get 				
			    { 
				return _ePDAmount; 
			    }		
		    // Field 79, characters 745–748, width 4, also kept as text.
		    set       
				{       
				if (value.Length > 4)
				{
					_ePDAmount = value.Substring(0, 4);
				}
				else
				{
					_ePDAmount = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// First name of the person releasing the vehicle.
        /// </summary>
        
			
public string ReleasedFirst
		{		    
			get 				
			    { 
				return _releasedFirst; 
			    }		
		    // Field 80, characters 749–762, width 14.
		    set       
				{       
				if (value.Length > 14)
				{
					_releasedFirst = value.Substring(0, 14);
				}
				else
				{
					_releasedFirst = GetAutoTrimmedField(value, 14);
				}
				}
	    }
		

		

	    /// <summary>
        /// Middle name of the person releasing the vehicle.
        /// </summary>
        
			
public string ReleasedMiddle
		{		    
			get 				
			    { 
				return _releasedMiddle; 
			    }		
		    // Field 81, characters 763–776, width 14.
		    set       
				{       
				if (value.Length > 14)
				{
					_releasedMiddle = value.Substring(0, 14);
				}
				else
				{
					_releasedMiddle = GetAutoTrimmedField(value, 14);
				}
				}
	    }
		

		

	    /// <summary>
        /// Name qualifier of the person releasing the vehicle.
        /// </summary>
        
			
public string ReleasedQual
		{		    
			get 				
			    { 
				return _releasedQual; 
			    }		
		    // Field 82, characters 777–780, width 4.
		    set       
				{       
				if (value.Length > 4)
				{
					_releasedQual = value.Substring(0, 4);
				}
				else
				{
					_releasedQual = GetAutoTrimmedField(value, 4);
				}
				}
	    }
		

		

	    /// <summary>
        /// Personnel ID of the person who has the record locked for update.
        /// </summary>
        
			
public string LockedByID
		{		    
			get 				
			    { 
				return _lockedByID; 
			    }		
		    // Field 83, characters 781–787, width 7. This class only stores the ID and takes no
		    // lock itself.
		    set       
				{       
				if (value.Length > 7)
				{
					_lockedByID = value.Substring(0, 7);
				}
				else
				{
					_lockedByID = GetAutoTrimmedField(value, 7);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner last name in soundex format.
        /// </summary>
        
			
public string OwnerLastSoundex
		{		    
			get 				
			    { 
				return _ownerLastSoundex; 
			    }		
		    // Field 84, characters 788–792, width 5. The value is stored as given; nothing here
		    // derives it from OwnerLast.
		    set       
				{       
				if (value.Length > 5)
				{
					_ownerLastSoundex = value.Substring(0, 5);
				}
				else
				{
					_ownerLastSoundex = GetAutoTrimmedField(value, 5);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator last name in soundex format.
        /// </summary>
        
			
public string OperatorLastSoundex
		{		    
			get 				
			    { 
				return _operatorLastSoundex; 
			    }		
		    // Field 85, characters 793–797, width 5, likewise not derived from OperatorLast here.
		    set       
				{       
				if (value.Length > 5)
				{
					_operatorLastSoundex = value.Substring(0, 5);
				}
				else
				{
					_operatorLastSoundex = GetAutoTrimmedField(value, 5);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's insurance company.
        /// </summary>
        
			
public string OwnerInsuranceCo
		{		    
			get 				
			    { 
				return _ownerInsuranceCo; 
			    }		
		    // Field 86, characters 798–822, width 25.
		    set       
				{       
				if (value.Length > 25)
				{
					_ownerInsuranceCo = value.Substring(0, 25);
				}
				else
				{
					_ownerInsuranceCo = GetAutoTrimmedField(value, 25);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's insurance policy number.
        /// </summary>
        
			
public string OwnerInsurancePolicy
		{		    
			get 				
			    { 
				return _ownerInsurancePolicy; 
			    }		
		    // Field 87, characters 823–842, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_ownerInsurancePolicy = value.Substring(0, 20);
				}
				else
				{
					_ownerInsurancePolicy = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Registration expiration date.
        /// </summary>
        
			
public string RegExpDate
		{		    
			get 				
			    { 
				return _regExpDate; 
			    }		
		    // Field 88, characters 843–850, width 8.
		    set       
				{       
				if (value.Length > 8)
				{
					_regExpDate = value.Substring(0, 8);
				}
				else
				{
					_regExpDate = GetAutoTrimmedField(value, 8);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's residence street pre-directional.
        /// </summary>
        
			
public string OwnerStreetPreDir
		{		    
			get 				
			    { 
				return _ownerStreetPreDir; 
			    }		
		    // Field 89, characters 851–852, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_ownerStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_ownerStreetPreDir = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's residence street post-directional.
        /// </summary>
        
			
public string OwnerStreetPostDir
		{		    
			get 				
			    { 
				return _ownerStreetPostDir; 
			    }		
		    // Field 90, characters 853–854, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_ownerStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_ownerStreetPostDir = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's residence street pre-directional.
        /// </summary>
        
			
public string OperatorStreetPreDir
		{		    
			get 				
			    { 
				return _operatorStreetPreDir; 
			    }		
		    // Field 91, characters 855–856, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_operatorStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_operatorStreetPreDir = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Operator's residence street post-directional.
        /// </summary>
        
			
public string OperatorStreetPostDir
		{		    
			get 				
			    { 
				return _operatorStreetPostDir; 
			    }		
		    // Field 92, characters 857–858, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_operatorStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_operatorStreetPostDir = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's driver's license state.
        /// </summary>
        
			
public string OwnerLicenseState
		{		    
			get 				
			    { 
				return _ownerLicenseState; 
			    }		
		    // Field 93, characters 859–860, width 2.
		    set       
				{       
				if (value.Length > 2)
				{
					_ownerLicenseState = value.Substring(0, 2);
				}
				else
				{
					_ownerLicenseState = GetAutoTrimmedField(value, 2);
				}
				}
	    }
		

		

	    /// <summary>
        /// Owner's driver's license number.
        /// </summary>
        
			
public string OwnerLicenseNum
		{		    
			get 				
			    { 
				return _ownerLicenseNum; 
			    }		
		    // Field 94, characters 861–880, width 20.
		    set       
				{       
				if (value.Length > 20)
				{
					_ownerLicenseNum = value.Substring(0, 20);
				}
				else
				{
					_ownerLicenseNum = GetAutoTrimmedField(value, 20);
				}
				}
	    }
		

		

	    /// <summary>
        /// Flag denoting whether or not the Owner has been searched against NMS.
		/// When null or false, Owner has not been searched against NMS.
		/// When true, Owner has been searched against NMS.
		/// Allowed characters: True (Y), False (N).
        /// </summary>
        
			
public string OwnerNmsSearchYN
		{		    
			get 				
			    { 
				return _ownerNmsSearchYN; 
			    }		
		    // Field 95, character 881. Only one character is stored and nothing limits it to Y or
		    // N. With trimming off an unset value is a single space, and with it on an empty
		    // string.
		    set       
				{       
				if (value.Length > 1)
				{
					_ownerNmsSearchYN = value.Substring(0, 1);
				}
				else
				{
					_ownerNmsSearchYN = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Flag denoting whether or not the Operator has been searched against NMS.
		/// When null or false, Operator has not been searched against NMS.
		/// When true, Operator has been searched against NMS.
		/// Allowed characters: True (Y), False (N).
        /// </summary>
        
			
public string OperatorNmsSearchYN
		{		    
			get 				
			    { 
				return _operatorNmsSearchYN; 
			    }		
		    // Field 96, character 882, width 1, handled the same way as OwnerNmsSearchYN.
		    set       
				{       
				if (value.Length > 1)
				{
					_operatorNmsSearchYN = value.Substring(0, 1);
				}
				else
				{
					_operatorNmsSearchYN = GetAutoTrimmedField(value, 1);
				}
				}
	    }
		

		

	    /// <summary>
        /// Globally unique identifier.
        /// </summary>
        
			
public string Guid
		{		    
			get 				
			    { 
				return _guid; 
			    }		
		    // Field 97, characters 883–920. Width 38 is the length of a System.Guid written in its
		    // "B" format (braces and hyphens); longer text is cut to 38 characters.
		    set       
				{       
				if (value.Length > 38)
				{
					_guid = value.Substring(0, 38);
				}
				else
				{
					_guid = GetAutoTrimmedField(value, 38);
				}
				}
	    }
		

		

	    /// <summary>
        /// Filler.
        /// </summary>
        
			
public string Filler
		{		    
			get 				
			    { 
				return _filler; 
			    }		
		    // Field 98, characters 921–942, the last field; the record ends at 943. A value
		    // assigned here is written back into the buffer like any other field.
		    set       
				{       
				if (value.Length > 22)
				{
					_filler = value.Substring(0, 22);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 22);
				}
				}
	    }
		

		#region IDisposable Members

		/// <summary>
		/// Destructor for the class.
		/// </summary>
		public void Dispose()
		{
			// The private overload only sets a flag, because the instance holds only strings and
			// value-type fields, with no handles or disposable members.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Destructor for the class.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// A second Dispose call skips this block.
			if (!this._disposed)
			{	
				this._disposed = true;
			}
		}
		#endregion


	/// <summary>
	/// Single field value as a function of field number.
	/// </summary>
 	
public string tFieldName(short fieldNumber)
	{
		// The names match the property names exactly, and for 0–98 this is the inverse of
		// tFieldByName. tRecBuffer compares these names with "VarPortion" to choose between padded
		// and framed handling. Any other number, including a negative one, gives an empty string.
		switch (fieldNumber)
		{
			case 0:
				return "CallNum";
			case 1:
				return "CreatedDate";
			case 2:
				return "CreatedTime";
			case 3:
				return "CreatedSec";
			case 4:
				return "CreatedID";
			case 5:
				return "Year";
			case 6:
				return "Make";
			case 7:
				return "Style";
			case 8:
				return "Color1";
			case 9:
				return "Color2";
			case 10:
				return "Model";
			case 11:
				return "RegState";
			case 12:
				return "RegNumber";
			case 13:
				return "PlateType";
			case 14:
				return "VIN";
			case 15:
				return "TowedYN";
			case 16:
				return "OperatorLast";
			case 17:
				return "OperatorFirst";
			case 18:
				return "OperatorMiddle";
			case 19:
				return "OperatorQual";
			case 20:
				return "OperatorJur";
			case 21:
				return "OperatorCity";
			case 22:
				return "OperatorState";
			case 23:
				return "OperatorZip";
			case 24:
				return "OperatorStreetNum";
			case 25:
				return "OperatorStreetName";
			case 26:
				return "OperatorStreetSuf";
			case 27:
				return "OperatorStreetApt";
			case 28:
				return "OperatorLicenseState";
			case 29:
				return "OperatorLicenseNum";
			case 30:
				return "OperatorSSN";
			case 31:
				return "OperatorDOB";
			case 32:
				return "OperatorSex";
			case 33:
				return "OperatorRace";
			case 34:
				return "OperatorEthnicity";
			case 35:
				return "BorI";
			case 36:
				return "BusinessName";
			case 37:
				return "OwnerLast";
			case 38:
				return "OwnerFirst";
			case 39:
				return "OwnerMiddle";
			case 40:
				return "OwnerQual";
			case 41:
				return "OwnerJur";
			case 42:
				return "OwnerCity";
			case 43:
				return "OwnerState";
			case 44:
				return "OwnerZip";
			case 45:
				return "OwnerStreetNum";
			case 46:
				return "OwnerStreetName";
			case 47:
				return "OwnerStreetSuf";
			case 48:
				return "OwnerStreetApt";
			case 49:
				return "OwnerSSN";
			case 50:
				return "OwnerDOB";
			case 51:
				return "OwnerSex";
			case 52:
				return "OwnerRace";
			case 53:
				return "OwnerEthnicity";
			case 54:
				return "TowedByCode";
			case 55:
				return "TowedByDesc";
			case 56:
				return "TowedToCode";
			case 57:
				return "TowedToDesc";
			case 58:
				return "TowReasonCode";
			case 59:
				return "TowReasonDesc";
			case 60:
				return "Leins";
			case 61:
				return "ReleasedTo";
			case 62:
				return "DateReleased";
			case 63:
				return "TimeReleased";
			case 64:
				return "ModifiedDate";
			case 65:
				return "ModifiedTime";
			case 66:
				return "ModifiedID";
			case 67:
				return "HullSN";
			case 68:
				return "CoastGuardDocNum";
			case 69:
				return "OwnerAppliedNum";
			case 70:
				return "BoatBrand";
			case 71:
				return "BoatType";
			case 72:
				return "HullMaterial";
			case 73:
				return "HullShape";
			case 74:
				return "EPD";
			case 75:
				return "Propulsion";
			case 76:
				return "BoatCategory";
			case 77:
				return "BoatMake";
			case 78:
				return "BoatLength";
			case 79:
				return "EPDAmount";
			case 80:
				return "ReleasedFirst";
			case 81:
				return "ReleasedMiddle";
			case 82:
				return "ReleasedQual";
			case 83:
				return "LockedByID";
			case 84:
				return "OwnerLastSoundex";
			case 85:
				return "OperatorLastSoundex";
			case 86:
				return "OwnerInsuranceCo";
			case 87:
				return "OwnerInsurancePolicy";
			case 88:
				return "RegExpDate";
			case 89:
				return "OwnerStreetPreDir";
			case 90:
				return "OwnerStreetPostDir";
			case 91:
				return "OperatorStreetPreDir";
			case 92:
				return "OperatorStreetPostDir";
			case 93:
				return "OwnerLicenseState";
			case 94:
				return "OwnerLicenseNum";
			case 95:
				return "OwnerNmsSearchYN";
			case 96:
				return "OperatorNmsSearchYN";
			case 97:
				return "Guid";
			case 98:
				return "Filler";
			default:
				return string.Empty;
		}
	}
	
	/// <summary>
	/// Single field value as a function of field name.
	/// </summary>
 	
public short tFieldByName(string fieldName)
	{
		// The match is exact and case-sensitive, so "callnum" gives -1. A null name also falls
		// through to the default and gives -1 without throwing.
		switch (fieldName)
		{
			case "CallNum":
				return 0;
			case "CreatedDate":
				return 1;
			case "CreatedTime":
				return 2;
			case "CreatedSec":
				return 3;
			case "CreatedID":
				return 4;
			case "Year":
				return 5;
			case "Make":
				return 6;
			case "Style":
				return 7;
			case "Color1":
				return 8;
			case "Color2":
				return 9;
			case "Model":
				return 10;
			case "RegState":
				return 11;
			case "RegNumber":
				return 12;
			case "PlateType":
				return 13;
			case "VIN":
				return 14;
			case "TowedYN":
				return 15;
			case "OperatorLast":
				return 16;
			case "OperatorFirst":
				return 17;
			case "OperatorMiddle":
				return 18;
			case "OperatorQual":
				return 19;
			case "OperatorJur":
				return 20;
			case "OperatorCity":
				return 21;
			case "OperatorState":
				return 22;
			case "OperatorZip":
				return 23;
			case "OperatorStreetNum":
				return 24;
			case "OperatorStreetName":
				return 25;
			case "OperatorStreetSuf":
				return 26;
			case "OperatorStreetApt":
				return 27;
			case "OperatorLicenseState":
				return 28;
			case "OperatorLicenseNum":
				return 29;
			case "OperatorSSN":
				return 30;
			case "OperatorDOB":
				return 31;
			case "OperatorSex":
				return 32;
			case "OperatorRace":
				return 33;
			case "OperatorEthnicity":
				return 34;
			case "BorI":
				return 35;
			case "BusinessName":
				return 36;
			case "OwnerLast":
				return 37;
			case "OwnerFirst":
				return 38;
			case "OwnerMiddle":
				return 39;
			case "OwnerQual":
				return 40;
			case "OwnerJur":
				return 41;
			case "OwnerCity":
				return 42;
			case "OwnerState":
				return 43;
			case "OwnerZip":
				return 44;
			case "OwnerStreetNum":
				return 45;
			case "OwnerStreetName":
				return 46;
			case "OwnerStreetSuf":
				return 47;
			case "OwnerStreetApt":
				return 48;
			case "OwnerSSN":
				return 49;
			case "OwnerDOB":
				return 50;
			case "OwnerSex":
				return 51;
			case "OwnerRace":
				return 52;
			case "OwnerEthnicity":
				return 53;
			case "TowedByCode":
				return 54;
			case "TowedByDesc":
				return 55;
			case "TowedToCode":
				return 56;
			case "TowedToDesc":
				return 57;
			case "TowReasonCode":
				return 58;
			case "TowReasonDesc":
				return 59;
			case "Leins":
				return 60;
			case "ReleasedTo":
				return 61;
			case "DateReleased":
				return 62;
			case "TimeReleased":
				return 63;
			case "ModifiedDate":
				return 64;
			case "ModifiedTime":
				return 65;
			case "ModifiedID":
				return 66;
			case "HullSN":
				return 67;
			case "CoastGuardDocNum":
				return 68;
			case "OwnerAppliedNum":
				return 69;
			case "BoatBrand":
				return 70;
			case "BoatType":
				return 71;
			case "HullMaterial":
				return 72;
			case "HullShape":
				return 73;
			case "EPD":
				return 74;
			case "Propulsion":
				return 75;
			case "BoatCategory":
				return 76;
			case "BoatMake":
				return 77;
			case "BoatLength":
				return 78;
			case "EPDAmount":
				return 79;
			case "ReleasedFirst":
				return 80;
			case "ReleasedMiddle":
				return 81;
			case "ReleasedQual":
				return 82;
			case "LockedByID":
				return 83;
			case "OwnerLastSoundex":
				return 84;
			case "OperatorLastSoundex":
				return 85;
			case "OwnerInsuranceCo":
				return 86;
			case "OwnerInsurancePolicy":
				return 87;
			case "RegExpDate":
				return 88;
			case "OwnerStreetPreDir":
				return 89;
			case "OwnerStreetPostDir":
				return 90;
			case "OperatorStreetPreDir":
				return 91;
			case "OperatorStreetPostDir":
				return 92;
			case "OwnerLicenseState":
				return 93;
			case "OwnerLicenseNum":
				return 94;
			case "OwnerNmsSearchYN":
				return 95;
			case "OperatorNmsSearchYN":
				return 96;
			case "Guid":
				return 97;
			case "Filler":
				return 98;
			default:
				return -1;
		}
	
	}

	/// <summary>
	/// Function to query the start position (zero-based) for an indexed field.
	/// </summary>	
	public short tFieldStartPosition(short fieldNumber)
	{
		// Each start is the previous start plus the previous field's tFieldLength. For example
		// CreatedDate starts at 15 because CallNum is 15 wide, and Filler ends at 921 + 22 = 943.
		// tRecBuffer parses by width alone and never reads this table, so the offsets have to be
		// kept consistent by hand. Unknown numbers return 0, which is also field 0's real start.
		switch (fieldNumber)
		{
			case 0:
				return 0;
			case 1:
				return 15;
			case 2:
				return 23;
			case 3:
				return 27;
			case 4:
				return 29;
			case 5:
				return 36;
			case 6:
				return 40;
			case 7:
				return 44;
			case 8:
				return 46;
			case 9:
				return 49;
			case 10:
				return 52;
			case 11:
				return 77;
			case 12:
				return 79;
			case 13:
				return 91;
			case 14:
				return 101;
			case 15:
				return 126;
			case 16:
				return 127;
			case 17:
				return 147;
			case 18:
				return 161;
			case 19:
				return 175;
			case 20:
				return 179;
			case 21:
				return 182;
			case 22:
				return 207;
			case 23:
				return 209;
			case 24:
				return 219;
			case 25:
				return 225;
			case 26:
				return 250;
			case 27:
				return 254;
			case 28:
				return 259;
			case 29:
				return 261;
			case 30:
				return 281;
			case 31:
				return 292;
			case 32:
				return 300;
			case 33:
				return 301;
			case 34:
				return 302;
			case 35:
				return 303;
			case 36:
				return 304;
			case 37:
				return 349;
			case 38:
				return 369;
			case 39:
				return 383;
			case 40:
				return 397;
			case 41:
				return 401;
			case 42:
				return 404;
			case 43:
				return 429;
			case 44:
				return 431;
			case 45:
				return 441;
			case 46:
				return 447;
			case 47:
				return 472;
			case 48:
				return 476;
			case 49:
				return 481;
			case 50:
				return 492;
			case 51:
				return 500;
			case 52:
				return 501;
			case 53:
				return 502;
			case 54:
				return 503;
			case 55:
				return 508;
			case 56:
				return 538;
			case 57:
				return 543;
			case 58:
				return 573;
			case 59:
				return 574;
			case 60:
				return 604;
			case 61:
				return 624;
			case 62:
				return 644;
			case 63:
				return 652;
			case 64:
				return 656;
			case 65:
				return 664;
			case 66:
				return 668;
			case 67:
				return 675;
			case 68:
				return 695;
			case 69:
				return 701;
			case 70:
				return 721;
			case 71:
				return 725;
			case 72:
				return 728;
			case 73:
				return 730;
			case 74:
				return 732;
			case 75:
				return 733;
			case 76:
				return 735;
			case 77:
				return 737;
			case 78:
				return 741;
			case 79:
				return 745;
			case 80:
				return 749;
			case 81:
				return 763;
			case 82:
				return 777;
			case 83:
				return 781;
			case 84:
				return 788;
			case 85:
				return 793;
			case 86:
				return 798;
			case 87:
				return 823;
			case 88:
				return 843;
			case 89:
				return 851;
			case 90:
				return 853;
			case 91:
				return 855;
			case 92:
				return 857;
			case 93:
				return 859;
			case 94:
				return 861;
			case 95:
				return 881;
			case 96:
				return 882;
			case 97:
				return 883;
			case 98:
				return 921;
			default:
				return 0;
		}
	}

	/// <summary>
	/// Function to query the length for an indexed field.
	/// </summary>
	public short tFieldLength(short fieldNumber)
	{
		// These widths must equal the caps in the matching property setters. The getter pads each
		// value to this width, and the setter slices the input by it, so a mismatch shifts every
		// later field. Unknown numbers return 0.
		switch (fieldNumber)
		{
			case 0:
				return 15;
			case 1:
				return 8;
			case 2:
				return 4;
			case 3:
				return 2;
			case 4:
				return 7;
			case 5:
				return 4;
			case 6:
				return 4;
			case 7:
				return 2;
			case 8:
				return 3;
			case 9:
				return 3;
			case 10:
				return 25;
			case 11:
				return 2;
			case 12:
				return 12;
			case 13:
				return 10;
			case 14:
				return 25;
			case 15:
				return 1;
			case 16:
				return 20;
			case 17:
				return 14;
			case 18:
				return 14;
			case 19:
				return 4;
			case 20:
				return 3;
			case 21:
				return 25;
			case 22:
				return 2;
			case 23:
				return 10;
			case 24:
				return 6;
			case 25:
				return 25;
			case 26:
				return 4;
			case 27:
				return 5;
			case 28:
				return 2;
			case 29:
				return 20;
			case 30:
				return 11;
			case 31:
				return 8;
			case 32:
				return 1;
			case 33:
				return 1;
			case 34:
				return 1;
			case 35:
				return 1;
			case 36:
				return 45;
			case 37:
				return 20;
			case 38:
				return 14;
			case 39:
				return 14;
			case 40:
				return 4;
			case 41:
				return 3;
			case 42:
				return 25;
			case 43:
				return 2;
			case 44:
				return 10;
			case 45:
				return 6;
			case 46:
				return 25;
			case 47:
				return 4;
			case 48:
				return 5;
			case 49:
				return 11;
			case 50:
				return 8;
			case 51:
				return 1;
			case 52:
				return 1;
			case 53:
				return 1;
			case 54:
				return 5;
			case 55:
				return 30;
			case 56:
				return 5;
			case 57:
				return 30;
			case 58:
				return 1;
			case 59:
				return 30;
			case 60:
				return 20;
			case 61:
				return 20;
			case 62:
				return 8;
			case 63:
				return 4;
			case 64:
				return 8;
			case 65:
				return 4;
			case 66:
				return 7;
			case 67:
				return 20;
			case 68:
				return 6;
			case 69:
				return 20;
			case 70:
				return 4;
			case 71:
				return 3;
			case 72:
				return 2;
			case 73:
				return 2;
			case 74:
				return 1;
			case 75:
				return 2;
			case 76:
				return 2;
			case 77:
				return 4;
			case 78:
				return 4;
			case 79:
				return 4;
			case 80:
				return 14;
			case 81:
				return 14;
			case 82:
				return 4;
			case 83:
				return 7;
			case 84:
				return 5;
			case 85:
				return 5;
			case 86:
				return 25;
			case 87:
				return 20;
			case 88:
				return 8;
			case 89:
				return 2;
			case 90:
				return 2;
			case 91:
				return 2;
			case 92:
				return 2;
			case 93:
				return 2;
			case 94:
				return 20;
			case 95:
				return 1;
			case 96:
				return 1;
			case 97:
				return 38;
			case 98:
				return 22;
			default:
				return 0;
		}
	}


	/// <summary>
	/// Function to query a value for an indexed field.
	/// </summary>	
	public string tGetFieldValue(short fieldNumber)
	{
		// Returns the stored string unchanged: padded to its width with trimming off, trimmed with
		// it on, or empty if no setter has run yet. Out-of-range numbers give an empty string.
		switch (fieldNumber)
		{
			case 0:
				return this.CallNum;
			case 1:
				return this.CreatedDate;
			case 2:
				return this.CreatedTime;
			case 3:
				return this.CreatedSec;
			case 4:
				return this.CreatedID;
			case 5:
				return this.Year;
			case 6:
				return this.Make;
			case 7:
				return this.Style;
			case 8:
				return this.Color1;
			case 9:
				return this.Color2;
			case 10:
				return this.Model;
			case 11:
				return this.RegState;
			case 12:
				return this.RegNumber;
			case 13:
				return this.PlateType;
			case 14:
				return this.VIN;
			case 15:
				return this.TowedYN;
			case 16:
				return this.OperatorLast;
			case 17:
				return this.OperatorFirst;
			case 18:
				return this.OperatorMiddle;
			case 19:
				return this.OperatorQual;
			case 20:
				return this.OperatorJur;
			case 21:
				return this.OperatorCity;
			case 22:
				return this.OperatorState;
			case 23:
				return this.OperatorZip;
			case 24:
				return this.OperatorStreetNum;
			case 25:
				return this.OperatorStreetName;
			case 26:
				return this.OperatorStreetSuf;
			case 27:
				return this.OperatorStreetApt;
			case 28:
				return this.OperatorLicenseState;
			case 29:
				return this.OperatorLicenseNum;
			case 30:
				return this.OperatorSSN;
			case 31:
				return this.OperatorDOB;
			case 32:
				return this.OperatorSex;
			case 33:
				return this.OperatorRace;
			case 34:
				return this.OperatorEthnicity;
			case 35:
				return this.BorI;
			case 36:
				return this.BusinessName;
			case 37:
				return this.OwnerLast;
			case 38:
				return this.OwnerFirst;
			case 39:
				return this.OwnerMiddle;
			case 40:
				return this.OwnerQual;
			case 41:
				return this.OwnerJur;
			case 42:
				return this.OwnerCity;
			case 43:
				return this.OwnerState;
			case 44:
				return this.OwnerZip;
			case 45:
				return this.OwnerStreetNum;
			case 46:
				return this.OwnerStreetName;
			case 47:
				return this.OwnerStreetSuf;
			case 48:
				return this.OwnerStreetApt;
			case 49:
				return this.OwnerSSN;
			case 50:
				return this.OwnerDOB;
			case 51:
				return this.OwnerSex;
			case 52:
				return this.OwnerRace;
			case 53:
				return this.OwnerEthnicity;
			case 54:
				return this.TowedByCode;
			case 55:
				return this.TowedByDesc;
			case 56:
				return this.TowedToCode;
			case 57:
				return this.TowedToDesc;
			case 58:
				return this.TowReasonCode;
			case 59:
				return this.TowReasonDesc;
			case 60:
				return this.Leins;
			case 61:
				return this.ReleasedTo;
			case 62:
				return this.DateReleased;
			case 63:
				return this.TimeReleased;
			case 64:
				return this.ModifiedDate;
			case 65:
				return this.ModifiedTime;
			case 66:
				return this.ModifiedID;
			case 67:
				return this.HullSN;
			case 68:
				return this.CoastGuardDocNum;
			case 69:
				return this.OwnerAppliedNum;
			case 70:
				return this.BoatBrand;
			case 71:
				return this.BoatType;
			case 72:
				return this.HullMaterial;
			case 73:
				return this.HullShape;
			case 74:
				return this.EPD;
			case 75:
				return this.Propulsion;
			case 76:
				return this.BoatCategory;
			case 77:
				return this.BoatMake;
			case 78:
				return this.BoatLength;
			case 79:
				return this.EPDAmount;
			case 80:
				return this.ReleasedFirst;
			case 81:
				return this.ReleasedMiddle;
			case 82:
				return this.ReleasedQual;
			case 83:
				return this.LockedByID;
			case 84:
				return this.OwnerLastSoundex;
			case 85:
				return this.OperatorLastSoundex;
			case 86:
				return this.OwnerInsuranceCo;
			case 87:
				return this.OwnerInsurancePolicy;
			case 88:
				return this.RegExpDate;
			case 89:
				return this.OwnerStreetPreDir;
			case 90:
				return this.OwnerStreetPostDir;
			case 91:
				return this.OperatorStreetPreDir;
			case 92:
				return this.OperatorStreetPostDir;
			case 93:
				return this.OwnerLicenseState;
			case 94:
				return this.OwnerLicenseNum;
			case 95:
				return this.OwnerNmsSearchYN;
			case 96:
				return this.OperatorNmsSearchYN;
			case 97:
				return this.Guid;
			case 98:
				return this.Filler;
			default:
				return string.Empty;
		}
	}

	/// <summary>
	/// Function to set a value for an indexed field.
	/// </summary>	
	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		// Assigning through the property applies truncation and padding or trimming. An
		// out-of-range number changes nothing, since the switch has no default. A null value
		// reaches the setter and throws there.
		switch (fieldNumber)
		{
			case 0:
				this.CallNum = fieldValue;
				break;
			case 1:
				this.CreatedDate = fieldValue;
				break;
			case 2:
				this.CreatedTime = fieldValue;
				break;
			case 3:
				this.CreatedSec = fieldValue;
				break;
			case 4:
				this.CreatedID = fieldValue;
				break;
			case 5:
				this.Year = fieldValue;
				break;
			case 6:
				this.Make = fieldValue;
				break;
			case 7:
				this.Style = fieldValue;
				break;
			case 8:
				this.Color1 = fieldValue;
				break;
			case 9:
				this.Color2 = fieldValue;
				break;
			case 10:
				this.Model = fieldValue;
				break;
			case 11:
				this.RegState = fieldValue;
				break;
			case 12:
				this.RegNumber = fieldValue;
				break;
			case 13:
				this.PlateType = fieldValue;
				break;
			case 14:
				this.VIN = fieldValue;
				break;
			case 15:
				this.TowedYN = fieldValue;
				break;
			case 16:
				this.OperatorLast = fieldValue;
				break;
			case 17:
				this.OperatorFirst = fieldValue;
				break;
			case 18:
				this.OperatorMiddle = fieldValue;
				break;
			case 19:
				this.OperatorQual = fieldValue;
				break;
			case 20:
				this.OperatorJur = fieldValue;
				break;
			case 21:
				this.OperatorCity = fieldValue;
				break;
			case 22:
				this.OperatorState = fieldValue;
				break;
			case 23:
				this.OperatorZip = fieldValue;
				break;
			case 24:
				this.OperatorStreetNum = fieldValue;
				break;
			case 25:
				this.OperatorStreetName = fieldValue;
				break;
			case 26:
				this.OperatorStreetSuf = fieldValue;
				break;
			case 27:
				this.OperatorStreetApt = fieldValue;
				break;
			case 28:
				this.OperatorLicenseState = fieldValue;
				break;
			case 29:
				this.OperatorLicenseNum = fieldValue;
				break;
			case 30:
				this.OperatorSSN = fieldValue;
				break;
			case 31:
				this.OperatorDOB = fieldValue;
				break;
			case 32:
				this.OperatorSex = fieldValue;
				break;
			case 33:
				this.OperatorRace = fieldValue;
				break;
			case 34:
				this.OperatorEthnicity = fieldValue;
				break;
			case 35:
				this.BorI = fieldValue;
				break;
			case 36:
				this.BusinessName = fieldValue;
				break;
			case 37:
				this.OwnerLast = fieldValue;
				break;
			case 38:
				this.OwnerFirst = fieldValue;
				break;
			case 39:
				this.OwnerMiddle = fieldValue;
				break;
			case 40:
				this.OwnerQual = fieldValue;
				break;
			case 41:
				this.OwnerJur = fieldValue;
				break;
			case 42:
				this.OwnerCity = fieldValue;
				break;
			case 43:
				this.OwnerState = fieldValue;
				break;
			case 44:
				this.OwnerZip = fieldValue;
				break;
			case 45:
				this.OwnerStreetNum = fieldValue;
				break;
			case 46:
				this.OwnerStreetName = fieldValue;
				break;
			case 47:
				this.OwnerStreetSuf = fieldValue;
				break;
			case 48:
				this.OwnerStreetApt = fieldValue;
				break;
			case 49:
				this.OwnerSSN = fieldValue;
				break;
			case 50:
				this.OwnerDOB = fieldValue;
				break;
			case 51:
				this.OwnerSex = fieldValue;
				break;
			case 52:
				this.OwnerRace = fieldValue;
				break;
			case 53:
				this.OwnerEthnicity = fieldValue;
				break;
			case 54:
				this.TowedByCode = fieldValue;
				break;
			case 55:
				this.TowedByDesc = fieldValue;
				break;
			case 56:
				this.TowedToCode = fieldValue;
				break;
			case 57:
				this.TowedToDesc = fieldValue;
				break;
			case 58:
				this.TowReasonCode = fieldValue;
				break;
			case 59:
				this.TowReasonDesc = fieldValue;
				break;
			case 60:
				this.Leins = fieldValue;
				break;
			case 61:
				this.ReleasedTo = fieldValue;
				break;
			case 62:
				this.DateReleased = fieldValue;
				break;
			case 63:
				this.TimeReleased = fieldValue;
				break;
			case 64:
				this.ModifiedDate = fieldValue;
				break;
			case 65:
				this.ModifiedTime = fieldValue;
				break;
			case 66:
				this.ModifiedID = fieldValue;
				break;
			case 67:
				this.HullSN = fieldValue;
				break;
			case 68:
				this.CoastGuardDocNum = fieldValue;
				break;
			case 69:
				this.OwnerAppliedNum = fieldValue;
				break;
			case 70:
				this.BoatBrand = fieldValue;
				break;
			case 71:
				this.BoatType = fieldValue;
				break;
			case 72:
				this.HullMaterial = fieldValue;
				break;
			case 73:
				this.HullShape = fieldValue;
				break;
			case 74:
				this.EPD = fieldValue;
				break;
			case 75:
				this.Propulsion = fieldValue;
				break;
			case 76:
				this.BoatCategory = fieldValue;
				break;
			case 77:
				this.BoatMake = fieldValue;
				break;
			case 78:
				this.BoatLength = fieldValue;
				break;
			case 79:
				this.EPDAmount = fieldValue;
				break;
			case 80:
				this.ReleasedFirst = fieldValue;
				break;
			case 81:
				this.ReleasedMiddle = fieldValue;
				break;
			case 82:
				this.ReleasedQual = fieldValue;
				break;
			case 83:
				this.LockedByID = fieldValue;
				break;
			case 84:
				this.OwnerLastSoundex = fieldValue;
				break;
			case 85:
				this.OperatorLastSoundex = fieldValue;
				break;
			case 86:
				this.OwnerInsuranceCo = fieldValue;
				break;
			case 87:
				this.OwnerInsurancePolicy = fieldValue;
				break;
			case 88:
				this.RegExpDate = fieldValue;
				break;
			case 89:
				this.OwnerStreetPreDir = fieldValue;
				break;
			case 90:
				this.OwnerStreetPostDir = fieldValue;
				break;
			case 91:
				this.OperatorStreetPreDir = fieldValue;
				break;
			case 92:
				this.OperatorStreetPostDir = fieldValue;
				break;
			case 93:
				this.OwnerLicenseState = fieldValue;
				break;
			case 94:
				this.OwnerLicenseNum = fieldValue;
				break;
			case 95:
				this.OwnerNmsSearchYN = fieldValue;
				break;
			case 96:
				this.OperatorNmsSearchYN = fieldValue;
				break;
			case 97:
				this.Guid = fieldValue;
				break;
			case 98:
				this.Filler = fieldValue;
				break;
		}
	}

	/// <summary>
	/// Function to clear the values for all fields.
	/// </summary>
 	
	public void tClearRec()
	{
		// Each empty assignment goes through the setter, so afterwards fields hold spaces of their
		// width with trimming off, or empty strings with it on.
		for (short iFldIdx = 0; iFldIdx <= this.tFieldCount - 1; iFldIdx += 1)
		{
			this.tSetFieldValue(iFldIdx, string.Empty);
		}
	}

	/// <summary>
	/// Function to make this a clone of the other class.
	/// </summary>
	public void tClone(object sourceRecObj)
	{
		// Copies by reading the source's serialized tRecBuffer and parsing it here, so this
		// instance's AutoTrimFields mode, not the source's, decides the form of the copied values.
		try
		{
			// A null source takes the else branch and clears the record.
			if (sourceRecObj != null)
			{
				// Only the simple type name is compared, not the namespace. An object of another
				// type with the same name gets past this check, but GetValue then throws because
				// the PropertyInfo belongs to this type, and the catch clears the record.
				if (sourceRecObj.GetType().Name == this.GetType().Name)
				{
					// Reflection is needed here because the parameter is typed as object.
					this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					// Parsing an empty string makes GetField fail on the first field, so all 99
					// fields are set to empty.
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
			// Any failure while reading or parsing the source ends in the same cleared state; no
			// exception reaches the caller.
			this.tRecBuffer = string.Empty;
		}
	}

	/// <summary>
	/// Called only for values no longer than fieldLength. Trim removes leading as well as trailing
	/// whitespace, so " 12 " becomes "12". With trimming off, PadRight brings the value to exactly
	/// its width; for example "NY" at width 4 becomes "NY" with two spaces.
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		if (this._autoTrimFields)
		{
			return fieldValue.Trim();
		}
		return fieldValue.PadRight(fieldLength);
	}

	#region Helpers for custom get and set code
	/// <summary>
	/// State shared by PrepGetField and GetField. Because it lives in instance fields, two parses
	/// on one object must not interleave, for example from different threads.
	/// </summary>
	string _recordToSplit;
	/// <summary>
	/// A one-based cursor. -1 means the input is used up or a read failed, and from then on
	/// GetField returns empty.
	/// </summary>
	short _nextStartField;
	/// <summary>
	/// Collects the output between PrepAddToRecord and GetRecord.
	/// </summary>
	string _recordToBuild;

	private void PrepAddToRecord()
	{
		// Must run before the first AddToRecord of each build, since AddToRecord only appends.
		_recordToBuild = string.Empty;
	}

	/// <summary>
	/// A positive fieldLength pads the piece to that width. Zero or a negative value appends it
	/// unchanged, which is how tRecBuffer calls it after padding the value itself. PadRight never
	/// shortens, so an over-long piece widens the record.
	/// </summary>
	private void AddToRecord(string field, short fieldLength)
	{
		if ((fieldLength > 0))
		{
			_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
		}
		else
		{
			_recordToBuild = _recordToBuild + field;
		}
	}

	/// <summary>
	/// The cursor starts at 1 rather than 0 because GetField counts one-based and treats values of
	/// 0 or below as "finished".
	/// </summary>
	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}

	/// <summary>
	/// Returns the next fieldLength characters and advances the cursor. With fieldLength of 0 or
	/// less it returns everything that remains and ends the parse.
	/// </summary>
	private string GetField(short fieldLength)
	{
		string result = string.Empty;

		try
		{
			// Once the cursor is -1, every later call skips to returning an empty string.
			if ((_nextStartField > 0))
			{
				if ((fieldLength > 0))
				{
					// Substring throws when fewer than fieldLength characters remain, so a partial
					// last field is discarded, not returned short; the catch below handles the
					// failure.
					result = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

					// Example: with the cursor at 1 and width 15, this returns characters 0–14 and
					// moves the cursor to 16, which is CreatedDate's one-based start.
					_nextStartField = (short)((_nextStartField + fieldLength));

					// On a 943-character record the cursor reaches 944 after Filler and becomes
					// -1. Input that ends exactly on a field boundary stops the same way.
					if (_nextStartField > _recordToSplit.Length)
					{
						_nextStartField = -1;
					}
				}
				else
				{
					// Takes the rest of the string from the cursor and ends the parse.
					result = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		}
		catch
		{
			// Null input and too-short input both land here, and every later field is read as
			// empty.
			_nextStartField = -1;
			result = string.Empty;
		}

		return result;
	}

	/// <summary>
	/// Guarantees a minimum length, not an exact one: shorter output is padded with spaces to
	/// smallestLength, and longer output is returned whole. Example: 940 built characters become
	/// 943 with three trailing spaces.
	/// </summary>
	private string GetRecord(short smallestLength)
	{
		string result = string.Empty;

		if (_recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
				// After PadRight the string is exactly smallestLength long, so the Substring keeps
				// all of it.
				result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else 
			{
				result = _recordToBuild;
			}
		}
		else 
		{
			result = _recordToBuild;
		}
		return result;
	}
	#endregion


	}

}
