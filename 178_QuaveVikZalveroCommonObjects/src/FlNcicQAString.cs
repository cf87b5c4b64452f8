/*
 * Maps a fixed-width 82-character text record onto nine string properties and back. Setting
 * tRecBuffer parses the text left to right with a 1-based cursor and hands each slice to its
 * property setter through tSetFieldValue. Reading tRecBuffer concatenates every property, padded
 * to its width from tFieldLength. The four lookup switches (name, index, start position, length)
 * share one field order, and parsing relies only on that order and the lengths, not on the start
 * positions. The private cursor and build buffer are instance state reused by every parse and
 * build.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
   /// <summary>
   /// QA
   /// </summary>
   [Serializable]
   public class FlNcicQAString : IDisposable, IZalveroCommonObject
   {
      #region Private variables
      /// <summary>
      /// Set once by Dispose(bool); no other member reads it.
      /// </summary>
      private bool _disposed;

      /// <summary>
      /// Total record width, equal to the sum of the widths in tFieldLength: 4+9+10+10+7+20+20+1+1
      /// = 82, which is also where field 8 ends (start 81 plus length 1).
      /// </summary>
      private readonly short _fixedRecordLength = 82;
      /// <summary>
      /// Every loop runs indexes 0 to 8, so this count must match the cases in the lookup switches.
      /// </summary>
      private readonly int _fieldCount = 9;
      /// <summary>
      /// When true, property setters store trimmed text instead of padding it to the field width.
      /// </summary>
      private bool _autoTrimFields;
      /// <summary>
      /// Text being parsed by GetField; PrepGetField replaces it at the start of each tRecBuffer
      /// assignment.
      /// </summary>
      private string _recordToSplit;
      /// <summary>
      /// 1-based position of the next character GetField reads. A value of -1 means the record is
      /// exhausted or a read failed, and every later GetField then returns an empty string.
      /// </summary>
      private short _nextStartField;
      /// <summary>
      /// Accumulates the output of the tRecBuffer getter; PrepAddToRecord resets it before each
      /// build.
      /// </summary>
      private string _recordToBuild;

      /// <summary>
      /// Values as stored by the setters: never longer than the field width, and exactly that width
      /// unless auto-trim is on.
      /// </summary>
      private string _msgKey = string.Empty;
      private string _senderOri = string.Empty;
      private string _ncicNumber = string.Empty;
      private string _fcicProcessNumber = string.Empty;
      private string _articleType = string.Empty;
      private string _serialNumber = string.Empty;
      private string _ownerAppiedNumber = string.Empty;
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
            // The flag is set before the round trip below so the reparse applies the new mode.
            _autoTrimFields = value;
            // Rebuilds the record from the current values and parses it back, rerunning every
            // setter. For example, turning trimming on turns a stored MsgKey of "AB  " into "AB",
            // and turning it off pads it back.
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
            // Starts a fresh build; without it the new record would be appended to the previous
            // one.
            PrepAddToRecord();
            for (short intIndex = 0; intIndex <= tFieldCount - 1; intIndex++)
            {
               if (tFieldName(intIndex) != "VarPortion")
               {
                  // Each value is padded to its width before being appended, so each field lands
                  // at its start position; AddToRecord gets -1 because the padding is already done
                  // here.
                  AddToRecord(tGetFieldValue(intIndex).PadRight(tFieldLength(intIndex)), -1);
               }
               else if (tFieldName(intIndex) == "VarPortion")
               {
                  AddToRecord(tGetFieldValue(intIndex), -1);
               }
            }
            // Returns the built record, space-padded to at least 82 characters; a longer build is
            // returned as is.
            return GetRecord((short)(tFixedRecLen - 0));
         }

         set
         {
            // Points the cursor at the first character of the incoming text; each GetField call
            // below then consumes the next field's width.
            PrepGetField(value);
            for (short intIndex = 0; intIndex <= tFieldCount - 1; intIndex++)
            {
               if (tFieldName(intIndex) != "VarPortion")
               {
                  // Slices by width in field order. For example, SerialNumber is read as
                  // Substring(40, 20) after the first five fields move the cursor from 1 to 41.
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
            // Text longer than 4 is cut to its first 4 characters without trimming, even in
            // auto-trim mode. Shorter text goes through GetAutoTrimmedField, so "AB" becomes "AB
            // " with trimming off.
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
      /// NCIC NUMBER
      /// tFldStartPos: 13  tFldLen: 10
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
      /// FCIC PROCESS NUMBER
      /// tFldStartPos: 23  tFldLen: 10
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
      /// ARTICLE TYPE
      /// tFldStartPos: 33  tFldLen: 7
      /// </summary>
      public string ArticleType
      {
         get
         {
            return _articleType;
         }

         set
         {
            if (value.Length > 7)
               _articleType = value.Substring(0, 7);
            else
               _articleType = GetAutoTrimmedField(value, 7);
         }
      }
      /// <summary>
      /// SERIAL NUMBER
      /// tFldStartPos: 40  tFldLen: 20
      /// </summary>
      public string SerialNumber
      {
         get
         {
            return _serialNumber;
         }

         set
         {
            // A 25-character serial keeps only its first 20 characters; the other five are
            // dropped.
            if (value.Length > 20)
               _serialNumber = value.Substring(0, 20);
            else
               _serialNumber = GetAutoTrimmedField(value, 20);
         }
      }
      /// <summary>
      /// OWNER APPLIED NUMBER
      /// tFldStartPos: 60  tFldLen: 20
      /// </summary>
      public string OwnerAppiedNumber
      {
         get
         {
            return _ownerAppiedNumber;
         }

         set
         {
            if (value.Length > 20)
               _ownerAppiedNumber = value.Substring(0, 20);
            else
               _ownerAppiedNumber = GetAutoTrimmedField(value, 20);
         }
      }
      /// <summary>
      /// IMAGE INDICATOR
      /// tFldStartPos: 80  tFldLen: 1
      /// </summary>
      public string ImageIndicator
      {
         get
         {
            return _imageIndicator;
         }

         set
         {
            // Single-character field: "YN" stores "Y". An empty string becomes one space unless
            // auto-trim is on, in which case it stays empty.
            if (value.Length > 1)
               _imageIndicator = value.Substring(0, 1);
            else
               _imageIndicator = GetAutoTrimmedField(value, 1);
         }
      }
      /// <summary>
      /// RELATED SEARCH HIT
      /// tFldStartPos: 81  tFldLen: 1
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
      public FlNcicQAString()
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
      /// Only records that disposal happened; a second call changes nothing.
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
         // Maps a field index to its property name in record order; indexes outside 0-8 give an
         // empty string.
         switch (fieldNumber)
         {
            case 0:
               return "MsgKey";
            case 1:
               return "SenderOri";
            case 2:
               return "NcicNumber";
            case 3:
               return "FcicProcessNumber";
            case 4:
               return "ArticleType";
            case 5:
               return "SerialNumber";
            case 6:
               return "OwnerAppiedNumber";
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
         // Reverse of tFieldName; an unknown or differently cased name returns -1.
         switch (fieldName)
         {
            case "MsgKey":
               return 0;
            case "SenderOri":
               return 1;
            case "NcicNumber":
               return 2;
            case "FcicProcessNumber":
               return 3;
            case "ArticleType":
               return 4;
            case "SerialNumber":
               return 5;
            case "OwnerAppiedNumber":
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
         // 0-based start offsets, each equal to the previous start plus the previous length.
         // Parsing never reads these, so changing a width in tFieldLength also means shifting
         // every later start here.
         switch (fieldNumber)
         {
            case 0:
               return 0;
            case 1:
               return 4;
            case 2:
               return 13;
            case 3:
               return 23;
            case 4:
               return 33;
            case 5:
               return 40;
            case 6:
               return 60;
            case 7:
               return 80;
            case 8:
               return 81;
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
         // These widths drive both parsing and building, and their sum must stay equal to
         // tFixedRecLen.
         switch (fieldNumber)
         {
            case 0:
               return 4;
            case 1:
               return 9;
            case 2:
               return 10;
            case 3:
               return 10;
            case 4:
               return 7;
            case 5:
               return 20;
            case 6:
               return 20;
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
         // Returns the stored property value; an out-of-range index gives an empty string.
         switch (fieldNumber)
         {
            case 0:
               return MsgKey;
            case 1:
               return SenderOri;
            case 2:
               return NcicNumber;
            case 3:
               return FcicProcessNumber;
            case 4:
               return ArticleType;
            case 5:
               return SerialNumber;
            case 6:
               return OwnerAppiedNumber;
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
         // Assigns through the property setters so truncation and padding apply; an out-of-range
         // index is ignored.
         switch (fieldNumber)
         {
            case 0:
               MsgKey = fieldValue;
               break;
            case 1:
               SenderOri = fieldValue;
               break;
            case 2:
               NcicNumber = fieldValue;
               break;
            case 3:
               FcicProcessNumber = fieldValue;
               break;
            case 4:
               ArticleType = fieldValue;
               break;
            case 5:
               SerialNumber = fieldValue;
               break;
            case 6:
               OwnerAppiedNumber = fieldValue;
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
         // Clears each field through its setter. With auto-trim off each field becomes spaces of
         // its width, and tRecBuffer then yields 82 spaces.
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
               // Matches on the simple type name only, so a same-named class from another
               // namespace passes this check.
               if (sourceRecObj.GetType().Name == GetType().Name)
               {
                  // Reads the source's built record through reflection and parses it into this
                  // instance, copying all nine fields.
                  tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
               }
               else
               {
                  // A source of another type clears every field through an empty-record parse.
                  tRecBuffer = string.Empty;
               }
            }
            else
            {
               // Assigning an empty record makes the first GetField fail, so every field is set
               // from an empty string.
               tRecBuffer = string.Empty;
            }
         }
         catch
         {
            // Any exception from reflection or the cast also ends in an empty-record parse,
            // leaving all fields blank.
            tRecBuffer = string.Empty;
         }
      }

      #endregion
      #region Private methods
      /// <summary>
      /// Used by every setter for values no longer than the width. It trims both ends when
      /// auto-trim is on and otherwise right-pads to the width, so " 7" with width 4 gives " 7  ".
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
      /// A positive length pads the piece before appending; zero or a negative length appends it
      /// unchanged, which is how the tRecBuffer getter calls it.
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
         // The cursor is 1-based, so GetField subtracts one before each Substring.
         _nextStartField = 1;
      }   // PrepGetField

      private string GetField(short fieldLength)
      {
         string GetField = string.Empty;
         try
         {
            // A cursor of -1 skips reading and returns an empty string.
            if (_nextStartField > 0)
            {
               if (fieldLength > 0)
               {
                  // Reads fieldLength characters from the cursor. If fewer remain, Substring
                  // throws and the catch below empties this field and all later ones. For example,
                  // a 50-character record fills fields 0-4 (ending at position 40), but
                  // SerialNumber needs positions 41-60, so it and the rest come back empty.
                  GetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                  _nextStartField += fieldLength;
                  // For an exact 82-character record the cursor reaches 83 after field 8 and is
                  // marked exhausted.
                  if (_nextStartField > _recordToSplit.Length)
                  {
                     _nextStartField = -1;
                  }
               }
               else
               {
                  // A non-positive length takes everything from the cursor to the end.
                  GetField = _recordToSplit.Substring(_nextStartField - 1);
                  _nextStartField = -1;
               }
            }
         }
         catch
         {
            // A failed read marks the cursor exhausted so later fields are not read from a wrong
            // offset.
            _nextStartField = -1;
            return string.Empty;
         }
         return GetField;
      }   // GetField

      private string GetRecord(short smallestLength)
      {
         string GetRecord = string.Empty;
         // Pads only when the build is shorter than smallestLength; a zero or negative minimum
         // returns the build unchanged.
         if (_recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
            {
               // PadRight already yields exactly smallestLength characters here, so the Substring
               // keeps that length.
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
