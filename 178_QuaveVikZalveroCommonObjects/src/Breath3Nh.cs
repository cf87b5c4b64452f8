/*
 * Converts between one fixed-width text record and 24 string fields. Fields 0 to 22 have fixed
 * widths that together fill the first 1673 characters, and VarPortion holds whatever follows.
 * Reading tRecBuffer pads each field to its width and joins them in order. Writing tRecBuffer
 * moves a one-based cursor through the string and passes each slice to the matching property
 * setter, which truncates, pads or trims it. Number-indexed accessors let callers loop over the
 * fields, and tClone and AutoTrimFields both work by a round trip through tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Breath3Nh : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// Sum of the widths of fields 0 to 22: 20+3+304 = 327, plus six 10+4+3 groups (102) = 429,
		/// plus 714+530 = 1673. This is also the offset where VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 1673;
        /// <summary>
        /// Counts VarPortion as well, so the record loops visit indexes 0 to 23.
        /// </summary>
        private int _fieldCount = 24;
		/// <summary>
		/// False by default, so setters pad short values out to their full width until this is
		/// switched on.
		/// </summary>
		private bool _autoTrimFields;
		private string _arrestNum = string.Empty;
		private string _commonLength = string.Empty;
		private string _probable1 = string.Empty;
		private string _testDate1 = string.Empty;
		private string _testTime1 = string.Empty;
		private string _testResult1 = string.Empty;
		private string _simulation1Date = string.Empty;
		private string _simulation1Time = string.Empty;
		private string _simulationResult1 = string.Empty;
		private string _testDate2 = string.Empty;
		private string _testTime2 = string.Empty;
		private string _testResult2 = string.Empty;
		private string _simulation2Date = string.Empty;
		private string _simulation2Time = string.Empty;
		private string _simulationResult2 = string.Empty;
		private string _testDate3 = string.Empty;
		private string _testTime3 = string.Empty;
		private string _testResult3 = string.Empty;
		private string _simulation3Date = string.Empty;
		private string _simulation3Time = string.Empty;
		private string _simulationResult3 = string.Empty;
		private string _probable2 = string.Empty;
		private string _variable = string.Empty;
		private string _varPortion = string.Empty;
		/// <summary>
		/// Cursor state for splitting a record. The tRecBuffer setter fills it through PrepGetField
		/// and consumes it through GetField calls made in field order.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character; -1 once the record is used up.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Buffer that the tRecBuffer getter builds up. It is an instance field, so a tRecBuffer
		/// read must finish before another starts on the same object.
		/// </summary>
		private string _recordToBuild;

		public Breath3Nh()
		{
		}

		#region Common Members

		/// <summary>
		/// Numbers outside 0 to 23 give an empty string, which the tRecBuffer loops treat as an
		/// ordinary fixed field.
		/// </summary>
		public string tFieldName( short fieldNumber )
		{
			switch( fieldNumber )
			{
		      case 0: return "ArrestNum"; 
		      case 1: return "CommonLength"; 
		      case 2: return "Probable1"; 
		      case 3: return "TestDate1"; 
		      case 4: return "TestTime1"; 
		      case 5: return "TestResult1"; 
		      case 6: return "Simulation1Date"; 
		      case 7: return "Simulation1Time"; 
		      case 8: return "SimulationResult1"; 
		      case 9: return "TestDate2"; 
		      case 10: return "TestTime2"; 
		      case 11: return "TestResult2"; 
		      case 12: return "Simulation2Date"; 
		      case 13: return "Simulation2Time"; 
		      case 14: return "SimulationResult2"; 
		      case 15: return "TestDate3"; 
		      case 16: return "TestTime3"; 
		      case 17: return "TestResult3"; 
		      case 18: return "Simulation3Date"; 
		      case 19: return "Simulation3Time"; 
		      case 20: return "SimulationResult3"; 
		      case 21: return "Probable2"; 
		      case 22: return "Variable"; 
		      case 23: return "VarPortion"; 
			}
			return string.Empty;
		}

		/// <summary>
		/// Matching is exact and case-sensitive, and any unknown name gives -1.
		/// </summary>
		public short tFieldByName( string fieldName )
		{
			switch( fieldName )
			{
		      case "ArrestNum": return 0; 
		      case "CommonLength": return 1; 
		      case "Probable1": return 2; 
		      case "TestDate1": return 3; 
		      case "TestTime1": return 4; 
		      case "TestResult1": return 5; 
		      case "Simulation1Date": return 6; 
		      case "Simulation1Time": return 7; 
		      case "SimulationResult1": return 8; 
		      case "TestDate2": return 9; 
		      case "TestTime2": return 10; 
		      case "TestResult2": return 11; 
		      case "Simulation2Date": return 12; 
		      case "Simulation2Time": return 13; 
		      case "SimulationResult2": return 14; 
		      case "TestDate3": return 15; 
		      case "TestTime3": return 16; 
		      case "TestResult3": return 17; 
		      case "Simulation3Date": return 18; 
		      case "Simulation3Time": return 19; 
		      case "SimulationResult3": return 20; 
		      case "Probable2": return 21; 
		      case "Variable": return 22; 
		      case "VarPortion": return 23; 
			}
			return -1;
		}

		/// <summary>
		/// Zero-based offsets. Each one is the previous start plus the previous length, for example
		/// field 2 starts at 23 = 20 + 3. Unknown numbers return 0, the same as field 0. tRecBuffer
		/// works out positions by order and does not read this table.
		/// </summary>
		public short tFieldStartPosition( short fieldNumber )
		{
			switch( fieldNumber )
			{
		      case 0: return 0; 
		      case 1: return 20; 
		      case 2: return 23; 
		      case 3: return 327; 
		      case 4: return 337; 
		      case 5: return 341; 
		      case 6: return 344; 
		      case 7: return 354; 
		      case 8: return 358; 
		      case 9: return 361; 
		      case 10: return 371; 
		      case 11: return 375; 
		      case 12: return 378; 
		      case 13: return 388; 
		      case 14: return 392; 
		      case 15: return 395; 
		      case 16: return 405; 
		      case 17: return 409; 
		      case 18: return 412; 
		      case 19: return 422; 
		      case 20: return 426; 
		      case 21: return 429; 
		      case 22: return 1143; 
		      case 23: return 1673; 
			}
			return 0;
		}

		/// <summary>
		/// Unknown numbers return 0. tRecBuffer ignores the value for field 23 and takes all
		/// remaining text as VarPortion.
		/// </summary>
		public short tFieldLength( short fieldNumber )
		{
			switch( fieldNumber )
			{
		      case 0: return 20; 
		      case 1: return 3; 
		      case 2: return 304; 
		      case 3: return 10; 
		      case 4: return 4; 
		      case 5: return 3; 
		      case 6: return 10; 
		      case 7: return 4; 
		      case 8: return 3; 
		      case 9: return 10; 
		      case 10: return 4; 
		      case 11: return 3; 
		      case 12: return 10; 
		      case 13: return 4; 
		      case 14: return 3; 
		      case 15: return 10; 
		      case 16: return 4; 
		      case 17: return 3; 
		      case 18: return 10; 
		      case 19: return 4; 
		      case 20: return 3; 
		      case 21: return 714; 
		      case 22: return 530; 
		      case 23: return 14711; 
			}return 0;
		}

		/// <summary>
		/// Returns the stored values. When auto-trim is off, these are already padded to full width
		/// by the setters.
		/// </summary>
		public string tGetFieldValue( short fieldNumber )
		{
			switch( fieldNumber )
			{
				case 0: return  ArrestNum;
				case 1: return  CommonLength;
				case 2: return  Probable1;
				case 3: return  TestDate1;
				case 4: return  TestTime1;
				case 5: return  TestResult1;
				case 6: return  Simulation1Date;
				case 7: return  Simulation1Time;
				case 8: return  SimulationResult1;
				case 9: return  TestDate2;
				case 10: return  TestTime2;
				case 11: return  TestResult2;
				case 12: return  Simulation2Date;
				case 13: return  Simulation2Time;
				case 14: return  SimulationResult2;
				case 15: return  TestDate3;
				case 16: return  TestTime3;
				case 17: return  TestResult3;
				case 18: return  Simulation3Date;
				case 19: return  Simulation3Time;
				case 20: return  SimulationResult3;
				case 21: return  Probable2;
				case 22: return  Variable;
				case 23: return  VarPortion;
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes go through the properties, so truncation and padding or trimming still apply.
		/// Numbers that match no case are silently ignored.
		/// </summary>
		public void tSetFieldValue( Int16 fieldNumber, string fieldValue )
		{
			switch( fieldNumber )
			{
				case 0: ArrestNum = fieldValue;
					break; 
				case 1: CommonLength = fieldValue;
					break; 
				case 2: Probable1 = fieldValue;
					break; 
				case 3: TestDate1 = fieldValue;
					break; 
				case 4: TestTime1 = fieldValue;
					break; 
				case 5: TestResult1 = fieldValue;
					break; 
				case 6: Simulation1Date = fieldValue;
					break; 
				case 7: Simulation1Time = fieldValue;
					break; 
				case 8: SimulationResult1 = fieldValue;
					break; 
				case 9: TestDate2 = fieldValue;
					break; 
				case 10: TestTime2 = fieldValue;
					break; 
				case 11: TestResult2 = fieldValue;
					break; 
				case 12: Simulation2Date = fieldValue;
					break; 
				case 13: Simulation2Time = fieldValue;
					break; 
				case 14: SimulationResult2 = fieldValue;
					break; 
				case 15: TestDate3 = fieldValue;
					break; 
				case 16: TestTime3 = fieldValue;
					break; 
				case 17: TestResult3 = fieldValue;
					break; 
				case 18: Simulation3Date = fieldValue;
					break; 
				case 19: Simulation3Time = fieldValue;
					break; 
				case 20: SimulationResult3 = fieldValue;
					break; 
				case 21: Probable2 = fieldValue;
					break; 
				case 22: Variable = fieldValue;
					break; 
				case 23: VarPortion = fieldValue;
					break; 
			}		
		}
 
		public void tClearRec()
		{
			// The loop runs from 0 to 24, and index 24 matches no case in tSetFieldValue. Clearing
			// through the setters stores all spaces of full width when auto-trim is off, or ""
			// when it is on.
			for( short i = 0; i <= this.tFieldCount; i++ )
			{
				tSetFieldValue( i, string.Empty );
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer and writing it into this one. Null
		/// input, a type-name mismatch or any exception during the copy clears this record instead.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try
			{
				if( sourceRecObj != null )
				{
					// Compares only the simple type name, not the namespace or assembly.
					if( sourceRecObj.GetType().Name == this.GetType().Name )
					{ 
                        // Reads the property through this type's PropertyInfo. If the source
                        // object is not actually this type, the reflection call throws and the
                        // catch clears the record.
                        tRecBuffer = (string) this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null );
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
				// Writing an empty buffer makes the first GetField fail, so every field is set to
				// "" through its setter and the record ends up cleared.
				tRecBuffer = string.Empty;
			}
		}


        /// <summary>
        /// Example: with trimming off, ArrestNum "AB" is stored as "AB" plus 18 spaces. Switching
        /// trimming on and doing the round trip stores "AB", and switching it off again pads it
        /// back. Trim also strips leading spaces from each field.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {  
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;  //This is necesary to force a rewrite of each property in order to take advantage of the change
            }
        }

        public string tRecBuffer
        {
            get
            { 
                // Clears the build buffer first so text from an earlier read is not carried into
                // this one.
                PrepAddToRecord();
                for( short i = 0; i <= this.tFieldCount - 1; i++ )
                {
                   // Setters cut values to their width and the getter pads them, so every fixed
                   // field adds exactly its width and later fields stay at their offsets.
                   // VarPortion is appended with no padding or limit.
                   if( this.tFieldName( i ) != "VarPortion" )
                        AddToRecord( this.tGetFieldValue( i ).PadRight( this.tFieldLength( i ) ), -1 ); 
                   else if( this.tFieldName( i ) == "VarPortion" )
                        AddToRecord( this.tGetFieldValue( i ), -1 ); 
                }
                // The fixed part is always 1673 characters, so the result is 1673 plus the length
                // of VarPortion. GetRecord only pads when the text is shorter than that.
                return GetRecord( this.tFixedRecLen );
            }
            set
            {
                // Example: a 1680-character string fills fields 0 to 22 from the first 1673
                // characters, and VarPortion gets the last 7. A string of exactly 1673 leaves
                // VarPortion "". A 100-character string fills ArrestNum and CommonLength, but
                // Probable1 (characters 23 to 326) does not fit, so it and every later field
                // become "".
                PrepGetField( value );
                for( short i = 0; i <= this.tFieldCount - 1; i++ )
                {
                     // Fields are read in index order because GetField moves the shared cursor
                     // forward with each call.
                     if( this.tFieldName( i ) != "VarPortion" )
                        this.tSetFieldValue( i, GetField( this.tFieldLength( i ) ) );
                     else if( this.tFieldName( i ) == "VarPortion" )
                        this.tSetFieldValue( i, GetField( -1 ) ); 
                }
            }
        }

        #endregion


		public string ArrestNum
		{
			get { return _arrestNum ; }
			set 
			{ 
                // Values longer than the width are cut to their first 20 characters without
                // trimming. Shorter ones follow the AutoTrimFields rule. A null value throws at
                // value.Length. Every other fixed-width property below follows the same pattern
                // with its own width.
                if( value.Length > 20 )
                    _arrestNum = value.Substring(0,20); 
                else
    				_arrestNum = GetAutoTrimmedField(value,20);
			} 
		}

		public string CommonLength
		{
			get { return _commonLength ; }
			set 
			{ 
                if( value.Length > 3 )
                    _commonLength = value.Substring(0,3); 
                else
    				_commonLength = GetAutoTrimmedField(value,3);
			} 
		}

		public string Probable1
		{
			get { return _probable1 ; }
			set 
			{ 
                if( value.Length > 304 )
                    _probable1 = value.Substring(0,304); 
                else
    				_probable1 = GetAutoTrimmedField(value,304);
			} 
		}

		public string TestDate1
		{
			get { return _testDate1 ; }
			set 
			{ 
                if( value.Length > 10 )
                    _testDate1 = value.Substring(0,10); 
                else
    				_testDate1 = GetAutoTrimmedField(value,10);
			} 
		}

		public string TestTime1
		{
			get { return _testTime1 ; }
			set 
			{ 
                if( value.Length > 4 )
                    _testTime1 = value.Substring(0,4); 
                else
    				_testTime1 = GetAutoTrimmedField(value,4);
			} 
		}

		public string TestResult1
		{
			get { return _testResult1 ; }
			set 
			{ 
                if( value.Length > 3 )
                    _testResult1 = value.Substring(0,3); 
                else
    				_testResult1 = GetAutoTrimmedField(value,3);
			} 
		}

		public string Simulation1Date
		{
			get { return _simulation1Date ; }
			set 
			{ 
                if( value.Length > 10 )
                    _simulation1Date = value.Substring(0,10); 
                else
    				_simulation1Date = GetAutoTrimmedField(value,10);
			} 
		}

		public string Simulation1Time
		{
			get { return _simulation1Time ; }
			set 
			{ 
                if( value.Length > 4 )
                    _simulation1Time = value.Substring(0,4); 
                else
    				_simulation1Time = GetAutoTrimmedField(value,4);
			} 
		}

		public string SimulationResult1
		{
			get { return _simulationResult1 ; }
			set 
			{ 
                if( value.Length > 3 )
                    _simulationResult1 = value.Substring(0,3); 
                else
    				_simulationResult1 = GetAutoTrimmedField(value,3);
			} 
		}

		public string TestDate2
		{
			get { return _testDate2 ; }
			set 
			{ 
                if( value.Length > 10 )
                    _testDate2 = value.Substring(0,10); 
                else
    				_testDate2 = GetAutoTrimmedField(value,10);
			} 
		}

		public string TestTime2
		{
			get { return _testTime2 ; }
			set 
			{ 
                if( value.Length > 4 )
                    _testTime2 = value.Substring(0,4); 
                else
    				_testTime2 = GetAutoTrimmedField(value,4);
			} 
		}

		public string TestResult2
		{
			get { return _testResult2 ; }
			set 
			{ 
                if( value.Length > 3 )
                    _testResult2 = value.Substring(0,3); 
                else
    				_testResult2 = GetAutoTrimmedField(value,3);
			} 
		}

		public string Simulation2Date
		{
			get { return _simulation2Date ; }
			set 
			{ 
                if( value.Length > 10 )
                    _simulation2Date = value.Substring(0,10); 
                else
    				_simulation2Date = GetAutoTrimmedField(value,10);
			} 
		}

		public string Simulation2Time
		{
			get { return _simulation2Time ; }
			set 
			{ 
                if( value.Length > 4 )
                    _simulation2Time = value.Substring(0,4); 
                else
    				_simulation2Time = GetAutoTrimmedField(value,4);
			} 
		}

		public string SimulationResult2
		{
			get { return _simulationResult2 ; }
			set 
			{ 
                if( value.Length > 3 )
                    _simulationResult2 = value.Substring(0,3); 
                else
    				_simulationResult2 = GetAutoTrimmedField(value,3);
			} 
		}

		public string TestDate3
		{
			get { return _testDate3 ; }
			set 
			{ 
                if( value.Length > 10 )
                    _testDate3 = value.Substring(0,10); 
                else
    				_testDate3 = GetAutoTrimmedField(value,10);
			} 
		}

		public string TestTime3
		{
			get { return _testTime3 ; }
			set 
			{ 
                if( value.Length > 4 )
                    _testTime3 = value.Substring(0,4); 
                else
    				_testTime3 = GetAutoTrimmedField(value,4);
			} 
		}

		public string TestResult3
		{
			get { return _testResult3 ; }
			set 
			{ 
                if( value.Length > 3 )
                    _testResult3 = value.Substring(0,3); 
                else
    				_testResult3 = GetAutoTrimmedField(value,3);
			} 
		}

		public string Simulation3Date
		{
			get { return _simulation3Date ; }
			set 
			{ 
                if( value.Length > 10 )
                    _simulation3Date = value.Substring(0,10); 
                else
    				_simulation3Date = GetAutoTrimmedField(value,10);
			} 
		}

		public string Simulation3Time
		{
			get { return _simulation3Time ; }
			set 
			{ 
                if( value.Length > 4 )
                    _simulation3Time = value.Substring(0,4); 
                else
    				_simulation3Time = GetAutoTrimmedField(value,4);
			} 
		}

		public string SimulationResult3
		{
			get { return _simulationResult3 ; }
			set 
			{ 
                if( value.Length > 3 )
                    _simulationResult3 = value.Substring(0,3); 
                else
    				_simulationResult3 = GetAutoTrimmedField(value,3);
			} 
		}

		public string Probable2
		{
			get { return _probable2 ; }
			set 
			{ 
                if( value.Length > 714 )
                    _probable2 = value.Substring(0,714); 
                else
    				_probable2 = GetAutoTrimmedField(value,714);
			} 
		}

		public string Variable
		{
			get { return _variable ; }
			set 
			{ 
                if( value.Length > 530 )
                    _variable = value.Substring(0,530); 
                else
    				_variable = GetAutoTrimmedField(value,530);
			} 
		}

		/// <summary>
		/// Unlike the other fields, VarPortion has no width limit, padding or trimming, and is
		/// stored exactly as given.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion ; }
			set 
			{ 
				_varPortion = value;
			} 
		}


		#region Record Splitting and Building Members

		/// <summary>
		/// Read-only. The loops in this class use it as an upper bound, so the field tables must
		/// cover the same indexes.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Minimum length passed to GetRecord. It equals the total width of the fixed fields.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}


		/// <summary>
		/// Only marks the object as disposed. The object holds no resources, and no other member
		/// checks the flag.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
				_disposed = true;
		}


        /// <summary>
        /// Callers only pass values no longer than fieldLength. Trim removes whitespace at both
        /// ends. Padding brings a value up to exactly fieldLength, for example "7" with width 3
        /// becomes "7  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
                return fieldValue.PadRight(fieldLength);
        }


		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Every call in this class passes -1, so the text is appended unchanged. A positive length
		/// would pad the text but never truncate it.
		/// </summary>
		private void AddToRecord( string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}


		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Starts at 1 because the cursor is one-based. Zero or below means nothing is left to
			// read.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters, or the rest of the record when fieldLength is
		/// zero or less. After the record is used up, every further call returns "" until
		/// PrepGetField is called again.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Subtracts one to turn the one-based cursor into a Substring index. If
						// the slice runs past the end, this throws and the catch handles it.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// Example: in a 1673-character record, the cursor reaches 1674 after field
						// 22, so it becomes -1 and VarPortion gets "".
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// Reads the remainder of the record and marks it as used up.
						result = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch 
			{
				// A slice past the end, or a null record, is treated as the end of the record. The
				// field gets "" and so does every field after it.
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}


		/// <summary>
		/// Pads a built record up to smallestLength when it is shorter. A longer record, or a
		/// length of zero or less, returns the text unchanged and never cuts it.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					result = _recordToBuild;
			}
			else
				result = _recordToBuild;
			
			return result;
		}

        #endregion

	}
}
