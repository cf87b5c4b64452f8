/*
 * Stores eight one-character flags and converts them to and from an eight-character string, one
 * character per flag in a fixed order. Index-based members give each field's name, width, offset
 * and value, so tRecBuffer can walk the fields in a loop. Its getter pads each value to its width
 * and concatenates them. Its setter cuts the incoming string left to right with a 1-based cursor
 * and hands each piece to the matching property setter. Every property setter caps a value at one
 * character and then pads or trims it according to AutoTrimFields, and tClearRec, tClone and
 * AutoTrimFields all work through these same setters or the buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-length record holding the Y/N state flags of the call information bar.
    /// </summary>
    [Serializable()]
    public class CallIBarStateString
        : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose(bool); the record holds only strings, so disposing releases nothing
        /// else.
        /// </summary>
        private bool _disposed = false;
        #region members

        /// <summary>
        /// Width of the whole record: eight fields of one character each. GetRecord pads a shorter
        /// built string up to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 8;
        /// <summary>
        /// Upper bound for the index loops, which run 0 through 7. It has to equal the number of
        /// cases in the field switches, or the loops would skip fields or visit indexes that fall
        /// to the defaults.
        /// </summary>
        private int _fieldCount = 8;

        /// <summary>
        /// Backing stores in record order. They start empty. After a setter runs, each holds
        /// exactly one character when trimming is off and at most one when it is on.
        /// </summary>
        private string _sOPYN = string.Empty;
        private string _actionPlanYN = string.Empty;
        private string _prevCallsYN = string.Empty;
        private string _hazardsYN = string.Empty;
        private string _siteInfoYN = string.Empty;
        private string _directionsYN = string.Empty;
        private string _crossStreetsYN = string.Empty;
        private string _hydrantsYN = string.Empty;

        #endregion members

        #region constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CallIBarStateString()
        {

        }

        #endregion constructor

        #region IDisposable

        /// <summary>
        /// Dispose method for the IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) sets the flag; SuppressFinalize then tells the runtime not to queue
            // this instance for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method for the IDisposable interface.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion IDisposable

        
        #region record members

        /// <summary>
        /// Gets the name of the field at the specified location within the record.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Index-to-name map; tRecBuffer calls it for each index to choose the VarPortion
            // branch. An index outside 0 to 7 gives an empty string. The order here must match
            // tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
            switch (fieldNumber)
            {
                case 0:
                    { return "SOPYN"; }
                case 1:
                    { return "ActionPlanYN"; }
                case 2:
                    { return "PrevCallsYN"; }
                case 3:
                    { return "HazardsYN"; }
                case 4:
                    { return "SiteInfoYN"; }
                case 5:
                    { return "DirectionsYN"; }
                case 6:
                    { return "CrossStreetsYN"; }
                case 7:
                    { return "HydrantsYN"; }

                default:
                    { return string.Empty; }
            }


        }

        /// <summary>
        /// Gets the order number for a field within the record based upon the name of the field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. The match is exact and case-sensitive, so "sopyn" or any
            // unknown name returns -1; the other index methods treat -1 as out of range and fall
            // to their defaults.
            switch (fieldName)
            {
                case "SOPYN":
                    { return 0; }
                case "ActionPlanYN":
                    { return 1; }
                case "PrevCallsYN":
                    { return 2; }
                case "HazardsYN":
                    { return 3; }
                case "SiteInfoYN":
                    { return 4; }
                case "DirectionsYN":
                    { return 5; }
                case "CrossStreetsYN":
                    { return 6; }
                case "HydrantsYN":
                    { return 7; }

                default:
                    { return -1; }
            }

        }

        /// <summary>
        /// Gets the field start position within the record.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based character offset of each field; with every width equal to 1, the offset
            // equals the index. An unknown index returns 0, the same as field 0, so the result
            // alone cannot signal a bad index. tRecBuffer does not read these offsets, so they
            // must be kept equal to the running sum of tFieldLength.
            switch (fieldNumber)
            {
                case 0:
                    { return 0; }
                case 1:
                    { return 1; }
                case 2:
                    { return 2; }
                case 3:
                    { return 3; }
                case 4:
                    { return 4; }
                case 5:
                    { return 5; }
                case 6:
                    { return 6; }
                case 7:
                    { return 7; }

                default:
                    { return 0; }
            }

        }

        /// <summary>
        /// Gets the length of a field within the recrods.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Width used both to pad when building the record and to cut when parsing it; eight
            // widths of 1 add up to tFixedRecLen. An unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    { return 1; }
                case 1:
                    { return 1; }
                case 2:
                    { return 1; }
                case 3:
                    { return 1; }
                case 4:
                    { return 1; }
                case 5:
                    { return 1; }
                case 6:
                    { return 1; }
                case 7:
                    { return 1; }

                default:
                    { return 0; }
            }

        }

        /// <summary>
        /// Gets the value of a field with the record based on the field position in the record.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value as its setter left it, padded or trimmed; an unknown index
            // gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    { return this.SOPYN; }
                case 1:
                    { return this.ActionPlanYN; }
                case 2:
                    { return this.PrevCallsYN; }
                case 3:
                    { return this.HazardsYN; }
                case 4:
                    { return this.SiteInfoYN; }
                case 5:
                    { return this.DirectionsYN; }
                case 6:
                    { return this.CrossStreetsYN; }
                case 7:
                    { return this.HydrantsYN; }

                default:
                    { return string.Empty; }
            }

        }

        /// <summary>
        /// Sets the specified fields value, based on its position.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Assigns through the property setters so capping and padding or trimming apply. An
            // index outside 0 to 7 matches no case and nothing changes. A null fieldValue throws a
            // NullReferenceException when the setter reads its Length.
            switch (fieldNumber)
            {
                case 0:
                    { this.SOPYN = fieldValue; break; }
                case 1:
                    { this.ActionPlanYN = fieldValue; break; }
                case 2:
                    { this.PrevCallsYN = fieldValue; break; }
                case 3:
                    { this.HazardsYN = fieldValue; break; }
                case 4:
                    { this.SiteInfoYN = fieldValue; break; }
                case 5:
                    { this.DirectionsYN = fieldValue; break; }
                case 6:
                    { this.CrossStreetsYN = fieldValue; break; }
                case 7:
                    { this.HydrantsYN = fieldValue; break; }
            }
        }

        /// <summary>
        /// Populates all the fields with empty values.
        /// </summary>
        public void tClearRec()
        {
            // Each field receives an empty string, stored as one space when AutoTrimFields is off
            // and as an empty string when it is on; tRecBuffer then reads back as eight spaces
            // either way.
            for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the specified source recoord object.
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copies by reading the source's tRecBuffer and parsing it with this instance's
                // setter, so the copied values follow this instance's AutoTrimFields setting, not
                // the source's.
                if (sourceRecObj != null)
                {
                    // Only Type.Name is compared, which leaves out the namespace; the property is
                    // looked up on this type and then read from the source by reflection.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes the first GetField fail, so every field is set to
                        // empty, the same result as tClearRec.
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
                // Any exception from the reflection read or the parse also clears the record
                // instead of leaving earlier values in place.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion record members



        #region properties

        /// <summary>
        /// Off by default, so stored values are padded to their full width.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value;
                // Self-assignment is a round trip: the getter pads every field to its width, and
                // the setter re-splits the string and re-assigns each field, so the new rule is
                // applied to values already stored. The flag must be stored first. Example: a
                // blank flag stored as " " becomes "" when trimming is switched on, and goes back
                // to " " when it is switched off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Resets the build buffer before appending, so repeated reads do not accumulate.
                // With all eight flags set to Y the result is YYYYYYYY; a flag trimmed to "" is
                // padded back to one space here.
                this.PrepAddToRecord();
                for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // No field in this record is named VarPortion, so each value takes this padded
                    // branch; a VarPortion field would instead be appended at its own length.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);	
                    }
                }

                // Passing the fixed length pads a shorter result to eight characters; a longer one
                // would be returned whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parsing resets the 1-based cursor, then each field takes the next tFieldLength
                // characters in index order. Example: "YN" gives SOPYN = Y and ActionPlanYN = N.
                // The cursor then passes the end, so the other six fields get an empty string,
                // which their setters pad or keep empty. A null value fails in the first GetField
                // and clears every field.
                this.PrepGetField(value);
                for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field would take everything left after the cursor.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #region field level members


        /// <summary>
        /// SOPYN
        /// </summary>
        public string SOPYN
        {
            get
            {
                return this._sOPYN;
            }
            set
            {
                // A value longer than one character keeps only its first character and skips
                // trimming, so " Y" is stored as a single space even when trimming is on.
                if (value.Length > 1)
                {
                    this._sOPYN = value.Substring(0, 1);
                }
                else
                {
                    // Empty or one-character values go through GetAutoTrimmedField: with trimming
                    // on, " " becomes "", and with it off, "" becomes " ".
                    this._sOPYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// ActionPlanYN
        /// Action Plan YN
        /// </summary>
        public string ActionPlanYN
        {
            get
            {
                return this._actionPlanYN;
            }
            set
            {
                // Same rule as SOPYN: cap at one character, then pad or trim.
                if (value.Length > 1)
                {
                    this._actionPlanYN = value.Substring(0, 1);
                }
                else
                {
                    this._actionPlanYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// PrevCallsYN
        /// Previous Calls YN
        /// </summary>
        public string PrevCallsYN
        {
            get
            {
                return this._prevCallsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._prevCallsYN = value.Substring(0, 1);
                }
                else
                {
                    this._prevCallsYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// HazardsYN
        /// Hazards YN
        /// </summary>
        public string HazardsYN
        {
            get
            {
                return this._hazardsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._hazardsYN = value.Substring(0, 1);
                }
                else
                {
                    this._hazardsYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// SiteInfoYN
        /// Site Information YN
        /// </summary>
        public string SiteInfoYN
        {
            get
            {
                return this._siteInfoYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._siteInfoYN = value.Substring(0, 1);
                }
                else
                {
                    this._siteInfoYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// DirectionsYN
        /// Directions YN
        /// </summary>
        public string DirectionsYN
        {
            get
            {
                return this._directionsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._directionsYN = value.Substring(0, 1);
                }
                else
                {
                    this._directionsYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// CrossStreetsYN
        /// Cross Streets YN
        /// </summary>
        public string CrossStreetsYN
        {
            get
            {
                return this._crossStreetsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._crossStreetsYN = value.Substring(0, 1);
                }
                else
                {
                    this._crossStreetsYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// HydrantsYN
        /// Hydrants YN
        /// </summary>
        public string HydrantsYN
        {
            get
            {
                return this._hydrantsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    // Last field of the record; the same one-character cap as the other flags.
                    this._hydrantsYN = value.Substring(0, 1);
                }
                else
                {
                    this._hydrantsYN = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        #endregion field level members

        #endregion properties


        #region support functions
        /// <summary>
        /// Gets the auto trimmed field.
        /// </summary>
        /// <param name="fieldValue">The field value.</param>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // Callers pass values no longer than fieldLength. Trim removes leading and trailing
            // whitespace and can leave the value shorter than its width; PadRight only appends
            // spaces up to fieldLength and never cuts.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }






        /// <summary>
        /// Scratch buffer for the tRecBuffer getter, cleared by PrepAddToRecord before each build.
        /// It is instance state, so two concurrent reads of tRecBuffer on one instance could mix
        /// their output.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Preps to add data to record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive length pads here; tRecBuffer passes -1 and has already padded, so the
            // value is appended unchanged.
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
        /// Parsing state for the tRecBuffer setter: the string being cut and a 1-based cursor. A
        /// cursor of -1 means the end was passed or a cut failed, and every later GetField returns
        /// an empty string.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;

        /// <summary>
        /// Preps to split the record.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based; GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the next field in the sequence.
        /// </summary>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetField(Int16 fieldLength)
        {

            string card = string.Empty;

            try
            {
                // An exhausted cursor leaves card empty for every remaining field.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the record is
                        // null; the catch then returns empty for this field and, by setting -1,
                        // for all later ones.
                        card = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Past the end: mark the cursor exhausted so later fields return empty
                        // rather than throwing. Example: with "YNY", the cursor is 4 after the
                        // third flag, which is greater than the length of 3.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the string and ends the
                        // parse.
                        card = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return card;
        }

        /// <summary>
        /// Gets the final record, optionally trimmed or padded to the specified length.
        /// </summary>
        /// <param name="smallestLength">The smallest length.</param>
        /// <returns></returns>
        private string GetRecord(Int16 smallestLength)
        {
            string recordOut = string.Empty;

            // Only pads, never truncates. A record shorter than smallestLength is padded to
            // exactly that length; one as long or longer, or a non-positive smallestLength, comes
            // back unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordOut = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordOut = _recordToBuild;
                }
            }
            else
            {
                recordOut = _recordToBuild;
            }
            return recordOut;
        }



        #endregion support functions
    }
}
