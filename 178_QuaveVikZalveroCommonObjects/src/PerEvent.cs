using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    
    /// <summary>
    ///  A class object representing an event for a particular employee
    /// </summary>
    /// <since> 7.6 </since>
    /// <seealso cref="ES.Record"/>
    [Serializable()]
    public class PerEvent : System.IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Keeps track of whether or not the Dispose method has been called
        /// </summary>
        private Boolean _disposed;

        /// <summary>
        /// This is the parse and build state shared by the tRecBuffer getter and setter on this
        /// instance. The cursor is 1-based in use and -1 once exhausted or after a failed read.
        /// </summary>
        private String _recordToSplit;
        private Int16 _nextStartField;
        private String _recordToBuild;
    
        /// <summary>
        /// 118 is the sum of the 14 field lengths, and it equals the last start plus the last
        /// length, 102 + 16. A width change must also move the later start positions and the
        /// matching setter cap.
        /// </summary>
        private Int16 _fixedRecordLength = 118;
        /// <summary>
        /// This must equal the case count in the field-number switches; the record loops run from 0
        /// to this count minus one.
        /// </summary>
        private int _fieldCount = 14;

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
                // property under the new setting. Turning the flag on strips whitespace from held
                // values; turning it off pads them back to width.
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
                this.PrepAddToRecord();

                // Each value is padded to its field length. The setters cap each value at that
                // length, so the pieces are exactly field-wide and total 118. With trimming on,
                // this padding restores the fixed columns.
                for (Int16 b = 0; b <= (this.tFieldCount - 1); b++)
                {
                    if ((this.tFieldName(b) != "VarPortion"))
                    {
                        //first get the field with the proper padded length, then add ignore the field length
                        this.AddToRecord((this.tGetFieldValue(b)).PadRight(this.tFieldLength(b)), (-1));
                    }
                    else if ((this.tFieldName(b) == "VarPortion"))
                    {
                        //VarPortion field only uses the actual length of the field.
                        this.AddToRecord((this.tGetFieldValue(b)), (-1));
                    }
                }
    
                //Return the record previously built
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Fields are read in number order, each taking tFieldLength characters from where
                // the last stopped. tFieldStartPosition is not used. A null or empty value leaves
                // every field empty, and characters after position 118 are ignored.
                this.PrepGetField(value);
                for (Int16 b = 0; b <= (this.tFieldCount - 1); b++)
                {
                    if ((this.tFieldName(b) != "VarPortion"))
                    {
                        //simply get next field 
                        this.tSetFieldValue(b, this.GetField(this.tFieldLength(b)));
                    }
                    else if ((this.tFieldName(b) == "VarPortion"))
                    {
                        this.tSetFieldValue(b, this.GetField((-1)));
                    }
                }
            }
        }

        #region Field declarations
        /// <summary>
        /// Fields start as empty strings; the tRecBuffer getter still pads them out to 118
        /// characters.
        /// </summary>
        private String _iD = String.Empty;
        private String _category = String.Empty;
        private String _seq = String.Empty;
        private String _eventDate = String.Empty;
        private String _eventType = String.Empty;
        private String _renewalDate = String.Empty;
        private String _licenseNum = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _filler = String.Empty;

        #endregion

        /// <summary>Property that identifies the 'Employee'event </summary>      
        public String ID
        {
            get
            {
                return _iD;
            }
            set
            {
                // A longer value is cut to its first 7 characters with no trim. A value of 7 or
                // fewer is trimmed at both ends with AutoTrimFields on, or padded to 7 with it
                // off. A null value throws on Length. The other setters follow the same rule with
                // their own lengths.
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

        /// <summary>Property that identifies the category of the event class </summary>      
        public String Category
        {
            get
            {
                return _category;
            }
            set
            {
                // Category is a single character at position 7. With trimming on, a lone space is
                // stored as an empty string.
                if ((value.Length > 1))
                {
                    this._category = value.Substring(0, 1);
                }
                else
                {
                    this._category = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>Property that identifies the record type flag </summary>      
        public String Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                // Seq here is 3 characters at position 8, one shorter than the equipment record's
                // Seq.
                if ((value.Length > 3))
                {
                    this._seq = value.Substring(0, 3);
                }
                else
                {
                    this._seq = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>Property that identifies the event date </summary>      
        public String EventDate
        {
            get
            {
                return _eventDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._eventDate = value.Substring(0, 8);
                }
                else
                {
                    this._eventDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies the event type </summary>      
        public String EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._eventType = value.Substring(0, 7);
                }
                else
                {
                    this._eventType = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>Property that identifies the renewal date </summary>      
        public String RenewalDate
        {
            get
            {
                return _renewalDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._renewalDate = value.Substring(0, 8);
                }
                else
                {
                    this._renewalDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>Property that identifies the license number </summary>      
        public String LicenseNum
        {
            get
            {
                return _licenseNum;
            }
            set
            {
                // LicenseNum is the widest data field, 30 characters from position 34 to 63.
                if ((value.Length > 30))
                {
                    this._licenseNum = value.Substring(0, 30);
                }
                else
                {
                    this._licenseNum = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>Property that identifies the date created </summary>      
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

        /// <summary>Property that identifies the create time </summary>      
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
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>Property that identifies who created this record </summary>      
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

        /// <summary>Property that identifies the date modfied </summary>      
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

        /// <summary>Property that identifies the modified time </summary>      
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

        /// <summary>Property that identifies who modified this record</summary>      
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

        /// <summary>Property that identifies the filler</summary>      
        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler takes 16 characters at position 102 and closes the record at 118.
                if ((value.Length > 16))
                {
                    this._filler = value.Substring(0, 16);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 16);
                }
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PerEvent()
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
            // The case order is the order in which fields occupy the record. Numbers outside 0 to
            // 13 return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "Category";
                case 2:
                    return "Seq";
                case 3:
                    return "EventDate";
                case 4:
                    return "EventType";
                case 5:
                    return "RenewalDate";
                case 6:
                    return "LicenseNum";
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
            // The match is exact and case-sensitive. An unknown name or null gives -1, which the
            // number-based methods treat as out of range.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Category":
                    return 1;
                case "Seq":
                    return 2;
                case "EventDate":
                    return 3;
                case "EventType":
                    return 4;
                case "RenewalDate":
                    return 5;
                case "LicenseNum":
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
                case "Filler":
                    return 13;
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
            // Positions are 0-based and cumulative. For example, EventDate starts at 8 + 3 = 11
            // and LicenseNum at 26 + 8 = 34. Out-of-range numbers return 0, the same as ID.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 8;
                case 3:
                    return 11;
                case 4:
                    return 19;
                case 5:
                    return 26;
                case 6:
                    return 34;
                case 7:
                    return 64;
                case 8:
                    return 72;
                case 9:
                    return 76;
                case 10:
                    return 83;
                case 11:
                    return 91;
                case 12:
                    return 95;
                case 13:
                    return 102;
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
            // These lengths must match the setter caps and sum to 118. Out-of-range numbers return
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 1;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 30;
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
                    return 16;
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
            switch (fieldNumber)
            {
                case 0:
                    return ID;
                case 1:
                    return Category;
                case 2:
                    return Seq;
                case 3:
                    return EventDate;
                case 4:
                    return EventType;
                case 5:
                    return RenewalDate;
                case 6:
                    return LicenseNum;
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
            // Values pass through the property setters, so they are cut, trimmed or padded as a
            // direct assignment would be. Numbers outside 0 to 13 are ignored.
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;
                case 1:
                    Category = fieldValue;
                    break;
                case 2:
                    Seq = fieldValue;
                    break;
                case 3:
                    EventDate = fieldValue;
                    break;
                case 4:
                    EventType = fieldValue;
                    break;
                case 5:
                    RenewalDate = fieldValue;
                    break;
                case 6:
                    LicenseNum = fieldValue;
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
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties all the properties of the object and sets each to zero or blank
        /// </summary>
        public void tClearRec()
        {
            // With trimming off, each field becomes spaces of its full width (LicenseNum becomes
            // 30 spaces). With trimming on, each becomes an empty string.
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
                    // Only the simple type name is compared. A same-named class from another
                    // namespace makes GetValue throw, and the catch clears this record. The copy
                    // goes through the fixed-width string, so values are re-shaped by this
                    // object's AutoTrimFields.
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
                    // A null source, a different name or any failure leaves every field as
                    // tClearRec would.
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
            // Only values no longer than fieldLength arrive here, so padding never cuts. Trim
            // drops leading whitespace as well as trailing.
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
            // This has to run before each build, because AddToRecord only appends; without it,
            // repeated reads would concatenate records.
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
                // A positive length pads but never cuts. A length of zero or less appends the
                // value unchanged.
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
                // A cursor of -1 means the record is used up or a read failed, and every later
                // call returns an empty string.
                if ((this._nextStartField > 0))
                {
                    //if calling routine supplied a field length then we use it.
                    //  else we assume that the field is the last one and get the 
                    //  remainder of the string.
                    if ((fieldLength > 0))
                    {
                        // The cursor is 1-based, hence the minus one. If the record ends before
                        // this field does, Substring throws, and the catch makes this field and
                        // all later ones empty. For example, a 40-character record fills ID
                        // through RenewalDate, while LicenseNum (34 to 63) and everything after
                        // come back empty.
                        localGetField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // For example, after Filler the cursor is 103 + 16 = 119, which is past a
                        // 118-character record, so it becomes -1.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            //we are done , all field have been completed.
                            this._nextStartField = (-1);
                        }
                    }
                    else
                    {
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

            // A shorter build is padded with spaces to smallestLength; for example, 110 characters
            // gains 8 spaces. A longer build is returned whole.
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
