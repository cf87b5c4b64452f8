/*
 * Holds 82 text fields, 41 pairs of an 8-character and a 4-character slot, and converts them to
 * and from one 492-character fixed-width record. Reading tRecBuffer fetches each field by number
 * through tGetFieldValue, pads it to tFieldLength and joins the results with PrepAddToRecord,
 * AddToRecord and GetRecord. Writing tRecBuffer runs PrepGetField, then calls GetField once per
 * field in the same order and hands each slice to tSetFieldValue. Every stored value passes
 * through its property setter, which cuts over-long input to the slot width and otherwise trims or
 * pads it according to AutoTrimFields. tClone and tClearRec reuse these same paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Being serializable, every instance field is persisted with the object, including the parse
  /// cursor, the build buffer and the trim flag, not only the 82 values.
  /// </summary>
  [Serializable]
  public class MSGTableSyncFMSInitString : IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Set by Dispose and read only there; no other member checks it, so properties and record
    /// methods keep working after disposal.
    /// </summary>
    private bool _disposed = false;
    /// <summary>
    /// Record width: 41 pairs of 8 + 4 characters gives 41 × 12 = 492, which equals the last
    /// field's start of 488 plus its length of 4. GetRecord pads a built record up to this length.
    /// </summary>
    private short _fixedRecordLength = 492;
    /// <summary>
    /// Number of fields the loops visit, numbers 0 through 81. It must equal the number of cases in
    /// the lookup switches, or fields would be skipped or would fall through to the empty defaults.
    /// </summary>
    private int _fieldCount = 82;
    /// <summary>
    /// When true, setters trim values that fit their slot instead of padding them. It defaults to
    /// false, so stored values are space-padded to their width unless a caller turns this on.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// The string being parsed; PrepGetField sets it and GetField slices it.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// One-based cursor into _recordToSplit for the next GetField call. The value -1 marks the
    /// record as exhausted, and every later GetField then returns an empty string.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Accumulator for the record being built. PrepAddToRecord resets it and AddToRecord appends to
    /// it, so GetRecord sees only the fields appended since the last reset.
    /// </summary>
    private string _recordToBuild;
    /// <summary>
    /// Backing fields come in date/time pairs in field-number order, and this pair is fields 0 and
    /// 1. They start as unpadded empty strings, but the tRecBuffer getter pads them, so a fresh
    /// instance builds a record of 492 spaces.
    /// </summary>
    private string _tsFFdepartModDate = "";
    private string _tsFFdepartModTime = "";
    private string _tsFTNarrModDate = "";
    private string _tsFTNarrModTime = "";
    private string _tsFStudyModDate = "";
    private string _tsFStudyModTime = "";
    private string _tsFStudyOptModDate = "";
    private string _tsFStudyOptModTime = "";
    private string _tsFChemCodeModDate = "";
    private string _tsFChemCodeModTime = "";
    private string _tsFChemCtrlModDate = "";
    private string _tsFChemCtrlModTime = "";
    private string _tsFChemPenModDate = "";
    private string _tsFChemPenModTime = "";
    private string _tsFChemSynsModDate = "";
    private string _tsFChemSynsModTime = "";
    private string _tsFFFCodesModDate = "";
    private string _tsFFFCodesModTime = "";
    private string _tsFSecurityModDate = "";
    private string _tsFSecurityModTime = "";
    private string _tsFRegNamesModDate = "";
    private string _tsFRegNamesModTime = "";
    private string _tsFPermitModDate = "";
    private string _tsFPermitModTime = "";
    private string _tsFHydrantModDate = "";
    private string _tsFHydrantModTime = "";
    private string _tsFPrmtTypeModDate = "";
    private string _tsFPrmtTypeModTime = "";
    private string _tsFCmplTypeModDate = "";
    private string _tsFCmplTypeModTime = "";
    private string _tsFFeePolcyModDate = "";
    private string _tsFFeePolcyModTime = "";
    private string _tsFRegulatnModDate = "";
    private string _tsFRegulatnModTime = "";
    private string _tsFReguImgsModDate = "";
    private string _tsFReguImgsModTime = "";
    private string _tsFVendorModDate = "";
    private string _tsFVendorModTime = "";
    private string _tsFVendorEmModDate = "";
    private string _tsFVendorEmModTime = "";
    private string _tsFVendorLcModDate = "";
    private string _tsFVendorLcModTime = "";
    private string _tsFInspTypeModDate = "";
    private string _tsFInspTypeModTime = "";
    private string _tsFVioTypeModDate = "";
    private string _tsFVioTypeModTime = "";
    private string _tsFCustmCtlModDate = "";
    private string _tsFCustmCtlModTime = "";
    private string _tsFCustmFrmModDate = "";
    private string _tsFCustmFrmModTime = "";
    private string _tsFCustmHlpModDate = "";
    private string _tsFCustmHlpModTime = "";
    private string _tsFMailCodeModDate = "";
    private string _tsFMailCodeModTime = "";
    private string _tsFPCautionModDate = "";
    private string _tsFPCautionModTime = "";
    private string _tsFSitAliasModDate = "";
    private string _tsFSitAliasModTime = "";
    private string _tsFUSR2GRPModDate = "";
    private string _tsFUSR2GRPModTime = "";
    private string _tsFStudyIncModDate = "";
    private string _tsFStudyIncModTime = "";
    private string _tsFN5_1A_TModDate = "";
    private string _tsFN5_1A_TModTime = "";
    private string _tsFN5_1B_TModDate = "";
    private string _tsFN5_1B_TModTime = "";
    private string _tsFN5_1C_TModDate = "";
    private string _tsFN5_1C_TModTime = "";
    private string _tsFN5_2_TModDate = "";
    private string _tsFN5_2_TModTime = "";
    private string _tsFN5_3_TModDate = "";
    private string _tsFN5_3_TModTime = "";
    private string _tsFN5_7A_TModDate = "";
    private string _tsFN5_7A_TModTime = "";
    private string _tsFN5_7B_TModDate = "";
    private string _tsFN5_7B_TModTime = "";
    private string _tsFN5_MST_TModDate = "";
    private string _tsFN5_MST_TModTime = "";
    private string _tsFXtrnlIDsLastModDate = "";
    private string _tsFXtrnlIDsLastModTime = "";
    /// <summary>
    /// The final pair, fields 80 and 81, fills offsets 480 through 491, the last 12 characters of
    /// the record.
    /// </summary>
    private string _tsFFFCodesXModDate = "";
    private string _tsFFFCodesXModTime = "";

    /// <summary>
    /// Every field keeps its initializer, so AutoTrimFields starts false and all 82 values start as
    /// empty strings.
    /// </summary>
    public MSGTableSyncFMSInitString()
    {
    }

    /// <summary>
    /// Marks the instance disposed through Dispose(true) and suppresses finalization. Nothing is
    /// released, because the instance holds only strings, numbers and flags.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A second call returns at the guard. The disposing argument does not change the outcome.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (this._disposed)
        return;
      this._disposed = true;
    }

    /// <summary>
    /// Setting this re-normalizes the current record under the new mode. Trimming on turns "AB
    /// " into "AB", and trimming off pads "AB" back to "AB      ". Trim also strips leading
    /// whitespace, so " AB" becomes "AB" and shifts left in its slot on the next build.
    /// </summary>
    public bool AutoTrimFields
    {
      get
      {
        return this._autoTrimFields;
      }
      set
      {
        this._autoTrimFields = value;
        // The getter pads every field whatever the mode, and the setter then passes each slice
        // through its property setter under the flag just stored. The round trip therefore depends
        // only on the new value, which must be assigned before this line.
        this.tRecBuffer = this.tRecBuffer;
      }
    }

    /// <summary>
    /// Read-only view of _fieldCount, used as the loop bound by tRecBuffer and tClearRec.
    /// </summary>
    public int tFieldCount
    {
      get
      {
        return this._fieldCount;
      }
    }

    /// <summary>
    /// Minimum length handed to GetRecord. A longer built record is not cut down to it.
    /// </summary>
    public short tFixedRecLen
    {
      get
      {
        return this._fixedRecordLength;
      }
    }

    /// <summary>
    /// Serializes or parses the whole record. Reading rebuilds the string from the current values
    /// on every call. Writing overwrites all 82 fields, even when the input is short, empty or
    /// null.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        // Clears the build buffer so the new record starts at offset 0 rather than after the text
        // of an earlier build.
        this.PrepAddToRecord();
        // Fields are appended in number order, so each lands at the offset tFieldStartPosition
        // lists only because the widths add up in that same order. For example, field 2 starts at
        // 8 + 4 = 12.
        for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; ++fieldNumber)
        {
          // Each value is padded to its slot width before being appended, and it is passed with
          // length -1 so AddToRecord appends it unchanged. Setters cap stored values at the slot
          // width, so each field contributes exactly its width.
          if (this.tFieldName(fieldNumber) != "VarPortion")
            this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
          else if (this.tFieldName(fieldNumber) == "VarPortion")
            this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
        }
        // With every field at full width the built string is already 492 characters, so GetRecord
        // returns it as is. GetRecord pads only when the build came up short.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Stores the input and resets the cursor to its first character. Without this step a
        // second assignment would continue from where the previous parse stopped.
        this.PrepGetField(value);
        // Slices are taken one after another using each field's width. For example, a 10-character
        // input gives field 0 its first 8 characters. Field 1 then asks for 4 characters when only
        // 2 remain, so the Substring fails, GetField returns empty and marks the record exhausted,
        // and fields 1 through 81 all receive empty values.
        for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; ++fieldNumber)
        {
          // An empty slice still goes through the property setter. With trimming off, the setter
          // stores it as spaces of the slot width, for example 4 spaces for a time field.
          if (this.tFieldName(fieldNumber) != "VarPortion")
            this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
          else if (this.tFieldName(fieldNumber) == "VarPortion")
            this.tSetFieldValue(fieldNumber, this.GetField(-1));
        }
      }
    }

    /// <summary>
    /// Fields 0 and 1: this 8-character value occupies offsets 0–7, and tsFFdepartModTime occupies
    /// offsets 8–11.
    /// </summary>
    public string tsFFdepartModDate
    {
      get
      {
        // Returns the stored string as is. It is unpadded if trimming was on when it was set, and
        // only the tRecBuffer getter pads it to 8.
        return this._tsFFdepartModDate;
      }
      set
      {
        // Setter rule shared by every date property: input longer than 8 is cut to its first 8
        // characters without trimming, even when AutoTrimFields is on, and shorter input is
        // trimmed or padded by GetAutoTrimmedField. A null value throws at value.Length. For
        // example, "ABCDEFGHIJ" stores "ABCDEFGH", and "AB" stores "AB      " with trimming off.
        if (value.Length > 8)
          this._tsFFdepartModDate = value.Substring(0, 8);
        else
          this._tsFFdepartModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    /// <summary>
    /// Field 1, a 4-character slot. When the record is parsed, GetField reads it at cursor 9 as
    /// Substring(8, 4).
    /// </summary>
    public string tsFFdepartModTime
    {
      get
      {
        return this._tsFFdepartModTime;
      }
      set
      {
        // Time properties follow the same rule at width 4: "ABCDE" stores "ABCD", and " AB" stores
        // " AB " untrimmed or "AB" trimmed.
        if (value.Length > 4)
          this._tsFFdepartModTime = value.Substring(0, 4);
        else
          this._tsFFdepartModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 2 and 3: the date sits at offsets 12–19 and tsFTNarrModTime at 20–23.
    /// </summary>
    public string tsFTNarrModDate
    {
      get
      {
        return this._tsFTNarrModDate;
      }
      set
      {
        // Empty input stores "" with trimming on and 8 spaces with trimming off. The getter
        // therefore returns different strings for the same record depending on the mode.
        if (value.Length > 8)
          this._tsFTNarrModDate = value.Substring(0, 8);
        else
          this._tsFTNarrModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFTNarrModTime
    {
      get
      {
        return this._tsFTNarrModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFTNarrModTime = value.Substring(0, 4);
        else
          this._tsFTNarrModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 4 and 5, at offsets 24–31 for this date and 32–35 for tsFStudyModTime.
    /// </summary>
    public string tsFStudyModDate
    {
      get
      {
        return this._tsFStudyModDate;
      }
      set
      {
        // A value of exactly 8 characters is not cut but still goes through GetAutoTrimmedField. "
        // ABCDEFG" keeps its leading space with trimming off and becomes "ABCDEFG" with trimming
        // on.
        if (value.Length > 8)
          this._tsFStudyModDate = value.Substring(0, 8);
        else
          this._tsFStudyModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFStudyModTime
    {
      get
      {
        return this._tsFStudyModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFStudyModTime = value.Substring(0, 4);
        else
          this._tsFStudyModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 6 and 7, at offsets 36–43 and 44–47.
    /// </summary>
    public string tsFStudyOptModDate
    {
      get
      {
        return this._tsFStudyOptModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFStudyOptModDate = value.Substring(0, 8);
        else
          this._tsFStudyOptModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFStudyOptModTime
    {
      get
      {
        return this._tsFStudyOptModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFStudyOptModTime = value.Substring(0, 4);
        else
          this._tsFStudyOptModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 8 and 9: the date covers offsets 48–55, read by GetField at cursor 49 as
    /// Substring(48, 8), and the time covers 56–59.
    /// </summary>
    public string tsFChemCodeModDate
    {
      get
      {
        return this._tsFChemCodeModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFChemCodeModDate = value.Substring(0, 8);
        else
          this._tsFChemCodeModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFChemCodeModTime
    {
      get
      {
        return this._tsFChemCodeModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFChemCodeModTime = value.Substring(0, 4);
        else
          this._tsFChemCodeModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 10 and 11, at offsets 60–67 and 68–71.
    /// </summary>
    public string tsFChemCtrlModDate
    {
      get
      {
        return this._tsFChemCtrlModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFChemCtrlModDate = value.Substring(0, 8);
        else
          this._tsFChemCtrlModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFChemCtrlModTime
    {
      get
      {
        return this._tsFChemCtrlModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFChemCtrlModTime = value.Substring(0, 4);
        else
          this._tsFChemCtrlModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 12 and 13: offsets 72–79 for this date and 80–83 for tsFChemPenModTime.
    /// </summary>
    public string tsFChemPenModDate
    {
      get
      {
        return this._tsFChemPenModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFChemPenModDate = value.Substring(0, 8);
        else
          this._tsFChemPenModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFChemPenModTime
    {
      get
      {
        return this._tsFChemPenModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFChemPenModTime = value.Substring(0, 4);
        else
          this._tsFChemPenModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 14 and 15, at offsets 84–91 and 92–95.
    /// </summary>
    public string tsFChemSynsModDate
    {
      get
      {
        return this._tsFChemSynsModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFChemSynsModDate = value.Substring(0, 8);
        else
          this._tsFChemSynsModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFChemSynsModTime
    {
      get
      {
        return this._tsFChemSynsModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFChemSynsModTime = value.Substring(0, 4);
        else
          this._tsFChemSynsModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 16 and 17, at offsets 96–103 and 104–107. This pair is separate from the tsFFFCodesX
    /// pair at the end of the record.
    /// </summary>
    public string tsFFFCodesModDate
    {
      get
      {
        return this._tsFFFCodesModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFFFCodesModDate = value.Substring(0, 8);
        else
          this._tsFFFCodesModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFFFCodesModTime
    {
      get
      {
        return this._tsFFFCodesModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFFFCodesModTime = value.Substring(0, 4);
        else
          this._tsFFFCodesModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 18 and 19, at offsets 108–115 and 116–119.
    /// </summary>
    public string tsFSecurityModDate
    {
      get
      {
        return this._tsFSecurityModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFSecurityModDate = value.Substring(0, 8);
        else
          this._tsFSecurityModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFSecurityModTime
    {
      get
      {
        return this._tsFSecurityModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFSecurityModTime = value.Substring(0, 4);
        else
          this._tsFSecurityModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 20 and 21: the date sits at 120–127 and the time at 128–131.
    /// </summary>
    public string tsFRegNamesModDate
    {
      get
      {
        return this._tsFRegNamesModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFRegNamesModDate = value.Substring(0, 8);
        else
          this._tsFRegNamesModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFRegNamesModTime
    {
      get
      {
        return this._tsFRegNamesModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFRegNamesModTime = value.Substring(0, 4);
        else
          this._tsFRegNamesModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 22 and 23, at offsets 132–139 and 140–143.
    /// </summary>
    public string tsFPermitModDate
    {
      get
      {
        return this._tsFPermitModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFPermitModDate = value.Substring(0, 8);
        else
          this._tsFPermitModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFPermitModTime
    {
      get
      {
        return this._tsFPermitModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFPermitModTime = value.Substring(0, 4);
        else
          this._tsFPermitModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 24 and 25, at offsets 144–151 and 152–155.
    /// </summary>
    public string tsFHydrantModDate
    {
      get
      {
        return this._tsFHydrantModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFHydrantModDate = value.Substring(0, 8);
        else
          this._tsFHydrantModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFHydrantModTime
    {
      get
      {
        return this._tsFHydrantModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFHydrantModTime = value.Substring(0, 4);
        else
          this._tsFHydrantModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 26 and 27: offsets 156–163 for the date and 164–167 for tsFPrmtTypeModTime.
    /// </summary>
    public string tsFPrmtTypeModDate
    {
      get
      {
        return this._tsFPrmtTypeModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFPrmtTypeModDate = value.Substring(0, 8);
        else
          this._tsFPrmtTypeModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFPrmtTypeModTime
    {
      get
      {
        return this._tsFPrmtTypeModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFPrmtTypeModTime = value.Substring(0, 4);
        else
          this._tsFPrmtTypeModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 28 and 29, at offsets 168–175 and 176–179.
    /// </summary>
    public string tsFCmplTypeModDate
    {
      get
      {
        return this._tsFCmplTypeModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFCmplTypeModDate = value.Substring(0, 8);
        else
          this._tsFCmplTypeModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFCmplTypeModTime
    {
      get
      {
        return this._tsFCmplTypeModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFCmplTypeModTime = value.Substring(0, 4);
        else
          this._tsFCmplTypeModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 30 and 31, at offsets 180–187 and 188–191.
    /// </summary>
    public string tsFFeePolcyModDate
    {
      get
      {
        return this._tsFFeePolcyModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFFeePolcyModDate = value.Substring(0, 8);
        else
          this._tsFFeePolcyModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFFeePolcyModTime
    {
      get
      {
        return this._tsFFeePolcyModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFFeePolcyModTime = value.Substring(0, 4);
        else
          this._tsFFeePolcyModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 32 and 33, at offsets 192–199 and 200–203. Field 33 is the worked example in
    /// tFieldStartPosition: 12 × 16 + 8 = 200.
    /// </summary>
    public string tsFRegulatnModDate
    {
      get
      {
        return this._tsFRegulatnModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFRegulatnModDate = value.Substring(0, 8);
        else
          this._tsFRegulatnModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFRegulatnModTime
    {
      get
      {
        return this._tsFRegulatnModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFRegulatnModTime = value.Substring(0, 4);
        else
          this._tsFRegulatnModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 34 and 35, at offsets 204–211 and 212–215.
    /// </summary>
    public string tsFReguImgsModDate
    {
      get
      {
        return this._tsFReguImgsModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFReguImgsModDate = value.Substring(0, 8);
        else
          this._tsFReguImgsModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFReguImgsModTime
    {
      get
      {
        return this._tsFReguImgsModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFReguImgsModTime = value.Substring(0, 4);
        else
          this._tsFReguImgsModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 36 and 37, at offsets 216–223 and 224–227.
    /// </summary>
    public string tsFVendorModDate
    {
      get
      {
        return this._tsFVendorModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFVendorModDate = value.Substring(0, 8);
        else
          this._tsFVendorModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFVendorModTime
    {
      get
      {
        return this._tsFVendorModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFVendorModTime = value.Substring(0, 4);
        else
          this._tsFVendorModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 38 and 39, at offsets 228–235 and 236–239.
    /// </summary>
    public string tsFVendorEmModDate
    {
      get
      {
        return this._tsFVendorEmModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFVendorEmModDate = value.Substring(0, 8);
        else
          this._tsFVendorEmModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFVendorEmModTime
    {
      get
      {
        return this._tsFVendorEmModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFVendorEmModTime = value.Substring(0, 4);
        else
          this._tsFVendorEmModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 40 and 41: the date spans 240–247 and the time 248–251, which is just past the middle
    /// of the 492-character record.
    /// </summary>
    public string tsFVendorLcModDate
    {
      get
      {
        return this._tsFVendorLcModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFVendorLcModDate = value.Substring(0, 8);
        else
          this._tsFVendorLcModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFVendorLcModTime
    {
      get
      {
        return this._tsFVendorLcModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFVendorLcModTime = value.Substring(0, 4);
        else
          this._tsFVendorLcModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 42 and 43, at offsets 252–259 and 260–263.
    /// </summary>
    public string tsFInspTypeModDate
    {
      get
      {
        return this._tsFInspTypeModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFInspTypeModDate = value.Substring(0, 8);
        else
          this._tsFInspTypeModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFInspTypeModTime
    {
      get
      {
        return this._tsFInspTypeModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFInspTypeModTime = value.Substring(0, 4);
        else
          this._tsFInspTypeModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 44 and 45, at offsets 264–271 and 272–275.
    /// </summary>
    public string tsFVioTypeModDate
    {
      get
      {
        return this._tsFVioTypeModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFVioTypeModDate = value.Substring(0, 8);
        else
          this._tsFVioTypeModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFVioTypeModTime
    {
      get
      {
        return this._tsFVioTypeModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFVioTypeModTime = value.Substring(0, 4);
        else
          this._tsFVioTypeModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 46 and 47, at offsets 276–283 and 284–287.
    /// </summary>
    public string tsFCustmCtlModDate
    {
      get
      {
        return this._tsFCustmCtlModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFCustmCtlModDate = value.Substring(0, 8);
        else
          this._tsFCustmCtlModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFCustmCtlModTime
    {
      get
      {
        return this._tsFCustmCtlModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFCustmCtlModTime = value.Substring(0, 4);
        else
          this._tsFCustmCtlModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 48 and 49, at offsets 288–295 and 296–299.
    /// </summary>
    public string tsFCustmFrmModDate
    {
      get
      {
        return this._tsFCustmFrmModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFCustmFrmModDate = value.Substring(0, 8);
        else
          this._tsFCustmFrmModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFCustmFrmModTime
    {
      get
      {
        return this._tsFCustmFrmModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFCustmFrmModTime = value.Substring(0, 4);
        else
          this._tsFCustmFrmModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 50 and 51, at offsets 300–307 and 308–311.
    /// </summary>
    public string tsFCustmHlpModDate
    {
      get
      {
        return this._tsFCustmHlpModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFCustmHlpModDate = value.Substring(0, 8);
        else
          this._tsFCustmHlpModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFCustmHlpModTime
    {
      get
      {
        return this._tsFCustmHlpModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFCustmHlpModTime = value.Substring(0, 4);
        else
          this._tsFCustmHlpModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 52 and 53, at offsets 312–319 and 320–323.
    /// </summary>
    public string tsFMailCodeModDate
    {
      get
      {
        return this._tsFMailCodeModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFMailCodeModDate = value.Substring(0, 8);
        else
          this._tsFMailCodeModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFMailCodeModTime
    {
      get
      {
        return this._tsFMailCodeModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFMailCodeModTime = value.Substring(0, 4);
        else
          this._tsFMailCodeModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 54 and 55, at offsets 324–331 and 332–335.
    /// </summary>
    public string tsFPCautionModDate
    {
      get
      {
        return this._tsFPCautionModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFPCautionModDate = value.Substring(0, 8);
        else
          this._tsFPCautionModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFPCautionModTime
    {
      get
      {
        return this._tsFPCautionModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFPCautionModTime = value.Substring(0, 4);
        else
          this._tsFPCautionModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 56 and 57, at offsets 336–343 and 344–347.
    /// </summary>
    public string tsFSitAliasModDate
    {
      get
      {
        return this._tsFSitAliasModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFSitAliasModDate = value.Substring(0, 8);
        else
          this._tsFSitAliasModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFSitAliasModTime
    {
      get
      {
        return this._tsFSitAliasModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFSitAliasModTime = value.Substring(0, 4);
        else
          this._tsFSitAliasModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 58 and 59, at offsets 348–355 and 356–359.
    /// </summary>
    public string tsFUSR2GRPModDate
    {
      get
      {
        return this._tsFUSR2GRPModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFUSR2GRPModDate = value.Substring(0, 8);
        else
          this._tsFUSR2GRPModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFUSR2GRPModTime
    {
      get
      {
        return this._tsFUSR2GRPModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFUSR2GRPModTime = value.Substring(0, 4);
        else
          this._tsFUSR2GRPModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 60 and 61, at offsets 360–367 and 368–371.
    /// </summary>
    public string tsFStudyIncModDate
    {
      get
      {
        return this._tsFStudyIncModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFStudyIncModDate = value.Substring(0, 8);
        else
          this._tsFStudyIncModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFStudyIncModTime
    {
      get
      {
        return this._tsFStudyIncModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFStudyIncModTime = value.Substring(0, 4);
        else
          this._tsFStudyIncModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 62 and 63, at offsets 372–379 and 380–383.
    /// </summary>
    public string tsFN5_1A_TModDate
    {
      get
      {
        return this._tsFN5_1A_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_1A_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_1A_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_1A_TModTime
    {
      get
      {
        return this._tsFN5_1A_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_1A_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_1A_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 64 and 65, at offsets 384–391 and 392–395.
    /// </summary>
    public string tsFN5_1B_TModDate
    {
      get
      {
        return this._tsFN5_1B_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_1B_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_1B_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_1B_TModTime
    {
      get
      {
        return this._tsFN5_1B_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_1B_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_1B_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 66 and 67, at offsets 396–403 and 404–407.
    /// </summary>
    public string tsFN5_1C_TModDate
    {
      get
      {
        return this._tsFN5_1C_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_1C_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_1C_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_1C_TModTime
    {
      get
      {
        return this._tsFN5_1C_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_1C_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_1C_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 68 and 69, at offsets 408–415 and 416–419.
    /// </summary>
    public string tsFN5_2_TModDate
    {
      get
      {
        return this._tsFN5_2_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_2_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_2_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_2_TModTime
    {
      get
      {
        return this._tsFN5_2_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_2_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_2_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 70 and 71, at offsets 420–427 and 428–431.
    /// </summary>
    public string tsFN5_3_TModDate
    {
      get
      {
        return this._tsFN5_3_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_3_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_3_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_3_TModTime
    {
      get
      {
        return this._tsFN5_3_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_3_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_3_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 72 and 73, at offsets 432–439 and 440–443.
    /// </summary>
    public string tsFN5_7A_TModDate
    {
      get
      {
        return this._tsFN5_7A_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_7A_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_7A_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_7A_TModTime
    {
      get
      {
        return this._tsFN5_7A_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_7A_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_7A_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 74 and 75, at offsets 444–451 and 452–455.
    /// </summary>
    public string tsFN5_7B_TModDate
    {
      get
      {
        return this._tsFN5_7B_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_7B_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_7B_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_7B_TModTime
    {
      get
      {
        return this._tsFN5_7B_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_7B_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_7B_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 76 and 77, at offsets 456–463 and 464–467.
    /// </summary>
    public string tsFN5_MST_TModDate
    {
      get
      {
        return this._tsFN5_MST_TModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFN5_MST_TModDate = value.Substring(0, 8);
        else
          this._tsFN5_MST_TModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFN5_MST_TModTime
    {
      get
      {
        return this._tsFN5_MST_TModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFN5_MST_TModTime = value.Substring(0, 4);
        else
          this._tsFN5_MST_TModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 78 and 79, at offsets 468–475 and 476–479.
    /// </summary>
    public string tsFXtrnlIDsLastModDate
    {
      get
      {
        return this._tsFXtrnlIDsLastModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFXtrnlIDsLastModDate = value.Substring(0, 8);
        else
          this._tsFXtrnlIDsLastModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFXtrnlIDsLastModTime
    {
      get
      {
        return this._tsFXtrnlIDsLastModTime;
      }
      set
      {
        if (value.Length > 4)
          this._tsFXtrnlIDsLastModTime = value.Substring(0, 4);
        else
          this._tsFXtrnlIDsLastModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Fields 80 and 81: the date covers 480–487, and the time at 488–491 ends the record.
    /// </summary>
    public string tsFFFCodesXModDate
    {
      get
      {
        return this._tsFFFCodesXModDate;
      }
      set
      {
        if (value.Length > 8)
          this._tsFFFCodesXModDate = value.Substring(0, 8);
        else
          this._tsFFFCodesXModDate = this.GetAutoTrimmedField(value, 8);
      }
    }

    public string tsFFFCodesXModTime
    {
      get
      {
        return this._tsFFFCodesXModTime;
      }
      set
      {
        // The last field read during a parse. With a full 492-character record, reading it moves
        // the cursor to 493, which exhausts the record.
        if (value.Length > 4)
          this._tsFFFCodesXModTime = value.Substring(0, 4);
        else
          this._tsFFFCodesXModTime = this.GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// Maps a field number to its property name, spelled exactly as the property. Any number
    /// outside 0–81, including negatives, yields an empty string.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "tsFFdepartModDate";
        case 1:
          return "tsFFdepartModTime";
        case 2:
          return "tsFTNarrModDate";
        case 3:
          return "tsFTNarrModTime";
        case 4:
          return "tsFStudyModDate";
        case 5:
          return "tsFStudyModTime";
        case 6:
          return "tsFStudyOptModDate";
        case 7:
          return "tsFStudyOptModTime";
        case 8:
          return "tsFChemCodeModDate";
        case 9:
          return "tsFChemCodeModTime";
        case 10:
          return "tsFChemCtrlModDate";
        case 11:
          return "tsFChemCtrlModTime";
        case 12:
          return "tsFChemPenModDate";
        case 13:
          return "tsFChemPenModTime";
        case 14:
          return "tsFChemSynsModDate";
        case 15:
          return "tsFChemSynsModTime";
        case 16:
          return "tsFFFCodesModDate";
        case 17:
          return "tsFFFCodesModTime";
        case 18:
          return "tsFSecurityModDate";
        case 19:
          return "tsFSecurityModTime";
        case 20:
          return "tsFRegNamesModDate";
        case 21:
          return "tsFRegNamesModTime";
        case 22:
          return "tsFPermitModDate";
        case 23:
          return "tsFPermitModTime";
        case 24:
          return "tsFHydrantModDate";
        case 25:
          return "tsFHydrantModTime";
        case 26:
          return "tsFPrmtTypeModDate";
        case 27:
          return "tsFPrmtTypeModTime";
        case 28:
          return "tsFCmplTypeModDate";
        case 29:
          return "tsFCmplTypeModTime";
        case 30:
          return "tsFFeePolcyModDate";
        case 31:
          return "tsFFeePolcyModTime";
        case 32:
          return "tsFRegulatnModDate";
        case 33:
          return "tsFRegulatnModTime";
        case 34:
          return "tsFReguImgsModDate";
        case 35:
          return "tsFReguImgsModTime";
        case 36:
          return "tsFVendorModDate";
        case 37:
          return "tsFVendorModTime";
        case 38:
          return "tsFVendorEmModDate";
        case 39:
          return "tsFVendorEmModTime";
        case 40:
          return "tsFVendorLcModDate";
        case 41:
          return "tsFVendorLcModTime";
        case 42:
          return "tsFInspTypeModDate";
        case 43:
          return "tsFInspTypeModTime";
        case 44:
          return "tsFVioTypeModDate";
        case 45:
          return "tsFVioTypeModTime";
        case 46:
          return "tsFCustmCtlModDate";
        case 47:
          return "tsFCustmCtlModTime";
        case 48:
          return "tsFCustmFrmModDate";
        case 49:
          return "tsFCustmFrmModTime";
        case 50:
          return "tsFCustmHlpModDate";
        case 51:
          return "tsFCustmHlpModTime";
        case 52:
          return "tsFMailCodeModDate";
        case 53:
          return "tsFMailCodeModTime";
        case 54:
          return "tsFPCautionModDate";
        case 55:
          return "tsFPCautionModTime";
        case 56:
          return "tsFSitAliasModDate";
        case 57:
          return "tsFSitAliasModTime";
        case 58:
          return "tsFUSR2GRPModDate";
        case 59:
          return "tsFUSR2GRPModTime";
        case 60:
          return "tsFStudyIncModDate";
        case 61:
          return "tsFStudyIncModTime";
        case 62:
          return "tsFN5_1A_TModDate";
        case 63:
          return "tsFN5_1A_TModTime";
        case 64:
          return "tsFN5_1B_TModDate";
        case 65:
          return "tsFN5_1B_TModTime";
        case 66:
          return "tsFN5_1C_TModDate";
        case 67:
          return "tsFN5_1C_TModTime";
        case 68:
          return "tsFN5_2_TModDate";
        case 69:
          return "tsFN5_2_TModTime";
        case 70:
          return "tsFN5_3_TModDate";
        case 71:
          return "tsFN5_3_TModTime";
        case 72:
          return "tsFN5_7A_TModDate";
        case 73:
          return "tsFN5_7A_TModTime";
        case 74:
          return "tsFN5_7B_TModDate";
        case 75:
          return "tsFN5_7B_TModTime";
        case 76:
          return "tsFN5_MST_TModDate";
        case 77:
          return "tsFN5_MST_TModTime";
        case 78:
          return "tsFXtrnlIDsLastModDate";
        case 79:
          return "tsFXtrnlIDsLastModTime";
        case 80:
          return "tsFFFCodesXModDate";
        case 81:
          return "tsFFFCodesXModTime";
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Inverse of tFieldName. An exact, case-sensitive match on a property name gives its number,
    /// and any other string gives -1, so tFieldByName(tFieldName(n)) equals n for n in 0–81.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "tsFFdepartModDate":
          return 0;
        case "tsFFdepartModTime":
          return 1;
        case "tsFTNarrModDate":
          return 2;
        case "tsFTNarrModTime":
          return 3;
        case "tsFStudyModDate":
          return 4;
        case "tsFStudyModTime":
          return 5;
        case "tsFStudyOptModDate":
          return 6;
        case "tsFStudyOptModTime":
          return 7;
        case "tsFChemCodeModDate":
          return 8;
        case "tsFChemCodeModTime":
          return 9;
        case "tsFChemCtrlModDate":
          return 10;
        case "tsFChemCtrlModTime":
          return 11;
        case "tsFChemPenModDate":
          return 12;
        case "tsFChemPenModTime":
          return 13;
        case "tsFChemSynsModDate":
          return 14;
        case "tsFChemSynsModTime":
          return 15;
        case "tsFFFCodesModDate":
          return 16;
        case "tsFFFCodesModTime":
          return 17;
        case "tsFSecurityModDate":
          return 18;
        case "tsFSecurityModTime":
          return 19;
        case "tsFRegNamesModDate":
          return 20;
        case "tsFRegNamesModTime":
          return 21;
        case "tsFPermitModDate":
          return 22;
        case "tsFPermitModTime":
          return 23;
        case "tsFHydrantModDate":
          return 24;
        case "tsFHydrantModTime":
          return 25;
        case "tsFPrmtTypeModDate":
          return 26;
        case "tsFPrmtTypeModTime":
          return 27;
        case "tsFCmplTypeModDate":
          return 28;
        case "tsFCmplTypeModTime":
          return 29;
        case "tsFFeePolcyModDate":
          return 30;
        case "tsFFeePolcyModTime":
          return 31;
        case "tsFRegulatnModDate":
          return 32;
        case "tsFRegulatnModTime":
          return 33;
        case "tsFReguImgsModDate":
          return 34;
        case "tsFReguImgsModTime":
          return 35;
        case "tsFVendorModDate":
          return 36;
        case "tsFVendorModTime":
          return 37;
        case "tsFVendorEmModDate":
          return 38;
        case "tsFVendorEmModTime":
          return 39;
        case "tsFVendorLcModDate":
          return 40;
        case "tsFVendorLcModTime":
          return 41;
        case "tsFInspTypeModDate":
          return 42;
        case "tsFInspTypeModTime":
          return 43;
        case "tsFVioTypeModDate":
          return 44;
        case "tsFVioTypeModTime":
          return 45;
        case "tsFCustmCtlModDate":
          return 46;
        case "tsFCustmCtlModTime":
          return 47;
        case "tsFCustmFrmModDate":
          return 48;
        case "tsFCustmFrmModTime":
          return 49;
        case "tsFCustmHlpModDate":
          return 50;
        case "tsFCustmHlpModTime":
          return 51;
        case "tsFMailCodeModDate":
          return 52;
        case "tsFMailCodeModTime":
          return 53;
        case "tsFPCautionModDate":
          return 54;
        case "tsFPCautionModTime":
          return 55;
        case "tsFSitAliasModDate":
          return 56;
        case "tsFSitAliasModTime":
          return 57;
        case "tsFUSR2GRPModDate":
          return 58;
        case "tsFUSR2GRPModTime":
          return 59;
        case "tsFStudyIncModDate":
          return 60;
        case "tsFStudyIncModTime":
          return 61;
        case "tsFN5_1A_TModDate":
          return 62;
        case "tsFN5_1A_TModTime":
          return 63;
        case "tsFN5_1B_TModDate":
          return 64;
        case "tsFN5_1B_TModTime":
          return 65;
        case "tsFN5_1C_TModDate":
          return 66;
        case "tsFN5_1C_TModTime":
          return 67;
        case "tsFN5_2_TModDate":
          return 68;
        case "tsFN5_2_TModTime":
          return 69;
        case "tsFN5_3_TModDate":
          return 70;
        case "tsFN5_3_TModTime":
          return 71;
        case "tsFN5_7A_TModDate":
          return 72;
        case "tsFN5_7A_TModTime":
          return 73;
        case "tsFN5_7B_TModDate":
          return 74;
        case "tsFN5_7B_TModTime":
          return 75;
        case "tsFN5_MST_TModDate":
          return 76;
        case "tsFN5_MST_TModTime":
          return 77;
        case "tsFXtrnlIDsLastModDate":
          return 78;
        case "tsFXtrnlIDsLastModTime":
          return 79;
        case "tsFFFCodesXModDate":
          return 80;
        case "tsFFFCodesXModTime":
          return 81;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Zero-based offset of each field, equal to 12 × (n / 2) plus 8 for odd n, so field 33 starts
    /// at 12 × 16 + 8 = 200. Unknown numbers return 0, which cannot be told apart from field 0.
    /// tRecBuffer does not call this method and instead accumulates widths, so these offsets must
    /// stay in step with tFieldLength.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 8;
        case 2:
          return 12;
        case 3:
          return 20;
        case 4:
          return 24;
        case 5:
          return 32;
        case 6:
          return 36;
        case 7:
          return 44;
        case 8:
          return 48;
        case 9:
          return 56;
        case 10:
          return 60;
        case 11:
          return 68;
        case 12:
          return 72;
        case 13:
          return 80;
        case 14:
          return 84;
        case 15:
          return 92;
        case 16:
          return 96;
        case 17:
          return 104;
        case 18:
          return 108;
        case 19:
          return 116;
        case 20:
          return 120;
        case 21:
          return 128;
        case 22:
          return 132;
        case 23:
          return 140;
        case 24:
          return 144;
        case 25:
          return 152;
        case 26:
          return 156;
        case 27:
          return 164;
        case 28:
          return 168;
        case 29:
          return 176;
        case 30:
          return 180;
        case 31:
          return 188;
        case 32:
          return 192;
        case 33:
          return 200;
        case 34:
          return 204;
        case 35:
          return 212;
        case 36:
          return 216;
        case 37:
          return 224;
        case 38:
          return 228;
        case 39:
          return 236;
        case 40:
          return 240;
        case 41:
          return 248;
        case 42:
          return 252;
        case 43:
          return 260;
        case 44:
          return 264;
        case 45:
          return 272;
        case 46:
          return 276;
        case 47:
          return 284;
        case 48:
          return 288;
        case 49:
          return 296;
        case 50:
          return 300;
        case 51:
          return 308;
        case 52:
          return 312;
        case 53:
          return 320;
        case 54:
          return 324;
        case 55:
          return 332;
        case 56:
          return 336;
        case 57:
          return 344;
        case 58:
          return 348;
        case 59:
          return 356;
        case 60:
          return 360;
        case 61:
          return 368;
        case 62:
          return 372;
        case 63:
          return 380;
        case 64:
          return 384;
        case 65:
          return 392;
        case 66:
          return 396;
        case 67:
          return 404;
        case 68:
          return 408;
        case 69:
          return 416;
        case 70:
          return 420;
        case 71:
          return 428;
        case 72:
          return 432;
        case 73:
          return 440;
        case 74:
          return 444;
        case 75:
          return 452;
        case 76:
          return 456;
        case 77:
          return 464;
        case 78:
          return 468;
        case 79:
          return 476;
        case 80:
          return 480;
        case 81:
          return 488;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Slot width: 8 for even numbers and 4 for odd numbers, summing to 41 × 12 = 492. Unknown
    /// numbers return 0. The same widths are hard-coded in each property setter, and a change here
    /// without the matching setter lets stored values overrun or fall short of their slots.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 8;
        case 1:
          return 4;
        case 2:
          return 8;
        case 3:
          return 4;
        case 4:
          return 8;
        case 5:
          return 4;
        case 6:
          return 8;
        case 7:
          return 4;
        case 8:
          return 8;
        case 9:
          return 4;
        case 10:
          return 8;
        case 11:
          return 4;
        case 12:
          return 8;
        case 13:
          return 4;
        case 14:
          return 8;
        case 15:
          return 4;
        case 16:
          return 8;
        case 17:
          return 4;
        case 18:
          return 8;
        case 19:
          return 4;
        case 20:
          return 8;
        case 21:
          return 4;
        case 22:
          return 8;
        case 23:
          return 4;
        case 24:
          return 8;
        case 25:
          return 4;
        case 26:
          return 8;
        case 27:
          return 4;
        case 28:
          return 8;
        case 29:
          return 4;
        case 30:
          return 8;
        case 31:
          return 4;
        case 32:
          return 8;
        case 33:
          return 4;
        case 34:
          return 8;
        case 35:
          return 4;
        case 36:
          return 8;
        case 37:
          return 4;
        case 38:
          return 8;
        case 39:
          return 4;
        case 40:
          return 8;
        case 41:
          return 4;
        case 42:
          return 8;
        case 43:
          return 4;
        case 44:
          return 8;
        case 45:
          return 4;
        case 46:
          return 8;
        case 47:
          return 4;
        case 48:
          return 8;
        case 49:
          return 4;
        case 50:
          return 8;
        case 51:
          return 4;
        case 52:
          return 8;
        case 53:
          return 4;
        case 54:
          return 8;
        case 55:
          return 4;
        case 56:
          return 8;
        case 57:
          return 4;
        case 58:
          return 8;
        case 59:
          return 4;
        case 60:
          return 8;
        case 61:
          return 4;
        case 62:
          return 8;
        case 63:
          return 4;
        case 64:
          return 8;
        case 65:
          return 4;
        case 66:
          return 8;
        case 67:
          return 4;
        case 68:
          return 8;
        case 69:
          return 4;
        case 70:
          return 8;
        case 71:
          return 4;
        case 72:
          return 8;
        case 73:
          return 4;
        case 74:
          return 8;
        case 75:
          return 4;
        case 76:
          return 8;
        case 77:
          return 4;
        case 78:
          return 8;
        case 79:
          return 4;
        case 80:
          return 8;
        case 81:
          return 4;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Reads through the property getter, so the value is unpadded when trimming is on. Numbers
    /// outside 0–81 return an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.tsFFdepartModDate;
        case 1:
          return this.tsFFdepartModTime;
        case 2:
          return this.tsFTNarrModDate;
        case 3:
          return this.tsFTNarrModTime;
        case 4:
          return this.tsFStudyModDate;
        case 5:
          return this.tsFStudyModTime;
        case 6:
          return this.tsFStudyOptModDate;
        case 7:
          return this.tsFStudyOptModTime;
        case 8:
          return this.tsFChemCodeModDate;
        case 9:
          return this.tsFChemCodeModTime;
        case 10:
          return this.tsFChemCtrlModDate;
        case 11:
          return this.tsFChemCtrlModTime;
        case 12:
          return this.tsFChemPenModDate;
        case 13:
          return this.tsFChemPenModTime;
        case 14:
          return this.tsFChemSynsModDate;
        case 15:
          return this.tsFChemSynsModTime;
        case 16:
          return this.tsFFFCodesModDate;
        case 17:
          return this.tsFFFCodesModTime;
        case 18:
          return this.tsFSecurityModDate;
        case 19:
          return this.tsFSecurityModTime;
        case 20:
          return this.tsFRegNamesModDate;
        case 21:
          return this.tsFRegNamesModTime;
        case 22:
          return this.tsFPermitModDate;
        case 23:
          return this.tsFPermitModTime;
        case 24:
          return this.tsFHydrantModDate;
        case 25:
          return this.tsFHydrantModTime;
        case 26:
          return this.tsFPrmtTypeModDate;
        case 27:
          return this.tsFPrmtTypeModTime;
        case 28:
          return this.tsFCmplTypeModDate;
        case 29:
          return this.tsFCmplTypeModTime;
        case 30:
          return this.tsFFeePolcyModDate;
        case 31:
          return this.tsFFeePolcyModTime;
        case 32:
          return this.tsFRegulatnModDate;
        case 33:
          return this.tsFRegulatnModTime;
        case 34:
          return this.tsFReguImgsModDate;
        case 35:
          return this.tsFReguImgsModTime;
        case 36:
          return this.tsFVendorModDate;
        case 37:
          return this.tsFVendorModTime;
        case 38:
          return this.tsFVendorEmModDate;
        case 39:
          return this.tsFVendorEmModTime;
        case 40:
          return this.tsFVendorLcModDate;
        case 41:
          return this.tsFVendorLcModTime;
        case 42:
          return this.tsFInspTypeModDate;
        case 43:
          return this.tsFInspTypeModTime;
        case 44:
          return this.tsFVioTypeModDate;
        case 45:
          return this.tsFVioTypeModTime;
        case 46:
          return this.tsFCustmCtlModDate;
        case 47:
          return this.tsFCustmCtlModTime;
        case 48:
          return this.tsFCustmFrmModDate;
        case 49:
          return this.tsFCustmFrmModTime;
        case 50:
          return this.tsFCustmHlpModDate;
        case 51:
          return this.tsFCustmHlpModTime;
        case 52:
          return this.tsFMailCodeModDate;
        case 53:
          return this.tsFMailCodeModTime;
        case 54:
          return this.tsFPCautionModDate;
        case 55:
          return this.tsFPCautionModTime;
        case 56:
          return this.tsFSitAliasModDate;
        case 57:
          return this.tsFSitAliasModTime;
        case 58:
          return this.tsFUSR2GRPModDate;
        case 59:
          return this.tsFUSR2GRPModTime;
        case 60:
          return this.tsFStudyIncModDate;
        case 61:
          return this.tsFStudyIncModTime;
        case 62:
          return this.tsFN5_1A_TModDate;
        case 63:
          return this.tsFN5_1A_TModTime;
        case 64:
          return this.tsFN5_1B_TModDate;
        case 65:
          return this.tsFN5_1B_TModTime;
        case 66:
          return this.tsFN5_1C_TModDate;
        case 67:
          return this.tsFN5_1C_TModTime;
        case 68:
          return this.tsFN5_2_TModDate;
        case 69:
          return this.tsFN5_2_TModTime;
        case 70:
          return this.tsFN5_3_TModDate;
        case 71:
          return this.tsFN5_3_TModTime;
        case 72:
          return this.tsFN5_7A_TModDate;
        case 73:
          return this.tsFN5_7A_TModTime;
        case 74:
          return this.tsFN5_7B_TModDate;
        case 75:
          return this.tsFN5_7B_TModTime;
        case 76:
          return this.tsFN5_MST_TModDate;
        case 77:
          return this.tsFN5_MST_TModTime;
        case 78:
          return this.tsFXtrnlIDsLastModDate;
        case 79:
          return this.tsFXtrnlIDsLastModTime;
        case 80:
          return this.tsFFFCodesXModDate;
        case 81:
          return this.tsFFFCodesXModTime;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Writes through the property setter, so truncation and trimming or padding apply. Numbers
    /// outside 0–81 are ignored without error, and a null value throws from the setter.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.tsFFdepartModDate = fieldValue;
          break;
        case 1:
          this.tsFFdepartModTime = fieldValue;
          break;
        case 2:
          this.tsFTNarrModDate = fieldValue;
          break;
        case 3:
          this.tsFTNarrModTime = fieldValue;
          break;
        case 4:
          this.tsFStudyModDate = fieldValue;
          break;
        case 5:
          this.tsFStudyModTime = fieldValue;
          break;
        case 6:
          this.tsFStudyOptModDate = fieldValue;
          break;
        case 7:
          this.tsFStudyOptModTime = fieldValue;
          break;
        case 8:
          this.tsFChemCodeModDate = fieldValue;
          break;
        case 9:
          this.tsFChemCodeModTime = fieldValue;
          break;
        case 10:
          this.tsFChemCtrlModDate = fieldValue;
          break;
        case 11:
          this.tsFChemCtrlModTime = fieldValue;
          break;
        case 12:
          this.tsFChemPenModDate = fieldValue;
          break;
        case 13:
          this.tsFChemPenModTime = fieldValue;
          break;
        case 14:
          this.tsFChemSynsModDate = fieldValue;
          break;
        case 15:
          this.tsFChemSynsModTime = fieldValue;
          break;
        case 16:
          this.tsFFFCodesModDate = fieldValue;
          break;
        case 17:
          this.tsFFFCodesModTime = fieldValue;
          break;
        case 18:
          this.tsFSecurityModDate = fieldValue;
          break;
        case 19:
          this.tsFSecurityModTime = fieldValue;
          break;
        case 20:
          this.tsFRegNamesModDate = fieldValue;
          break;
        case 21:
          this.tsFRegNamesModTime = fieldValue;
          break;
        case 22:
          this.tsFPermitModDate = fieldValue;
          break;
        case 23:
          this.tsFPermitModTime = fieldValue;
          break;
        case 24:
          this.tsFHydrantModDate = fieldValue;
          break;
        case 25:
          this.tsFHydrantModTime = fieldValue;
          break;
        case 26:
          this.tsFPrmtTypeModDate = fieldValue;
          break;
        case 27:
          this.tsFPrmtTypeModTime = fieldValue;
          break;
        case 28:
          this.tsFCmplTypeModDate = fieldValue;
          break;
        case 29:
          this.tsFCmplTypeModTime = fieldValue;
          break;
        case 30:
          this.tsFFeePolcyModDate = fieldValue;
          break;
        case 31:
          this.tsFFeePolcyModTime = fieldValue;
          break;
        case 32:
          this.tsFRegulatnModDate = fieldValue;
          break;
        case 33:
          this.tsFRegulatnModTime = fieldValue;
          break;
        case 34:
          this.tsFReguImgsModDate = fieldValue;
          break;
        case 35:
          this.tsFReguImgsModTime = fieldValue;
          break;
        case 36:
          this.tsFVendorModDate = fieldValue;
          break;
        case 37:
          this.tsFVendorModTime = fieldValue;
          break;
        case 38:
          this.tsFVendorEmModDate = fieldValue;
          break;
        case 39:
          this.tsFVendorEmModTime = fieldValue;
          break;
        case 40:
          this.tsFVendorLcModDate = fieldValue;
          break;
        case 41:
          this.tsFVendorLcModTime = fieldValue;
          break;
        case 42:
          this.tsFInspTypeModDate = fieldValue;
          break;
        case 43:
          this.tsFInspTypeModTime = fieldValue;
          break;
        case 44:
          this.tsFVioTypeModDate = fieldValue;
          break;
        case 45:
          this.tsFVioTypeModTime = fieldValue;
          break;
        case 46:
          this.tsFCustmCtlModDate = fieldValue;
          break;
        case 47:
          this.tsFCustmCtlModTime = fieldValue;
          break;
        case 48:
          this.tsFCustmFrmModDate = fieldValue;
          break;
        case 49:
          this.tsFCustmFrmModTime = fieldValue;
          break;
        case 50:
          this.tsFCustmHlpModDate = fieldValue;
          break;
        case 51:
          this.tsFCustmHlpModTime = fieldValue;
          break;
        case 52:
          this.tsFMailCodeModDate = fieldValue;
          break;
        case 53:
          this.tsFMailCodeModTime = fieldValue;
          break;
        case 54:
          this.tsFPCautionModDate = fieldValue;
          break;
        case 55:
          this.tsFPCautionModTime = fieldValue;
          break;
        case 56:
          this.tsFSitAliasModDate = fieldValue;
          break;
        case 57:
          this.tsFSitAliasModTime = fieldValue;
          break;
        case 58:
          this.tsFUSR2GRPModDate = fieldValue;
          break;
        case 59:
          this.tsFUSR2GRPModTime = fieldValue;
          break;
        case 60:
          this.tsFStudyIncModDate = fieldValue;
          break;
        case 61:
          this.tsFStudyIncModTime = fieldValue;
          break;
        case 62:
          this.tsFN5_1A_TModDate = fieldValue;
          break;
        case 63:
          this.tsFN5_1A_TModTime = fieldValue;
          break;
        case 64:
          this.tsFN5_1B_TModDate = fieldValue;
          break;
        case 65:
          this.tsFN5_1B_TModTime = fieldValue;
          break;
        case 66:
          this.tsFN5_1C_TModDate = fieldValue;
          break;
        case 67:
          this.tsFN5_1C_TModTime = fieldValue;
          break;
        case 68:
          this.tsFN5_2_TModDate = fieldValue;
          break;
        case 69:
          this.tsFN5_2_TModTime = fieldValue;
          break;
        case 70:
          this.tsFN5_3_TModDate = fieldValue;
          break;
        case 71:
          this.tsFN5_3_TModTime = fieldValue;
          break;
        case 72:
          this.tsFN5_7A_TModDate = fieldValue;
          break;
        case 73:
          this.tsFN5_7A_TModTime = fieldValue;
          break;
        case 74:
          this.tsFN5_7B_TModDate = fieldValue;
          break;
        case 75:
          this.tsFN5_7B_TModTime = fieldValue;
          break;
        case 76:
          this.tsFN5_MST_TModDate = fieldValue;
          break;
        case 77:
          this.tsFN5_MST_TModTime = fieldValue;
          break;
        case 78:
          this.tsFXtrnlIDsLastModDate = fieldValue;
          break;
        case 79:
          this.tsFXtrnlIDsLastModTime = fieldValue;
          break;
        case 80:
          this.tsFFFCodesXModDate = fieldValue;
          break;
        case 81:
          this.tsFFFCodesXModTime = fieldValue;
          break;
      }
    }

    /// <summary>
    /// Empties every field through its setter. With AutoTrimFields off each field then holds spaces
    /// of its width, and with it on each holds "". Either way tRecBuffer then returns 492 spaces.
    /// </summary>
    public void tClearRec()
    {
      for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; ++fieldNumber)
        this.tSetFieldValue(fieldNumber, string.Empty);
    }

    /// <summary>
    /// Copies another instance by round-tripping its tRecBuffer string. The source's trim mode does
    /// not carry over, because the values are re-normalized under this instance's AutoTrimFields.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        // A null source clears this record by parsing an empty string.
        if (sourceRecObj != null)
        {
          // Compares only the short type name, not the namespace. On a match, this type's
          // tRecBuffer PropertyInfo is invoked on the source. If the source is a different class
          // that only shares the name, GetValue throws and the catch clears this record.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
            this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          else
            this.tRecBuffer = string.Empty;
        }
        else
          this.tRecBuffer = string.Empty;
      }
      catch
      {
        // Any exception while reading the source ends with this record cleared through the same
        // empty-string parse.
        this.tRecBuffer = string.Empty;
      }
    }

    /// <summary>
    /// Normalizes a value that already fits its slot. Trimming strips whitespace at both ends, and
    /// padding appends spaces up to fieldLength. With fieldLength 4, " ab " becomes "ab" when
    /// trimmed or stays " ab " when padded, and "x" pads to "x   ".
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (this._autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// Must run before each sequence of AddToRecord calls. The buffer is instance state, so without
    /// the reset a new build would be appended after the previous one.
    /// </summary>
    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
    }

    /// <summary>
    /// Pads the field only when fieldLength is positive. A value longer than fieldLength is
    /// appended whole, not cut. tRecBuffer pads each value itself and passes -1, so here it simply
    /// concatenates.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
        this._recordToBuild += field.PadRight(fieldLength);
      else
        this._recordToBuild += field;
    }

    /// <summary>
    /// Must precede GetField. Placing the one-based cursor at 1 makes the first read start at
    /// offset 0.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      this._nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters and advances the cursor, or returns the whole
    /// remainder when fieldLength is zero or negative.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string str = string.Empty;
      try
      {
        // A cursor of -1 means an earlier read reached or passed the end, so this returns empty
        // without touching the string.
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // The cursor is one-based, hence the -1. For example, cursor 13 with length 8 reads
            // Substring(12, 8), which is offsets 12–19, and moves the cursor to 21.
            str = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
            this._nextStartField = (short) (_nextStartField + fieldLength);
            // Moving past the end marks the record exhausted. With a 492-character record, the
            // last read moves the cursor to 493, and since 493 > 492 it becomes -1.
            if (_nextStartField > this._recordToSplit.Length)
              this._nextStartField = -1;
          }
          else
          {
            // Reading with a width of zero or less consumes the rest of the string and exhausts
            // the cursor.
            str = this._recordToSplit.Substring(_nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // Substring throws when fewer than fieldLength characters remain or when the record is
        // null. The short tail is discarded, the cursor is exhausted and an empty string is
        // returned, so every later field reads empty too.
        this._nextStartField = -1;
        return string.Empty;
      }
      return str;
    }

    /// <summary>
    /// Pads a short build with spaces up to smallestLength and returns a build of that length or
    /// longer unchanged. For example, a 480-character build becomes 492 characters with 12 trailing
    /// spaces.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string str = string.Empty;
      if (this._recordToBuild.Length < smallestLength)
      {
        // PadRight already yields exactly smallestLength characters here, so the Substring keeps
        // the whole padded string.
        if (smallestLength > 0)
          str = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          str = this._recordToBuild;
      }
      else
        str = this._recordToBuild;
      return str;
    }
  }
}
