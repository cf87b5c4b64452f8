/*
 * Converts between a 181-character fixed-width text record and nineteen string properties.
 * Parallel switch tables indexed 0 to 18 give each field's name, zero-based offset, width and
 * value, and tGetFieldValue and tSetFieldValue route those numbers to the properties. Reading
 * tRecBuffer joins the fields in number order, each padded to its width. Assigning it slices the
 * text with a 1-based cursor and hands each slice to a property setter, which cuts over-long input
 * and pads or trims the rest according to AutoTrimFields. The cursor and output buffer are
 * instance fields shared by every tRecBuffer call, and tClone and AutoTrimFields both rely on a
 * round trip through tRecBuffer.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable()]
    public class FlNletsIqString : IDisposable, IZalveroCommonObject
    {
        #region IZalveroCommonObject Zone

        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// Changing the mode rebuilds the record from the current values and parses it back, so
        /// every value is re-run through its setter. With the mode on, a LastName stored as "ABC"
        /// plus 27 spaces becomes "ABC"; turned off again, it is padded back to 30 characters.
        /// </summary>
        public bool AutoTrimFields
        {
          get { return _autoTrimFields; }
          set
          {
            // Assigned before the round trip below so that the re-parse already uses the new mode.
            _autoTrimFields = value;
            //clean current values if necessary
            this.tRecBuffer = this.tRecBuffer;
          }
        }

        /// <summary>
        /// Parse and build state. _recordToSplit holds the text being read, and _nextStartField is
        /// the 1-based position of the next unread character, or -1 after the end or a failed
        /// slice. _recordToBuild gathers serialized output and is reset by PrepAddToRecord at the
        /// start of every read of tRecBuffer.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField = 0;
        private string _recordToBuild = null;

        /// <summary>
        /// Sum of the nineteen widths: 4+9+5*2+1+30+9+15+20+20+30+10+8+1+1+13 = 181, matching
        /// ReqAdditionRecs' offset 168 plus its width 13.
        /// </summary>
        private short _fixedRecordLength = 181;
        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// With AutoTrimFields off, a 181-character record assigned here reads back unchanged,
        /// because every slice is exactly its width and the setters only pad shorter text. With it
        /// on, leading spaces inside fields are dropped and the getter re-pads only on the right.
        /// </summary>
        public string tRecBuffer
        {
          get
          {
            PrepAddToRecord();
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
              // None of this class's field names is "VarPortion", so all nineteen fields are
              // padded to their widths on this branch.
              if (this.tFieldName(i) != "VarPortion")
              {
                this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
              }
              else if (this.tFieldName(i) == "VarPortion")
              {
                this.AddToRecord(this.tGetFieldValue(i), -1);
              }
            }
            // No stored value exceeds its width and each is padded to it, so the joined text is
            // already 181 characters and GetRecord has nothing to pad.
            return GetRecord(this.tFixedRecLen);
          }
          set
          {
            // Short input leaves later fields empty. For a 50-character record, fields 0 to 7 fill
            // offsets 0-23, but Attention (offset 24, width 30) would end at 54. GetField returns
            // empty text, and fields 8 to 18 all receive empty text. A null record fails on the
            // first slice and empties every field.
            PrepGetField(value);
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
              if (this.tFieldName(i) != "VarPortion")
              {
                this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
              }
              else if (this.tFieldName(i) == "VarPortion")
              {
                this.tSetFieldValue(i, GetField(-1));
              }
            }
          }
        }

        /// <summary>
        /// The loops in tRecBuffer and tClearRec visit numbers 0 to this count minus one, so it
        /// must equal the number of cases in the switch tables (19, numbers 0 to 18).
        /// </summary>
        private int _fieldCount = 19;
        
        private string _msgKey = string.Empty;
        /// <summary>
        /// Shared property pattern: input longer than the width keeps its first characters without
        /// trimming, even in auto-trim mode, while shorter input is padded or trimmed by
        /// GetAutoTrimmedField. A null value throws on the Length check.
        /// </summary>
        public string MsgKey {
          get { return _msgKey; }
          set 
          {
            if (value.Length > 4)
            {
              _msgKey = value.Substring(0, 4); 
            }
            else
            {
              _msgKey = GetAutoTrimmedField(value, 4);
            }
          }
        }
        
        private string _senderOri = string.Empty;
        public string SenderOri {
          get { return _senderOri; }
          set 
          {
            if (value.Length > 9)
            {
              _senderOri = value.Substring(0, 9); 
            }
            else
            {
              _senderOri = GetAutoTrimmedField(value, 9);
            }
          }
        }
        
        /// <summary>
        /// Destination1 to Destination5 are five adjacent 2-character fields at offsets 13, 15, 17,
        /// 19 and 21, each stored and set independently.
        /// </summary>
        private string _destination1 = string.Empty;
        public string Destination1 {
          get { return _destination1; }
          set 
          {
            if (value.Length > 2)
            {
              _destination1 = value.Substring(0, 2); 
            }
            else
            {
              _destination1 = GetAutoTrimmedField(value, 2);
            }
          }
        }
        
        private string _destination2 = string.Empty;
        public string Destination2 {
          get { return _destination2; }
          set 
          {
            if (value.Length > 2)
            {
              _destination2 = value.Substring(0, 2); 
            }
            else
            {
              _destination2 = GetAutoTrimmedField(value, 2);
            }
          }
        }
        
        private string _destination3 = string.Empty;
        public string Destination3 {
          get { return _destination3; }
          set 
          {
            if (value.Length > 2)
            {
              _destination3 = value.Substring(0, 2); 
            }
            else
            {
              _destination3 = GetAutoTrimmedField(value, 2);
            }
          }
        }
        
        private string _destination4 = string.Empty;
        public string Destination4 {
          get { return _destination4; }
          set 
          {
            if (value.Length > 2)
            {
              _destination4 = value.Substring(0, 2); 
            }
            else
            {
              _destination4 = GetAutoTrimmedField(value, 2);
            }
          }
        }
        
        private string _destination5 = string.Empty;
        public string Destination5 {
          get { return _destination5; }
          set 
          {
            if (value.Length > 2)
            {
              _destination5 = value.Substring(0, 2); 
            }
            else
            {
              _destination5 = GetAutoTrimmedField(value, 2);
            }
          }
        }
        
        private string _purpose = string.Empty;
        public string Purpose {
          get { return _purpose; }
          set 
          {
            if (value.Length > 1)
            {
              _purpose = value.Substring(0, 1); 
            }
            else
            {
              _purpose = GetAutoTrimmedField(value, 1);
            }
          }
        }
        
        private string _attention = string.Empty;
        public string Attention {
          get { return _attention; }
          set 
          {
            if (value.Length > 30)
            {
              _attention = value.Substring(0, 30); 
            }
            else
            {
              _attention = GetAutoTrimmedField(value, 30);
            }
          }
        }
        
        /// <summary>
        /// Width 9; an 11-character value keeps only characters 0-8.
        /// </summary>
        private string _sSN = string.Empty;
        public string SSN {
          get { return _sSN; }
          set 
          {
            if (value.Length > 9)
            {
              _sSN = value.Substring(0, 9); 
            }
            else
            {
              _sSN = GetAutoTrimmedField(value, 9);
            }
          }
        }
        
        private string _miscNumber = string.Empty;
        public string MiscNumber {
          get { return _miscNumber; }
          set 
          {
            if (value.Length > 15)
            {
              _miscNumber = value.Substring(0, 15); 
            }
            else
            {
              _miscNumber = GetAutoTrimmedField(value, 15);
            }
          }
        }
        
        private string _firstName = string.Empty;
        public string FirstName {
          get { return _firstName; }
          set 
          {
            if (value.Length > 20)
            {
              _firstName = value.Substring(0, 20); 
            }
            else
            {
              _firstName = GetAutoTrimmedField(value, 20);
            }
          }
        }
        
        private string _middleName = string.Empty;
        public string MiddleName {
          get { return _middleName; }
          set 
          {
            if (value.Length > 20)
            {
              _middleName = value.Substring(0, 20); 
            }
            else
            {
              _middleName = GetAutoTrimmedField(value, 20);
            }
          }
        }
        
        private string _lastName = string.Empty;
        public string LastName {
          get { return _lastName; }
          set 
          {
            if (value.Length > 30)
            {
              _lastName = value.Substring(0, 30); 
            }
            else
            {
              _lastName = GetAutoTrimmedField(value, 30);
            }
          }
        }
        
        private string _suffixName = string.Empty;
        public string SuffixName {
          get { return _suffixName; }
          set 
          {
            if (value.Length > 10)
            {
              _suffixName = value.Substring(0, 10); 
            }
            else
            {
              _suffixName = GetAutoTrimmedField(value, 10);
            }
          }
        }
        
        /// <summary>
        /// Stored as plain text of at most 8 characters; no date parsing or checking happens here.
        /// </summary>
        private string _dOB = string.Empty;
        public string DOB {
          get { return _dOB; }
          set 
          {
            if (value.Length > 8)
            {
              _dOB = value.Substring(0, 8); 
            }
            else
            {
              _dOB = GetAutoTrimmedField(value, 8);
            }
          }
        }
        
        private string _sex = string.Empty;
        public string Sex {
          get { return _sex; }
          set 
          {
            if (value.Length > 1)
            {
              _sex = value.Substring(0, 1); 
            }
            else
            {
              _sex = GetAutoTrimmedField(value, 1);
            }
          }
        }
        
        private string _race = string.Empty;
        public string Race {
          get { return _race; }
          set 
          {
            if (value.Length > 1)
            {
              _race = value.Substring(0, 1); 
            }
            else
            {
              _race = GetAutoTrimmedField(value, 1);
            }
          }
        }
        
        /// <summary>
        /// The last field, ending exactly at 181. A full record therefore leaves the parse cursor
        /// at 182, which stops it.
        /// </summary>
        private string _reqAdditionRecs = string.Empty;
        public string ReqAdditionRecs {
          get { return _reqAdditionRecs; }
          set 
          {
            if (value.Length > 13)
            {
              _reqAdditionRecs = value.Substring(0, 13); 
            }
            else
            {
              _reqAdditionRecs = GetAutoTrimmedField(value, 13);
            }
          }
        }
      

        public FlNletsIqString()
        {
        }
        /// <summary>
        /// Only sets _disposed; calling it again changes nothing further.
        /// </summary>
        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
          if (!_disposed)
          {
            _disposed = true;
          }
        }

        /// <summary>
        /// Names follow record order for numbers 0 to 18; any other number gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
          switch (fieldNumber)
          {
              case 0: return "MsgKey";
              case 1: return "SenderOri";
              case 2: return "Destination1";
              case 3: return "Destination2";
              case 4: return "Destination3";
              case 5: return "Destination4";
              case 6: return "Destination5";
              case 7: return "Purpose";
              case 8: return "Attention";
              case 9: return "SSN";
              case 10: return "MiscNumber";
              case 11: return "FirstName";
              case 12: return "MiddleName";
              case 13: return "LastName";
              case 14: return "SuffixName";
              case 15: return "DOB";
              case 16: return "Sex";
              case 17: return "Race";
              case 18: return "ReqAdditionRecs";
            default: return string.Empty;
          }

        }

        /// <summary>
        /// Inverse of tFieldName; matching is case-sensitive, and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
          switch (fieldName)
          {
              case "MsgKey": return 0;
              case "SenderOri": return 1;
              case "Destination1": return 2;
              case "Destination2": return 3;
              case "Destination3": return 4;
              case "Destination4": return 5;
              case "Destination5": return 6;
              case "Purpose": return 7;
              case "Attention": return 8;
              case "SSN": return 9;
              case "MiscNumber": return 10;
              case "FirstName": return 11;
              case "MiddleName": return 12;
              case "LastName": return 13;
              case "SuffixName": return 14;
              case "DOB": return 15;
              case "Sex": return 16;
              case "Race": return 17;
              case "ReqAdditionRecs": return 18;
            default: return -1;
          }

        }

        /// <summary>
        /// Each offset is the previous one plus the previous width, e.g. Purpose at 23 =
        /// Destination5 at 21 + 2, and SSN at 54 = Attention at 24 + 30. Unknown numbers return 0,
        /// like MsgKey. Parsing does not consult this table; it advances by widths only.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
          switch (fieldNumber)
          {
              case 0: return 0;
              case 1: return 4;
              case 2: return 13;
              case 3: return 15;
              case 4: return 17;
              case 5: return 19;
              case 6: return 21;
              case 7: return 23;
              case 8: return 24;
              case 9: return 54;
              case 10: return 63;
              case 11: return 78;
              case 12: return 98;
              case 13: return 118;
              case 14: return 148;
              case 15: return 158;
              case 16: return 166;
              case 17: return 167;
              case 18: return 168;
            default: return 0;
          }
        }

        /// <summary>
        /// Drives both the getter's padding and the parser's slice sizes; changing a width moves
        /// every later field. Unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
          switch (fieldNumber)
          {
              case 0: return 4;
              case 1: return 9;
              case 2: return 2;
              case 3: return 2;
              case 4: return 2;
              case 5: return 2;
              case 6: return 2;
              case 7: return 1;
              case 8: return 30;
              case 9: return 9;
              case 10: return 15;
              case 11: return 20;
              case 12: return 20;
              case 13: return 30;
              case 14: return 10;
              case 15: return 8;
              case 16: return 1;
              case 17: return 1;
              case 18: return 13;
            default: return 0;
          }
        }

        /// <summary>
        /// Unknown numbers return empty text instead of throwing.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
          switch(fieldNumber)
          {
              case 0: return this.MsgKey;
              case 1: return this.SenderOri;
              case 2: return this.Destination1;
              case 3: return this.Destination2;
              case 4: return this.Destination3;
              case 5: return this.Destination4;
              case 6: return this.Destination5;
              case 7: return this.Purpose;
              case 8: return this.Attention;
              case 9: return this.SSN;
              case 10: return this.MiscNumber;
              case 11: return this.FirstName;
              case 12: return this.MiddleName;
              case 13: return this.LastName;
              case 14: return this.SuffixName;
              case 15: return this.DOB;
              case 16: return this.Sex;
              case 17: return this.Race;
              case 18: return this.ReqAdditionRecs;
            default: return string.Empty;
          }
        }

        /// <summary>
        /// Assignments go through the properties, so truncation and padding apply; numbers outside
        /// 0 to 18 are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
          switch(fieldNumber)
          {
              case 0: this.MsgKey = fieldValue;break;
              case 1: this.SenderOri = fieldValue;break;
              case 2: this.Destination1 = fieldValue;break;
              case 3: this.Destination2 = fieldValue;break;
              case 4: this.Destination3 = fieldValue;break;
              case 5: this.Destination4 = fieldValue;break;
              case 6: this.Destination5 = fieldValue;break;
              case 7: this.Purpose = fieldValue;break;
              case 8: this.Attention = fieldValue;break;
              case 9: this.SSN = fieldValue;break;
              case 10: this.MiscNumber = fieldValue;break;
              case 11: this.FirstName = fieldValue;break;
              case 12: this.MiddleName = fieldValue;break;
              case 13: this.LastName = fieldValue;break;
              case 14: this.SuffixName = fieldValue;break;
              case 15: this.DOB = fieldValue;break;
              case 16: this.Sex = fieldValue;break;
              case 17: this.Race = fieldValue;break;
              case 18: this.ReqAdditionRecs = fieldValue;break;
          }
        }

        /// <summary>
        /// Each field gets empty text: with AutoTrimFields off the setters store spaces of full
        /// width (30 for Attention), with it on they store empty strings.
        /// </summary>
        public void tClearRec()
        {
          for (short i = 0; i <= this.tFieldCount - 1; i++)
          {
            tSetFieldValue(i, string.Empty);
          }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer text through reflection and parsing it here.
        /// Types match by simple Name, not namespace. A null source, a different type, or any
        /// exception while reading or parsing leads to parsing empty text, which clears all
        /// nineteen fields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
        try
        {
          if (sourceRecObj != null)
          {
            if (sourceRecObj.GetType().Name == this.GetType().Name)
            {
              this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
            }
            else
            {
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

      /// <summary>
      /// Only called with input no longer than the width. For Sex (width 1), " " stays " " when off
      /// and becomes "" when on.
      /// </summary>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength)
      {
        if (_autoTrimFields)
        {
          return fieldValue.Trim();
        }
        return fieldValue.PadRight(fieldLength);
      }

      private void PrepAddToRecord()
      {
        _recordToBuild = string.Empty;
      }
      /// <summary>
      /// A positive length pads before appending; tRecBuffer passes -1 because each field is
      /// already padded.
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
      }

      /// <summary>
      /// Must precede the GetField calls of one parse; the cursor starts at 1 because GetField
      /// subtracts one for the zero-based Substring.
      /// </summary>
      private void PrepGetField(string entireRecord)
      {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
      }
      /// <summary>
      /// For a full 181-character record, width 4 at cursor 1 reads offsets 0-3 and moves the
      /// cursor to 5. After ReqAdditionRecs the cursor is 182, exceeds the length and becomes -1. A
      /// slice past the end throws inside Substring; the catch sets -1 and returns empty text. A
      /// cursor of -1 makes all later calls return empty text, and a non-positive length takes the
      /// rest of the text.
      /// </summary>
      private string GetField(short fieldLength)
      {
        string fieldValue = string.Empty;
        try
        {
          if (_nextStartField > 0)
          {
            if (fieldLength > 0)
            {
              fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
              _nextStartField += fieldLength;
              if (_nextStartField > _recordToSplit.Length)
              {
                _nextStartField = -1;
              }
            }
            else
            {
              fieldValue = _recordToSplit.Substring(_nextStartField - 1);
              _nextStartField = -1;
            }
          }
        }
        catch
        {
          _nextStartField = -1;
          return string.Empty;
        }
        return fieldValue;
        
      }
      
      /// <summary>
      /// Pads to smallestLength but never shortens: text at or above that length, or any text when
      /// the length is not positive, is returned as built.
      /// </summary>
      private string GetRecord(short smallestLength)
      {
        string record = string.Empty;
        if (_recordToBuild.Length < smallestLength)
        {
          if (smallestLength > 0)
          {
            record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
          }
          else
          {
            record = _recordToBuild;
          }
        }
        else
        {
          record = _recordToBuild;
        }
        return record;
      }
        #endregion
    }
}
