/*
 * Maps one fixed-width text record, made of 108 fixed fields totalling 1368 characters followed by
 * a free-length tail, onto string properties and back again. Reading tRecBuffer pads each property
 * to its width and joins them in field-number order. Writing it walks the string with a 1-based
 * cursor and hands each slice to the matching property setter through tSetFieldValue. Each
 * fixed-field setter caps its value at the field's width, then pads or trims it depending on
 * AutoTrimFields. Three parallel switch tables (name, start offset, width), indexed by field
 * number, describe the layout, so the setters, the tables and the record order must stay aligned.
 */
using System;
using System.Reflection;


namespace QuaveVik.Zalvero.Common.Objects {
  /// <summary>
  /// Holds one record: one private string per field, each starting empty, plus the cursor and build
  /// buffers used while converting to and from the flat string. Because the class is marked
  /// serializable, those working buffers are serialized along with the field values.
  /// </summary>
  [Serializable]
  public class AccInvldMT: IDisposable, IZalveroCommonObject  {
    /// <summary>
    /// Set by Dispose(bool), which is the only method that reads or writes it, so repeated Dispose
    /// calls do nothing more.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// When true, setters trim values instead of padding them to the field width. It defaults to
    /// false, so a fresh instance pads.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// Source string for the split done by the tRecBuffer setter; PrepGetField stores it and
    /// GetField slices it.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// 1-based position in _recordToSplit of the next field to read. It becomes -1 once the record
    /// is used up or a slice fails, and from then on GetField returns an empty string for every
    /// remaining field.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Accumulates the flat record in the tRecBuffer getter. PrepAddToRecord empties it first so
    /// that a previous build never carries into the next one.
    /// </summary>
    private string _recordToBuild;
    
    /// <summary>
    /// Minimum length of the record the getter returns. It equals the sum of the 108 fixed widths
    /// (Filler ends at 825 + 543 = 1368) and also the start offset of VarPortion.
    /// </summary>
    private short _fixedRecordLength = 1368;
    /// <summary>
    /// Number of field indexes, 0 through 108; the loops in tRecBuffer run while the index is at
    /// most this value minus one.
    /// </summary>
    private int _fieldCount = 109;
    /// <summary>
    /// Backing stores start empty rather than null, so reading tRecBuffer on a new instance yields
    /// 1368 spaces and the padding calls never see null.
    /// </summary>
    private string _accidentNum = string.Empty;
    private string _personNum = string.Empty;
    private string _ownerRecord = string.Empty;
    private string _accidentDate = string.Empty;
    private string _involvedType = string.Empty;
    private string _vehNum = string.Empty;
    private string _lastName = string.Empty;
    private string _firstName = string.Empty;
    private string _middleName = string.Empty;
    private string _nameQual = string.Empty;
    private string _streetNum = string.Empty;
    private string _streetName = string.Empty;
    private string _streetSuf = string.Empty;
    private string _streetApt = string.Empty;
    private string _jur = string.Empty;
    private string _city = string.Empty;
    private string _state = string.Empty;
    private string _zip = string.Empty;
    private string _sSN = string.Empty;
    private string _dOB = string.Empty;
    private string _age = string.Empty;
    private string _sex = string.Empty;
    private string _injuredYNFatal = string.Empty;
    private string _homeTel = string.Empty;
    private string _workTel = string.Empty;
    private string _licenseState = string.Empty;
    private string _licenseNum = string.Empty;
    private string _class = string.Empty;
    private string _insuranceCo = string.Empty;
    private string _policyNum = string.Empty;
    private string _citation1 = string.Empty;
    private string _citation2 = string.Empty;
    private string _ownerInfoYNS = string.Empty;
    private string _injuryStringLen = string.Empty;
    private string _dispatchCarNum = string.Empty;
    private string _eyes = string.Empty;
    private string _streetPreDir = string.Empty;
    private string _streetPostDir = string.Empty;
    private string _fixedFiller = string.Empty;
    private string _deceasedDate = string.Empty;
    private string _eMSnotifiedTime = string.Empty;
    private string _eMSarrivedTime = string.Empty;
    private string _eMShospitalTime = string.Empty;
    private string _seatingPosition = string.Empty;
    private string _occupantProtection = string.Empty;
    private string _airBagDeployed = string.Empty;
    private string _ejection = string.Empty;
    private string _trappedExtrication = string.Empty;
    private string _injuryClassification = string.Empty;
    private string _injuredTrasportation = string.Empty;
    private string _alcoholorDrug = string.Empty;
    private string _pedestrianHeading = string.Empty;
    private string _pedestrianAction = string.Empty;
    private string _bACtest = string.Empty;
    private string _ejectionPath = string.Empty;
    private string _methodOfAlcohol = string.Empty;
    private string _roadwaySurfaceType = string.Empty;
    private string _driverLicStatus = string.Empty;
    private string _restrictionCompliance = string.Empty;
    private string _year = string.Empty;
    private string _make = string.Empty;
    private string _style = string.Empty;
    private string _model = string.Empty;
    private string _color1 = string.Empty;
    private string _color2 = string.Empty;
    private string _vIN = string.Empty;
    private string _regState = string.Empty;
    private string _regNum = string.Empty;
    private string _plateType = string.Empty;
    private string _regExpDate = string.Empty;
    private string _towedToCode = string.Empty;
    private string _towedToDesc = string.Empty;
    private string _towedByCode = string.Empty;
    private string _towedByDesc = string.Empty;
    private string _propertyDamAge = string.Empty;
    private string _ownerName = string.Empty;
    private string _ownerJur = string.Empty;
    private string _ownerCity = string.Empty;
    private string _ownerState = string.Empty;
    private string _ownerZip = string.Empty;
    private string _ownerStreetNum = string.Empty;
    private string _ownerStreetName = string.Empty;
    private string _ownerStreetSuf = string.Empty;
    private string _owenrStreetApt = string.Empty;
    private string _vehicleBodyStyle = string.Empty;
    private string _trailerStyle = string.Empty;
    private string _vehicleIntent = string.Empty;
    private string _vehicleHeading = string.Empty;
    private string _contributingCirc1 = string.Empty;
    private string _contributingCirc2 = string.Empty;
    private string _contributingCirc3 = string.Empty;
    private string _contributingCirc4 = string.Empty;
    private string _contributingCirc5 = string.Empty;
    private string _firstHarmful = string.Empty;
    private string _mostHarmful = string.Empty;
    private string _noDamAge = string.Empty;
    private string _undercarriAge = string.Empty;
    private string _over1000 = string.Empty;
    private string _vehicleDamAgeSeverity = string.Empty;
    private string _firstPointOfImpact = string.Empty;
    private string _towedDueToDamAge = string.Empty;
    private string _estSpeed = string.Empty;
    private string _violation1 = string.Empty;
    private string _violation2 = string.Empty;
    private string _commercial = string.Empty;
    private string _ownerStreetPreDir = string.Empty;
    private string _ownerStreetPostDir = string.Empty;
    /// <summary>
    /// Backing store for the 543-character tail of the fixed area, covering offsets 825 to 1367.
    /// </summary>
    private string _filler = string.Empty;
    /// <summary>
    /// Holds whatever follows offset 1368; its setter applies no width cap and no trimming.
    /// </summary>
    private string _varPortion = string.Empty;


    #region Constructor(s) / Operators

    /// <summary>
    /// Does nothing beyond the field initialisers, so a new instance has all fields empty and
    /// AutoTrimFields false.
    /// </summary>
    public AccInvldMT()  {
    }

    /// <summary>
    /// Marks the instance disposed and suppresses finalization; the class holds only strings,
    /// numbers and flags, so nothing else needs releasing.
    /// </summary>
    public void Dispose()  {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)  {
      // The guard makes repeated calls harmless.
      if (!_disposed)  {
        _disposed = true;
      }
    }

    #endregion

      #region Properties (tRecBuffer / Instance Properties)

    public bool AutoTrimFields {
      get { return _autoTrimFields; }
      set {
        _autoTrimFields = value;
        // Reading tRecBuffer pads every field to its width, and writing the result back re-runs
        // each setter under the new flag. Example: with LastName stored as 'SMITH' plus 15 spaces,
        // switching the flag on re-sets it to 'SMITH', and switching it off pads it to 20 again.
        // The flag must be assigned before this line, or the setters would apply the old mode.
        tRecBuffer = tRecBuffer;  // Refresh all member properties with current value
      }
    }

    /// <summary>
    /// Fixed at 109; tClearRec loops up to and including this value, which is one past the last
    /// index.
    /// </summary>
    public int tFieldCount { get { return _fieldCount; } }

    /// <summary>
    /// Passed to GetRecord as the minimum length of the built record.
    /// </summary>
    public short tFixedRecLen { get { return _fixedRecordLength; } }
    
    /// <summary>
    /// The whole record as one string. Getting it serializes the current field values and setting
    /// it replaces all of them, so the getter and setter form a round trip.
    /// </summary>
    public string tRecBuffer  {
      get {
        // Resets the build buffer; without this, each read would append to the previous result.
        PrepAddToRecord();
        // Walks fields in index order, which is also their offset order, so the joined pieces
        // reproduce the layout given by tFieldStartPosition.
        for (short fld = 0; fld <= tFieldCount - 1; fld++)  {
          if (this.tFieldName(fld) != "VarPortion")  {
            // Pads to the table width here and passes -1 so that AddToRecord appends the piece
            // unchanged. Setters keep fixed values at or under their width, so each piece comes
            // out exactly that width; for example, PersonNum '7' becomes '7  '. A value wider than
            // its table entry would not be cut and would shift every later offset.
            AddToRecord(this.tGetFieldValue(fld).PadRight(this.tFieldLength(fld)), -1);
          } else if (this.tFieldName(fld) == "VarPortion")  {
            // The tail is appended as stored, without padding, so its length decides how far the
            // record reaches beyond 1368 characters.
            AddToRecord(this.tGetFieldValue(fld), -1);
          }
        }

        // Since the fixed part is always 1368 characters, the result is at least that long.
        // GetRecord only pads a shorter string and never truncates.
        return this.GetRecord(this.tFixedRecLen);
      } // get

      set  {
        // Stores the source and sets the cursor to position 1. A null or too-short value makes the
        // first slice fail, which empties every field.
        PrepGetField(value);
        // Each slice is assigned through its property setter, so width capping and the
        // AutoTrimFields mode apply to loaded data as well.
        for (short fld = 0; fld <= tFieldCount - 1; fld++)  {
          if (this.tFieldName(fld) != "VarPortion") {
            // Example with a 30-character value: AccidentNum takes positions 1-20, PersonNum 21-23
            // and OwnerRecord 24. AccidentDate then needs 25-32, so the slice throws, and it and
            // all later fields become empty strings (padded by their setters unless trimming is
            // on).
            this.tSetFieldValue(fld, this.GetField(this.tFieldLength(fld)));
          } else if (this.tFieldName(fld) == "VarPortion") {
            // Takes everything from the cursor to the end. For a value of exactly 1368 characters
            // the cursor is already -1 after Filler, so VarPortion becomes empty.
            this.tSetFieldValue(fld, this.GetField(-1));
          }
        }
      } // set
    }

    // ----------------------------------------------------------------------------------------------
    public string AccidentNum  {
      get { return _accidentNum; }
      set {
        // Every fixed-field setter follows this pattern. A value longer than the width keeps its
        // first N characters as they are, while a shorter or equal one goes to
        // GetAutoTrimmedField. Here the field is number 0, at offset 0 with width 20. A null value
        // throws on Length.
        if (value.Length > 20)  {
          _accidentNum = value.Substring(0, 20);
        } else {
          // With trimming off, 'A1' becomes 'A1' plus 18 spaces; with it on, ' A1 ' becomes 'A1'.
          // The width 20 must match tFieldLength(0), or the record layout breaks.
          _accidentNum = GetAutoTrimmedField(value, 20);
        }
      } // set
    } // AccidentNum

    /// <summary>
    /// Field 1 at offset 20, width 3. '1234' is cut to '123', and '5' is padded to '5  ' when not
    /// trimming.
    /// </summary>
    public string PersonNum  {
      get { return _personNum; }
      set {
        if (value.Length > 3)  {
          _personNum = value.Substring(0, 3);
        } else {
          _personNum = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // PersonNum

    /// <summary>
    /// Field 2, a single character at offset 23. 'YES' keeps only 'Y', and an empty value becomes
    /// one space unless trimming is on.
    /// </summary>
    public string OwnerRecord  {
      get { return _ownerRecord; }
      set {
        if (value.Length > 1)  {
          _ownerRecord = value.Substring(0, 1);
        } else {
          _ownerRecord = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // OwnerRecord

    /// <summary>
    /// Field 3 at offset 24, width 8. A 10-character value keeps only its first 8 characters, so
    /// any formatting must already fit in 8.
    /// </summary>
    public string AccidentDate  {
      get { return _accidentDate; }
      set {
        if (value.Length > 8)  {
          _accidentDate = value.Substring(0, 8);
        } else {
          _accidentDate = GetAutoTrimmedField(value, 8);
        }
      } // set
    } // AccidentDate

    /// <summary>
    /// Field 4, one character at offset 32.
    /// </summary>
    public string InvolvedType  {
      get { return _involvedType; }
      set {
        if (value.Length > 1)  {
          _involvedType = value.Substring(0, 1);
        } else {
          _involvedType = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // InvolvedType

    /// <summary>
    /// Field 5 at offset 33, width 2; '123' is stored as '12'.
    /// </summary>
    public string VehNum  {
      get { return _vehNum; }
      set {
        if (value.Length > 2)  {
          _vehNum = value.Substring(0, 2);
        } else {
          _vehNum = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // VehNum

    /// <summary>
    /// Field 6 at offset 35, width 20. An over-long value is cut, not trimmed, so its leading
    /// spaces survive even with AutoTrimFields on.
    /// </summary>
    public string LastName  {
      get { return _lastName; }
      set {
        if (value.Length > 20)  {
          _lastName = value.Substring(0, 20);
        } else {
          _lastName = GetAutoTrimmedField(value, 20);
        }
      } // set
    } // LastName

    /// <summary>
    /// Field 7 at offset 55, width 14, ending at offset 68 just before MiddleName.
    /// </summary>
    public string FirstName  {
      get { return _firstName; }
      set {
        if (value.Length > 14)  {
          _firstName = value.Substring(0, 14);
        } else {
          _firstName = GetAutoTrimmedField(value, 14);
        }
      } // set
    } // FirstName

    /// <summary>
    /// Field 8 at offset 69, width 14.
    /// </summary>
    public string MiddleName  {
      get { return _middleName; }
      set {
        if (value.Length > 14)  {
          _middleName = value.Substring(0, 14);
        } else {
          _middleName = GetAutoTrimmedField(value, 14);
        }
      } // set
    } // MiddleName

    /// <summary>
    /// Field 9 at offset 83, width 5.
    /// </summary>
    public string NameQual  {
      get { return _nameQual; }
      set {
        if (value.Length > 5)  {
          _nameQual = value.Substring(0, 5);
        } else {
          _nameQual = GetAutoTrimmedField(value, 5);
        }
      } // set
    } // NameQual

    /// <summary>
    /// Field 10 at offset 88, width 6. Digits are kept as text and left-aligned, so '42' is stored
    /// as '42' plus 4 trailing spaces.
    /// </summary>
    public string StreetNum  {
      get { return _streetNum; }
      set {
        if (value.Length > 6)  {
          _streetNum = value.Substring(0, 6);
        } else {
          _streetNum = GetAutoTrimmedField(value, 6);
        }
      } // set
    } // StreetNum

    /// <summary>
    /// Field 11 at offset 94, width 25.
    /// </summary>
    public string StreetName  {
      get { return _streetName; }
      set {
        if (value.Length > 25)  {
          _streetName = value.Substring(0, 25);
        } else {
          _streetName = GetAutoTrimmedField(value, 25);
        }
      } // set
    } // StreetName

    /// <summary>
    /// Field 12 at offset 119, width 4.
    /// </summary>
    public string StreetSuf  {
      get { return _streetSuf; }
      set {
        if (value.Length > 4)  {
          _streetSuf = value.Substring(0, 4);
        } else {
          _streetSuf = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // StreetSuf

    /// <summary>
    /// Field 13 at offset 123, width 5.
    /// </summary>
    public string StreetApt  {
      get { return _streetApt; }
      set {
        if (value.Length > 5)  {
          _streetApt = value.Substring(0, 5);
        } else {
          _streetApt = GetAutoTrimmedField(value, 5);
        }
      } // set
    } // StreetApt

    /// <summary>
    /// Field 14 at offset 128, width 3.
    /// </summary>
    public string Jur  {
      get { return _jur; }
      set {
        if (value.Length > 3)  {
          _jur = value.Substring(0, 3);
        } else {
          _jur = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // Jur

    /// <summary>
    /// Field 15 at offset 131, width 25.
    /// </summary>
    public string City  {
      get { return _city; }
      set {
        if (value.Length > 25)  {
          _city = value.Substring(0, 25);
        } else {
          _city = GetAutoTrimmedField(value, 25);
        }
      } // set
    } // City

    /// <summary>
    /// Field 16 at offset 156, width 2.
    /// </summary>
    public string State  {
      get { return _state; }
      set {
        if (value.Length > 2)  {
          _state = value.Substring(0, 2);
        } else {
          _state = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // State

    /// <summary>
    /// Field 17 at offset 158, width 10.
    /// </summary>
    public string Zip  {
      get { return _zip; }
      set {
        if (value.Length > 10)  {
          _zip = value.Substring(0, 10);
        } else {
          _zip = GetAutoTrimmedField(value, 10);
        }
      } // set
    } // Zip

    /// <summary>
    /// Field 18 at offset 168, width 11.
    /// </summary>
    public string SSN  {
      get { return _sSN; }
      set {
        if (value.Length > 11)  {
          _sSN = value.Substring(0, 11);
        } else {
          _sSN = GetAutoTrimmedField(value, 11);
        }
      } // set
    } // SSN

    /// <summary>
    /// Field 19 at offset 179, width 8. No date parsing happens, so any 8 characters are accepted.
    /// </summary>
    public string DOB  {
      get { return _dOB; }
      set {
        if (value.Length > 8)  {
          _dOB = value.Substring(0, 8);
        } else {
          _dOB = GetAutoTrimmedField(value, 8);
        }
      } // set
    } // DOB

    /// <summary>
    /// Field 20 at offset 187, width 4, stored as text with no numeric check.
    /// </summary>
    public string Age  {
      get { return _age; }
      set {
        if (value.Length > 4)  {
          _age = value.Substring(0, 4);
        } else {
          _age = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // Age

    /// <summary>
    /// Field 21, one character at offset 191.
    /// </summary>
    public string Sex  {
      get { return _sex; }
      set {
        if (value.Length > 1)  {
          _sex = value.Substring(0, 1);
        } else {
          _sex = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // Sex

    /// <summary>
    /// Field 22, one character at offset 192; longer input keeps only its first character.
    /// </summary>
    public string InjuredYNFatal  {
      get { return _injuredYNFatal; }
      set {
        if (value.Length > 1)  {
          _injuredYNFatal = value.Substring(0, 1);
        } else {
          _injuredYNFatal = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // InjuredYNFatal

    /// <summary>
    /// Field 23 at offset 193, width 14.
    /// </summary>
    public string HomeTel  {
      get { return _homeTel; }
      set {
        if (value.Length > 14)  {
          _homeTel = value.Substring(0, 14);
        } else {
          _homeTel = GetAutoTrimmedField(value, 14);
        }
      } // set
    } // HomeTel

    /// <summary>
    /// Field 24 at offset 207, width 14.
    /// </summary>
    public string WorkTel  {
      get { return _workTel; }
      set {
        if (value.Length > 14)  {
          _workTel = value.Substring(0, 14);
        } else {
          _workTel = GetAutoTrimmedField(value, 14);
        }
      } // set
    } // WorkTel

    /// <summary>
    /// Field 25 at offset 221, width 2.
    /// </summary>
    public string LicenseState  {
      get { return _licenseState; }
      set {
        if (value.Length > 2)  {
          _licenseState = value.Substring(0, 2);
        } else {
          _licenseState = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // LicenseState

    /// <summary>
    /// Field 26 at offset 223, width 30.
    /// </summary>
    public string LicenseNum  {
      get { return _licenseNum; }
      set {
        if (value.Length > 30)  {
          _licenseNum = value.Substring(0, 30);
        } else {
          _licenseNum = GetAutoTrimmedField(value, 30);
        }
      } // set
    } // LicenseNum

    /// <summary>
    /// Field 27 at offset 253, width 20.
    /// </summary>
    public string Class  {
      get { return _class; }
      set {
        if (value.Length > 20)  {
          _class = value.Substring(0, 20);
        } else {
          _class = GetAutoTrimmedField(value, 20);
        }
      } // set
    } // Class

    /// <summary>
    /// Field 28 at offset 273, width 25.
    /// </summary>
    public string InsuranceCo  {
      get { return _insuranceCo; }
      set {
        if (value.Length > 25)  {
          _insuranceCo = value.Substring(0, 25);
        } else {
          _insuranceCo = GetAutoTrimmedField(value, 25);
        }
      } // set
    } // InsuranceCo

    /// <summary>
    /// Field 29 at offset 298, width 20.
    /// </summary>
    public string PolicyNum  {
      get { return _policyNum; }
      set {
        if (value.Length > 20)  {
          _policyNum = value.Substring(0, 20);
        } else {
          _policyNum = GetAutoTrimmedField(value, 20);
        }
      } // set
    } // PolicyNum

    /// <summary>
    /// Field 30 at offset 318, width 20.
    /// </summary>
    public string Citation1  {
      get { return _citation1; }
      set {
        if (value.Length > 20)  {
          _citation1 = value.Substring(0, 20);
        } else {
          _citation1 = GetAutoTrimmedField(value, 20);
        }
      } // set
    } // Citation1

    /// <summary>
    /// Field 31 at offset 338, width 20, directly after Citation1.
    /// </summary>
    public string Citation2  {
      get { return _citation2; }
      set {
        if (value.Length > 20)  {
          _citation2 = value.Substring(0, 20);
        } else {
          _citation2 = GetAutoTrimmedField(value, 20);
        }
      } // set
    } // Citation2

    /// <summary>
    /// Field 32, one character at offset 358.
    /// </summary>
    public string OwnerInfoYNS  {
      get { return _ownerInfoYNS; }
      set {
        if (value.Length > 1)  {
          _ownerInfoYNS = value.Substring(0, 1);
        } else {
          _ownerInfoYNS = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // OwnerInfoYNS

    /// <summary>
    /// Field 33 at offset 359, width 3, held as text like every other field.
    /// </summary>
    public string InjuryStringLen  {
      get { return _injuryStringLen; }
      set {
        if (value.Length > 3)  {
          _injuryStringLen = value.Substring(0, 3);
        } else {
          _injuryStringLen = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // InjuryStringLen

    /// <summary>
    /// Field 34 at offset 362, width 2.
    /// </summary>
    public string DispatchCarNum  {
      get { return _dispatchCarNum; }
      set {
        if (value.Length > 2)  {
          _dispatchCarNum = value.Substring(0, 2);
        } else {
          _dispatchCarNum = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // DispatchCarNum

    /// <summary>
    /// Field 35 at offset 364, width 3.
    /// </summary>
    public string Eyes  {
      get { return _eyes; }
      set {
        if (value.Length > 3)  {
          _eyes = value.Substring(0, 3);
        } else {
          _eyes = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // Eyes

    /// <summary>
    /// Field 36 at offset 367, width 2.
    /// </summary>
    public string StreetPreDir  {
      get { return _streetPreDir; }
      set {
        if (value.Length > 2)  {
          _streetPreDir = value.Substring(0, 2);
        } else {
          _streetPreDir = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // StreetPreDir

    /// <summary>
    /// Field 37 at offset 369, width 2.
    /// </summary>
    public string StreetPostDir  {
      get { return _streetPostDir; }
      set {
        if (value.Length > 2)  {
          _streetPostDir = value.Substring(0, 2);
        } else {
          _streetPostDir = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // StreetPostDir

    /// <summary>
    /// Field 38 at offset 371, width 7. It is passed through like the data fields, so whatever the
    /// source record holds there is kept across a round trip.
    /// </summary>
    public string FixedFiller  {
      get { return _fixedFiller; }
      set {
        if (value.Length > 7)  {
          _fixedFiller = value.Substring(0, 7);
        } else {
          _fixedFiller = GetAutoTrimmedField(value, 7);
        }
      } // set
    } // FixedFiller

    /// <summary>
    /// Field 39 at offset 378, width 8.
    /// </summary>
    public string DeceasedDate  {
      get { return _deceasedDate; }
      set {
        if (value.Length > 8)  {
          _deceasedDate = value.Substring(0, 8);
        } else {
          _deceasedDate = GetAutoTrimmedField(value, 8);
        }
      } // set
    } // DeceasedDate

    /// <summary>
    /// Field 40 at offset 386, width 4; '12:30' has 5 characters and is cut to '12:3'.
    /// </summary>
    public string EMSnotifiedTime  {
      get { return _eMSnotifiedTime; }
      set {
        if (value.Length > 4)  {
          _eMSnotifiedTime = value.Substring(0, 4);
        } else {
          _eMSnotifiedTime = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // EMSnotifiedTime

    /// <summary>
    /// Field 41 at offset 390, width 4.
    /// </summary>
    public string EMSarrivedTime  {
      get { return _eMSarrivedTime; }
      set {
        if (value.Length > 4)  {
          _eMSarrivedTime = value.Substring(0, 4);
        } else {
          _eMSarrivedTime = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // EMSarrivedTime

    /// <summary>
    /// Field 42 at offset 394, width 4.
    /// </summary>
    public string EMShospitalTime  {
      get { return _eMShospitalTime; }
      set {
        if (value.Length > 4)  {
          _eMShospitalTime = value.Substring(0, 4);
        } else {
          _eMShospitalTime = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // EMShospitalTime

    /// <summary>
    /// Field 43 at offset 398, width 2.
    /// </summary>
    public string SeatingPosition  {
      get { return _seatingPosition; }
      set {
        if (value.Length > 2)  {
          _seatingPosition = value.Substring(0, 2);
        } else {
          _seatingPosition = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // SeatingPosition

    /// <summary>
    /// Field 44 at offset 400, width 2.
    /// </summary>
    public string OccupantProtection  {
      get { return _occupantProtection; }
      set {
        if (value.Length > 2)  {
          _occupantProtection = value.Substring(0, 2);
        } else {
          _occupantProtection = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // OccupantProtection

    /// <summary>
    /// Field 45, one character at offset 402; fields 45 to 51 are seven consecutive one-character
    /// slots.
    /// </summary>
    public string AirBagDeployed  {
      get { return _airBagDeployed; }
      set {
        if (value.Length > 1)  {
          _airBagDeployed = value.Substring(0, 1);
        } else {
          _airBagDeployed = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // AirBagDeployed

    /// <summary>
    /// Field 46, one character at offset 403.
    /// </summary>
    public string Ejection  {
      get { return _ejection; }
      set {
        if (value.Length > 1)  {
          _ejection = value.Substring(0, 1);
        } else {
          _ejection = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // Ejection

    /// <summary>
    /// Field 47, one character at offset 404.
    /// </summary>
    public string TrappedExtrication  {
      get { return _trappedExtrication; }
      set {
        if (value.Length > 1)  {
          _trappedExtrication = value.Substring(0, 1);
        } else {
          _trappedExtrication = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // TrappedExtrication

    /// <summary>
    /// Field 48, one character at offset 405.
    /// </summary>
    public string InjuryClassification  {
      get { return _injuryClassification; }
      set {
        if (value.Length > 1)  {
          _injuryClassification = value.Substring(0, 1);
        } else {
          _injuryClassification = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // InjuryClassification

    /// <summary>
    /// Field 49, one character at offset 406. tFieldName and tFieldByName use the same spelling, so
    /// any rename must change all three places together.
    /// </summary>
    public string InjuredTrasportation  {
      get { return _injuredTrasportation; }
      set {
        if (value.Length > 1)  {
          _injuredTrasportation = value.Substring(0, 1);
        } else {
          _injuredTrasportation = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // InjuredTrasportation

    /// <summary>
    /// Field 50, one character at offset 407.
    /// </summary>
    public string AlcoholorDrug  {
      get { return _alcoholorDrug; }
      set {
        if (value.Length > 1)  {
          _alcoholorDrug = value.Substring(0, 1);
        } else {
          _alcoholorDrug = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // AlcoholorDrug

    /// <summary>
    /// Field 51, one character at offset 408.
    /// </summary>
    public string PedestrianHeading  {
      get { return _pedestrianHeading; }
      set {
        if (value.Length > 1)  {
          _pedestrianHeading = value.Substring(0, 1);
        } else {
          _pedestrianHeading = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // PedestrianHeading

    /// <summary>
    /// Field 52 at offset 409, width 2.
    /// </summary>
    public string PedestrianAction  {
      get { return _pedestrianAction; }
      set {
        if (value.Length > 2)  {
          _pedestrianAction = value.Substring(0, 2);
        } else {
          _pedestrianAction = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // PedestrianAction

    /// <summary>
    /// Field 53, one character at offset 411.
    /// </summary>
    public string BACtest  {
      get { return _bACtest; }
      set {
        if (value.Length > 1)  {
          _bACtest = value.Substring(0, 1);
        } else {
          _bACtest = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // BACtest

    /// <summary>
    /// Field 54 at offset 412, width 2.
    /// </summary>
    public string EjectionPath  {
      get { return _ejectionPath; }
      set {
        if (value.Length > 2)  {
          _ejectionPath = value.Substring(0, 2);
        } else {
          _ejectionPath = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // EjectionPath

    /// <summary>
    /// Field 55 at offset 414, width 2.
    /// </summary>
    public string MethodOfAlcohol  {
      get { return _methodOfAlcohol; }
      set {
        if (value.Length > 2)  {
          _methodOfAlcohol = value.Substring(0, 2);
        } else {
          _methodOfAlcohol = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // MethodOfAlcohol

    /// <summary>
    /// Field 56 at offset 416, width 2.
    /// </summary>
    public string RoadwaySurfaceType  {
      get { return _roadwaySurfaceType; }
      set {
        if (value.Length > 2)  {
          _roadwaySurfaceType = value.Substring(0, 2);
        } else {
          _roadwaySurfaceType = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // RoadwaySurfaceType

    /// <summary>
    /// Field 57 at offset 418, width 2.
    /// </summary>
    public string DriverLicStatus  {
      get { return _driverLicStatus; }
      set {
        if (value.Length > 2)  {
          _driverLicStatus = value.Substring(0, 2);
        } else {
          _driverLicStatus = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // DriverLicStatus

    /// <summary>
    /// Field 58 at offset 420, width 2.
    /// </summary>
    public string RestrictionCompliance  {
      get { return _restrictionCompliance; }
      set {
        if (value.Length > 2)  {
          _restrictionCompliance = value.Substring(0, 2);
        } else {
          _restrictionCompliance = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // RestrictionCompliance

    /// <summary>
    /// Field 59 at offset 422, width 4; '2' is stored as '2' with 3 trailing spaces when not
    /// trimming.
    /// </summary>
    public string Year  {
      get { return _year; }
      set {
        if (value.Length > 4)  {
          _year = value.Substring(0, 4);
        } else {
          _year = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // Year

    /// <summary>
    /// Field 60 at offset 426, width 4.
    /// </summary>
    public string Make  {
      get { return _make; }
      set {
        if (value.Length > 4)  {
          _make = value.Substring(0, 4);
        } else {
          _make = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // Make

    /// <summary>
    /// Field 61 at offset 430, width 2.
    /// </summary>
    public string Style  {
      get { return _style; }
      set {
        if (value.Length > 2)  {
          _style = value.Substring(0, 2);
        } else {
          _style = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // Style

    /// <summary>
    /// Field 62 at offset 432, width 30.
    /// </summary>
    public string Model  {
      get { return _model; }
      set {
        if (value.Length > 30)  {
          _model = value.Substring(0, 30);
        } else {
          _model = GetAutoTrimmedField(value, 30);
        }
      } // set
    } // Model

    /// <summary>
    /// Field 63 at offset 462, width 3.
    /// </summary>
    public string Color1  {
      get { return _color1; }
      set {
        if (value.Length > 3)  {
          _color1 = value.Substring(0, 3);
        } else {
          _color1 = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // Color1

    /// <summary>
    /// Field 64 at offset 465, width 3.
    /// </summary>
    public string Color2  {
      get { return _color2; }
      set {
        if (value.Length > 3)  {
          _color2 = value.Substring(0, 3);
        } else {
          _color2 = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // Color2

    /// <summary>
    /// Field 65 at offset 468, width 17. The length is only capped, so a shorter value is padded
    /// rather than rejected.
    /// </summary>
    public string VIN  {
      get { return _vIN; }
      set {
        if (value.Length > 17)  {
          _vIN = value.Substring(0, 17);
        } else {
          _vIN = GetAutoTrimmedField(value, 17);
        }
      } // set
    } // VIN

    /// <summary>
    /// Field 66 at offset 485, width 2.
    /// </summary>
    public string RegState  {
      get { return _regState; }
      set {
        if (value.Length > 2)  {
          _regState = value.Substring(0, 2);
        } else {
          _regState = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // RegState

    /// <summary>
    /// Field 67 at offset 487, width 12.
    /// </summary>
    public string RegNum  {
      get { return _regNum; }
      set {
        if (value.Length > 12)  {
          _regNum = value.Substring(0, 12);
        } else {
          _regNum = GetAutoTrimmedField(value, 12);
        }
      } // set
    } // RegNum

    /// <summary>
    /// Field 68 at offset 499, width 10.
    /// </summary>
    public string PlateType  {
      get { return _plateType; }
      set {
        if (value.Length > 10)  {
          _plateType = value.Substring(0, 10);
        } else {
          _plateType = GetAutoTrimmedField(value, 10);
        }
      } // set
    } // PlateType

    /// <summary>
    /// Field 69 at offset 509, width 8.
    /// </summary>
    public string RegExpDate  {
      get { return _regExpDate; }
      set {
        if (value.Length > 8)  {
          _regExpDate = value.Substring(0, 8);
        } else {
          _regExpDate = GetAutoTrimmedField(value, 8);
        }
      } // set
    } // RegExpDate

    /// <summary>
    /// Field 70 at offset 517, width 5, followed by its 30-character description.
    /// </summary>
    public string TowedToCode  {
      get { return _towedToCode; }
      set {
        if (value.Length > 5)  {
          _towedToCode = value.Substring(0, 5);
        } else {
          _towedToCode = GetAutoTrimmedField(value, 5);
        }
      } // set
    } // TowedToCode

    /// <summary>
    /// Field 71 at offset 522, width 30.
    /// </summary>
    public string TowedToDesc  {
      get { return _towedToDesc; }
      set {
        if (value.Length > 30)  {
          _towedToDesc = value.Substring(0, 30);
        } else {
          _towedToDesc = GetAutoTrimmedField(value, 30);
        }
      } // set
    } // TowedToDesc

    /// <summary>
    /// Field 72 at offset 552, width 5.
    /// </summary>
    public string TowedByCode  {
      get { return _towedByCode; }
      set {
        if (value.Length > 5)  {
          _towedByCode = value.Substring(0, 5);
        } else {
          _towedByCode = GetAutoTrimmedField(value, 5);
        }
      } // set
    } // TowedByCode

    /// <summary>
    /// Field 73 at offset 557, width 30.
    /// </summary>
    public string TowedByDesc  {
      get { return _towedByDesc; }
      set {
        if (value.Length > 30)  {
          _towedByDesc = value.Substring(0, 30);
        } else {
          _towedByDesc = GetAutoTrimmedField(value, 30);
        }
      } // set
    } // TowedByDesc

    /// <summary>
    /// Field 74 at offset 587, width 60, the widest field before Filler.
    /// </summary>
    public string PropertyDamAge  {
      get { return _propertyDamAge; }
      set {
        if (value.Length > 60)  {
          _propertyDamAge = value.Substring(0, 60);
        } else {
          _propertyDamAge = GetAutoTrimmedField(value, 60);
        }
      } // set
    } // PropertyDamAge

    /// <summary>
    /// Field 75 at offset 647, width 48, a single slot where the person fields use separate name
    /// parts.
    /// </summary>
    public string OwnerName  {
      get { return _ownerName; }
      set {
        if (value.Length > 48)  {
          _ownerName = value.Substring(0, 48);
        } else {
          _ownerName = GetAutoTrimmedField(value, 48);
        }
      } // set
    } // OwnerName

    /// <summary>
    /// Field 76 at offset 695, width 3; the owner address fields run from here through field 83.
    /// </summary>
    public string OwnerJur  {
      get { return _ownerJur; }
      set {
        if (value.Length > 3)  {
          _ownerJur = value.Substring(0, 3);
        } else {
          _ownerJur = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // OwnerJur

    /// <summary>
    /// Field 77 at offset 698, width 25.
    /// </summary>
    public string OwnerCity  {
      get { return _ownerCity; }
      set {
        if (value.Length > 25)  {
          _ownerCity = value.Substring(0, 25);
        } else {
          _ownerCity = GetAutoTrimmedField(value, 25);
        }
      } // set
    } // OwnerCity

    /// <summary>
    /// Field 78 at offset 723, width 2.
    /// </summary>
    public string OwnerState  {
      get { return _ownerState; }
      set {
        if (value.Length > 2)  {
          _ownerState = value.Substring(0, 2);
        } else {
          _ownerState = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // OwnerState

    /// <summary>
    /// Field 79 at offset 725, width 10.
    /// </summary>
    public string OwnerZip  {
      get { return _ownerZip; }
      set {
        if (value.Length > 10)  {
          _ownerZip = value.Substring(0, 10);
        } else {
          _ownerZip = GetAutoTrimmedField(value, 10);
        }
      } // set
    } // OwnerZip

    /// <summary>
    /// Field 80 at offset 735, width 6.
    /// </summary>
    public string OwnerStreetNum  {
      get { return _ownerStreetNum; }
      set {
        if (value.Length > 6)  {
          _ownerStreetNum = value.Substring(0, 6);
        } else {
          _ownerStreetNum = GetAutoTrimmedField(value, 6);
        }
      } // set
    } // OwnerStreetNum

    /// <summary>
    /// Field 81 at offset 741, width 25.
    /// </summary>
    public string OwnerStreetName  {
      get { return _ownerStreetName; }
      set {
        if (value.Length > 25)  {
          _ownerStreetName = value.Substring(0, 25);
        } else {
          _ownerStreetName = GetAutoTrimmedField(value, 25);
        }
      } // set
    } // OwnerStreetName

    /// <summary>
    /// Field 82 at offset 766, width 4.
    /// </summary>
    public string OwnerStreetSuf  {
      get { return _ownerStreetSuf; }
      set {
        if (value.Length > 4)  {
          _ownerStreetSuf = value.Substring(0, 4);
        } else {
          _ownerStreetSuf = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // OwnerStreetSuf

    /// <summary>
    /// Field 83 at offset 770, width 5; callers of tFieldByName must pass the name with exactly
    /// this spelling.
    /// </summary>
    public string OwenrStreetApt  {
      get { return _owenrStreetApt; }
      set {
        if (value.Length > 5)  {
          _owenrStreetApt = value.Substring(0, 5);
        } else {
          _owenrStreetApt = GetAutoTrimmedField(value, 5);
        }
      } // set
    } // OwenrStreetApt

    /// <summary>
    /// Field 84 at offset 775, width 2.
    /// </summary>
    public string VehicleBodyStyle  {
      get { return _vehicleBodyStyle; }
      set {
        if (value.Length > 2)  {
          _vehicleBodyStyle = value.Substring(0, 2);
        } else {
          _vehicleBodyStyle = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // VehicleBodyStyle

    /// <summary>
    /// Field 85 at offset 777, width 2.
    /// </summary>
    public string TrailerStyle  {
      get { return _trailerStyle; }
      set {
        if (value.Length > 2)  {
          _trailerStyle = value.Substring(0, 2);
        } else {
          _trailerStyle = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // TrailerStyle

    /// <summary>
    /// Field 86 at offset 779, width 2.
    /// </summary>
    public string VehicleIntent  {
      get { return _vehicleIntent; }
      set {
        if (value.Length > 2)  {
          _vehicleIntent = value.Substring(0, 2);
        } else {
          _vehicleIntent = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // VehicleIntent

    /// <summary>
    /// Field 87, one character at offset 781.
    /// </summary>
    public string VehicleHeading  {
      get { return _vehicleHeading; }
      set {
        if (value.Length > 1)  {
          _vehicleHeading = value.Substring(0, 1);
        } else {
          _vehicleHeading = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // VehicleHeading

    /// <summary>
    /// Field 88 at offset 782, width 2; the five ContributingCirc slots run back to back through
    /// offset 791.
    /// </summary>
    public string ContributingCirc1  {
      get { return _contributingCirc1; }
      set {
        if (value.Length > 2)  {
          _contributingCirc1 = value.Substring(0, 2);
        } else {
          _contributingCirc1 = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // ContributingCirc1

    /// <summary>
    /// Field 89 at offset 784, width 2.
    /// </summary>
    public string ContributingCirc2  {
      get { return _contributingCirc2; }
      set {
        if (value.Length > 2)  {
          _contributingCirc2 = value.Substring(0, 2);
        } else {
          _contributingCirc2 = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // ContributingCirc2

    /// <summary>
    /// Field 90 at offset 786, width 2.
    /// </summary>
    public string ContributingCirc3  {
      get { return _contributingCirc3; }
      set {
        if (value.Length > 2)  {
          _contributingCirc3 = value.Substring(0, 2);
        } else {
          _contributingCirc3 = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // ContributingCirc3

    /// <summary>
    /// Field 91 at offset 788, width 2.
    /// </summary>
    public string ContributingCirc4  {
      get { return _contributingCirc4; }
      set {
        if (value.Length > 2)  {
          _contributingCirc4 = value.Substring(0, 2);
        } else {
          _contributingCirc4 = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // ContributingCirc4

    /// <summary>
    /// Field 92 at offset 790, width 2.
    /// </summary>
    public string ContributingCirc5  {
      get { return _contributingCirc5; }
      set {
        if (value.Length > 2)  {
          _contributingCirc5 = value.Substring(0, 2);
        } else {
          _contributingCirc5 = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // ContributingCirc5

    /// <summary>
    /// Field 93 at offset 792, width 2.
    /// </summary>
    public string FirstHarmful  {
      get { return _firstHarmful; }
      set {
        if (value.Length > 2)  {
          _firstHarmful = value.Substring(0, 2);
        } else {
          _firstHarmful = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // FirstHarmful

    /// <summary>
    /// Field 94 at offset 794, width 2.
    /// </summary>
    public string MostHarmful  {
      get { return _mostHarmful; }
      set {
        if (value.Length > 2)  {
          _mostHarmful = value.Substring(0, 2);
        } else {
          _mostHarmful = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // MostHarmful

    /// <summary>
    /// Field 95, one character at offset 796.
    /// </summary>
    public string NoDamAge  {
      get { return _noDamAge; }
      set {
        if (value.Length > 1)  {
          _noDamAge = value.Substring(0, 1);
        } else {
          _noDamAge = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // NoDamAge

    /// <summary>
    /// Field 96, one character at offset 797.
    /// </summary>
    public string UndercarriAge  {
      get { return _undercarriAge; }
      set {
        if (value.Length > 1)  {
          _undercarriAge = value.Substring(0, 1);
        } else {
          _undercarriAge = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // UndercarriAge

    /// <summary>
    /// Field 97, one character at offset 798; it holds text, not a number.
    /// </summary>
    public string Over1000  {
      get { return _over1000; }
      set {
        if (value.Length > 1)  {
          _over1000 = value.Substring(0, 1);
        } else {
          _over1000 = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // Over1000

    /// <summary>
    /// Field 98, one character at offset 799.
    /// </summary>
    public string VehicleDamAgeSeverity  {
      get { return _vehicleDamAgeSeverity; }
      set {
        if (value.Length > 1)  {
          _vehicleDamAgeSeverity = value.Substring(0, 1);
        } else {
          _vehicleDamAgeSeverity = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // VehicleDamAgeSeverity

    /// <summary>
    /// Field 99 at offset 800, width 3.
    /// </summary>
    public string FirstPointOfImpact  {
      get { return _firstPointOfImpact; }
      set {
        if (value.Length > 3)  {
          _firstPointOfImpact = value.Substring(0, 3);
        } else {
          _firstPointOfImpact = GetAutoTrimmedField(value, 3);
        }
      } // set
    } // FirstPointOfImpact

    /// <summary>
    /// Field 100, one character at offset 803.
    /// </summary>
    public string TowedDueToDamAge  {
      get { return _towedDueToDamAge; }
      set {
        if (value.Length > 1)  {
          _towedDueToDamAge = value.Substring(0, 1);
        } else {
          _towedDueToDamAge = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // TowedDueToDamAge

    /// <summary>
    /// Field 101 at offset 804, width 4; '55' is stored left-aligned as '55' plus 2 spaces.
    /// </summary>
    public string EstSpeed  {
      get { return _estSpeed; }
      set {
        if (value.Length > 4)  {
          _estSpeed = value.Substring(0, 4);
        } else {
          _estSpeed = GetAutoTrimmedField(value, 4);
        }
      } // set
    } // EstSpeed

    /// <summary>
    /// Field 102 at offset 808, width 6.
    /// </summary>
    public string Violation1  {
      get { return _violation1; }
      set {
        if (value.Length > 6)  {
          _violation1 = value.Substring(0, 6);
        } else {
          _violation1 = GetAutoTrimmedField(value, 6);
        }
      } // set
    } // Violation1

    /// <summary>
    /// Field 103 at offset 814, width 6.
    /// </summary>
    public string Violation2  {
      get { return _violation2; }
      set {
        if (value.Length > 6)  {
          _violation2 = value.Substring(0, 6);
        } else {
          _violation2 = GetAutoTrimmedField(value, 6);
        }
      } // set
    } // Violation2

    /// <summary>
    /// Field 104, one character at offset 820.
    /// </summary>
    public string Commercial  {
      get { return _commercial; }
      set {
        if (value.Length > 1)  {
          _commercial = value.Substring(0, 1);
        } else {
          _commercial = GetAutoTrimmedField(value, 1);
        }
      } // set
    } // Commercial

    /// <summary>
    /// Field 105 at offset 821, width 2.
    /// </summary>
    public string OwnerStreetPreDir  {
      get { return _ownerStreetPreDir; }
      set {
        if (value.Length > 2)  {
          _ownerStreetPreDir = value.Substring(0, 2);
        } else {
          _ownerStreetPreDir = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // OwnerStreetPreDir

    /// <summary>
    /// Field 106 at offset 823, width 2, the last short field before Filler.
    /// </summary>
    public string OwnerStreetPostDir  {
      get { return _ownerStreetPostDir; }
      set {
        if (value.Length > 2)  {
          _ownerStreetPostDir = value.Substring(0, 2);
        } else {
          _ownerStreetPostDir = GetAutoTrimmedField(value, 2);
        }
      } // set
    } // OwnerStreetPostDir

    /// <summary>
    /// Field 107 at offset 825, width 543, closing the fixed area at 1368. With trimming off, an
    /// empty value becomes 543 spaces.
    /// </summary>
    public string Filler  {
      get { return _filler; }
      set {
        if (value.Length > 543)  {
          _filler = value.Substring(0, 543);
        } else {
          _filler = GetAutoTrimmedField(value, 543);
        }
      } // set
    } // Filler

    /// <summary>
    /// Field 108 at offset 1368, with no cap: the value is stored as given, neither trimmed nor
    /// padded, and a null is kept rather than rejected.
    /// </summary>
    public string VarPortion  {
      get { return _varPortion; }
      set {
        _varPortion = value;
      } // set
    } // VarPortion

    #endregion

    #region Routines

    /// <summary>
    /// Maps an index to its property name, and indexes outside 0 to 108 give an empty string.
    /// tRecBuffer compares these names with 'VarPortion' to choose the unbounded slice. If that
    /// entry were renamed, the tail would be padded and sliced by its table width like a fixed
    /// field.
    /// </summary>
    public string tFieldName(short fieldNumber) {
      switch (fieldNumber) {
        case 0:    return "AccidentNum";
        case 1:    return "PersonNum";
        case 2:    return "OwnerRecord";
        case 3:    return "AccidentDate";
        case 4:    return "InvolvedType";
        case 5:    return "VehNum";
        case 6:    return "LastName";
        case 7:    return "FirstName";
        case 8:    return "MiddleName";
        case 9:    return "NameQual";
        case 10:    return "StreetNum";
        case 11:    return "StreetName";
        case 12:    return "StreetSuf";
        case 13:    return "StreetApt";
        case 14:    return "Jur";
        case 15:    return "City";
        case 16:    return "State";
        case 17:    return "Zip";
        case 18:    return "SSN";
        case 19:    return "DOB";
        case 20:    return "Age";
        case 21:    return "Sex";
        case 22:    return "InjuredYNFatal";
        case 23:    return "HomeTel";
        case 24:    return "WorkTel";
        case 25:    return "LicenseState";
        case 26:    return "LicenseNum";
        case 27:    return "Class";
        case 28:    return "InsuranceCo";
        case 29:    return "PolicyNum";
        case 30:    return "Citation1";
        case 31:    return "Citation2";
        case 32:    return "OwnerInfoYNS";
        case 33:    return "InjuryStringLen";
        case 34:    return "DispatchCarNum";
        case 35:    return "Eyes";
        case 36:    return "StreetPreDir";
        case 37:    return "StreetPostDir";
        case 38:    return "FixedFiller";
        case 39:    return "DeceasedDate";
        case 40:    return "EMSnotifiedTime";
        case 41:    return "EMSarrivedTime";
        case 42:    return "EMShospitalTime";
        case 43:    return "SeatingPosition";
        case 44:    return "OccupantProtection";
        case 45:    return "AirBagDeployed";
        case 46:    return "Ejection";
        case 47:    return "TrappedExtrication";
        case 48:    return "InjuryClassification";
        case 49:    return "InjuredTrasportation";
        case 50:    return "AlcoholorDrug";
        case 51:    return "PedestrianHeading";
        case 52:    return "PedestrianAction";
        case 53:    return "BACtest";
        case 54:    return "EjectionPath";
        case 55:    return "MethodOfAlcohol";
        case 56:    return "RoadwaySurfaceType";
        case 57:    return "DriverLicStatus";
        case 58:    return "RestrictionCompliance";
        case 59:    return "Year";
        case 60:    return "Make";
        case 61:    return "Style";
        case 62:    return "Model";
        case 63:    return "Color1";
        case 64:    return "Color2";
        case 65:    return "VIN";
        case 66:    return "RegState";
        case 67:    return "RegNum";
        case 68:    return "PlateType";
        case 69:    return "RegExpDate";
        case 70:    return "TowedToCode";
        case 71:    return "TowedToDesc";
        case 72:    return "TowedByCode";
        case 73:    return "TowedByDesc";
        case 74:    return "PropertyDamAge";
        case 75:    return "OwnerName";
        case 76:    return "OwnerJur";
        case 77:    return "OwnerCity";
        case 78:    return "OwnerState";
        case 79:    return "OwnerZip";
        case 80:    return "OwnerStreetNum";
        case 81:    return "OwnerStreetName";
        case 82:    return "OwnerStreetSuf";
        case 83:    return "OwenrStreetApt";
        case 84:    return "VehicleBodyStyle";
        case 85:    return "TrailerStyle";
        case 86:    return "VehicleIntent";
        case 87:    return "VehicleHeading";
        case 88:    return "ContributingCirc1";
        case 89:    return "ContributingCirc2";
        case 90:    return "ContributingCirc3";
        case 91:    return "ContributingCirc4";
        case 92:    return "ContributingCirc5";
        case 93:    return "FirstHarmful";
        case 94:    return "MostHarmful";
        case 95:    return "NoDamAge";
        case 96:    return "UndercarriAge";
        case 97:    return "Over1000";
        case 98:    return "VehicleDamAgeSeverity";
        case 99:    return "FirstPointOfImpact";
        case 100:    return "TowedDueToDamAge";
        case 101:    return "EstSpeed";
        case 102:    return "Violation1";
        case 103:    return "Violation2";
        case 104:    return "Commercial";
        case 105:    return "OwnerStreetPreDir";
        case 106:    return "OwnerStreetPostDir";
        case 107:    return "Filler";
        case 108:    return "VarPortion";
        // Unknown indexes, negative ones included, land here.
        default:  return string.Empty;
      }
    }

    /// <summary>
    /// Inverse of tFieldName, using case-sensitive ordinal string comparison, so 'lastname' returns
    /// -1 rather than 6. The checks run top to bottom, so names near the end cost more comparisons.
    /// </summary>
    public short tFieldByName(string fieldName)  { 
      if (fieldName == "AccidentNum")  return 0;
      else if (fieldName == "PersonNum")  return 1;
      else if (fieldName == "OwnerRecord")  return 2;
      else if (fieldName == "AccidentDate")  return 3;
      else if (fieldName == "InvolvedType")  return 4;
      else if (fieldName == "VehNum")  return 5;
      else if (fieldName == "LastName")  return 6;
      else if (fieldName == "FirstName")  return 7;
      else if (fieldName == "MiddleName")  return 8;
      else if (fieldName == "NameQual")  return 9;
      else if (fieldName == "StreetNum")  return 10;
      else if (fieldName == "StreetName")  return 11;
      else if (fieldName == "StreetSuf")  return 12;
      else if (fieldName == "StreetApt")  return 13;
      else if (fieldName == "Jur")  return 14;
      else if (fieldName == "City")  return 15;
      else if (fieldName == "State")  return 16;
      else if (fieldName == "Zip")  return 17;
      else if (fieldName == "SSN")  return 18;
      else if (fieldName == "DOB")  return 19;
      else if (fieldName == "Age")  return 20;
      else if (fieldName == "Sex")  return 21;
      else if (fieldName == "InjuredYNFatal")  return 22;
      else if (fieldName == "HomeTel")  return 23;
      else if (fieldName == "WorkTel")  return 24;
      else if (fieldName == "LicenseState")  return 25;
      else if (fieldName == "LicenseNum")  return 26;
      else if (fieldName == "Class")  return 27;
      else if (fieldName == "InsuranceCo")  return 28;
      else if (fieldName == "PolicyNum")  return 29;
      else if (fieldName == "Citation1")  return 30;
      else if (fieldName == "Citation2")  return 31;
      else if (fieldName == "OwnerInfoYNS")  return 32;
      else if (fieldName == "InjuryStringLen")  return 33;
      else if (fieldName == "DispatchCarNum")  return 34;
      else if (fieldName == "Eyes")  return 35;
      else if (fieldName == "StreetPreDir")  return 36;
      else if (fieldName == "StreetPostDir")  return 37;
      else if (fieldName == "FixedFiller")  return 38;
      else if (fieldName == "DeceasedDate")  return 39;
      else if (fieldName == "EMSnotifiedTime")  return 40;
      else if (fieldName == "EMSarrivedTime")  return 41;
      else if (fieldName == "EMShospitalTime")  return 42;
      else if (fieldName == "SeatingPosition")  return 43;
      else if (fieldName == "OccupantProtection")  return 44;
      else if (fieldName == "AirBagDeployed")  return 45;
      else if (fieldName == "Ejection")  return 46;
      else if (fieldName == "TrappedExtrication")  return 47;
      else if (fieldName == "InjuryClassification")  return 48;
      else if (fieldName == "InjuredTrasportation")  return 49;
      else if (fieldName == "AlcoholorDrug")  return 50;
      else if (fieldName == "PedestrianHeading")  return 51;
      else if (fieldName == "PedestrianAction")  return 52;
      else if (fieldName == "BACtest")  return 53;
      else if (fieldName == "EjectionPath")  return 54;
      else if (fieldName == "MethodOfAlcohol")  return 55;
      else if (fieldName == "RoadwaySurfaceType")  return 56;
      else if (fieldName == "DriverLicStatus")  return 57;
      else if (fieldName == "RestrictionCompliance")  return 58;
      else if (fieldName == "Year")  return 59;
      else if (fieldName == "Make")  return 60;
      else if (fieldName == "Style")  return 61;
      else if (fieldName == "Model")  return 62;
      else if (fieldName == "Color1")  return 63;
      else if (fieldName == "Color2")  return 64;
      else if (fieldName == "VIN")  return 65;
      else if (fieldName == "RegState")  return 66;
      else if (fieldName == "RegNum")  return 67;
      else if (fieldName == "PlateType")  return 68;
      else if (fieldName == "RegExpDate")  return 69;
      else if (fieldName == "TowedToCode")  return 70;
      else if (fieldName == "TowedToDesc")  return 71;
      else if (fieldName == "TowedByCode")  return 72;
      else if (fieldName == "TowedByDesc")  return 73;
      else if (fieldName == "PropertyDamAge")  return 74;
      else if (fieldName == "OwnerName")  return 75;
      else if (fieldName == "OwnerJur")  return 76;
      else if (fieldName == "OwnerCity")  return 77;
      else if (fieldName == "OwnerState")  return 78;
      else if (fieldName == "OwnerZip")  return 79;
      else if (fieldName == "OwnerStreetNum")  return 80;
      else if (fieldName == "OwnerStreetName")  return 81;
      else if (fieldName == "OwnerStreetSuf")  return 82;
      else if (fieldName == "OwenrStreetApt")  return 83;
      else if (fieldName == "VehicleBodyStyle")  return 84;
      else if (fieldName == "TrailerStyle")  return 85;
      else if (fieldName == "VehicleIntent")  return 86;
      else if (fieldName == "VehicleHeading")  return 87;
      else if (fieldName == "ContributingCirc1")  return 88;
      else if (fieldName == "ContributingCirc2")  return 89;
      else if (fieldName == "ContributingCirc3")  return 90;
      else if (fieldName == "ContributingCirc4")  return 91;
      else if (fieldName == "ContributingCirc5")  return 92;
      else if (fieldName == "FirstHarmful")  return 93;
      else if (fieldName == "MostHarmful")  return 94;
      else if (fieldName == "NoDamAge")  return 95;
      else if (fieldName == "UndercarriAge")  return 96;
      else if (fieldName == "Over1000")  return 97;
      else if (fieldName == "VehicleDamAgeSeverity")  return 98;
      else if (fieldName == "FirstPointOfImpact")  return 99;
      else if (fieldName == "TowedDueToDamAge")  return 100;
      else if (fieldName == "EstSpeed")  return 101;
      else if (fieldName == "Violation1")  return 102;
      else if (fieldName == "Violation2")  return 103;
      else if (fieldName == "Commercial")  return 104;
      else if (fieldName == "OwnerStreetPreDir")  return 105;
      else if (fieldName == "OwnerStreetPostDir")  return 106;
      else if (fieldName == "Filler")  return 107;
      else if (fieldName == "VarPortion")  return 108;
      else return -1;  // invalid field name
    }
    
    /// <summary>
    /// Zero-based offset of each field in the flat record. Each entry is the previous offset plus
    /// the previous width; for example, field 3 starts at 24 = 23 + 1. GetField does not read this
    /// table and instead derives positions by adding widths as it advances, so the two must agree.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber) { 
      switch (fieldNumber) {
        case 0:    return 0;
        case 1:    return 20;
        case 2:    return 23;
        case 3:    return 24;
        case 4:    return 32;
        case 5:    return 33;
        case 6:    return 35;
        case 7:    return 55;
        case 8:    return 69;
        case 9:    return 83;
        case 10:    return 88;
        case 11:    return 94;
        case 12:    return 119;
        case 13:    return 123;
        case 14:    return 128;
        case 15:    return 131;
        case 16:    return 156;
        case 17:    return 158;
        case 18:    return 168;
        case 19:    return 179;
        case 20:    return 187;
        case 21:    return 191;
        case 22:    return 192;
        case 23:    return 193;
        case 24:    return 207;
        case 25:    return 221;
        case 26:    return 223;
        case 27:    return 253;
        case 28:    return 273;
        case 29:    return 298;
        case 30:    return 318;
        case 31:    return 338;
        case 32:    return 358;
        case 33:    return 359;
        case 34:    return 362;
        case 35:    return 364;
        case 36:    return 367;
        case 37:    return 369;
        case 38:    return 371;
        case 39:    return 378;
        case 40:    return 386;
        case 41:    return 390;
        case 42:    return 394;
        case 43:    return 398;
        case 44:    return 400;
        case 45:    return 402;
        case 46:    return 403;
        case 47:    return 404;
        case 48:    return 405;
        case 49:    return 406;
        case 50:    return 407;
        case 51:    return 408;
        case 52:    return 409;
        case 53:    return 411;
        case 54:    return 412;
        case 55:    return 414;
        case 56:    return 416;
        case 57:    return 418;
        case 58:    return 420;
        case 59:    return 422;
        case 60:    return 426;
        case 61:    return 430;
        case 62:    return 432;
        case 63:    return 462;
        case 64:    return 465;
        case 65:    return 468;
        case 66:    return 485;
        case 67:    return 487;
        case 68:    return 499;
        case 69:    return 509;
        case 70:    return 517;
        case 71:    return 522;
        case 72:    return 552;
        case 73:    return 557;
        case 74:    return 587;
        case 75:    return 647;
        case 76:    return 695;
        case 77:    return 698;
        case 78:    return 723;
        case 79:    return 725;
        case 80:    return 735;
        case 81:    return 741;
        case 82:    return 766;
        case 83:    return 770;
        case 84:    return 775;
        case 85:    return 777;
        case 86:    return 779;
        case 87:    return 781;
        case 88:    return 782;
        case 89:    return 784;
        case 90:    return 786;
        case 91:    return 788;
        case 92:    return 790;
        case 93:    return 792;
        case 94:    return 794;
        case 95:    return 796;
        case 96:    return 797;
        case 97:    return 798;
        case 98:    return 799;
        case 99:    return 800;
        case 100:    return 803;
        case 101:    return 804;
        case 102:    return 808;
        case 103:    return 814;
        case 104:    return 820;
        case 105:    return 821;
        case 106:    return 823;
        case 107:    return 825;
        // VarPortion starts right after Filler: 825 + 543 = 1368, matching tFixedRecLen.
        case 108:    return 1368;
        // An unknown index returns 0, the same as field 0, so this result alone cannot reveal a
        // bad index.
        default:     return 0;  // Invalid field number
      }
    }

    /// <summary>
    /// Width of each field. The setters use the same numbers as their caps, and tRecBuffer pads
    /// every field except VarPortion to exactly this width. Unknown indexes give 0.
    /// </summary>
    public short tFieldLength(short fieldNumber) {
      switch (fieldNumber) {
        case 0:    return 20;
        case 1:    return 3;
        case 2:    return 1;
        case 3:    return 8;
        case 4:    return 1;
        case 5:    return 2;
        case 6:    return 20;
        case 7:    return 14;
        case 8:    return 14;
        case 9:    return 5;
        case 10:    return 6;
        case 11:    return 25;
        case 12:    return 4;
        case 13:    return 5;
        case 14:    return 3;
        case 15:    return 25;
        case 16:    return 2;
        case 17:    return 10;
        case 18:    return 11;
        case 19:    return 8;
        case 20:    return 4;
        case 21:    return 1;
        case 22:    return 1;
        case 23:    return 14;
        case 24:    return 14;
        case 25:    return 2;
        case 26:    return 30;
        case 27:    return 20;
        case 28:    return 25;
        case 29:    return 20;
        case 30:    return 20;
        case 31:    return 20;
        case 32:    return 1;
        case 33:    return 3;
        case 34:    return 2;
        case 35:    return 3;
        case 36:    return 2;
        case 37:    return 2;
        case 38:    return 7;
        case 39:    return 8;
        case 40:    return 4;
        case 41:    return 4;
        case 42:    return 4;
        case 43:    return 2;
        case 44:    return 2;
        case 45:    return 1;
        case 46:    return 1;
        case 47:    return 1;
        case 48:    return 1;
        case 49:    return 1;
        case 50:    return 1;
        case 51:    return 1;
        case 52:    return 2;
        case 53:    return 1;
        case 54:    return 2;
        case 55:    return 2;
        case 56:    return 2;
        case 57:    return 2;
        case 58:    return 2;
        case 59:    return 4;
        case 60:    return 4;
        case 61:    return 2;
        case 62:    return 30;
        case 63:    return 3;
        case 64:    return 3;
        case 65:    return 17;
        case 66:    return 2;
        case 67:    return 12;
        case 68:    return 10;
        case 69:    return 8;
        case 70:    return 5;
        case 71:    return 30;
        case 72:    return 5;
        case 73:    return 30;
        case 74:    return 60;
        case 75:    return 48;
        case 76:    return 3;
        case 77:    return 25;
        case 78:    return 2;
        case 79:    return 10;
        case 80:    return 6;
        case 81:    return 25;
        case 82:    return 4;
        case 83:    return 5;
        case 84:    return 2;
        case 85:    return 2;
        case 86:    return 2;
        case 87:    return 1;
        case 88:    return 2;
        case 89:    return 2;
        case 90:    return 2;
        case 91:    return 2;
        case 92:    return 2;
        case 93:    return 2;
        case 94:    return 2;
        case 95:    return 1;
        case 96:    return 1;
        case 97:    return 1;
        case 98:    return 1;
        case 99:    return 3;
        case 100:    return 1;
        case 101:    return 4;
        case 102:    return 6;
        case 103:    return 6;
        case 104:    return 1;
        case 105:    return 2;
        case 106:    return 2;
        case 107:    return 543;
        // tRecBuffer never pads or slices VarPortion by this value; it appends that field whole
        // and reads it to the end of the string.
        case 108:    return 15016;
        default:    return 0;
      }
    }

    /// <summary>
    /// Index-based read of the stored value, already capped and either padded or trimmed, used by
    /// the tRecBuffer getter. Unknown indexes give an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber) {
      switch (fieldNumber) {
        case 0:    return AccidentNum;
        case 1:    return PersonNum;
        case 2:    return OwnerRecord;
        case 3:    return AccidentDate;
        case 4:    return InvolvedType;
        case 5:    return VehNum;
        case 6:    return LastName;
        case 7:    return FirstName;
        case 8:    return MiddleName;
        case 9:    return NameQual;
        case 10:    return StreetNum;
        case 11:    return StreetName;
        case 12:    return StreetSuf;
        case 13:    return StreetApt;
        case 14:    return Jur;
        case 15:    return City;
        case 16:    return State;
        case 17:    return Zip;
        case 18:    return SSN;
        case 19:    return DOB;
        case 20:    return Age;
        case 21:    return Sex;
        case 22:    return InjuredYNFatal;
        case 23:    return HomeTel;
        case 24:    return WorkTel;
        case 25:    return LicenseState;
        case 26:    return LicenseNum;
        case 27:    return Class;
        case 28:    return InsuranceCo;
        case 29:    return PolicyNum;
        case 30:    return Citation1;
        case 31:    return Citation2;
        case 32:    return OwnerInfoYNS;
        case 33:    return InjuryStringLen;
        case 34:    return DispatchCarNum;
        case 35:    return Eyes;
        case 36:    return StreetPreDir;
        case 37:    return StreetPostDir;
        case 38:    return FixedFiller;
        case 39:    return DeceasedDate;
        case 40:    return EMSnotifiedTime;
        case 41:    return EMSarrivedTime;
        case 42:    return EMShospitalTime;
        case 43:    return SeatingPosition;
        case 44:    return OccupantProtection;
        case 45:    return AirBagDeployed;
        case 46:    return Ejection;
        case 47:    return TrappedExtrication;
        case 48:    return InjuryClassification;
        case 49:    return InjuredTrasportation;
        case 50:    return AlcoholorDrug;
        case 51:    return PedestrianHeading;
        case 52:    return PedestrianAction;
        case 53:    return BACtest;
        case 54:    return EjectionPath;
        case 55:    return MethodOfAlcohol;
        case 56:    return RoadwaySurfaceType;
        case 57:    return DriverLicStatus;
        case 58:    return RestrictionCompliance;
        case 59:    return Year;
        case 60:    return Make;
        case 61:    return Style;
        case 62:    return Model;
        case 63:    return Color1;
        case 64:    return Color2;
        case 65:    return VIN;
        case 66:    return RegState;
        case 67:    return RegNum;
        case 68:    return PlateType;
        case 69:    return RegExpDate;
        case 70:    return TowedToCode;
        case 71:    return TowedToDesc;
        case 72:    return TowedByCode;
        case 73:    return TowedByDesc;
        case 74:    return PropertyDamAge;
        case 75:    return OwnerName;
        case 76:    return OwnerJur;
        case 77:    return OwnerCity;
        case 78:    return OwnerState;
        case 79:    return OwnerZip;
        case 80:    return OwnerStreetNum;
        case 81:    return OwnerStreetName;
        case 82:    return OwnerStreetSuf;
        case 83:    return OwenrStreetApt;
        case 84:    return VehicleBodyStyle;
        case 85:    return TrailerStyle;
        case 86:    return VehicleIntent;
        case 87:    return VehicleHeading;
        case 88:    return ContributingCirc1;
        case 89:    return ContributingCirc2;
        case 90:    return ContributingCirc3;
        case 91:    return ContributingCirc4;
        case 92:    return ContributingCirc5;
        case 93:    return FirstHarmful;
        case 94:    return MostHarmful;
        case 95:    return NoDamAge;
        case 96:    return UndercarriAge;
        case 97:    return Over1000;
        case 98:    return VehicleDamAgeSeverity;
        case 99:    return FirstPointOfImpact;
        case 100:    return TowedDueToDamAge;
        case 101:    return EstSpeed;
        case 102:    return Violation1;
        case 103:    return Violation2;
        case 104:    return Commercial;
        case 105:    return OwnerStreetPreDir;
        case 106:    return OwnerStreetPostDir;
        case 107:    return Filler;
        case 108:    return VarPortion;
        default:     return string.Empty;  // Invalid field number
      }
    }

    /// <summary>
    /// Index-based write that goes through the property setter, so capping and the trim mode apply.
    /// An unknown index is ignored, and a null value throws in every setter except VarPortion's,
    /// which stores it.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue) {
      switch (fieldNumber) {
        case 0:
          AccidentNum = fieldValue;
          break;
        case 1:
          PersonNum = fieldValue;
          break;
        case 2:
          OwnerRecord = fieldValue;
          break;
        case 3:
          AccidentDate = fieldValue;
          break;
        case 4:
          InvolvedType = fieldValue;
          break;
        case 5:
          VehNum = fieldValue;
          break;
        case 6:
          LastName = fieldValue;
          break;
        case 7:
          FirstName = fieldValue;
          break;
        case 8:
          MiddleName = fieldValue;
          break;
        case 9:
          NameQual = fieldValue;
          break;
        case 10:
          StreetNum = fieldValue;
          break;
        case 11:
          StreetName = fieldValue;
          break;
        case 12:
          StreetSuf = fieldValue;
          break;
        case 13:
          StreetApt = fieldValue;
          break;
        case 14:
          Jur = fieldValue;
          break;
        case 15:
          City = fieldValue;
          break;
        case 16:
          State = fieldValue;
          break;
        case 17:
          Zip = fieldValue;
          break;
        case 18:
          SSN = fieldValue;
          break;
        case 19:
          DOB = fieldValue;
          break;
        case 20:
          Age = fieldValue;
          break;
        case 21:
          Sex = fieldValue;
          break;
        case 22:
          InjuredYNFatal = fieldValue;
          break;
        case 23:
          HomeTel = fieldValue;
          break;
        case 24:
          WorkTel = fieldValue;
          break;
        case 25:
          LicenseState = fieldValue;
          break;
        case 26:
          LicenseNum = fieldValue;
          break;
        case 27:
          Class = fieldValue;
          break;
        case 28:
          InsuranceCo = fieldValue;
          break;
        case 29:
          PolicyNum = fieldValue;
          break;
        case 30:
          Citation1 = fieldValue;
          break;
        case 31:
          Citation2 = fieldValue;
          break;
        case 32:
          OwnerInfoYNS = fieldValue;
          break;
        case 33:
          InjuryStringLen = fieldValue;
          break;
        case 34:
          DispatchCarNum = fieldValue;
          break;
        case 35:
          Eyes = fieldValue;
          break;
        case 36:
          StreetPreDir = fieldValue;
          break;
        case 37:
          StreetPostDir = fieldValue;
          break;
        case 38:
          FixedFiller = fieldValue;
          break;
        case 39:
          DeceasedDate = fieldValue;
          break;
        case 40:
          EMSnotifiedTime = fieldValue;
          break;
        case 41:
          EMSarrivedTime = fieldValue;
          break;
        case 42:
          EMShospitalTime = fieldValue;
          break;
        case 43:
          SeatingPosition = fieldValue;
          break;
        case 44:
          OccupantProtection = fieldValue;
          break;
        case 45:
          AirBagDeployed = fieldValue;
          break;
        case 46:
          Ejection = fieldValue;
          break;
        case 47:
          TrappedExtrication = fieldValue;
          break;
        case 48:
          InjuryClassification = fieldValue;
          break;
        case 49:
          InjuredTrasportation = fieldValue;
          break;
        case 50:
          AlcoholorDrug = fieldValue;
          break;
        case 51:
          PedestrianHeading = fieldValue;
          break;
        case 52:
          PedestrianAction = fieldValue;
          break;
        case 53:
          BACtest = fieldValue;
          break;
        case 54:
          EjectionPath = fieldValue;
          break;
        case 55:
          MethodOfAlcohol = fieldValue;
          break;
        case 56:
          RoadwaySurfaceType = fieldValue;
          break;
        case 57:
          DriverLicStatus = fieldValue;
          break;
        case 58:
          RestrictionCompliance = fieldValue;
          break;
        case 59:
          Year = fieldValue;
          break;
        case 60:
          Make = fieldValue;
          break;
        case 61:
          Style = fieldValue;
          break;
        case 62:
          Model = fieldValue;
          break;
        case 63:
          Color1 = fieldValue;
          break;
        case 64:
          Color2 = fieldValue;
          break;
        case 65:
          VIN = fieldValue;
          break;
        case 66:
          RegState = fieldValue;
          break;
        case 67:
          RegNum = fieldValue;
          break;
        case 68:
          PlateType = fieldValue;
          break;
        case 69:
          RegExpDate = fieldValue;
          break;
        case 70:
          TowedToCode = fieldValue;
          break;
        case 71:
          TowedToDesc = fieldValue;
          break;
        case 72:
          TowedByCode = fieldValue;
          break;
        case 73:
          TowedByDesc = fieldValue;
          break;
        case 74:
          PropertyDamAge = fieldValue;
          break;
        case 75:
          OwnerName = fieldValue;
          break;
        case 76:
          OwnerJur = fieldValue;
          break;
        case 77:
          OwnerCity = fieldValue;
          break;
        case 78:
          OwnerState = fieldValue;
          break;
        case 79:
          OwnerZip = fieldValue;
          break;
        case 80:
          OwnerStreetNum = fieldValue;
          break;
        case 81:
          OwnerStreetName = fieldValue;
          break;
        case 82:
          OwnerStreetSuf = fieldValue;
          break;
        case 83:
          OwenrStreetApt = fieldValue;
          break;
        case 84:
          VehicleBodyStyle = fieldValue;
          break;
        case 85:
          TrailerStyle = fieldValue;
          break;
        case 86:
          VehicleIntent = fieldValue;
          break;
        case 87:
          VehicleHeading = fieldValue;
          break;
        case 88:
          ContributingCirc1 = fieldValue;
          break;
        case 89:
          ContributingCirc2 = fieldValue;
          break;
        case 90:
          ContributingCirc3 = fieldValue;
          break;
        case 91:
          ContributingCirc4 = fieldValue;
          break;
        case 92:
          ContributingCirc5 = fieldValue;
          break;
        case 93:
          FirstHarmful = fieldValue;
          break;
        case 94:
          MostHarmful = fieldValue;
          break;
        case 95:
          NoDamAge = fieldValue;
          break;
        case 96:
          UndercarriAge = fieldValue;
          break;
        case 97:
          Over1000 = fieldValue;
          break;
        case 98:
          VehicleDamAgeSeverity = fieldValue;
          break;
        case 99:
          FirstPointOfImpact = fieldValue;
          break;
        case 100:
          TowedDueToDamAge = fieldValue;
          break;
        case 101:
          EstSpeed = fieldValue;
          break;
        case 102:
          Violation1 = fieldValue;
          break;
        case 103:
          Violation2 = fieldValue;
          break;
        case 104:
          Commercial = fieldValue;
          break;
        case 105:
          OwnerStreetPreDir = fieldValue;
          break;
        case 106:
          OwnerStreetPostDir = fieldValue;
          break;
        case 107:
          Filler = fieldValue;
          break;
        case 108:
          VarPortion = fieldValue;
          break;
        // Out-of-range indexes, including the 109 reached by tClearRec, change nothing.
        default:  break;  // Invalid field number
      }
    }

    /// <summary>
    /// Sets every field to empty through the setters. With trimming off, each fixed field ends up
    /// as spaces of its own width, and VarPortion as an empty string.
    /// </summary>
    public void tClearRec() {
      // The bound includes tFieldCount itself (109), which falls into the default branch of
      // tSetFieldValue and changes nothing.
      for (short fldnum = 0; fldnum <= tFieldCount; fldnum++) {
        tSetFieldValue(fldnum, string.Empty);
      } // for each field
    }

    /// <summary>
    /// Copies another record by reading its tRecBuffer through reflection and loading that string
    /// here, so values are re-capped and re-trimmed under this instance's AutoTrimFields. A null
    /// source, a different type or any exception clears this record instead.
    /// </summary>
    public void tClone(object sourceRecObj)  {
      try {
        if (sourceRecObj != null) {
          // Only the short type name is compared, so a same-named type from another namespace
          // passes. If it has no tRecBuffer property, GetProperty yields null, the call throws,
          // and the catch clears the record.
          if (sourceRecObj.GetType().Name == this.GetType().Name) {
            this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          } else {
            // Assigning an empty buffer clears all fields, because the first slice of an empty
            // string fails and leaves every field empty.
            this.tRecBuffer = string.Empty;
          }
        } else {
          this.tRecBuffer = string.Empty;
        }
      } catch  {
        this.tRecBuffer = string.Empty;
      }
    } 

    #endregion

    #region Instance Methods

    /// <summary>
    /// Setters call this only for values no longer than the field width. Trim mode strips
    /// whitespace from both ends, so '  AB ' becomes 'AB'. Otherwise the value is right-padded, so
    /// 'AB' with width 4 becomes 'AB  '.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
      if (_autoTrimFields)  {
        return fieldValue.Trim();
      }

      return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// Must run before a series of AddToRecord calls; the tRecBuffer getter calls it on every read.
    /// </summary>
    private void PrepAddToRecord() {
      _recordToBuild = string.Empty;
    }

    /// <summary>
    /// Appends one piece to _recordToBuild. A positive length pads the piece to that width, while
    /// zero or a negative length appends it as is, which is how tRecBuffer calls it. PadRight never
    /// shortens, so an over-long piece is appended whole.
    /// </summary>
    private void AddToRecord(string field, short fieldLength) {
      if (fieldLength > 0)  {
        _recordToBuild += field.PadRight(fieldLength);
      } else  {
        // String concatenation treats null as empty, so a null VarPortion adds nothing to the
        // record.
        _recordToBuild += field;
      }
    }

    /// <summary>
    /// Starts a new split. The cursor is 1-based, so position 1 is offset 0 in the string.
    /// </summary>
    private void PrepGetField(string entireRecord) {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next slice and advances the cursor. A positive length takes exactly that many
    /// characters, while zero or a negative length takes the remainder. Once the cursor is -1,
    /// every call returns an empty string.
    /// </summary>
    private string GetField(short fieldLength) {
      string theReturn = string.Empty;

      try  {
        if (_nextStartField > 0) {
          if (fieldLength > 0) {
            // Example: with the cursor at 21 and a length of 3, this takes offsets 20 to 22 and
            // moves the cursor to 24.
            theReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            // Ending exactly at the last character also exhausts the cursor: for a 1368-character
            // record, Filler moves it to 1369, so it becomes -1.
            if (_nextStartField > _recordToSplit.Length) {
              _nextStartField = -1; // No More Fields
            }
          } else {
            // Example: for a 1400-character record the cursor is 1369 here, so the tail is the
            // last 32 characters.
            theReturn = _recordToSplit.Substring(_nextStartField - 1);  // to end
            _nextStartField = -1; // No More Fields
          }
        } // no more fields in buffer
      } catch  {
        // A slice running past the end, or a null source, throws. The partial text is discarded,
        // and this field and every later one come back empty.
        _nextStartField = -1;
        return string.Empty;  // Some error trying to fill the fields - thus rest are empty
      }

      return theReturn;
    }

    /// <summary>
    /// Pads the built record up to smallestLength when it is shorter. It returns the record
    /// unchanged when it is already at least that long or when the minimum is zero or negative.
    /// Example: 1000 built characters with a minimum of 1368 gain 368 spaces, while 1400 characters
    /// stay at 1400.
    /// </summary>
    private string GetRecord(short smallestLength)  {
      string theReturn = string.Empty;
      if (_recordToBuild.Length < smallestLength) {
        if (smallestLength > 0) {
          // After PadRight the string is exactly smallestLength long, so the Substring keeps all
          // of it.
          theReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        } else {
          theReturn = _recordToBuild;
        }
      } else {
        theReturn = _recordToBuild;
      }
      return theReturn;
    }

    #endregion
  }
}
