/*
 * Holds one fixed-width 756-character text record as seventeen string properties and converts
 * between the two forms. Reading tRecBuffer walks field numbers 0 to 16, fetches each value and
 * width through the numbered switch methods, then pads and concatenates them. Writing tRecBuffer
 * moves a one-based cursor through the string and hands each slice back to the matching property.
 * Both directions keep their progress in private fields shared by the getter and setter, so those
 * calls must not overlap on one instance. AutoTrimFields decides whether stored values keep their
 * padding, and changing it re-splits the current record.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
  #region Namespace Refernces
    using System;
    #endregion

  /// <summary>
  /// Class - SimpleCmdLineString (zalvero_cmd_ln_str)
  /// </summary>
  [Serializable]
    public class SimpleCmdLineString : IDisposable, IZalveroCommonObject
    {
      /// <summary>
      /// Set to true by Dispose(bool); repeated Dispose calls find it already true.
      /// </summary>
      private bool _disposed;

      #region Private Variables
      
      /// <summary>
      /// Sum of all seventeen widths from tFieldLength: 7+14+20+5+60+2+8+4+1+100+8+4+7+8+4+7+497 =
      /// 756. GetRecord pads a shorter build up to this length.
      /// </summary>
      private short _fixedRecordLength = 756;

      /// <summary>
      /// Must equal the number of cases (17) in the field switches, because the tRecBuffer loops
      /// and tClearRec iterate i from 0 to this value minus one.
      /// </summary>
      private int _fieldCount = 17;

      /// <summary>
      /// When true, the property setters store values trimmed instead of right-padded to their
      /// width; it is false by default.
      /// </summary>
      private bool _autoTrimFields;

      /// <summary>
      /// Backing values for fields 0 to 16. After a setter runs, each holds at most its field width
      /// and is padded to exactly that width unless auto-trim is on. The empty initial values are
      /// padded only once a setter or a tRecBuffer assignment runs.
      /// </summary>
      private string _userId = string.Empty;
      private string _firstName = string.Empty;
      private string _lastName = string.Empty;
      private string _system = string.Empty;
      private string _agencyName = string.Empty;
      private string _agencyState = string.Empty;
      private string _sentDate = string.Empty;
      private string _sentTime = string.Empty;
      private string _sentBy = string.Empty;
      private string _exePath = string.Empty;
      private string _createdDate = string.Empty;
      private string _createdTime = string.Empty;
      private string _createdID = string.Empty;
      private string _modifiedDate = string.Empty;
      private string _modifiedTime = string.Empty;
      private string _modifiedID = string.Empty;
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
          // The flag is assigned before the round trip below because the re-split values pass
          // through GetAutoTrimmedField, which reads it. For example, UserId "AB     " becomes
          // "AB" when this is set to true, and "AB" becomes "AB     " when it is set back to
          // false. Leading spaces are trimmed as well.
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
        // Builds the record by right-padding each field value to its tFieldLength width and
        // appending it with length -1, so AddToRecord adds it unchanged. Because the setters cap
        // every value at its width, the pieces total exactly 756 characters. Trimmed values such
        // as "AB" for UserId are padded back to "AB     " here, so the output does not depend on
        // AutoTrimFields.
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
              // A field named VarPortion would be appended at its own length rather than a fixed
              // width; its counterpart in the setter takes the rest of the string.
              this.AddToRecord(this.tGetFieldValue(i), -1);
            }
          }
          // Pads a shorter build to 756 characters; a build of 756 or more is returned as is.
          return this.GetRecord(this.tFixedRecLen);

        }
        set
        {
          // Resets the split cursor to position 1, then asks GetField for each width in field
          // order, so slices are taken consecutively: UserId from characters 0-6, FirstName from
          // 7-20, and so on. A null, empty or too-short string is not rejected. Instead, the first
          // field that does not fit and every field after it receive an empty string, which the
          // setters turn into blanks or, with auto-trim, into empty values. Characters past 756
          // are ignored.
          this.PrepGetField(value);
          for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
          {
            if (this.tFieldName(i) != "VarPortion")
            {
              this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
            }
            else if (this.tFieldName(i) == "VarPortion")
            {
              // A VarPortion field would take everything from the cursor to the end of the string.
              this.tSetFieldValue(i, this.GetField(-1));
            }
          }
        }
      }

      /// <summary>
      /// Logged in User ID (IDENTIFY)
      /// </summary>
      public string UserId
      {
        get
        {
          return _userId;
        }
        // Every property setter in this class follows the same rule. A value longer than the width
        // (7 here) is cut to its first 7 characters without trimming. A shorter or equal one is
        // padded to 7 or, with AutoTrimFields on, trimmed. A null value throws on value.Length,
        // and tSetFieldValue passes that exception on.
        set
        {
          // goes in padded
          if (value.Length > 7)
          {
            _userId = value.Substring(0, 7);
          }
          else
          {
            _userId = GetAutoTrimmedField(value, 7);
          }
        }
      }
      /// <summary>
      /// First Name
      /// </summary>
      public string FirstName
      {
        get
        {
          return _firstName;
        }
        set
        {
          // goes in padded
          if (value.Length > 14)
          {
            _firstName = value.Substring(0, 14);
          }
          else
          {
            _firstName = GetAutoTrimmedField(value, 14);
          }
        }
      }
      /// <summary>
      /// Last Name
      /// </summary>
      public string LastName
      {
        get
        {
          return _lastName;
        }
        set
        {
          // goes in padded
          if (value.Length > 20)
          {
            _lastName = value.Substring(0, 20);
          }
          else
          {
            _lastName = GetAutoTrimmedField(value, 20);
          }
        }
      }
      /// <summary>
      /// System Of Logged In User
      /// </summary>
      public string System
      {
        get
        {
          return _system;
        }
        set
        {
          // goes in padded
          if (value.Length > 5)
          {
            _system = value.Substring(0, 5);
          }
          else
          {
            _system = GetAutoTrimmedField(value, 5);
          }
        }
      }
      /// <summary>
      /// Agency Name
      /// </summary>
      public string AgencyName
      {
        get
        {
          return _agencyName;
        }
        set
        {
          // goes in padded
          if (value.Length > 60)
          {
            _agencyName = value.Substring(0, 60);
          }
          else
          {
            _agencyName = GetAutoTrimmedField(value, 60);
          }
        }
      }
      /// <summary>
      /// Agency State
      /// </summary>
      public string AgencyState
      {
        get
        {
          return _agencyState;
        }
        set
        {
          // goes in padded
          if (value.Length > 2)
          {
            _agencyState = value.Substring(0, 2);
          }
          else
          {
            _agencyState = GetAutoTrimmedField(value, 2);
          }
        }
      }
      /// <summary>
      /// Date Record Was Sent
      /// </summary>
      public string SentDate
      {
        get
        {
          return _sentDate;
        }
        set
        {
          // goes in padded
          if (value.Length > 8)
          {
            _sentDate = value.Substring(0, 8);
          }
          else
          {
            _sentDate = GetAutoTrimmedField(value, 8);
          }
        }
      }
      /// <summary>
      /// Time Record Was Sent
      /// </summary>
      public string SentTime
      {
        get
        {
          return _sentTime;
        }
        set
        {
          // goes in padded
          if (value.Length > 4)
          {
            _sentTime = value.Substring(0, 4);
          }
          else
          {
            _sentTime = GetAutoTrimmedField(value, 4);
          }
        }
      }
      /// <summary>
      /// Sent By
      /// </summary>
      public string SentBy
      {
        get
        {
          return _sentBy;
        }
        set
        {
          // goes in padded
          if (value.Length > 1)
          {
            _sentBy = value.Substring(0, 1);
          }
          else
          {
            _sentBy = GetAutoTrimmedField(value, 1);
          }
        }
      }
      /// <summary>
      /// Name Of The Executable Requesting Data
      /// </summary>
      public string ExePath
      {
        get
        {
          return _exePath;
        }
        set
        {
          // goes in padded
          if (value.Length > 100)
          {
            _exePath = value.Substring(0, 100);
          }
          else
          {
            _exePath = GetAutoTrimmedField(value, 100);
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
      /// Created By (IDENTIFY)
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
      /// Last Modified By (IDENTIFY)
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
      /// Reserved Field
      /// </summary>
      public string Filler
      {
        get
        {
          return _filler;
        }
        // Width 497 brings the record total to 756; this field covers positions 259 to 755.
        set
        {
          // goes in padded
          if (value.Length > 497)
          {
            _filler = value.Substring(0, 497);
          }
          else
          {
            _filler = GetAutoTrimmedField(value, 497);
          }
        }
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Empty Constructor
      /// </summary>
      public SimpleCmdLineString()
      {
      }

        /// <summary>
        /// Dispose Method
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) only marks the instance as disposed; SuppressFinalize then tells the
            // runtime not to run a finalizer for it.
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
        // Maps field numbers 0-16 to the property names in record order, with tFieldByName as the
        // inverse. Any other number yields an empty string.
        switch (fieldNumber)
        {
          case 0:
            return "UserId";
          case 1:
            return "FirstName";
          case 2:
            return "LastName";
          case 3:
            return "System";
          case 4:
            return "AgencyName";
          case 5:
            return "AgencyState";
          case 6:
            return "SentDate";
          case 7:
            return "SentTime";
          case 8:
            return "SentBy";
          case 9:
            return "ExePath";
          case 10:
            return "CreatedDate";
          case 11:
            return "CreatedTime";
          case 12:
            return "CreatedID";
          case 13:
            return "ModifiedDate";
          case 14:
            return "ModifiedTime";
          case 15:
            return "ModifiedID";
          case 16:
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
        // Inverse of tFieldName. The string switch is case-sensitive, so "userid" or any unknown
        // name returns -1.
        switch (fieldName)
        {
          case "UserId":
            return 0;
          case "FirstName":
            return 1;
          case "LastName":
            return 2;
          case "System":
            return 3;
          case "AgencyName":
            return 4;
          case "AgencyState":
            return 5;
          case "SentDate":
            return 6;
          case "SentTime":
            return 7;
          case "SentBy":
            return 8;
          case "ExePath":
            return 9;
          case "CreatedDate":
            return 10;
          case "CreatedTime":
            return 11;
          case "CreatedID":
            return 12;
          case "ModifiedDate":
            return 13;
          case "ModifiedTime":
            return 14;
          case "ModifiedID":
            return 15;
          case "Filler":
            return 16;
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
        // Zero-based offset of each field in tRecBuffer, equal to the sum of the widths before it;
        // for example, SentBy at 120 follows SentTime at 116 with width 4. The record is built and
        // split from the widths alone, so a width change needs every later offset here updated by
        // hand.
        switch (fieldNumber)
        {
          case 0:
            return 0;
          case 1:
            return 7;
          case 2:
            return 21;
          case 3:
            return 41;
          case 4:
            return 46;
          case 5:
            return 106;
          case 6:
            return 108;
          case 7:
            return 116;
          case 8:
            return 120;
          case 9:
            return 121;
          case 10:
            return 221;
          case 11:
            return 229;
          case 12:
            return 233;
          case 13:
            return 240;
          case 14:
            return 248;
          case 15:
            return 252;
          case 16:
            return 259;
          default:
            // An unknown number returns 0, the same as field 0, so callers cannot tell the two
            // apart from this result.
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
        // Width of each field in characters. The tRecBuffer getter pads to it and the setter
        // slices by it, so changing one entry shifts every later field. It also requires
        // tFixedRecLen and the matching property setter's limit to change.
        switch (fieldNumber)
        {
          case 0:
            return 7;
          case 1:
            return 14;
          case 2:
            return 20;
          case 3:
            return 5;
          case 4:
            return 60;
          case 5:
            return 2;
          case 6:
            return 8;
          case 7:
            return 4;
          case 8:
            return 1;
          case 9:
            return 100;
          case 10:
            return 8;
          case 11:
            return 4;
          case 12:
            return 7;
          case 13:
            return 8;
          case 14:
            return 4;
          case 15:
            return 7;
          case 16:
            return 497;
          default:
            // Returns width 0 for an unknown number. GetField treats a length of 0 or less as
            // "take the rest", so passing this value there would consume the remainder of the
            // string.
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
        // Reads through the public properties, so each value comes back as stored: padded or
        // trimmed depending on AutoTrimFields when it was set. Unknown numbers yield an empty
        // string.
        switch (fieldNumber)
        {
          case 0:
            return this.UserId;
          case 1:
            return this.FirstName;
          case 2:
            return this.LastName;
          case 3:
            return this.System;
          case 4:
            return this.AgencyName;
          case 5:
            return this.AgencyState;
          case 6:
            return this.SentDate;
          case 7:
            return this.SentTime;
          case 8:
            return this.SentBy;
          case 9:
            return this.ExePath;
          case 10:
            return this.CreatedDate;
          case 11:
            return this.CreatedTime;
          case 12:
            return this.CreatedID;
          case 13:
            return this.ModifiedDate;
          case 14:
            return this.ModifiedTime;
          case 15:
            return this.ModifiedID;
          case 16:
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
        // Routes through the property setters, so truncation and padding or trimming apply here
        // too. A number outside 0-16 is ignored without error.
        switch (fieldNumber)
        {
          case 0:
            this.UserId = fieldValue;
            break;
          case 1:
            this.FirstName = fieldValue;
            break;
          case 2:
            this.LastName = fieldValue;
            break;
          case 3:
            this.System = fieldValue;
            break;
          case 4:
            this.AgencyName = fieldValue;
            break;
          case 5:
            this.AgencyState = fieldValue;
            break;
          case 6:
            this.SentDate = fieldValue;
            break;
          case 7:
            this.SentTime = fieldValue;
            break;
          case 8:
            this.SentBy = fieldValue;
            break;
          case 9:
            this.ExePath = fieldValue;
            break;
          case 10:
            this.CreatedDate = fieldValue;
            break;
          case 11:
            this.CreatedTime = fieldValue;
            break;
          case 12:
            this.CreatedID = fieldValue;
            break;
          case 13:
            this.ModifiedDate = fieldValue;
            break;
          case 14:
            this.ModifiedTime = fieldValue;
            break;
          case 15:
            this.ModifiedID = fieldValue;
            break;
          case 16:
            this.Filler = fieldValue;
            break;
        }
      }
      /// <summary>
      /// Clears the Record to Blanks.
      /// </summary>
      public void tClearRec()
      {
        // Sets every field through its setter. With AutoTrimFields off, each field becomes spaces
        // of its width; with it on, each becomes an empty string. In both cases tRecBuffer then
        // returns 756 spaces.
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
        // Any exception, including one from reflection, leaves this record cleared rather than
        // propagating.
        try
        {
          if (sourceRecObj != null)
          {
            // Compares only the short type name, not the namespace or assembly. The copy goes
            // through the source's record string, so its fields are re-split under this instance's
            // own AutoTrimFields setting.
            if (sourceRecObj.GetType().Name == this.GetType().Name)
            {
              // The PropertyInfo is taken from this instance's type and applied to the source. If
              // the source is a different type that shares the name, GetValue throws and the catch
              // clears the record.
              this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
            }
            else
            {
              // A source of another type, like a null source below, clears this record, because an
              // empty string makes every GetField slice fail.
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
        // Only reached for values no longer than fieldLength. Trim removes both leading and
        // trailing white space, while PadRight adds spaces on the right up to fieldLength and
        // never shortens.
        return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
      }

      /// <summary>
      /// The record string currently being read by GetField.
      /// </summary>
      private String _recordToSplit;
      /// <summary>
      /// One-based position of the next character for GetField; -1 means the record is used up and
      /// every later GetField returns an empty string.
      /// </summary>
      private Int16 _nextStartField;
      /// <summary>
      /// Record being assembled by AddToRecord between PrepAddToRecord and GetRecord.
      /// </summary>
      private String _recordToBuild;
      /// <summary>
      /// Must run before the first AddToRecord of a build; otherwise the previous build's text
      /// would be prepended.
      /// </summary>
      private void PrepAddToRecord()
      {
        this._recordToBuild = String.Empty;
      }
      /// <summary>
      /// A positive fieldLength pads the field to that width first, while 0 or less appends it
      /// unchanged; tRecBuffer uses the latter after padding the value itself. PadRight never
      /// truncates, so an over-long field would lengthen the record.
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
      /// <summary>
      /// Starts a split at the first character; must be called before the first GetField of a pass.
      /// </summary>
      private void PrepGetField(String entireRecord)
      {
        this._recordToSplit = entireRecord;
        this._nextStartField = 1;
      }
      /// <summary>
      /// Returns the next fieldLength characters and advances the cursor, or with a length of 0 or
      /// less returns everything left. For example, with a 756-character record, UserId takes
      /// Substring(0, 7) and the cursor moves from 1 to 8. After Filler the cursor reaches 757 and
      /// becomes -1.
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
              // Once the cursor passes the last character, later calls skip the slice and return
              // an empty string.
              if (this._nextStartField > this._recordToSplit.Length)
              {
                this._nextStartField = -1;
              }
            }
            else
            {
              // Takes the remainder and marks the record used up.
              retVal = this._recordToSplit.Substring((this._nextStartField - 1));
              this._nextStartField = -1;
            }
          }
        }
        catch
        {
          // Substring throws when the record is null or shorter than the requested slice. Closing
          // the cursor makes this field and all after it come back empty.
          this._nextStartField = -1;
          return String.Empty;
        }
        return retVal;
      }
      /// <summary>
      /// Returns the built record padded to at least smallestLength; a build already that long or
      /// longer is returned unchanged. For example, a 700-character build with 756 returns the
      /// build plus 56 spaces.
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
