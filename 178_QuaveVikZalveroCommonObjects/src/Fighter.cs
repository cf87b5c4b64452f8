using System ;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary> 
	/// * 
	/// *	This is the Fire fighter injury record object for use with the Integrated Message Center (ZALVERO) service. 
	/// *  This object was generated from a DB2 copybook called "WFIGHT". 
	/// *
	/// *	<b>Usage Notes</b> 
	/// *	If this object is serializable, you will use the tClone method to populate 
	/// *	the object with a copy of the values contained in another instance of this object. The source object may be 
	/// *	passed directly or the tClone function will attempt to get its tRecBuffer property. 
	/// *	If you need to copy the object without using the copy function, reference the object's tRecBuffer property to perform the copy. 
	/// *  Any unset(unassigned values) in the existing object instance is set to an empty string when using the tRecBuffer getter. 
	/// *	The object will then return a record built from the actual values of the fields. When you want to set the fields from a data source, you 
	/// *	can use the tRecBuffer property setter and the object will split the fields out and set the instance properties. 
	/// *	You may also access the fields directly to set them or use a string version of the field's name and the tSetFieldValue 
	/// *	method. You need to know the field's length if you access the fields directly to make sure they are set correctly. Use the 
	/// *	tFieldLength method passing the field name to find the field's length.<para/>
	/// *	See the tSetFieldValue, tFieldLength, tSetFieldValue, tFieldByName and tFieldStartPosition methods for usage and syntax information. Since these 
	/// *	methods are generic in nature, you can copy the code from them and ignore the interface since they do not access the instance field properties directly.
	/// * 
	/// *  Since the field sizes will be larger than what is required to store the data in the instances, it is recommended that you 
	/// *  size the properties you set to the expected maximum size of the data back in the database. You may adjust the auto trim functionality. If enabled, 
	/// *  the fields will be trimmed of leading and trailing spaces when returned from the corresponding property getter or when the tRecBuffer property is 
	/// *  read. If disabled, the leading and trailing spaces in the data fields will be returned. You can enable auto trim functionality by setting the AutoTrimFields property to true, regardless
	/// *  of how it was originally exported.<para/>
	/// * 
	/// *  When auto trim functionality is disabled, the property fields are automatically padded out to the correct width for the database field they correspond to. 
	/// *  This allows you to set a property with a string and ensure it's length is padded to the database length. Keep in mind that the string you set into these 
	/// *  properties may not be bigger than the maximum length and padding only works to pad the string so it is the same length as the database field. If the 
	/// *  string is too long, it will be truncated to the length of the database field.<para/>
	/// * 
	/// */
	/// 
	[Serializable]
	public class Fighter : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;

		/// <summary>
		/// Must equal the start offset of VarPortion in tFieldStartPosition and the total width of
		/// fields 0 to 96. TextLine starts at 1056 and is 750 wide, giving 1806. tRecBuffer pads a
		/// shorter build to this length.
		/// </summary>
		private short _fixedRecordLength = 1806;

		/// <summary>
		/// Must match the 98 cases (0 to 97) in tFieldName, tFieldByName, tFieldLength,
		/// tFieldStartPosition, tGetFieldValue and tSetFieldValue, because tRecBuffer loops from 0
		/// to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 98;

		/// <summary>
		/// False by default, so setters pad values to their width until trimming is turned on.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// * Indicates if the field properties get auto trimmed on read.
		/// * 
		/// * @return The auto trim status. true if properties get auto trimmed, false if not.
		/// */
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields ;
			}

			set
			{
				_autoTrimFields = value ;
				// Builds the record from the current values and parses it straight back, so every
				// stored value goes through GetAutoTrimmedField again under the new setting. The
				// flag must be assigned first, or the re-parse would apply the old mode. Turning
				// trim off pads values back out to width; turning it on strips leading and
				// trailing whitespace. Trimming only happens when a value is stored; the property
				// getters return the stored string unchanged.
				tRecBuffer = tRecBuffer ;  // prime the fields
			}
		}

		/// <summary>
		/// * For internal use only. Used internally to manage parsing the record to the fields. This property holds the original record that gets parsed.
		/// */
		private string _recordToSplit = "" ;

		/// <summary>
		/// * For internal use only. Used internally to manage parsing the record to the fields. This property holds the position in the _recordToSplit property 
		/// * that should contain the beginning of the next field to get.
		/// */
		private short _nextStartField;

		/// <summary>
		/// * For internal use only. Used internally to manage building the record from the fields. This property holds the record built so far.
		/// */
		private string _recordToBuild ;

		/// <summary>
		/// * 
		/// * Indicates how many fields this object contains and will return if all of its properties are called in a loop and written sequentially to a string. The field count will be one greater 
		/// * than the last field's 0 based field number.
		/// * 
		/// * @return An int for the number of fields in this object.
		/// */
		public int tFieldCount
		{
			get
			{
				return _fieldCount ;
			}
		}

		/// <summary>
		/// * 
		/// * Indicates the actual size of this record with all fields stored in it. The fixed record length is the offset of where the last field starts.
		/// * 
		/// * @return A short for the actual size of this record.
		/// */
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength ;
			}
		}

		/// <summary>
		/// * 
		/// * Used internally to manage parsing the record to the fields. Use this property to read and set the entire record at once instead of accessing the individual fields in turn. 
		/// * Setting this property breaks out the fields into their individual properties. Reading this property return the entire record rebuilt from the field properties.<para/>
		/// *<para/>
		/// * If the object instance is empty (uninitialized), the getter will return a record padded with spaces. If the object instance contains any values, the string returned will contain the actual 
		/// * values for the corresponding fields in the correct order. If the values in the instance don't exist and will not be set, use the empty string APIs to populate the instance 
		/// * with empty strings before getting the record buffer.<para/>
		/// *<para/>
		/// * If you use both this property and the individual fields, the individual fields will override the property's values.
		/// * 
		/// * @return A string for the contents of this record.
		/// */
		public string tRecBuffer
		{
			get
			{
				string sReturnField = "" ;

				PrepAddToRecord() ;

				// Fields are written in field-number order, so the record is the concatenation of
				// fields 0 to 97. The order of the lookup tables defines the layout.
				for (short iIndex = 0 ; iIndex <= tFieldCount - 1 ; iIndex++ )
				{
					// The branch keys on the name text from tFieldName, so the name returned for
					// field 97 must stay "VarPortion" for the tail to be appended unpadded and
					// parsed as the remainder.
					if ( ( tFieldName ( iIndex ) ) != ( "VarPortion" ) )
					{
						// Each fixed field is padded to its table width here, so trimmed or short
						// values still fill their whole slot and later offsets do not move. Every
						// property setter truncates to width, so the part before VarPortion is
						// always exactly 1806 characters. AddToRecord gets 0 so it appends without
						// padding a second time.
						AddToRecord( ( tGetFieldValue ( iIndex ) ) . PadRight( tFieldLength ( iIndex ) ) , 0 ) ;
					}
					// If we're dealing with tVarPortion, don't pad it out to length
					// If we don't do this, the parser chokes.
					else if ( ( tFieldName ( iIndex ) ) == ( "VarPortion" ) )
					{
						// VarPortion is appended as stored, with no width applied; its
						// tFieldLength entry of 14578 plays no part here. Any text in it makes the
						// record longer than 1806.
						AddToRecord( tGetFieldValue ( iIndex ) , 0 ) ;
					}
				}

				// Passing tFixedRecLen pads a shorter build to 1806, while a longer one
				// (VarPortion set) is returned whole. With every field empty the result is 1806
				// spaces.
				return GetRecord ( tFixedRecLen ) ;
			}

			set
			{
				// Resets the parse cursor. The loop below must read fields in number order because
				// GetField moves a single cursor forward by each field's length.
				PrepGetField ( value ) ;

				for (short iIndex = 0 ; iIndex <= tFieldCount - 1 ; iIndex++ )
				{
                    if ((tFieldName(iIndex)) != ("VarPortion"))
					{
						// A null or short record makes GetField return "" from the point of
						// failure onward. Each such field is stored as blanks of its width, or as
						// "" with auto trim on, so assigning "" to tRecBuffer clears the whole
						// object.
						tSetFieldValue ( iIndex , GetField ( tFieldLength ( iIndex ) ) ) ;
					}
					else if ( ( tFieldName ( iIndex ) ) == ( "VarPortion" ) )
					{
						// Length 0 takes whatever follows offset 1806, or "" when the record is
						// exactly 1806 characters long. Because the getter appends VarPortion
						// unpadded, a read followed by a write keeps it unchanged.
						tSetFieldValue ( iIndex , GetField ( 0 ) ) ;
					}
				}
			}
		}


        
		// Field names and property names do not always match.

		private string _incidentNum = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the incident numberwhich corresponds to the INCNUM field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string IncidentNum
		{
			get
			{
				return _incidentNum ;
			}

			// A value longer than 20 is cut to its first 20 characters and is neither trimmed nor
			// padded. A shorter value goes through GetAutoTrimmedField, so with trimming on,
			// spaces inside the first 20 characters of an over-long value survive. A null value
			// throws on the Length check. Every other field property follows this pattern with its
			// own width, and that width must match tFieldLength for the same field number, or the
			// stored value and its record slot will differ in size.
			set
			{
				if (value.Length > 20 )
				{
					_incidentNum = value.Substring( 0 , 20 );
				}
				else
				{
					_incidentNum = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _exposureNum = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure numberwhich corresponds to the EXPONUM field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string ExposureNum
		{
			get
			{
				return _exposureNum ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_exposureNum = value.Substring( 0 , 2 );
				}
				else
				{
					_exposureNum = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _seq = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the personnel for the department or agency which corresponds to the SEQ field in the database. 
		/// * If you set a value into this property, it must be 3 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Seq
		{
			get
			{
				return _seq ;
			}

			set
			{
				if (value.Length > 3 )
				{
					_seq = value.Substring( 0 , 3 );
				}
				else
				{
					_seq = GetAutoTrimmedField( value , 3 );
				}
			}
		}
		
		private string _injuryDate = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure dateand time and which corresponds to the INDATE field in the database. 
		/// * If you set a value into this property, it must be 8 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string InjuryDate
		{
			get
			{
				return _injuryDate ;
			}

			set
			{
				if (value.Length > 8 )
				{
					_injuryDate = value.Substring( 0 , 8 );
				}
				else
				{
					_injuryDate = GetAutoTrimmedField( value , 8 );
				}
			}
		}
		
		private string _injuryTime = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure dateand time and which corresponds to the INTIME field in the database. 
		/// * If you set a value into this property, it must be 4 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string InjuryTime
		{
			get
			{
				return _injuryTime ;
			}

			set
			{
				if (value.Length > 4 )
				{
					_injuryTime = value.Substring( 0 , 4 );
				}
				else
				{
					_injuryTime = GetAutoTrimmedField( value , 4 );
				}
			}
		}
		
		private string _iD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the name or special idand which corresponds to the ID field in the database. 
		/// * If you set a value into this property, it must be 7 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string ID
		{
			get
			{
				return _iD ;
			}

			set
			{
				if (value.Length > 7 )
				{
					_iD = value.Substring( 0 , 7 );
				}
				else
				{
					_iD = GetAutoTrimmedField( value , 7 );
				}
			}
		}
		
		private string _lastName = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure last namewhich corresponds to the LNAME field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string LastName
		{
			get
			{
				return _lastName ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_lastName = value.Substring( 0 , 20 );
				}
				else
				{
					_lastName = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _firstName = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure first namewhich corresponds to the FNAME field in the database. 
		/// * If you set a value into this property, it must be 14 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string FirstName
		{
			get
			{
				return _firstName ;
			}

			set
			{
				if (value.Length > 14 )
				{
					_firstName = value.Substring( 0 , 14 );
				}
				else
				{
					_firstName = GetAutoTrimmedField( value , 14 );
				}
			}
		}
		
		private string _middleName = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure middle name or initialwhich corresponds to the MNAME field in the database. 
		/// * If you set a value into this property, it must be 14 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string MiddleName
		{
			get
			{
				return _middleName ;
			}

			set
			{
				if (value.Length > 14 )
				{
					_middleName = value.Substring( 0 , 14 );
				}
				else
				{
					_middleName = GetAutoTrimmedField( value , 14 );
				}
			}
		}
		
		private string _nameQual = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure last name qualifierwhich corresponds to the NQUAL field in the database. 
		/// * If you set a value into this property, it must be 5 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string NameQual
		{
			get
			{
				return _nameQual ;
			}

			set
			{
				if (value.Length > 5 )
				{
					_nameQual = value.Substring( 0 , 5 );
				}
				else
				{
					_nameQual = GetAutoTrimmedField( value , 5 );
				}
			}
		}
		
		private string _streetNum = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure street numberwhich corresponds to the STNUM field in the database. 
		/// * If you set a value into this property, it must be 6 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StreetNum
		{
			get
			{
				return _streetNum ;
			}

			set
			{
				if (value.Length > 6 )
				{
					_streetNum = value.Substring( 0 , 6 );
				}
				else
				{
					_streetNum = GetAutoTrimmedField( value , 6 );
				}
			}
		}
		
		private string _streetName = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure street namewhich corresponds to the STNAME field in the database. 
		/// * If you set a value into this property, it must be 25 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StreetName
		{
			get
			{
				return _streetName ;
			}

			set
			{
				if (value.Length > 25 )
				{
					_streetName = value.Substring( 0 , 25 );
				}
				else
				{
					_streetName = GetAutoTrimmedField( value , 25 );
				}
			}
		}
		
		private string _streetSuf = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure street suffixwhich corresponds to the STSUF field in the database. 
		/// * If you set a value into this property, it must be 4 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StreetSuf
		{
			get
			{
				return _streetSuf ;
			}

			set
			{
				if (value.Length > 4 )
				{
					_streetSuf = value.Substring( 0 , 4 );
				}
				else
				{
					_streetSuf = GetAutoTrimmedField( value , 4 );
				}
			}
		}
		
		private string _streetApt = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure street aptwhich corresponds to the STAPT field in the database. 
		/// * If you set a value into this property, it must be 5 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StreetApt
		{
			get
			{
				return _streetApt ;
			}

			set
			{
				if (value.Length > 5 )
				{
					_streetApt = value.Substring( 0 , 5 );
				}
				else
				{
					_streetApt = GetAutoTrimmedField( value , 5 );
				}
			}
		}
		
		private string _jur = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure jurisdictionwhich corresponds to the JUR field in the database. 
		/// * If you set a value into this property, it must be 3 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Jur
		{
			get
			{
				return _jur ;
			}

			set
			{
				if (value.Length > 3 )
				{
					_jur = value.Substring( 0 , 3 );
				}
				else
				{
					_jur = GetAutoTrimmedField( value , 3 );
				}
			}
		}
		
		private string _city = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure cityand location and which corresponds to the CITY field in the database. 
		/// * If you set a value into this property, it must be 25 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string City
		{
			get
			{
				return _city ;
			}

			set
			{
				if (value.Length > 25 )
				{
					_city = value.Substring( 0 , 25 );
				}
				else
				{
					_city = GetAutoTrimmedField( value , 25 );
				}
			}
		}
		
		private string _state = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure stateand which corresponds to the STATE field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string State
		{
			get
			{
				return _state ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_state = value.Substring( 0 , 2 );
				}
				else
				{
					_state = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _zip = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure zip codeand which corresponds to the ZIP field in the database. 
		/// * If you set a value into this property, it must be 10 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Zip
		{
			get
			{
				return _zip ;
			}

			set
			{
				if (value.Length > 10 )
				{
					_zip = value.Substring( 0 , 10 );
				}
				else
				{
					_zip = GetAutoTrimmedField( value , 10 );
				}
			}
		}
		
		private string _homePhone = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the home phone numberwhich corresponds to the HOMPHN field in the database. 
		/// * If you set a value into this property, it must be 14 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string HomePhone
		{
			get
			{
				return _homePhone ;
			}

			set
			{
				if (value.Length > 14 )
				{
					_homePhone = value.Substring( 0 , 14 );
				}
				else
				{
					_homePhone = GetAutoTrimmedField( value , 14 );
				}
			}
		}
		
		private string _businessPhone = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the business phone numberand which corresponds to the BUSPHN field in the database. 
		/// * If you set a value into this property, it must be 14 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BusinessPhone
		{
			get
			{
				return _businessPhone ;
			}

			set
			{
				if (value.Length > 14 )
				{
					_businessPhone = value.Substring( 0 , 14 );
				}
				else
				{
					_businessPhone = GetAutoTrimmedField( value , 14 );
				}
			}
		}
		
		private string _dOB = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure date of birthand which corresponds to the DOB field in the database. 
		/// * If you set a value into this property, it must be 8 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string DOB
		{
			get
			{
				return _dOB ;
			}

			set
			{
				if (value.Length > 8 )
				{
					_dOB = value.Substring( 0 , 8 );
				}
				else
				{
					_dOB = GetAutoTrimmedField( value , 8 );
				}
			}
		}
		
		private string _age = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure ageand which corresponds to the AGE field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Age
		{
			get
			{
				return _age ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_age = value.Substring( 0 , 2 );
				}
				else
				{
					_age = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _sex = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure sexwhich corresponds to the SEX field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Sex
		{
			get
			{
				return _sex ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_sex = value.Substring( 0 , 1 );
				}
				else
				{
					_sex = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _casualty = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure casualty typewhich corresponds to the CASNTY field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Casualty
		{
			get
			{
				return _casualty ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_casualty = value.Substring( 0 , 1 );
				}
				else
				{
					_casualty = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _casualtyD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the casualty typewhich corresponds to the CASNTYD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CasualtyD
		{
			get
			{
				return _casualtyD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_casualtyD = value.Substring( 0 , 20 );
				}
				else
				{
					_casualtyD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _severity = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure severity codeand which corresponds to the SEVER field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Severity
		{
			get
			{
				return _severity ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_severity = value.Substring( 0 , 1 );
				}
				else
				{
					_severity = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _severityD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure severity description codeand which corresponds to the SEVERD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SeverityD
		{
			get
			{
				return _severityD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_severityD = value.Substring( 0 , 20 );
				}
				else
				{
					_severityD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _symptom = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure 2 digit symptom codeand which corresponds to the SYMPTM field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Symptom
		{
			get
			{
				return _symptom ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_symptom = value.Substring( 0 , 2 );
				}
				else
				{
					_symptom = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _symptomD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the 2 digit symptom codewhich corresponds to the SYMPMTD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SymptomD
		{
			get
			{
				return _symptomD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_symptomD = value.Substring( 0 , 20 );
				}
				else
				{
					_symptomD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _bodyPart = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure 2 digit body part codeand which corresponds to the BODYPRT field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BodyPart
		{
			get
			{
				return _bodyPart ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_bodyPart = value.Substring( 0 , 2 );
				}
				else
				{
					_bodyPart = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _bodyPartD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the 2 digit body part codeand which corresponds to the BODYPRTD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BodyPartD
		{
			get
			{
				return _bodyPartD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_bodyPartD = value.Substring( 0 , 20 );
				}
				else
				{
					_bodyPartD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _assignment = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure assignmentand which corresponds to the ASSGNMT field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Assignment
		{
			get
			{
				return _assignment ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_assignment = value.Substring( 0 , 1 );
				}
				else
				{
					_assignment = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _assignmentD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure assignment descriptionand which corresponds to the ASSGNMTD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string AssignmentD
		{
			get
			{
				return _assignmentD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_assignmentD = value.Substring( 0 , 20 );
				}
				else
				{
					_assignmentD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _activity = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure 2 digit activity codeand which corresponds to the ACTIVITY field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Activity
		{
			get
			{
				return _activity ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_activity = value.Substring( 0 , 2 );
				}
				else
				{
					_activity = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _activityD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the 2 digit activity codeand which corresponds to the ACTIVITYD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string ActivityD
		{
			get
			{
				return _activityD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_activityD = value.Substring( 0 , 20 );
				}
				else
				{
					_activityD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _physical = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure physical conditionand which corresponds to the PHYSICL field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Physical
		{
			get
			{
				return _physical ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_physical = value.Substring( 0 , 1 );
				}
				else
				{
					_physical = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _physicalD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure physical condition descriptionand which corresponds to the PHYSICLD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string PhysicalD
		{
			get
			{
				return _physicalD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_physicalD = value.Substring( 0 , 20 );
				}
				else
				{
					_physicalD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _statusBefore = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure status codeand which corresponds to the STSBFOR field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StatusBefore
		{
			get
			{
				return _statusBefore ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_statusBefore = value.Substring( 0 , 1 );
				}
				else
				{
					_statusBefore = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _statusBeforeD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the status codeand which corresponds to the STSBFORD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StatusBeforeD
		{
			get
			{
				return _statusBeforeD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_statusBeforeD = value.Substring( 0 , 20 );
				}
				else
				{
					_statusBeforeD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _respPrior = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure requirement to respond prior to injuryand which corresponds to the RESPONDR field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string RespPrior
		{
			get
			{
				return _respPrior ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_respPrior = value.Substring( 0 , 1 );
				}
				else
				{
					_respPrior = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _respPriorD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the requirement to respond prior to injuryand which corresponds to the RESPONDRD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string RespPriorD
		{
			get
			{
				return _respPriorD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_respPriorD = value.Substring( 0 , 20 );
				}
				else
				{
					_respPriorD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _occurred = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure 2 digit occurrence codeand which corresponds to the OCCURRD field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Occurred
		{
			get
			{
				return _occurred ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_occurred = value.Substring( 0 , 2 );
				}
				else
				{
					_occurred = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _occurredD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the 2 digit occurrence codeand which corresponds to the OCCURRDD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string OccurredD
		{
			get
			{
				return _occurredD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_occurredD = value.Substring( 0 , 20 );
				}
				else
				{
					_occurredD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _cause = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure 3 digit cause codeand which corresponds to the CAUSE field in the database. 
		/// * If you set a value into this property, it must be 3 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Cause
		{
			get
			{
				return _cause ;
			}

			set
			{
				if (value.Length > 3 )
				{
					_cause = value.Substring( 0 , 3 );
				}
				else
				{
					_cause = GetAutoTrimmedField( value , 3 );
				}
			}
		}
		
		private string _causeD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the 3 digit cause codeand which corresponds to the CAUSED field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CauseD
		{
			get
			{
				return _causeD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_causeD = value.Substring( 0 , 20 );
				}
				else
				{
					_causeD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _takenTo = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure hospital code or location he/she was taken to and which corresponds to the TAKNTO field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TakenTo
		{
			get
			{
				return _takenTo ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_takenTo = value.Substring( 0 , 1 );
				}
				else
				{
					_takenTo = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _takenToD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure literal description of the location he/she was taken toand which corresponds to the TAKNTOD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TakenToD
		{
			get
			{
				return _takenToD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_takenToD = value.Substring( 0 , 20 );
				}
				else
				{
					_takenToD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _medicalCare = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure the care he/she received and which corresponds to the CARERCVD field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string MedicalCare
		{
			get
			{
				return _medicalCare ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_medicalCare = value.Substring( 0 , 1 );
				}
				else
				{
					_medicalCare = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _medicalCareD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure the description of the care he/she receivedand which corresponds to the CARERCVDD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is an optional field, if it is not set, it will default to an empty string.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string MedicalCareD
		{
			get
			{
				return _medicalCareD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_medicalCareD = value.Substring( 0 , 20 );
				}
				else
				{
					_medicalCareD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _coat = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure condition of the coatand which corresponds to the COAT field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Coat
		{
			get
			{
				return _coat ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_coat = value.Substring( 0 , 1 );
				}
				else
				{
					_coat = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _coatD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the coat conditionand which corresponds to the COATD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CoatD
		{
			get
			{
				return _coatD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_coatD = value.Substring( 0 , 20 );
				}
				else
				{
					_coatD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _coatS = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure coat saturation conditionand which corresponds to the COATS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CoatS
		{
			get
			{
				return _coatS ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_coatS = value.Substring( 0 , 1 );
				}
				else
				{
					_coatS = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _coatSD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the coat saturation conditionand which corresponds to the COATSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CoatSD
		{
			get
			{
				return _coatSD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_coatSD = value.Substring( 0 , 20 );
				}
				else
				{
					_coatSD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _coatP = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure coat protection codeand which corresponds to the COATP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CoatP
		{
			get
			{
				return _coatP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_coatP = value.Substring( 0 , 1 );
				}
				else
				{
					_coatP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _coatPD = "";
		
		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the coat protection codeand which corresponds to the COATPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string CoatPD
		{
			get
			{
				return _coatPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_coatPD = value.Substring( 0 , 20 );
				}
				else
				{
					_coatPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _trousers = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure trouser conditionand which corresponds to the TROUSER field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Trousers
		{
			get
			{
				return _trousers ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_trousers = value.Substring( 0 , 1 );
				}
				else
				{
					_trousers = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _trousersD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the trouser conditionand which corresponds to the TROUSERD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TrousersD
		{
			get
			{
				return _trousersD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_trousersD = value.Substring( 0 , 20 );
				}
				else
				{
					_trousersD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _trousersS = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure trouser saturation conditionand which corresponds to the TROUSERS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TrousersS
		{
			get
			{
				return _trousersS ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_trousersS = value.Substring( 0 , 1 );
				}
				else
				{
					_trousersS = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _trousersSD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the trouser saturation conditionand which corresponds to the TROUSERSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TrousersSD
		{
			get
			{
				return _trousersSD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_trousersSD = value.Substring( 0 , 20 );
				}
				else
				{
					_trousersSD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _trousersP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure trouser protection codeand which corresponds to the TROUSERP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TrousersP
		{
			get
			{
				return _trousersP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_trousersP = value.Substring( 0 , 1 );
				}
				else
				{
					_trousersP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _trousersPD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the trouser protection codeand which corresponds to the TROUSERPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TrousersPD
		{
			get
			{
				return _trousersPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_trousersPD = value.Substring( 0 , 20 );
				}
				else
				{
					_trousersPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _boots = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure boots conditionand which corresponds to the BOOTS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Boots
		{
			get
			{
				return _boots ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_boots = value.Substring( 0 , 1 );
				}
				else
				{
					_boots = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _bootsD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the boots conditionand which corresponds to the BOOTSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BootsD
		{
			get
			{
				return _bootsD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_bootsD = value.Substring( 0 , 20 );
				}
				else
				{
					_bootsD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _bootsS = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure boots saturation conditionand which corresponds to the BOOTSS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BootsS
		{
			get
			{
				return _bootsS ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_bootsS = value.Substring( 0 , 1 );
				}
				else
				{
					_bootsS = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _bootsSD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the boots saturation conditionand which corresponds to the BOOTSSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BootsSD
		{
			get
			{
				return _bootsSD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_bootsSD = value.Substring( 0 , 20 );
				}
				else
				{
					_bootsSD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _bootsP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure boots protection codeand which corresponds to the BOOTSP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BootsP
		{
			get
			{
				return _bootsP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_bootsP = value.Substring( 0 , 1 );
				}
				else
				{
					_bootsP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _bootsPD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the boots protection and which corresponds to the BOOTSPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BootsPD
		{
			get
			{
				return _bootsPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_bootsPD = value.Substring( 0 , 20 );
				}
				else
				{
					_bootsPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _helmet = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure helmet conditionand which corresponds to the HELMET field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Helmet
		{
			get
			{
				return _helmet ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_helmet = value.Substring( 0 , 1 );
				}
				else
				{
					_helmet = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _helmetD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the helmet conditionand which corresponds to the HELMETD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string HelmetD
		{
			get
			{
				return _helmetD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_helmetD = value.Substring( 0 , 20 );
				}
				else
				{
					_helmetD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _helmetS = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure helmet saturation conditionand which corresponds to the HELMETS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string HelmetS
		{
			get
			{
				return _helmetS ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_helmetS = value.Substring( 0 , 1 );
				}
				else
				{
					_helmetS = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _helmetSD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the helmet saturation condition and which corresponds to the HELMETSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string HelmetSD
		{
			get
			{
				return _helmetSD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_helmetSD = value.Substring( 0 , 20 );
				}
				else
				{
					_helmetSD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _helmetP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure helmet protection codeand which corresponds to the HELMETP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string HelmetP
		{
			get
			{
				return _helmetP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_helmetP = value.Substring( 0 , 1 );
				}
				else
				{
					_helmetP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _helmetPD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the helmet protection code and which corresponds to the HELMETPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string HelmetPD
		{
			get
			{
				return _helmetPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_helmetPD = value.Substring( 0 , 20 );
				}
				else
				{
					_helmetPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _gloves = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure glove conditionand which corresponds to the GLOVES field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Gloves
		{
			get
			{
				return _gloves ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_gloves = value.Substring( 0 , 1 );
				}
				else
				{
					_gloves = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _glovesD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the glove conditionand which corresponds to the GLOVESD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string GlovesD
		{
			get
			{
				return _glovesD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_glovesD = value.Substring( 0 , 20 );
				}
				else
				{
					_glovesD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _glovesP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure glove protection codeand which corresponds to the GLOVESP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string GlovesP
		{
			get
			{
				return _glovesP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_glovesP = value.Substring( 0 , 1 );
				}
				else
				{
					_glovesP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _glovesPD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the glove protection codeand which corresponds to the GLOVESPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string GlovesPD
		{
			get
			{
				return _glovesPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_glovesPD = value.Substring( 0 , 20 );
				}
				else
				{
					_glovesPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _face = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure face conditionand which corresponds to the FACE field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Face
		{
			get
			{
				return _face ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_face = value.Substring( 0 , 1 );
				}
				else
				{
					_face = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _faceD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the face conditionand which corresponds to the FACED field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string FaceD
		{
			get
			{
				return _faceD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_faceD = value.Substring( 0 , 20 );
				}
				else
				{
					_faceD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _faceP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure face protection codeand which corresponds to the FACEP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string FaceP
		{
			get
			{
				return _faceP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_faceP = value.Substring( 0 , 1 );
				}
				else
				{
					_faceP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _facePD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the face protection codeand which corresponds to the FACEPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string FacePD
		{
			get
			{
				return _facePD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_facePD = value.Substring( 0 , 20 );
				}
				else
				{
					_facePD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _breathing = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure breathing conditionand which corresponds to the BREATHING field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Breathing
		{
			get
			{
				return _breathing ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_breathing = value.Substring( 0 , 1 );
				}
				else
				{
					_breathing = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _breathingD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the breathing conditionand which corresponds to the BREATHD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BreathingD
		{
			get
			{
				return _breathingD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_breathingD = value.Substring( 0 , 20 );
				}
				else
				{
					_breathingD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _breathingS = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure breathing saturation conditionand which corresponds to the BREATHS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BreathingS
		{
			get
			{
				return _breathingS ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_breathingS = value.Substring( 0 , 1 );
				}
				else
				{
					_breathingS = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _breathingSD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the breathing saturation conditionand which corresponds to the BREATHSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BreathingSD
		{
			get
			{
				return _breathingSD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_breathingSD = value.Substring( 0 , 20 );
				}
				else
				{
					_breathingSD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		/// <summary>
		/// Width 2, unlike the one-character protection codes next to it. The offsets account for
		/// this: BreathingPD starts at 875, which is 873 + 2.
		/// </summary>
		private string _breathingP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure breathing protection codeand which corresponds to the BREATHP field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BreathingP
		{
			get
			{
				return _breathingP ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_breathingP = value.Substring( 0 , 2 );
				}
				else
				{
					_breathingP = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _breathingPD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the breathing protection codeand which corresponds to the BREATHPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string BreathingPD
		{
			get
			{
				return _breathingPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_breathingPD = value.Substring( 0 , 20 );
				}
				else
				{
					_breathingPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _special = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure special item usedand which corresponds to the SPCLUSD field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Special
		{
			get
			{
				return _special ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_special = value.Substring( 0 , 1 );
				}
				else
				{
					_special = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _specialD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the special item usedand which corresponds to the SPCLUSDD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SpecialD
		{
			get
			{
				return _specialD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_specialD = value.Substring( 0 , 20 );
				}
				else
				{
					_specialD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _specialS = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure special item saturation conditionand which corresponds to the SPCLUSS field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SpecialS
		{
			get
			{
				return _specialS ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_specialS = value.Substring( 0 , 1 );
				}
				else
				{
					_specialS = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _specialSD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the special item saturation conditionand which corresponds to the SPCLUSSD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SpecialSD
		{
			get
			{
				return _specialSD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_specialSD = value.Substring( 0 , 20 );
				}
				else
				{
					_specialSD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _specialP = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure special item protection codeand which corresponds to the SPCLUSP field in the database. 
		/// * If you set a value into this property, it must be 1 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SpecialP
		{
			get
			{
				return _specialP ;
			}

			set
			{
				if (value.Length > 1 )
				{
					_specialP = value.Substring( 0 , 1 );
				}
				else
				{
					_specialP = GetAutoTrimmedField( value , 1 );
				}
			}
		}
		
		private string _specialPD = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure description of the special item protection codeand which corresponds to the SPCLUSPD field in the database. 
		/// * If you set a value into this property, it must be 20 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string SpecialPD
		{
			get
			{
				return _specialPD ;
			}

			set
			{
				if (value.Length > 20 )
				{
					_specialPD = value.Substring( 0 , 20 );
				}
				else
				{
					_specialPD = GetAutoTrimmedField( value , 20 );
				}
			}
		}
		
		private string _streetPreDir = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure street prefix directionand which corresponds to the STPREDIR field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StreetPreDir
		{
			get
			{
				return _streetPreDir ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_streetPreDir = value.Substring( 0 , 2 );
				}
				else
				{
					_streetPreDir = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _streetPostDir = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure street postfix directionand which corresponds to the STPOSTDIR field in the database. 
		/// * If you set a value into this property, it must be 2 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string StreetPostDir
		{
			get
			{
				return _streetPostDir ;
			}

			set
			{
				if (value.Length > 2 )
				{
					_streetPostDir = value.Substring( 0 , 2 );
				}
				else
				{
					_streetPostDir = GetAutoTrimmedField( value , 2 );
				}
			}
		}
		
		private string _filler = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the exposure first fillerwhich corresponds to the FILLER field in the database. 
		/// * If you set a value into this property, it must be 94 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string Filler
		{
			get
			{
				return _filler ;
			}

			set
			{
				if (value.Length > 94 )
				{
					_filler = value.Substring( 0 , 94 );
				}
				else
				{
					_filler = GetAutoTrimmedField( value , 94 );
				}
			}
		}
		
		/// <summary>
		/// TextLine is the last fixed field; it starts at 1056 and ends at 1806, the fixed record
		/// length.
		/// </summary>
		private string _textLine = "";

		/// <summary>
		/// * 
		/// * Use this method to set or get the textual description for the firefighterwhich corresponds to the TEXTLINE field in the database. 
		/// * If you set a value into this property, it must be 750 bytes or less or it will be truncated.<para/>
		/// *<para/>
		/// * Since this is a required field, if it is not set, it will default to an empty string.<para/>
		/// *<para/>
		/// * If the AutoTrimFields property is false, the field will be padded with spaces to the corresponding width the first time it is accessed.
		/// * 
		/// * @param (...) (Set) A string value to set this field to if you want to set this field's value; (Get) The value this property holds if you want to read this value.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string TextLine
		{
			get
			{
				return _textLine ;
			}

			set
			{
				if (value.Length > 750 )
				{
					_textLine = value.Substring( 0 , 750 );
				}
				else
				{
					_textLine = GetAutoTrimmedField( value , 750 );
				}
			}
		}

		/// <summary>
		/// The setter stores its value as given, with no truncation, padding or trimming. On parse
		/// it receives everything after offset 1806, and tRecBuffer appends it unpadded.
		/// </summary>
		private string _varPortion = "";

		/// <summary>
		/// * 
		/// * Property that corresponds to VarPortion field as mapped in the DB2 copybook. 
		/// * This property returns the whole record as a string, and accepts a string for the entire record to be broken out, similarly to 
		/// * the tRecBuffer property. This field is mostly used internally to transfer data. Use this only 
		/// * if you know exactly what you are doing.
		/// * 
		/// * @param (...) (Set) A string value to this field if you want to set this field's value; (Get) The value this property holds if you want to read.
		/// * 
		/// * @return A string for the current value for this field.
		/// */
		public string VarPortion
		{
			get
			{
				return _varPortion ;
			}

			set
			{
				_varPortion = value ;
			}

		}

		/// <summary>
		/// * 
		/// *	Default constructor. Does nothing extra. 
		/// */
		public Fighter(){}
		
		
		// dispose implementation from http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconferenceproceduresfollowingrecommendedc%23disposepattern.asp
		/// <summary> 
		/// *
		/// *	Dispose that conforms to IDisposable interface. Implementation conforms to that characterized in the Microsoft .NET Framework Developer's Guide. 
		/// * 
		/// * @see http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconferenceproceduresfollowingrecommendedc%23disposepattern.asp 
		/// *
		/// */
		public void Dispose()
		{
			Dispose(true) ;
			GC.SuppressFinalize(this) ;
		}

		/// <summary>
		/// The class holds only strings, so Dispose just records that it ran, and repeated calls
		/// change nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if ( ! _disposed )
			{
				_disposed = true ;
			}
		}
		
		/// <summary>
		/// * 
		/// * This method returns the name of the field (property) that corresponds to the passed field's position. 
		/// * 
		/// * @param fieldNumber A short 0 based position that corresponds to one of the fields in this object.
		/// * 
		/// * @return A string with the name of the field or property. 
		/// * 
		/// */
		public string tFieldName (short fieldNumber )
		{
			// Numbers outside 0 to 97 return "".
			switch ( fieldNumber )
			{
				 case 0:  
					return "IncidentNum" ;
				 case 1:  
					return "ExposureNum" ;
				 case 2:  
					return "Seq" ;
				 case 3:  
					return "InjuryDate" ;
				 case 4:  
					return "InjuryTime" ;
				 case 5:  
					return "ID" ;
				 case 6:  
					return "LastName" ;
				 case 7:  
					return "FirstName" ;
				 case 8:  
					return "MiddleName" ;
				 case 9:  
					return "NameQual" ;
				 case 10:  
					return "StreetNum" ;
				 case 11:  
					return "StreetName" ;
				 case 12:  
					return "StreetSuf" ;
				 case 13:  
					return "StreetApt" ;
				 case 14:  
					return "Jur" ;
				 case 15:  
					return "City" ;
				 case 16:  
					return "State" ;
				 case 17:  
					return "Zip" ;
				 case 18:  
					return "HomePhone" ;
				 case 19:  
					return "BusinessPhone" ;
				 case 20:  
					return "DOB" ;
				 case 21:  
					return "Age" ;
				 case 22:  
					return "Sex" ;
				 case 23:  
					return "Casualty" ;
				 case 24:  
					return "CasualtyD" ;
				 case 25:  
					return "Severity" ;
				 case 26:  
					return "SeverityD" ;
				 case 27:  
					return "Symptom" ;
				 case 28:  
					return "SymptomD" ;
				 case 29:  
					return "BodyPart" ;
				 case 30:  
					return "BodyPartD" ;
				 case 31:  
					return "Assignment" ;
				 case 32:  
					return "AssignmentD" ;
				 case 33:  
					return "Activity" ;
				 case 34:  
					return "ActivityD" ;
				 case 35:  
					return "Physical" ;
				 case 36:  
					return "PhysicalD" ;
				 case 37:  
					return "StatusBefore" ;
				 case 38:  
					return "StatusBeforeD" ;
				 case 39:  
					return "RespPrior" ;
				 case 40:  
					return "RespPriorD" ;
				 case 41:  
					return "Occurred" ;
				 case 42:  
					return "OccurredD" ;
				 case 43:  
					return "Cause" ;
				 case 44:  
					return "CauseD" ;
				 case 45:  
					return "TakenTo" ;
				 case 46:  
					return "TakenToD" ;
				 case 47:  
					return "MedicalCare" ;
				 case 48:  
					return "MedicalCareD" ;
				 case 49:  
					return "Coat" ;
				 case 50:  
					return "CoatD" ;
				 case 51:  
					return "CoatS" ;
				 case 52:  
					return "CoatSD" ;
				 case 53:  
					return "CoatP" ;
				 case 54:  
					return "CoatPD" ;
				 case 55:  
					return "Trousers" ;
				 case 56:  
					return "TrousersD" ;
				 case 57:  
					return "TrousersS" ;
				 case 58:  
					return "TrousersSD" ;
				 case 59:  
					return "TrousersP" ;
				 case 60:  
					return "TrousersPD" ;
				 case 61:  
					return "Boots" ;
				 case 62:  
					return "BootsD" ;
				 case 63:  
					return "BootsS" ;
				 case 64:  
					return "BootsSD" ;
				 case 65:  
					return "BootsP" ;
				 case 66:  
					return "BootsPD" ;
				 case 67:  
					return "Helmet" ;
				 case 68:  
					return "HelmetD" ;
				 case 69:  
					return "HelmetS" ;
				 case 70:  
					return "HelmetSD" ;
				 case 71:  
					return "HelmetP" ;
				 case 72:  
					return "HelmetPD" ;
				 case 73:  
					return "Gloves" ;
				 case 74:  
					return "GlovesD" ;
				 case 75:  
					return "GlovesP" ;
				 case 76:  
					return "GlovesPD" ;
				 case 77:  
					return "Face" ;
				 case 78:  
					return "FaceD" ;
				 case 79:  
					return "FaceP" ;
				 case 80:  
					return "FacePD" ;
				 case 81:  
					return "Breathing" ;
				 case 82:  
					return "BreathingD" ;
				 case 83:  
					return "BreathingS" ;
				 case 84:  
					return "BreathingSD" ;
				 case 85:  
					return "BreathingP" ;
				 case 86:  
					return "BreathingPD" ;
				 case 87:  
					return "Special" ;
				 case 88:  
					return "SpecialD" ;
				 case 89:  
					return "SpecialS" ;
				 case 90:  
					return "SpecialSD" ;
				 case 91:  
					return "SpecialP" ;
				 case 92:  
					return "SpecialPD" ;
				 case 93:  
					return "StreetPreDir" ;
				 case 94:  
					return "StreetPostDir" ;
				 case 95:  
					return "Filler" ;
				 case 96:  
					return "TextLine" ;
				 case 97:  
					return "VarPortion" ;
				default:  
					return "" ;
			}
		}
		
		
		/// <summary>
		/// * 
		/// * This method returns the field number (position) that corresponds to the passed field name (property). 
		/// * 
		/// * @param fieldName A string of the field (property) name to look up.
		/// * 
		/// * @return A short for the zero based position of the field within this object. Note that a -1 is returned if an invalid field name is requested.
		/// * 
		/// */
		public short tFieldByName (string fieldName )
		{
			// The match is case-sensitive against the property names. A null name matches no case
			// and returns -1, the same as any unknown name. Passing -1 to the other lookups gives
			// "", 0, or no action.
			switch ( fieldName )
			{
				 case "IncidentNum":  
					return 0 ;
				 case "ExposureNum":  
					return 1 ;
				 case "Seq":  
					return 2 ;
				 case "InjuryDate":  
					return 3 ;
				 case "InjuryTime":  
					return 4 ;
				 case "ID":  
					return 5 ;
				 case "LastName":  
					return 6 ;
				 case "FirstName":  
					return 7 ;
				 case "MiddleName":  
					return 8 ;
				 case "NameQual":  
					return 9 ;
				 case "StreetNum":  
					return 10 ;
				 case "StreetName":  
					return 11 ;
				 case "StreetSuf":  
					return 12 ;
				 case "StreetApt":  
					return 13 ;
				 case "Jur":  
					return 14 ;
				 case "City":  
					return 15 ;
				 case "State":  
					return 16 ;
				 case "Zip":  
					return 17 ;
				 case "HomePhone":  
					return 18 ;
				 case "BusinessPhone":  
					return 19 ;
				 case "DOB":  
					return 20 ;
				 case "Age":  
					return 21 ;
				 case "Sex":  
					return 22 ;
				 case "Casualty":  
					return 23 ;
				 case "CasualtyD":  
					return 24 ;
				 case "Severity":  
					return 25 ;
				 case "SeverityD":  
					return 26 ;
				 case "Symptom":  
					return 27 ;
				 case "SymptomD":  
					return 28 ;
				 case "BodyPart":  
					return 29 ;
				 case "BodyPartD":  
					return 30 ;
				 case "Assignment":  
					return 31 ;
				 case "AssignmentD":  
					return 32 ;
				 case "Activity":  
					return 33 ;
				 case "ActivityD":  
					return 34 ;
				 case "Physical":  
					return 35 ;
				 case "PhysicalD":  
					return 36 ;
				 case "StatusBefore":  
					return 37 ;
				 case "StatusBeforeD":  
					return 38 ;
				 case "RespPrior":  
					return 39 ;
				 case "RespPriorD":  
					return 40 ;
				 case "Occurred":  
					return 41 ;
				 case "OccurredD":  
					return 42 ;
				 case "Cause":  
					return 43 ;
				 case "CauseD":  
					return 44 ;
				 case "TakenTo":  
					return 45 ;
				 case "TakenToD":  
					return 46 ;
				 case "MedicalCare":  
					return 47 ;
				 case "MedicalCareD":  
					return 48 ;
				 case "Coat":  
					return 49 ;
				 case "CoatD":  
					return 50 ;
				 case "CoatS":  
					return 51 ;
				 case "CoatSD":  
					return 52 ;
				 case "CoatP":  
					return 53 ;
				 case "CoatPD":  
					return 54 ;
				 case "Trousers":  
					return 55 ;
				 case "TrousersD":  
					return 56 ;
				 case "TrousersS":  
					return 57 ;
				 case "TrousersSD":  
					return 58 ;
				 case "TrousersP":  
					return 59 ;
				 case "TrousersPD":  
					return 60 ;
				 case "Boots":  
					return 61 ;
				 case "BootsD":  
					return 62 ;
				 case "BootsS":  
					return 63 ;
				 case "BootsSD":  
					return 64 ;
				 case "BootsP":  
					return 65 ;
				 case "BootsPD":  
					return 66 ;
				 case "Helmet":  
					return 67 ;
				 case "HelmetD":  
					return 68 ;
				 case "HelmetS":  
					return 69 ;
				 case "HelmetSD":  
					return 70 ;
				 case "HelmetP":  
					return 71 ;
				 case "HelmetPD":  
					return 72 ;
				 case "Gloves":  
					return 73 ;
				 case "GlovesD":  
					return 74 ;
				 case "GlovesP":  
					return 75 ;
				 case "GlovesPD":  
					return 76 ;
				 case "Face":  
					return 77 ;
				 case "FaceD":  
					return 78 ;
				 case "FaceP":  
					return 79 ;
				 case "FacePD":  
					return 80 ;
				 case "Breathing":  
					return 81 ;
				 case "BreathingD":  
					return 82 ;
				 case "BreathingS":  
					return 83 ;
				 case "BreathingSD":  
					return 84 ;
				 case "BreathingP":  
					return 85 ;
				 case "BreathingPD":  
					return 86 ;
				 case "Special":  
					return 87 ;
				 case "SpecialD":  
					return 88 ;
				 case "SpecialS":  
					return 89 ;
				 case "SpecialSD":  
					return 90 ;
				 case "SpecialP":  
					return 91 ;
				 case "SpecialPD":  
					return 92 ;
				 case "StreetPreDir":  
					return 93 ;
				 case "StreetPostDir":  
					return 94 ;
				 case "Filler":  
					return 95 ;
				 case "TextLine":  
					return 96 ;
				 case "VarPortion":  
					return 97 ;
				default:  
					return -1 ;
			}
		}
		
		
		/// <summary>
		/// * 
		/// * If you use an external data source that uses direct access and values or you want 
		/// * to directly parse a record using fixed length and value positions, use this method to 
		/// * position through the record to the corresponding point for the field number passed.
		/// * 
		/// * @param fieldNumber A short to a 0 based position that corresponds to one of the fields in this object.
		/// * 
		/// * @return A short that is the offset of where the field number passed starts within this record. This is really only useful in using direct access for highly optimized or tuned operations. You can only use this if you know the record starts at position 1.
		/// */
		public short tFieldStartPosition (short fieldNumber )
		{
			// Zero-based offsets. Each equals the previous start plus the previous field's width
			// from tFieldLength; for example, ExposureNum starts at 20, which is 0 + 20. The
			// tRecBuffer parser reads field n from exactly this offset for tFieldLength(n)
			// characters. An invalid number returns 0, the same as field 0, so a result of 0 does
			// not prove the number was valid.
			switch ( fieldNumber )
			{
				 case 0:  
					return 0 ;
				 case 1:  
					return 20 ;
				 case 2:  
					return 22 ;
				 case 3:  
					return 25 ;
				 case 4:  
					return 33 ;
				 case 5:  
					return 37 ;
				 case 6:  
					return 44 ;
				 case 7:  
					return 64 ;
				 case 8:  
					return 78 ;
				 case 9:  
					return 92 ;
				 case 10:  
					return 97 ;
				 case 11:  
					return 103 ;
				 case 12:  
					return 128 ;
				 case 13:  
					return 132 ;
				 case 14:  
					return 137 ;
				 case 15:  
					return 140 ;
				 case 16:  
					return 165 ;
				 case 17:  
					return 167 ;
				 case 18:  
					return 177 ;
				 case 19:  
					return 191 ;
				 case 20:  
					return 205 ;
				 case 21:  
					return 213 ;
				 case 22:  
					return 215 ;
				 case 23:  
					return 216 ;
				 case 24:  
					return 217 ;
				 case 25:  
					return 237 ;
				 case 26:  
					return 238 ;
				 case 27:  
					return 258 ;
				 case 28:  
					return 260 ;
				 case 29:  
					return 280 ;
				 case 30:  
					return 282 ;
				 case 31:  
					return 302 ;
				 case 32:  
					return 303 ;
				 case 33:  
					return 323 ;
				 case 34:  
					return 325 ;
				 case 35:  
					return 345 ;
				 case 36:  
					return 346 ;
				 case 37:  
					return 366 ;
				 case 38:  
					return 367 ;
				 case 39:  
					return 387 ;
				 case 40:  
					return 388 ;
				 case 41:  
					return 408 ;
				 case 42:  
					return 410 ;
				 case 43:  
					return 430 ;
				 case 44:  
					return 433 ;
				 case 45:  
					return 453 ;
				 case 46:  
					return 454 ;
				 case 47:  
					return 474 ;
				 case 48:  
					return 475 ;
				 case 49:  
					return 495 ;
				 case 50:  
					return 496 ;
				 case 51:  
					return 516 ;
				 case 52:  
					return 517 ;
				 case 53:  
					return 537 ;
				 case 54:  
					return 538 ;
				 case 55:  
					return 558 ;
				 case 56:  
					return 559 ;
				 case 57:  
					return 579 ;
				 case 58:  
					return 580 ;
				 case 59:  
					return 600 ;
				 case 60:  
					return 601 ;
				 case 61:  
					return 621 ;
				 case 62:  
					return 622 ;
				 case 63:  
					return 642 ;
				 case 64:  
					return 643 ;
				 case 65:  
					return 663 ;
				 case 66:  
					return 664 ;
				 case 67:  
					return 684 ;
				 case 68:  
					return 685 ;
				 case 69:  
					return 705 ;
				 case 70:  
					return 706 ;
				 case 71:  
					return 726 ;
				 case 72:  
					return 727 ;
				 case 73:  
					return 747 ;
				 case 74:  
					return 748 ;
				 case 75:  
					return 768 ;
				 case 76:  
					return 769 ;
				 case 77:  
					return 789 ;
				 case 78:  
					return 790 ;
				 case 79:  
					return 810 ;
				 case 80:  
					return 811 ;
				 case 81:  
					return 831 ;
				 case 82:  
					return 832 ;
				 case 83:  
					return 852 ;
				 case 84:  
					return 853 ;
				 case 85:  
					return 873 ;
				 case 86:  
					return 875 ;
				 case 87:  
					return 895 ;
				 case 88:  
					return 896 ;
				 case 89:  
					return 916 ;
				 case 90:  
					return 917 ;
				 case 91:  
					return 937 ;
				 case 92:  
					return 938 ;
				 case 93:  
					return 958 ;
				 case 94:  
					return 960 ;
				 case 95:  
					return 962 ;
				 case 96:  
					return 1056 ;
				 case 97:  
					// VarPortion begins where the fixed part ends, which equals tFixedRecLen.
					return 1806 ;
				default:  
					return 0 ;
			}
		}
		
		
		/// <summary>
		/// * 
		/// * If you use an external data source that uses direct access and values or you want 
		/// * to directly parse a record using fixed length and value positions, use this method to 
		/// * position through the record to the corresponding point for the field number passed.
		/// * 
		/// * @param fieldNumber A short to a 0 based position that corresponds to one of the fields in this object.
		/// * 
		/// * @return A short that is the length of the field with the passed field number. This is really only useful in using direct access for highly optimized or tuned operations. You can only use this if you know the record starts at position 1.
		/// * 
		/// * Warning: This method will return 0 if you pass an invalid field number. If you use this method and want to ensure 
		/// * you have the correct field number, ensure you pass a valid field number only.
		/// */
		public short tFieldLength (short fieldNumber )
		{
			// These widths control both padding when the record is built and slicing when it is
			// parsed. Changing one moves every later offset, so tFieldStartPosition,
			// _fixedRecordLength and the property's own truncation width must change with it.
			switch ( fieldNumber )
			{
				 case 0:  
					return 20 ;
				 case 1:  
					return 2 ;
				 case 2:  
					return 3 ;
				 case 3:  
					return 8 ;
				 case 4:  
					return 4 ;
				 case 5:  
					return 7 ;
				 case 6:  
					return 20 ;
				 case 7:  
					return 14 ;
				 case 8:  
					return 14 ;
				 case 9:  
					return 5 ;
				 case 10:  
					return 6 ;
				 case 11:  
					return 25 ;
				 case 12:  
					return 4 ;
				 case 13:  
					return 5 ;
				 case 14:  
					return 3 ;
				 case 15:  
					return 25 ;
				 case 16:  
					return 2 ;
				 case 17:  
					return 10 ;
				 case 18:  
					return 14 ;
				 case 19:  
					return 14 ;
				 case 20:  
					return 8 ;
				 case 21:  
					return 2 ;
				 case 22:  
					return 1 ;
				 case 23:  
					return 1 ;
				 case 24:  
					return 20 ;
				 case 25:  
					return 1 ;
				 case 26:  
					return 20 ;
				 case 27:  
					return 2 ;
				 case 28:  
					return 20 ;
				 case 29:  
					return 2 ;
				 case 30:  
					return 20 ;
				 case 31:  
					return 1 ;
				 case 32:  
					return 20 ;
				 case 33:  
					return 2 ;
				 case 34:  
					return 20 ;
				 case 35:  
					return 1 ;
				 case 36:  
					return 20 ;
				 case 37:  
					return 1 ;
				 case 38:  
					return 20 ;
				 case 39:  
					return 1 ;
				 case 40:  
					return 20 ;
				 case 41:  
					return 2 ;
				 case 42:  
					return 20 ;
				 case 43:  
					return 3 ;
				 case 44:  
					return 20 ;
				 case 45:  
					return 1 ;
				 case 46:  
					return 20 ;
				 case 47:  
					return 1 ;
				 case 48:  
					return 20 ;
				 case 49:  
					return 1 ;
				 case 50:  
					return 20 ;
				 case 51:  
					return 1 ;
				 case 52:  
					return 20 ;
				 case 53:  
					return 1 ;
				 case 54:  
					return 20 ;
				 case 55:  
					return 1 ;
				 case 56:  
					return 20 ;
				 case 57:  
					return 1 ;
				 case 58:  
					return 20 ;
				 case 59:  
					return 1 ;
				 case 60:  
					return 20 ;
				 case 61:  
					return 1 ;
				 case 62:  
					return 20 ;
				 case 63:  
					return 1 ;
				 case 64:  
					return 20 ;
				 case 65:  
					return 1 ;
				 case 66:  
					return 20 ;
				 case 67:  
					return 1 ;
				 case 68:  
					return 20 ;
				 case 69:  
					return 1 ;
				 case 70:  
					return 20 ;
				 case 71:  
					return 1 ;
				 case 72:  
					return 20 ;
				 case 73:  
					return 1 ;
				 case 74:  
					return 20 ;
				 case 75:  
					return 1 ;
				 case 76:  
					return 20 ;
				 case 77:  
					return 1 ;
				 case 78:  
					return 20 ;
				 case 79:  
					return 1 ;
				 case 80:  
					return 20 ;
				 case 81:  
					return 1 ;
				 case 82:  
					return 20 ;
				 case 83:  
					return 1 ;
				 case 84:  
					return 20 ;
				 case 85:  
					return 2 ;
				 case 86:  
					return 20 ;
				 case 87:  
					return 1 ;
				 case 88:  
					return 20 ;
				 case 89:  
					return 1 ;
				 case 90:  
					return 20 ;
				 case 91:  
					return 1 ;
				 case 92:  
					return 20 ;
				 case 93:  
					return 2 ;
				 case 94:  
					return 2 ;
				 case 95:  
					return 94 ;
				 case 96:  
					return 750 ;
				 case 97:  
					// tRecBuffer never uses this entry; it reads and writes VarPortion with length
					// 0 instead.
					return 14578 ;
				default:  
					return 0 ;
			}
		}
		
		/// <summary>
		/// * 
		/// * Returns the contents of a field identified by its 0 based field number. This is used for writing the record when the corresponding field 
		/// * is not aware of its own property name or field number. This allows you loop through the tFieldCount count and read and write the field values.
		/// * The ZALVERO interface uses this method.
		/// * 
		/// * @param fieldNumber A short to a 0 based position that corresponds to one of the fields in this object.
		/// * 
		/// * @return A string that is the contents of the field name with the passed field number. 
		/// * 
		/// * Warning: This method will return an empty string if you pass an invalid field number. If you use this method and want to ensure 
		/// * you have the correct field number, ensure you pass a valid field number only.
		/// */
		public string tGetFieldValue (short fieldNumber )
		{
			// Returns the value as stored, which was padded or trimmed according to AutoTrimFields
			// at the time it was set, not its current setting.
			switch ( fieldNumber )
			{
				 case 0:  
					return IncidentNum ;
				 case 1:  
					return ExposureNum ;
				 case 2:  
					return Seq ;
				 case 3:  
					return InjuryDate ;
				 case 4:  
					return InjuryTime ;
				 case 5:  
					return ID ;
				 case 6:  
					return LastName ;
				 case 7:  
					return FirstName ;
				 case 8:  
					return MiddleName ;
				 case 9:  
					return NameQual ;
				 case 10:  
					return StreetNum ;
				 case 11:  
					return StreetName ;
				 case 12:  
					return StreetSuf ;
				 case 13:  
					return StreetApt ;
				 case 14:  
					return Jur ;
				 case 15:  
					return City ;
				 case 16:  
					return State ;
				 case 17:  
					return Zip ;
				 case 18:  
					return HomePhone ;
				 case 19:  
					return BusinessPhone ;
				 case 20:  
					return DOB ;
				 case 21:  
					return Age ;
				 case 22:  
					return Sex ;
				 case 23:  
					return Casualty ;
				 case 24:  
					return CasualtyD ;
				 case 25:  
					return Severity ;
				 case 26:  
					return SeverityD ;
				 case 27:  
					return Symptom ;
				 case 28:  
					return SymptomD ;
				 case 29:  
					return BodyPart ;
				 case 30:  
					return BodyPartD ;
				 case 31:  
					return Assignment ;
				 case 32:  
					return AssignmentD ;
				 case 33:  
					return Activity ;
				 case 34:  
					return ActivityD ;
				 case 35:  
					return Physical ;
				 case 36:  
					return PhysicalD ;
				 case 37:  
					return StatusBefore ;
				 case 38:  
					return StatusBeforeD ;
				 case 39:  
					return RespPrior ;
				 case 40:  
					return RespPriorD ;
				 case 41:  
					return Occurred ;
				 case 42:  
					return OccurredD ;
				 case 43:  
					return Cause ;
				 case 44:  
					return CauseD ;
				 case 45:  
					return TakenTo ;
				 case 46:  
					return TakenToD ;
				 case 47:  
					return MedicalCare ;
				 case 48:  
					return MedicalCareD ;
				 case 49:  
					return Coat ;
				 case 50:  
					return CoatD ;
				 case 51:  
					return CoatS ;
				 case 52:  
					return CoatSD ;
				 case 53:  
					return CoatP ;
				 case 54:  
					return CoatPD ;
				 case 55:  
					return Trousers ;
				 case 56:  
					return TrousersD ;
				 case 57:  
					return TrousersS ;
				 case 58:  
					return TrousersSD ;
				 case 59:  
					return TrousersP ;
				 case 60:  
					return TrousersPD ;
				 case 61:  
					return Boots ;
				 case 62:  
					return BootsD ;
				 case 63:  
					return BootsS ;
				 case 64:  
					return BootsSD ;
				 case 65:  
					return BootsP ;
				 case 66:  
					return BootsPD ;
				 case 67:  
					return Helmet ;
				 case 68:  
					return HelmetD ;
				 case 69:  
					return HelmetS ;
				 case 70:  
					return HelmetSD ;
				 case 71:  
					return HelmetP ;
				 case 72:  
					return HelmetPD ;
				 case 73:  
					return Gloves ;
				 case 74:  
					return GlovesD ;
				 case 75:  
					return GlovesP ;
				 case 76:  
					return GlovesPD ;
				 case 77:  
					return Face ;
				 case 78:  
					return FaceD ;
				 case 79:  
					return FaceP ;
				 case 80:  
					return FacePD ;
				 case 81:  
					return Breathing ;
				 case 82:  
					return BreathingD ;
				 case 83:  
					return BreathingS ;
				 case 84:  
					return BreathingSD ;
				 case 85:  
					return BreathingP ;
				 case 86:  
					return BreathingPD ;
				 case 87:  
					return Special ;
				 case 88:  
					return SpecialD ;
				 case 89:  
					return SpecialS ;
				 case 90:  
					return SpecialSD ;
				 case 91:  
					return SpecialP ;
				 case 92:  
					return SpecialPD ;
				 case 93:  
					return StreetPreDir ;
				 case 94:  
					return StreetPostDir ;
				 case 95:  
					return Filler ;
				 case 96:  
					return TextLine ;
				 case 97:  
					return VarPortion ;
				default:  
					return "" ;
			}
		}
		
		/// <summary>
		/// * 
		/// * Sets the contents of a field identified by its 0 based field number. This is used for reading the record when the corresponding field 
		/// * is not aware of its own property name or field number. This allows you loop through the tFieldCount count and read and write the field values. 
		/// * The ZALVERO interface uses this method.
		/// * 
		/// * @param fieldNumber A short to a 0 based position that corresponds to one of the fields in this object.
		/// * @param fieldValue A string that is the value to be stored in the field. The contents of this string will get truncated to the length of the target field.
		/// * 
		/// * Warning: This method will not set any values if you pass an invalid field number.
		///  */
		public void tSetFieldValue (short fieldNumber , string fieldValue )
		{
			// Goes through the property setters, so truncation and padding apply. A null
			// fieldValue throws from the setter's Length check, and an unknown number is ignored.
			switch ( fieldNumber )
			{
				 case 0:  
					IncidentNum = fieldValue ;
					break ;
				 case 1:  
					ExposureNum = fieldValue ;
					break ;
				 case 2:  
					Seq = fieldValue ;
					break ;
				 case 3:  
					InjuryDate = fieldValue ;
					break ;
				 case 4:  
					InjuryTime = fieldValue ;
					break ;
				 case 5:  
					ID = fieldValue ;
					break ;
				 case 6:  
					LastName = fieldValue ;
					break ;
				 case 7:  
					FirstName = fieldValue ;
					break ;
				 case 8:  
					MiddleName = fieldValue ;
					break ;
				 case 9:  
					NameQual = fieldValue ;
					break ;
				 case 10:  
					StreetNum = fieldValue ;
					break ;
				 case 11:  
					StreetName = fieldValue ;
					break ;
				 case 12:  
					StreetSuf = fieldValue ;
					break ;
				 case 13:  
					StreetApt = fieldValue ;
					break ;
				 case 14:  
					Jur = fieldValue ;
					break ;
				 case 15:  
					City = fieldValue ;
					break ;
				 case 16:  
					State = fieldValue ;
					break ;
				 case 17:  
					Zip = fieldValue ;
					break ;
				 case 18:  
					HomePhone = fieldValue ;
					break ;
				 case 19:  
					BusinessPhone = fieldValue ;
					break ;
				 case 20:  
					DOB = fieldValue ;
					break ;
				 case 21:  
					Age = fieldValue ;
					break ;
				 case 22:  
					Sex = fieldValue ;
					break ;
				 case 23:  
					Casualty = fieldValue ;
					break ;
				 case 24:  
					CasualtyD = fieldValue ;
					break ;
				 case 25:  
					Severity = fieldValue ;
					break ;
				 case 26:  
					SeverityD = fieldValue ;
					break ;
				 case 27:  
					Symptom = fieldValue ;
					break ;
				 case 28:  
					SymptomD = fieldValue ;
					break ;
				 case 29:  
					BodyPart = fieldValue ;
					break ;
				 case 30:  
					BodyPartD = fieldValue ;
					break ;
				 case 31:  
					Assignment = fieldValue ;
					break ;
				 case 32:  
					AssignmentD = fieldValue ;
					break ;
				 case 33:  
					Activity = fieldValue ;
					break ;
				 case 34:  
					ActivityD = fieldValue ;
					break ;
				 case 35:  
					Physical = fieldValue ;
					break ;
				 case 36:  
					PhysicalD = fieldValue ;
					break ;
				 case 37:  
					StatusBefore = fieldValue ;
					break ;
				 case 38:  
					StatusBeforeD = fieldValue ;
					break ;
				 case 39:  
					RespPrior = fieldValue ;
					break ;
				 case 40:  
					RespPriorD = fieldValue ;
					break ;
				 case 41:  
					Occurred = fieldValue ;
					break ;
				 case 42:  
					OccurredD = fieldValue ;
					break ;
				 case 43:  
					Cause = fieldValue ;
					break ;
				 case 44:  
					CauseD = fieldValue ;
					break ;
				 case 45:  
					TakenTo = fieldValue ;
					break ;
				 case 46:  
					TakenToD = fieldValue ;
					break ;
				 case 47:  
					MedicalCare = fieldValue ;
					break ;
				 case 48:  
					MedicalCareD = fieldValue ;
					break ;
				 case 49:  
					Coat = fieldValue ;
					break ;
				 case 50:  
					CoatD = fieldValue ;
					break ;
				 case 51:  
					CoatS = fieldValue ;
					break ;
				 case 52:  
					CoatSD = fieldValue ;
					break ;
				 case 53:  
					CoatP = fieldValue ;
					break ;
				 case 54:  
					CoatPD = fieldValue ;
					break ;
				 case 55:  
					Trousers = fieldValue ;
					break ;
				 case 56:  
					TrousersD = fieldValue ;
					break ;
				 case 57:  
					TrousersS = fieldValue ;
					break ;
				 case 58:  
					TrousersSD = fieldValue ;
					break ;
				 case 59:  
					TrousersP = fieldValue ;
					break ;
				 case 60:  
					TrousersPD = fieldValue ;
					break ;
				 case 61:  
					Boots = fieldValue ;
					break ;
				 case 62:  
					BootsD = fieldValue ;
					break ;
				 case 63:  
					BootsS = fieldValue ;
					break ;
				 case 64:  
					BootsSD = fieldValue ;
					break ;
				 case 65:  
					BootsP = fieldValue ;
					break ;
				 case 66:  
					BootsPD = fieldValue ;
					break ;
				 case 67:  
					Helmet = fieldValue ;
					break ;
				 case 68:  
					HelmetD = fieldValue ;
					break ;
				 case 69:  
					HelmetS = fieldValue ;
					break ;
				 case 70:  
					HelmetSD = fieldValue ;
					break ;
				 case 71:  
					HelmetP = fieldValue ;
					break ;
				 case 72:  
					HelmetPD = fieldValue ;
					break ;
				 case 73:  
					Gloves = fieldValue ;
					break ;
				 case 74:  
					GlovesD = fieldValue ;
					break ;
				 case 75:  
					GlovesP = fieldValue ;
					break ;
				 case 76:  
					GlovesPD = fieldValue ;
					break ;
				 case 77:  
					Face = fieldValue ;
					break ;
				 case 78:  
					FaceD = fieldValue ;
					break ;
				 case 79:  
					FaceP = fieldValue ;
					break ;
				 case 80:  
					FacePD = fieldValue ;
					break ;
				 case 81:  
					Breathing = fieldValue ;
					break ;
				 case 82:  
					BreathingD = fieldValue ;
					break ;
				 case 83:  
					BreathingS = fieldValue ;
					break ;
				 case 84:  
					BreathingSD = fieldValue ;
					break ;
				 case 85:  
					BreathingP = fieldValue ;
					break ;
				 case 86:  
					BreathingPD = fieldValue ;
					break ;
				 case 87:  
					Special = fieldValue ;
					break ;
				 case 88:  
					SpecialD = fieldValue ;
					break ;
				 case 89:  
					SpecialS = fieldValue ;
					break ;
				 case 90:  
					SpecialSD = fieldValue ;
					break ;
				 case 91:  
					SpecialP = fieldValue ;
					break ;
				 case 92:  
					SpecialPD = fieldValue ;
					break ;
				 case 93:  
					StreetPreDir = fieldValue ;
					break ;
				 case 94:  
					StreetPostDir = fieldValue ;
					break ;
				 case 95:  
					Filler = fieldValue ;
					break ;
				 case 96:  
					TextLine = fieldValue ;
					break ;
				 case 97:  
					VarPortion = fieldValue ;
					break ;
				default:  
					break ;
			}
		}
		
		/// <summary>
		/// * 
		/// * Sets all of the fields in this object to an empty string. tFieldCount defines the number 
		/// * of fields that you can set in the object. This is fairly useless overhead in most cases 
		/// * since users should only send non-empty fields back to the ZALVERO anyway.
		///  */
		public void tClearRec ()
		{
			// Each field receives "", which the setters store as blanks of the field's width when
			// auto trim is off and as "" when it is on. VarPortion is stored as "" in both modes.
			for ( short iIndex = 0 ; iIndex <= tFieldCount ; iIndex++ )
			{
				tSetFieldValue ( iIndex , "" ) ;
			}
		}
		
		/// <summary>
		/// * Copies the object passed into the current object. 
		/// * You may obtain the tRecBuffer property(or use reflection to directly get the property value, the method will take either approach) 
		/// * and send it along with the object passed, however it is no more efficient than simply passing 
		/// * the object directly.
		/// * 
		/// * @param (...) (Set Input) A current instance of this object;
		/// */
		public void tClone (object sourceRecObj )
		{
			// Any failure leaves this object blanked through tRecBuffer = "" instead of partly
			// copied. That covers a null source, a different type, and an exception while reading
			// or parsing.
			try
			{
				// If no object was passed as this object, just zero out the copy , causing it to initialize
				// Then wipe it out since it was blank to begin with.
				if ( sourceRecObj != null )
				{
					// Compares only the short type name. A type with the same name in another
					// namespace passes this check, then GetValue throws because the property
					// belongs to this class, and the catch blanks the record.
					if ( sourceRecObj.GetType().Name == this.GetType().Name )
					{
						// Copies through the rebuilt record string, so the copy is re-parsed under
						// this object's AutoTrimFields setting, not the source's.
						tRecBuffer = ( string ) this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj , null ) ;
					} // if ( sourceRecObj.GetType().Name == this.GetType().Name )
					else
					{
						tRecBuffer = "" ;
					}
				} // if (sourceRecObj != null)
				else
				{
					tRecBuffer = "" ;
				}
			}
			catch
			{
				tRecBuffer = "" ;
			}
		}
		
		/// <summary>
		/// Only called with values no longer than fieldLength. With trimming on, " AB " becomes
		/// "AB" and fieldLength is ignored; with it off, "AB" at width 5 becomes "AB   ". A null
		/// value throws.
		/// </summary>
		private string GetAutoTrimmedField(String fieldValue , short fieldLength )
		{
			// Auto trim consists of removing leading and trailing spaces.
			// building the fields does not pad the resulting string.

			if ( _autoTrimFields == true  )
			{
				// Trim removes leading whitespace too, so content moves to the start of its slot
				// when the record is rebuilt.
				return fieldValue.Trim() ;
			} 
			else
			{
				// Pad fields to length if no auto trim
				return fieldValue.PadRight( fieldLength ) ;
			}
		}
		
		/// <summary>
		/// Must run before each build, because AddToRecord appends to whatever the previous read
		/// left in _recordToBuild.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = "" ;
		}
		
		/// <summary>
		/// A positive length pads but never truncates; 0 appends the field as given. tRecBuffer
		/// always passes 0 and pads beforehand.
		/// </summary>
		private void AddToRecord (string field , short fieldLength )
		{
			if (fieldLength > 0 )
			{
				// If a field length is specified, pad the field out to that size
				_recordToBuild = _recordToBuild + field.PadRight( fieldLength ) ;
			} 
			else
			{
				_recordToBuild = _recordToBuild + field ;
			}
		}
		
		private void PrepGetField (string entireRecord )
		{
			_recordToSplit = entireRecord ;
			// Starts at 1, not 0, because GetField treats the cursor as a 1-based position and
			// treats 0 or below as nothing left to read.
			_nextStartField = 1 ;
		}
		
		private string GetField (short fieldLength )
		{
			/*
				Returns a field starting at the next character position determined
				by the NextStartField property. The beginning of each field is then
				calculated and stored in the next position.
			*/
			
			string resultS = "" ;
			
			// Once the cursor is 0 or negative, every later call returns an empty string without
			// reading the record. One short or null record therefore blanks all remaining fields
			// rather than shifting values into the wrong slots.
			try
			{
				// Skip if no fields are left in the buffer to get
				if ( _nextStartField > 0 )
				{
					// Handle normal get
					if ( fieldLength > 0 )
					{
						// The cursor is 1-based, hence the minus one. If the record ends inside
						// this field, Substring throws and the partial field is not returned. A
						// 30-character record fills fields 0 to 2, which end at offset 25.
						// InjuryDate needs characters 26 to 33, so it comes back empty, and so
						// does every field after it.
						resultS = _recordToSplit.Substring( _nextStartField - 1 , fieldLength ) ;
						_nextStartField = ( short ) ( _nextStartField + fieldLength ) ;
						
						// Flag last field
						if ( _nextStartField > _recordToSplit.Length )
						{
							// The test is greater-than, so a field that ends exactly on the last
							// character still marks the end. A record of exactly 1806 characters
							// leaves the cursor at 1807 after TextLine, which sets -1, and
							// VarPortion then receives an empty string.
							_nextStartField = -1 ;
						}
					} 
					else
					{
						// Get reminder if length is zero
						resultS = _recordToSplit.Substring( _nextStartField - 1 ) ;
						// A length of 0 means take everything that is left. This is how VarPortion
						// receives any characters past offset 1806.
						_nextStartField = -1 ;
					}
				}
			}
			catch
			{
				// On Error stop parsing and return nothing
				_nextStartField = -1 ;
				// Any exception here, including a null record, stops the parse. The caller stores
				// the empty string, and the property setter pads it to the field width when auto
				// trim is off.
				return "";
			}
			return resultS ;
		}
		
		/// <summary>
		/// Only ever pads, never shortens. An 1800-character build becomes 1806, while a
		/// 2000-character build is returned whole.
		/// </summary>
		private string GetRecord (short smallestLength )
		{
			/*
				Returns the record built thus far, and if it's not big enough,
				it is now PADRDed to the size of the fixed record length property.
			*/
			
			string resultRecS = "" ;
			
			if ( _recordToBuild.Length < smallestLength )
			{
				// A target length of 0 or less returns the build unchanged.
				if ( smallestLength > 0)
				{
					// We pad right and then take the substring 
					// to ensure the result matches the length of
					// the fixed record length size since padding
					// doesn't resize a string smaller than the 
					// pad length.
					resultRecS = _recordToBuild.PadRight( smallestLength ).Substring( 0 , smallestLength ) ;
				} 
				else
				{
					resultRecS = _recordToBuild ;
				}
			} 
			else
			{
				resultRecS = _recordToBuild ;
			}
			return resultRecS ;
		}
	}
}
