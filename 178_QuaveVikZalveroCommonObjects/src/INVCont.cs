/*
 * Keeps one contact record as sixteen named string fields and converts it to and from a single
 * text record. Fifteen fields have fixed widths that add up to 360 characters, and a last
 * variable-length field follows them. The setter of tRecBuffer walks the fields in index order and
 * cuts each one from the text with a shared cursor (PrepGetField, then GetField). The getter joins
 * the fields into a build buffer (PrepAddToRecord, AddToRecord, GetRecord). The index-based
 * methods map each field number to its name, start, width and property, so generic code can handle
 * the record without naming the properties.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
   [Serializable()]
   public class INVCont: IDisposable, IZalveroCommonObject
   {
      #region "Declaration Statements"
      /// <summary>
      /// Set once by Dispose; nothing else reads it, and no resource is released.
      /// </summary>
      private bool _disposed = false; 
      /// <summary>
      /// Equals the sum of the fifteen fixed widths in tFieldLength
      /// (20+2+11+5+100+6+8+4+7+8+4+7+1+32+145 = 360), and is the minimum length GetRecord pads to.
      /// </summary>
      private short _fixedRecordLength = 360; 
      /// <summary>
      /// Field indexes run from 0 to 15; index 15 is the variable-length tail.
      /// </summary>
      private int _fieldCount = 16; 
      /// <summary>
      /// Chooses between trimming and right-padding in GetAutoTrimmedField for values that fit
      /// their width.
      /// </summary>
      private bool _autoTrimFields = false;
      /// <summary>
      /// Text currently being split by GetField; it is only valid between PrepGetField and the last
      /// GetField call.
      /// </summary>
      private string _recordToSplit; 
      /// <summary>
      /// One-based position of the next character GetField reads; -1 means the text is used up or a
      /// read failed, so all later reads return empty.
      /// </summary>
      private short _nextStartField; 
      /// <summary>
      /// Text being built by the tRecBuffer getter, reset by PrepAddToRecord at the start of every
      /// build.
      /// </summary>
      private string _recordToBuild; 
      private string _caseNumber = string.Empty; 
      private string _caseType = string.Empty; 
      private string _sSN = string.Empty; 
      private string _infoType = string.Empty; 
      private string _contactInfo = string.Empty; 
      private string _phoneExt = string.Empty; 
      private string _modifiedDate = string.Empty; 
      private string _modifiedTime = string.Empty; 
      private string _modifiedID = string.Empty; 
      private string _createdDate = string.Empty; 
      private string _createdTime = string.Empty; 
      private string _createdID = string.Empty; 
      private string _primaryIndicator = string.Empty; 
      private string _contactID = string.Empty; 
      private string _filler = string.Empty; 
      /// <summary>
      /// The only field with no width limit; it holds whatever follows character 360 of a parsed
      /// record.
      /// </summary>
      private string _varPortion = string.Empty; 
      #endregion
      #region "Constructors"
      public INVCont()
      {
      }
      #endregion
      #region "Destructor"
      public void Dispose()
      {
         // SuppressFinalize is called even though the class declares no finalizer; it only tells
         // the runtime there is nothing left to finalize.
         this.Dispose(true); 
         GC.SuppressFinalize(this); 
      }
      /// <summary>
      /// Whether disposing is true or false, the only effect is setting the flag, and repeat calls
      /// do nothing.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!this._disposed)
         {
            this._disposed = true; 
         }
      }
      #endregion
      #region "Properties"
      /// <summary>
      /// Changing the mode re-applies it to values already stored, not just to later assignments.
      /// </summary>
      public bool AutoTrimFields
      {
         get
         {
            return _autoTrimFields;
         }
         set
         {
            _autoTrimFields = value;
            // Reading the buffer and writing it straight back sends every field through its setter
            // again. The getter first pads each field to full width, so with trimming on, "A " in
            // CaseType becomes "A". With trimming off, it is padded back out to two characters.
            this.tRecBuffer = this.tRecBuffer;
         }
      }
      public int tFieldCount
      {
         get
         {
            return this._fieldCount;
         }
      }
      public short tFixedRecLen
      {
         get
         {
            return this._fixedRecordLength;
         }
      }
      /// <summary>
      /// Reading and writing both use instance state (the build buffer and the parse cursor), so
      /// two of these operations must not overlap on the same object.
      /// </summary>
      public string tRecBuffer
      {
         get
         {
            string recordValue = string.Empty;
            // Clears whatever an earlier read left in the build buffer, so the result holds only
            // this record.
            this.PrepAddToRecord();
            for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
            {
               if (this.tFieldName(counter) != "VarPortion")
               {
                  // Each fixed field is padded here, and its setter has already cut it to its
                  // width, so the fixed part always comes out at exactly 360 characters.
                  // AddToRecord gets -1, so it only appends.
                  this.AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)),
                                   -1);
               }
               else if (this.tFieldName(counter) == "VarPortion")
               {
                  // The tail is appended as it is, so the result is 360 characters plus the length
                  // of VarPortion.
                  this.AddToRecord(this.tGetFieldValue(counter),
                                   -1);
               }
            }
            // GetRecord pads only when the built text is shorter than 360, and because of the
            // padding above it is never cut.
            return (this.GetRecord(this.tFixedRecLen));
         }
         set
         {
            // Resets the cursor to position 1 in the new text before the fields are read in index
            // order; the order matters because each read moves the cursor by the field's width.
            this.PrepGetField(value);
            for (short count = 0; count <= this.tFieldCount - 1; count++)
            {
               if (this.tFieldName(count) != "VarPortion")
               {
                  // Example with a 370-character input: CaseNumber gets characters 1–20, CaseType
                  // 21–22, and so on, up to Filler at 216–360. If the input is shorter than a
                  // field's end, that field and all later fields come back empty.
                  this.tSetFieldValue(count,
                                      this.GetField(this.tFieldLength(count)));
               }
               else if (this.tFieldName(count) == "VarPortion")
               {
                  // GetField(-1) takes the rest of the text; for the 370-character example that is
                  // the last 10 characters, and for exactly 360 characters it is empty.
                  this.tSetFieldValue(count,
                                      this.GetField(-1));
               }
            }
         }
      }
      /// <summary>
      ///Case # of the current case
      /// </summary>
      public string CaseNumber
      {
         get
         {
            return this._caseNumber;
         }
         set
         {
            // All fixed-width setters follow this rule: a longer value is cut to the width and is
            // never trimmed, even with AutoTrimFields on. A shorter or equal value is trimmed or
            // padded by GetAutoTrimmedField, and a null value throws NullReferenceException when
            // its Length is read.
            if (value.Length > 20)
            {
               this._caseNumber = value.Substring(0, 20);
            }
            else
            {
               // With trimming off, "123" is stored as "123" followed by 17 spaces; with trimming
               // on, it is stored as "123".
               this._caseNumber = this.GetAutoTrimmedField(value, 20);
            }
         }
      }
      public string CaseType
      {
         get
         {
            return this._caseType;
         }
         set
         {
            if (value.Length > 2)
            {
               this._caseType = value.Substring(0, 2);
            }
            else
            {
               this._caseType = this.GetAutoTrimmedField(value, 2);
            }
         }
      }
      public string SSN
      {
         get
         {
            return this._sSN;
         }
         set
         {
            if (value.Length > 11)
            {
               this._sSN = value.Substring(0, 11);
            }
            else
            {
               this._sSN = this.GetAutoTrimmedField(value, 11);
            }
         }
      }
      /// <summary>
      ///Type of info being passed if any.
      /// </summary>
      public string InfoType
      {
         get
         {
            return this._infoType;
         }
         set
         {
            if (value.Length > 5)
            {
               this._infoType = value.Substring(0, 5);
            }
            else
            {
               this._infoType = this.GetAutoTrimmedField(value, 5);
            }
         }
      }
      /// <summary>
      ///Person/Organization name or data
      /// </summary>
      public string ContactInfo
      {
         get
         {
            return this._contactInfo;
         }
         set
         {
            if (value.Length > 100)
            {
               this._contactInfo = value.Substring(0, 100);
            }
            else
            {
               this._contactInfo = this.GetAutoTrimmedField(value, 100);
            }
         }
      }
      /// <summary>
      ///Phone extension
      /// </summary>
      public string PhoneExt
      {
         get
         {
            return this._phoneExt;
         }
         set
         {
            if (value.Length > 6)
            {
               this._phoneExt = value.Substring(0, 6);
            }
            else
            {
               this._phoneExt = this.GetAutoTrimmedField(value, 6);
            }
         }
      }
      public string ModifiedDate
      {
         get
         {
            return this._modifiedDate;
         }
         set
         {
            if (value.Length > 8)
            {
               this._modifiedDate = value.Substring(0, 8);
            }
            else
            {
               this._modifiedDate = this.GetAutoTrimmedField(value, 8);
            }
         }
      }
      public string ModifiedTime
      {
         get
         {
            return this._modifiedTime;
         }
         set
         {
            if (value.Length > 4)
            {
               this._modifiedTime = value.Substring(0, 4);
            }
            else
            {
               this._modifiedTime = this.GetAutoTrimmedField(value, 4);
            }
         }
      }
      public string ModifiedID
      {
         get
         {
            return this._modifiedID;
         }
         set
         {
            if (value.Length > 7)
            {
               this._modifiedID = value.Substring(0, 7);
            }
            else
            {
               this._modifiedID = this.GetAutoTrimmedField(value, 7);
            }
         }
      }
      public string CreatedDate
      {
         get
         {
            return this._createdDate;
         }
         set
         {
            if (value.Length > 8)
            {
               this._createdDate = value.Substring(0, 8);
            }
            else
            {
               this._createdDate = this.GetAutoTrimmedField(value, 8);
            }
         }
      }
      public string CreatedTime
      {
         get
         {
            return this._createdTime;
         }
         set
         {
            if (value.Length > 4)
            {
               this._createdTime = value.Substring(0, 4);
            }
            else
            {
               this._createdTime = this.GetAutoTrimmedField(value, 4);
            }
         }
      }
      public string CreatedID
      {
         get
         {
            return this._createdID;
         }
         set
         {
            if (value.Length > 7)
            {
               this._createdID = value.Substring(0, 7);
            }
            else
            {
               this._createdID = this.GetAutoTrimmedField(value, 7);
            }
         }
      }
      public string PrimaryIndicator
      {
         get
         {
            return this._primaryIndicator;
         }
         set
         {
            // A width of one, so "YES" is stored as "Y".
            if (value.Length > 1)
            {
               this._primaryIndicator = value.Substring(0, 1);
            }
            else
            {
               this._primaryIndicator = this.GetAutoTrimmedField(value, 1);
            }
         }
      }
      public string ContactID
      {
         get
         {
            return this._contactID;
         }
         set
         {
            if (value.Length > 32)
            {
               this._contactID = value.Substring(0, 32);
            }
            else
            {
               this._contactID = this.GetAutoTrimmedField(value, 32);
            }
         }
      }
      public string Filler
      {
         get
         {
            return this._filler;
         }
         set
         {
            if (value.Length > 145)
            {
               this._filler = value.Substring(0, 145);
            }
            else
            {
               this._filler = this.GetAutoTrimmedField(value, 145);
            }
         }
      }
      public string VarPortion
      {
         get
         {
            return this._varPortion;
         }
         set
         {
            // Stored without cutting, trimming or padding, so its length directly sets the length
            // of tRecBuffer.
            this._varPortion = value;
         }
      }
      #endregion
      #region "Methods"
      /// <summary>
      /// Maps an index to the name used by tRecBuffer and tFieldByName; an index outside 0–15 gives
      /// an empty string.
      /// </summary>
      public string tFieldName(short fieldNumber)
      {
         string retVal = string.Empty;
         switch (fieldNumber)
         {
            case 0:
               retVal = "CaseNumber";
               break;
            case 1:
               retVal = "CaseType";
               break;
            case 2:
               retVal = "SSN";
               break;
            case 3:
               retVal = "InfoType";
               break;
            case 4:
               retVal = "ContactInfo";
               break;
            case 5:
               retVal = "PhoneExt";
               break;
            case 6:
               retVal = "ModifiedDate";
               break;
            case 7:
               retVal = "ModifiedTime";
               break;
            case 8:
               retVal = "ModifiedID";
               break;
            case 9:
               retVal = "CreatedDate";
               break;
            case 10:
               retVal = "CreatedTime";
               break;
            case 11:
               retVal = "CreatedID";
               break;
            case 12:
               retVal = "PrimaryIndicator";
               break;
            case 13:
               retVal = "ContactID";
               break;
            case 14:
               retVal = "Filler";
               break;
            case 15:
               retVal = "VarPortion";
               break;
         }
         return retVal;
      }
      /// <summary>
      /// Reverse of tFieldName; names are case-sensitive, and any unknown name gives -1.
      /// </summary>
      public short tFieldByName(string fieldName)
      {
         short retVal = -1;
         switch (fieldName)
         {
            case "CaseNumber":
               retVal = 0;
               break;
            case "CaseType":
               retVal = 1;
               break;
            case "SSN":
               retVal = 2;
               break;
            case "InfoType":
               retVal = 3;
               break;
            case "ContactInfo":
               retVal = 4;
               break;
            case "PhoneExt":
               retVal = 5;
               break;
            case "ModifiedDate":
               retVal = 6;
               break;
            case "ModifiedTime":
               retVal = 7;
               break;
            case "ModifiedID":
               retVal = 8;
               break;
            case "CreatedDate":
               retVal = 9;
               break;
            case "CreatedTime":
               retVal = 10;
               break;
            case "CreatedID":
               retVal = 11;
               break;
            case "PrimaryIndicator":
               retVal = 12;
               break;
            case "ContactID":
               retVal = 13;
               break;
            case "Filler":
               retVal = 14;
               break;
            case "VarPortion":
               retVal = 15;
               break;
         }
         return retVal;
      }
      /// <summary>
      /// Zero-based offsets where each field starts, each one the previous start plus the previous
      /// width, for example 38 + 100 = 138 for PhoneExt; an index outside 0–15 gives 0.
      /// </summary>
      public short tFieldStartPosition(short fieldNumber)
      {
         short retVal = 0;
         switch (fieldNumber)
         {
            case 0:
               retVal = 0;
               break;
            case 1:
               retVal = 20;
               break;
            case 2:
               retVal = 22;
               break;
            case 3:
               retVal = 33;
               break;
            case 4:
               retVal = 38;
               break;
            case 5:
               retVal = 138;
               break;
            case 6:
               retVal = 144;
               break;
            case 7:
               retVal = 152;
               break;
            case 8:
               retVal = 156;
               break;
            case 9:
               retVal = 163;
               break;
            case 10:
               retVal = 171;
               break;
            case 11:
               retVal = 175;
               break;
            case 12:
               retVal = 182;
               break;
            case 13:
               retVal = 183;
               break;
            case 14:
               retVal = 215;
               break;
            case 15:
               // The tail starts right after the 360 fixed characters.
               retVal = 360;
               break;
         }
         return retVal;
      }
      /// <summary>
      /// An index outside 0–15 gives 0; the 360-character total in _fixedRecordLength depends on
      /// these widths and the start positions above.
      /// </summary>
      public short tFieldLength(short fieldNumber)
      {
         short retVal = 0;
         switch (fieldNumber)
         {
            case 0:
               retVal = 20;
               break;
            case 1:
               retVal = 2;
               break;
            case 2:
               retVal = 11;
               break;
            case 3:
               retVal = 5;
               break;
            case 4:
               retVal = 100;
               break;
            case 5:
               retVal = 6;
               break;
            case 6:
               retVal = 8;
               break;
            case 7:
               retVal = 4;
               break;
            case 8:
               retVal = 7;
               break;
            case 9:
               retVal = 8;
               break;
            case 10:
               retVal = 4;
               break;
            case 11:
               retVal = 7;
               break;
            case 12:
               retVal = 1;
               break;
            case 13:
               retVal = 32;
               break;
            case 14:
               retVal = 145;
               break;
            case 15:
               // The buffer code handles the tail with -1 rather than this length, so the tail's
               // length is not limited there.
               retVal = 16024;
               break;
         }
         return retVal;
      }
      /// <summary>
      /// Reads through the public getters, so values come back exactly as the setters stored them;
      /// an index outside 0–15 gives an empty string.
      /// </summary>
      public string tGetFieldValue(short fieldNumber)
      {
         string retVal = string.Empty;
         switch (fieldNumber)
         {
            case 0:
               retVal = this.CaseNumber;
               break;
            case 1:
               retVal = this.CaseType;
               break;
            case 2:
               retVal = this.SSN;
               break;
            case 3:
               retVal = this.InfoType;
               break;
            case 4:
               retVal = this.ContactInfo;
               break;
            case 5:
               retVal = this.PhoneExt;
               break;
            case 6:
               retVal = this.ModifiedDate;
               break;
            case 7:
               retVal = this.ModifiedTime;
               break;
            case 8:
               retVal = this.ModifiedID;
               break;
            case 9:
               retVal = this.CreatedDate;
               break;
            case 10:
               retVal = this.CreatedTime;
               break;
            case 11:
               retVal = this.CreatedID;
               break;
            case 12:
               retVal = this.PrimaryIndicator;
               break;
            case 13:
               retVal = this.ContactID;
               break;
            case 14:
               retVal = this.Filler;
               break;
            case 15:
               retVal = this.VarPortion;
               break;
         }
         return retVal;
      }
      /// <summary>
      /// Writes through the public setters, so width cutting and trimming or padding apply; an
      /// index outside 0–15 is ignored.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, string fieldValue)
      {
         switch (fieldNumber)
         {
            case 0:
               this.CaseNumber = fieldValue;
               break;
            case 1:
               this.CaseType = fieldValue;
               break;
            case 2:
               this.SSN = fieldValue;
               break;
            case 3:
               this.InfoType = fieldValue;
               break;
            case 4:
               this.ContactInfo = fieldValue;
               break;
            case 5:
               this.PhoneExt = fieldValue;
               break;
            case 6:
               this.ModifiedDate = fieldValue;
               break;
            case 7:
               this.ModifiedTime = fieldValue;
               break;
            case 8:
               this.ModifiedID = fieldValue;
               break;
            case 9:
               this.CreatedDate = fieldValue;
               break;
            case 10:
               this.CreatedTime = fieldValue;
               break;
            case 11:
               this.CreatedID = fieldValue;
               break;
            case 12:
               this.PrimaryIndicator = fieldValue;
               break;
            case 13:
               this.ContactID = fieldValue;
               break;
            case 14:
               this.Filler = fieldValue;
               break;
            case 15:
               this.VarPortion = fieldValue;
               break;
         }
      }
      /// <summary>
      /// Each fixed field ends up as spaces of its full width, or as empty with AutoTrimFields on,
      /// because the empty string goes through the setters.
      /// </summary>
      public void tClearRec()
      {
         // The loop runs through index 16, which no case in tSetFieldValue matches, so that last
         // pass changes nothing.
         for (short count = 0; count <= this.tFieldCount; count++)
         {
            this.tSetFieldValue(count,
                                string.Empty);
         }
      }
      /// <summary>
      /// Copies another record's contents through its text form, so the copy gets exactly what that
      /// object's tRecBuffer getter produces.
      /// </summary>
      public void tClone(object sourceRecObj)
      {
         try
         {
            if (sourceRecObj != null)
            {
               // Only the short type name is compared, not the namespace.
               if (sourceRecObj.GetType().Name == this.GetType().Name)
               {
               // The property is read with reflection from this type and invoked on the source,
               // then parsed with this object's current trim mode.
               this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
               }
               else
               {
                  // An empty buffer makes the first GetField read fail, so every fixed field
                  // becomes blank-padded (or empty with trimming on) and the tail becomes empty;
                  // the null and failure branches do the same.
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
      /// Used only for values that already fit; a null value throws when Trim or PadRight is
      /// called.
      /// </summary>
      private string GetAutoTrimmedField(string fieldValue, short fieldLength)
      {
         if (this._autoTrimFields)
         {
            return (fieldValue.Trim());
         }
         else
         {
            // PadRight never shortens, and callers only pass values no longer than the width, so
            // the result is exactly that width.
            return (fieldValue.PadRight(fieldLength));
         }
      }
      /// <summary>
      /// Must be called before a sequence of AddToRecord calls, or the new fields are appended
      /// after the previous record.
      /// </summary>
      private void PrepAddToRecord()
      {
         this._recordToBuild = string.Empty;
      }
      /// <summary>
      /// A positive length pads the piece to that length before appending; zero or a negative
      /// length appends it unchanged.
      /// </summary>
      private void AddToRecord(string field, short fieldLength)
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
      /// <summary>
      /// Must come before the GetField calls for the same text; the cursor starts at 1 because
      /// GetField subtracts one when calling Substring.
      /// </summary>
      private void PrepGetField(string entireRecord)
      {
         this._recordToSplit = entireRecord;
         this._nextStartField = 1;
      }
      /// <summary>
      /// Returns the next piece and moves the shared cursor forward, so calls must come in field
      /// order.
      /// </summary>
      private string GetField(short fieldLength)
      {
         string retVal = string.Empty;
         try
         {
            if (this._nextStartField > 0)
            {
               if (fieldLength > 0)
               {
                  // If the text ends before this field does, Substring throws, and the catch below
                  // marks the text as used up.
                  retVal = this._recordToSplit.Substring(this._nextStartField - 1,
                                                        fieldLength);
                  // For example, after reading CaseNumber the cursor moves from 1 to 21, which is
                  // the first character of CaseType.
                  this._nextStartField = System.Convert.ToInt16(this._nextStartField + fieldLength);
                  // After all 360 characters of a record that is exactly 360 long, the cursor is
                  // 361, so it is set to -1 and the tail read returns empty.
                  if (this._nextStartField > this._recordToSplit.Length)
                  {
                     this._nextStartField = -1;
                  }
               }
               else
               {
                  // Takes everything from the cursor to the end and marks the text as used up.
                  retVal = this._recordToSplit.Substring(this._nextStartField - 1);
                  this._nextStartField = -1;
               }
            }
         }
         catch
         {
            // Any failure, including a short record or an Int16 overflow in the cursor step, ends
            // the parse: this field and every later one come back empty.
            this._nextStartField = -1;
            return (string.Empty);
         }
         return (retVal);
      }
      /// <summary>
      /// Pads the built text to smallestLength when it is shorter; a longer text, or a length of
      /// zero or less, returns the text unchanged.
      /// </summary>
      private string GetRecord(short smallestLength)
      {
         string retVal = string.Empty;
         if (this._recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
            {
               // Because the padded text is exactly smallestLength long, the Substring keeps all
               // of it and does not cut.
               retVal = this._recordToBuild.PadRight(smallestLength).Substring(0,
                                                                                   smallestLength);
            }
            else
            {
               retVal = this._recordToBuild;
            }
         }
         else
         {
            retVal = this._recordToBuild;
         }
         return (retVal);
      }
      #endregion
   }
}
