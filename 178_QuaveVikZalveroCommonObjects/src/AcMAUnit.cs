/*
 * Maps one accident unit to and from a fixed-width text record of 375 characters split into 51
 * fields. Each field has a string property whose setter cuts input to the field width and then
 * pads it to that width or trims it, depending on AutoTrimFields. Four lookup tables (name,
 * number, start position, length) describe the layout, and tGetFieldValue and tSetFieldValue route
 * a field number to its property. Reading tRecBuffer joins all padded values into one string, and
 * assigning it slices a string back into fields using a cursor kept in the private split state.
 * Clearing, cloning and switching trim mode all run through these same property and buffer paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// CAD-ZALVERO interface for accident object AcMAUnit
    /// </summary>
    [Serializable()]
    public class AcMAUnit : IDisposable, IZalveroCommonObject
    {

   /// <summary>
   /// Only Dispose(bool) reads this flag, and it uses it only so that a repeated Dispose call does
   /// nothing.
   /// </summary>
   private bool _disposed;
   #region Private Data

   /// <summary>
   /// When true, setters store trimmed values instead of width-padded ones. Change it only through
   /// AutoTrimFields, so that values already stored are rebuilt in the new mode.
   /// </summary>
   private bool    _autoTrimFields;

   /// <summary>
   /// The record that GetField slices. PrepGetField sets it at the start of each tRecBuffer
   /// assignment.
   /// </summary>
   private string  _recordToSplit;

   /// <summary>
   /// One-based position in _recordToSplit where the next GetField call starts, or -1 once the
   /// record is used up or a slice has failed. A short is wide enough because positions never go
   /// past 376.
   /// </summary>
   private short    _nextStartField;

   /// <summary>
   /// The record that AddToRecord appends to during a tRecBuffer read. PrepAddToRecord must reset
   /// it first, or text from the previous read would stay at the front.
   /// </summary>
   private string  _recordToBuild;

   #endregion

   #region Interface Constants

   /// <summary>
   /// Total width of the record. It equals the sum of all 51 field lengths: Filler starts at 334
   /// and is 41 wide, so it ends at 375. GetRecord uses this value as the minimum length of a built
   /// record.
   /// </summary>
   private short      _fixedRecordLength = 375;

   // This is just to make code a bit more readable
   private int 	_fieldCount = 51;

   #endregion

   #region Private Field Value Items

   /// <summary>
   /// Backing values for the 51 fields, in record order. Each starts empty, so a fresh object's
   /// getters return empty strings, while a read of tRecBuffer still pads them to 375 spaces.
   /// </summary>
   private string		_accidentNum = string.Empty;
   private string		_unitNum = string.Empty;
   private string		_unitType = string.Empty;
   private string		_nonMotType = string.Empty;
   private string		_nonMotAction = string.Empty;
   private string		_nonMotLoc = string.Empty;
   private string		_nonMotCond = string.Empty;
   private string		_operatorLicClass1 = string.Empty;
   private string		_operatorLicClass2 = string.Empty;
   private string		_operatorLicRestr = string.Empty;
   private string		_operatorCDL = string.Empty;
   private string		_travelDir = string.Empty;
   private string		_respEmergency = string.Empty;
   private string		_chapter1 = string.Empty;
   private string		_section1 = string.Empty;
   private string		_chapter2 = string.Empty;
   private string		_section2 = string.Empty;
   private string		_chapter3 = string.Empty;
   private string		_section3 = string.Empty;
   private string		_chapter4 = string.Empty;
   private string		_section4 = string.Empty;
   private string		_vehConfig = string.Empty;
   private string		_actionPrior = string.Empty;
   private string		_event1 = string.Empty;
   private string		_event2 = string.Empty;
   private string		_event3 = string.Empty;
   private string		_event4 = string.Empty;
   private string		_mostHarmfulEvent = string.Empty;
   private string		_driverContrib1 = string.Empty;
   private string		_driverContrib2 = string.Empty;
   private string		_underride = string.Empty;
   private string		_towed = string.Empty;
   private string		_damage1 = string.Empty;
   private string		_damage2 = string.Empty;
   private string		_damage3 = string.Empty;
   private string		_citationNum = string.Empty;
   private string		_numOfOccupants = string.Empty;
   private string		_createdDate = string.Empty;
   private string		_createdTime = string.Empty;
   private string		_createdID = string.Empty;
   private string		_modifiedDate = string.Empty;
   private string		_modifiedID = string.Empty;
   private string		_modifiedTime = string.Empty;
   private string		_rMVPlatetype = string.Empty;
   private string		_driverDistractedBy = string.Empty;
   private string		_testStatus = string.Empty;
   private string		_typeOfTest = string.Empty;
   private string		_bACTestResult = string.Empty;
   private string		_alcoholSuspected = string.Empty;
   private string		_drugSuspected = string.Empty;
   private string		_filler = string.Empty;		// Filler field - exactly 41 spaces - ignored in ZALVERO

   #endregion

   /// <summary>
      /// Constructor for AcMAUnit
      /// </summary>
      public AcMAUnit()
      {

      }


   /// <summary>
      /// Dispose
      /// </summary>
      public void Dispose()
      {
         // Runs the shared Dispose(bool) with true, then asks the runtime not to call a finalizer
         // for this instance.
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      
   /// <summary>
      /// Dispose
      /// </summary>
      /// <param name="disposing"></param>
      private void Dispose(bool disposing)
      {
         // No field here holds an unmanaged resource or a disposable object, so setting the flag
         // is the whole cleanup.
         if (!_disposed)
         {
            _disposed = true;
         }
      }
      
      /// <summary>
      /// Property value tRecBuffer - entire record layout as a string
      /// </summary>
      public string tRecBuffer
      {
         // Builds the full record in field-number order. Each value is padded to its width, so a
         // trimmed "AB" in the 20-wide AccidentNum becomes "AB" plus 18 spaces, and every field
         // starts where tFieldStartPosition says.
         get
         {
            string tempRecord = string.Empty;
            // Empties the shared build buffer, because AddToRecord only appends.
            PrepAddToRecord();

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
               // A field named VarPortion would be appended without padding as a variable-length
               // tail. Every other field is padded to its fixed width.
               if (tFieldName(i) != "VarPortion")
               {
                  // Passing -1 makes AddToRecord append the text as is, because the padding has
                  // already been applied here. PadRight never shortens a value, but the setters
                  // cap values at the field width, so no value spills into the next field.
                  AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
               }
               else if (tFieldName(i) == "VarPortion")
               {
                  AddToRecord(tGetFieldValue(i), -1);
               }
            }
            // With all 51 fields padded, the build is exactly 375 characters, so GetRecord returns
            // it unchanged. GetRecord would pad only if the build came out short.
            return GetRecord(tFixedRecLen);
         }
      
         // Splits the given string by taking field widths in order from a moving cursor, not by
         // reading tFieldStartPosition. The start table and the length table must therefore agree.
         set
         {
            // Resets the cursor to position 1, so slicing starts at the first character whatever
            // earlier assignments left behind.
            PrepGetField(value);
            // An empty or null record makes the first slice fail, so every field is then set from
            // an empty string.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
               if (tFieldName(i) != "VarPortion")
               {
                  // Each slice goes through the public property setter, so width capping and the
                  // trim mode apply to parsed data too. Example: a 100-character record fills
                  // fields 0 to 10 (OperatorCDL ends at index 99). Fields 11 to 50 are set from
                  // empty strings and stored as spaces of their width, or as empty strings when
                  // trimming.
                  tSetFieldValue(i, GetField(tFieldLength(i)));
               }
               else if (tFieldName(i) == "VarPortion")
               {
                  // A length of -1 tells GetField to take the rest of the record from the cursor
                  // onward.
                  tSetFieldValue(i, GetField(-1));
               }
            }
         }
      }
      
      /* New properties based on fieldname - should have no conflicts */
      /// <summary>
      /// Property value AccidentNum - 
      /// </summary>
      public string AccidentNum
      {
        // Field 0, at record positions 0 to 19 (20 characters). The getter returns the stored
        // value, which the setter has already capped and then padded or trimmed.
        get
        {
            return _accidentNum;
        }

        set
        {
            // A null value throws here on Length. A value longer than 20 is cut to its first 20
            // characters without trimming, even with AutoTrimFields on, so any spaces inside those
            // 20 characters are kept.
            if (value.Length > 20)
            {
               _accidentNum = value.Substring(0, 20);
            }
            else
            {
                 // A value of 20 characters or fewer goes through GetAutoTrimmedField: " 12 "
                 // becomes "12" when trimming, or " 12 " plus 16 spaces otherwise.
                 _accidentNum = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value UnitNum - 
      /// </summary>
      public string UnitNum
      {
        // Field 1, at positions 20 to 22 (3 characters).
        get
        {
            return _unitNum;
        }

        set
        {
            // At width 3, "12345" is stored as "123", while "7" becomes "7  " or "7" depending on
            // trim mode.
            if (value.Length > 3)
            {
               _unitNum = value.Substring(0, 3);
            }
            else
            {
                 _unitNum = GetAutoTrimmedField(value, 3);
            }
        }
      }

      /// <summary>
      /// Property value UnitType - 
      /// </summary>
      public string UnitType
      {
        // Field 2, at position 23 (1 character).
        get
        {
            return _unitType;
        }

        set
        {
            // At width 1, "YES" is stored as "Y", and an empty string becomes one space, or stays
            // empty when trimming.
            if (value.Length > 1)
            {
               _unitType = value.Substring(0, 1);
            }
            else
            {
                 _unitType = GetAutoTrimmedField(value, 1);
            }
        }
      }

      /// <summary>
      /// Property value NonMotType - 
      /// </summary>
      public string NonMotType
      {
        // Field 3, at positions 24 to 25 (2 characters).
        get
        {
            return _nonMotType;
        }

        set
        {
            if (value.Length > 2)
            {
               _nonMotType = value.Substring(0, 2);
            }
            else
            {
                 _nonMotType = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value NonMotAction - 
      /// </summary>
      public string NonMotAction
      {
        // Field 4, at positions 26 to 27 (2 characters).
        get
        {
            return _nonMotAction;
        }

        set
        {
            if (value.Length > 2)
            {
               _nonMotAction = value.Substring(0, 2);
            }
            else
            {
                 _nonMotAction = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value NonMotLoc - 
      /// </summary>
      public string NonMotLoc
      {
        // Field 5, at positions 28 to 29 (2 characters).
        get
        {
            return _nonMotLoc;
        }

        set
        {
            if (value.Length > 2)
            {
               _nonMotLoc = value.Substring(0, 2);
            }
            else
            {
                 _nonMotLoc = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value NonMotCond - 
      /// </summary>
      public string NonMotCond
      {
        // Field 6, at positions 30 to 31 (2 characters).
        get
        {
            return _nonMotCond;
        }

        set
        {
            if (value.Length > 2)
            {
               _nonMotCond = value.Substring(0, 2);
            }
            else
            {
                 _nonMotCond = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value OperatorLicClass1 - 
      /// </summary>
      public string OperatorLicClass1
      {
        // Field 7, at positions 32 to 51 (20 characters).
        get
        {
            return _operatorLicClass1;
        }

        set
        {
            if (value.Length > 20)
            {
               _operatorLicClass1 = value.Substring(0, 20);
            }
            else
            {
                 _operatorLicClass1 = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value OperatorLicClass2 - 
      /// </summary>
      public string OperatorLicClass2
      {
        // Field 8, at positions 52 to 71 (20 characters).
        get
        {
            return _operatorLicClass2;
        }

        set
        {
            if (value.Length > 20)
            {
               _operatorLicClass2 = value.Substring(0, 20);
            }
            else
            {
                 _operatorLicClass2 = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value OperatorLicRestr - 
      /// </summary>
      public string OperatorLicRestr
      {
        // Field 9, at positions 72 to 98 (27 characters), the widest field except Filler.
        get
        {
            return _operatorLicRestr;
        }

        set
        {
            // At width 27, a 30-character value keeps its first 27 characters, and a 5-character
            // value gains 22 trailing spaces unless trimming is on.
            if (value.Length > 27)
            {
               _operatorLicRestr = value.Substring(0, 27);
            }
            else
            {
                 _operatorLicRestr = GetAutoTrimmedField(value, 27);
            }
        }
      }

      /// <summary>
      /// Property value OperatorCDL - 
      /// </summary>
      public string OperatorCDL
      {
        // Field 10, at position 99 (1 character).
        get
        {
            return _operatorCDL;
        }

        set
        {
            if (value.Length > 1)
            {
               _operatorCDL = value.Substring(0, 1);
            }
            else
            {
                 _operatorCDL = GetAutoTrimmedField(value, 1);
            }
        }
      }

      /// <summary>
      /// Property value TravelDir - 
      /// </summary>
      public string TravelDir
      {
        // Field 11, at position 100 (1 character).
        get
        {
            return _travelDir;
        }

        set
        {
            if (value.Length > 1)
            {
               _travelDir = value.Substring(0, 1);
            }
            else
            {
                 _travelDir = GetAutoTrimmedField(value, 1);
            }
        }
      }

      /// <summary>
      /// Property value RespEmergency - 
      /// </summary>
      public string RespEmergency
      {
        // Field 12, at positions 101 to 102 (2 characters).
        get
        {
            return _respEmergency;
        }

        set
        {
            if (value.Length > 2)
            {
               _respEmergency = value.Substring(0, 2);
            }
            else
            {
                 _respEmergency = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Chapter1 - 
      /// </summary>
      public string Chapter1
      {
        // Field 13, at positions 103 to 112 (10 characters).
        get
        {
            return _chapter1;
        }

        set
        {
            if (value.Length > 10)
            {
               _chapter1 = value.Substring(0, 10);
            }
            else
            {
                 _chapter1 = GetAutoTrimmedField(value, 10);
            }
        }
      }

      /// <summary>
      /// Property value Section1 - 
      /// </summary>
      public string Section1
      {
        // Field 14, at positions 113 to 132 (20 characters).
        get
        {
            return _section1;
        }

        set
        {
            if (value.Length > 20)
            {
               _section1 = value.Substring(0, 20);
            }
            else
            {
                 _section1 = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value Chapter2 - 
      /// </summary>
      public string Chapter2
      {
        // Field 15, at positions 133 to 142 (10 characters).
        get
        {
            return _chapter2;
        }

        set
        {
            if (value.Length > 10)
            {
               _chapter2 = value.Substring(0, 10);
            }
            else
            {
                 _chapter2 = GetAutoTrimmedField(value, 10);
            }
        }
      }

      /// <summary>
      /// Property value Section2 - 
      /// </summary>
      public string Section2
      {
        // Field 16, at positions 143 to 162 (20 characters).
        get
        {
            return _section2;
        }

        set
        {
            if (value.Length > 20)
            {
               _section2 = value.Substring(0, 20);
            }
            else
            {
                 _section2 = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value Chapter3 - 
      /// </summary>
      public string Chapter3
      {
        // Field 17, at positions 163 to 172 (10 characters).
        get
        {
            return _chapter3;
        }

        set
        {
            if (value.Length > 10)
            {
               _chapter3 = value.Substring(0, 10);
            }
            else
            {
                 _chapter3 = GetAutoTrimmedField(value, 10);
            }
        }
      }

      /// <summary>
      /// Property value Section3 - 
      /// </summary>
      public string Section3
      {
        // Field 18, at positions 173 to 192 (20 characters).
        get
        {
            return _section3;
        }

        set
        {
            if (value.Length > 20)
            {
               _section3 = value.Substring(0, 20);
            }
            else
            {
                 _section3 = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value Chapter4 - 
      /// </summary>
      public string Chapter4
      {
        // Field 19, at positions 193 to 202 (10 characters).
        get
        {
            return _chapter4;
        }

        set
        {
            if (value.Length > 10)
            {
               _chapter4 = value.Substring(0, 10);
            }
            else
            {
                 _chapter4 = GetAutoTrimmedField(value, 10);
            }
        }
      }

      /// <summary>
      /// Property value Section4 - 
      /// </summary>
      public string Section4
      {
        // Field 20, at positions 203 to 222 (20 characters).
        get
        {
            return _section4;
        }

        set
        {
            if (value.Length > 20)
            {
               _section4 = value.Substring(0, 20);
            }
            else
            {
                 _section4 = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value VehConfig - 
      /// </summary>
      public string VehConfig
      {
        // Field 21, at positions 223 to 224 (2 characters).
        get
        {
            return _vehConfig;
        }

        set
        {
            if (value.Length > 2)
            {
               _vehConfig = value.Substring(0, 2);
            }
            else
            {
                 _vehConfig = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value ActionPrior - 
      /// </summary>
      public string ActionPrior
      {
        // Field 22, at positions 225 to 226 (2 characters).
        get
        {
            return _actionPrior;
        }

        set
        {
            if (value.Length > 2)
            {
               _actionPrior = value.Substring(0, 2);
            }
            else
            {
                 _actionPrior = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Event1 - 
      /// </summary>
      public string Event1
      {
        // Field 23, at positions 227 to 228 (2 characters).
        get
        {
            return _event1;
        }

        set
        {
            if (value.Length > 2)
            {
               _event1 = value.Substring(0, 2);
            }
            else
            {
                 _event1 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Event2 - 
      /// </summary>
      public string Event2
      {
        // Field 24, at positions 229 to 230 (2 characters).
        get
        {
            return _event2;
        }

        set
        {
            if (value.Length > 2)
            {
               _event2 = value.Substring(0, 2);
            }
            else
            {
                 _event2 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Event3 - 
      /// </summary>
      public string Event3
      {
        // Field 25, at positions 231 to 232 (2 characters).
        get
        {
            return _event3;
        }

        set
        {
            if (value.Length > 2)
            {
               _event3 = value.Substring(0, 2);
            }
            else
            {
                 _event3 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Event4 - 
      /// </summary>
      public string Event4
      {
        // Field 26, at positions 233 to 234 (2 characters).
        get
        {
            return _event4;
        }

        set
        {
            if (value.Length > 2)
            {
               _event4 = value.Substring(0, 2);
            }
            else
            {
                 _event4 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value MostHarmfulEvent - 
      /// </summary>
      public string MostHarmfulEvent
      {
        // Field 27, at positions 235 to 236 (2 characters).
        get
        {
            return _mostHarmfulEvent;
        }

        set
        {
            if (value.Length > 2)
            {
               _mostHarmfulEvent = value.Substring(0, 2);
            }
            else
            {
                 _mostHarmfulEvent = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value DriverContrib1 - 
      /// </summary>
      public string DriverContrib1
      {
        // Field 28, at positions 237 to 238 (2 characters).
        get
        {
            return _driverContrib1;
        }

        set
        {
            if (value.Length > 2)
            {
               _driverContrib1 = value.Substring(0, 2);
            }
            else
            {
                 _driverContrib1 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value DriverContrib2 - 
      /// </summary>
      public string DriverContrib2
      {
        // Field 29, at positions 239 to 240 (2 characters).
        get
        {
            return _driverContrib2;
        }

        set
        {
            if (value.Length > 2)
            {
               _driverContrib2 = value.Substring(0, 2);
            }
            else
            {
                 _driverContrib2 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Underride - 
      /// </summary>
      public string Underride
      {
        // Field 30, at positions 241 to 242 (2 characters).
        get
        {
            return _underride;
        }

        set
        {
            if (value.Length > 2)
            {
               _underride = value.Substring(0, 2);
            }
            else
            {
                 _underride = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Towed - 
      /// </summary>
      public string Towed
      {
        // Field 31, at positions 243 to 244 (2 characters).
        get
        {
            return _towed;
        }

        set
        {
            if (value.Length > 2)
            {
               _towed = value.Substring(0, 2);
            }
            else
            {
                 _towed = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Damage1 - 
      /// </summary>
      public string Damage1
      {
        // Field 32, at positions 245 to 246 (2 characters).
        get
        {
            return _damage1;
        }

        set
        {
            if (value.Length > 2)
            {
               _damage1 = value.Substring(0, 2);
            }
            else
            {
                 _damage1 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Damage2 - 
      /// </summary>
      public string Damage2
      {
        // Field 33, at positions 247 to 248 (2 characters).
        get
        {
            return _damage2;
        }

        set
        {
            if (value.Length > 2)
            {
               _damage2 = value.Substring(0, 2);
            }
            else
            {
                 _damage2 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Damage3 - 
      /// </summary>
      public string Damage3
      {
        // Field 34, at positions 249 to 250 (2 characters).
        get
        {
            return _damage3;
        }

        set
        {
            if (value.Length > 2)
            {
               _damage3 = value.Substring(0, 2);
            }
            else
            {
                 _damage3 = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value CitationNum - 
      /// </summary>
      public string CitationNum
      {
        // Field 35, at positions 251 to 270 (20 characters).
        get
        {
            return _citationNum;
        }

        set
        {
            if (value.Length > 20)
            {
               _citationNum = value.Substring(0, 20);
            }
            else
            {
                 _citationNum = GetAutoTrimmedField(value, 20);
            }
        }
      }

      /// <summary>
      /// Property value NumOfOccupants - 
      /// </summary>
      public string NumOfOccupants
      {
        // Field 36, at positions 271 to 273 (3 characters).
        get
        {
            return _numOfOccupants;
        }

        set
        {
            if (value.Length > 3)
            {
               _numOfOccupants = value.Substring(0, 3);
            }
            else
            {
                 _numOfOccupants = GetAutoTrimmedField(value, 3);
            }
        }
      }

      /// <summary>
      /// Property value CreatedDate - 
      /// </summary>
      public string CreatedDate
      {
        // Field 37, at positions 274 to 281 (8 characters).
        get
        {
            return _createdDate;
        }

        set
        {
            // Values are capped by length only, so any text up to 8 characters is accepted as is,
            // with no check of its format.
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
      /// Property value CreatedTime - 
      /// </summary>
      public string CreatedTime
      {
        // Field 38, at positions 282 to 285 (4 characters).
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

      /// <summary>
      /// Property value CreatedID - 
      /// </summary>
      public string CreatedID
      {
        // Field 39, at positions 286 to 292 (7 characters).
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

      /// <summary>
      /// Property value ModifiedDate - 
      /// </summary>
      public string ModifiedDate
      {
        // Field 40, at positions 293 to 300 (8 characters).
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

      /// <summary>
      /// Property value ModifiedID - 
      /// </summary>
      public string ModifiedID
      {
        // Field 41, at positions 301 to 307 (7 characters). It comes before ModifiedTime in the
        // record.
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

      /// <summary>
      /// Property value ModifiedTime - 
      /// </summary>
      public string ModifiedTime
      {
        // Field 42, at positions 308 to 311 (4 characters).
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

      /// <summary>
      /// Property value RMVPlatetype - 
      /// </summary>
      public string RMVPlatetype
      {
        // Field 43, at positions 312 to 321 (10 characters).
        get
        {
            return _rMVPlatetype;
        }

        set
        {
            if (value.Length > 10)
            {
               _rMVPlatetype = value.Substring(0, 10);
            }
            else
            {
                 _rMVPlatetype = GetAutoTrimmedField(value, 10);
            }
        }
      }

      /// <summary>
      /// Property value DriverDistractedBy - 
      /// </summary>
      public string DriverDistractedBy
      {
        // Field 44, at positions 322 to 323 (2 characters).
        get
        {
            return _driverDistractedBy;
        }

        set
        {
            if (value.Length > 2)
            {
               _driverDistractedBy = value.Substring(0, 2);
            }
            else
            {
                 _driverDistractedBy = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value TestStatus - 
      /// </summary>
      public string TestStatus
      {
        // Field 45, at positions 324 to 325 (2 characters).
        get
        {
            return _testStatus;
        }

        set
        {
            if (value.Length > 2)
            {
               _testStatus = value.Substring(0, 2);
            }
            else
            {
                 _testStatus = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value TypeOfTest - 
      /// </summary>
      public string TypeOfTest
      {
        // Field 46, at positions 326 to 327 (2 characters).
        get
        {
            return _typeOfTest;
        }

        set
        {
            if (value.Length > 2)
            {
               _typeOfTest = value.Substring(0, 2);
            }
            else
            {
                 _typeOfTest = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value BACTestResult - 
      /// </summary>
      public string BACTestResult
      {
        // Field 47, at positions 328 to 329 (2 characters).
        get
        {
            return _bACTestResult;
        }

        set
        {
            if (value.Length > 2)
            {
               _bACTestResult = value.Substring(0, 2);
            }
            else
            {
                 _bACTestResult = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value AlcoholSuspected - 
      /// </summary>
      public string AlcoholSuspected
      {
        // Field 48, at positions 330 to 331 (2 characters).
        get
        {
            return _alcoholSuspected;
        }

        set
        {
            if (value.Length > 2)
            {
               _alcoholSuspected = value.Substring(0, 2);
            }
            else
            {
                 _alcoholSuspected = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value DrugSuspected - 
      /// </summary>
      public string DrugSuspected
      {
        // Field 49, at positions 332 to 333 (2 characters).
        get
        {
            return _drugSuspected;
        }

        set
        {
            if (value.Length > 2)
            {
               _drugSuspected = value.Substring(0, 2);
            }
            else
            {
                 _drugSuspected = GetAutoTrimmedField(value, 2);
            }
        }
      }

      /// <summary>
      /// Property value Filler - Filler field - exactly 41 spaces - ignored in ZALVERO
      /// </summary>
      public string Filler
      {
        // Field 50, the last, at positions 334 to 374 (41 characters). Its end is what makes the
        // record 375 characters long.
        get
        {
            return _filler;
        }

        set
        {
            // Capped at 41 like the other fields. Nothing here forces the content to be spaces, so
            // whatever text is assigned is kept within that width.
            if (value.Length > 41)
            {
               _filler = value.Substring(0, 41);
            }
            else
            {
                 _filler = GetAutoTrimmedField(value, 41);
            }
        }
      }

   /// <summary>
      /// Property value AutoTrimFields - Get or sets if fields should be returned with no whitespace and trimmed to length
      /// </summary>
      public bool AutoTrimFields
      {
         get
         {
            return _autoTrimFields;
         }
      
         set
         {
            // The flag must be set before the round trip below, so that the setters run again in
            // the new mode.
            _autoTrimFields = value;
            // Reads the padded record and assigns it back, which passes every field through its
            // setter again. Turning trimming on turns "AB" plus 18 spaces in AccidentNum into
            // "AB", and turning it off pads it back out. Without this line, values stored earlier
            // would keep their old form.
            tRecBuffer = tRecBuffer;
         }
      }
      
      /// <summary>
      /// Property value tFieldCount - number of fields in this layout
      /// </summary>
      public int tFieldCount
      {
         get
         {
            // The upper bound of every field-number loop here. Valid field numbers are 0 to 50.
            return _fieldCount;
         }
      }

      /// <summary>
      /// Property value tFixedRecLen - fixed record length of layout
      /// </summary>
      public short tFixedRecLen
      {
         get
         {
            // The minimum length GetRecord enforces when tRecBuffer is read.
            return _fixedRecordLength;
         }
      }

      /// <summary>
      /// Method that returns the name of the field given a field number
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns>string</returns>
      public string tFieldName(short fieldNumber)
      {
         // Names match the public property names, and tFieldByName maps them back to the same
         // numbers. A number outside 0 to 50 gives an empty string.
         switch (fieldNumber)
         {
            case 0:
               return "AccidentNum";
            case 1:
               return "UnitNum";
            case 2:
               return "UnitType";
            case 3:
               return "NonMotType";
            case 4:
               return "NonMotAction";
            case 5:
               return "NonMotLoc";
            case 6:
               return "NonMotCond";
            case 7:
               return "OperatorLicClass1";
            case 8:
               return "OperatorLicClass2";
            case 9:
               return "OperatorLicRestr";
            case 10:
               return "OperatorCDL";
            case 11:
               return "TravelDir";
            case 12:
               return "RespEmergency";
            case 13:
               return "Chapter1";
            case 14:
               return "Section1";
            case 15:
               return "Chapter2";
            case 16:
               return "Section2";
            case 17:
               return "Chapter3";
            case 18:
               return "Section3";
            case 19:
               return "Chapter4";
            case 20:
               return "Section4";
            case 21:
               return "VehConfig";
            case 22:
               return "ActionPrior";
            case 23:
               return "Event1";
            case 24:
               return "Event2";
            case 25:
               return "Event3";
            case 26:
               return "Event4";
            case 27:
               return "MostHarmfulEvent";
            case 28:
               return "DriverContrib1";
            case 29:
               return "DriverContrib2";
            case 30:
               return "Underride";
            case 31:
               return "Towed";
            case 32:
               return "Damage1";
            case 33:
               return "Damage2";
            case 34:
               return "Damage3";
            case 35:
               return "CitationNum";
            case 36:
               return "NumOfOccupants";
            case 37:
               return "CreatedDate";
            case 38:
               return "CreatedTime";
            case 39:
               return "CreatedID";
            case 40:
               return "ModifiedDate";
            case 41:
               return "ModifiedID";
            case 42:
               return "ModifiedTime";
            case 43:
               return "RMVPlatetype";
            case 44:
               return "DriverDistractedBy";
            case 45:
               return "TestStatus";
            case 46:
               return "TypeOfTest";
            case 47:
               return "BACTestResult";
            case 48:
               return "AlcoholSuspected";
            case 49:
               return "DrugSuspected";
            case 50:
               return "Filler";
            default:
               return string.Empty;
         }
      }

      /// <summary>
      /// Method that returns the number of the field given a field name
      /// </summary>
      /// <param name="fieldName"></param>
      /// <returns>number</returns>
      public short tFieldByName(string fieldName)
      {
         // Matching is exact and case-sensitive, so "accidentnum" returns -1. The other lookups
         // treat -1 as unknown: an empty name, start and length 0, an empty value, and no change
         // on set.
         switch (fieldName)
         { 
            case "AccidentNum":
               return 0;
            case "UnitNum":
               return 1;
            case "UnitType":
               return 2;
            case "NonMotType":
               return 3;
            case "NonMotAction":
               return 4;
            case "NonMotLoc":
               return 5;
            case "NonMotCond":
               return 6;
            case "OperatorLicClass1":
               return 7;
            case "OperatorLicClass2":
               return 8;
            case "OperatorLicRestr":
               return 9;
            case "OperatorCDL":
               return 10;
            case "TravelDir":
               return 11;
            case "RespEmergency":
               return 12;
            case "Chapter1":
               return 13;
            case "Section1":
               return 14;
            case "Chapter2":
               return 15;
            case "Section2":
               return 16;
            case "Chapter3":
               return 17;
            case "Section3":
               return 18;
            case "Chapter4":
               return 19;
            case "Section4":
               return 20;
            case "VehConfig":
               return 21;
            case "ActionPrior":
               return 22;
            case "Event1":
               return 23;
            case "Event2":
               return 24;
            case "Event3":
               return 25;
            case "Event4":
               return 26;
            case "MostHarmfulEvent":
               return 27;
            case "DriverContrib1":
               return 28;
            case "DriverContrib2":
               return 29;
            case "Underride":
               return 30;
            case "Towed":
               return 31;
            case "Damage1":
               return 32;
            case "Damage2":
               return 33;
            case "Damage3":
               return 34;
            case "CitationNum":
               return 35;
            case "NumOfOccupants":
               return 36;
            case "CreatedDate":
               return 37;
            case "CreatedTime":
               return 38;
            case "CreatedID":
               return 39;
            case "ModifiedDate":
               return 40;
            case "ModifiedID":
               return 41;
            case "ModifiedTime":
               return 42;
            case "RMVPlatetype":
               return 43;
            case "DriverDistractedBy":
               return 44;
            case "TestStatus":
               return 45;
            case "TypeOfTest":
               return 46;
            case "BACTestResult":
               return 47;
            case "AlcoholSuspected":
               return 48;
            case "DrugSuspected":
               return 49;
            case "Filler":
               return 50;
            default:
               return -1;
         }
      }

      /// <summary>
      /// Method that returns the starting position of a given field given its number
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns>number</returns>
      public short tFieldStartPosition(short fieldNumber)
      {
         // Zero-based offsets into the record, each equal to the previous start plus the previous
         // length. For example, field 9 starts at 72 and is 27 wide, so field 10 starts at 99. An
         // unknown number returns 0, which cannot be told apart from field 0's start.
         switch (fieldNumber)
         {
            case 0:
               return 0;
            case 1:
               return 20;
            case 2:
               return 23;
            case 3:
               return 24;
            case 4:
               return 26;
            case 5:
               return 28;
            case 6:
               return 30;
            case 7:
               return 32;
            case 8:
               return 52;
            case 9:
               return 72;
            case 10:
               return 99;
            case 11:
               return 100;
            case 12:
               return 101;
            case 13:
               return 103;
            case 14:
               return 113;
            case 15:
               return 133;
            case 16:
               return 143;
            case 17:
               return 163;
            case 18:
               return 173;
            case 19:
               return 193;
            case 20:
               return 203;
            case 21:
               return 223;
            case 22:
               return 225;
            case 23:
               return 227;
            case 24:
               return 229;
            case 25:
               return 231;
            case 26:
               return 233;
            case 27:
               return 235;
            case 28:
               return 237;
            case 29:
               return 239;
            case 30:
               return 241;
            case 31:
               return 243;
            case 32:
               return 245;
            case 33:
               return 247;
            case 34:
               return 249;
            case 35:
               return 251;
            case 36:
               return 271;
            case 37:
               return 274;
            case 38:
               return 282;
            case 39:
               return 286;
            case 40:
               return 293;
            case 41:
               return 301;
            case 42:
               return 308;
            case 43:
               return 312;
            case 44:
               return 322;
            case 45:
               return 324;
            case 46:
               return 326;
            case 47:
               return 328;
            case 48:
               return 330;
            case 49:
               return 332;
            case 50:
               return 334;
            default:
               return 0;
         }
      }
      /// <summary>
      /// Method that returns the field length of a given field given its number
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns>number</returns>
      public short tFieldLength(short fieldNumber)
      {
         // These widths drive the setter caps, the tRecBuffer padding and the slicing. Changing
         // one must be matched in that field's setter, in tFieldStartPosition for every later
         // field and in the 375 total. Unknown numbers give 0.
         switch (fieldNumber)
         {
            case 0:
               return 20;
            case 1:
               return 3;
            case 2:
               return 1;
            case 3:
               return 2;
            case 4:
               return 2;
            case 5:
               return 2;
            case 6:
               return 2;
            case 7:
               return 20;
            case 8:
               return 20;
            case 9:
               return 27;
            case 10:
               return 1;
            case 11:
               return 1;
            case 12:
               return 2;
            case 13:
               return 10;
            case 14:
               return 20;
            case 15:
               return 10;
            case 16:
               return 20;
            case 17:
               return 10;
            case 18:
               return 20;
            case 19:
               return 10;
            case 20:
               return 20;
            case 21:
               return 2;
            case 22:
               return 2;
            case 23:
               return 2;
            case 24:
               return 2;
            case 25:
               return 2;
            case 26:
               return 2;
            case 27:
               return 2;
            case 28:
               return 2;
            case 29:
               return 2;
            case 30:
               return 2;
            case 31:
               return 2;
            case 32:
               return 2;
            case 33:
               return 2;
            case 34:
               return 2;
            case 35:
               return 20;
            case 36:
               return 3;
            case 37:
               return 8;
            case 38:
               return 4;
            case 39:
               return 7;
            case 40:
               return 8;
            case 41:
               return 7;
            case 42:
               return 4;
            case 43:
               return 10;
            case 44:
               return 2;
            case 45:
               return 2;
            case 46:
               return 2;
            case 47:
               return 2;
            case 48:
               return 2;
            case 49:
               return 2;
            case 50:
               return 41;
            default:
               return 0;
         }
      }

      /// <summary>
      /// Method that returns the value of a given field number
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns>string</returns>
      public string tGetFieldValue(short fieldNumber)
      {
         // Reads through the public getters, so values come back in their stored form, padded or
         // trimmed. Unknown numbers give an empty string.
         switch (fieldNumber)
         {
            case 0:
               return AccidentNum;
            case 1:
               return UnitNum;
            case 2:
               return UnitType;
            case 3:
               return NonMotType;
            case 4:
               return NonMotAction;
            case 5:
               return NonMotLoc;
            case 6:
               return NonMotCond;
            case 7:
               return OperatorLicClass1;
            case 8:
               return OperatorLicClass2;
            case 9:
               return OperatorLicRestr;
            case 10:
               return OperatorCDL;
            case 11:
               return TravelDir;
            case 12:
               return RespEmergency;
            case 13:
               return Chapter1;
            case 14:
               return Section1;
            case 15:
               return Chapter2;
            case 16:
               return Section2;
            case 17:
               return Chapter3;
            case 18:
               return Section3;
            case 19:
               return Chapter4;
            case 20:
               return Section4;
            case 21:
               return VehConfig;
            case 22:
               return ActionPrior;
            case 23:
               return Event1;
            case 24:
               return Event2;
            case 25:
               return Event3;
            case 26:
               return Event4;
            case 27:
               return MostHarmfulEvent;
            case 28:
               return DriverContrib1;
            case 29:
               return DriverContrib2;
            case 30:
               return Underride;
            case 31:
               return Towed;
            case 32:
               return Damage1;
            case 33:
               return Damage2;
            case 34:
               return Damage3;
            case 35:
               return CitationNum;
            case 36:
               return NumOfOccupants;
            case 37:
               return CreatedDate;
            case 38:
               return CreatedTime;
            case 39:
               return CreatedID;
            case 40:
               return ModifiedDate;
            case 41:
               return ModifiedID;
            case 42:
               return ModifiedTime;
            case 43:
               return RMVPlatetype;
            case 44:
               return DriverDistractedBy;
            case 45:
               return TestStatus;
            case 46:
               return TypeOfTest;
            case 47:
               return BACTestResult;
            case 48:
               return AlcoholSuspected;
            case 49:
               return DrugSuspected;
            case 50:
               return Filler;
            default:
               return string.Empty;
         }
      }

      /// <summary>
      /// Method that sets the value of a given field number
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <param name="fieldValue"></param>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         // Writes through the public setters, so capping and trim mode apply. A number outside 0
         // to 50 matches no case and changes nothing, and a null value throws inside the setter.
         switch (fieldNumber)
         {
            case 0:
               AccidentNum = fieldValue;
               break;
            case 1:
               UnitNum = fieldValue;
               break;
            case 2:
               UnitType = fieldValue;
               break;
            case 3:
               NonMotType = fieldValue;
               break;
            case 4:
               NonMotAction = fieldValue;
               break;
            case 5:
               NonMotLoc = fieldValue;
               break;
            case 6:
               NonMotCond = fieldValue;
               break;
            case 7:
               OperatorLicClass1 = fieldValue;
               break;
            case 8:
               OperatorLicClass2 = fieldValue;
               break;
            case 9:
               OperatorLicRestr = fieldValue;
               break;
            case 10:
               OperatorCDL = fieldValue;
               break;
            case 11:
               TravelDir = fieldValue;
               break;
            case 12:
               RespEmergency = fieldValue;
               break;
            case 13:
               Chapter1 = fieldValue;
               break;
            case 14:
               Section1 = fieldValue;
               break;
            case 15:
               Chapter2 = fieldValue;
               break;
            case 16:
               Section2 = fieldValue;
               break;
            case 17:
               Chapter3 = fieldValue;
               break;
            case 18:
               Section3 = fieldValue;
               break;
            case 19:
               Chapter4 = fieldValue;
               break;
            case 20:
               Section4 = fieldValue;
               break;
            case 21:
               VehConfig = fieldValue;
               break;
            case 22:
               ActionPrior = fieldValue;
               break;
            case 23:
               Event1 = fieldValue;
               break;
            case 24:
               Event2 = fieldValue;
               break;
            case 25:
               Event3 = fieldValue;
               break;
            case 26:
               Event4 = fieldValue;
               break;
            case 27:
               MostHarmfulEvent = fieldValue;
               break;
            case 28:
               DriverContrib1 = fieldValue;
               break;
            case 29:
               DriverContrib2 = fieldValue;
               break;
            case 30:
               Underride = fieldValue;
               break;
            case 31:
               Towed = fieldValue;
               break;
            case 32:
               Damage1 = fieldValue;
               break;
            case 33:
               Damage2 = fieldValue;
               break;
            case 34:
               Damage3 = fieldValue;
               break;
            case 35:
               CitationNum = fieldValue;
               break;
            case 36:
               NumOfOccupants = fieldValue;
               break;
            case 37:
               CreatedDate = fieldValue;
               break;
            case 38:
               CreatedTime = fieldValue;
               break;
            case 39:
               CreatedID = fieldValue;
               break;
            case 40:
               ModifiedDate = fieldValue;
               break;
            case 41:
               ModifiedID = fieldValue;
               break;
            case 42:
               ModifiedTime = fieldValue;
               break;
            case 43:
               RMVPlatetype = fieldValue;
               break;
            case 44:
               DriverDistractedBy = fieldValue;
               break;
            case 45:
               TestStatus = fieldValue;
               break;
            case 46:
               TypeOfTest = fieldValue;
               break;
            case 47:
               BACTestResult = fieldValue;
               break;
            case 48:
               AlcoholSuspected = fieldValue;
               break;
            case 49:
               DrugSuspected = fieldValue;
               break;
            case 50:
               Filler = fieldValue;
               break;
         }
      }

      /// <summary>
      /// Method that clears all fields to an empty string
      /// </summary>
      /// 
      public void tClearRec()
      {
         // Each empty string passes through the setter, leaving every field as spaces of its
         // width, or empty when trimming is on.
         for (short i = 0; i <= tFieldCount - 1; i++)
         {
            tSetFieldValue(i, string.Empty);
         }
      }

      /// <summary>
      /// Method for clone object
      /// </summary>
      /// <param name="sourceRecObj"></param>
      public void tClone(object sourceRecObj)
      {
         // Any failure while copying is caught and leaves this object cleared, as if it had been
         // given an empty record.
         try
         {
            if (sourceRecObj != null)
            {
                // Only the simple type name is compared. A same-named type from another namespace
                // passes this test, but GetValue of this class's property on it then throws, and
                // the catch clears the record.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // Copies through the source's tRecBuffer string, which is always padded, so
                    // the copy takes this object's trim mode rather than the source's.
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // A source of a different type clears this object instead of leaving its old
                    // values.
                    tRecBuffer = string.Empty;
                }
            }
            else
            {
               // A null source clears this object the same way.
               tRecBuffer = string.Empty;
            }
         }
         catch
         {
            tRecBuffer = string.Empty;
         }
      }

        /// <summary>
        /// Every setter calls this only with values no longer than fieldLength, so padding always
        /// gives exactly that width. Trimming removes whitespace at both ends, so " 7 " becomes
        /// "7".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        // Methods for building records by using fields

        private void PrepAddToRecord()
        {
            // Starts a new build. It must run before the AddToRecord calls of each read.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width before appending it. Zero or a negative
        /// length appends it unchanged, which is how tRecBuffer calls it, with -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        // Methods for getting fields from records
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so position 1 is index 0 of the string.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor, or the rest of the record when
        /// fieldLength is zero or less, then moves the cursor. Once the cursor is -1, every call
        /// returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or when the record
                        // is null. For example, a 10-character record cannot give field 0 its 20
                        // characters.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Moving past the last character ends slicing. For a full 375-character
                        // record, the cursor reaches 376 after Filler and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and stops slicing, since
                        // nothing is left to read.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice also stops all later fields, so a record cut mid-field loses that
                // field and everything after it, not only the missing characters.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldToReturn;
        }

        private string GetRecord(short smallestLength)
        {
            string recToReturn = string.Empty;
            // A build shorter than smallestLength is padded up to it. A build of that length or
            // longer is returned whole and never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight, the Substring keeps the result at exactly smallestLength
                    // characters.
                    recToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A zero or negative minimum returns the build as is.
                    recToReturn = _recordToBuild;
                }
            }
            else
            {
                recToReturn = _recordToBuild;
            }
            return recToReturn;
        }

    }
}
