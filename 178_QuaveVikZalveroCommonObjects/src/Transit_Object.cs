using QuaveVik.Zalvero.Common.Enumerations;
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// File interface structure (ex NSATRANR.CBL)
    /// </summary>
    [Serializable()]
    public class Transit : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Fixed record length of the _Transit file
        /// </summary>
        private short _fixedRecordLength = 260;
        /// <summary>
        /// Field count of the Transit file
        /// </summary>
        private int _fieldCount = 14;

        /// <summary>
        /// Field 1 of the _Transit file
        /// IncidentNum is 20 characters long
        /// </summary>
        private string _incidentNum = string.Empty;

        /// <summary>
        /// Field 2 of the _Transit file
        /// ExposureNum is 2 characters long
        /// </summary>
        private string _exposureNum = string.Empty;

        /// <summary>
        /// Field 3 of the _Transit file
        /// TransportType is 2 characters long
        /// </summary>
        private string _transportType = string.Empty;

        /// <summary>
        /// Field 4 of the _Transit file
        /// TransportTypeD is 30 characters long
        /// </summary>
        private string _transportTypeD = string.Empty;

        /// <summary>
        /// Field 5 of the _Transit file
        /// VehYear is 4 characters long
        /// </summary>
        private string _vehYear = string.Empty;

        /// <summary>
        /// Field 6 of the _Transit file
        /// Make is 15 characters long
        /// </summary>
        private string _make = string.Empty;

        /// <summary>
        /// Field 7 of the _Transit file
        /// Model is 15 characters long
        /// </summary>
        private string _model = string.Empty;

        /// <summary>
        /// Field 8 of the _Transit file
        /// RegState is 2 characters long
        /// </summary>
        private string _regState = string.Empty;

        /// <summary>
        /// Field 9 of the _Transit file
        /// Reg is 9 characters long
        /// </summary>
        private string _reg = string.Empty;

        /// <summary>
        /// Field 10 of the _Transit file
        /// LicenseState is 2 characters long
        /// </summary>
        private string _licenseState = string.Empty;

        /// <summary>
        /// Field 11 of the _Transit file
        /// License is 25 characters long
        /// </summary>
        private string _license = string.Empty;

        /// <summary>
        /// Field 12 of the _Transit file
        /// VIN is 25 characters long
        /// </summary>
        private string _vIN = string.Empty;

        /// <summary>
        /// Field 13 of the _Transit file
        /// ICCorDOT is 9 characters long
        /// </summary>
        private string _iCCorDOT = string.Empty;

        /// <summary>
        /// Field 14 of the _Transit file
        /// Filler is 100 characters long
        /// </summary>
        private string _filler = string.Empty;

        /// <summary>
        /// Sets if fields will automatically be trimmed
        /// before assignment (set), or padded to its defined length (get).
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Shows if the object has already been disposed
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Record being split into its fields
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based start of the next field to split off;
        /// -1 when the record is exhausted
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Record being built from its fields
        /// </summary>
        private string _recordToBuild;

        #region Transit Object Stuff

        /// <summary>
        /// Default constructor
        /// </summary>
        public Transit()
        {
        }

        /// <summary>
        /// Set or return if fields will automatically be trimmed
        /// before assignment (set), or padded to its defined length (get);
        /// default is false
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The flag is set first, then every field is sent through the record buffer so
                // stored values take the new mode. The getter pads each field, and the setter
                // stores it again trimmed or padded. Swapping these lines would store them under
                // the old mode.
                tRecBuffer = tRecBuffer;
            }
        }


        /// <summary>
        /// Returns the field count of the _Transit file definition
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the fixed record length of the _Transit file definition
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Return the fields of the _Transit file definition
        /// as a fixed-and-variable length record buffer
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // tFieldCount, 14, must equal the case count of tFieldName and tFieldLength;
                // indexes run 0 to 13.
                for (short lcv = 0; lcv <= this.tFieldCount - 1; lcv++)
                {

                    if (this.tFieldName(lcv) != "VarPortion")
                    {
    				    // Padding keeps trimmed fields at full width. The setters cap each field
    				    // at its width, so each field adds exactly tFieldLength characters.
    				    AddToRecord(tGetFieldValue(lcv).PadRight(this.tFieldLength(lcv)), -1);
                    }

                    else if (this.tFieldName(lcv) == "VarPortion")
                    {
    				    AddToRecord(tGetFieldValue(lcv), -1);
                    }
                }

                // The widths 20+2+2+30+4+15+15+2+9+2+25+25+9+100 sum to 260, equal to
                // tFixedRecLen, so the record is already 260 long. It is never shortened.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // A null or empty value clears every field. The first Substring throws, the rest
                // come back empty, and each setter pads or trims the empty string. Characters past
                // column 259 are ignored.
                PrepGetField(value);
                for (short lcv = 0; lcv <= this.tFieldCount - 1; lcv++)
                {

                    if (this.tFieldName(lcv) != "VarPortion")
                    {
    				    // Fields are split in index order by length, each starting where the last
    				    // ended; tFieldStartPosition is not read. A short record also loses the
    				    // field it ends inside. A 100-character record keeps fields 0 to 8
    				    // (columns 0 to 98) and clears LicenseState onward, because LicenseState
    				    // needs columns 99 to 100.
    				    tSetFieldValue(lcv, GetField(this.tFieldLength(lcv)));
                    }

                    else if (this.tFieldName(lcv) == "VarPortion")
                    {
    				    tSetFieldValue(lcv, GetField(-1));
                    }
                }
            }
        }


        /// <summary>
        /// Set or return the IncidentNum
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string IncidentNum
        {
            get { return _incidentNum; }
            set
            {
                // The value must not be null, because its Length is read first. A value over 20
                // characters is cut and skips GetAutoTrimmedField, keeping its spaces even when
                // AutoTrimFields is set: "ABCDEFGHIJKLMNOPQR    " becomes "ABCDEFGHIJKLMNOPQR  ".
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }


        /// <summary>
        /// Set or return the ExposureNum
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string ExposureNum
        {
            get { return _exposureNum; }
            set
            {
                // Width 2, columns 20 to 21.
                if (value.Length > 2)
                {
                    _exposureNum = value.Substring(0, 2);
                }
                else
                {
                    _exposureNum = GetAutoTrimmedField(value, 2);
                }
            }
        }


        /// <summary>
        /// Set or return the TransportType
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string TransportType
        {
            get { return _transportType; }
            set
            {
                // Width 2, columns 22 to 23.
                if (value.Length > 2)
                {
                    _transportType = value.Substring(0, 2);
                }
                else
                {
                    _transportType = GetAutoTrimmedField(value, 2);
                }
            }
        }


        /// <summary>
        /// Set or return the TransportTypeD
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string TransportTypeD
        {
            get { return _transportTypeD; }
            set
            {
                // Width 30, columns 24 to 53.
                if (value.Length > 30)
                {
                    _transportTypeD = value.Substring(0, 30);
                }
                else
                {
                    _transportTypeD = GetAutoTrimmedField(value, 30);
                }
            }
        }


        /// <summary>
        /// Set or return the VehYear
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string VehYear
        {
            get { return _vehYear; }
            set
            {
                // Width 4, columns 54 to 57.
                if (value.Length > 4)
                {
                    _vehYear = value.Substring(0, 4);
                }
                else
                {
                    _vehYear = GetAutoTrimmedField(value, 4);
                }
            }
        }


        /// <summary>
        /// Set or return the Make
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Make
        {
            get { return _make; }
            set
            {
                // Width 15, columns 58 to 72.
                if (value.Length > 15)
                {
                    _make = value.Substring(0, 15);
                }
                else
                {
                    _make = GetAutoTrimmedField(value, 15);
                }
            }
        }


        /// <summary>
        /// Set or return the Model
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Model
        {
            get { return _model; }
            set
            {
                // Width 15, columns 73 to 87.
                if (value.Length > 15)
                {
                    _model = value.Substring(0, 15);
                }
                else
                {
                    _model = GetAutoTrimmedField(value, 15);
                }
            }
        }


        /// <summary>
        /// Set or return the RegState
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string RegState
        {
            get { return _regState; }
            set
            {
                // Width 2, columns 88 to 89.
                if (value.Length > 2)
                {
                    _regState = value.Substring(0, 2);
                }
                else
                {
                    _regState = GetAutoTrimmedField(value, 2);
                }
            }
        }


        /// <summary>
        /// Set or return the Reg
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Reg
        {
            get { return _reg; }
            set
            {
                // Width 9, columns 90 to 98.
                if (value.Length > 9)
                {
                    _reg = value.Substring(0, 9);
                }
                else
                {
                    _reg = GetAutoTrimmedField(value, 9);
                }
            }
        }


        /// <summary>
        /// Set or return the LicenseState
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string LicenseState
        {
            get { return _licenseState; }
            set
            {
                // Width 2, columns 99 to 100.
                if (value.Length > 2)
                {
                    _licenseState = value.Substring(0, 2);
                }
                else
                {
                    _licenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }


        /// <summary>
        /// Set or return the License
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string License
        {
            get { return _license; }
            set
            {
                // Width 25, columns 101 to 125.
                if (value.Length > 25)
                {
                    _license = value.Substring(0, 25);
                }
                else
                {
                    _license = GetAutoTrimmedField(value, 25);
                }
            }
        }


        /// <summary>
        /// Set or return the VIN
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string VIN
        {
            get { return _vIN; }
            set
            {
                // Width 25, columns 126 to 150.
                if (value.Length > 25)
                {
                    _vIN = value.Substring(0, 25);
                }
                else
                {
                    _vIN = GetAutoTrimmedField(value, 25);
                }
            }
        }


        /// <summary>
        /// Set or return the ICCorDOT
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string ICCorDOT
        {
            get { return _iCCorDOT; }
            set
            {
                // Width 9, columns 151 to 159.
                if (value.Length > 9)
                {
                    _iCCorDOT = value.Substring(0, 9);
                }
                else
                {
                    _iCCorDOT = GetAutoTrimmedField(value, 9);
                }
            }
        }


        /// <summary>
        /// Set or return the Filler
        /// field value of the Transit file definition.
        /// If AutoTrimFields = false, the value will be
        /// automatically padded to the defined length
        /// when is is returned with the Get accessor.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Width 100, columns 160 to 259, ending the 260-character record.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }



        /// <summary>
        /// Performs necessary functions to loosely de-allocate storage
        /// </summary>
        public void Dispose()
        {
            // Call the overload function that does the real work
            Dispose(true);

            // Don't call finalizer during background garbage collect
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs the cleanup necessary using the incoming
        /// value to determine if called from Dispose() or
        /// the finalizer
        /// </summary>
        /// <param name="disposing">
        /// True: called from Dispose()
        /// False: called from the finalizer
        /// </param>
        private void Dispose(bool disposing)
        {
            // Only process the first call
            if (!_disposed)
            {
                // Show that we've already been disposed
                _disposed = true;
            }
        }

        #endregion

        #region Transit Custom Routines

        // Methods implementing the TransitLib copybook
        /// <summary>
        /// Returns the Transit field name based on
        /// the field number
        /// </summary>
        /// <param name="fieldNumber">
        /// Field number location within the file
        /// definition
        /// </param>
        /// <returns>
        /// Field number as a String value if successful;
        /// else empty String
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
            // Returns the Transit field name based on
            // the field number
            switch (fieldNumber)
            {
                // Index order is record order; tRecBuffer reads names by index.
                case 0: return "IncidentNum";
                case 1: return "ExposureNum";
                case 2: return "TransportType";
                case 3: return "TransportTypeD";
                case 4: return "VehYear";
                case 5: return "Make";
                case 6: return "Model";
                case 7: return "RegState";
                case 8: return "Reg";
                case 9: return "LicenseState";
                case 10: return "License";
                case 11: return "VIN";
                case 12: return "ICCorDOT";
                case 13: return "Filler";
            }

            return string.Empty;
        }


        /// <summary>
        /// Returns the Transit field number based on
        /// the field name
        /// </summary>
        /// <param name="fieldName">
        /// Field name location within the file
        /// definition
        /// </param>
        /// <returns>
        /// Field number as a Short value if successful;
        /// else -1
        /// </returns>
        public short tFieldByName(string fieldName)
        {
            // Returns the Transit field number based on
            // the field name
            switch (fieldName)
            {
                // The match is case-sensitive. An unknown, null or differently cased name returns
                // -1.
                case "IncidentNum": return 0;
                case "ExposureNum": return 1;
                case "TransportType": return 2;
                case "TransportTypeD": return 3;
                case "VehYear": return 4;
                case "Make": return 5;
                case "Model": return 6;
                case "RegState": return 7;
                case "Reg": return 8;
                case "LicenseState": return 9;
                case "License": return 10;
                case "VIN": return 11;
                case "ICCorDOT": return 12;
                case "Filler": return 13;
            }

            return -1;
        }


        /// <summary>
        /// Returns the STARTING position of a specified field number; the
        /// starting position will be within the fixed length portion
        /// of the file layout.
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to get the starting position for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <returns>
        /// The STARTING column location of a the specified
        /// field within the file layout.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Returns the STARTING position of a field in the record
            switch (fieldNumber)
            {
                // Positions are zero-based: each start is the previous start plus its width, as in
                // ExposureNum 20 = 0 + 20 and Filler 160 = 151 + 9, ending at 260. tRecBuffer does
                // not read these, so they must be kept in step with tFieldLength by hand.
                case 0: return 0;
                case 1: return 20;
                case 2: return 22;
                case 3: return 24;
                case 4: return 54;
                case 5: return 58;
                case 6: return 73;
                case 7: return 88;
                case 8: return 90;
                case 9: return 99;
                case 10: return 101;
                case 11: return 126;
                case 12: return 151;
                case 13: return 160;
            }

            // An unknown number gives 0, the same as the IncidentNum start.
            return 0;
        }


        /// <summary>
        /// Returns the field length of a specified field number
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to get the length for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <returns>
        /// The length of a the specified field within the file layout.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // Returns the field length of a field number
            switch (fieldNumber)
            {
                // These widths must match the setter cut lengths and sum to 260.
                case 0: return 20;
                case 1: return 2;
                case 2: return 2;
                case 3: return 30;
                case 4: return 4;
                case 5: return 15;
                case 6: return 15;
                case 7: return 2;
                case 8: return 9;
                case 9: return 2;
                case 10: return 25;
                case 11: return 25;
                case 12: return 9;
                case 13: return 100;
            }

            return 0;
        }


        /// <summary>
        /// Returns the field value of a specified field number
        /// as a String
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to get the value for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <returns>
        /// The String value of a the specified field within the file layout.
        /// </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the field value of a field number
            // as a String
            switch (fieldNumber)
            {
                // Values come back padded unless AutoTrimFields is set. An unknown number gives
                // string.Empty.
                case (short)TransitFields.IncidentNum: return this.IncidentNum;
                case (short)TransitFields.ExposureNum: return this.ExposureNum;
                case (short)TransitFields.TransportType: return this.TransportType;
                case (short)TransitFields.TransportTypeD: return this.TransportTypeD;
                case (short)TransitFields.VehYear: return this.VehYear;
                case (short)TransitFields.Make: return this.Make;
                case (short)TransitFields.Model: return this.Model;
                case (short)TransitFields.RegState: return this.RegState;
                case (short)TransitFields.Reg: return this.Reg;
                case (short)TransitFields.LicenseState: return this.LicenseState;
                case (short)TransitFields.License: return this.License;
                case (short)TransitFields.VIN: return this.VIN;
                case (short)TransitFields.ICCDOT: return this.ICCorDOT;
                case (short)TransitFields.Filler: return this.Filler;
            }

            return string.Empty;
        }


        /// <summary>
        /// Sets the value of a specified field number
        /// in the form of a Sting value
        /// </summary>
        /// <param name="fieldNumber">
        /// The field to set the value for.
        /// This should just be the enumeration of the field
        /// starting from 0 to the number of fields defined.
        /// </param>
        /// <param name="fieldValue">
        /// The Sting value to set for the specified field
        /// within the file layout.
        /// </param>
        /// <returns>
        /// Nothing
        /// </returns>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Sets the value of a field number in the form of a
            // Sting value
            switch (fieldNumber)
            {
                // tRecBuffer passes indexes 0 to 13 here alongside tFieldLength, so each
                // TransitFields value must equal the index tFieldName gives that field. An unknown
                // number is ignored.
                case (short)TransitFields.IncidentNum: this.IncidentNum = fieldValue; break;
                case (short)TransitFields.ExposureNum: this.ExposureNum = fieldValue; break;
                case (short)TransitFields.TransportType: this.TransportType = fieldValue; break;
                case (short)TransitFields.TransportTypeD: this.TransportTypeD = fieldValue; break;
                case (short)TransitFields.VehYear: this.VehYear = fieldValue; break;
                case (short)TransitFields.Make: this.Make = fieldValue; break;
                case (short)TransitFields.Model: this.Model = fieldValue; break;
                case (short)TransitFields.RegState: this.RegState = fieldValue; break;
                case (short)TransitFields.Reg: this.Reg = fieldValue; break;
                case (short)TransitFields.LicenseState: this.LicenseState = fieldValue; break;
                case (short)TransitFields.License: this.License = fieldValue; break;
                case (short)TransitFields.VIN: this.VIN = fieldValue; break;
                case (short)TransitFields.ICCDOT: this.ICCorDOT = fieldValue; break;
                case (short)TransitFields.Filler: this.Filler = fieldValue; break;
            }
        }


        /// <summary>
        /// Sets the fields of the Transit object to string.Empty
        /// values
        /// </summary>
        /// <returns>
        /// Nothing
        /// </returns>
        public void tClearRec()
        {
            // Sets the fields of the Transit object to string.Empty
            // values
            for (short lcv = 0; lcv <= this.tFieldCount - 1; lcv++)
            {
                // The setter pads the empty value unless AutoTrimFields is set, so a cleared
                // record reads back as 260 spaces.
                this.tSetFieldValue(lcv, string.Empty);
            }
        }


        /// <summary>
        /// Copies the record buffer of another object of the same
        /// type into this object; the fields are cleared when the
        /// source is missing, of another type or cannot be read
        /// </summary>
        /// <param name="sourceRecObj">
        /// The object to copy the fields from
        /// </param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only the simple type name is compared. A same-named type from another namespace
                // passes, but GetValue then throws because the source is not an instance of this
                // type, and the catch clears the fields.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // The copy goes through the record text, so values are stored again under this
                    // object's AutoTrimFields, not the source's.
                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // An empty record makes each field spaces of its width, or empty when
                    // AutoTrimFields is set.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure in the lookup or the read leaves this object cleared.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Returns the field value trimmed when AutoTrimFields is set;
        /// else padded to the field length
        /// </summary>
        /// <param name="fieldValue">The value to prepare</param>
        /// <param name="fieldLength">The defined length of the field</param>
        /// <returns>The prepared field value</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim drops leading spaces too. " 7" in a 2-character field is stored as "7" and
                // written back as "7 ".
                return fieldValue.Trim();
            }

            // PadRight never shortens. The setters cut longer values first, so the result is
            // exactly fieldLength long.
            return fieldValue.PadRight(fieldLength);
        }


        /// <summary>
        /// Starts building a new record
        /// </summary>
        private void PrepAddToRecord()
        {
            // This must run before the first AddToRecord, which appends to what the last build
            // left.
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// Appends a field to the record being built
        /// </summary>
        /// <param name="field">The field value to append</param>
        /// <param name="fieldLength">
        /// Length to pad the field to; zero or less appends it as is
        /// </param>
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
        /// Starts splitting a record into its fields
        /// </summary>
        /// <param name="entireRecord">The record to split</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Position 1 is column 0; GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }


        /// <summary>
        /// Returns the next field of the record being split
        /// </summary>
        /// <param name="fieldLength">
        /// Length of the field; zero or less returns the rest of the record
        /// </param>
        /// <returns>
        /// The field value; empty String when the record is exhausted
        /// or too short
        /// </returns>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the record ends inside this field. The catch marks
                        // the record used up, so all later fields come back empty.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A record ending exactly at a field end is marked used up. A 20-character
                        // record has a next start of 21 after IncidentNum, and 21 > 20.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }


        /// <summary>
        /// Returns the record built so far, padded to at least
        /// the given length
        /// </summary>
        /// <param name="smallestLength">The smallest length of the record</param>
        /// <returns>The built record</returns>
        private string GetRecord(short smallestLength)
        {
            string record = _recordToBuild;

            // A longer record is returned unchanged.
            if (smallestLength > 0 && _recordToBuild.Length < smallestLength)
            {
                record = _recordToBuild.PadRight(smallestLength);
            }

            return record;
        }

        #endregion
    }
}
