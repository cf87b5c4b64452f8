/*
 * Holds one fixed-width 19-character record made of four text fields: DecalYear, NextTempNum,
 * Filler and DefaultExpDate. The field-number methods give each field's name, start and width, and
 * route reads and writes to the typed properties. tRecBuffer joins the fields into one string, or
 * cuts a string back into fields. To do this it uses the private builder (PrepAddToRecord,
 * AddToRecord, GetRecord) and the splitter (PrepGetField, GetField), which share a buffer and a
 * moving cursor. Each property setter caps its value at the field's width and then trims or pads
 * it, depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

   [Serializable()]
   public class DefaultsString : IDisposable, IZalveroCommonObject
   {

      /// <summary>
      /// Set by Dispose; nothing else in the class reads it.
      /// </summary>
      private bool _disposed = false;
      /// <summary>
      /// Chooses how values no longer than their width are stored: trimmed when true, right-padded
      /// to the width when false.
      /// </summary>
      private bool _autoTrimFields = false;

      /// <summary>
      /// Equals the sum of the four field widths, 2+4+3+10.
      /// </summary>
      private readonly short _fixedRecordLength = 19;
      private readonly int _fieldCount = 4;

      private string _recordToSplit;
      /// <summary>
      /// One-based position of the next field in _recordToSplit; -1 means the record is used up,
      /// and later GetField calls return empty.
      /// </summary>
      private short _nextStartField;
      private string _recordToBuild;

      private string _decalYear = string.Empty;

      private string _nextTempNum = string.Empty;

      private string _filler = string.Empty;

      private string _defaultExpDate = string.Empty;

      public DefaultsString() : base()
      {
      }

      #region "Init"

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Only flips the flag, because the class holds no unmanaged resources to release.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if ((!this._disposed))
            this._disposed = true;
      }

      #endregion

      #region "AutoTrimFields"

      public bool AutoTrimFields
      {
         get
         {
            return _autoTrimFields;
         }
         set
         {
            _autoTrimFields = value;
            // Reading and writing the buffer back re-runs every field setter, so values already
            // stored are trimmed or padded under the new setting.
            this.tRecBuffer = this.tRecBuffer;
         }
      }

      #endregion

      #region "tFieldFieldCount"

      public int tFieldCount
      {
         get
         {
            return _fieldCount;
         }
      }

      #endregion

      #region "tFixedRecLen"

      public short tFixedRecLen
      {
         get
         {
            return _fixedRecordLength;
         }
      }

      #endregion

      #region "tFieldName"

      /// <summary>
      /// Field numbers run from 0 to 3 in record order; tFieldByName is the exact inverse and
      /// returns -1 for unknown names.
      /// </summary>
      public string tFieldName(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0:
               return "DecalYear";
            case 1:
               return "NextTempNum";
            case 2:
               return "Filler";
            case 3:
               return "DefaultExpDate";
            default:
               return string.Empty;
         }
      }

      #endregion

      #region "tFieldByName"

      public short tFieldByName(string fieldName)
      {
         switch (fieldName)
         {
            case "DecalYear":
               return 0;
            case "NextTempNum":
               return 1;
            case "Filler":
               return 2;
            case "DefaultExpDate":
               return 3;
            default:
               return -1;
         }
      }

      #endregion

      #region "tFieldStartPosition"

      /// <summary>
      /// Offsets are zero-based and contiguous: each start is the previous start plus its width. An
      /// unknown number returns 0, the same as field 0.
      /// </summary>
      public short tFieldStartPosition(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0:
               return 0;
            case 1:
               return 2;
            case 2:
               return 6;
            case 3:
               return 9;
            default:
               return 0;
         }
      }

      #endregion

      #region "tFieldLength"

      public short tFieldLength(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0:
               return 2;
            case 1:
               return 4;
            case 2:
               return 3;
            case 3:
               return 10;
            default:
               return 0;
         }
      }

      #endregion

      #region "AvailableFieldStrGet"

      #region "tGetFieldValue"

      public string tGetFieldValue(short fieldNumber)
      {
         switch (fieldNumber)
         {
            case 0:
               return this.DecalYear;
            case 1:
               return this.NextTempNum;
            case 2:
               return this.Filler;
            case 3:
               return this.DefaultExpDate;
            default:
               return string.Empty;
         }
      }

      #endregion

      #endregion

      #region "AvailableFieldStrSet"

      #region "tSetFieldValue"

      /// <summary>
      /// Numbers outside 0 to 3 are ignored without error.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         switch (fieldNumber)
         {
            case 0:
               this.DecalYear = fieldValue;
               break;
            case 1:
               this.NextTempNum = fieldValue;
               break;
            case 2:
               this.Filler = fieldValue;
               break;
            case 3:
               this.DefaultExpDate = fieldValue;
               break;
         }
      }

      #endregion

      #endregion

      #region "tRecBuffer"

      public string tRecBuffer
      {
         get
         {
            this.PrepAddToRecord();
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
               if (this.tFieldName(i) != "VarPortion")
               {
                  // Each value is padded to its width here, so AddToRecord gets -1 and just
                  // appends it.
                  this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
               }
               else if (this.tFieldName(i) == "VarPortion")
               {
                  this.AddToRecord(this.tGetFieldValue(i), -1);
               }
            }

            // Fields cannot exceed their widths, so the joined record is 19 characters; GetRecord
            // pads only a shorter one.
            return this.GetRecord(this.tFixedRecLen);
         }
         set
         {
            // Splitting walks the fields in number order, so each field is taken from right after
            // the previous one.
            this.PrepGetField(value);
            for (short i = 0; i <= this.tFieldCount - 1; i++)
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

      #endregion

      #region "DecalYear"

      public string DecalYear
      {
         get
         {
            return this._decalYear;
         }
         set
         {
            // An over-long value is cut to the width without trimming, even when AutoTrimFields is
            // on. Only values that fit go through GetAutoTrimmedField.
            if (value.Length > 2)
               this._decalYear = value.Substring(0, 2);
            else
               this._decalYear = this.GetAutoTrimmedField(value.ToString(), 2);
         }
      }

      #endregion

      #region "NextTempNum"

      public string NextTempNum
      {
         get
         {
            return this._nextTempNum;
         }
         set
         {
            if (value.Length > 4)
               this._nextTempNum = value.Substring(0, 4);
            else
               this._nextTempNum = this.GetAutoTrimmedField(value.ToString(), 4);
         }
      }

      #endregion

      #region "Filler"

      public string Filler
      {
         get
         {
            return this._filler;
         }
         set
         {
            if (value.Length > 3)
               this._filler = value.Substring(0, 3);
            else
               this._filler = this.GetAutoTrimmedField(value.ToString(), 3);
         }
      }

      #endregion

      #region "DefaultExpDate"

      public string DefaultExpDate
      {
         get
         {
            return this._defaultExpDate;
         }
         set
         {
            if (value.Length > 10)
               this._defaultExpDate = value.Substring(0, 10);
            else
               this._defaultExpDate = this.GetAutoTrimmedField(value.ToString(), 10);
         }
      }

      #endregion

      #region "tClearRec"

      /// <summary>
      /// With AutoTrimFields off, each field ends up as spaces of its width rather than an empty
      /// string.
      /// </summary>
      public void tClearRec()
      {
         for (short i = 0; i <= this.tFieldCount - 1; i++)
         {
            this.tSetFieldValue(i, string.Empty);
         }
      }

      #endregion

      #region "tClone"

      public void tClone(object sourceRecObj)
      {
         try
         {
            if ((sourceRecObj != null))
            {
               // Only the short type name is compared, not the namespace or assembly.
               if (sourceRecObj.GetType().Name == this.GetType().Name)
               {
                  // The source's buffer is read through reflection because sourceRecObj is typed
                  // as object.
                  this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
               }
               else
               {
                  // Assigning an empty buffer empties every field, the same as for null or a
                  // failed copy.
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
            this.tRecBuffer = string.Empty;
         }
      }

      #endregion

      #region "PrivateProcedures"

      #region "GetAutoTrimmedField"

      /// <summary>
      /// Example: with trimming off, "7" for a width of 2 becomes "7 "; with trimming on, " 7 "
      /// becomes "7".
      /// </summary>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength)
      {
         if ((this._autoTrimFields))
         {
            return fieldValue.Trim();
         }
         else
         {
            return fieldValue.PadRight(fieldLength);
         }
      }

      #endregion

      #region "PrepAddToRecord"

      private void PrepAddToRecord()
      {
         this._recordToBuild = string.Empty;
      }

      #endregion

      #region "AddToRecord"

      private void AddToRecord(string field, short fieldLength)
      {
         // A width of zero or less appends the text unchanged.
         if ((fieldLength > 0))
            this._recordToBuild += field.PadRight(fieldLength);
         else
            this._recordToBuild += field;
      }

      #endregion

      #region "PrepGetField"

      private void PrepGetField(string entireRecord)
      {
         this._recordToSplit = entireRecord;
         // Starts at 1 because the cursor is one-based; GetField subtracts 1 before calling
         // Substring.
         this._nextStartField = 1;
      }

      #endregion

      #region "GetField"

      private string GetField(short fieldLength)
      {
         string fieldRetrieved = string.Empty;
         try
         {
            if ((this._nextStartField > 0))
            {
               if ((fieldLength > 0))
               {
                  // Example: in a 19-character record, after the first three fields the cursor is
                  // 10. Substring(9, 10) returns the date, and the cursor moves to 20.
                  fieldRetrieved = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                  this._nextStartField = (short)(this._nextStartField + fieldLength);

                  // Past the end, so the cursor is marked -1 instead of keeping a position beyond
                  // the string.
                  if (this._nextStartField > this._recordToSplit.Length)
                     this._nextStartField = -1;
               }
               else
               {
                  // A non-positive width takes everything from the cursor to the end of the
                  // record.
                  fieldRetrieved = this._recordToSplit.Substring(this._nextStartField - 1);
                  this._nextStartField = -1;
               }
            }
         }
         catch
         {
            // A record too short for the requested width throws here. That field, and every later
            // one, then comes back empty instead of holding the partial remainder: a 15-character
            // record yields an empty DefaultExpDate.
            this._nextStartField = -1;
            return string.Empty;
         }

         return fieldRetrieved;
      }

      #endregion

      #region "GetRecord"

      private string GetRecord(short smallestLength)
      {
         string recordToReturn = string.Empty;
         // Only a shorter record is padded and cut to smallestLength; a longer one is returned
         // whole.
         if (this._recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
               recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
               recordToReturn = this._recordToBuild;
         }
         else
         {
            recordToReturn = this._recordToBuild;
         }
         return recordToReturn;
      }

      #endregion

      #endregion
   }
}
