/*
 * Holds one fixed-width text record of 76 named fields and converts it to and from a single
 * string. Each field has a string property whose setter cuts input to the field's width and then,
 * depending on AutoTrimFields, either trims it or pads it with spaces to that width. The
 * index-based lookups for name, number, start, length, get and set let tRecBuffer walk the fields
 * in order. Its getter pads each of the 75 fixed fields to width and appends the unbounded
 * VarPortion, and its setter slices an incoming string back into the fields by consecutive
 * lengths. Building and parsing share the private buffer and cursor fields in the support region,
 * so on one instance each must run to completion before the next starts.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// The fixed part of a record is 1673 characters, made of fields 0 to 74 laid end to end from
  /// offset 0. VarPortion follows and takes whatever text remains, so a built record is 1673
  /// characters plus the length of VarPortion.
  /// </summary>
  [Serializable()]
  public class Breath3Me : System.IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Set by Dispose(bool); once true, later Dispose calls change nothing further.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// Width of the fixed part. It equals the start offset of VarPortion and the sum of the lengths
    /// of fields 0 to 74, so it must change together with the start and length tables. tRecBuffer
    /// passes it to GetRecord as the minimum output width.
    /// </summary>
    private short _fixedRecordLength = 1673;
    /// <summary>
    /// Valid field indexes run 0 to 75. tRecBuffer loops from 0 to this value minus 1, so every
    /// index switch below must cover exactly that range in the same order.
    /// </summary>
    private int _fieldCount = 76;
    /// <summary>
    /// False by default, so setters pad values with spaces to full width. When true, setters trim
    /// white space from both ends instead, and a record string is still padded again when it is
    /// built.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// Every field starts as an unpadded empty string until its setter runs; the tRecBuffer getter
    /// pads it to width anyway when building, so an untouched ArrestNum contributes 20 spaces.
    /// </summary>
    private string _arrestNum = string.Empty;
    private string _commonLength = string.Empty;
    private string _bACTestType = string.Empty;
    private string _bACAnalyzedByName = string.Empty;
    private string _bAConcentration = string.Empty;
    private string _bAC08 = string.Empty;
    private string _bAC05CondLic = string.Empty;
    private string _anyAlcCondLic = string.Empty;
    private string _passUnder16yrs = string.Empty;
    private string _bAC04CMV = string.Empty;
    private string _bAC04HAZMAT = string.Empty;
    private string _bAC02Minor = string.Empty;
    private string _anyAlcMinor = string.Empty;
    private string _fatal = string.Empty;
    private string _photos = string.Empty;
    private string _licenseStatus = string.Empty;
    private string _bodyType = string.Empty;
    private string _dUIofLiquor = string.Empty;
    private string _dUIofDrugs = string.Empty;
    private string _collision = string.Empty;
    private string _datePoliceArrived = string.Empty;
    private string _timePoliceArrived = string.Empty;
    private string _mirandaGivenWhere = string.Empty;
    private string _consentGivenWhere = string.Empty;
    private string _witnessName = string.Empty;
    private string _witnessResidenceAddress = string.Empty;
    private string _witnessResidencePhone = string.Empty;
    private string _witnessBusinessPhone = string.Empty;
    private string _witnessRelationToViolation = string.Empty;
    private string _natureOfTestimony = string.Empty;
    private string _alcoholFoundInCar = string.Empty;
    private string _whereIsEvidence = string.Empty;
    private string _drinkingAndWhat = string.Empty;
    private string _drinkingHowMuch = string.Empty;
    private string _drinkingWhere = string.Empty;
    private string _timeLastDrink = string.Empty;
    private string _whatTimeStated = string.Empty;
    private string _whatTimeActual = string.Empty;
    private string _whatDayStated = string.Empty;
    private string _whereAreYou = string.Empty;
    private string _areYouIll = string.Empty;
    private string _takingMeds = string.Empty;
    private string _whatKindOfMeds = string.Empty;
    private string _timeLastDose = string.Empty;
    private string _diabetes = string.Empty;
    private string _insulin = string.Empty;
    private string _doctor = string.Empty;
    private string _hurt = string.Empty;
    private string _bumpOnTheHead = string.Empty;
    private string _whereElseHurt = string.Empty;
    private string _whenLastMeal = string.Empty;
    private string _eatenSince = string.Empty;
    private string _whatEaten = string.Empty;
    private string _howMuchSleepLastNight = string.Empty;
    private string _howMuchSleepToday = string.Empty;
    private string _wereYouDriving = string.Empty;
    private string _whoWasDriving = string.Empty;
    private string _fromWhere = string.Empty;
    private string _whenDidYouLeave = string.Empty;
    private string _howManyStops = string.Empty;
    private string _whereStopped = string.Empty;
    private string _whyStopped = string.Empty;
    private string _againBeenDrinking = string.Empty;
    private string _againHowMuch = string.Empty;
    private string _againWhere = string.Empty;
    private string _areYouFitToDrive = string.Empty;
    private string _asFitAsIfNotDrinking = string.Empty;
    private string _affectedByDrink = string.Empty;
    private string _accidentNum = string.Empty;
    private string _accidentLiquorSince = string.Empty;
    private string _accidentWereYouDriving = string.Empty;
    private string _accidentHowLongAgo = string.Empty;
    private string _passUnder21 = string.Empty;
    private string _anyDrugMinor = string.Empty;
    private string _variable = string.Empty;
    /// <summary>
    /// The only field with no width limit; it receives every character after offset 1673 when a
    /// record is parsed.
    /// </summary>
    private string _varPortion = string.Empty;

    /// <summary>
    /// Changing this flag rewrites every stored value, not just values set afterwards.
    /// </summary>
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        _autoTrimFields = value;
        // Reading tRecBuffer builds the record from current values, and writing it back sends
        // every value through its setter again under the new flag. Turning the flag on trims
        // stored values; turning it off pads them, e.g. "AB" in the 20-wide ArrestNum becomes "AB"
        // followed by 18 spaces.
        tRecBuffer = tRecBuffer; //Cause update using new autotrim setting
      }
    } //end AutoTrimFields

    /// <summary>
    /// Lets callers loop over the index-based methods; valid indexes are 0 to tFieldCount - 1.
    /// </summary>
    public int tFieldCount
    {
      get { return (this._fieldCount); }
    } //end tFieldCount

    /// <summary>
    /// Minimum length of a built record. The fixed fields alone already fill it exactly, so it
    /// never cuts anything.
    /// </summary>
    public short tFixedRecLen
    {
      get { return (this._fixedRecordLength); }
    } //end tFixedRecLen

    /// <summary>
    /// Reading builds a fresh string from the current values on every call. Writing overwrites all
    /// 76 fields, including those the incoming string is too short to reach, which are set to empty
    /// through their setters.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        var Rec = string.Empty;
        // Clears the shared build buffer; without it, text built by an earlier read would stay at
        // the front of the new record.
        this.PrepAddToRecord();
        for (short i = 0; i <= (this.tFieldCount - 1); i++)
        {
          // Fixed fields are padded to their table width so each lands at its start offset;
          // AddToRecord gets -1 and adds no padding of its own. VarPortion is appended unpadded,
          // so its table length of 14711 plays no part in building.
          if (this.tFieldName(i) != "VarPortion")
            this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          else if (this.tFieldName(i) == "VarPortion")
            this.AddToRecord(this.tGetFieldValue(i), -1);
        }
        // Because the padded fixed fields total 1673 characters, the result is 1673 plus the
        // length of VarPortion; an empty VarPortion gives exactly 1673.
        return (this.GetRecord(this.tFixedRecLen));
      }
      set
      {
        // Stores the incoming string and sets the read cursor to position 1, one-based, before any
        // field is sliced.
        this.PrepGetField(value);
        for (short i = 0; i <= (this.tFieldCount - 1); i++)
        {
          // Each fixed field takes the next tFieldLength characters, so offsets come only from the
          // running sum of lengths and never from tFieldStartPosition; VarPortion takes the rest.
          // For a 30-character string, fields 0 to 2 take characters 1–20, 21–23 and 24; field 3
          // needs 21 more, the read fails, and it and every later field become empty.
          if (this.tFieldName(i) != "VarPortion")
            this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
          else if (this.tFieldName(i) == "VarPortion")
            this.tSetFieldValue(i, this.GetField(-1));
        }
      }
    } //end tRecBuffer

    /// <summary>
    /// Every fixed-width property follows this pattern. Input longer than the width keeps only its
    /// first characters and is stored without trimming or padding; anything else goes through
    /// GetAutoTrimmedField. A null value throws NullReferenceException at value.Length.
    /// </summary>
    public string ArrestNum
    {
      get { return (_arrestNum); }
      set
      {
        // With AutoTrimFields false, a 25-character value keeps its first 20 characters, and "A1 "
        // becomes "A1" followed by 18 spaces. With it true, "A1 " becomes "A1".
        if (value.Length > 20)
          _arrestNum = value.Substring(0, 20);
        else
          _arrestNum = this.GetAutoTrimmedField(value, 20);
      }
    }

    /// <summary>
    /// Three characters wide at offset 20, directly after the 20-wide ArrestNum; "ABCD" is stored
    /// as "ABC".
    /// </summary>
    public string CommonLength
    {
      get { return (_commonLength); }
      set
      {
        if (value.Length > 3)
          _commonLength = value.Substring(0, 3);
        else
          _commonLength = this.GetAutoTrimmedField(value, 3);
      }
    }

    /// <summary>
    /// One character wide, so any longer input keeps only its first character, e.g. "YES" stores
    /// "Y"; an empty value becomes a single space unless AutoTrimFields is on.
    /// </summary>
    public string BACTestType
    {
      get { return (_bACTestType); }
      set
      {
        if (value.Length > 1)
          _bACTestType = value.Substring(0, 1);
        else
          _bACTestType = this.GetAutoTrimmedField(value, 1);
      }
    }

    /// <summary>
    /// 21 wide at offset 24 = 20 + 3 + 1. With AutoTrimFields on, a 21-character value with
    /// trailing spaces is trimmed. A 22-character value is only cut to 21, so any spaces inside
    /// those first 21 remain.
    /// </summary>
    public string BACAnalyzedByName
    {
      get { return (_bACAnalyzedByName); }
      set
      {
        if (value.Length > 21)
          _bACAnalyzedByName = value.Substring(0, 21);
        else
          _bACAnalyzedByName = this.GetAutoTrimmedField(value, 21);
      }
    }

    /// <summary>
    /// Seven wide at offset 45. The value is kept as text with no numeric check or formatting, so
    /// "0.085000" is cut to "0.08500".
    /// </summary>
    public string BAConcentration
    {
      get { return (_bAConcentration); }
      set
      {
        if (value.Length > 7)
          _bAConcentration = value.Substring(0, 7);
        else
          _bAConcentration = this.GetAutoTrimmedField(value, 7);
      }
    }

    /// <summary>
    /// The flags at indexes 5 to 14 are each one character wide at consecutive offsets 52 to 61, so
    /// one extra character in any of them would shift nothing; the setter drops it instead.
    /// </summary>
    public string BAC08
    {
      get { return (_bAC08); }
      set
      {
        if (value.Length > 1)
          _bAC08 = value.Substring(0, 1);
        else
          _bAC08 = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string BAC05CondLic
    {
      get { return (_bAC05CondLic); }
      set
      {
        if (value.Length > 1)
          _bAC05CondLic = value.Substring(0, 1);
        else
          _bAC05CondLic = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string AnyAlcCondLic
    {
      get { return (_anyAlcCondLic); }
      set
      {
        if (value.Length > 1)
          _anyAlcCondLic = value.Substring(0, 1);
        else
          _anyAlcCondLic = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string PassUnder16yrs
    {
      get { return (_passUnder16yrs); }
      set
      {
        if (value.Length > 1)
          _passUnder16yrs = value.Substring(0, 1);
        else
          _passUnder16yrs = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string BAC04CMV
    {
      get { return (_bAC04CMV); }
      set
      {
        if (value.Length > 1)
          _bAC04CMV = value.Substring(0, 1);
        else
          _bAC04CMV = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string BAC04HAZMAT
    {
      get { return (_bAC04HAZMAT); }
      set
      {
        if (value.Length > 1)
          _bAC04HAZMAT = value.Substring(0, 1);
        else
          _bAC04HAZMAT = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string BAC02Minor
    {
      get { return (_bAC02Minor); }
      set
      {
        if (value.Length > 1)
          _bAC02Minor = value.Substring(0, 1);
        else
          _bAC02Minor = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string AnyAlcMinor
    {
      get { return (_anyAlcMinor); }
      set
      {
        if (value.Length > 1)
          _anyAlcMinor = value.Substring(0, 1);
        else
          _anyAlcMinor = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string Fatal
    {
      get { return (_fatal); }
      set
      {
        if (value.Length > 1)
          _fatal = value.Substring(0, 1);
        else
          _fatal = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string Photos
    {
      get { return (_photos); }
      set
      {
        if (value.Length > 1)
          _photos = value.Substring(0, 1);
        else
          _photos = this.GetAutoTrimmedField(value, 1);
      }
    }

    /// <summary>
    /// 14 wide at offset 62; BodyType starts at 76 = 62 + 14, so a width change here must move
    /// every later start offset.
    /// </summary>
    public string LicenseStatus
    {
      get { return (_licenseStatus); }
      set
      {
        if (value.Length > 14)
          _licenseStatus = value.Substring(0, 14);
        else
          _licenseStatus = this.GetAutoTrimmedField(value, 14);
      }
    }

    /// <summary>
    /// 25 wide at offset 76, ending at 100 so that DUIofLiquor starts at 101.
    /// </summary>
    public string BodyType
    {
      get { return (_bodyType); }
      set
      {
        if (value.Length > 25)
          _bodyType = value.Substring(0, 25);
        else
          _bodyType = this.GetAutoTrimmedField(value, 25);
      }
    }

    /// <summary>
    /// One-character fields 17 to 19 sit at offsets 101, 102 and 103.
    /// </summary>
    public string DUIofLiquor
    {
      get { return (_dUIofLiquor); }
      set
      {
        if (value.Length > 1)
          _dUIofLiquor = value.Substring(0, 1);
        else
          _dUIofLiquor = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string DUIofDrugs
    {
      get { return (_dUIofDrugs); }
      set
      {
        if (value.Length > 1)
          _dUIofDrugs = value.Substring(0, 1);
        else
          _dUIofDrugs = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string Collision
    {
      get { return (_collision); }
      set
      {
        if (value.Length > 1)
          _collision = value.Substring(0, 1);
        else
          _collision = this.GetAutoTrimmedField(value, 1);
      }
    }

    /// <summary>
    /// Eight wide at offset 104, ending at 111. The text is not parsed as a date, so any eight
    /// characters are accepted.
    /// </summary>
    public string DatePoliceArrived
    {
      get { return (_datePoliceArrived); }
      set
      {
        if (value.Length > 8)
          _datePoliceArrived = value.Substring(0, 8);
        else
          _datePoliceArrived = this.GetAutoTrimmedField(value, 8);
      }
    }

    /// <summary>
    /// Four wide at offset 112, so a five-character input such as "12:30" is stored as "12:3".
    /// </summary>
    public string TimePoliceArrived
    {
      get { return (_timePoliceArrived); }
      set
      {
        if (value.Length > 4)
          _timePoliceArrived = value.Substring(0, 4);
        else
          _timePoliceArrived = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// 24 wide at offset 116, the same width as ConsentGivenWhere, which follows at 140.
    /// </summary>
    public string MirandaGivenWhere
    {
      get { return (_mirandaGivenWhere); }
      set
      {
        if (value.Length > 24)
          _mirandaGivenWhere = value.Substring(0, 24);
        else
          _mirandaGivenWhere = this.GetAutoTrimmedField(value, 24);
      }
    }

    public string ConsentGivenWhere
    {
      get { return (_consentGivenWhere); }
      set
      {
        if (value.Length > 24)
          _consentGivenWhere = value.Substring(0, 24);
        else
          _consentGivenWhere = this.GetAutoTrimmedField(value, 24);
      }
    }

    /// <summary>
    /// 44 wide at offset 164; WitnessResidenceAddress follows at 208 = 164 + 44.
    /// </summary>
    public string WitnessName
    {
      get { return (_witnessName); }
      set
      {
        if (value.Length > 44)
          _witnessName = value.Substring(0, 44);
        else
          _witnessName = this.GetAutoTrimmedField(value, 44);
      }
    }

    /// <summary>
    /// 22 wide at offset 208; a longer value keeps only its first 22 characters.
    /// </summary>
    public string WitnessResidenceAddress
    {
      get { return (_witnessResidenceAddress); }
      set
      {
        if (value.Length > 22)
          _witnessResidenceAddress = value.Substring(0, 22);
        else
          _witnessResidenceAddress = this.GetAutoTrimmedField(value, 22);
      }
    }

    /// <summary>
    /// 12 wide at offset 230. A 14-character input keeps its first 12, and the next field,
    /// WitnessBusinessPhone, has the same 12-character limit at 242.
    /// </summary>
    public string WitnessResidencePhone
    {
      get { return (_witnessResidencePhone); }
      set
      {
        if (value.Length > 12)
          _witnessResidencePhone = value.Substring(0, 12);
        else
          _witnessResidencePhone = this.GetAutoTrimmedField(value, 12);
      }
    }

    public string WitnessBusinessPhone
    {
      get { return (_witnessBusinessPhone); }
      set
      {
        if (value.Length > 12)
          _witnessBusinessPhone = value.Substring(0, 12);
        else
          _witnessBusinessPhone = this.GetAutoTrimmedField(value, 12);
      }
    }

    public string WitnessRelationToViolation
    {
      get { return (_witnessRelationToViolation); }
      set
      {
        if (value.Length > 25)
          _witnessRelationToViolation = value.Substring(0, 25);
        else
          _witnessRelationToViolation = this.GetAutoTrimmedField(value, 25);
      }
    }

    /// <summary>
    /// 65 wide, covering offsets 279 to 343; AlcoholFoundInCar follows at 344.
    /// </summary>
    public string NatureOfTestimony
    {
      get { return (_natureOfTestimony); }
      set
      {
        if (value.Length > 65)
          _natureOfTestimony = value.Substring(0, 65);
        else
          _natureOfTestimony = this.GetAutoTrimmedField(value, 65);
      }
    }

    /// <summary>
    /// 48 wide at offset 344, ending at 391 so that WhereIsEvidence begins at 392.
    /// </summary>
    public string AlcoholFoundInCar
    {
      get { return (_alcoholFoundInCar); }
      set
      {
        if (value.Length > 48)
          _alcoholFoundInCar = value.Substring(0, 48);
        else
          _alcoholFoundInCar = this.GetAutoTrimmedField(value, 48);
      }
    }

    public string WhereIsEvidence
    {
      get { return (_whereIsEvidence); }
      set
      {
        if (value.Length > 25)
          _whereIsEvidence = value.Substring(0, 25);
        else
          _whereIsEvidence = this.GetAutoTrimmedField(value, 25);
      }
    }

    public string DrinkingAndWhat
    {
      get { return (_drinkingAndWhat); }
      set
      {
        if (value.Length > 34)
          _drinkingAndWhat = value.Substring(0, 34);
        else
          _drinkingAndWhat = this.GetAutoTrimmedField(value, 34);
      }
    }

    public string DrinkingHowMuch
    {
      get { return (_drinkingHowMuch); }
      set
      {
        if (value.Length > 14)
          _drinkingHowMuch = value.Substring(0, 14);
        else
          _drinkingHowMuch = this.GetAutoTrimmedField(value, 14);
      }
    }

    public string DrinkingWhere
    {
      get { return (_drinkingWhere); }
      set
      {
        if (value.Length > 28)
          _drinkingWhere = value.Substring(0, 28);
        else
          _drinkingWhere = this.GetAutoTrimmedField(value, 28);
      }
    }

    /// <summary>
    /// 12 wide at offset 493, ending at 504 just before WhatTimeStated at 505.
    /// </summary>
    public string TimeLastDrink
    {
      get { return (_timeLastDrink); }
      set
      {
        if (value.Length > 12)
          _timeLastDrink = value.Substring(0, 12);
        else
          _timeLastDrink = this.GetAutoTrimmedField(value, 12);
      }
    }

    /// <summary>
    /// Six wide at offset 505; WhatTimeActual has the same width at 511, so a value such as
    /// "10:30pm" loses its last character in either field.
    /// </summary>
    public string WhatTimeStated
    {
      get { return (_whatTimeStated); }
      set
      {
        if (value.Length > 6)
          _whatTimeStated = value.Substring(0, 6);
        else
          _whatTimeStated = this.GetAutoTrimmedField(value, 6);
      }
    }

    public string WhatTimeActual
    {
      get { return (_whatTimeActual); }
      set
      {
        if (value.Length > 6)
          _whatTimeActual = value.Substring(0, 6);
        else
          _whatTimeActual = this.GetAutoTrimmedField(value, 6);
      }
    }

    public string WhatDayStated
    {
      get { return (_whatDayStated); }
      set
      {
        if (value.Length > 13)
          _whatDayStated = value.Substring(0, 13);
        else
          _whatDayStated = this.GetAutoTrimmedField(value, 13);
      }
    }

    /// <summary>
    /// 47 wide at offset 530; AreYouIll follows at 577 = 530 + 47.
    /// </summary>
    public string WhereAreYou
    {
      get { return (_whereAreYou); }
      set
      {
        if (value.Length > 47)
          _whereAreYou = value.Substring(0, 47);
        else
          _whereAreYou = this.GetAutoTrimmedField(value, 47);
      }
    }

    public string AreYouIll
    {
      get { return (_areYouIll); }
      set
      {
        if (value.Length > 7)
          _areYouIll = value.Substring(0, 7);
        else
          _areYouIll = this.GetAutoTrimmedField(value, 7);
      }
    }

    public string TakingMeds
    {
      get { return (_takingMeds); }
      set
      {
        if (value.Length > 13)
          _takingMeds = value.Substring(0, 13);
        else
          _takingMeds = this.GetAutoTrimmedField(value, 13);
      }
    }

    public string WhatKindOfMeds
    {
      get { return (_whatKindOfMeds); }
      set
      {
        if (value.Length > 37)
          _whatKindOfMeds = value.Substring(0, 37);
        else
          _whatKindOfMeds = this.GetAutoTrimmedField(value, 37);
      }
    }

    /// <summary>
    /// 29 wide at offset 634; Diabetes follows at 663.
    /// </summary>
    public string TimeLastDose
    {
      get { return (_timeLastDose); }
      set
      {
        if (value.Length > 29)
          _timeLastDose = value.Substring(0, 29);
        else
          _timeLastDose = this.GetAutoTrimmedField(value, 29);
      }
    }

    public string Diabetes
    {
      get { return (_diabetes); }
      set
      {
        if (value.Length > 13)
          _diabetes = value.Substring(0, 13);
        else
          _diabetes = this.GetAutoTrimmedField(value, 13);
      }
    }

    public string Insulin
    {
      get { return (_insulin); }
      set
      {
        if (value.Length > 13)
          _insulin = value.Substring(0, 13);
        else
          _insulin = this.GetAutoTrimmedField(value, 13);
      }
    }

    /// <summary>
    /// 54 wide at offset 689; Hurt follows at 743 = 689 + 54.
    /// </summary>
    public string Doctor
    {
      get { return (_doctor); }
      set
      {
        if (value.Length > 54)
          _doctor = value.Substring(0, 54);
        else
          _doctor = this.GetAutoTrimmedField(value, 54);
      }
    }

    public string Hurt
    {
      get { return (_hurt); }
      set
      {
        if (value.Length > 12)
          _hurt = value.Substring(0, 12);
        else
          _hurt = this.GetAutoTrimmedField(value, 12);
      }
    }

    public string BumpOnTheHead
    {
      get { return (_bumpOnTheHead); }
      set
      {
        if (value.Length > 13)
          _bumpOnTheHead = value.Substring(0, 13);
        else
          _bumpOnTheHead = this.GetAutoTrimmedField(value, 13);
      }
    }

    public string WhereElseHurt
    {
      get { return (_whereElseHurt); }
      set
      {
        if (value.Length > 54)
          _whereElseHurt = value.Substring(0, 54);
        else
          _whereElseHurt = this.GetAutoTrimmedField(value, 54);
      }
    }

    public string WhenLastMeal
    {
      get { return (_whenLastMeal); }
      set
      {
        if (value.Length > 30)
          _whenLastMeal = value.Substring(0, 30);
        else
          _whenLastMeal = this.GetAutoTrimmedField(value, 30);
      }
    }

    /// <summary>
    /// 16 wide at offset 852; WhatEaten follows at 868.
    /// </summary>
    public string EatenSince
    {
      get { return (_eatenSince); }
      set
      {
        if (value.Length > 16)
          _eatenSince = value.Substring(0, 16);
        else
          _eatenSince = this.GetAutoTrimmedField(value, 16);
      }
    }

    public string WhatEaten
    {
      get { return (_whatEaten); }
      set
      {
        if (value.Length > 42)
          _whatEaten = value.Substring(0, 42);
        else
          _whatEaten = this.GetAutoTrimmedField(value, 42);
      }
    }

    public string HowMuchSleepLastNight
    {
      get { return (_howMuchSleepLastNight); }
      set
      {
        if (value.Length > 39)
          _howMuchSleepLastNight = value.Substring(0, 39);
        else
          _howMuchSleepLastNight = this.GetAutoTrimmedField(value, 39);
      }
    }

    /// <summary>
    /// 49 wide at offset 949; WereYouDriving follows at 998.
    /// </summary>
    public string HowMuchSleepToday
    {
      get { return (_howMuchSleepToday); }
      set
      {
        if (value.Length > 49)
          _howMuchSleepToday = value.Substring(0, 49);
        else
          _howMuchSleepToday = this.GetAutoTrimmedField(value, 49);
      }
    }

    public string WereYouDriving
    {
      get { return (_wereYouDriving); }
      set
      {
        if (value.Length > 39)
          _wereYouDriving = value.Substring(0, 39);
        else
          _wereYouDriving = this.GetAutoTrimmedField(value, 39);
      }
    }

    public string WhoWasDriving
    {
      get { return (_whoWasDriving); }
      set
      {
        if (value.Length > 49)
          _whoWasDriving = value.Substring(0, 49);
        else
          _whoWasDriving = this.GetAutoTrimmedField(value, 49);
      }
    }

    public string FromWhere
    {
      get { return (_fromWhere); }
      set
      {
        if (value.Length > 39)
          _fromWhere = value.Substring(0, 39);
        else
          _fromWhere = this.GetAutoTrimmedField(value, 39);
      }
    }

    /// <summary>
    /// 49 wide at offset 1125; HowManyStops follows at 1174.
    /// </summary>
    public string WhenDidYouLeave
    {
      get { return (_whenDidYouLeave); }
      set
      {
        if (value.Length > 49)
          _whenDidYouLeave = value.Substring(0, 49);
        else
          _whenDidYouLeave = this.GetAutoTrimmedField(value, 49);
      }
    }

    /// <summary>
    /// 14 wide at offset 1174. The value is text, so a count is stored without any numeric check.
    /// </summary>
    public string HowManyStops
    {
      get { return (_howManyStops); }
      set
      {
        if (value.Length > 14)
          _howManyStops = value.Substring(0, 14);
        else
          _howManyStops = this.GetAutoTrimmedField(value, 14);
      }
    }

    public string WhereStopped
    {
      get { return (_whereStopped); }
      set
      {
        if (value.Length > 33)
          _whereStopped = value.Substring(0, 33);
        else
          _whereStopped = this.GetAutoTrimmedField(value, 33);
      }
    }

    public string WhyStopped
    {
      get { return (_whyStopped); }
      set
      {
        if (value.Length > 38)
          _whyStopped = value.Substring(0, 38);
        else
          _whyStopped = this.GetAutoTrimmedField(value, 38);
      }
    }

    /// <summary>
    /// 27 wide at offset 1259; AgainHowMuch follows at 1286.
    /// </summary>
    public string AgainBeenDrinking
    {
      get { return (_againBeenDrinking); }
      set
      {
        if (value.Length > 27)
          _againBeenDrinking = value.Substring(0, 27);
        else
          _againBeenDrinking = this.GetAutoTrimmedField(value, 27);
      }
    }

    public string AgainHowMuch
    {
      get { return (_againHowMuch); }
      set
      {
        if (value.Length > 23)
          _againHowMuch = value.Substring(0, 23);
        else
          _againHowMuch = this.GetAutoTrimmedField(value, 23);
      }
    }

    public string AgainWhere
    {
      get { return (_againWhere); }
      set
      {
        if (value.Length > 24)
          _againWhere = value.Substring(0, 24);
        else
          _againWhere = this.GetAutoTrimmedField(value, 24);
      }
    }

    public string AreYouFitToDrive
    {
      get { return (_areYouFitToDrive); }
      set
      {
        if (value.Length > 36)
          _areYouFitToDrive = value.Substring(0, 36);
        else
          _areYouFitToDrive = this.GetAutoTrimmedField(value, 36);
      }
    }

    public string AsFitAsIfNotDrinking
    {
      get { return (_asFitAsIfNotDrinking); }
      set
      {
        if (value.Length > 29)
          _asFitAsIfNotDrinking = value.Substring(0, 29);
        else
          _asFitAsIfNotDrinking = this.GetAutoTrimmedField(value, 29);
      }
    }

    /// <summary>
    /// 70 wide at offset 1398, the widest field before Variable; AccidentNum follows at 1468.
    /// </summary>
    public string AffectedByDrink
    {
      get { return (_affectedByDrink); }
      set
      {
        if (value.Length > 70)
          _affectedByDrink = value.Substring(0, 70);
        else
          _affectedByDrink = this.GetAutoTrimmedField(value, 70);
      }
    }

    /// <summary>
    /// 20 wide like ArrestNum, but at offset 1468 near the end of the fixed part.
    /// </summary>
    public string AccidentNum
    {
      get { return (_accidentNum); }
      set
      {
        if (value.Length > 20)
          _accidentNum = value.Substring(0, 20);
        else
          _accidentNum = this.GetAutoTrimmedField(value, 20);
      }
    }

    /// <summary>
    /// 45 wide at offset 1488; AccidentWereYouDriving follows at 1533.
    /// </summary>
    public string AccidentLiquorSince
    {
      get { return (_accidentLiquorSince); }
      set
      {
        if (value.Length > 45)
          _accidentLiquorSince = value.Substring(0, 45);
        else
          _accidentLiquorSince = this.GetAutoTrimmedField(value, 45);
      }
    }

    public string AccidentWereYouDriving
    {
      get { return (_accidentWereYouDriving); }
      set
      {
        if (value.Length > 27)
          _accidentWereYouDriving = value.Substring(0, 27);
        else
          _accidentWereYouDriving = this.GetAutoTrimmedField(value, 27);
      }
    }

    /// <summary>
    /// 27 wide at offset 1560, ending at 1586 so that PassUnder21 starts at 1587.
    /// </summary>
    public string AccidentHowLongAgo
    {
      get { return (_accidentHowLongAgo); }
      set
      {
        if (value.Length > 27)
          _accidentHowLongAgo = value.Substring(0, 27);
        else
          _accidentHowLongAgo = this.GetAutoTrimmedField(value, 27);
      }
    }

    /// <summary>
    /// One character at offset 1587; AnyDrugMinor is the next one-character field, at 1588.
    /// </summary>
    public string PassUnder21
    {
      get { return (_passUnder21); }
      set
      {
        if (value.Length > 1)
          _passUnder21 = value.Substring(0, 1);
        else
          _passUnder21 = this.GetAutoTrimmedField(value, 1);
      }
    }

    public string AnyDrugMinor
    {
      get { return (_anyDrugMinor); }
      set
      {
        if (value.Length > 1)
          _anyDrugMinor = value.Substring(0, 1);
        else
          _anyDrugMinor = this.GetAutoTrimmedField(value, 1);
      }
    }

    /// <summary>
    /// The last fixed field: 84 wide at offset 1589, so it ends exactly at 1673, where VarPortion
    /// begins.
    /// </summary>
    public string Variable
    {
      get { return (_variable); }
      set
      {
        if (value.Length > 84)
          _variable = value.Substring(0, 84);
        else
          _variable = this.GetAutoTrimmedField(value, 84);
      }
    }

    /// <summary>
    /// Stored exactly as given, with no cut-off, padding or trimming, and AutoTrimFields has no
    /// effect on it.
    /// </summary>
    public string VarPortion
    {
      get { return (_varPortion); }
      set { _varPortion = value; }
    }

    /// <summary>
    /// Nothing is loaded here; set tRecBuffer or the individual properties to fill the record.
    /// </summary>
    public Breath3Me()
    {
    }

    /// <summary>
    /// Only the flag in Dispose(bool) changes. SuppressFinalize tells the runtime not to run a
    /// finalizer for this instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    } //end Dispose()

    void Dispose(bool disposing)
    {
      // A second call finds the flag already set and does nothing.
      if (!_disposed)
      {
        _disposed = true;
      }
    } //end Dispose(bool disposing)

    /// <summary>
    /// Maps indexes 0 to 75 to property names, and any other index to an empty string. tRecBuffer
    /// compares against "VarPortion" from here to choose the unpadded tail, so if that entry
    /// changed, the tail would be padded to 14711 when building and sliced at 14711 when parsing.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      string name = string.Empty;
      switch (fieldNumber)
      {
        case 0: name = "ArrestNum"; break;
        case 1: name = "CommonLength"; break;
        case 2: name = "BACTestType"; break;
        case 3: name = "BACAnalyzedByName"; break;
        case 4: name = "BAConcentration"; break;
        case 5: name = "BAC08"; break;
        case 6: name = "BAC05CondLic"; break;
        case 7: name = "AnyAlcCondLic"; break;
        case 8: name = "PassUnder16yrs"; break;
        case 9: name = "BAC04CMV"; break;
        case 10: name = "BAC04HAZMAT"; break;
        case 11: name = "BAC02Minor"; break;
        case 12: name = "AnyAlcMinor"; break;
        case 13: name = "Fatal"; break;
        case 14: name = "Photos"; break;
        case 15: name = "LicenseStatus"; break;
        case 16: name = "BodyType"; break;
        case 17: name = "DUIofLiquor"; break;
        case 18: name = "DUIofDrugs"; break;
        case 19: name = "Collision"; break;
        case 20: name = "DatePoliceArrived"; break;
        case 21: name = "TimePoliceArrived"; break;
        case 22: name = "MirandaGivenWhere"; break;
        case 23: name = "ConsentGivenWhere"; break;
        case 24: name = "WitnessName"; break;
        case 25: name = "WitnessResidenceAddress"; break;
        case 26: name = "WitnessResidencePhone"; break;
        case 27: name = "WitnessBusinessPhone"; break;
        case 28: name = "WitnessRelationToViolation"; break;
        case 29: name = "NatureOfTestimony"; break;
        case 30: name = "AlcoholFoundInCar"; break;
        case 31: name = "WhereIsEvidence"; break;
        case 32: name = "DrinkingAndWhat"; break;
        case 33: name = "DrinkingHowMuch"; break;
        case 34: name = "DrinkingWhere"; break;
        case 35: name = "TimeLastDrink"; break;
        case 36: name = "WhatTimeStated"; break;
        case 37: name = "WhatTimeActual"; break;
        case 38: name = "WhatDayStated"; break;
        case 39: name = "WhereAreYou"; break;
        case 40: name = "AreYouIll"; break;
        case 41: name = "TakingMeds"; break;
        case 42: name = "WhatKindOfMeds"; break;
        case 43: name = "TimeLastDose"; break;
        case 44: name = "Diabetes"; break;
        case 45: name = "Insulin"; break;
        case 46: name = "Doctor"; break;
        case 47: name = "Hurt"; break;
        case 48: name = "BumpOnTheHead"; break;
        case 49: name = "WhereElseHurt"; break;
        case 50: name = "WhenLastMeal"; break;
        case 51: name = "EatenSince"; break;
        case 52: name = "WhatEaten"; break;
        case 53: name = "HowMuchSleepLastNight"; break;
        case 54: name = "HowMuchSleepToday"; break;
        case 55: name = "WereYouDriving"; break;
        case 56: name = "WhoWasDriving"; break;
        case 57: name = "FromWhere"; break;
        case 58: name = "WhenDidYouLeave"; break;
        case 59: name = "HowManyStops"; break;
        case 60: name = "WhereStopped"; break;
        case 61: name = "WhyStopped"; break;
        case 62: name = "AgainBeenDrinking"; break;
        case 63: name = "AgainHowMuch"; break;
        case 64: name = "AgainWhere"; break;
        case 65: name = "AreYouFitToDrive"; break;
        case 66: name = "AsFitAsIfNotDrinking"; break;
        case 67: name = "AffectedByDrink"; break;
        case 68: name = "AccidentNum"; break;
        case 69: name = "AccidentLiquorSince"; break;
        case 70: name = "AccidentWereYouDriving"; break;
        case 71: name = "AccidentHowLongAgo"; break;
        case 72: name = "PassUnder21"; break;
        case 73: name = "AnyDrugMinor"; break;
        case 74: name = "Variable"; break;
        case 75: name = "VarPortion"; break;
      }
      return (name);
    } //end tFieldName

    /// <summary>
    /// The reverse of tFieldName. Matching is exact and case-sensitive, so "arrestnum" returns -1,
    /// as does any unknown name.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      short fieldNumber = -1;
      switch (fieldName)
      {
        case "ArrestNum": fieldNumber = 0; break;
        case "CommonLength": fieldNumber = 1; break;
        case "BACTestType": fieldNumber = 2; break;
        case "BACAnalyzedByName": fieldNumber = 3; break;
        case "BAConcentration": fieldNumber = 4; break;
        case "BAC08": fieldNumber = 5; break;
        case "BAC05CondLic": fieldNumber = 6; break;
        case "AnyAlcCondLic": fieldNumber = 7; break;
        case "PassUnder16yrs": fieldNumber = 8; break;
        case "BAC04CMV": fieldNumber = 9; break;
        case "BAC04HAZMAT": fieldNumber = 10; break;
        case "BAC02Minor": fieldNumber = 11; break;
        case "AnyAlcMinor": fieldNumber = 12; break;
        case "Fatal": fieldNumber = 13; break;
        case "Photos": fieldNumber = 14; break;
        case "LicenseStatus": fieldNumber = 15; break;
        case "BodyType": fieldNumber = 16; break;
        case "DUIofLiquor": fieldNumber = 17; break;
        case "DUIofDrugs": fieldNumber = 18; break;
        case "Collision": fieldNumber = 19; break;
        case "DatePoliceArrived": fieldNumber = 20; break;
        case "TimePoliceArrived": fieldNumber = 21; break;
        case "MirandaGivenWhere": fieldNumber = 22; break;
        case "ConsentGivenWhere": fieldNumber = 23; break;
        case "WitnessName": fieldNumber = 24; break;
        case "WitnessResidenceAddress": fieldNumber = 25; break;
        case "WitnessResidencePhone": fieldNumber = 26; break;
        case "WitnessBusinessPhone": fieldNumber = 27; break;
        case "WitnessRelationToViolation": fieldNumber = 28; break;
        case "NatureOfTestimony": fieldNumber = 29; break;
        case "AlcoholFoundInCar": fieldNumber = 30; break;
        case "WhereIsEvidence": fieldNumber = 31; break;
        case "DrinkingAndWhat": fieldNumber = 32; break;
        case "DrinkingHowMuch": fieldNumber = 33; break;
        case "DrinkingWhere": fieldNumber = 34; break;
        case "TimeLastDrink": fieldNumber = 35; break;
        case "WhatTimeStated": fieldNumber = 36; break;
        case "WhatTimeActual": fieldNumber = 37; break;
        case "WhatDayStated": fieldNumber = 38; break;
        case "WhereAreYou": fieldNumber = 39; break;
        case "AreYouIll": fieldNumber = 40; break;
        case "TakingMeds": fieldNumber = 41; break;
        case "WhatKindOfMeds": fieldNumber = 42; break;
        case "TimeLastDose": fieldNumber = 43; break;
        case "Diabetes": fieldNumber = 44; break;
        case "Insulin": fieldNumber = 45; break;
        case "Doctor": fieldNumber = 46; break;
        case "Hurt": fieldNumber = 47; break;
        case "BumpOnTheHead": fieldNumber = 48; break;
        case "WhereElseHurt": fieldNumber = 49; break;
        case "WhenLastMeal": fieldNumber = 50; break;
        case "EatenSince": fieldNumber = 51; break;
        case "WhatEaten": fieldNumber = 52; break;
        case "HowMuchSleepLastNight": fieldNumber = 53; break;
        case "HowMuchSleepToday": fieldNumber = 54; break;
        case "WereYouDriving": fieldNumber = 55; break;
        case "WhoWasDriving": fieldNumber = 56; break;
        case "FromWhere": fieldNumber = 57; break;
        case "WhenDidYouLeave": fieldNumber = 58; break;
        case "HowManyStops": fieldNumber = 59; break;
        case "WhereStopped": fieldNumber = 60; break;
        case "WhyStopped": fieldNumber = 61; break;
        case "AgainBeenDrinking": fieldNumber = 62; break;
        case "AgainHowMuch": fieldNumber = 63; break;
        case "AgainWhere": fieldNumber = 64; break;
        case "AreYouFitToDrive": fieldNumber = 65; break;
        case "AsFitAsIfNotDrinking": fieldNumber = 66; break;
        case "AffectedByDrink": fieldNumber = 67; break;
        case "AccidentNum": fieldNumber = 68; break;
        case "AccidentLiquorSince": fieldNumber = 69; break;
        case "AccidentWereYouDriving": fieldNumber = 70; break;
        case "AccidentHowLongAgo": fieldNumber = 71; break;
        case "PassUnder21": fieldNumber = 72; break;
        case "AnyDrugMinor": fieldNumber = 73; break;
        case "Variable": fieldNumber = 74; break;
        case "VarPortion": fieldNumber = 75; break;
      }
      return (fieldNumber);
    } //end tFieldByName

    /// <summary>
    /// Zero-based offsets; each equals the previous start plus the previous length, e.g. field 3
    /// starts at 24 = 20 + 3 + 1. An unknown index returns 0, the same as field 0. Parsing never
    /// reads this table, so it must be kept in step with tFieldLength by hand.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      short position = 0;
      switch (fieldNumber)
      {
        case 0: position = 0; break;
        case 1: position = 20; break;
        case 2: position = 23; break;
        case 3: position = 24; break;
        case 4: position = 45; break;
        case 5: position = 52; break;
        case 6: position = 53; break;
        case 7: position = 54; break;
        case 8: position = 55; break;
        case 9: position = 56; break;
        case 10: position = 57; break;
        case 11: position = 58; break;
        case 12: position = 59; break;
        case 13: position = 60; break;
        case 14: position = 61; break;
        case 15: position = 62; break;
        case 16: position = 76; break;
        case 17: position = 101; break;
        case 18: position = 102; break;
        case 19: position = 103; break;
        case 20: position = 104; break;
        case 21: position = 112; break;
        case 22: position = 116; break;
        case 23: position = 140; break;
        case 24: position = 164; break;
        case 25: position = 208; break;
        case 26: position = 230; break;
        case 27: position = 242; break;
        case 28: position = 254; break;
        case 29: position = 279; break;
        case 30: position = 344; break;
        case 31: position = 392; break;
        case 32: position = 417; break;
        case 33: position = 451; break;
        case 34: position = 465; break;
        case 35: position = 493; break;
        case 36: position = 505; break;
        case 37: position = 511; break;
        case 38: position = 517; break;
        case 39: position = 530; break;
        case 40: position = 577; break;
        case 41: position = 584; break;
        case 42: position = 597; break;
        case 43: position = 634; break;
        case 44: position = 663; break;
        case 45: position = 676; break;
        case 46: position = 689; break;
        case 47: position = 743; break;
        case 48: position = 755; break;
        case 49: position = 768; break;
        case 50: position = 822; break;
        case 51: position = 852; break;
        case 52: position = 868; break;
        case 53: position = 910; break;
        case 54: position = 949; break;
        case 55: position = 998; break;
        case 56: position = 1037; break;
        case 57: position = 1086; break;
        case 58: position = 1125; break;
        case 59: position = 1174; break;
        case 60: position = 1188; break;
        case 61: position = 1221; break;
        case 62: position = 1259; break;
        case 63: position = 1286; break;
        case 64: position = 1309; break;
        case 65: position = 1333; break;
        case 66: position = 1369; break;
        case 67: position = 1398; break;
        case 68: position = 1468; break;
        case 69: position = 1488; break;
        case 70: position = 1533; break;
        case 71: position = 1560; break;
        case 72: position = 1587; break;
        case 73: position = 1588; break;
        case 74: position = 1589; break;
        // VarPortion starts where the 84-wide Variable field, at 1589, ends.
        case 75: position = 1673; break;
      }
      return (position);
    } //end tFieldStartPosition

    /// <summary>
    /// Widths used both to pad when building and to slice when parsing; indexes 0 to 74 must total
    /// 1673. Each width repeats the cut-off in the matching property setter, and a setter limit
    /// below its table width would lose characters on every parse. An unknown index returns 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      short length = 0;
      switch (fieldNumber)
      {
        case 0: length = 20; break;
        case 1: length = 3; break;
        case 2: length = 1; break;
        case 3: length = 21; break;
        case 4: length = 7; break;
        case 5: length = 1; break;
        case 6: length = 1; break;
        case 7: length = 1; break;
        case 8: length = 1; break;
        case 9: length = 1; break;
        case 10: length = 1; break;
        case 11: length = 1; break;
        case 12: length = 1; break;
        case 13: length = 1; break;
        case 14: length = 1; break;
        case 15: length = 14; break;
        case 16: length = 25; break;
        case 17: length = 1; break;
        case 18: length = 1; break;
        case 19: length = 1; break;
        case 20: length = 8; break;
        case 21: length = 4; break;
        case 22: length = 24; break;
        case 23: length = 24; break;
        case 24: length = 44; break;
        case 25: length = 22; break;
        case 26: length = 12; break;
        case 27: length = 12; break;
        case 28: length = 25; break;
        case 29: length = 65; break;
        case 30: length = 48; break;
        case 31: length = 25; break;
        case 32: length = 34; break;
        case 33: length = 14; break;
        case 34: length = 28; break;
        case 35: length = 12; break;
        case 36: length = 6; break;
        case 37: length = 6; break;
        case 38: length = 13; break;
        case 39: length = 47; break;
        case 40: length = 7; break;
        case 41: length = 13; break;
        case 42: length = 37; break;
        case 43: length = 29; break;
        case 44: length = 13; break;
        case 45: length = 13; break;
        case 46: length = 54; break;
        case 47: length = 12; break;
        case 48: length = 13; break;
        case 49: length = 54; break;
        case 50: length = 30; break;
        case 51: length = 16; break;
        case 52: length = 42; break;
        case 53: length = 39; break;
        case 54: length = 49; break;
        case 55: length = 39; break;
        case 56: length = 49; break;
        case 57: length = 39; break;
        case 58: length = 49; break;
        case 59: length = 14; break;
        case 60: length = 33; break;
        case 61: length = 38; break;
        case 62: length = 27; break;
        case 63: length = 23; break;
        case 64: length = 24; break;
        case 65: length = 36; break;
        case 66: length = 29; break;
        case 67: length = 70; break;
        case 68: length = 20; break;
        case 69: length = 45; break;
        case 70: length = 27; break;
        case 71: length = 27; break;
        case 72: length = 1; break;
        case 73: length = 1; break;
        case 74: length = 84; break;
        // Only callers of this method see this value; tRecBuffer treats VarPortion as unbounded.
        case 75: length = 14711; break;
      }
      return (length);
    } //end tFieldLength

    /// <summary>
    /// Reads through the public getters, so each value comes back as stored: padded or trimmed
    /// according to AutoTrimFields when it was last set. An unknown index returns an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      var value = string.Empty;
      switch (fieldNumber)
      {
        case 0: value = this.ArrestNum; break;
        case 1: value = this.CommonLength; break;
        case 2: value = this.BACTestType; break;
        case 3: value = this.BACAnalyzedByName; break;
        case 4: value = this.BAConcentration; break;
        case 5: value = this.BAC08; break;
        case 6: value = this.BAC05CondLic; break;
        case 7: value = this.AnyAlcCondLic; break;
        case 8: value = this.PassUnder16yrs; break;
        case 9: value = this.BAC04CMV; break;
        case 10: value = this.BAC04HAZMAT; break;
        case 11: value = this.BAC02Minor; break;
        case 12: value = this.AnyAlcMinor; break;
        case 13: value = this.Fatal; break;
        case 14: value = this.Photos; break;
        case 15: value = this.LicenseStatus; break;
        case 16: value = this.BodyType; break;
        case 17: value = this.DUIofLiquor; break;
        case 18: value = this.DUIofDrugs; break;
        case 19: value = this.Collision; break;
        case 20: value = this.DatePoliceArrived; break;
        case 21: value = this.TimePoliceArrived; break;
        case 22: value = this.MirandaGivenWhere; break;
        case 23: value = this.ConsentGivenWhere; break;
        case 24: value = this.WitnessName; break;
        case 25: value = this.WitnessResidenceAddress; break;
        case 26: value = this.WitnessResidencePhone; break;
        case 27: value = this.WitnessBusinessPhone; break;
        case 28: value = this.WitnessRelationToViolation; break;
        case 29: value = this.NatureOfTestimony; break;
        case 30: value = this.AlcoholFoundInCar; break;
        case 31: value = this.WhereIsEvidence; break;
        case 32: value = this.DrinkingAndWhat; break;
        case 33: value = this.DrinkingHowMuch; break;
        case 34: value = this.DrinkingWhere; break;
        case 35: value = this.TimeLastDrink; break;
        case 36: value = this.WhatTimeStated; break;
        case 37: value = this.WhatTimeActual; break;
        case 38: value = this.WhatDayStated; break;
        case 39: value = this.WhereAreYou; break;
        case 40: value = this.AreYouIll; break;
        case 41: value = this.TakingMeds; break;
        case 42: value = this.WhatKindOfMeds; break;
        case 43: value = this.TimeLastDose; break;
        case 44: value = this.Diabetes; break;
        case 45: value = this.Insulin; break;
        case 46: value = this.Doctor; break;
        case 47: value = this.Hurt; break;
        case 48: value = this.BumpOnTheHead; break;
        case 49: value = this.WhereElseHurt; break;
        case 50: value = this.WhenLastMeal; break;
        case 51: value = this.EatenSince; break;
        case 52: value = this.WhatEaten; break;
        case 53: value = this.HowMuchSleepLastNight; break;
        case 54: value = this.HowMuchSleepToday; break;
        case 55: value = this.WereYouDriving; break;
        case 56: value = this.WhoWasDriving; break;
        case 57: value = this.FromWhere; break;
        case 58: value = this.WhenDidYouLeave; break;
        case 59: value = this.HowManyStops; break;
        case 60: value = this.WhereStopped; break;
        case 61: value = this.WhyStopped; break;
        case 62: value = this.AgainBeenDrinking; break;
        case 63: value = this.AgainHowMuch; break;
        case 64: value = this.AgainWhere; break;
        case 65: value = this.AreYouFitToDrive; break;
        case 66: value = this.AsFitAsIfNotDrinking; break;
        case 67: value = this.AffectedByDrink; break;
        case 68: value = this.AccidentNum; break;
        case 69: value = this.AccidentLiquorSince; break;
        case 70: value = this.AccidentWereYouDriving; break;
        case 71: value = this.AccidentHowLongAgo; break;
        case 72: value = this.PassUnder21; break;
        case 73: value = this.AnyDrugMinor; break;
        case 74: value = this.Variable; break;
        case 75: value = this.VarPortion; break;
      }
      return (value);
    } //end tGetFieldValue

    /// <summary>
    /// Writes through the public setters, so every width and trim rule applies. An index outside 0
    /// to 75 is ignored, and a null value throws for every field except VarPortion.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: this.ArrestNum = fieldValue; break;
        case 1: this.CommonLength = fieldValue; break;
        case 2: this.BACTestType = fieldValue; break;
        case 3: this.BACAnalyzedByName = fieldValue; break;
        case 4: this.BAConcentration = fieldValue; break;
        case 5: this.BAC08 = fieldValue; break;
        case 6: this.BAC05CondLic = fieldValue; break;
        case 7: this.AnyAlcCondLic = fieldValue; break;
        case 8: this.PassUnder16yrs = fieldValue; break;
        case 9: this.BAC04CMV = fieldValue; break;
        case 10: this.BAC04HAZMAT = fieldValue; break;
        case 11: this.BAC02Minor = fieldValue; break;
        case 12: this.AnyAlcMinor = fieldValue; break;
        case 13: this.Fatal = fieldValue; break;
        case 14: this.Photos = fieldValue; break;
        case 15: this.LicenseStatus = fieldValue; break;
        case 16: this.BodyType = fieldValue; break;
        case 17: this.DUIofLiquor = fieldValue; break;
        case 18: this.DUIofDrugs = fieldValue; break;
        case 19: this.Collision = fieldValue; break;
        case 20: this.DatePoliceArrived = fieldValue; break;
        case 21: this.TimePoliceArrived = fieldValue; break;
        case 22: this.MirandaGivenWhere = fieldValue; break;
        case 23: this.ConsentGivenWhere = fieldValue; break;
        case 24: this.WitnessName = fieldValue; break;
        case 25: this.WitnessResidenceAddress = fieldValue; break;
        case 26: this.WitnessResidencePhone = fieldValue; break;
        case 27: this.WitnessBusinessPhone = fieldValue; break;
        case 28: this.WitnessRelationToViolation = fieldValue; break;
        case 29: this.NatureOfTestimony = fieldValue; break;
        case 30: this.AlcoholFoundInCar = fieldValue; break;
        case 31: this.WhereIsEvidence = fieldValue; break;
        case 32: this.DrinkingAndWhat = fieldValue; break;
        case 33: this.DrinkingHowMuch = fieldValue; break;
        case 34: this.DrinkingWhere = fieldValue; break;
        case 35: this.TimeLastDrink = fieldValue; break;
        case 36: this.WhatTimeStated = fieldValue; break;
        case 37: this.WhatTimeActual = fieldValue; break;
        case 38: this.WhatDayStated = fieldValue; break;
        case 39: this.WhereAreYou = fieldValue; break;
        case 40: this.AreYouIll = fieldValue; break;
        case 41: this.TakingMeds = fieldValue; break;
        case 42: this.WhatKindOfMeds = fieldValue; break;
        case 43: this.TimeLastDose = fieldValue; break;
        case 44: this.Diabetes = fieldValue; break;
        case 45: this.Insulin = fieldValue; break;
        case 46: this.Doctor = fieldValue; break;
        case 47: this.Hurt = fieldValue; break;
        case 48: this.BumpOnTheHead = fieldValue; break;
        case 49: this.WhereElseHurt = fieldValue; break;
        case 50: this.WhenLastMeal = fieldValue; break;
        case 51: this.EatenSince = fieldValue; break;
        case 52: this.WhatEaten = fieldValue; break;
        case 53: this.HowMuchSleepLastNight = fieldValue; break;
        case 54: this.HowMuchSleepToday = fieldValue; break;
        case 55: this.WereYouDriving = fieldValue; break;
        case 56: this.WhoWasDriving = fieldValue; break;
        case 57: this.FromWhere = fieldValue; break;
        case 58: this.WhenDidYouLeave = fieldValue; break;
        case 59: this.HowManyStops = fieldValue; break;
        case 60: this.WhereStopped = fieldValue; break;
        case 61: this.WhyStopped = fieldValue; break;
        case 62: this.AgainBeenDrinking = fieldValue; break;
        case 63: this.AgainHowMuch = fieldValue; break;
        case 64: this.AgainWhere = fieldValue; break;
        case 65: this.AreYouFitToDrive = fieldValue; break;
        case 66: this.AsFitAsIfNotDrinking = fieldValue; break;
        case 67: this.AffectedByDrink = fieldValue; break;
        case 68: this.AccidentNum = fieldValue; break;
        case 69: this.AccidentLiquorSince = fieldValue; break;
        case 70: this.AccidentWereYouDriving = fieldValue; break;
        case 71: this.AccidentHowLongAgo = fieldValue; break;
        case 72: this.PassUnder21 = fieldValue; break;
        case 73: this.AnyDrugMinor = fieldValue; break;
        case 74: this.Variable = fieldValue; break;
        case 75: this.VarPortion = fieldValue; break;
      }
    } //end tSetFieldValue

    /// <summary>
    /// Each field is set to empty through its setter. With AutoTrimFields false, every fixed field
    /// becomes spaces of its own width, e.g. ArrestNum becomes 20 spaces, while VarPortion becomes
    /// empty.
    /// </summary>
    public void tClearRec()
    {
      for (short i = 0; i <= tFieldCount; i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }
    } //end tClearRec

    /// <summary>
    /// Copies another record by reading its tRecBuffer through reflection and parsing the result
    /// here. Only the record text crosses over; this instance keeps its own AutoTrimFields and
    /// applies it to the copied values.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Compares only the short type name, without the namespace.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
            // A source with a different type name, like a null source below, leaves this record as
            // if an empty string had been parsed, with every field set to empty.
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
        // Any exception during the copy, for example from the reflection call, gives the same
        // empty result as the other failure branches.
        tRecBuffer = string.Empty;
      }
    } //end tClone

    /// <summary>
    /// In this class it is called only with values no longer than fieldLength, so padding gives
    /// exactly fieldLength characters. Trim also removes leading white space, so "  12" becomes
    /// "12" and is later built into the record left-aligned as "12" followed by spaces.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (this._autoTrimFields)
      {
        return (fieldValue.Trim());
      }
      else
      {
        return (fieldValue.PadRight(fieldLength));
      }
    } //end GetAutoTrimmedField

    #region --- Support Routines ---
    /// <summary>
    /// The string currently being sliced by the tRecBuffer setter.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// The string being built by the tRecBuffer getter; PrepAddToRecord empties it before each
    /// build.
    /// </summary>
    private string _recordToBuild;
    /// <summary>
    /// One-based position of the next unread character. It becomes -1 once the end is reached or a
    /// read fails, and after that every GetField call returns an empty string.
    /// </summary>
    short _nextStartField;

    /// <summary>
    /// Must run before a sequence of AddToRecord calls, or new text is appended to the previous
    /// record.
    /// </summary>
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    } //end PrepAddToRecord()

    /// <summary>
    /// Pads only when fieldLength is positive. tRecBuffer passes -1 and pads beforehand, so here
    /// the text is appended unchanged.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
      {
        _recordToBuild += field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild += field;
      }
    } //end AddToRecord()

    /// <summary>
    /// Starts at 1 because GetField subtracts 1 to get the zero-based Substring index.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters and advances the cursor. With a zero or negative
    /// length, it returns everything that is left and ends the read.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string field = string.Empty;
      try
      {
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Throws when fewer than fieldLength characters remain, or when no string was
            // supplied. The catch below turns either case into an empty field and stops all later
            // reads, so a partial trailing field is dropped instead of being returned short.
            field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // Stepping past the last character ends the read. For a 1673-character string the
            // cursor reaches 1674 after Variable, so VarPortion gets an empty string.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // The tail read: for a 1680-character record this returns characters 1674 to 1680,
            // seven in all, as VarPortion.
            field = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Marks the read as finished so every remaining field parses as empty.
        _nextStartField = -1;
        return (string.Empty);
      }
      return (field);
    } //end GetField

    /// <summary>
    /// Pads the built string with spaces up to smallestLength when it is shorter, and never cuts a
    /// longer one, so VarPortion text beyond 1673 is kept.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string tempRecord = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          // After PadRight the string is exactly smallestLength characters long, so the Substring
          // returns it whole.
          tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          tempRecord = _recordToBuild;
        }
      }
      else
      {
        tempRecord = _recordToBuild;
      }
      return (tempRecord);
    }
    #endregion --- Support Routines ---

  } //end class Breath3Me
} //end namespace QuaveVik.Zalvero.Common.Objects
