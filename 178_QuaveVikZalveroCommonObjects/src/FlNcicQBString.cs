/*
 * Converts between a fixed-width 113-character text record and nine string properties. Assigning
 * tRecBuffer walks the text with a 1-based cursor, cutting one slice per field width and storing
 * it through tSetFieldValue and the property setters. Reading tRecBuffer pads each property to its
 * width and joins them in the same order. The name, index, start and length switches must stay
 * aligned by field index, because parse and build use only the order and widths. The cursor and
 * the build buffer are per-instance state reused on every call.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
   /// <summary>
   /// QB
   /// </summary>
   [Serializable]
   public class FlNcicQBString : IDisposable, IZalveroCommonObject
   {
      #region Private variables
      /// <summary>
      /// Set once by Dispose(bool); nothing else reads it.
      /// </summary>
      private bool _disposed;

      /// <summary>
      /// Total width: 4+9+8+8+10+62+10+1+1 = 113, matching the end of RelatedSearchHit (start 112
      /// plus length 1).
      /// </summary>
      private readonly short _fixedRecordLength = 113;
      /// <summary>
      /// Must equal the number of cases in the lookup switches, since the loops run indexes 0 to 8.
      /// </summary>
      private readonly int _fieldCount = 9;
      /// <summary>
      /// Chooses whether setters trim short values or right-pad them to the field width.
      /// </summary>
      private bool _autoTrimFields;
      /// <summary>
      /// Text under parse; replaced by PrepGetField when tRecBuffer is assigned.
      /// </summary>
      private string _recordToSplit;
      /// <summary>
      /// 1-based read position for GetField. It is -1 once the text runs out or a slice fails, and
      /// after that every field read is empty.
      /// </summary>
      private short _nextStartField;
      /// <summary>
      /// Output buffer for the tRecBuffer getter, emptied by PrepAddToRecord first.
      /// </summary>
      private string _recordToBuild;

      /// <summary>
      /// Each value is capped at its field width and is exactly that wide when auto-trim is off.
      /// </summary>
      private string _msgKey = string.Empty;
      private string _senderOri = string.Empty;
      private string _regNumber = string.Empty;
      private string _coatGuardDocNumber = string.Empty;
      private string _ncicNumber = string.Empty;
      private string _boatHullNumber = string.Empty;
      private string _fcicProcessNumber = string.Empty;
      private string _imageIndicator = string.Empty;
      private string _relatedSearchHit = string.Empty;
      #endregion
      #region Public properties
      /// <summary>
      /// AutoTrimFields
      /// </summary>
      public bool AutoTrimFields
      {
         get
         {
            return _autoTrimFields;
         }

         set
         {
            // Stored first so the round trip below runs the setters in the new mode.
            _autoTrimFields = value;
            // Builds the record and parses it straight back, so every field is re-stored.
            // Switching trimming on turns a RegNumber of "AB1     " into "AB1".
            tRecBuffer = tRecBuffer;
         }
      }
      /// <summary>
      /// tFieldCount
      /// </summary>
      public int tFieldCount
      {
         get
         {
            return _fieldCount;
         }
      }
      /// <summary>
      /// tFixedRecLen
      /// </summary>
      public short tFixedRecLen
      {
         get
         {
            return _fixedRecordLength;
         }
      }
      /// <summary>
      /// tRecBuffer
      /// </summary>
      public string tRecBuffer
      {
         get
         {
            // Empties the build buffer; otherwise the previous record would stay in front of this
            // one.
            PrepAddToRecord();
            for (short intIndex = 0; intIndex <= tFieldCount - 1; intIndex++)
            {
               if (tFieldName(intIndex) != "VarPortion")
               {
                  // Pads each value to its width here, so AddToRecord is passed -1 and appends it
                  // as given.
                  AddToRecord(tGetFieldValue(intIndex).PadRight(tFieldLength(intIndex)), -1);
               }
               else if (tFieldName(intIndex) == "VarPortion")
               {
                  AddToRecord(tGetFieldValue(intIndex), -1);
               }
            }
            // Pads a short build to 113 characters; a build at or above that length is returned
            // unchanged.
            return GetRecord((short)(tFixedRecLen - 0));
         }

         set
         {
            // Resets the cursor to position 1 of the new text before the slicing loop.
            PrepGetField(value);
            for (short intIndex = 0; intIndex <= tFieldCount - 1; intIndex++)
            {
               if (tFieldName(intIndex) != "VarPortion")
               {
                  // Slices strictly in field order. BoatHullNumber is read as Substring(39, 62)
                  // once the four 4-, 9-, 8- and 8-wide fields and the 10-wide NcicNumber have
                  // moved the cursor from 1 to 40.
                  tSetFieldValue(intIndex, GetField(tFieldLength(intIndex)));
               }
               else if (tFieldName(intIndex) == "VarPortion")
               {
                  tSetFieldValue(intIndex, GetField(-1));
               }
            }
         }
      }
      /// <summary>
      /// MSG KEY
      /// tFldStartPos: 0  tFldLen: 4
      /// </summary>
      public string MsgKey
      {
         get
         {
            return _msgKey;
         }

         set
         {
            // Longer text is cut to 4 characters without trimming; shorter text is trimmed or
            // padded by GetAutoTrimmedField.
            if (value.Length > 4)
               _msgKey = value.Substring(0, 4);
            else
               _msgKey = GetAutoTrimmedField(value, 4);
         }
      }
      /// <summary>
      /// SENDER ORI 
      /// tFldStartPos: 4  tFldLen: 9
      /// </summary>
      public string SenderOri
      {
         get
         {
            return _senderOri;
         }

         set
         {
            if (value.Length > 9)
               _senderOri = value.Substring(0, 9);
            else
               _senderOri = GetAutoTrimmedField(value, 9);
         }
      }
      /// <summary>
      /// REG NUMBER
      /// tFldStartPos: 13  tFldLen: 8
      /// </summary>
      public string RegNumber
      {
         get
         {
            return _regNumber;
         }

         set
         {
            if (value.Length > 8)
               _regNumber = value.Substring(0, 8);
            else
               _regNumber = GetAutoTrimmedField(value, 8);
         }
      }
      /// <summary>
      /// COAST GUARD DOC NUMBER 
      /// tFldStartPos: 21  tFldLen: 8
      /// </summary>
      public string CoatGuardDocNumber
      {
         get
         {
            return _coatGuardDocNumber;
         }

         set
         {
            if (value.Length > 8)
               _coatGuardDocNumber = value.Substring(0, 8);
            else
               _coatGuardDocNumber = GetAutoTrimmedField(value, 8);
         }
      }
      /// <summary>
      /// NCIC NUMBER
      /// tFldStartPos: 29  tFldLen: 10
      /// </summary>
      public string NcicNumber
      {
         get
         {
            return _ncicNumber;
         }

         set
         {
            if (value.Length > 10)
               _ncicNumber = value.Substring(0, 10);
            else
               _ncicNumber = GetAutoTrimmedField(value, 10);
         }
      }
      /// <summary>
      /// BOAT HULL NUMBER
      /// tFldStartPos: 39  tFldLen: 62
      /// </summary>
      public string BoatHullNumber
      {
         get
         {
            return _boatHullNumber;
         }

         set
         {
            // The widest field: a 70-character hull value keeps its first 62 characters, and "X1"
            // is padded to 62 when trimming is off.
            if (value.Length > 62)
               _boatHullNumber = value.Substring(0, 62);
            else
               _boatHullNumber = GetAutoTrimmedField(value, 62);
         }
      }
      /// <summary>
      /// FCIC PROCESS NUMBER
      /// tFldStartPos: 101  tFldLen: 10
      /// </summary>
      public string FcicProcessNumber
      {
         get
         {
            return _fcicProcessNumber;
         }

         set
         {
            if (value.Length > 10)
               _fcicProcessNumber = value.Substring(0, 10);
            else
               _fcicProcessNumber = GetAutoTrimmedField(value, 10);
         }
      }
      /// <summary>
      /// IMAGE INDICATOR 
      /// tFldStartPos: 111  tFldLen: 1
      /// </summary>
      public string ImageIndicator
      {
         get
         {
            return _imageIndicator;
         }

         set
         {
            // One character wide: "NY" keeps "N", and an empty value becomes a single space unless
            // auto-trim is on.
            if (value.Length > 1)
               _imageIndicator = value.Substring(0, 1);
            else
               _imageIndicator = GetAutoTrimmedField(value, 1);
         }
      }
      /// <summary>
      /// RELATED SEARCH HIT
      /// tFldStartPos: 112  tFldLen: 1
      /// </summary>
      public string RelatedSearchHit
      {
         get
         {
            return _relatedSearchHit;
         }

         set
         {
            if (value.Length > 1)
               _relatedSearchHit = value.Substring(0, 1);
            else
               _relatedSearchHit = GetAutoTrimmedField(value, 1);
         }
      }

      #endregion
      #region Constructors and Destructors

      //----------------------------------------------------------
      public FlNcicQBString()
      {
      }
      #endregion
      #region IDisposable/Dispose

      //----------------------------------------------------------
      public void Dispose()
      {   // Dispose
         // Call the private Dispose(bool) helper and indicate 
         // that we are explicitly disposing
         Dispose(true);
         GC.SuppressFinalize(this);
      }   // Dispose

      /// <summary>
      /// Only flips the disposed flag; repeated calls do nothing more.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!_disposed)
         {
            _disposed = true;
         }   // If Not Me.disposed
      }   // Dispose
      #endregion
      #region Public methods
      //----------------------------------------------------------
      /// <summary>
      /// tFieldName
      /// </summary>
      /// <param name="fieldNumber">short</param>
      /// <returns>string</returns>
      public string tFieldName(short fieldNumber)
      {
         // Field index to property name; anything outside 0-8 yields an empty string.
         switch (fieldNumber)
         {
            case 0:
               return "MsgKey";
            case 1:
               return "SenderOri";
            case 2:
               return "RegNumber";
            case 3:
               return "CoatGuardDocNumber";
            case 4:
               return "NcicNumber";
            case 5:
               return "BoatHullNumber";
            case 6:
               return "FcicProcessNumber";
            case 7:
               return "ImageIndicator";
            case 8:
               return "RelatedSearchHit";
            default:
               return string.Empty;
         }
      }
      //----------------------------------------------------------
      /// <summary>
      /// tFieldByName
      /// </summary>
      /// <param name="fieldName">string</param>
      /// <returns>short</returns>
      public short tFieldByName(string fieldName)
      {
         // Name to index, case-sensitive; unknown names give -1.
         switch (fieldName)
         {
            case "MsgKey":
               return 0;
            case "SenderOri":
               return 1;
            case "RegNumber":
               return 2;
            case "CoatGuardDocNumber":
               return 3;
            case "NcicNumber":
               return 4;
            case "BoatHullNumber":
               return 5;
            case "FcicProcessNumber":
               return 6;
            case "ImageIndicator":
               return 7;
            case "RelatedSearchHit":
               return 8;
            default:
               return -1;
         }
      }
      //----------------------------------------------------------
      /// <summary>
      /// tFieldStartPosition
      /// </summary>
      /// <param name="fieldNumber">short</param>
      /// <returns>short</returns>
      public short tFieldStartPosition(short fieldNumber)
      {
         // 0-based offsets, each being the previous offset plus the previous width (13+8 = 21,
         // 21+8 = 29). Parsing ignores this table, so keep it in step with tFieldLength by hand.
         switch (fieldNumber)
         {
            case 0:
               return 0;
            case 1:
               return 4;
            case 2:
               return 13;
            case 3:
               return 21;
            case 4:
               return 29;
            case 5:
               return 39;
            case 6:
               return 101;
            case 7:
               return 111;
            case 8:
               return 112;
            default:
               return 0;
         }
      }
      //------------------------------------------------------------
      /// <summary>
      /// tFieldLength
      /// </summary>
      /// <param name="fieldNumber">short</param>
      /// <returns>short</returns>
      public short tFieldLength(short fieldNumber)
      {
         // Widths used for both slicing and padding; they must add up to tFixedRecLen.
         switch (fieldNumber)
         {
            case 0:
               return 4;
            case 1:
               return 9;
            case 2:
               return 8;
            case 3:
               return 8;
            case 4:
               return 10;
            case 5:
               return 62;
            case 6:
               return 10;
            case 7:
               return 1;
            case 8:
               return 1;
            default:
               return 0;
         }
      }
      //------------------------------------------------------------
      /// <summary>
      /// tGetFieldValue
      /// </summary>
      /// <param name="fieldNumber">short</param>
      /// <returns>string</returns>
      public string tGetFieldValue(short fieldNumber)
      {
         // Reads the stored value by index; out-of-range indexes return an empty string.
         switch (fieldNumber)
         {
            case 0:
               return MsgKey;
            case 1:
               return SenderOri;
            case 2:
               return RegNumber;
            case 3:
               return CoatGuardDocNumber;
            case 4:
               return NcicNumber;
            case 5:
               return BoatHullNumber;
            case 6:
               return FcicProcessNumber;
            case 7:
               return ImageIndicator;
            case 8:
               return RelatedSearchHit;
            default:
               return string.Empty;
         }
      }
      //;-----------------------------------------------------
      /// <summary>
      /// tSetFieldValue
      /// </summary>
      /// <param name="fieldNumber">short</param>
      /// <param name="fieldValue">string</param>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         // Routes through the setters so width limits apply; out-of-range indexes do nothing.
         switch (fieldNumber)
         {
            case 0:
               MsgKey = fieldValue;
               break;
            case 1:
               SenderOri = fieldValue;
               break;
            case 2:
               RegNumber = fieldValue;
               break;
            case 3:
               CoatGuardDocNumber = fieldValue;
               break;
            case 4:
               NcicNumber = fieldValue;
               break;
            case 5:
               BoatHullNumber = fieldValue;
               break;
            case 6:
               FcicProcessNumber = fieldValue;
               break;
            case 7:
               ImageIndicator = fieldValue;
               break;
            case 8:
               RelatedSearchHit = fieldValue;
               break;
         }
      }
      //----------------------------------------------------------
      /// <summary>
      /// tClearRec
      /// </summary>
      public void tClearRec()
      {
         // Blanks every field via its setter; with trimming off, tRecBuffer then returns 113
         // spaces.
         for (short intIndex = 0; intIndex <= tFieldCount - 1; intIndex++)
         {
            tSetFieldValue(intIndex, string.Empty);
         }
      }
      //------------------------------------------------------------
      /// <summary>
      /// tClone
      /// </summary>
      /// <param name="sourceRecObj">object</param>
      public void tClone(object sourceRecObj)
      {
         try
         {
            if (sourceRecObj != null)
            {
               // Compares only the unqualified type name, not the full type.
               if (sourceRecObj.GetType().Name == GetType().Name)
               {
                  // Copies by building the source's record through reflection and parsing it here.
                  tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
               }
               else
               {
                  // A source of a different type leaves this record blank after an empty parse.
                  tRecBuffer = string.Empty;
               }
            }
            else
            {
               // An empty record fails on the first slice, so each field is stored from an empty
               // string.
               tRecBuffer = string.Empty;
            }
         }
         catch
         {
            // Any failure while copying falls back to the same empty parse.
            tRecBuffer = string.Empty;
         }
      }

      #endregion
      #region Private methods
      /// <summary>
      /// For values within the width: trims both ends when auto-trim is on, otherwise pads right,
      /// so "A" with width 8 becomes "A       ".
      /// </summary>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength)
      {
         if (_autoTrimFields)
            return fieldValue.Trim();
         return fieldValue.PadRight(fieldLength);
      }

      private void PrepAddToRecord()
      {
         _recordToBuild = string.Empty;
      }   // PrepAddToRecord

      /// <summary>
      /// Pads to fieldLength only when it is positive; the tRecBuffer getter passes -1 and gets a
      /// plain append.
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
      }   // AddToRecord

      private void PrepGetField(string entireRecord)
      {
         _recordToSplit = entireRecord;
         // 1-based start, hence the minus one in GetField's Substring calls.
         _nextStartField = 1;
      }   // PrepGetField

      private string GetField(short fieldLength)
      {
         string GetField = string.Empty;
         try
         {
            // Once the cursor is -1, every remaining call returns an empty string without reading.
            if (_nextStartField > 0)
            {
               if (fieldLength > 0)
               {
                  // If fewer than fieldLength characters remain, Substring throws and the catch
                  // empties this and every later field. A 100-character record fills fields 0-4
                  // (ending at position 39), but BoatHullNumber needs positions 40-101, so it and
                  // the last three fields come back empty.
                  GetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                  _nextStartField += fieldLength;
                  // An exact 113-character record pushes the cursor to 114 after the last field
                  // and ends the parse.
                  if (_nextStartField > _recordToSplit.Length)
                  {
                     _nextStartField = -1;
                  }
               }
               else
               {
                  // Zero or negative length reads the rest of the text.
                  GetField = _recordToSplit.Substring(_nextStartField - 1);
                  _nextStartField = -1;
               }
            }
         }
         catch
         {
            // Stops further reads so no later field is taken from a shifted position.
            _nextStartField = -1;
            return string.Empty;
         }
         return GetField;
      }   // GetField

      private string GetRecord(short smallestLength)
      {
         string GetRecord = string.Empty;
         // Only a build shorter than the minimum is padded; a non-positive minimum leaves it as
         // is.
         if (_recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
            {
               // The padded string is exactly smallestLength long, so the Substring takes all of
               // it.
               GetRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
               GetRecord = _recordToBuild;
            }
         }
         else
         {
            GetRecord = _recordToBuild;
         }
         return GetRecord;
      }
       #endregion
   }
}
