using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// <para>Class JailInv</para>
    /// <para>Fixed Record Length     :  274</para>
    /// <para>Field Count             : 19</para>
    /// </summary>
    [SerializableAttribute()]
    public class JailInv : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// This is the sum of the 18 fixed widths: 20+8+10+8+5+1+10+8+4+7+8+4+7+3+3+50+20+98 = 274.
        /// It is also where VarPortion starts, so it must change whenever a width changes.
        /// </summary>
        private short _fixedRecordLength = 274;
        /// <summary>
        /// This count includes VarPortion as the last field (number 18). Loops run from 0 to
        /// tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 19;
        private string _invoiceNumber = string.Empty;
        private string _dateBilled = string.Empty;
        private string _amountBilled = string.Empty;
        private string _lastDateMaintained = string.Empty;
        private string _customer = string.Empty;
        private string _status = string.Empty;
        private string _amountPaid = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _comments = string.Empty;
        private string _checkNumber = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Constructor
        /// </summary>
        public JailInv()
        {

        }

        /// <summary>
        /// Dispose of all resources held by the object.
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of all resources. Method is declared private 
        /// so the object can only be disposed of in the destructor
        /// or Dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks></remarks>
        private void Dispose(bool disposing)
        {
            // The flag only makes a second call do nothing, because the object holds no other
            // resources to release.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// Indicates if the object should auto-trim all fields on the set method.
        /// </summary>
        /// <value></value>
        public bool AutoTrimFields {
           get {
              return _autoTrimFields;
           }
           set {
              _autoTrimFields = value;
              // Assigning the record to itself rebuilds it from the current values and parses it
              // back, so every fixed field passes through its setter again under the new mode.
              // With trimming on, "A1" padded to 20 becomes "A1"; with it off, it is padded back
              // to 20.
              tRecBuffer = tRecBuffer;
           }
        }

        /// <summary>
        /// Gets an object's field count.
        /// </summary>
        /// <value>Returns the record's field count.</value>
        public int tFieldCount
        {
           get {
              return _fieldCount;
           }
        }

        /// <summary>
        /// Gets a record's fixed record length.
        /// </summary>
        /// <value>Returns the record's fixed record length. -1 to indicate a VARIABLE length record.</value>
        public short tFixedRecLen
        {
           get {
              return _fixedRecordLength;
           }
        }

        /// <summary>
        /// Gets or sets the entire record as a single string.
        /// </summary>
        /// <value>Returns the record built from all field values.</value>
        public string tRecBuffer
        {
           get {
              PrepAddToRecord();
              for (short i = 0; i <= tFieldCount - 1; i++)
              {
                  if (tFieldName(i) != "VarPortion")
                  {
                      // Each fixed field is padded to its width here, so a trimmed value still
                      // fills its slot. The setters never store more than the width, so every slot
                      // is exactly its width and the fixed part is always 274 characters.
                      AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                  }
                  else
                  {
                      // VarPortion goes in as it is after position 274, with no padding or cut.
                      // The record is 274 characters plus whatever VarPortion holds.
                      AddToRecord(tGetFieldValue(i), -1);
                  }
              }
              // The record is padded to at least 274 characters. A longer record, one with a
              // VarPortion, is returned whole.
              return GetRecord(tFixedRecLen);
           }
           set {
              // A null record is not rejected here. GetField's catch turns it into empty values
              // for all fields.
              PrepGetField(value);
              for (short i = 0; i <= tFieldCount - 1; i++)
              {
                  if (tFieldName(i) != "VarPortion")
                  {
                      // A record that ends partway through a field makes GetField fail, so that
                      // field and every field after it are set to empty. With a 99-character
                      // record, ModifiedID (positions 93 to 99 counted from 0) and all later
                      // fields come back empty.
                      tSetFieldValue(i, GetField(tFieldLength(i)));
                  }
                  else
                  {
                      // Whatever is left after position 274 becomes VarPortion. With a record of
                      // exactly 274 characters, or a shorter one, VarPortion is empty.
                      tSetFieldValue(i, GetField(-1));
                  }
              }
           }
        }

        #region Field Properties
        /// <summary>
        /// Gets or sets the InvoiceNumber field.
        /// </summary>
        public string InvoiceNumber
        {
           get {
              return _invoiceNumber;
           }
           set {
              // A value longer than the width is cut to the width and is not trimmed, even with
              // AutoTrimFields on. A null value throws on Length. The other fixed-width setters
              // below follow the same rule with their own widths.
              if (value.Length > 20)
              {
                  _invoiceNumber = value.Substring(0, 20);
              }
              else
              {
                  // A value that fits is either trimmed or padded to 20, depending on
                  // AutoTrimFields, so what the getter returns depends on that mode.
                  _invoiceNumber = GetAutoTrimmedField(value, 20);
              }
           }
        }

        /// <summary>
        /// Gets or sets the DateBilled field.
        /// </summary>
        public string DateBilled
        {
           get {
              return _dateBilled;
           }
           set {
              if (value.Length > 8)
              {
                  _dateBilled = value.Substring(0, 8);
              }
              else
              {
                  _dateBilled = GetAutoTrimmedField(value, 8);
              }
           }
        }

        /// <summary>
        /// Gets or sets the AmountBilled field.
        /// </summary>
        public string AmountBilled
        {
           get {
              return _amountBilled;
           }
           set {
              if (value.Length > 10)
              {
                  _amountBilled = value.Substring(0, 10);
              }
              else
              {
                  _amountBilled = GetAutoTrimmedField(value, 10);
              }
           }
        }

        /// <summary>
        /// Gets or sets the LastDateMaintained field.
        /// </summary>
        public string LastDateMaintained
        {
           get {
              return _lastDateMaintained;
           }
           set {
              if (value.Length > 8)
              {
                  _lastDateMaintained = value.Substring(0, 8);
              }
              else
              {
                  _lastDateMaintained = GetAutoTrimmedField(value, 8);
              }
           }
        }

        /// <summary>
        /// Gets or sets the Customer field.
        /// </summary>
        public string Customer
        {
           get {
              return _customer;
           }
           set {
              if (value.Length > 5)
              {
                  _customer = value.Substring(0, 5);
              }
              else
              {
                  _customer = GetAutoTrimmedField(value, 5);
              }
           }
        }

        /// <summary>
        /// Gets or sets the Status field.
        /// </summary>
        public string Status
        {
           get {
              return _status;
           }
           set {
              if (value.Length > 1)
              {
                  _status = value.Substring(0, 1);
              }
              else
              {
                  _status = GetAutoTrimmedField(value, 1);
              }
           }
        }

        /// <summary>
        /// Gets or sets the AmountPaid field.
        /// </summary>
        public string AmountPaid
        {
           get {
              return _amountPaid;
           }
           set {
              if (value.Length > 10)
              {
                  _amountPaid = value.Substring(0, 10);
              }
              else
              {
                  _amountPaid = GetAutoTrimmedField(value, 10);
              }
           }
        }

        /// <summary>
        /// Gets or sets the CreatedDate field.
        /// </summary>
        public string CreatedDate
        {
           get {
              return _createdDate;
           }
           set {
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
        /// Gets or sets the CreatedTime field.
        /// </summary>
        public string CreatedTime
        {
           get {
              return _createdTime;
           }
           set {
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
        /// Gets or sets the CreatedID field.
        /// </summary>
        public string CreatedID
        {
           get {
              return _createdID;
           }
           set {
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
        /// Gets or sets the ModifiedDate field.
        /// </summary>
        public string ModifiedDate
        {
           get {
              return _modifiedDate;
           }
           set {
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
        /// Gets or sets the ModifiedTime field.
        /// </summary>
        public string ModifiedTime
        {
           get {
              return _modifiedTime;
           }
           set {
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
        /// Gets or sets the ModifiedID field.
        /// </summary>
        public string ModifiedID
        {
           get {
              return _modifiedID;
           }
           set {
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
        /// Gets or sets the Troop field.
        /// </summary>
        public string Troop
        {
           get {
              return _troop;
           }
           set {
              if (value.Length > 3)
              {
                  _troop = value.Substring(0, 3);
              }
              else
              {
                  _troop = GetAutoTrimmedField(value, 3);
              }
           }
        }

        /// <summary>
        /// Gets or sets the Barracks field.
        /// </summary>
        public string Barracks
        {
           get {
              return _barracks;
           }
           set {
              if (value.Length > 3)
              {
                  _barracks = value.Substring(0, 3);
              }
              else
              {
                  _barracks = GetAutoTrimmedField(value, 3);
              }
           }
        }

        /// <summary>
        /// Gets or sets the Comments field.
        /// </summary>
        public string Comments
        {
           get {
              return _comments;
           }
           set {
              if (value.Length > 50)
              {
                  _comments = value.Substring(0, 50);
              }
              else
              {
                  _comments = GetAutoTrimmedField(value, 50);
              }
           }
        }

        /// <summary>
        /// Gets or sets the CheckNumber field.
        /// </summary>
        public string CheckNumber
        {
           get {
              return _checkNumber;
           }
           set {
              if (value.Length > 20)
              {
                  _checkNumber = value.Substring(0, 20);
              }
              else
              {
                  _checkNumber = GetAutoTrimmedField(value, 20);
              }
           }
        }

        /// <summary>
        /// Gets or sets the Filler field.
        /// </summary>
        public string Filler
        {
           get {
              return _filler;
           }
           set {
              if (value.Length > 98)
              {
                  _filler = value.Substring(0, 98);
              }
              else
              {
                  _filler = GetAutoTrimmedField(value, 98);
              }
           }
        }

        /// <summary>
        /// Gets or sets the variable portion of the record.
        /// </summary>
        public string VarPortion
        {
           get {
              return _varPortion;
           }
           set {
              // VarPortion has no length limit and is never trimmed or padded. The 16110 given by
              // tFieldLength is not applied here.
              _varPortion = value;
           }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the name of the record field.
        /// </summary>
        /// <param name="fieldNumber">The field number</param>
        /// <returns>
        /// Returns the record's field name.
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
           switch (fieldNumber)
           {
            case 0:
                return "InvoiceNumber";
            case 1:
                return "DateBilled";
            case 2:
                return "AmountBilled";
            case 3:
                return "LastDateMaintained";
            case 4:
                return "Customer";
            case 5:
                return "Status";
            case 6:
                return "AmountPaid";
            case 7:
                return "CreatedDate";
            case 8:
                return "CreatedTime";
            case 9:
                return "CreatedID";
            case 10:
                return "ModifiedDate";
            case 11:
                return "ModifiedTime";
            case 12:
                return "ModifiedID";
            case 13:
                return "Troop";
            case 14:
                return "Barracks";
            case 15:
                return "Comments";

            case 16:
                return "CheckNumber";
            case 17:
                return "Filler";
            case 18:
                return "VarPortion";
            default:
                return string.Empty;
           }
        }

        /// <summary>
        /// Gets the value of the fieldName
        /// </summary>
        /// <param name="fieldName">The field name</param>
        /// <returns>
        /// Returns the record's field selected by fieldName, -1 if invalid fieldName.
        /// </returns>
        public short tFieldByName(string fieldName)
        {
           // Matching is case-sensitive. "invoicenumber" returns -1.
           switch (fieldName)
           {
            case "InvoiceNumber":
                return 0;
            case "DateBilled":
                return 1;
            case "AmountBilled":
                return 2;
            case "LastDateMaintained":
                return 3;
            case "Customer":
                return 4;
            case "Status":
                return 5;
            case "AmountPaid":
                return 6;
            case "CreatedDate":
                return 7;
            case "CreatedTime":
                return 8;
            case "CreatedID":
                return 9;
            case "ModifiedDate":
                return 10;
            case "ModifiedTime":
                return 11;
            case "ModifiedID":
                return 12;
            case "Troop":
                return 13;
            case "Barracks":
                return 14;
            case "Comments":
                return 15;

            case "CheckNumber":
                return 16;
            case "Filler":
                return 17;
            case "VarPortion":
                return 18;
            default:
                return -1;
           }
        }

        /// <summary>
        /// Gets a field's starting position in a static record.
        /// </summary>
        /// <param name="fieldNumber">The field number</param>
        /// <returns>
        /// Returns the record's field's starting position in a static record.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Start positions count from 0, and each one is the previous start plus the previous
            // width. They must stay in step with tFieldLength and with the field order in
            // tRecBuffer.
            switch (fieldNumber)
            {
                case 0: 
                    return 0; 
                case 1: 
                    return 20; 
                case 2: 
                    return 28; 
                case 3: 
                    return 38; 
                case 4: 
                    return 46; 
                case 5: 
                    return 51; 
                case 6: 
                    return 52; 
                case 7: 
                    return 62; 
                case 8: 
                    return 70; 
                case 9: 
                    return 74; 
                case 10: 
                    return 81; 
                case 11: 
                    return 89; 
                case 12: 
                    return 93; 
                case 13: 
                    return 100; 
                case 14: 
                    return 103; 
                case 15: 
                    return 106; 

                case 16: 
                    return 156; 
                case 17: 
                    return 176; 
                case 18: 
                    return 274; 
                default: 
                    // An unknown field number gives 0, the same as field 0, so callers cannot tell
                    // the two apart by this value alone.
                    return 0; 
            }
        }

        /// <summary>
        /// Gets a field's length.
        /// </summary>
        /// <param name="fieldNumber">The field number</param>
        /// <returns>
        /// Returns the record's field's length.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must equal the limits in the matching property setters. tRecBuffer pads
            // with these widths and parses with them.
            switch (fieldNumber)
            {
                case 0: 
                    return 20; 
                case 1: 
                    return 8; 
                case 2: 
                    return 10; 
                case 3: 
                    return 8; 
                case 4: 
                    return 5; 
                case 5: 
                    return 1; 
                case 6: 
                    return 10; 
                case 7: 
                    return 8; 
                case 8: 
                    return 4; 
                case 9: 
                    return 7; 
                case 10: 
                    return 8; 
                case 11: 
                    return 4; 
                case 12: 
                    return 7; 
                case 13: 
                    return 3; 
                case 14: 
                    return 3; 
                case 15: 
                    return 50; 

                case 16: 
                    return 20; 
                case 17: 
                    return 98; 
                case 18: 
                    // The getter and setter of tRecBuffer never use this width for VarPortion.
                    // They treat it as "rest of record".
                    return 16110; 
                default: 
                    return 0; 
            }
        }

        /// <summary>
        /// Gets a field's value.
        /// </summary>
        /// <param name="fieldNumber">The field number</param>
        /// <returns>
        /// Returns the record's field's value.
        /// </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: 
                    return InvoiceNumber; 
                case 1: 
                    return DateBilled; 
                case 2: 
                    return AmountBilled; 
                case 3: 
                    return LastDateMaintained; 
                case 4: 
                    return Customer; 
                case 5: 
                    return Status; 
                case 6: 
                    return AmountPaid; 
                case 7: 
                    return CreatedDate; 
                case 8: 
                    return CreatedTime; 
                case 9: 
                    return CreatedID; 
                case 10: 
                    return ModifiedDate; 
                case 11: 
                    return ModifiedTime; 
                case 12: 
                    return ModifiedID; 
                case 13: 
                    return Troop; 
                case 14: 
                    return Barracks; 
                case 15: 
                    return Comments; 

                case 16: 
                    return CheckNumber; 
                case 17: 
                    return Filler; 
                case 18: 
                    return VarPortion; 
                default: 
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets a field's value.
        /// </summary>
        /// <param name="fieldNumber">The field number</param>
        /// <param name="fieldValue">The value to set the field's value to.</param>
        /// <returns>
        /// </returns>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each value goes through the property setter, so it is cut or trimmed or padded to
            // width. A field number with no case is ignored.
            switch (fieldNumber)
            {
                case 0: 
                    InvoiceNumber = fieldValue; 
                    break;
                case 1: 
                    DateBilled = fieldValue; 
                    break;
                case 2: 
                    AmountBilled = fieldValue; 
                    break;
                case 3: 
                    LastDateMaintained = fieldValue; 
                    break;
                case 4: 
                    Customer = fieldValue; 
                    break;
                case 5: 
                    Status = fieldValue; 
                    break;
                case 6: 
                    AmountPaid = fieldValue; 
                    break;
                case 7: 
                    CreatedDate = fieldValue; 
                    break;
                case 8: 
                    CreatedTime = fieldValue; 
                    break;
                case 9: 
                    CreatedID = fieldValue; 
                    break;
                case 10: 
                    ModifiedDate = fieldValue; 
                    break;
                case 11: 
                    ModifiedTime = fieldValue; 
                    break;
                case 12: 
                    ModifiedID = fieldValue; 
                    break;
                case 13: 
                    Troop = fieldValue; 
                    break;
                case 14: 
                    Barracks = fieldValue; 
                    break;
                case 15: 
                    Comments = fieldValue; 
                    break;

                case 16: 
                    CheckNumber = fieldValue; 
                    break;
                case 17: 
                    Filler = fieldValue; 
                    break;
                case 18: 
                    VarPortion = fieldValue; 
                    break;
        }
        }
    
        /// <summary>
        /// Clears a record's field values.
        /// </summary>
        public void tClearRec()
        {
            // Every field goes through its setter with an empty value. With AutoTrimFields off,
            // the fixed fields become spaces of their width, not empty strings.
            for (short i = 0; i <= tFieldCount; i ++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones another object by setting the object's record buffer to a source object's record buffer.
        /// The source object must be of a type with the same name as this object.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try 
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and read from the source. If the
                        // source is a different type that happens to have the same name, GetValue
                        // throws, and the catch below clears this record. The source's fields come
                        // in through this object's own AutoTrimFields mode.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
                // Any failure while cloning leaves this object holding an empty record rather than
                // partly copied fields.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Helper Methods
        /// <summary>
        /// Gets an auto-trimmed or auto-expanded field to the required minimum length.
        /// </summary>
        /// <param name="fieldValue">The value of the field.</param>
        /// <param name="fieldLength">The required length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // When trimming is on, spaces are taken from both ends, so a value stored this way can
            // be shorter than its width.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens, and the caller has already cut longer values, so the
                // result is exactly fieldLength characters.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Initializes variables used to build a record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record being built.
        /// </summary>
        /// <param name="field">The field to add.</param>
        /// <param name="fieldLength">The length of the field to add.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1, so padding is done by the caller before the field gets
            // here.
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
        /// Initializes variables used when splitting a record.
        /// </summary>
        /// <param name="entireRecord">The record to split.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // This counter starts at 1, while tFieldStartPosition counts from 0. That is why
            // GetField subtracts 1.
            _nextStartField = 1;  // 1-based index into string
        }

        /// <summary>
        /// Gets a field from a split record.
        /// </summary>
        /// <param name="fieldLength">The required length of the field.</param>
        /// <returns>The requested field.</returns>
        private string GetField(short fieldLength)
        {
            string getField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch below ends the split.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the record is used up, the counter becomes -1, so later fields,
                        // including VarPortion, come back empty instead of reading past the end.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of 0 or less takes everything that remains.
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // After any failure, every later call returns empty, because the counter is no
                // longer positive.
                _nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// Gets the built record.
        /// </summary>
        /// <param name="smallestLength">The smallest acceptable returned record length.</param>
        /// <returns>The requested record.</returns>
        private string GetRecord(short smallestLength)
        {
            string getRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // This branch only runs when the record is shorter than smallestLength, so the
                    // Substring never cuts anything. The padding alone brings the record up to the
                    // minimum length.
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A minimum of 0 or less leaves the record exactly as built.
                    getRecord = _recordToBuild;
                    }
            }
            else
            {
                getRecord = _recordToBuild;
            }
            return getRecord;
        }
        #endregion
    }
}
