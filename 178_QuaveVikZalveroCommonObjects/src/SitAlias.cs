/*
 * Holds one fixed-width 629-character text record as eleven string properties, from Jur through
 * Filler, and converts between that string and the properties. Getting tRecBuffer pads each value
 * to its width from tFieldLength and joins them in field-number order. Setting it walks a
 * one-based cursor through the string and feeds each slice to the matching property. Build and
 * split progress lives in private fields shared by both accessors, so they must not run
 * concurrently on one instance. AutoTrimFields picks between padded and trimmed stored values and
 * re-splits the record when changed.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
  #region Namespace Refernces
    using System;
    #endregion

  /// <summary>
  /// Class - SitAlias (sitalias)
  /// </summary>
  [Serializable]
    public class SitAlias : IDisposable, IZalveroCommonObject
    {
      /// <summary>
      /// Set to true by Dispose(bool); repeated calls leave it true.
      /// </summary>
      private bool _disposed;

      #region Private Variables
      
      /// <summary>
      /// Sum of the eleven widths: 3+10+75+1+8+4+7+8+4+7+502 = 629.
      /// </summary>
      private short _fixedRecordLength = 629;

      /// <summary>
      /// Matches the eleven cases (0-10) in each field switch; every field loop runs from 0 to this
      /// value minus one.
      /// </summary>
      private int _fieldCount = 11;

      /// <summary>
      /// Off by default, so setters pad values to full width unless a caller turns trimming on.
      /// </summary>
      private bool _autoTrimFields;

      /// <summary>
      /// Backing values for fields 0-10, each capped at its width by its setter.
      /// </summary>
      private string _jur = string.Empty;
      private string _siteNum = string.Empty;
      private string _siteAlias = string.Empty;
      private string _aorI = string.Empty;
      private string _modifiedDate = string.Empty;
      private string _modifiedTime = string.Empty;
      private string _modifiedID = string.Empty;
      private string _createdDate = string.Empty;
      private string _createdTime = string.Empty;
      private string _createdID = string.Empty;
      private string _filler = string.Empty;
      #endregion

      #region Public Properties

      /// <summary>
      /// Allows for disabling the auto push/pop padding of fields.
      /// </summary>
      /// <value></value>
      public bool AutoTrimFields
      {
        get { return _autoTrimFields; }
        set
        {
          // Must be assigned before the self-assignment below, whose setter re-stores every field
          // through GetAutoTrimmedField. For example, SiteNum "42        " becomes "42" when
          // trimming is switched on.
          _autoTrimFields = value;
          // triggers field re-populations with trimming or padding
          tRecBuffer = tRecBuffer;
        }
      }


      /// <summary>
      /// Field Count (Fields in the Record)
      /// </summary>
      public int tFieldCount
      {
        get
        {
          return _fieldCount;
        }
      }

      /// <summary>
      /// Fixed Record Length
      /// </summary>
      public Int16 tFixedRecLen
      {
        get
        {
          return _fixedRecordLength;
        }
      }

      /// <summary>
      /// Returns the Flat Record as a Fixed Length String
      /// </summary>
      /// <value></value>
      public string tRecBuffer
      {
        // Pads each stored value to its width, so trimmed values such as SiteNum "42" occupy all
        // ten characters again. Each piece is appended unchanged because the length passed is -1.
        // Since the setters cap every value, the total is exactly 629.
        get
        {
          this.PrepAddToRecord();
          for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
          {
            if (this.tFieldName(i) != "VarPortion")
            {
              this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
            }
            else if (this.tFieldName(i) == "VarPortion")
            {
              // A field called VarPortion would be appended unpadded; the setter gives such a
              // field the remainder of the string.
              this.AddToRecord(this.tGetFieldValue(i), -1);
            }
          }
          // Pads any shorter build up to 629 characters.
          return this.GetRecord(this.tFixedRecLen);

        }
        set
        {
          // Slices the string in field order starting at position 1: Jur takes characters 0-2,
          // SiteNum 3-12, SiteAlias 13-87, and AorI 88. If the string is null, empty or shorter
          // than a field's end, that field and all later ones get empty strings. Text past 629 is
          // ignored.
          this.PrepGetField(value);
          for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
          {
            if (this.tFieldName(i) != "VarPortion")
            {
              this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
            }
            else if (this.tFieldName(i) == "VarPortion")
            {
              this.tSetFieldValue(i, this.GetField(-1));
            }
          }
        }
      }

      /// <summary>
      /// Jurisdiction ID
      /// </summary>
      public string Jur
      {
        get
        {
          return _jur;
        }
        // Every setter in this class follows this pattern. Values over the width (3 here) are cut
        // without trimming, so "ABCD" becomes "ABC". Shorter ones are padded to 3 or, with
        // AutoTrimFields on, trimmed. Null throws on value.Length.
        set
        {
          // goes in padded
          if (value.Length > 3)
          {
            _jur = value.Substring(0, 3);
          }
          else
          {
            _jur = GetAutoTrimmedField(value, 3);
          }
        }
      }
      /// <summary>
      /// Site Number
      /// </summary>
      public string SiteNum
      {
        get
        {
          return _siteNum;
        }
        set
        {
          // goes in padded
          if (value.Length > 10)
          {
            _siteNum = value.Substring(0, 10);
          }
          else
          {
            _siteNum = GetAutoTrimmedField(value, 10);
          }
        }
      }
      /// <summary>
      /// Site Alias
      /// </summary>
      public string SiteAlias
      {
        get
        {
          return _siteAlias;
        }
        set
        {
          // goes in padded
          if (value.Length > 75)
          {
            _siteAlias = value.Substring(0, 75);
          }
          else
          {
            _siteAlias = GetAutoTrimmedField(value, 75);
          }
        }
      }
      /// <summary>
      /// 'A' = Agency, 'I' = Incident
      /// </summary>
      public string AorI
      {
        get
        {
          return _aorI;
        }
        // Width 1, so a value such as "Agency" is stored as "A".
        set
        {
          // goes in padded
          if (value.Length > 1)
          {
            _aorI = value.Substring(0, 1);
          }
          else
          {
            _aorI = GetAutoTrimmedField(value, 1);
          }
        }
      }
      /// <summary>
      /// Date Record Last Modified
      /// </summary>
      public string ModifiedDate
      {
        get
        {
          return _modifiedDate;
        }
        set
        {
          // goes in padded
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
      /// Time Record Last Modified
      /// </summary>
      public string ModifiedTime
      {
        get
        {
          return _modifiedTime;
        }
        set
        {
          // goes in padded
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
      /// Modified By ...
      /// (Msg Switch or ACD's Identify)
      /// </summary>
      public string ModifiedID
      {
        get
        {
          return _modifiedID;
        }
        set
        {
          // goes in padded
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
      /// Date Record Created
      /// </summary>
      public string CreatedDate
      {
        get
        {
          return _createdDate;
        }
        set
        {
          // goes in padded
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
      /// Time Record Created
      /// </summary>
      public string CreatedTime
      {
        get
        {
          return _createdTime;
        }
        set
        {
          // goes in padded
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
      /// Created By ...
      /// (Msg Switch or ACD's Identify)
      /// </summary>
      public string CreatedID
      {
        get
        {
          return _createdID;
        }
        set
        {
          // goes in padded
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
      /// Reserved Field
      /// </summary>
      public string Filler
      {
        get
        {
          return _filler;
        }
        // 502 characters at offset 127 complete the 629-character record.
        set
        {
          // goes in padded
          if (value.Length > 502)
          {
            _filler = value.Substring(0, 502);
          }
          else
          {
            _filler = GetAutoTrimmedField(value, 502);
          }
        }
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Empty Constructor
      /// </summary>
      public SitAlias()
      {
      }

        /// <summary>
        /// Dispose Method
        /// </summary>
        public void Dispose()
        {
            // The only disposal work is setting _disposed; finalization is then suppressed for
            // this instance.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
      #endregion

      #region Private Methods
        private void Dispose(Boolean disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

      /// <summary>
      /// Returns the Name of the Field by Field Number
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns></returns>
      public string tFieldName(Int16 fieldNumber)
      {
        // Names are the property names in record order and match tFieldByName; out-of-range
        // numbers give an empty string.
        switch (fieldNumber)
        {
          case 0:
            return "Jur";
          case 1:
            return "SiteNum";
          case 2:
            return "SiteAlias";
          case 3:
            return "AorI";
          case 4:
            return "ModifiedDate";
          case 5:
            return "ModifiedTime";
          case 6:
            return "ModifiedID";
          case 7:
            return "CreatedDate";
          case 8:
            return "CreatedTime";
          case 9:
            return "CreatedID";
          case 10:
            return "Filler";
          default:
            return String.Empty;
        }
      }

      /// <summary>
      /// Returns the Field Number of the named Field.
      /// </summary>
      /// <param name="fieldName"></param>
      /// <returns>Int16</returns>
      public Int16 tFieldByName(String fieldName)
      {
        // Case-sensitive lookup; unknown names give -1.
        switch (fieldName)
        {
          case "Jur":
            return 0;
          case "SiteNum":
            return 1;
          case "SiteAlias":
            return 2;
          case "AorI":
            return 3;
          case "ModifiedDate":
            return 4;
          case "ModifiedTime":
            return 5;
          case "ModifiedID":
            return 6;
          case "CreatedDate":
            return 7;
          case "CreatedTime":
            return 8;
          case "CreatedID":
            return 9;
          case "Filler":
            return 10;
          default:
            return -1;
        }
      }

      /// <summary>
      /// Returns the Start Position of a Field.
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns></returns>
      public Int16 tFieldStartPosition(Int16 fieldNumber)
      {
        // Each offset is the total width of the earlier fields; for example, AorI at 88 = 3 + 10 +
        // 75. Build and split use widths only, so these values must be updated by hand when a
        // width changes. Unknown numbers return 0, like Jur.
        switch (fieldNumber)
        {
          case 0:
            return 0;
          case 1:
            return 3;
          case 2:
            return 13;
          case 3:
            return 88;
          case 4:
            return 89;
          case 5:
            return 97;
          case 6:
            return 101;
          case 7:
            return 108;
          case 8:
            return 116;
          case 9:
            return 120;
          case 10:
            return 127;
          default:
            return 0;
        }
      }
      /// <summary>
      /// Returns Field Length of a Field.
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns></returns>
      public Int16 tFieldLength(Int16 fieldNumber)
      {
        // Changing a width moves every later field. It also requires tFixedRecLen, the offsets and
        // the property's cut-off limit to be updated to match.
        switch (fieldNumber)
        {
          case 0:
            return 3;
          case 1:
            return 10;
          case 2:
            return 75;
          case 3:
            return 1;
          case 4:
            return 8;
          case 5:
            return 4;
          case 6:
            return 7;
          case 7:
            return 8;
          case 8:
            return 4;
          case 9:
            return 7;
          case 10:
            return 502;
          default:
            return 0;
        }
      }

      /// <summary>
      /// Returns the String Value of a Field.
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <returns></returns>
      public string tGetFieldValue(Int16 fieldNumber)
      {
        // Returns values as stored, so their padding depends on AutoTrimFields at the time they
        // were set; unknown numbers give an empty string.
        switch (fieldNumber)
        {
          case 0:
            return this.Jur;
          case 1:
            return this.SiteNum;
          case 2:
            return this.SiteAlias;
          case 3:
            return this.AorI;
          case 4:
            return this.ModifiedDate;
          case 5:
            return this.ModifiedTime;
          case 6:
            return this.ModifiedID;
          case 7:
            return this.CreatedDate;
          case 8:
            return this.CreatedTime;
          case 9:
            return this.CreatedID;
          case 10:
            return this.Filler;
          default:
            return String.Empty;
        }
      }
      /// <summary>
      /// Sets the Field Value of a Field.
      /// </summary>
      /// <param name="fieldNumber"></param>
      /// <param name="fieldValue"></param>
      public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
      {
        // Goes through the property setters, applying their width cap and padding or trimming.
        // Numbers outside 0-10 do nothing, and a null value throws in the setter.
        switch (fieldNumber)
        {
          case 0:
            this.Jur = fieldValue;
            break;
          case 1:
            this.SiteNum = fieldValue;
            break;
          case 2:
            this.SiteAlias = fieldValue;
            break;
          case 3:
            this.AorI = fieldValue;
            break;
          case 4:
            this.ModifiedDate = fieldValue;
            break;
          case 5:
            this.ModifiedTime = fieldValue;
            break;
          case 6:
            this.ModifiedID = fieldValue;
            break;
          case 7:
            this.CreatedDate = fieldValue;
            break;
          case 8:
            this.CreatedTime = fieldValue;
            break;
          case 9:
            this.CreatedID = fieldValue;
            break;
          case 10:
            this.Filler = fieldValue;
            break;
        }
      }
      /// <summary>
      /// Clears the Record to Blanks.
      /// </summary>
      public void tClearRec()
      {
        // Clearing through the setters leaves each field as spaces of its width, or empty when
        // trimming is on; tRecBuffer yields 629 spaces either way.
        for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
        {
          this.tSetFieldValue(i, String.Empty);
        }
      }

      /// <summary>
      /// Clones the Record from a Generic Source.
      /// </summary>
      /// <param name="sourceRecObj"></param>
      public void tClone(object sourceRecObj)
      {
        // Failure of any kind clears this record instead of throwing.
        try
        {
          if (sourceRecObj != null)
          {
            // Only type names are compared. Copying via the record string means values are
            // re-parsed under this instance's AutoTrimFields setting, not the source's.
            if (sourceRecObj.GetType().Name == this.GetType().Name)
            {
              // The property is looked up on this type and read from the source, so a same-named
              // type from elsewhere makes GetValue throw, which lands in the catch.
              this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
            }
            else
            {
              // Assigning an empty string clears every field, because the first slice fails.
              this.tRecBuffer = String.Empty;
            }
          }
          else
          {
            this.tRecBuffer = String.Empty;
          }
        }
        catch
        {
          this.tRecBuffer = String.Empty;
        }
      }


      private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
      {
        // Only reached for values no longer than fieldLength. Trim strips both ends, while
        // PadRight adds trailing spaces and never cuts.
        return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
      }

      private String _recordToSplit;
      /// <summary>
      /// One-based read position for GetField, or -1 once the record is exhausted or a slice has
      /// failed.
      /// </summary>
      private Int16 _nextStartField;
      private String _recordToBuild;
      /// <summary>
      /// Resets the build buffer; skipping this would append onto the last record built.
      /// </summary>
      private void PrepAddToRecord()
      {
        this._recordToBuild = String.Empty;
      }
      /// <summary>
      /// Pads only when fieldLength is positive; tRecBuffer pads first and passes -1.
      /// </summary>
      private void AddToRecord(String field, Int16 fieldLength)
      {
        if (fieldLength > 0)
        {
          this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
        }
        else
        {
          this._recordToBuild = this._recordToBuild + field;
        }
      }
      private void PrepGetField(String entireRecord)
      {
        this._recordToSplit = entireRecord;
        // The cursor starts at 1, so GetField subtracts one for the zero-based Substring.
        this._nextStartField = 1;
      }
      /// <summary>
      /// For example, with a 629-character record, Jur reads Substring(0, 3) and the cursor goes to
      /// 4. After Filler the cursor is 630, past the end, and becomes -1. A length of 0 or less
      /// takes the rest of the string.
      /// </summary>
      private String GetField(Int16 fieldLength)
      {
        String retVal = String.Empty;
        try
        {
          if (this._nextStartField > 0)
          {
            if (fieldLength > 0)
            {
              retVal = this._recordToSplit.Substring((this._nextStartField  - 1), fieldLength);
              this._nextStartField += fieldLength;
              if (this._nextStartField > this._recordToSplit.Length)
              {
                this._nextStartField = -1;
              }
            }
            else
            {
              retVal = this._recordToSplit.Substring((this._nextStartField - 1));
              this._nextStartField = -1;
            }
          }
        }
        catch
        {
          // Substring failed on a null or too-short record; closing the cursor makes all remaining
          // fields empty.
          this._nextStartField = -1;
          return String.Empty;
        }
        return retVal;
      }
      /// <summary>
      /// Right-pads a build shorter than smallestLength to exactly that length, and otherwise
      /// returns it untouched.
      /// </summary>
      private string GetRecord(Int16 smallestLength)
      {
        String returnRecord = String.Empty;
        if (this._recordToBuild.Length < smallestLength)
        {
          if (smallestLength > 0)
          {
            returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
          }
          else
          {
            returnRecord = this._recordToBuild;
          }
        }
        else
        {
          returnRecord = this._recordToBuild;
        }
        return returnRecord;
      }
      #endregion
    }
}
