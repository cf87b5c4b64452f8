using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    
    /// <summary>
    ///  A class object representing a piece of equipment issued to an employee
    /// </summary>
    /// <since> 7.6 </since>
    /// <seealso cref="ES.Record"/>
    [System.Serializable()]
    public class PerEquip : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Keeps track of whether or not the Dispose method has been called
        /// </summary>
        private Boolean _disposed;

        /// <summary>
        /// This is the parse and build state used by the tRecBuffer getter and setter. It lives on
        /// the instance, so overlapping reads or writes of tRecBuffer on one object would share it.
        /// The cursor is 1-based while in use and -1 once the record is exhausted or a read has
        /// failed.
        /// </summary>
        private String _recordToSplit;
        private Int16 _nextStartField;
        private String _recordToBuild;

        /// <summary>
        /// 550 is the sum of the 28 lengths in tFieldLength, and it equals the last start position
        /// plus the last length, 508 + 42. Changing any field width means changing this total, the
        /// start positions after that field, and the cap in its property setter.
        /// </summary>
        private Int16 _fixedRecordLength = 550;
        /// <summary>
        /// This must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue; the record loops run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 28;

        /// <summary>
        /// Property AutoTrimFields
        /// </summary>
        /// <value>Sets whether the Get/Set methods for each field will automatically
        /// trim spaces that extend beyond the predetermined length</value>
        /// <valueType> bool </valueType>
        private Boolean _autoTrimFields;
        public Boolean AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag has to be stored before the round trip below. The getter pads every
                // field to full width, and the setter then passes each value back through its
                // property, which trims or pads according to the new setting. Turning the flag on
                // strips whitespace from values already held; turning it off pads them back out to
                // their fixed lengths.
                this._autoTrimFields = value;
                // Force recalculation of field lengths.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Property that identifies the total number of fields in the table/class
        /// </summary>
        /// <value>identifies the total number of fields in the table/class</value> 
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Property that identifies the total length of the record layout
        /// </summary>
        /// <value>identifies the total length of the record layout</value> 
        public Int16 tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Property that gets/sets the respecive record object for the giving class via a string and visa versa
        /// </summary>
        /// <value>gets/sets the respecive record object for the giving class via a string and visa versa</value> 
        public System.String tRecBuffer
        {
            get
            {
                System.String localRecordToBuild = String.Empty;

                //We should use the setfieldvalues, but since a get does not take place, we must
                //  create this structure.

                //Start with all fields enabled
                PrepAddToRecord();

                // Each value is padded to its field length before it is appended. PadRight never
                // shortens, but the property setters already cap every value at that length, so
                // each piece is exactly as wide as its field and the pieces add up to 550. With
                // AutoTrimFields on, stored values are trimmed, and this padding is what restores
                // the fixed columns.
                for (Int16 b = 0; b <= (this.tFieldCount - 1); b++)
                {
                    if ((this.tFieldName(b) != "VarPortion"))
                    {
                        //first get the field with the proper padded length, then add ignore the field length
                        AddToRecord((this.tGetFieldValue(b)).PadRight(this.tFieldLength(b)), (-1));
                    }
                    else if ((this.tFieldName(b) == "VarPortion"))
                    {
                        //VarPortion field only uses the actual length of the field.
                        AddToRecord((this.tGetFieldValue(b)), (-1));
                    }
                }

                //Return the record previously built
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Parsing is purely sequential. Fields are read in number order, and each takes
                // tFieldLength characters from where the previous one stopped. tFieldStartPosition
                // is not consulted, so the length table and the field order alone define the
                // layout. A null or empty value leaves every field empty, and characters after
                // position 550 are ignored.
                PrepGetField(value);
                for (Int16 b = 0; b <= (this.tFieldCount - 1); b++)
                {
                    if ((this.tFieldName(b) != "VarPortion"))
                    {
                        //simply get next field 
                        this.tSetFieldValue(b, GetField(tFieldLength(b)));
                    }
                    else if ((this.tFieldName(b) == "VarPortion"))
                    {
                        this.tSetFieldValue(b, GetField(-1));
                    }
                }
            }
        }

        #region Field declarations
        /// <summary>
        /// New objects start with empty strings rather than padded ones. tRecBuffer still emits 550
        /// characters, because the getter pads each value.
        /// </summary>
        private String _iD = String.Empty;
        private String _seq = String.Empty;
        private String _issueDate = String.Empty;
        private String _inspectDate = String.Empty;
        private String _returnDate = String.Empty;
        private String _inventoryDate = String.Empty;
        private String _equipCode = String.Empty;
        private String _serialNum = String.Empty;
        private String _manufacturer = String.Empty;
        private String _model = String.Empty;
        private String _comments1 = String.Empty;
        private String _comments2 = String.Empty;
        private String _features = String.Empty;
        private String _color = String.Empty;
        private String _valueNew = String.Empty;
        private String _valueNow = String.Empty;
        private String _storedAt = String.Empty;
        private String _quantityIssued = String.Empty;
        private String _quantityNow = String.Empty;
        private String _replacementQuantity = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _expireDate = String.Empty;
        private String _filler = String.Empty;
        #endregion

        /// <summary>Property that identifies the 'Employee'inventory </summary>      
        public String ID
        {
            get
            {
                return _iD;
            }
            set
            {
                // This rule is shared by every field setter. A value longer than 7 is cut to its
                // first 7 characters with no trim. A value of 7 or fewer is trimmed at both ends
                // when AutoTrimFields is on, or padded with spaces to 7 when it is off. Because
                // the cut happens before any trim, " ABCDEFG" (8 characters) is stored as "
                // ABCDEF" even with trimming on. A null value throws on Length.
                if ((value.Length > 7))
                {
                    this._iD = value.Substring(0, 7);
                }
                else
                {
                    this._iD = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>Property that identifies the record type equipment flag </summary>      
        public String Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._seq = value.Substring(0, 4);
                }
                else
                {
                    this._seq = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>Property that identifies the issue date </summary>      
        public String IssueDate
        {
            get
            {
                return _issueDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._issueDate = value.Substring(0, 8);
                }
                else
                {
                    this._issueDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies inspection date </summary>      
        public String InspectDate
        {
            get
            {
                return _inspectDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._inspectDate = value.Substring(0, 8);
                }
                else
                {
                    this._inspectDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies return date </summary>      
        public String ReturnDate
        {
            get
            {
                return _returnDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._returnDate = value.Substring(0, 8);
                }
                else
                {
                    this._returnDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies inventory date </summary>      
        public String InventoryDate
        {
            get
            {
                return _inventoryDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._inventoryDate = value.Substring(0, 8);
                }
                else
                {
                    this._inventoryDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies equipment code </summary>      
        public String EquipCode
        {
            get
            {
                return _equipCode;
            }
            set
            {
                if ((value.Length > 3))
                {
                    this._equipCode = value.Substring(0, 3);
                }
                else
                {
                    this._equipCode = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>Property that identifies serial number </summary>      
        public String SerialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                // The six 60-character fields run back to back from position 46 to 405.
                if ((value.Length > 60))
                {
                    this._serialNum = value.Substring(0, 60);
                }
                else
                {
                    this._serialNum = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>Property that identifies manufacturer </summary>      
        public String Manufacturer
        {
            get
            {
                return _manufacturer;
            }
            set
            {
                if ((value.Length > 60))
                {
                    this._manufacturer = value.Substring(0, 60);
                }
                else
                {
                    this._manufacturer = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>Property that identifies model </summary>      
        public String Model
        {
            get
            {
                return _model;
            }
            set
            {
                if ((value.Length > 60))
                {
                    this._model = value.Substring(0, 60);
                }
                else
                {
                    this._model = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>Property that identifies comments1 </summary>      
        public String Comments1
        {
            get
            {
                return _comments1;
            }
            set
            {
                if ((value.Length > 60))
                {
                    this._comments1 = value.Substring(0, 60);
                }
                else
                {
                    this._comments1 = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>Property that identifies comments2 </summary>      
        public String Comments2
        {
            get
            {
                return _comments2;
            }
            set
            {
                if ((value.Length > 60))
                {
                    this._comments2 = value.Substring(0, 60);
                }
                else
                {
                    this._comments2 = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>Property that identifies features </summary>      
        public String Features
        {
            get
            {
                return _features;
            }
            set
            {
                if ((value.Length > 60))
                {
                    this._features = value.Substring(0, 60);
                }
                else
                {
                    this._features = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>Property that identifies color </summary>      
        public String Color
        {
            get
            {
                return _color;
            }
            set
            {
                // Color takes 15 characters at position 406, so the value fields that follow start
                // at 421.
                if ((value.Length > 15))
                {
                    this._color = value.Substring(0, 15);
                }
                else
                {
                    this._color = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>Property that identifies value new </summary>      
        public String ValueNew
        {
            get
            {
                return _valueNew;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._valueNew = value.Substring(0, 8);
                }
                else
                {
                    this._valueNew = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies value now </summary>      
        public String ValueNow
        {
            get
            {
                return _valueNow;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._valueNow = value.Substring(0, 8);
                }
                else
                {
                    this._valueNow = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies stored at </summary>      
        public String StoredAt
        {
            get
            {
                return _storedAt;
            }
            set
            {
                // Only the first character of a longer value is kept. With trimming on, a single
                // space is stored as an empty string.
                if ((value.Length > 1))
                {
                    this._storedAt = value.Substring(0, 1);
                }
                else
                {
                    this._storedAt = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>Property that identifies quantity issued </summary>      
        public String QuantityIssued
        {
            get
            {
                return _quantityIssued;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._quantityIssued = value.Substring(0, 8);
                }
                else
                {
                    this._quantityIssued = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies quantity now </summary>      
        public String QuantityNow
        {
            get
            {
                return _quantityNow;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._quantityNow = value.Substring(0, 8);
                }
                else
                {
                    this._quantityNow = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies replacement quantity </summary>      
        public String ReplacementQuantity
        {
            get
            {
                return _replacementQuantity;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._replacementQuantity = value.Substring(0, 8);
                }
                else
                {
                    this._replacementQuantity = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies date created </summary>      
        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies created time </summary>      
        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    // CreatedTime takes 4 characters at position 470, between CreatedDate and
                    // CreatedID.
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>Property that identifies created by ID </summary>      
        public String CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>Property that identifies date modified </summary>      
        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies modified time </summary>      
        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>Property that identifies modified by ID </summary>      
        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>Property that identifies the expiration date </summary>      
        public String ExpireDate
        {
            get
            {
                return _expireDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._expireDate = value.Substring(0, 8);
                }
                else
                {
                    this._expireDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies filler </summary>      
        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler takes 42 characters at position 508 and closes the record at 550.
                // Whatever it holds is carried through tRecBuffer unchanged.
                if ((value.Length > 42))
                {
                    this._filler = value.Substring(0, 42);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 42);
                }
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PerEquip()
        {
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // This only marks the object as disposed; there is nothing to release, and later calls
            // change nothing further.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        /// <remarks>
        ///<para>
        ///Dispose() calls Dispose(true) in order to free all resources used by
        ///this instance. If the instance owns any disposable objects, they
        ///should be either be added to the components collection, in which
        ///case they will be disposed automatically, or they should be
        ///disposed explicitly in the override of
        ///Dispose(Boolean) located below.
        ///</para><para>
        ///If the component owns unmanaged resources, a quality implemetation
        ///of this method will call the destructor, in which those resources
        ///are released. Since we are done with the object and need to
        ///release neither unmanaged nor managed (in our case) resources,
        ///this is not necessary.
        ///</para><para>
        ///If the implemetation of our component changed such that the
        ///component really owned an unmanaged resource then
        ///<CODE>
        /// // Take ourselves off the Finalization queue
        /// // to prevent finalization code for this object
        /// // from executing a second time.
        ///</CODE>
        ///GC.SuppressFinalize(this);
        ///would be the proper implemetation instead.
        ///</para><para>
        ///The override of Dispose(Boolean) can be made generic so that it can
        ///dispose of the resources the the component owns. At this point
        ///it is imperative not to release value/reference types that the
        ///component has references to in member variables since it is not
        ///guarenteed that they will be still valid (i.e. they may already
        ///have been collected since we don't control the order in which
        ///the GC calls the Dispose methods)
        ///</para>
        ///</remarks>
        private void Dispose(Boolean disposing)
        {
            if (!this._disposed)
            {		// only dispose once!
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the field name for the field number passed to it
        /// </summary>
        /// <param name ="fieldNumber">either an index of the passed in field name</param>
        /// <returns>Name of the field via the field number</returns>
        public System.String tFieldName(Int16 fieldNumber)
        {
            // The order of these cases is the order in which fields are written to and read from
            // the record. Numbers outside 0 to 27 return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "Seq";
                case 2:
                    return "IssueDate";
                case 3:
                    return "InspectDate";
                case 4:
                    return "ReturnDate";
                case 5:
                    return "InventoryDate";
                case 6:
                    return "EquipCode";
                case 7:
                    return "SerialNum";
                case 8:
                    return "Manufacturer";
                case 9:
                    return "Model";
                case 10:
                    return "Comments1";
                case 11:
                    return "Comments2";
                case 12:
                    return "Features";
                case 13:
                    return "Color";
                case 14:
                    return "ValueNew";
                case 15:
                    return "ValueNow";
                case 16:
                    return "StoredAt";
                case 17:
                    return "QuantityIssued";
                case 18:
                    return "QuantityNow";
                case 19:
                    return "ReplacementQuantity";
                case 20:
                    return "CreatedDate";
                case 21:
                    return "CreatedTime";
                case 22:
                    return "CreatedID";
                case 23:
                    return "ModifiedDate";
                case 24:
                    return "ModifiedTime";
                case 25:
                    return "ModifiedID";
                case 26:
                    return "ExpireDate";
                case 27:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns the field number for the field name passed to it
        /// </summary>
        /// <param name ="fieldName">either a string of a field name within this class object</param>
        /// <returns>number of the field via the field name</returns>
        public Int16 tFieldByName(System.String fieldName)
        {
            // The match is exact and case-sensitive. An unknown name or null returns -1, and the
            // number-based methods then give an empty value, length 0 and start 0, and ignore a
            // set.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Seq":
                    return 1;
                case "IssueDate":
                    return 2;
                case "InspectDate":
                    return 3;
                case "ReturnDate":
                    return 4;
                case "InventoryDate":
                    return 5;
                case "EquipCode":
                    return 6;
                case "SerialNum":
                    return 7;
                case "Manufacturer":
                    return 8;
                case "Model":
                    return 9;
                case "Comments1":
                    return 10;
                case "Comments2":
                    return 11;
                case "Features":
                    return 12;
                case "Color":
                    return 13;
                case "ValueNew":
                    return 14;
                case "ValueNow":
                    return 15;
                case "StoredAt":
                    return 16;
                case "QuantityIssued":
                    return 17;
                case "QuantityNow":
                    return 18;
                case "ReplacementQuantity":
                    return 19;
                case "CreatedDate":
                    return 20;
                case "CreatedTime":
                    return 21;
                case "CreatedID":
                    return 22;
                case "ModifiedDate":
                    return 23;
                case "ModifiedTime":
                    return 24;
                case "ModifiedID":
                    return 25;
                case "ExpireDate":
                    return 26;
                case "Filler":
                    return 27;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the field position for the field number passed to it
        /// </summary>
        /// <param name ="fieldNumber">either an index of the passed in field name</param>
        /// <returns>the field starting position</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Positions are 0-based and cumulative, each being the previous start plus the
            // previous length. For example, SerialNum starts at 43 + 3 = 46 and Manufacturer at 46
            // + 60 = 106. Out-of-range numbers return 0, the same as ID, so a bad number cannot be
            // told apart here.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 11;
                case 3:
                    return 19;
                case 4:
                    return 27;
                case 5:
                    return 35;
                case 6:
                    return 43;
                case 7:
                    return 46;
                case 8:
                    return 106;
                case 9:
                    return 166;
                case 10:
                    return 226;
                case 11:
                    return 286;
                case 12:
                    return 346;
                case 13:
                    return 406;
                case 14:
                    return 421;
                case 15:
                    return 429;
                case 16:
                    return 437;
                case 17:
                    return 438;
                case 18:
                    return 446;
                case 19:
                    return 454;
                case 20:
                    return 462;
                case 21:
                    return 470;
                case 22:
                    return 474;
                case 23:
                    return 481;
                case 24:
                    return 489;
                case 25:
                    return 493;
                case 26:
                    return 500;
                case 27:
                    return 508;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the field length for the field number passed to it
        /// </summary>
        /// <param name ="fieldNumber">either an index of the passed in field name</param>
        /// <returns>the field length</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These lengths must match the caps in the property setters and sum to tFixedRecLen.
            // Parsing depends on them alone. Out-of-range numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 8;
                case 4:
                    return 8;
                case 5:
                    return 8;
                case 6:
                    return 3;
                case 7:
                    return 60;
                case 8:
                    return 60;
                case 9:
                    return 60;
                case 10:
                    return 60;
                case 11:
                    return 60;
                case 12:
                    return 60;
                case 13:
                    return 15;
                case 14:
                    return 8;
                case 15:
                    return 8;
                case 16:
                    return 1;
                case 17:
                    return 8;
                case 18:
                    return 8;
                case 19:
                    return 8;
                case 20:
                    return 8;
                case 21:
                    return 4;
                case 22:
                    return 7;
                case 23:
                    return 8;
                case 24:
                    return 4;
                case 25:
                    return 7;
                case 26:
                    return 8;
                case 27:
                    return 42;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the field value for the field number passed to it
        /// </summary>
        /// <param name ="fieldNumber">either an index of the passed in field name</param>
        /// <returns>Value of the field via the field number</returns>
        public System.String tGetFieldValue(Int16 fieldNumber)
        {
            // This returns the stored value, trimmed or padded according to AutoTrimFields at the
            // time the value was set.
            switch (fieldNumber)
            {
                case 0:
                    return ID;
                case 1:
                    return Seq;
                case 2:
                    return IssueDate;
                case 3:
                    return InspectDate;
                case 4:
                    return ReturnDate;
                case 5:
                    return InventoryDate;
                case 6:
                    return EquipCode;
                case 7:
                    return SerialNum;
                case 8:
                    return Manufacturer;
                case 9:
                    return Model;
                case 10:
                    return Comments1;
                case 11:
                    return Comments2;
                case 12:
                    return Features;
                case 13:
                    return Color;
                case 14:
                    return ValueNew;
                case 15:
                    return ValueNow;
                case 16:
                    return StoredAt;
                case 17:
                    return QuantityIssued;
                case 18:
                    return QuantityNow;
                case 19:
                    return ReplacementQuantity;
                case 20:
                    return CreatedDate;
                case 21:
                    return CreatedTime;
                case 22:
                    return CreatedID;
                case 23:
                    return ModifiedDate;
                case 24:
                    return ModifiedTime;
                case 25:
                    return ModifiedID;
                case 26:
                    return ExpireDate;
                case 27:
                    return Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns sets a value to to the field number passed to it.  Some fields do 
        /// not have an accessor (set), therefore will not return a value
        /// </summary>
        /// <param name ="fieldNumber">either an index of the passed in field name</param>
        /// <param name ="fieldValue">The value of the field to be changed</param>
        public void tSetFieldValue(Int16 fieldNumber, System.String fieldValue)
        {
            // Values go through the property setters, so they are cut, trimmed or padded exactly
            // as a direct assignment would be. Numbers outside 0 to 27 change nothing and raise no
            // error.
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;
                case 1:
                    Seq = fieldValue;
                    break;
                case 2:
                    IssueDate = fieldValue;
                    break;
                case 3:
                    InspectDate = fieldValue;
                    break;
                case 4:
                    ReturnDate = fieldValue;
                    break;
                case 5:
                    InventoryDate = fieldValue;
                    break;
                case 6:
                    EquipCode = fieldValue;
                    break;
                case 7:
                    SerialNum = fieldValue;
                    break;
                case 8:
                    Manufacturer = fieldValue;
                    break;
                case 9:
                    Model = fieldValue;
                    break;
                case 10:
                    Comments1 = fieldValue;
                    break;
                case 11:
                    Comments2 = fieldValue;
                    break;
                case 12:
                    Features = fieldValue;
                    break;
                case 13:
                    Color = fieldValue;
                    break;
                case 14:
                    ValueNew = fieldValue;
                    break;
                case 15:
                    ValueNow = fieldValue;
                    break;
                case 16:
                    StoredAt = fieldValue;
                    break;
                case 17:
                    QuantityIssued = fieldValue;
                    break;
                case 18:
                    QuantityNow = fieldValue;
                    break;
                case 19:
                    ReplacementQuantity = fieldValue;
                    break;
                case 20:
                    CreatedDate = fieldValue;
                    break;
                case 21:
                    CreatedTime = fieldValue;
                    break;
                case 22:
                    CreatedID = fieldValue;
                    break;
                case 23:
                    ModifiedDate = fieldValue;
                    break;
                case 24:
                    ModifiedTime = fieldValue;
                    break;
                case 25:
                    ModifiedID = fieldValue;
                    break;
                case 26:
                    ExpireDate = fieldValue;
                    break;
                case 27:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties all the properties of the object and sets each to zero or blank
        /// </summary>
        public void tClearRec()
        {
            // An empty string passed through each setter leaves every field as spaces of its full
            // length when AutoTrimFields is off (ID becomes 7 spaces). When it is on, every field
            // becomes an empty string.
            for (Int16 b = 0; b <= (this.tFieldCount - 1); b++)
            {
                this.tSetFieldValue(b, System.String.Empty);
            }
        }

        /// <summary>
        /// Assumes passed in object is the same as the object we are in right now.  
        /// </summary>
        /// <param name ="sourceRecObj">The object to take example of's, records are copied into current processing object</param>
        public void tClone(System.Object sourceRecObj)
        {
            //pass in a default zero value for retrieval of the property 
            //attempt to locate like instance...
            //  We are anticipating that many of the records which will call
            //    this operation, have duplicate fieldnames.
            //  If we encounter an exception we know that the fieldnames are not
            //    the same, but there still could be identical fields.
            try
            {
                //Just pass on to the rec buffer value for this instance.
                if ((sourceRecObj != null))
                {
                    // Only the simple type name is compared, so a class with the same name in
                    // another namespace passes this check. GetValue with this type's property then
                    // throws on that object, and the catch clears this record. The copy travels
                    // through the fixed-width string, so the source values are re-cut, trimmed or
                    // padded according to this object's AutoTrimFields.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        //throw exception for no get property - cuz we need
                        //  to select the value again.
                        this.tRecBuffer = ((System.String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, new System.Object[0]));
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source, a different name or any failure leaves every field in the
                    // same state tClearRec would.
                    this.tRecBuffer = String.Empty;
                }
            }
            catch (System.Exception)
            {
                //next get field value be careful with sets
                this.tRecBuffer = String.Empty;
            }
    
        }
   
        /// <summary>
        /// Auto-pad or trim fields according to their maximum length.
        /// </summary>
        /// <param name ="fieldValue">The field to Auto-pad or trim</param>
        /// <param name ="fieldLength">field length</param>
        private System.String GetAutoTrimmedField(System.String fieldValue, Int16 fieldLength)
        {
            // This is only reached with values no longer than fieldLength, so padding never needs
            // to cut. Trim removes whitespace at both ends, not just trailing, so leading blanks
            // are lost when trimming is on. Example: "AB" for a 4-character field becomes "AB  "
            // with trimming off.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// =================================================================================
        /// The following group of methods will allow us to world with fixed length
        /// strings.  Using AddToRecord we may add a field, or specified portion
        /// of a field, at a time.  Like wise to get a field rather than using
        /// standard mid$, and making sure we skip the proper number of bytes
        /// we simple call GetField() and each time it is called it will start
        /// from the position where it left off last time it was called.  Naturally,
        /// the coder is responsible for making sure he calls it in the proper
        /// order.
        /// =================================================================================
        /// Prepare to build a record
        /// </summary>
        private void PrepAddToRecord()
        {
            // This has to run before each build, because AddToRecord only appends. Without it, a
            // second read of tRecBuffer would return two records joined together.
            this._recordToBuild = System.String.Empty;
        }

        /// <summary>
        /// Add a field to the record currently being built
        /// </summary>
        /// <param name ="field">records the object to be added with its respective recordlength</param>
        /// <param name ="fieldLength">field length</param>
        private void AddToRecord(System.String field, Int16 fieldLength)
        {
            //If calling routine supplied a length we use the value provided
            if ((fieldLength > 0))
            {
                // A positive length pads but never cuts a longer value. A length of zero or less
                // appends the value as it is.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Prepare to get the fields of a record that we will parse
        /// </summary>
        /// <param name ="entireRecord">The field of a record that we will parse</param>
        private void PrepGetField(System.String entireRecord)
        {
            //Copy to local string for parsing by calling routine
            this._recordToSplit = entireRecord;
            //prepare to start at beginning of passed in string
            this._nextStartField = 1;
        }

        /// <summary>
        /// Get the next field from the record being parsed. The first time this is called
        /// it will begin by getting the first field, and will continue to start where the
        /// last call left off.  The calling routine377 simply needs to call this in the same
        /// order that they were added to the record using AddToRecord().
        /// </summary>
        /// <param name ="fieldLength">field length</param>
        /// <returns>the new field of a record that we will parse</returns>
        private System.String GetField(Int16 fieldLength)
        {
            System.String localGetField = String.Empty;
            try
            {
                // A cursor of -1 means the record is used up or a read failed. Every later call
                // then returns an empty string without touching the record.
                if ((this._nextStartField > 0))
                {
                    //if calling routine supplied a field length then we use it.
                    //  else we assume that the field is the last one and get the 
                    //  remainder of the string.
                    if ((fieldLength > 0))
                    {
                        // The cursor is 1-based, hence the minus one. If the record ends before
                        // this field does, Substring throws. The catch then turns that into an
                        // empty value for this field and for every field after it. For example, a
                        // 100-character record fills ID through EquipCode (ending at 46), while
                        // SerialNum and everything later come back empty, not partial.
                        localGetField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // For example, after Filler the cursor is 509 + 42 = 551, which is past a
                        // 550-character record, so it becomes -1 and later calls return empty.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            //we are done , all field have been completed.
                            this._nextStartField = (-1);
                        }
                    }
                    else
                    {
                        // Used for a length of zero or less; it takes whatever remains and marks
                        // the record as used up.
                        localGetField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = (-1);
                    }
                }
            }
            catch
            {
                //just to make sure we don't return erroniously in the future
                this._nextStartField = (-1);
                return String.Empty;
            }
            return localGetField;
        }

        /// <summary>
        /// we now can pass an entire string to GetRecord and it will adjust the length according to the shortest padded length.  If something
        ///  still remains on the record, then it adds that remaining portion to the record with no slack values added.
        /// </summary>
        /// <param name ="smallestLength">minimum length of record size</param>
        /// <returns>gets the actual record</returns>
        private System.String GetRecord(Int16 smallestLength)
        {
            System.String localGetRecord = String.Empty;

            // A shorter build is padded with spaces to smallestLength; for example, 540 characters
            // gains 10 spaces. A longer build is returned whole and never truncated. The Substring
            // after PadRight keeps exactly smallestLength characters.
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    localGetRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    localGetRecord = this._recordToBuild;
                }
            }
            else
            {
                localGetRecord = this._recordToBuild;
            }

            return localGetRecord;
        }

    }
}
