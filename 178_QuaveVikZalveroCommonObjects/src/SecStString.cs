/*
 * Represents a fixed-width 300-character record of 22 text fields, 21 one-character flags followed
 * by a 279-character filler, and converts between the flat string and the individual field values.
 * Each field lives in a private string behind a property whose setter cuts or normalizes the value
 * to the field width. Index-based members map field numbers 0 to 21 onto those properties.
 * tRecBuffer uses them to build the string by padding each value in field order, and to parse it
 * by slicing the same widths in the same order. AutoTrimFields chooses whether short values are
 * stored padded to width or trimmed.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the class is serializable, runtime serialization of an instance includes every
    /// private field, the parse and build scratch strings declared near the end among them, not
    /// only the field values.
    /// </summary>
    [System.Serializable()]
    public class SecStString : System.IDisposable, IZalveroCommonObject
    {
        
        //Private Member Declarations.
        private System.Boolean _disposed;

        /// <summary>
        /// The record width equals the sum of the widths in tFieldLength (21 × 1 + 279 = 300), and
        /// the tRecBuffer getter pads its output up to this length.
        /// </summary>
        private System.Int16 _fixedRecordLength = 300;
        /// <summary>
        /// tClearRec and tRecBuffer loop over this many fields, so it must match the cases numbered
        /// 0 to 21 in every index-based switch.
        /// </summary>
        private System.Int32 _fieldCount = 22;

        /// <summary>
        /// Backing values start empty rather than null, so tRecBuffer can pad them before any
        /// setter has run. Once a setter runs, each holds at most its field width: 1 for every flag
        /// and 279 for _filler.
        /// </summary>
        private System.String _warrantCompl = string.Empty;
        private System.String _arrestCompl = string.Empty;
        private System.String _oUIStateForms = string.Empty;
        private System.String _citationAudit = string.Empty;
        private System.String _citationTrack = string.Empty;
        private System.String _operatingAfterSusp = string.Empty;
        private System.String _juvenileLockUp = string.Empty;
        private System.String _submitArrestToCourt = string.Empty;
        private System.String _exportRIAcc = string.Empty;
        private System.String _submitToDA = string.Empty;
        private System.String _viewCaseTransmittal = string.Empty;
        private System.String _changeAutoTransmittal = string.Empty;
        private System.String _submitCitationToCourt = string.Empty;
        private System.String _supportingDepositionForms = string.Empty;
        private System.String _printPistolPermits = string.Empty;
        private System.String _exportJuvArrest = string.Empty;
        private System.String _exportCitation = string.Empty;
        private System.String _viewAPILog = string.Empty;
        private System.String _purgeAPILog = string.Empty;
        private System.String _stateDataShareSettings = string.Empty;
        private System.String _initiateDataShareSubmission = string.Empty;
        private System.String _filler = string.Empty;


        //Public Method Declarations.
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The disposing argument is not read. The guard only means repeated calls set the flag
            // once, and nothing else is released.
            if (!(this._disposed))
            {
                this._disposed = true;
            }
        }


        //IZalveroCommonObject Public Methods and Properties.
        public System.String tFieldName(System.Int16 fieldNumber)
        {
            // Maps a zero-based field number to the name of its property. Numbers outside 0 to 21
            // return an empty string instead of throwing.
            switch (fieldNumber)
            {
                case 0: return "WarrantCompl";
                case 1: return "ArrestCompl";
                case 2: return "OUIStateForms";
                case 3: return "CitationAudit";
                case 4: return "CitationTrack";
                case 5: return "OperatingAfterSusp";
                case 6: return "JuvenileLockUp";
                case 7: return "SubmitArrestToCourt";
                case 8: return "ExportRIAcc";
                case 9: return "SubmitToDA";
                case 10: return "ViewCaseTransmittal";
                case 11: return "ChangeAutoTransmittal";
                case 12: return "SubmitCitationToCourt";
                case 13: return "SupportingDepositionForms";
                case 14: return "PrintPistolPermits";
                case 15: return "ExportJuvArrest";
                case 16: return "ExportCitation";
                case 17: return "ViewAPILog";
                case 18: return "PurgeAPILog";
                case 19: return "StateDataShareSettings";
                case 20: return "InitiateDataShareSubmission";
                case 21: return "Filler";
                
                default: return System.String.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name
        /// returns -1, which the other index-based members treat as out of range: empty name, zero
        /// start, zero length, empty value and a set that does nothing.
        /// </summary>
        public System.Int16 tFieldByName(System.String fieldName)
        {
            switch (fieldName)
            {
                case "WarrantCompl": return 0;
                case "ArrestCompl": return 1;
                case "OUIStateForms": return 2;
                case "CitationAudit": return 3;
                case "CitationTrack": return 4;
                case "OperatingAfterSusp": return 5;
                case "JuvenileLockUp": return 6;
                case "SubmitArrestToCourt": return 7;
                case "ExportRIAcc": return 8;
                case "SubmitToDA": return 9;
                case "ViewCaseTransmittal": return 10;
                case "ChangeAutoTransmittal": return 11;
                case "SubmitCitationToCourt": return 12;
                case "SupportingDepositionForms": return 13;
                case "PrintPistolPermits": return 14;
                case "ExportJuvArrest": return 15;
                case "ExportCitation": return 16;
                case "ViewAPILog": return 17;
                case "PurgeAPILog": return 18;
                case "StateDataShareSettings": return 19;
                case "InitiateDataShareSubmission": return 20;
                case "Filler": return 21;
                
                default: return -1;
            }
        }
        
        /// <summary>
        /// Zero-based offset of each field in tRecBuffer. Every flag is one character wide, so
        /// field N starts at N, and the filler starts at 21 and runs through offset 299. Unknown
        /// numbers return 0, the same as field 0, so this result alone cannot reveal a bad index.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                case 3: return 3;
                case 4: return 4;
                case 5: return 5;
                case 6: return 6;
                case 7: return 7;
                case 8: return 8;
                case 9: return 9;
                case 10: return 10;
                case 11: return 11;
                case 12: return 12;
                case 13: return 13;
                case 14: return 14;
                case 15: return 15;
                case 16: return 16;
                case 17: return 17;
                case 18: return 18;
                case 19: return 19;
                case 20: return 20;
                case 21: return 21;
                
                default: return 0;
            }
        }
        
        /// <summary>
        /// Widths are 1 for each of the 21 flags and 279 for the filler, adding up to tFixedRecLen.
        /// tRecBuffer uses these widths in field order both to pad on output and to slice on input.
        /// Changing one therefore means changing the limit in the matching property setter and
        /// _fixedRecordLength as well. Unknown numbers give 0.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {  
            switch (fieldNumber)
            {
                case 0: return 1;
                case 1: return 1;
                case 2: return 1;
                case 3: return 1;
                case 4: return 1;
                case 5: return 1;
                case 6: return 1;
                case 7: return 1;
                case 8: return 1;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 1;
                case 13: return 1;
                case 14: return 1;
                case 15: return 1;
                case 16: return 1;
                case 17: return 1;
                case 18: return 1;
                case 19: return 1;
                case 20: return 1;
                case 21: return 279;
                
                default: return 0;
            }
        }
        
        /// <summary>
        /// Reads through the property, so the result is whatever the setter stored: padded to width
        /// when AutoTrimFields is false, trimmed when it is true.
        /// </summary>
        public System.String tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.WarrantCompl;
                case 1: return this.ArrestCompl;
                case 2: return this.OUIStateForms;
                case 3: return this.CitationAudit;
                case 4: return this.CitationTrack;
                case 5: return this.OperatingAfterSusp;
                case 6: return this.JuvenileLockUp;
                case 7: return this.SubmitArrestToCourt;
                case 8: return this.ExportRIAcc;
                case 9: return this.SubmitToDA;
                case 10: return this.ViewCaseTransmittal;
                case 11: return this.ChangeAutoTransmittal;
                case 12: return this.SubmitCitationToCourt;
                case 13: return this.SupportingDepositionForms;
                case 14: return this.PrintPistolPermits;
                case 15: return this.ExportJuvArrest;
                case 16: return this.ExportCitation;
                case 17: return this.ViewAPILog;
                case 18: return this.PurgeAPILog;
                case 19: return this.StateDataShareSettings;
                case 20: return this.InitiateDataShareSubmission;
                case 21: return this.Filler;
                
                default: return System.String.Empty;
            }
        }
        
        /// <summary>
        /// Writes through the property setter, so the truncation and trimming rules apply. An
        /// unknown number is silently ignored, and a null value throws at the setter's Length
        /// check.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.WarrantCompl = fieldValue; break;
                case 1: this.ArrestCompl = fieldValue; break;
                case 2: this.OUIStateForms = fieldValue; break;
                case 3: this.CitationAudit = fieldValue; break;
                case 4: this.CitationTrack = fieldValue; break;
                case 5: this.OperatingAfterSusp = fieldValue; break;
                case 6: this.JuvenileLockUp = fieldValue; break;
                case 7: this.SubmitArrestToCourt = fieldValue; break;
                case 8: this.ExportRIAcc = fieldValue; break;
                case 9: this.SubmitToDA = fieldValue; break;
                case 10: this.ViewCaseTransmittal = fieldValue; break;
                case 11: this.ChangeAutoTransmittal = fieldValue; break;
                case 12: this.SubmitCitationToCourt = fieldValue; break;
                case 13: this.SupportingDepositionForms = fieldValue; break;
                case 14: this.PrintPistolPermits = fieldValue; break;
                case 15: this.ExportJuvArrest = fieldValue; break;
                case 16: this.ExportCitation = fieldValue; break;
                case 17: this.ViewAPILog = fieldValue; break;
                case 18: this.PurgeAPILog = fieldValue; break;
                case 19: this.StateDataShareSettings = fieldValue; break;
                case 20: this.InitiateDataShareSubmission = fieldValue; break;
                case 21: this.Filler = fieldValue; break;
            }
        }
        
        public void tClearRec()
        {
            // Empties every field through its setter. With AutoTrimFields false, each flag then
            // holds one space and the filler 279 spaces; with it true, each holds an empty string.
            for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, System.String.Empty);
            }
        }
        
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copies by round-tripping the flat record: the source's tRecBuffer is read
                // through reflection and assigned here, which re-parses it under this instance's
                // AutoTrimFields mode. Only the simple type name is compared, not the namespace.
                if (sourceRecObj != null && (sourceRecObj.GetType().Name == this.GetType().Name))
                {
                    this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                }
                else
                {
                    // A null or differently named source blanks this record by parsing an empty
                    // string, instead of leaving the previous values in place.
                    this.tRecBuffer = System.String.Empty;
                }
            }
            catch
            {
                // Any exception raised while reading the source also blanks the record.
                this.tRecBuffer = System.String.Empty;
            }
        }
        
        public System.Int32 tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// The tRecBuffer getter uses this as the minimum length of its output.
        /// </summary>
        public System.Int16 tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }
        
        public System.Boolean AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // Assigning tRecBuffer to itself re-normalizes every field under the new mode: the
            // getter serializes the current values padded to width, and the setter re-parses them.
            // Example: with the flag on, a filler of "AB" is stored as "AB". Turning the flag off
            // rebuilds the record with that filler padded to 279 characters, and re-parsing stores
            // "AB" plus 277 spaces. Turning it back on trims the filler to "AB" again.
            set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public System.String tRecBuffer
        {
            get
            {
                //Local Member Declarations.
                System.String entireRecord = System.String.Empty;

                // Reset the shared build buffer; AddToRecord appends to it, so without this the
                // output would carry text left over from the previous read.
                this.PrepAddToRecord();
                for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its field width before it is appended, so
                        // trimmed values (AutoTrimFields on) still land at their fixed offsets.
                        // The -1 tells AddToRecord to append the piece as it is.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1); 
                    }
                }
                
                // Pads the built string up to 300 characters if it is shorter. A longer string is
                // returned unchanged, not cut.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to the start of the incoming string. Fields are then
                // consumed strictly in field-number order, each taking tFieldLength characters.
                this.PrepGetField(value);
                for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Short input is tolerated: once the string runs out, GetField yields
                        // empty strings and the remaining fields are stored blank. Example: a
                        // 10-character string fills fields 0 to 9, and fields 10 to 21 become one
                        // space each (279 for the filler) when AutoTrimFields is false. Characters
                        // past offset 299 are ignored.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1)); 
                    }
                }
            }
        }
        
        public System.String WarrantCompl
        {
            get
            {
                return this._warrantCompl;
            }
            set
            {
                // A value longer than one character is cut to its first character and kept as is,
                // even with AutoTrimFields on. So "YES" stores "Y", and "  X" stores a single
                // space. Shorter values go through GetAutoTrimmedField. A null value throws at
                // value.Length.
                if (value.Length > 1)
                {
                    this._warrantCompl = value.Substring(0, 1);
                }
                else
                {
                    this._warrantCompl = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Field 1, at offset 1 of tRecBuffer; it follows the same one-character rule as
        /// WarrantCompl.
        /// </summary>
        public System.String ArrestCompl
        {
            get
            {
                return this._arrestCompl;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._arrestCompl = value.Substring(0, 1);
                }
                else
                {
                    this._arrestCompl = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String OUIStateForms
        {
            get
            {
                return this._oUIStateForms;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._oUIStateForms = value.Substring(0, 1);
                }
                else
                {
                    this._oUIStateForms = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String CitationAudit
        {
            get
            {
                return this._citationAudit;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._citationAudit = value.Substring(0, 1);
                }
                else
                {
                    this._citationAudit = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String CitationTrack
        {
            get
            {
                return this._citationTrack;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._citationTrack = value.Substring(0, 1);
                }
                else
                {
                    this._citationTrack = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Field 5, at offset 5 of the record; an empty value becomes one space unless
        /// AutoTrimFields is on.
        /// </summary>
        public System.String OperatingAfterSusp
        {
            get
            {
                return this._operatingAfterSusp;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._operatingAfterSusp = value.Substring(0, 1);
                }
                else
                {
                    this._operatingAfterSusp = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String JuvenileLockUp
        {
            get
            {
                return this._juvenileLockUp;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._juvenileLockUp = value.Substring(0, 1);
                }
                else
                {
                    this._juvenileLockUp = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String SubmitArrestToCourt
        {
            get
            {
                return this._submitArrestToCourt;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._submitArrestToCourt = value.Substring(0, 1);
                }
                else
                {
                    this._submitArrestToCourt = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String ExportRIAcc
        {
            get
            {
                return this._exportRIAcc;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._exportRIAcc = value.Substring(0, 1);
                }
                else
                {
                    this._exportRIAcc = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Field 9, at offset 9; a value such as "NO" is cut to "N".
        /// </summary>
        public System.String SubmitToDA
        {
            get
            {
                return this._submitToDA;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._submitToDA = value.Substring(0, 1);
                }
                else
                {
                    this._submitToDA = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String ViewCaseTransmittal
        {
            get
            {
                return this._viewCaseTransmittal;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._viewCaseTransmittal = value.Substring(0, 1);
                }
                else
                {
                    this._viewCaseTransmittal = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String ChangeAutoTransmittal
        {
            get
            {
                return this._changeAutoTransmittal;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._changeAutoTransmittal = value.Substring(0, 1);
                }
                else
                {
                    this._changeAutoTransmittal = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String SubmitCitationToCourt
        {
            get
            {
                return this._submitCitationToCourt;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._submitCitationToCourt = value.Substring(0, 1);
                }
                else
                {
                    this._submitCitationToCourt = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Field 13, at offset 13; it follows the same truncate-or-normalize rule as the other
        /// flags.
        /// </summary>
        public System.String SupportingDepositionForms
        {
            get
            {
                return this._supportingDepositionForms;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._supportingDepositionForms = value.Substring(0, 1);
                }
                else
                {
                    this._supportingDepositionForms = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String PrintPistolPermits
        {
            get
            {
                return this._printPistolPermits;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._printPistolPermits = value.Substring(0, 1);
                }
                else
                {
                    this._printPistolPermits = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String ExportJuvArrest
        {
            get
            {
                return this._exportJuvArrest;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._exportJuvArrest = value.Substring(0, 1);
                }
                else
                {
                    this._exportJuvArrest = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String ExportCitation
        {
            get
            {
                return this._exportCitation;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._exportCitation = value.Substring(0, 1);
                }
                else
                {
                    this._exportCitation = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Field 17, at offset 17 of the record.
        /// </summary>
        public System.String ViewAPILog
        {
            get
            {
                return this._viewAPILog;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._viewAPILog = value.Substring(0, 1);
                }
                else
                {
                    this._viewAPILog = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String PurgeAPILog
        {
            get
            {
                return this._purgeAPILog;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._purgeAPILog = value.Substring(0, 1);
                }
                else
                {
                    this._purgeAPILog = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String StateDataShareSettings
        {
            get
            {
                return this._stateDataShareSettings;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._stateDataShareSettings = value.Substring(0, 1);
                }
                else
                {
                    this._stateDataShareSettings = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Field 20, the last one-character flag, at offset 20, just before the filler.
        /// </summary>
        public System.String InitiateDataShareSubmission
        {
            get
            {
                return this._initiateDataShareSubmission;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._initiateDataShareSubmission = value.Substring(0, 1);
                }
                else
                {
                    this._initiateDataShareSubmission = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public System.String Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // The filler is the widest field. Input over 279 characters is cut to 279, so a
                // 300-character value keeps its characters 0 to 278. Shorter input is padded to
                // 279 or trimmed, depending on AutoTrimFields.
                if (value.Length > 279)
                {
                    this._filler = value.Substring(0, 279);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 279);
                }
            }
        }
        
        
        //Private Method Declarations.
        private System.Boolean _autoTrimFields = false;
        /// <summary>
        /// _recordToSplit and _nextStartField hold the state of one tRecBuffer write.
        /// _nextStartField is a one-based position, unlike tFieldStartPosition, and -1 marks the
        /// input as used up.
        /// </summary>
        private System.String _recordToSplit;
        private System.Int16 _nextStartField;
        /// <summary>
        /// Accumulates the output of one tRecBuffer read; PrepAddToRecord resets it.
        /// </summary>
        private System.String _recordToBuild;
        
        /// <summary>
        /// Normalizes a value no longer than the field width: trimmed of surrounding white space
        /// when AutoTrimFields is on, otherwise padded with trailing spaces to exactly fieldLength.
        /// For a flag, " " becomes "" when trimming and stays " " otherwise.
        /// </summary>
        private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        
        private void PrepAddToRecord()
        {
            this._recordToBuild = System.String.Empty;
        }
        
        private void AddToRecord(System.String field, System.Int16 fieldLength)
        {
            // A positive fieldLength pads the piece before appending it; zero or negative appends
            // it unchanged, which is how tRecBuffer calls it after doing its own padding.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        
        private void PrepGetField(System.String entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor starts at 1 because GetField subtracts one when calling Substring.
            this._nextStartField = 1;
        }
        
        private System.String GetField(System.Int16 fieldLength)
        {
            System.String field = System.String.Empty;
            try
            {
                // Once the cursor is -1, every further call returns an empty string without
                // reading the input.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, or when
                        // the input is null. The catch turns that into an empty field and ends
                        // parsing, so a partial trailing field is dropped rather than returned
                        // short. Example: a 150-character input fills the 21 flags, but the filler
                        // needs 279 characters from position 22 and only 129 remain, so the filler
                        // is stored blank.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (System.Int16)(this._nextStartField + fieldLength);
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            // Consuming the input exactly to its end also sets -1, so the next
                            // call returns empty instead of throwing; a 300-character record
                            // leaves the cursor at 301.
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return System.String.Empty;
            }
            return field;
        }
        
        private System.String GetRecord(System.Int16 smallestLength)
        {
            System.String entireRecord = System.String.Empty;
            
            // Only pads. A built string at or beyond smallestLength is returned whole, and a
            // non-positive smallestLength also returns it unchanged.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = this._recordToBuild;
                }
            }
            else
            {
                entireRecord = this._recordToBuild;
            }
            
            return entireRecord;
        }
    }
}
