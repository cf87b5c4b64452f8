using System;
using System.Linq;
using System.Data;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Demographics file ##-DemMedDv
    /// </summary>
    [Serializable()]
    public class DemMedDv : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set only by Dispose, and read nowhere else.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters store values trimmed. When false, they store values right-padded to
        /// the field length. The tRecBuffer getter pads every field again either way, so the record
        /// layout does not depend on this flag.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// 1-based read cursor into _recordToSplit. It is set to -1 once the record is used up or a
        /// read fails, and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        #region Public Properties

        /// <summary>
        /// While doing tSetFieldValue()'s, fields are not padded or trimmed until the tRecBuffer is retrieved.  
        /// Changing this property (True or False) during the process of tSetFieldValue()'s will determine how following tRecBuffer
        /// retrieve operations will handle fields.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip below so that the re-parse stores every
                // field under the new rule.
                _autoTrimFields = value;
                // Building the record and parsing it back re-applies trimming or padding to every
                // value already held. For example, with the flag switched off, a deviceID held as
                // "D1" is stored as "D1" plus eight spaces.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// tFieldCount is a method for retrieving the number of fields the class has.
        /// </summary>
        /// <value>The number of fields the class has.</value>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The sum of the lengths of all the non-variable fields in the class.
        /// </summary>
        /// <value>The length of all the non-variable fields in the class.</value>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// tRecBuffer is a string representation of the fields in the class, eliminating the need to ever address each class member.
        /// Setting the tRecBuffer automatically breaks out the individual fields.
        /// </summary>
        /// <value>The record buffer.</value>
        public string tRecBuffer
        {
            //retrieve
            get
            {
                string outRec = string.Empty;

                //build the output rec
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field in this class is named VarPortion, so every field takes this branch
                    // and the branch below is never reached.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Setters never store more than a field's length, so padding makes each
                        // field exactly its table length and it lands at its tFieldStartPosition.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The 16 padded fields always add up to exactly 774 characters, so GetRecord
                // neither pads nor cuts here.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //Populate Class Fields

                //Set up the field parser
                PrepGetField(value);

                //Fill in the class 
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields are read in field-number order, each at the cursor left by the
                        // one before, so the loop order is the record layout. If the record ends
                        // inside a field, that field and every later one receive an empty string,
                        // which the setter then pads or trims. For example, a 274-character record
                        // fills fields 0 to 14 and leaves filler empty. Characters past position
                        // 774 are never read.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }


        //Field properties. 
        #region Field Properties

        //agencyCode PIC X(10).
        /// <summary>
        /// Specifies the agency code for whom this equipment is to be used., CHAR(10), NOT NULL
        /// </summary>
        /// <value>The agency code.</value>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // Values longer than the field are cut to their first 10 characters without
                // trimming, even with AutoTrimFields on. Shorter or equal values go through
                // GetAutoTrimmedField. A null value throws here, since its Length is read first.
                if (value.Length > 10)
                    _agencyCode = value.Substring(0, 10);
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        //deviceID PIC X(10).
        /// <summary>
        /// PK for Equipment file., CHAR(10), NOT NULL
        /// </summary>
        /// <value>The device ID.</value>
        public string deviceID
        {
            get { return _deviceID; }
            set
            {
                // Same rule as AgencyCode, with a limit of 10.
                if (value.Length > 10)
                    _deviceID = value.Substring(0, 10);
                else
                {
                    _deviceID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        //deviceName PIC X(50).
        /// <summary>
        /// Equipment name as depicted on the buttons in Medic./DC-Mobile whether it is the generic Equipment Name or some agency-specified Descr (Nick Name)., CHAR(50), NOT NULL
        /// </summary>
        /// <value>The name of the device.</value>
        public string deviceName
        {
            get { return _deviceName; }
            set
            {
                // Same rule as AgencyCode, with a limit of 50. serialNum, manufacturer and
                // modelNum follow it as well.
                if (value.Length > 50)
                    _deviceName = value.Substring(0, 50);
                else
                {
                    _deviceName = GetAutoTrimmedField(value, 50);
                }
            }
        }

        //serialNum PIC X(50).
        /// <summary>
        /// Serial number of the equipment., CHAR(50), NOT NULL
        /// </summary>
        /// <value>The serialNum.</value>
        public string serialNum
        {
            get { return _serialNum; }
            set
            {
                if (value.Length > 50)
                    _serialNum = value.Substring(0, 50);
                else
                {
                    _serialNum = GetAutoTrimmedField(value, 50);
                }
            }
        }

        //manufacturer PIC X(50).
        /// <summary>
        /// Who made the equipment., CHAR(50), NOT NULL
        /// </summary>
        /// <value>The manufacturer.</value>
        public string manufacturer
        {
            get { return _manufacturer; }
            set
            {
                if (value.Length > 50)
                    _manufacturer = value.Substring(0, 50);
                else
                {
                    _manufacturer = GetAutoTrimmedField(value, 50);
                }
            }
        }

        //modelNum PIC X(50).
        /// <summary>
        /// Model number of the equipment., CHAR(50), NOT NULL
        /// </summary>
        /// <value>The modelNum.</value>
        public string modelNum
        {
            get { return _modelNum; }
            set
            {
                if (value.Length > 50)
                    _modelNum = value.Substring(0, 50);
                else
                {
                    _modelNum = GetAutoTrimmedField(value, 50);
                }
            }
        }

        //purchaseDate PIC X(8).
        /// <summary>
        /// Date the equipment was purchased., CHAR(8), NOT NULL
        /// </summary>
        /// <value>The purchaseDate.</value>
        public string purchaseDate
        {
            get { return _purchaseDate; }
            set
            {
                if (value.Length > 8)
                    _purchaseDate = value.Substring(0, 8);
                else
                {
                    _purchaseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //activeYN PIC X(1).
        /// <summary>
        /// Is this equipment still in use vs disposed or stopped using., CHAR(1), Not NULL Default 'Y', 'Y' OR 'N'
        /// </summary>
        /// <value>The active Y N.</value>
        public string activeYN
        {
            get { return _activeYN; }
            set
            {
                // One-character field: anything longer keeps only its first character. With
                // AutoTrimFields on, a single space is stored as an empty string.
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //Unit PIC X(7).
        /// <summary>
        /// Unit added to this piece of equipment, CHAR(7), Not NULL Default ' '
        /// </summary>
        /// <value>The unit.</value>
        public string Unit
        {
            get { return _unit; }
            set
            {
                // Same rule as AgencyCode, with a limit of 7.
                if (value.Length > 7)
                    _unit = value.Substring(0, 7);
                else
                {
                    _unit = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //CreatedDate PIC X(8).
        /// <summary>
        /// Date that the record was created., CHAR(8), Not NULL Default GETDATE
        /// </summary>
        /// <value>The created date.</value>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //CreatedTime PIC X(4).
        /// <summary>
        /// Time that the record was created., CHAR(4), Not NULL Default GETTIME
        /// </summary>
        /// <value>The created time.</value>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //CreatedID PIC X(7).
        /// <summary>
        /// User ID that created the record., CHAR(7), Not NULL Default N/A
        /// </summary>
        /// <value>The created ID.</value>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //modifiedDate PIC X(8).
        /// <summary>
        /// Date that the record was last modified., CHAR(8), Not NULL Default GETDATE
        /// </summary>
        /// <value>The modified date.</value>
        public string modifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        //modifiedTime PIC X(4).
        /// <summary>
        /// Time that the record was last modified., CHAR(4), Not NULL Default GETTIME
        /// </summary>
        /// <value>The modified time.</value>
        public string modifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        //modifiedID PIC X(7).
        /// <summary>
        /// User ID that last modified the record., CHAR(7), Not NULL Default N/A
        /// </summary>
        /// <value>The modified ID.</value>
        public string modifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        //filler PIC X(500).
        /// <value>The filler.</value>
        public string filler
        {
            get { return _filler; }
            set
            {
                // The 500 characters of filler fill offsets 274 to 773 and end the record. This
                // class has no variable part after it.
                if (value.Length > 500)
                    _filler = value.Substring(0, 500);
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }


        #endregion  //#region Field Properties

        #region Local Variables

        /// <summary>
        /// 774 is the sum of the 16 lengths in tFieldLength
        /// (10+10+50+50+50+50+8+1+7+8+4+7+8+4+7+500). Changing any length means changing this value
        /// and every later start position.
        /// </summary>
        private short _fixedRecordLength = 774;
        /// <summary>
        /// Loops run over field numbers 0 to 15.
        /// </summary>
        private int _fieldCount = 16;

        //agencyCode PIC X(10).
        /// <summary>
        /// Specifies the agency code for whom this equipment is to be used.
        /// </summary>
        private string _agencyCode = string.Empty;

        //deviceID PIC X(10).
        /// <summary>
        /// PK for Equipment file.
        /// </summary>
        private string _deviceID = string.Empty;

        //deviceName PIC X(50).
        /// <summary>
        /// Equipment name as depicted on the buttons in Medic./DC-Mobile whether it is the generic Equipment Name or some agency-specified Descr (Nick Name).
        /// </summary>
        private string _deviceName = string.Empty;

        //serialNum PIC X(50).
        /// <summary>
        /// Serial number of the equipment.
        /// </summary>
        private string _serialNum = string.Empty;

        //manufacturer PIC X(50).
        /// <summary>
        /// Who made the equipment.
        /// </summary>
        private string _manufacturer = string.Empty;

        //modelNum PIC X(50).
        /// <summary>
        /// Model number of the equipment.
        /// </summary>
        private string _modelNum = string.Empty;

        //purchaseDate PIC X(8).
        /// <summary>
        /// Date the equipment was purchased.
        /// </summary>
        private string _purchaseDate = string.Empty;

        //activeYN PIC X(1).
        /// <summary>
        /// Is this equipment still in use vs disposed or stopped using.
        /// </summary>
        private string _activeYN = string.Empty;

        //Unit PIC X(7).
        /// <summary>
        /// Unit added to this piece of equipment
        /// </summary>
        private string _unit = string.Empty;

        //CreatedDate PIC X(8).
        /// <summary>
        /// Date that the record was created.
        /// </summary>
        private string _createdDate = string.Empty;

        //CreatedTime PIC X(4).
        /// <summary>
        /// Time that the record was created.
        /// </summary>
        private string _createdTime = string.Empty;

        //CreatedID PIC X(7).
        /// <summary>
        /// User ID that created the record.
        /// </summary>
        private string _createdID = string.Empty;

        //modifiedDate PIC X(8).
        /// <summary>
        /// Date that the record was last modified.
        /// </summary>
        private string _modifiedDate = string.Empty;

        //modifiedTime PIC X(4).
        /// <summary>
        /// Time that the record was last modified.
        /// </summary>
        private string _modifiedTime = string.Empty;

        //modifiedID PIC X(7).
        /// <summary>
        /// User ID that last modified the record.
        /// </summary>
        private string _modifiedID = string.Empty;

        //filler PIC X(500).
        /// <summary>
        /// CONSTANT  value of the filler
        /// </summary>
        private string _filler = string.Empty;

        #endregion  //#region Local Variables

        #endregion  //#region Public Properties

        #region Constructors

        public DemMedDv()
        {
        }

        #endregion //#region Constructors

        #region IDisposable Members

        /// <summary>
        /// Dispose only marks the instance as disposed. No other state is released, and repeated
        /// calls do nothing more.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion // #region IDisposable Members

        #region Non Public Methods

        //Start Class Interogators
        /// <summary>
        /// Gets the name of the field given a field number.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>The name of the field.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "deviceID";
                case 2:
                    return "deviceName";
                case 3:
                    return "serialNum";
                case 4:
                    return "manufacturer";
                case 5:
                    return "modelNum";
                case 6:
                    return "purchaseDate";
                case 7:
                    return "activeYN";
                case 8:
                    return "Unit";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "modifiedDate";
                case 13:
                    return "modifiedTime";
                case 14:
                    return "modifiedID";
                case 15:
                    return "filler";
            };
            return string.Empty;
        }
        /// <summary>
        /// Gets the number of the field provided the field name.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>the level of the field</returns>
        public short tFieldByName(string fieldName)
        {
            // Names match case-sensitively, and any other name gives -1.
            switch (fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "deviceID":
                    return 1;
                case "deviceName":
                    return 2;
                case "serialNum":
                    return 3;
                case "manufacturer":
                    return 4;
                case "modelNum":
                    return 5;
                case "purchaseDate":
                    return 6;
                case "activeYN":
                    return 7;
                case "Unit":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "modifiedDate":
                    return 12;
                case "modifiedTime":
                    return 13;
                case "modifiedID":
                    return 14;
                case "filler":
                    return 15;
            };
            return - 1;
        }
        /// <summary>
        /// Gets the start position of the field from the 1st position.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>The poistion of the field.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Positions are 0-based offsets, each the sum of the lengths before it, e.g.
            // manufacturer starts at 120 = 10 + 10 + 50 + 50. An unknown number yields 0, the same
            // as field 0's start. GetField works with a 1-based cursor, one more than these
            // offsets.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 70;
                case 4:
                    return 120;
                case 5:
                    return 170;
                case 6:
                    return 220;
                case 7:
                    return 228;
                case 8:
                    return 229;
                case 9:
                    return 236;
                case 10:
                    return 244;
                case 11:
                    return 248;
                case 12:
                    return 255;
                case 13:
                    return 263;
                case 14:
                    return 267;
                case 15:
                    return 274;
            };
            return 0;
        }
        /// <summary>
        /// Gets the length of the field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>The length of the field, or -1 if variable length.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // Every field here has a fixed length. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 10;
                case 2:
                    return 50;
                case 3:
                    return 50;
                case 4:
                    return 50;
                case 5:
                    return 50;
                case 6:
                    return 8;
                case 7:
                    return 1;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 500;
            };
            return 0;
        }
        // End Class Interogators

        #region Get Indexed Class Fields
        //Start Get Indexed Class Fields
        /// <summary>
        /// Gets the field value given the field number.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>Zero based placement of the field's value.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, trimmed or padded according to AutoTrimFields when it
            // was set. Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return AgencyCode;
                case 1:
                    return deviceID;
                case 2:
                    return deviceName;
                case 3:
                    return serialNum;
                case 4:
                    return manufacturer;
                case 5:
                    return modelNum;
                case 6:
                    return purchaseDate;
                case 7:
                    return activeYN;
                case 8:
                    return Unit;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return modifiedDate;
                case 13:
                    return modifiedTime;
                case 14:
                    return modifiedID;
                case 15:
                    return filler;
            };
            return string.Empty;
        }
        //End Get Indexed Class Fields
        #endregion //#region Get Indexed Class Fields

        #region Set Indexed Class Fields
        //Start Set Indexed Class Fields

        /// <summary>
        /// Sets the field value given field number and the string value of what the 
        /// field is to be set to.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The string value to set the field to.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so cutting, trimming and padding apply.
            // Unknown numbers are ignored.
            switch (fieldNumber)
            {
                case 0:
                    AgencyCode = fieldValue;
                    break;
                case 1:
                    deviceID = fieldValue;
                    break;
                case 2:
                    deviceName = fieldValue;
                    break;
                case 3:
                    serialNum = fieldValue;
                    break;
                case 4:
                    manufacturer = fieldValue;
                    break;
                case 5:
                    modelNum = fieldValue;
                    break;
                case 6:
                    purchaseDate = fieldValue;
                    break;
                case 7:
                    activeYN = fieldValue;
                    break;
                case 8:
                    Unit = fieldValue;
                    break;
                case 9:
                    CreatedDate = fieldValue;
                    break;
                case 10:
                    CreatedTime = fieldValue;
                    break;
                case 11:
                    CreatedID = fieldValue;
                    break;
                case 12:
                    modifiedDate = fieldValue;
                    break;
                case 13:
                    modifiedTime = fieldValue;
                    break;
                case 14:
                    modifiedID = fieldValue;
                    break;
                case 15:
                    filler = fieldValue;
                    break;
            }
        }
        //End Set Indexed Class Fields
        #endregion //#region Set Indexed Class Fields

        /// <summary>
        /// Clears the class fields.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set to an empty string through its setter, so with AutoTrimFields off
            // every field ends up as spaces of its full length rather than empty.
            for (short targetField = 0; targetField <= tFieldCount - 1; targetField++)
            {
                tSetFieldValue(targetField, "");
            }
        }

        /// <summary>
        /// Copies this class instance to the calling class, as long as both classes are the same type.
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a type mismatch or any failure while copying clears this record
                // by parsing an empty buffer, which leaves every field blank or space-padded per
                // AutoTrimFields.
                if ((sourceRecObj != null))
                {
                    // Types are matched by short name only, not by namespace. The property is
                    // looked up on this type and read from the source, so a source of another type
                    // sharing the name makes reflection throw, which lands in the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's record is parsed under this instance's AutoTrimFields
                        // setting, not the source's.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trim removes spaces from both ends. Padding never shortens, so callers cut oversized
        /// values before calling.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field. The tRecBuffer getter passes -1 because it has already
        /// padded each field.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += (field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild += (field);
            }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based. GetField subtracts one when taking substrings.
            _nextStartField = 1;
        }
        /// <summary>
        /// Gets the substring of the passed record
        /// </summary>
        /// <param name="fieldLength">Length of the field. Pass -1 if rest of record.</param>
        /// <returns>The substring</returns>
        private string GetField(short fieldLength)
        {
            string outField = string.Empty;

            // Any failure, such as a span running past the end of the record or a null record, is
            // caught. The cursor then becomes -1, so every later read in the same parse also
            // returns an empty string.
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        outField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // A field ending on the last character marks the record as used up, so any
                        // read after it returns an empty string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        outField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return outField;
        }
        private string GetRecord(short smallestLength)
        {
            string outStr = string.Empty;
            // Records shorter than smallestLength are padded with spaces up to it, and longer ones
            // are returned whole. A smallestLength of zero or less returns the record as built.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    outStr = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    outStr = _recordToBuild;
                }
            }
            else
            {
                outStr = _recordToBuild;
            }
            return outStr;
        }

        #endregion //#region Non Public Methods
    }

}
