/*
 * Converts between a 186-character fixed-width text record and eleven string properties. Parallel
 * switch tables, keyed by field numbers 0 to 10, give each field's name, zero-based offset, width
 * and value, and tGetFieldValue and tSetFieldValue route those numbers to the properties. Reading
 * tRecBuffer joins the fields in number order, each padded to its width. Assigning tRecBuffer
 * slices the text with a 1-based cursor and passes each slice to a property setter, which cuts
 * over-long input and pads or trims the rest according to AutoTrimFields. The cursor and output
 * buffer are instance fields reused by every tRecBuffer call, and AutoTrimFields and tClone both
 * work by a round trip through tRecBuffer.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable()]
    public class FlNletsFqString : IDisposable, IZalveroCommonObject
    {
        #region IZalveroCommonObject Zone

        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// Changing the mode serializes the current values and parses them back, so each stored
        /// value goes through its setter again under the new mode. Turning it on changes "AB  " to
        /// "AB"; turning it off pads it back to its width.
        /// </summary>
        public bool AutoTrimFields
        {
          get { return _autoTrimFields; }
          set
          {
            // The flag is set before the round trip below so that the setters already apply the
            // new mode.
            _autoTrimFields = value;
            //clean current values if necessary
            this.tRecBuffer = this.tRecBuffer;
          }
        }

        /// <summary>
        /// _recordToSplit is the text being parsed. _nextStartField is the 1-based position of the
        /// next unread character, or -1 once parsing has reached the end or a slice failed.
        /// _recordToBuild collects the serialized output.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField = 0;
        private string _recordToBuild = null;

        /// <summary>
        /// Equals the sum of all widths: 4+9+2+1+30+10+30+30+30+30+10 = 186, which is also
        /// ZipCode's offset 176 plus its width 10.
        /// </summary>
        private short _fixedRecordLength = 186;
        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// With AutoTrimFields off, assigning a 186-character record and reading it back returns
        /// the same text, because each slice is exactly its width. With it on, leading spaces
        /// inside a field are lost.
        /// </summary>
        public string tRecBuffer
        {
          get
          {
            PrepAddToRecord();
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
              // No field name in this class is "VarPortion", so every field takes this branch and
              // is padded to its width before being appended.
              if (this.tFieldName(i) != "VarPortion")
              {
                this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
              }
              else if (this.tFieldName(i) == "VarPortion")
              {
                this.AddToRecord(this.tGetFieldValue(i), -1);
              }
            }
            // Setters never store more than a field's width, and each field is padded to that
            // width, so the joined text is already 186 characters and GetRecord adds nothing.
            return GetRecord(this.tFixedRecLen);
          }
          set
          {
            // Short input empties the trailing fields. For 20 characters, MsgKey through Purpose
            // fill offsets 0-15. The Attention slice (offset 16, width 30) overruns, so GetField
            // returns empty text, and every later field also gets empty text. A null record fails
            // on the first slice and empties all fields.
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

        private int _fieldCount = 11;
        
        private string _msgKey = string.Empty;
        /// <summary>
        /// Every field property follows this pattern. Input longer than the width keeps only its
        /// first characters and is not trimmed, even in auto-trim mode. Shorter input goes to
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
        
        private string _destination = string.Empty;
        public string Destination {
          get { return _destination; }
          set 
          {
            if (value.Length > 2)
            {
              _destination = value.Substring(0, 2); 
            }
            else
            {
              _destination = GetAutoTrimmedField(value, 2);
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
        
        private string _stateIdNumber = string.Empty;
        public string StateIdNumber {
          get { return _stateIdNumber; }
          set 
          {
            if (value.Length > 10)
            {
              _stateIdNumber = value.Substring(0, 10); 
            }
            else
            {
              _stateIdNumber = GetAutoTrimmedField(value, 10);
            }
          }
        }
        
        private string _agencyName = string.Empty;
        public string AgencyName {
          get { return _agencyName; }
          set 
          {
            if (value.Length > 30)
            {
              _agencyName = value.Substring(0, 30); 
            }
            else
            {
              _agencyName = GetAutoTrimmedField(value, 30);
            }
          }
        }
        
        private string _building = string.Empty;
        public string Building {
          get { return _building; }
          set 
          {
            if (value.Length > 30)
            {
              _building = value.Substring(0, 30); 
            }
            else
            {
              _building = GetAutoTrimmedField(value, 30);
            }
          }
        }
        
        private string _address = string.Empty;
        public string Address {
          get { return _address; }
          set 
          {
            if (value.Length > 30)
            {
              _address = value.Substring(0, 30); 
            }
            else
            {
              _address = GetAutoTrimmedField(value, 30);
            }
          }
        }
        
        private string _cityState = string.Empty;
        public string CityState {
          get { return _cityState; }
          set 
          {
            if (value.Length > 30)
            {
              _cityState = value.Substring(0, 30); 
            }
            else
            {
              _cityState = GetAutoTrimmedField(value, 30);
            }
          }
        }
        
        private string _zipCode = string.Empty;
        public string ZipCode {
          get { return _zipCode; }
          set 
          {
            if (value.Length > 10)
            {
              _zipCode = value.Substring(0, 10); 
            }
            else
            {
              _zipCode = GetAutoTrimmedField(value, 10);
            }
          }
        }
      

        public FlNletsFqString()
        {
        }
        /// <summary>
        /// Only sets _disposed; repeated calls change nothing further.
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
        /// Numbers 0 to 10 follow record order; any other number gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
          switch (fieldNumber)
          {
              case 0: return "MsgKey";
              case 1: return "SenderOri";
              case 2: return "Destination";
              case 3: return "Purpose";
              case 4: return "Attention";
              case 5: return "StateIdNumber";
              case 6: return "AgencyName";
              case 7: return "Building";
              case 8: return "Address";
              case 9: return "CityState";
              case 10: return "ZipCode";
            default: return string.Empty;
          }

        }

        /// <summary>
        /// Inverse of tFieldName; matching is case-sensitive and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
          switch (fieldName)
          {
              case "MsgKey": return 0;
              case "SenderOri": return 1;
              case "Destination": return 2;
              case "Purpose": return 3;
              case "Attention": return 4;
              case "StateIdNumber": return 5;
              case "AgencyName": return 6;
              case "Building": return 7;
              case "Address": return 8;
              case "CityState": return 9;
              case "ZipCode": return 10;
            default: return -1;
          }

        }

        /// <summary>
        /// Each offset is the previous offset plus the previous width, e.g. Destination at 13 =
        /// SenderOri at 4 + 9. Unknown numbers return 0, the same as MsgKey. The parser does not
        /// read this table; it advances by widths alone.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
          switch (fieldNumber)
          {
              case 0: return 0;
              case 1: return 4;
              case 2: return 13;
              case 3: return 15;
              case 4: return 16;
              case 5: return 46;
              case 6: return 56;
              case 7: return 86;
              case 8: return 116;
              case 9: return 146;
              case 10: return 176;
            default: return 0;
          }
        }

        /// <summary>
        /// These widths set both the getter's padding and the parser's slice sizes, so changing one
        /// shifts every later field. Unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
          switch (fieldNumber)
          {
              case 0: return 4;
              case 1: return 9;
              case 2: return 2;
              case 3: return 1;
              case 4: return 30;
              case 5: return 10;
              case 6: return 30;
              case 7: return 30;
              case 8: return 30;
              case 9: return 30;
              case 10: return 10;
            default: return 0;
          }
        }

        public string tGetFieldValue(short fieldNumber)
        {
          switch(fieldNumber)
          {
              case 0: return this.MsgKey;
              case 1: return this.SenderOri;
              case 2: return this.Destination;
              case 3: return this.Purpose;
              case 4: return this.Attention;
              case 5: return this.StateIdNumber;
              case 6: return this.AgencyName;
              case 7: return this.Building;
              case 8: return this.Address;
              case 9: return this.CityState;
              case 10: return this.ZipCode;
            default: return string.Empty;
          }
        }

        /// <summary>
        /// Values go through the properties, so truncation and padding apply; unknown numbers are
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
          switch(fieldNumber)
          {
              case 0: this.MsgKey = fieldValue;break;
              case 1: this.SenderOri = fieldValue;break;
              case 2: this.Destination = fieldValue;break;
              case 3: this.Purpose = fieldValue;break;
              case 4: this.Attention = fieldValue;break;
              case 5: this.StateIdNumber = fieldValue;break;
              case 6: this.AgencyName = fieldValue;break;
              case 7: this.Building = fieldValue;break;
              case 8: this.Address = fieldValue;break;
              case 9: this.CityState = fieldValue;break;
              case 10: this.ZipCode = fieldValue;break;
          }
        }

        /// <summary>
        /// Each field gets empty text, which its setter turns into spaces of full width when
        /// AutoTrimFields is off, or leaves empty when it is on.
        /// </summary>
        public void tClearRec()
        {
          for (short i = 0; i <= this.tFieldCount - 1; i++)
          {
            tSetFieldValue(i, string.Empty);
          }
        }

        /// <summary>
        /// Copies by reading the source's serialized text and parsing it here. Types are matched by
        /// simple Name only. A null source, a different type, or any exception while reading or
        /// parsing leads to parsing empty text, which clears every field.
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
      /// Only receives input no longer than the width. For width 4, " A " becomes " A  " when
      /// auto-trim is off and "A" when it is on.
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
      /// A positive length pads the piece before appending; the getter passes -1 because it has
      /// already padded each field.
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
      /// Must run before the first GetField call; the cursor starts at 1 because GetField subtracts
      /// one when slicing.
      /// </summary>
      private void PrepGetField(string entireRecord)
      {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
      }
      /// <summary>
      /// On a full 186-character record, width 4 at cursor 1 reads offsets 0-3 and moves the cursor
      /// to 5. After ZipCode the cursor reaches 187, exceeds the length and becomes -1. A slice
      /// past the end throws in Substring; the catch stops the cursor and returns empty text. While
      /// the cursor is -1, calls return empty text, and a non-positive length reads the rest of the
      /// record.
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
      /// Only pads, never cuts. Text already at or above smallestLength, or any text when
      /// smallestLength is not positive, is returned unchanged.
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
