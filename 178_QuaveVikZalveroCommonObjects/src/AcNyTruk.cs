/*
 * Maps a fixed-layout text record onto forty string fields and back: thirty-nine fixed-width
 * fields fill character offsets 0 to 196, and a variable-length tail follows them. Parallel lookup
 * tables keyed by field number (name, offset, width, and value get/set) drive the generic code.
 * tRecBuffer uses them to serialize by padding each field to its width and concatenating, and to
 * parse by walking a cursor through the string one width at a time. Each fixed field's setter
 * truncates overlong input and then pads or trims according to AutoTrimFields, which is why
 * changing that flag re-parses the record. The build and split passes keep their progress in
 * instance fields, and each pass resets them before it starts.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable]
    public class AcNyTruk : IDisposable, IZalveroCommonObject
    {
      /// <summary>
      /// Becomes true on the first Dispose call; a second call finds it already set and does
      /// nothing.
      /// </summary>
      private Boolean _disposed;
      /// <summary>
      /// When true, field setters store trimmed values; when false (the default), they store values
      /// right-padded to the field width.
      /// </summary>
      private Boolean _autoTrimFields;

      /// <summary>
      /// Input string of the parse pass that PrepGetField starts and GetField consumes.
      /// </summary>
      private String _recordToSplit;
      /// <summary>
      /// 1-based read position into _recordToSplit for the next GetField; -1 means the string is
      /// exhausted or a read failed, and every later GetField then returns an empty string.
      /// </summary>
      private Int16 _nextStartField;
      /// <summary>
      /// Accumulator for the build pass: PrepAddToRecord empties it, AddToRecord appends to it and
      /// GetRecord reads the result.
      /// </summary>
      private String _recordToBuild;

      public Boolean AutoTrimFields
      {
          get
          { 
            return _autoTrimFields;
          }
          set
          {
            _autoTrimFields = value;
            // Round-trips the record through its serialized form so every stored field is
            // reassigned under the new mode. With trimming turned on, a UnitNumber held as "AB "
            // is written into the buffer, cut back out as "AB " and stored as "AB". The flag must
            // be set before this line, or the re-parse would apply the old mode.
            this.tRecBuffer = this.tRecBuffer;
          }
      }

      /// <summary>
      /// Field initializers leave every field as an unpadded empty string, so a fresh instance
      /// serializes to 197 spaces.
      /// </summary>
      public AcNyTruk()
      {
      }
      
      /// <summary>
      /// Marks the instance disposed and tells the garbage collector not to run a finalizer for it.
      /// </summary>
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      private void Dispose(Boolean disposing)
      {
        if (!this._disposed)
        {
          this._disposed = true;
        }
      }

      #region Base Functions

      /// <summary>
      /// Width of the fixed part: it equals the sum of the widths of fields 0 to 38 and the start
      /// offset of VarPortion. GetRecord pads any shorter build to this length.
      /// </summary>
      private Int16 _fixedRecordLength = 197;

      public Int16 tFixedRecLen
      {
          get { return _fixedRecordLength; }
      }

      /// <summary>
      /// Number of entries in each lookup table (field numbers 0 to 39); the loops in tRecBuffer
      /// run over exactly this range.
      /// </summary>
      private Int32 _fieldCount = 40;

      public Int32 tFieldCount
      {
          get { return _fieldCount; }
      }	

      /// <summary>
      /// Maps a field number to its property name, and any number outside 0 to 39 yields an empty
      /// string. tRecBuffer uses the name to tell VarPortion apart from the fixed fields.
      /// </summary>
      public String tFieldName(Int16 fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0: { return "CaseNumber"; }
              case 1: { return "UnitNumber"; }
              case 2: { return "AmendedReport"; }
              case 3: { return "TrucksWithSixTires"; }
              case 4: { return "VehiclesWithPlacard"; }
              case 5: { return "Buses"; }
              case 6: { return "TowedFromScene"; }
              case 7: { return "SustainFatalInjuries"; }
              case 8: { return "ImmediateMedicalAttn"; }
              case 9: { return "Source"; }
              case 10: { return "CarrierName"; }
              case 11: { return "Axles"; }
              case 12: { return "USDOT"; }
              case 13: { return "ICCMC"; }
              case 14: { return "TruckWeight"; }
              case 15: { return "TotalWeight"; }
              case 16: { return "VehicleConfiguration"; }
              case 17: { return "TrafficWay"; }
              case 18: { return "CargoBody"; }
              case 19: { return "AccessControl"; }
              case 20: { return "HazMatPlacard"; }
              case 21: { return "PlacardNumber"; }
              case 22: { return "DiamondNumber"; }
              case 23: { return "NameofHazMatClass"; }
              case 24: { return "HazReleased"; }
              case 25: { return "Event1"; }
              case 26: { return "Event2"; }
              case 27: { return "Event3"; }
              case 28: { return "Event4"; }
              case 29: { return "DriverCondition"; }
              case 30: { return "LicenseClass"; }
              case 31: { return "WeightRating"; }
              case 32: { return "VehicleConfigurationV2"; }
              case 33: { return "CargoBodyV2"; }
              case 34: { return "USDOTV2"; }
              case 35: { return "SexV2"; }
              case 36: { return "CarrierType"; }
              case 37: { return "BusType"; }
              case 38: { return "filler"; }
              case 39: { return "VarPortion"; }
          }
          return String.Empty;
      }
     
      /// <summary>
      /// Inverse of tFieldName: returns the field number for an exact, case-sensitive property
      /// name, and -1 for anything else, including null.
      /// </summary>
      public Int16 tFieldByName(String fieldName)
      {
          switch (fieldName)
          {
              case "CaseNumber": { return 0; }
              case "UnitNumber": { return 1; }
              case "AmendedReport": { return 2; }
              case "TrucksWithSixTires": { return 3; }
              case "VehiclesWithPlacard": { return 4; }
              case "Buses": { return 5; }
              case "TowedFromScene": { return 6; }
              case "SustainFatalInjuries": { return 7; }
              case "ImmediateMedicalAttn": { return 8; }
              case "Source": { return 9; }
              case "CarrierName": { return 10; }
              case "Axles": { return 11; }
              case "USDOT": { return 12; }
              case "ICCMC": { return 13; }
              case "TruckWeight": { return 14; }
              case "TotalWeight": { return 15; }
              case "VehicleConfiguration": { return 16; }
              case "TrafficWay": { return 17; }
              case "CargoBody": { return 18; }
              case "AccessControl": { return 19; }
              case "HazMatPlacard": { return 20; }
              case "PlacardNumber": { return 21; }
              case "DiamondNumber": { return 22; }
              case "NameofHazMatClass": { return 23; }
              case "HazReleased": { return 24; }
              case "Event1": { return 25; }
              case "Event2": { return 26; }
              case "Event3": { return 27; }
              case "Event4": { return 28; }
              case "DriverCondition": { return 29; }
              case "LicenseClass": { return 30; }
              case "WeightRating": { return 31; }
              case "VehicleConfigurationV2": { return 32; }
              case "CargoBodyV2": { return 33; }
              case "USDOTV2": { return 34; }
              case "SexV2": { return 35; }
              case "CarrierType": { return 36; }
              case "BusType": { return 37; }
              case "filler": { return 38; }
              case "VarPortion": { return 39; }
          }
          return -1;
      }

      /// <summary>
      /// Zero-based character offset of each field in the record. Each offset is the previous
      /// offset plus the previous width; for example, ICCMC at 66 follows USDOT at 59 with width 7.
      /// An unknown number also returns 0, which cannot be told apart from CaseNumber.
      /// </summary>
      public Int16 tFieldStartPosition(Int16 fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0: { return 0; }
              case 1: { return 20; }
              case 2: { return 23; }
              case 3: { return 24; }
              case 4: { return 26; }
              case 5: { return 28; }
              case 6: { return 30; }
              case 7: { return 32; }
              case 8: { return 34; }
              case 9: { return 36; }
              case 10: { return 37; }
              case 11: { return 57; }
              case 12: { return 59; }
              case 13: { return 66; }
              case 14: { return 72; }
              case 15: { return 79; }
              case 16: { return 86; }
              case 17: { return 87; }
              case 18: { return 88; }
              case 19: { return 89; }
              case 20: { return 90; }
              case 21: { return 91; }
              case 22: { return 95; }
              case 23: { return 97; }
              case 24: { return 127; }
              case 25: { return 128; }
              case 26: { return 130; }
              case 27: { return 132; }
              case 28: { return 134; }
              case 29: { return 136; }
              case 30: { return 137; }
              case 31: { return 139; }
              case 32: { return 140; }
              case 33: { return 142; }
              case 34: { return 144; }
              case 35: { return 152; }
              case 36: { return 153; }
              case 37: { return 154; }
              case 38: { return 155; }
              case 39: { return 197; }
          }
          return 0;
      }
      
      /// <summary>
      /// Width in characters of each field, which tRecBuffer uses to pad on build and to slice on
      /// parse; unknown numbers give 0. tRecBuffer handles VarPortion separately, as the open-ended
      /// tail from offset 197 onward.
      /// </summary>
      public Int16 tFieldLength(Int16 fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0: { return 20; }
              case 1: { return 3; }
              case 2: { return 1; }
              case 3: { return 2; }
              case 4: { return 2; }
              case 5: { return 2; }
              case 6: { return 2; }
              case 7: { return 2; }
              case 8: { return 2; }
              case 9: { return 1; }
              case 10: { return 20; }
              case 11: { return 2; }
              case 12: { return 7; }
              case 13: { return 6; }
              case 14: { return 7; }
              case 15: { return 7; }
              case 16: { return 1; }
              case 17: { return 1; }
              case 18: { return 1; }
              case 19: { return 1; }
              case 20: { return 1; }
              case 21: { return 4; }
              case 22: { return 2; }
              case 23: { return 30; }
              case 24: { return 1; }
              case 25: { return 2; }
              case 26: { return 2; }
              case 27: { return 2; }
              case 28: { return 2; }
              case 29: { return 1; }
              case 30: { return 2; }
              case 31: { return 1; }
              case 32: { return 2; }
              case 33: { return 2; }
              case 34: { return 8; }
              case 35: { return 1; }
              case 36: { return 1; }
              case 37: { return 1; }
              case 38: { return 42; }
              case 39: { return 16187; }
          }
          return 0;
      }

      /// <summary>
      /// Reads a field's stored value by number, as left by that field's truncate, pad or trim
      /// rules; unknown numbers yield an empty string.
      /// </summary>
      public String tGetFieldValue(Int16 fieldNumber)
      {
          switch (fieldNumber)
          {
              case 0: { return this.CaseNumber; }
              case 1: { return this.UnitNumber; }
              case 2: { return this.AmendedReport; }
              case 3: { return this.TrucksWithSixTires; }
              case 4: { return this.VehiclesWithPlacard; }
              case 5: { return this.Buses; }
              case 6: { return this.TowedFromScene; }
              case 7: { return this.SustainFatalInjuries; }
              case 8: { return this.ImmediateMedicalAttn; }
              case 9: { return this.Source; }
              case 10: { return this.CarrierName; }
              case 11: { return this.Axles; }
              case 12: { return this.USDOT; }
              case 13: { return this.ICCMC; }
              case 14: { return this.TruckWeight; }
              case 15: { return this.TotalWeight; }
              case 16: { return this.VehicleConfiguration; }
              case 17: { return this.TrafficWay; }
              case 18: { return this.CargoBody; }
              case 19: { return this.AccessControl; }
              case 20: { return this.HazMatPlacard; }
              case 21: { return this.PlacardNumber; }
              case 22: { return this.DiamondNumber; }
              case 23: { return this.NameofHazMatClass; }
              case 24: { return this.HazReleased; }
              case 25: { return this.Event1; }
              case 26: { return this.Event2; }
              case 27: { return this.Event3; }
              case 28: { return this.Event4; }
              case 29: { return this.DriverCondition; }
              case 30: { return this.LicenseClass; }
              case 31: { return this.WeightRating; }
              case 32: { return this.VehicleConfigurationV2; }
              case 33: { return this.CargoBodyV2; }
              case 34: { return this.USDOTV2; }
              case 35: { return this.SexV2; }
              case 36: { return this.CarrierType; }
              case 37: { return this.BusType; }
              case 38: { return this.filler; }
              case 39: { return this.VarPortion; }
          }
          return String.Empty;
      }

      /// <summary>
      /// Routes a value to the matching property setter so that field's width and trim rules apply;
      /// unknown numbers are ignored. A null value throws for fields 0 to 38, whose setters read
      /// value.Length.
      /// </summary>
      public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
      {
          switch (fieldNumber)
          {
              case 0: { this.CaseNumber = fieldValue; break; }
              case 1: { this.UnitNumber = fieldValue; break; }
              case 2: { this.AmendedReport = fieldValue; break; }
              case 3: { this.TrucksWithSixTires = fieldValue; break; }
              case 4: { this.VehiclesWithPlacard = fieldValue; break; }
              case 5: { this.Buses = fieldValue; break; }
              case 6: { this.TowedFromScene = fieldValue; break; }
              case 7: { this.SustainFatalInjuries = fieldValue; break; }
              case 8: { this.ImmediateMedicalAttn = fieldValue; break; }
              case 9: { this.Source = fieldValue; break; }
              case 10: { this.CarrierName = fieldValue; break; }
              case 11: { this.Axles = fieldValue; break; }
              case 12: { this.USDOT = fieldValue; break; }
              case 13: { this.ICCMC = fieldValue; break; }
              case 14: { this.TruckWeight = fieldValue; break; }
              case 15: { this.TotalWeight = fieldValue; break; }
              case 16: { this.VehicleConfiguration = fieldValue; break; }
              case 17: { this.TrafficWay = fieldValue; break; }
              case 18: { this.CargoBody = fieldValue; break; }
              case 19: { this.AccessControl = fieldValue; break; }
              case 20: { this.HazMatPlacard = fieldValue; break; }
              case 21: { this.PlacardNumber = fieldValue; break; }
              case 22: { this.DiamondNumber = fieldValue; break; }
              case 23: { this.NameofHazMatClass = fieldValue; break; }
              case 24: { this.HazReleased = fieldValue; break; }
              case 25: { this.Event1 = fieldValue; break; }
              case 26: { this.Event2 = fieldValue; break; }
              case 27: { this.Event3 = fieldValue; break; }
              case 28: { this.Event4 = fieldValue; break; }
              case 29: { this.DriverCondition = fieldValue; break; }
              case 30: { this.LicenseClass = fieldValue; break; }
              case 31: { this.WeightRating = fieldValue; break; }
              case 32: { this.VehicleConfigurationV2 = fieldValue; break; }
              case 33: { this.CargoBodyV2 = fieldValue; break; }
              case 34: { this.USDOTV2 = fieldValue; break; }
              case 35: { this.SexV2 = fieldValue; break; }
              case 36: { this.CarrierType = fieldValue; break; }
              case 37: { this.BusType = fieldValue; break; }
              case 38: { this.filler = fieldValue; break; }
              case 39: { this.VarPortion = fieldValue; break; }
               default:
                   break;
          }
          return;
      }

      /// <summary>
      /// Assigns an empty string to every field through tSetFieldValue. With AutoTrimFields off,
      /// fields 0 to 38 become runs of spaces at their widths and VarPortion becomes empty; with it
      /// on, every field becomes an empty string.
      /// </summary>
      public void tClearRec()
      {
          for (Int16 loopIndex = 0; loopIndex <= this.tFieldCount; loopIndex++)
          {
              this.tSetFieldValue(loopIndex, String.Empty);
          }
      }

      /// <summary>
      /// Copies another record by serializing it and parsing the result into this instance, so the
      /// values are re-stored under this instance's AutoTrimFields mode.
      /// </summary>
      public void tClone(Object sourceRecObj)
      {
          try
          {
              if (sourceRecObj != null)
              {
                  // Compares only the simple type name, not the namespace or assembly. An object
                  // of a same-named type that is not of this type gets past this check, but the
                  // reflective read below throws and lands in the catch.
                  if (sourceRecObj.GetType().Name == this.GetType().Name)
                  {
                      // Looks up tRecBuffer on this type and reads it from the source, which runs
                      // the source's build pass.
                      this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                  }
                  else
                  {
                      // Assigning an empty buffer clears the record: the first GetField slice
                      // fails, the cursor goes to -1, and every field receives an empty string
                      // through its setter.
                      this.tRecBuffer = String.Empty;
                  }
              }
              else
              {
                  // A null source clears the record the same way.
                  this.tRecBuffer = String.Empty;
              }
          }
          catch 
          {
              // Any exception during the copy, such as a failed reflective read, also leaves the
              // record cleared.
              this.tRecBuffer = String.Empty;
          }
          return;
      }
      #endregion

      /// <summary>
      /// Applies the AutoTrimFields mode to a value already known to fit its width. Trimming
      /// removes leading and trailing whitespace, and padding right-fills with spaces to exactly
      /// fieldLength. For example, " 12" in a 3-wide field stays " 12" when padding and becomes
      /// "12" when trimming.
      /// </summary>
      private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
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
      #region Get Record From/And Add To

      /// <summary>
      /// Must run before a build pass, or AddToRecord would append to the previous pass's text.
      /// </summary>
      private void PrepAddToRecord()
      {
          _recordToBuild = String.Empty;
      }

    /// <summary>
    /// Appends a field, right-padding it to fieldLength when that is positive. PadRight never
    /// shortens, so a longer field is appended whole; a zero or negative length appends the text as
    /// given.
    /// </summary>
    private void AddToRecord(String field, Int16 fieldLength)
    {
      if (fieldLength > 0)
      {
        _recordToBuild += field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild += field;
      }
    }

      /// <summary>
      /// Starts a parse pass; the cursor is 1-based, so 1 means the first character.
      /// </summary>
      private void PrepGetField(String entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }
    
    /// <summary>
    /// Returns the next fieldLength characters and advances the cursor; with a zero or negative
    /// length it returns everything left and ends the pass.
    /// </summary>
    private String GetField(Int16 fieldLength)
    {
      String retVal = String.Empty;
      try
      {
        // Once the cursor is -1, each call returns an empty string without touching the input.
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
              retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
              _nextStartField = (Int16)(_nextStartField + fieldLength);
              // Reaching exactly the end also ends the pass. With a 197-character record,
              // CaseNumber through filler consume all of it, the cursor becomes 198, and
              // VarPortion then reads as empty.
              if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
              // Takes the rest of the string from the cursor; for a 200-character record this is
              // the last 3 characters.
              retVal = _recordToSplit.Substring(_nextStartField - 1);
              _nextStartField = -1;
          }
        }
      }
      catch
      {
        // A slice running past the end, or a null record, ends the pass. For a 100-character
        // record the cursor sits at 98 before NameofHazMatClass, so Substring(97, 30) throws. That
        // field and all later ones come back empty, while fields 0 to 22 keep their text.
        _nextStartField = -1;
        return String.Empty;
      }
      return retVal;
    }

    /// <summary>
    /// Returns the built text right-padded to smallestLength when it is shorter. A longer result is
    /// returned whole, so the variable tail after the fixed part is kept, and a non-positive
    /// smallestLength returns the text unchanged.
    /// </summary>
    private String GetRecord(Int16 smallestLength)
    {
      String retVal = String.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          retVal = _recordToBuild;
        }
      }
      else
      {
        retVal = _recordToBuild;
      }

      return retVal;
    }
    #endregion

    #region Properties
    private string _caseNumber = String.Empty;
    /// <summary>
    /// Each fixed-width property setter follows this rule with its own width. Input longer than the
    /// width is cut to its first width characters without trimming, even when AutoTrimFields is on,
    /// and shorter input goes through GetAutoTrimmedField. For CaseNumber (width 20), a
    /// 25-character value keeps its first 20 characters, while "A1" is stored as "A1" plus 18
    /// spaces or as "A1", depending on the mode. Assigning null throws, since Length is read first.
    /// </summary>
    public string CaseNumber
    {
      get { return _caseNumber; }
      set
      {
        if (value.Length > (20))
        {
          _caseNumber = value.Substring(0, 20);
        }
        else
        {
          _caseNumber = GetAutoTrimmedField(value, 20);
        }
      }
    }
    private string _unitNumber = String.Empty;
    public string UnitNumber
    {
      get { return _unitNumber; }
      set
      {
        if (value.Length > (3))
        {
          _unitNumber = value.Substring(0, 3);
        }
        else
        {
          _unitNumber = GetAutoTrimmedField(value, 3);
        }
      }
    }
    private string _amendedReport = String.Empty;
    public string AmendedReport
    {
      get { return _amendedReport; }
      set
      {
        if (value.Length > (1))
        {
          _amendedReport = value.Substring(0, 1);
        }
        else
        {
          _amendedReport = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _trucksWithSixTires = String.Empty;
    public string TrucksWithSixTires
    {
      get { return _trucksWithSixTires; }
      set
      {
        if (value.Length > (2))
        {
          _trucksWithSixTires = value.Substring(0, 2);
        }
        else
        {
          _trucksWithSixTires = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _vehiclesWithPlacard = String.Empty;
    public string VehiclesWithPlacard
    {
      get { return _vehiclesWithPlacard; }
      set
      {
        if (value.Length > (2))
        {
          _vehiclesWithPlacard = value.Substring(0, 2);
        }
        else
        {
          _vehiclesWithPlacard = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _buses = String.Empty;
    public string Buses
    {
      get { return _buses; }
      set
      {
        if (value.Length > (2))
        {
          _buses = value.Substring(0, 2);
        }
        else
        {
          _buses = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _towedFromScene = String.Empty;
    public string TowedFromScene
    {
      get { return _towedFromScene; }
      set
      {
        if (value.Length > (2))
        {
          _towedFromScene = value.Substring(0, 2);
        }
        else
        {
          _towedFromScene = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _sustainFatalInjuries = String.Empty;
    public string SustainFatalInjuries
    {
      get { return _sustainFatalInjuries; }
      set
      {
        if (value.Length > (2))
        {
          _sustainFatalInjuries = value.Substring(0, 2);
        }
        else
        {
          _sustainFatalInjuries = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _immediateMedicalAttn = String.Empty;
    public string ImmediateMedicalAttn
    {
      get { return _immediateMedicalAttn; }
      set
      {
        if (value.Length > (2))
        {
          _immediateMedicalAttn = value.Substring(0, 2);
        }
        else
        {
          _immediateMedicalAttn = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _source = String.Empty;
    public string Source
    {
      get { return _source; }
      set
      {
        if (value.Length > (1))
        {
          _source = value.Substring(0, 1);
        }
        else
        {
          _source = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _carrierName = String.Empty;
    public string CarrierName
    {
      get { return _carrierName; }
      set
      {
        if (value.Length > (20))
        {
          _carrierName = value.Substring(0, 20);
        }
        else
        {
          _carrierName = GetAutoTrimmedField(value, 20);
        }
      }
    }
    private string _axles = String.Empty;
    public string Axles
    {
      get { return _axles; }
      set
      {
        if (value.Length > (2))
        {
          _axles = value.Substring(0, 2);
        }
        else
        {
          _axles = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _uSDOT = String.Empty;
    public string USDOT
    {
      get { return _uSDOT; }
      set
      {
        if (value.Length > (7))
        {
          _uSDOT = value.Substring(0, 7);
        }
        else
        {
          _uSDOT = GetAutoTrimmedField(value, 7);
        }
      }
    }
    private string _iCCMC = String.Empty;
    public string ICCMC
    {
      get { return _iCCMC; }
      set
      {
        if (value.Length > (6))
        {
          _iCCMC = value.Substring(0, 6);
        }
        else
        {
          _iCCMC = GetAutoTrimmedField(value, 6);
        }
      }
    }
    private string _truckWeight = String.Empty;
    public string TruckWeight
    {
      get { return _truckWeight; }
      set
      {
        if (value.Length > (7))
        {
          _truckWeight = value.Substring(0, 7);
        }
        else
        {
          _truckWeight = GetAutoTrimmedField(value, 7);
        }
      }
    }
    private string _totalWeight = String.Empty;
    public string TotalWeight
    {
      get { return _totalWeight; }
      set
      {
        if (value.Length > (7))
        {
          _totalWeight = value.Substring(0, 7);
        }
        else
        {
          _totalWeight = GetAutoTrimmedField(value, 7);
        }
      }
    }
    private string _vehicleConfiguration = String.Empty;
    public string VehicleConfiguration
    {
      get { return _vehicleConfiguration; }
      set
      {
        if (value.Length > (1))
        {
          _vehicleConfiguration = value.Substring(0, 1);
        }
        else
        {
          _vehicleConfiguration = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _trafficWay = String.Empty;
    public string TrafficWay
    {
      get { return _trafficWay; }
      set
      {
        if (value.Length > (1))
        {
          _trafficWay = value.Substring(0, 1);
        }
        else
        {
          _trafficWay = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _cargoBody = String.Empty;
    public string CargoBody
    {
      get { return _cargoBody; }
      set
      {
        if (value.Length > (1))
        {
          _cargoBody = value.Substring(0, 1);
        }
        else
        {
          _cargoBody = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _accessControl = String.Empty;
    public string AccessControl
    {
      get { return _accessControl; }
      set
      {
        if (value.Length > (1))
        {
          _accessControl = value.Substring(0, 1);
        }
        else
        {
          _accessControl = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _hazMatPlacard = String.Empty;
    public string HazMatPlacard
    {
      get { return _hazMatPlacard; }
      set
      {
        if (value.Length > (1))
        {
          _hazMatPlacard = value.Substring(0, 1);
        }
        else
        {
          _hazMatPlacard = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _placardNumber = String.Empty;
    public string PlacardNumber
    {
      get { return _placardNumber; }
      set
      {
        if (value.Length > (4))
        {
          _placardNumber = value.Substring(0, 4);
        }
        else
        {
          _placardNumber = GetAutoTrimmedField(value, 4);
        }
      }
    }
    private string _diamondNumber = String.Empty;
    public string DiamondNumber
    {
      get { return _diamondNumber; }
      set
      {
        if (value.Length > (2))
        {
          _diamondNumber = value.Substring(0, 2);
        }
        else
        {
          _diamondNumber = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _nameofHazMatClass = String.Empty;
    /// <summary>
    /// Thirty characters wide, occupying offsets 97 to 126 of the record.
    /// </summary>
    public string NameofHazMatClass
    {
      get { return _nameofHazMatClass; }
      set
      {
        if (value.Length > (30))
        {
          _nameofHazMatClass = value.Substring(0, 30);
        }
        else
        {
          _nameofHazMatClass = GetAutoTrimmedField(value, 30);
        }
      }
    }
    private string _hazReleased = String.Empty;
    public string HazReleased
    {
      get { return _hazReleased; }
      set
      {
        if (value.Length > (1))
        {
          _hazReleased = value.Substring(0, 1);
        }
        else
        {
          _hazReleased = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _event1 = String.Empty;
    public string Event1
    {
      get { return _event1; }
      set
      {
        if (value.Length > (2))
        {
          _event1 = value.Substring(0, 2);
        }
        else
        {
          _event1 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _event2 = String.Empty;
    public string Event2
    {
      get { return _event2; }
      set
      {
        if (value.Length > (2))
        {
          _event2 = value.Substring(0, 2);
        }
        else
        {
          _event2 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _event3 = String.Empty;
    public string Event3
    {
      get { return _event3; }
      set
      {
        if (value.Length > (2))
        {
          _event3 = value.Substring(0, 2);
        }
        else
        {
          _event3 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _event4 = String.Empty;
    public string Event4
    {
      get { return _event4; }
      set
      {
        if (value.Length > (2))
        {
          _event4 = value.Substring(0, 2);
        }
        else
        {
          _event4 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _driverCondition = String.Empty;
    public string DriverCondition
    {
      get { return _driverCondition; }
      set
      {
        if (value.Length > (1))
        {
          _driverCondition = value.Substring(0, 1);
        }
        else
        {
          _driverCondition = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _licenseClass = String.Empty;
    public string LicenseClass
    {
      get { return _licenseClass; }
      set
      {
        if (value.Length > (2))
        {
          _licenseClass = value.Substring(0, 2);
        }
        else
        {
          _licenseClass = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _weightRating = String.Empty;
    public string WeightRating
    {
      get { return _weightRating; }
      set
      {
        if (value.Length > (1))
        {
          _weightRating = value.Substring(0, 1);
        }
        else
        {
          _weightRating = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _vehicleConfigurationV2 = String.Empty;
    public string VehicleConfigurationV2
    {
      get { return _vehicleConfigurationV2; }
      set
      {
        if (value.Length > (2))
        {
          _vehicleConfigurationV2 = value.Substring(0, 2);
        }
        else
        {
          _vehicleConfigurationV2 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _cargoBodyV2 = String.Empty;
    public string CargoBodyV2
    {
      get { return _cargoBodyV2; }
      set
      {
        if (value.Length > (2))
        {
          _cargoBodyV2 = value.Substring(0, 2);
        }
        else
        {
          _cargoBodyV2 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _uSDOTV2 = String.Empty;
    /// <summary>
    /// Eight characters at offsets 144 to 151, one wider than USDOT's seven at offsets 59 to 65.
    /// </summary>
    public string USDOTV2
    {
      get { return _uSDOTV2; }
      set
      {
        if (value.Length > (8))
        {
          _uSDOTV2 = value.Substring(0, 8);
        }
        else
        {
          _uSDOTV2 = GetAutoTrimmedField(value, 8);
        }
      }
    }
    private string _sexV2 = String.Empty;
    public string SexV2
    {
      get { return _sexV2; }
      set
      {
        if (value.Length > (1))
        {
          _sexV2 = value.Substring(0, 1);
        }
        else
        {
          _sexV2 = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _carrierType = String.Empty;
    public string CarrierType
    {
      get { return _carrierType; }
      set
      {
        if (value.Length > (1))
        {
          _carrierType = value.Substring(0, 1);
        }
        else
        {
          _carrierType = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _busType = String.Empty;
    public string BusType
    {
      get { return _busType; }
      set
      {
        if (value.Length > (1))
        {
          _busType = value.Substring(0, 1);
        }
        else
        {
          _busType = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _filler = String.Empty;
    /// <summary>
    /// Forty-two characters at offsets 155 to 196, the last fixed field; its end marks the
    /// 197-character fixed length.
    /// </summary>
    public string filler
    {
      get { return _filler; }
      set
      {
        if (value.Length > (42))
        {
          _filler = value.Substring(0, 42);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 42);
        }
      }
    }
    private string _varPortion = String.Empty;
    /// <summary>
    /// Unlike the other fields, its setter neither truncates nor pads nor trims. It holds whatever
    /// follows the fixed part of a parsed record and is appended as it stands when building.
    /// </summary>
    public string VarPortion
    {
      get { return _varPortion; }
      set
      {
        _varPortion = value;
      }
    }
    #endregion
    /// <summary>
    /// Serialized form of the whole record: reading it builds the string from the current field
    /// values, and writing it parses a string back into the fields.
    /// </summary>
    public String tRecBuffer
    {
        get 
        {
            String retVal = String.Empty;
            // Resets the build accumulator that AddToRecord and GetRecord share.
            this.PrepAddToRecord();
            for(Int16 loopIndex = 0; loopIndex <= this.tFieldCount - 1; loopIndex ++)
            {
                // The name alone separates the tail field from the others here, so renaming field
                // 39 in tFieldName would send it through the fixed-width branch with
                // tFieldLength(39).
                if (this.tFieldName(loopIndex) != "VarPortion")
                {
                    // Pads here and passes -1 so AddToRecord appends the text unchanged. Because
                    // setters keep fixed fields no wider than their widths, fields 0 to 38 always
                    // total exactly 197 characters.
                    this.AddToRecord(this.tGetFieldValue(loopIndex).PadRight(this.tFieldLength(loopIndex)), -1);
                }
                else if (this.tFieldName(loopIndex) == "VarPortion")
                {
                    // VarPortion is appended without padding, so the result is 197 characters plus
                    // its length.
                    this.AddToRecord(this.tGetFieldValue(loopIndex), -1);
                }
            }
            // GetRecord pads to 197 characters if needed and never cuts the tail.
            return GetRecord(tFixedRecLen);
        }
        set 
        {
            // Puts the cursor on the first character; the slices below must run in field-number
            // order because each one continues where the previous one ended.
            this.PrepGetField(value);
            for(Int16 loopIndex = 0; loopIndex <= this.tFieldCount - 1; loopIndex ++)
            {
                if (this.tFieldName(loopIndex) != "VarPortion")
                {
                    // Each fixed field takes its width from the cursor and goes through its
                    // setter, so the stored value is trimmed or padded per AutoTrimFields. An
                    // empty result from a failed or finished read passes through the setter too.
                    this.tSetFieldValue(loopIndex, this.GetField(this.tFieldLength(loopIndex)));
                } 
                else if (this.tFieldName(loopIndex) == "VarPortion")
                {
                    // -1 asks GetField for everything left from offset 197 onward, or an empty
                    // string if the record ended at or before the end of the fixed part.
                    this.tSetFieldValue(loopIndex, this.GetField(-1));
                } 
            }
        }
    }
    }
}
