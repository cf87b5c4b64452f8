using System;
using System.Reflection;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{				
    [Serializable()]
    public class MSGTableSyncEMSReplyString : IDisposable, IZalveroCommonObject
    {

        #region " Fields with Default Values "

        //WARNING:  Do not change the names etc of these private fields.  They are internal only and changes
        //to them can cause regeneration of this code file to fail. 
        
        //These are some standard fields (ignored by the code generation routine) that can be used throughout
        //your code

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
                
        
        /// <summary>
        /// 9 is the fixed part only: 8 for the file name plus 1 for the flag. The variable portion
        /// follows it and is not counted here.
        /// </summary>
        private short _fixedRecordLength = 9;
        private int _fieldCount = 3;

        private string _trEFileName = string.Empty;
        private string _trEUpdateFinished = string.Empty;
        private string _varPortion = string.Empty;


        #endregion

        #region " Constructors " 

        public MSGTableSyncEMSReplyString()
        {
            _disposed = false;
            _autoTrimFields = false;
        }


        #endregion //Constructors

        #region " IDisposable Members "

        /// <summary>
        /// This is called to clean up this object.
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This is the worker that runs when cleaning up the object
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks></remarks>
        private void Dispose(bool disposing)
        {
            // No resources are held, so disposing only sets the flag.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

    #endregion
            
        #region " CAD Interface Implementation "

        /// Returns the external name of the field.  The external name is the one used by client code.
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //TrEFileName
                    return "trEFileName";
                case 1: //TrEUpdateFinished
                    return "trEUpdateFinished";
                case 2: //VarPortion
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// Returns the fieldNumber of the requested field.  Field names are case sensitive.
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "trEFileName": //The actual internal name of the field
                    return 0;
                case "trEUpdateFinished": //The actual internal name of the field
                    return 1;
                case "VarPortion": //The actual internal name of the field
                    return 2;
                default:
                    // Unknown names give -1, which every other lookup treats as "no field".
                    return -1;
            }

        }

        /// Returns the beginning position of the specified field.  This value is 
        /// relative to the start of the record.  Thus the first position in the 
        /// record is position 0 and so on.  If the record has been built with padded
        /// strings then the positions will be on the correct column boundaries.  
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //TrEFileName
                    return 0;
                case 1: //TrEUpdateFinished
                    return 8;
                case 2: //VarPortion
                    return 9;
                default:
                    // An unknown field number also gives 0, the same start as field 0. Check the
                    // number before relying on this value.
                    return 0;
            }
        }

        /// Returns the defined length of the specified field.
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //TrEFileName
                    return 8;
                case 1: //TrEUpdateFinished
                    return 1;
                case 2: //VarPortion
                    // Together the three widths add up to 8 + 1 + 16375 = 16384.
                    return 16375;
                default:
                    return 0;

            }
        }

        /// Returns the value of the field as a string.  The field is specified using
        /// the first parameter
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //TrEFileName
                    return this.trEFileName;
                case 1: //TrEUpdateFinished
                    return this.trEUpdateFinished;
                case 2: //VarPortion
                    return this.VarPortion;
                default:
                    return string.Empty;

            }
        }

        /// Sets the value of the field.  The field value is pass in a string.  This string is then 
        /// converted to the correct value for the internal property
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: //TrEFileName
                    this.trEFileName = fieldValue;
                    break;
                case 1: //TrEUpdateFinished
                    this.trEUpdateFinished = fieldValue;
                    break;
                case 2: //VarPortion
                    this.VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// Sets all field to zero or an empty string
        public void tClearRec()
        {
            //Loops through the fieldCount sets the appropriate field value
            for (short index = 0; index <= tFieldCount; index++)
            {
                // The loop runs one index past the last field. That extra index falls to the
                // default case and changes nothing.
                this.tSetFieldValue(index, "");
            }
        }

        /// Clones itself from a passed object.  If the passed object is the wrong type or junk an
        /// empty record is set behind the scenes.
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    //They must be of the same object type.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
            catch (Exception)
            {
                // Any failure during the copy leaves an empty record. Parsing the empty string
                // makes every field empty, or blank-padded when trimming is off.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region " Public Properties "

        /// <summary>
        /// The total number of record fields
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// The total fixed length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Turn this on (true) to have field that are of type string to be auto trimmed on assignment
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
                // This reassignment is a round trip through the record string. The getter pads
                // every fixed field and the setter stores them again, so values already held take
                // on the new trim mode. The flag must be set first. For example, with trimming
                // turned on, "AB      " comes back as "AB".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Provides access to the entire record as a string.  
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string returnVal = string.Empty;

                this.PrepAddToRecord();

                //Add the fields
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // The variable portion is found by its external name. Renaming it in
                    // tFieldName would make it padded and parsed as a fixed field.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The value is padded here, so -1 tells AddToRecord not to pad again. For
                        // example, "ABC", "Y" and "xyz" build "ABC     Yxyz", 12 characters long.
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1); //Passing in -1 for initially set field to -1
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord((tGetFieldValue(i)), -1); // Passing in -1 for last string field
                    }
                }

                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);

                // Fields must be read in index order, because each GetField call moves the shared
                // cursor forward.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }


        #endregion //Public Properties

        #region " Public variables / Public Property Definitions "

        #region " TrEFileName (internal) "

        public string trEFileName
        {
            get
            {
                return _trEFileName;
            }

            set
            {
                // Longer values are cut to 8 characters without trimming. Only values of 8
                // characters or fewer go through the trim-or-pad rule.
                if (value.Length > 8)
                {
                    _trEFileName = value.Substring(0, 8);
                }
                else
                {
                    _trEFileName = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        #endregion

        #region " TrEUpdateFinished (internal) "

        public string trEUpdateFinished
        {
            get
            {
                return _trEUpdateFinished;
            }

            set
            {
                if (value.Length > 1)
                {
                    _trEUpdateFinished = value.Substring(0, 1);
                }
                else
                {
                    _trEUpdateFinished = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        #endregion

        #region " VarPortion (internal) "

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }

            set
            {
                _varPortion = value;
            }
        }

        #endregion


        #endregion //Public variable Definitions

        #region " Private Methods "

        /// <summary>
        /// This function decides whether a field should be right padded or trimmed depending on whether autoTrimFields is set to True or False.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trimming on, a short value is stored trimmed. With it off, the value is padded
            // to its full width, so a round trip through tRecBuffer gives back the same value.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }



        #region " Splitting / Buidling Record String Methods "
        /// <summary>
        /// Add padded fields to the the output string
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A length of zero or less adds the text exactly as given.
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
        /// The build buffer and the split cursor are instance state shared by every build and
        /// parse, so calls on one instance must not overlap.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so it is converted to a 0-based index in GetField. A value of
            // -1 or less means nothing more can be read.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnVal = string.Empty;

            // Find the field
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If the record is too short for this field, Substring throws. The catch
                        // below then returns empty and marks the cursor as done, so every later
                        // field is read as empty too.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // The cursor is 1-based. Running past the end marks it done with -1. A
                        // record of exactly 9 characters therefore leaves VarPortion empty instead
                        // of throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else  // Fetch from current position through remainder of string
                    {
                        // This takes the rest of the record, however long it is. No 16375 limit is
                        // applied, either here or in the VarPortion setter.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnVal;
        }

        private string GetRecord(short smallestLength)
        {
            var returnVal = string.Empty;

            // Pad the return string if necessary
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); // padright doesn't cut off the leftovers
                }
                else
                {
                    returnVal = _recordToBuild;
                }
            }
            else
            {
                returnVal = _recordToBuild;
            }
            return returnVal;
        }

        #endregion

        #endregion
    }
}
