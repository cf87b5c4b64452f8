/*
 * Holds one fixed-width 300-character text record of 23 fields (22 one-character flag fields
 * followed by a 278-character Filler) and converts between that record string and individual
 * string properties. The tRecBuffer getter walks fields 0 to 22 by index, using the name, length
 * and value switch tables, and joins the padded values into a shared build buffer. The tRecBuffer
 * setter walks the same indexes, cutting successive substrings with a shared split cursor and
 * passing each through tSetFieldValue into the properties. Each property setter cuts a value to
 * its field width, then trims or right-pads it according to AutoTrimFields. The index-based switch
 * tables and tFieldCount must stay in step, because both loops rely on cases 0 through 22.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

//Generated File - do not modify





namespace QuaveVik.Zalvero.Common.Objects
{



    /// <summary>
    /// Marked [Serializable], so the private working buffers and read cursor are serialized along
    /// with the field values.
    /// </summary>
    [Serializable]
    public class SecRepString : IDisposable, IZalveroCommonObject
    {
        #region IDisposable Member Variables
        /// <summary>
        /// Set only by Dispose and read nowhere else in this class, so calls made after disposal
        /// behave exactly as before.
        /// </summary>
        private bool _disposed;
        #endregion

        #region Constructors
        public SecRepString()
        {
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Delegates to Dispose(true), then tells the GC to skip finalization of this instance.
        /// Only the flag changes, so disposing releases nothing and the record stays fully usable.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Flips _disposed on the first call only. The disposing argument is ignored, so a second
        /// call does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }

        }

        #endregion

        #region Public Members

        #region Static Record Support Routines
        /// <summary>
        /// Maps a field index to its name. With tFieldByName it forms a two-way lookup over the
        /// same 23 names, and the tRecBuffer loops call it for each index to choose between the
        /// padded path and the raw path.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return "EditSettings";
                case 1:
                    return "EditAgencies";
                case 2:
                    return "EditSwVendors";
                case 3:
                    return "MaintainErrorDB";
                case 4:
                    return "RunSubReports";
                case 5:
                    return "RunCaseReports";
                case 6:
                    return "RunErrorReports";
                case 7:
                    return "RunSystemReports";
                case 8:
                    return "ExportIBRData";
                case 9:
                    return "ExportUCRData";
                case 10:
                    return "ManualDataImport";
                case 11:
                    return "EditSubmissions";
                case 12:
                    return "EditUCRData";
                case 13:
                    return "EditSubStatus";
                case 14:
                    return "MaintainControl";
                case 15:
                    return "MaintainPersonnel";
                case 16:
                    return "MaintainTables";
                case 17:
                    return "ListTables";
                case 18:
                    return "AnalyzeDB";
                case 19:
                    return "MaintainPrinters";
                case 20:
                    return "MaintainLabelStyles";
                case 21:
                    return "ShutdownClient";
                case 22:
                    return "Filler";
                // Indexes outside 0–22, including negatives, produce an empty name rather than an
                // error.
                default:
                    return string.Empty;
            }

        }

        /// <summary>
        /// Inverse of tFieldName: returns the index of an exact, case-sensitive name match, for
        /// example "ListTables" gives 17.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "EditSettings":
                    return 0;
                case "EditAgencies":
                    return 1;
                case "EditSwVendors":
                    return 2;
                case "MaintainErrorDB":
                    return 3;
                case "RunSubReports":
                    return 4;
                case "RunCaseReports":
                    return 5;
                case "RunErrorReports":
                    return 6;
                case "RunSystemReports":
                    return 7;
                case "ExportIBRData":
                    return 8;
                case "ExportUCRData":
                    return 9;
                case "ManualDataImport":
                    return 10;
                case "EditSubmissions":
                    return 11;
                case "EditUCRData":
                    return 12;
                case "EditSubStatus":
                    return 13;
                case "MaintainControl":
                    return 14;
                case "MaintainPersonnel":
                    return 15;
                case "MaintainTables":
                    return 16;
                case "ListTables":
                    return 17;
                case "AnalyzeDB":
                    return 18;
                case "MaintainPrinters":
                    return 19;
                case "MaintainLabelStyles":
                    return 20;
                case "ShutdownClient":
                    return 21;
                case "Filler":
                    return 22;
                // Unknown names, names with different casing and null all yield -1.
                default:
                    return -1;
            }

        }

        /// <summary>
        /// Returns each field's zero-based offset in the record. The offset equals the index only
        /// because every field before Filler is one character wide: field 22 starts after 22
        /// one-character fields, at offset 22. If an earlier width changes, these values no longer
        /// describe the layout.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 11;
                case 12:
                    return 12;
                case 13:
                    return 13;
                case 14:
                    return 14;
                case 15:
                    return 15;
                case 16:
                    return 16;
                case 17:
                    return 17;
                case 18:
                    return 18;
                case 19:
                    return 19;
                case 20:
                    return 20;
                case 21:
                    return 21;
                case 22:
                    return 22;
                // Unknown indexes report offset 0, which cannot be told apart from field 0's
                // offset.
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Supplies the field widths used in both directions of tRecBuffer. Their sum, 22 × 1 + 278
        /// = 300, equals tFixedRecLen, so a fully built record needs no extra padding from
        /// GetRecord.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                // The Filler setter repeats this 278 as its own limit, so the two values describe
                // the same width.
                case 22:
                    return 278;
                // An unknown index has width 0, and GetField treats a width of 0 or less as "read
                // the rest of the record".
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Reads the current property value for an index, so the returned string already carries
        /// the setter's truncation, trimming or padding.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return EditSettings;
                case 1:
                    return EditAgencies;
                case 2:
                    return EditSwVendors;
                case 3:
                    return MaintainErrorDB;
                case 4:
                    return RunSubReports;
                case 5:
                    return RunCaseReports;
                case 6:
                    return RunErrorReports;
                case 7:
                    return RunSystemReports;
                case 8:
                    return ExportIBRData;
                case 9:
                    return ExportUCRData;
                case 10:
                    return ManualDataImport;
                case 11:
                    return EditSubmissions;
                case 12:
                    return EditUCRData;
                case 13:
                    return EditSubStatus;
                case 14:
                    return MaintainControl;
                case 15:
                    return MaintainPersonnel;
                case 16:
                    return MaintainTables;
                case 17:
                    return ListTables;
                case 18:
                    return AnalyzeDB;
                case 19:
                    return MaintainPrinters;
                case 20:
                    return MaintainLabelStyles;
                case 21:
                    return ShutdownClient;
                case 22:
                    return Filler;
                // An unknown index returns empty, which the getter loop pads to width 0, leaving
                // it empty.
                default:
                    return string.Empty;
            }

        }

        /// <summary>
        /// Writes by index through the public property setters, so each value parsed from a record
        /// or cleared by tClearRec gets the same truncate, trim or pad treatment as a direct
        /// assignment.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            switch (fieldNumber)
            {

                case 0:
                    EditSettings = fieldValue;
                    break;
                case 1:
                    EditAgencies = fieldValue;
                    break;
                case 2:
                    EditSwVendors = fieldValue;
                    break;
                case 3:
                    MaintainErrorDB = fieldValue;
                    break;
                case 4:
                    RunSubReports = fieldValue;
                    break;
                case 5:
                    RunCaseReports = fieldValue;
                    break;
                case 6:
                    RunErrorReports = fieldValue;
                    break;
                case 7:
                    RunSystemReports = fieldValue;
                    break;
                case 8:
                    ExportIBRData = fieldValue;
                    break;
                case 9:
                    ExportUCRData = fieldValue;
                    break;
                case 10:
                    ManualDataImport = fieldValue;
                    break;
                case 11:
                    EditSubmissions = fieldValue;
                    break;
                case 12:
                    EditUCRData = fieldValue;
                    break;
                case 13:
                    EditSubStatus = fieldValue;
                    break;
                case 14:
                    MaintainControl = fieldValue;
                    break;
                case 15:
                    MaintainPersonnel = fieldValue;
                    break;
                case 16:
                    MaintainTables = fieldValue;
                    break;
                case 17:
                    ListTables = fieldValue;
                    break;
                case 18:
                    AnalyzeDB = fieldValue;
                    break;
                case 19:
                    MaintainPrinters = fieldValue;
                    break;
                case 20:
                    MaintainLabelStyles = fieldValue;
                    break;
                case 21:
                    ShutdownClient = fieldValue;
                    break;
                case 22:
                    Filler = fieldValue;
                    break;
                // Unknown indexes are ignored and nothing is stored.
                default:
                    break;
            }

        }

        #region Properties (plus a few extras)

        /// <summary>
        /// Total record width, returned by tFixedRecLen and used by the tRecBuffer getter as the
        /// minimum output length.
        /// </summary>
        private short _fixedRecordLength = 300;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec. It must equal the number of cases (0–22) in the
        /// switch tables above.
        /// </summary>
        private int _fieldCount = 23;

        #region Fields for the Properties
        /// <summary>
        /// When false, values shorter than their width are right-padded with spaces. When true,
        /// they are trimmed instead.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The record being parsed by GetField. PrepGetField sets it at the start of the tRecBuffer
        /// setter.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit. A value of -1 means the record is used up,
        /// and each later GetField call returns empty.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Accumulator for the tRecBuffer getter. Each read resets it in PrepAddToRecord, so it
        /// holds only the most recently built record.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// The backing fields start empty rather than padded. A new instance therefore reports ""
        /// for each field until a value is assigned, even with AutoTrimFields false.
        /// </summary>
        private string _editSettings = string.Empty;
        private string _editAgencies = string.Empty;
        private string _editSwVendors = string.Empty;
        private string _maintainErrorDB = string.Empty;
        private string _runSubReports = string.Empty;
        private string _runCaseReports = string.Empty;
        private string _runErrorReports = string.Empty;
        private string _runSystemReports = string.Empty;
        private string _exportIBRData = string.Empty;
        private string _exportUCRData = string.Empty;
        private string _manualDataImport = string.Empty;
        private string _editSubmissions = string.Empty;
        private string _editUCRData = string.Empty;
        private string _editSubStatus = string.Empty;
        private string _maintainControl = string.Empty;
        private string _maintainPersonnel = string.Empty;
        private string _maintainTables = string.Empty;
        private string _listTables = string.Empty;
        private string _analyzeDB = string.Empty;
        private string _maintainPrinters = string.Empty;
        private string _maintainLabelStyles = string.Empty;
        private string _shutdownClient = string.Empty;
        private string _filler = string.Empty;
        #endregion


        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself rebuilds the record from the current values and
            // parses it back, so each stored value passes through its setter under the new mode.
            // For example, a one-character field holding " " stores "" after switching to true,
            // and switching back to false turns "" into " " again.
            set
            {
                _autoTrimFields = value;

                //Because of how sensitive this 'set autotrim' is, we'll go ahead and retrigger buffer.
                //Note: We should be ok, because Autotrim should always be set before the buffer is loaded.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Fixed at 23; there is no setter.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Always 300 here. The tRecBuffer getter pads shorter builds up to this width.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Whole-record view of the object. Reading it joins all the fields into one string, and
        /// assigning it splits the string back into fields. Both directions share the private build
        /// and split state, so the two must not run interleaved on the same instance.
        /// </summary>
        public string tRecBuffer
        {
            get
            {

                string entireRecord = string.Empty;

                // Clears _recordToBuild so that repeated reads do not append to an earlier record.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field in this record is named VarPortion, so each index takes this
                    // branch. The other branch would append a value without padding.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only widens, so a one-character field holding "" becomes " ",
                        // and each field fills its full width even when AutoTrimFields has trimmed
                        // it. The -1 length tells AddToRecord to append the string as-is, since
                        // the padding is already applied here.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }

                }
                // Because the widths sum to 300, the built string is normally exactly 300
                // characters. GetRecord pads anything shorter and leaves anything longer
                // untouched.
                return GetRecord(tFixedRecLen);

            }
            set
            {

                // Stores the incoming string and puts the cursor at position 1 before the fields
                // are read in index order.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each call consumes the next tFieldLength characters, so fields are taken
                        // strictly left to right. In a 300-character record, field 0 reads offset
                        // 0, field 21 reads offset 21 and Filler reads offsets 22–299. A
                        // 10-character input fills fields 0–9, the cursor passes the end, and
                        // fields 10–22 receive "", which their setters pad or trim. A
                        // 100-character input fills fields 0–21, but the 278-character Filler read
                        // fails and Filler becomes empty.
                        tSetFieldValue(i, GetField(tFieldLength(i))); 
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }

                }

            }
        }

        /// <summary>
        /// Assigns "" to every field through its setter. With AutoTrimFields false, the fields
        /// therefore end up as spaces of their width, not as empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (short I = 0; I <= tFieldCount - 1; I++)
            {
                tSetFieldValue(I, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and assigning it
        /// here, so the values are parsed again under this instance's AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple class name is compared. The tRecBuffer property is then
                    // looked up on this instance's type and read from the source object.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null source, a type with a different name, or any exception (caught
                        // below) all parse an empty buffer. The first read from "" fails, so every
                        // field ends up blank or padded, as after tClearRec.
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
                // Any failure during the reflective read also clears the record instead of passing
                // the exception on.
                tRecBuffer = string.Empty;
            }
        }



        /// <summary>
        /// Each one-character flag property follows one rule. A value longer than 1 is cut to its
        /// first character without trimming, and anything else goes through GetAutoTrimmedField. So
        /// "YES" stores "Y", and "" stores " " or "" depending on AutoTrimFields. Length is read
        /// first, so a null value throws here.
        /// </summary>
        public string EditSettings
        {
            get { return _editSettings; }
            set
            {
                // The trim path is skipped for over-long values, so " Y" stores " " even when
                // AutoTrimFields is true.
                if (value.Length > 1)
                {
                    _editSettings = value.Substring(0, 1);
                }
                else
                {
                    _editSettings = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string EditAgencies
        {
            get { return _editAgencies; }
            set
            {
                if (value.Length > 1)
                {
                    _editAgencies = value.Substring(0, 1);
                }
                else
                {
                    _editAgencies = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string EditSwVendors
        {
            get { return _editSwVendors; }
            set
            {
                if (value.Length > 1)
                {
                    _editSwVendors = value.Substring(0, 1);
                }
                else
                {
                    _editSwVendors = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string MaintainErrorDB
        {
            get { return _maintainErrorDB; }
            set
            {
                if (value.Length > 1)
                {
                    _maintainErrorDB = value.Substring(0, 1);
                }
                else
                {
                    _maintainErrorDB = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string RunSubReports
        {
            get { return _runSubReports; }
            set
            {
                if (value.Length > 1)
                {
                    _runSubReports = value.Substring(0, 1);
                }
                else
                {
                    _runSubReports = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string RunCaseReports
        {
            get { return _runCaseReports; }
            set
            {
                if (value.Length > 1)
                {
                    _runCaseReports = value.Substring(0, 1);
                }
                else
                {
                    _runCaseReports = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string RunErrorReports
        {
            get { return _runErrorReports; }
            set
            {
                if (value.Length > 1)
                {
                    _runErrorReports = value.Substring(0, 1);
                }
                else
                {
                    _runErrorReports = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string RunSystemReports
        {
            get { return _runSystemReports; }
            set
            {
                if (value.Length > 1)
                {
                    _runSystemReports = value.Substring(0, 1);
                }
                else
                {
                    _runSystemReports = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string ExportIBRData
        {
            get { return _exportIBRData; }
            set
            {
                if (value.Length > 1)
                {
                    _exportIBRData = value.Substring(0, 1);
                }
                else
                {
                    _exportIBRData = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string ExportUCRData
        {
            get { return _exportUCRData; }
            set
            {
                if (value.Length > 1)
                {
                    _exportUCRData = value.Substring(0, 1);
                }
                else
                {
                    _exportUCRData = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string ManualDataImport
        {
            get { return _manualDataImport; }
            set
            {
                if (value.Length > 1)
                {
                    _manualDataImport = value.Substring(0, 1);
                }
                else
                {
                    _manualDataImport = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string EditSubmissions
        {
            get { return _editSubmissions; }
            set
            {
                if (value.Length > 1)
                {
                    _editSubmissions = value.Substring(0, 1);
                }
                else
                {
                    _editSubmissions = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string EditUCRData
        {
            get { return _editUCRData; }
            set
            {
                if (value.Length > 1)
                {
                    _editUCRData = value.Substring(0, 1);
                }
                else
                {
                    _editUCRData = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string EditSubStatus
        {
            get { return _editSubStatus; }
            set
            {
                if (value.Length > 1)
                {
                    _editSubStatus = value.Substring(0, 1);
                }
                else
                {
                    _editSubStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string MaintainControl
        {
            get { return _maintainControl; }
            set
            {
                if (value.Length > 1)
                {
                    _maintainControl = value.Substring(0, 1);
                }
                else
                {
                    _maintainControl = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string MaintainPersonnel
        {
            get { return _maintainPersonnel; }
            set
            {
                if (value.Length > 1)
                {
                    _maintainPersonnel = value.Substring(0, 1);
                }
                else
                {
                    _maintainPersonnel = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string MaintainTables
        {
            get { return _maintainTables; }
            set
            {
                if (value.Length > 1)
                {
                    _maintainTables = value.Substring(0, 1);
                }
                else
                {
                    _maintainTables = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string ListTables
        {
            get { return _listTables; }
            set
            {
                if (value.Length > 1)
                {
                    _listTables = value.Substring(0, 1);
                }
                else
                {
                    _listTables = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string AnalyzeDB
        {
            get { return _analyzeDB; }
            set
            {
                if (value.Length > 1)
                {
                    _analyzeDB = value.Substring(0, 1);
                }
                else
                {
                    _analyzeDB = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string MaintainPrinters
        {
            get { return _maintainPrinters; }
            set
            {
                if (value.Length > 1)
                {
                    _maintainPrinters = value.Substring(0, 1);
                }
                else
                {
                    _maintainPrinters = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string MaintainLabelStyles
        {
            get { return _maintainLabelStyles; }
            set
            {
                if (value.Length > 1)
                {
                    _maintainLabelStyles = value.Substring(0, 1);
                }
                else
                {
                    _maintainLabelStyles = GetAutoTrimmedField(value, 1);
                }
            }
        }


        public string ShutdownClient
        {
            get { return _shutdownClient; }
            set
            {
                if (value.Length > 1)
                {
                    _shutdownClient = value.Substring(0, 1);
                }
                else
                {
                    _shutdownClient = GetAutoTrimmedField(value, 1);
                }
            }
        }


        /// <summary>
        /// Filler holds the last 278 characters of the record. It follows the same rule as the
        /// flags with width 278: longer input is cut to 278 characters, and shorter input is
        /// trimmed or padded.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 278)
                {
                    _filler = value.Substring(0, 278);
                }
                else
                {
                    // With AutoTrimFields true, a blank Filler read from a record trims to "", but
                    // the tRecBuffer getter pads it back to 278 characters on output.
                    _filler = GetAutoTrimmedField(value, 278);
                }
            }
        }


        #endregion

        #region Record Reconstruction Support Routines

        /// <summary>
        /// Shared final step of each property setter, used for values no longer than the field
        /// width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim also removes leading spaces, so " A" becomes "A" and loses its position
                // within the field.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens a string, which is why each setter cuts over-long values
                // before calling here.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before a sequence of AddToRecord calls; otherwise the new record is appended to
        /// the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads but does not truncate. Zero or a negative length appends the
        /// string unchanged, which the tRecBuffer getter relies on by passing -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                //if the length is positive, then pad it to the desired length.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                //otherwise it's as-is
                _recordToBuild += field;
            }

        }

        /// <summary>
        /// The cursor is one-based, with 1 pointing at the first character, so GetField subtracts 1
        /// before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of _recordToSplit and moves the cursor past it. A positive length
        /// reads exactly that many characters, while zero or a negative length reads everything
        /// that is left. Once the cursor is -1, each call returns "" without touching the string.
        /// </summary>
        private string GetField(short fieldLength)
        {

            string _returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: a cursor of 23 with length 278 reads Substring(22, 278), which
                        // needs at least 300 characters. If fewer remain, Substring throws and the
                        // catch below ends parsing.
                        _returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Reading the final character leaves the cursor one past the end, for
                        // example 301 for a 300-character record, which marks the record as
                        // finished.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }

                    }
                    else
                    {
                        // Takes all the remaining characters from the cursor onward and then ends
                        // parsing.
                        _returnValue = _recordToSplit.Substring((short)(_nextStartField - 1));
                        _nextStartField = -1;
                    }

                }
                
            }
            catch
            {
                // A failed read, including one on a null record, stops all further reads, so the
                // remaining fields come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return _returnValue;
        }

        /// <summary>
        /// Produces the final record string, padding it with spaces up to smallestLength. It never
        /// truncates, so a build longer than the minimum is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {

            string _returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 290-character build gains 10 trailing spaces to reach 300.
                    _returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnValue = _recordToBuild;
                }
            }
            else
            {
                _returnValue = _recordToBuild;
            }
            return _returnValue;

        }
        #endregion

        #endregion

        #endregion

    }

}
