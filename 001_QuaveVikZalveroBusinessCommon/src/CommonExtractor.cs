/*
 * Reads case records from the Zalvero data files and turns them into export objects: narratives,
 * officers, agency identity, case images, crash diagrams and file attachments. Each public method
 * opens the data access classes it needs, using paths from the shared QuasaLin context. It queries
 * by case number or ID, copies the fields into DataObjects types, and loads binary content from
 * disk as Base64. Narrative and officer code calls GetOfficer to turn personnel IDs into names,
 * contact data, external IDs and signatures. Crash diagrams are rendered by an external program
 * into a temporary bitmap, which is then re-encoded as JPEG.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Util.Log;

namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    /// Keeps one QuasaLin context for its whole lifetime. The constructor reads CurrentSystem and
    /// Disk(15) from that context at once, so it must not be null. Dispose clears the reference, so
    /// after Dispose any extract method that reaches the context throws a NullReferenceException.
    /// </summary>
    public class CommonExtractor : IDisposable
    {
        // Track whether Dispose has been called.
        private bool _disposed;

        #region Private Declaration

        /// <summary>
        /// Supplies data file paths, the numbered Disk folders, the current system and the
        /// department settings. This class clears the reference in Dispose but never disposes the
        /// context itself.
        /// </summary>
        private QuasaLin _quasaLin = null;
        /// <summary>
        /// Created in the constructor over ZalveroSys.log in the Disk(15) folder. Dispose releases
        /// it; no other member here writes to it.
        /// </summary>
        private TraceWriter _traceWriter = null;
        /// <summary>
        /// Built once in the constructor. The attachment methods use it to look up attachment type
        /// descriptions, and Dispose releases it.
        /// </summary>
        private LookupDataManager _lookupDataManager = null;

        /// <summary>
        /// Debug tracing needs both this flag and a non-blank _debugFolder. While either is
        /// missing, WriteDebugFilesToDisk writes nothing.
        /// </summary>
        private bool _debugMode = false;
        /// <summary>
        /// Filled in by GetNarratives. Debug lines written from GetOfficer, which receives no case
        /// number, then name the case being processed. It stays empty until GetNarratives has run
        /// once.
        /// </summary>
        private string _debugCaseNumber = string.Empty;
        /// <summary>
        /// Forms the debug file name. Entries go to "&lt;pluginId&gt;_debug.txt" inside the debug
        /// folder, so an unset id gives "_debug.txt".
        /// </summary>
        private string _debugPluginId = string.Empty;
        private string _debugFolder = string.Empty;
        #endregion Private Declaration

        #region Public Declaration
        /// <summary>
        /// Write-only switch. It enables tracing only when DebugFolder has also been set to a
        /// non-blank path.
        /// </summary>
        public bool DebugMode
        {
            set { _debugMode = value; }
        }

        public string DebugPluginId
        {
            set { _debugPluginId = value; }
        }

        /// <summary>
        /// Folder for the debug trace file. The stored value always ends in a backslash once it has
        /// been set.
        /// </summary>
        public string DebugFolder
        {
            get { return _debugFolder; }
            // Appends a trailing backslash when one is missing, so "C:\dbg" is stored as "C:\dbg\"
            // and "C:\dbg\" stays unchanged. Assigning null throws at EndsWith, because the check
            // runs on the new value.
            set
            {
                _debugFolder = value;
                if (!_debugFolder.EndsWith("\\"))
                {
                    _debugFolder += "\\";
                }
            }
        }

        #endregion Public Declaration

        #region Constructor

        /// <summary>
        /// Sets up the lookup manager and the trace writer from the given context. Both are owned
        /// by this instance and released in Dispose.
        /// </summary>
        public CommonExtractor(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);

            // The AssemblyInfo wrapper is disposed as soon as the executable name and file version
            // have been read for the trace writer.
            using (AssemblyInfo assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                string product = assemblyInfo.Product;
                string version = assemblyInfo.FileVersion;
                string executableName = assemblyInfo.ExecutableName;
                string executablePath = assemblyInfo.ExecutablePath;
                // The trace writer is labelled with the executable name, the file version and the
                // description attribute of the current system's enum value. It writes
                // ZalveroSys.log in the Disk(15) folder.
                _traceWriter = new TraceWriter(executableName, version, EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.ToDescription, _quasaLin.CurrentSystem), _quasaLin.Disk(15), "ZalveroSys.log");
            }
        }

        #endregion Constructor


        /// <summary>
        /// Releases the managed members through Dispose(true), then tells the runtime it need not
        /// finalize this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls do nothing, because of the _disposed flag. With disposing true it
        /// disposes the lookup manager and trace writer and drops the context reference. With false
        /// it only sets the flag and touches no other object.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }

                    // The context came from the caller, so only this instance's reference is
                    // cleared. The object itself is not disposed.
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }

                    if (_traceWriter != null)
                    {
                        _traceWriter.Dispose();
                        _traceWriter = null;
                    }
                }

                _disposed = true;
            }
        }


        /// <summary>
        /// Same as the three-argument overload with excludeNarratives false. Every narrative that
        /// passes the data-share check is returned, whatever its ID.
        /// </summary>
        public List<QuaveVik.Zalvero.DataObjects.Narrative> GetNarratives(string caseNumber, bool ignoreExclusions)
        {
            return this.GetNarratives(caseNumber, ignoreExclusions, false);
        }

        /// <summary>
        /// Builds the list of narratives for a case, based on the case type. Report-style cases get
        /// one narrative per NARRHEAD header, with text joined from its NARR chunks. Accident cases
        /// also get a crash narrative from NARR chunks that have no ID. Jail cases get narratives
        /// built straight from NARR records. Any other case type returns an empty list.
        /// </summary>
        public List<QuaveVik.Zalvero.DataObjects.Narrative> GetNarratives(string caseNumber, bool ignoreExclusions, bool excludeNarratives)
        {
            WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "top");

            // Remembered so that GetOfficer, called below while names are resolved, can tag its
            // debug lines with this case.
            _debugCaseNumber = caseNumber;
            List<QuaveVik.Zalvero.DataObjects.Narrative> narratives = new List<QuaveVik.Zalvero.DataObjects.Narrative>();

            CaseType caseType = new CaseType();

            // The case type decides which branch runs, so it is resolved before any narrative data
            // is read.
            using (CaseNumberManager m_CaseNumberManager = new CaseNumberManager(_quasaLin))
            {
                caseType = m_CaseNumberManager.GetCaseType(caseNumber);
            }

            WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "caseType = " + caseType.ToDescription());

            switch (caseType)
            {
                // These six case types share the header-and-chunk layout. Only Accident also runs
                // the blank-ID crash narrative pass after the header loop.
                case CaseType.Incident:
                case CaseType.Call:
                case CaseType.FieldInterview:
                case CaseType.InvestIncident:
                case CaseType.JUVENILE:
                case CaseType.Accident:

                    // Narrative
                    NarrHead narrheadDto;
                    List<NarrHead> narrheadRecordList;
                    // Opens NARRHEAD in shared mode and lists every header whose case number
                    // matches, using key 0. The probe DTO is disposed right after the query.
                    using (NarrHeadDALC narrHeadDAL = new NarrHeadDALC(this._quasaLin.DataFilePath("NARRHEAD"), " ", true, BtrFileMode.SHARED, -1, " "))
                    {
                        narrheadDto = new NarrHead();
                        narrheadDto.AutoTrimFields = true;
                        narrheadDto.CaseNum = caseNumber;

                        WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "narrHeadDAL.GetList");
                        narrheadRecordList = narrHeadDAL.GetList(narrheadDto, 0);
                        narrheadDto.Dispose();
                        narrheadDto = null;
                    }

                    WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "narrheadRecordList.Count = " + narrheadRecordList.Count);

                    foreach (NarrHead narrheadRecord in narrheadRecordList)
                    {
                        narrheadRecord.AutoTrimFields = true;

                        // A header marked ExcludeFromDataShare "Y" is skipped unless
                        // ignoreExclusions is true. Any other value, including blank, lets the
                        // header through.
                        if (ignoreExclusions || narrheadRecord.ExcludeFromDataShare != "Y")
                        {
                            // With excludeNarratives true, only headers whose ID starts with "*"
                            // are kept. With false, all headers that passed the data-share test
                            // are kept.
                            if (!excludeNarratives || narrheadRecord.ID.StartsWith("*"))
                            {
                                WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "new Generic.Narrative");

                                using (Narrative narrative = new Narrative())
                                {
                                    narrative.Id = narrheadRecord.ID;
                                    narrative.Desc = narrheadRecord.Desc;

                                    narrative.ApprovalId = narrheadRecord.ApprovalID;

                                    // The approver, author and last editor IDs are each resolved
                                    // through GetOfficer into a full name. GetOfficer runs its own
                                    // file lookups for every non-empty ID.
                                    if (!string.IsNullOrEmpty(narrative.ApprovalId))
                                    {
                                        using (QuaveVik.Zalvero.DataObjects.Officer narrativeApprovedBy = this.GetOfficer(narrative.ApprovalId, OfficerType.NARRATIVE, string.Empty))
                                        {
                                            narrative.ApprovalName = StringHelper.GetPersonFullNameString(narrativeApprovedBy.LastName, narrativeApprovedBy.FirstName, narrativeApprovedBy.MiddleName, narrativeApprovedBy.NameSuffix);
                                        }
                                    }

                                    narrative.ApprovalDate = narrheadRecord.ApprovalDate;
                                    narrative.ApprovalTime = narrheadRecord.ApprovalTime;
                                    narrative.HoldBack = narrheadRecord.HoldBack;

                                    narrative.PersonnelId = narrheadRecord.PersonnelID;

                                    if (!string.IsNullOrEmpty(narrative.PersonnelId))
                                    {
                                        using (QuaveVik.Zalvero.DataObjects.Officer narrativeBy = this.GetOfficer(narrative.PersonnelId, OfficerType.NARRATIVE, string.Empty))
                                        {
                                            narrative.PersonnelName = StringHelper.GetPersonFullNameString(narrativeBy.LastName, narrativeBy.FirstName, narrativeBy.MiddleName, narrativeBy.NameSuffix);
                                        }
                                    }

                                    narrative.CaseType = narrheadRecord.CaseType;
                                    narrative.EditByCreatorOnly = narrheadRecord.EditByCreatorOnly;
                                    narrative.NarrHeadID = narrheadRecord.NarrHeadID;

                                    // The change stamp falls back in order. NarrChangedDate is
                                    // used if set, else ModifiedDate, else CreatedDate, and the
                                    // matching time field comes from the same source. For example,
                                    // a header with no changed date but a modified date reports
                                    // its modified date and time.
                                    if (!string.IsNullOrEmpty(narrheadRecord.NarrChangedDate))
                                    {
                                        narrative.NarrChangedDate = narrheadRecord.NarrChangedDate;
                                        narrative.NarrChangedTime = narrheadRecord.NarrChangedTime;
                                    }
                                    else if (!string.IsNullOrEmpty(narrheadRecord.ModifiedDate))
                                    {
                                        narrative.NarrChangedDate = narrheadRecord.ModifiedDate;
                                        narrative.NarrChangedTime = narrheadRecord.ModifiedTime;
                                    }
                                    else
                                    {
                                        narrative.NarrChangedDate = narrheadRecord.CreatedDate;
                                        narrative.NarrChangedTime = narrheadRecord.CreatedTime;
                                    }
                                    narrative.NarrChangedID = narrheadRecord.NarrChangedID;

                                    if (!string.IsNullOrEmpty(narrative.NarrChangedID))
                                    {
                                        using (QuaveVik.Zalvero.DataObjects.Officer narrativeChangedBy = this.GetOfficer(narrative.NarrChangedID, OfficerType.NARRATIVE, string.Empty))
                                        {
                                            narrative.NarrChangedName = StringHelper.GetPersonFullNameString(narrativeChangedBy.LastName, narrativeChangedBy.FirstName, narrativeChangedBy.MiddleName, narrativeChangedBy.NameSuffix);
                                        }
                                    }

                                    narrative.ExcludeFromDataShare = narrheadRecord.ExcludeFromDataShare;

                                    // Get NARR records
                                    WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "new NarrDALC");

                                    // Reads the NARR chunks for this case and header ID. Their
                                    // Variable fields are joined to form the narrative body.
                                    using (NarrDALC narrDAL = new NarrDALC(this._quasaLin.DataFilePath("NARR"), " ", true, BtrFileMode.SHARED, -1, " "))
                                    {
                                        Narr narrDto = new Narr();
                                        narrDto.AutoTrimFields = true;
                                        narrDto.CaseNum = caseNumber;
                                        narrDto.ID = narrheadRecord.ID;

                                        List<Narr> narrRecordList = narrDAL.GetList(narrDto, 0);
                                        narrDto.Dispose();
                                        narrDto = null;

                                        if (narrRecordList.Count > 0)
                                        {
                                            // Chunks are joined by Seq value, from 1 up to the
                                            // number of chunks returned, and each Seq must match
                                            // the header ID. With three chunks numbered "1", "2"
                                            // and "4", only 1 and 2 are joined, because the loop
                                            // stops at 3 and no chunk "3" exists.
                                            for (int counter = 1; counter <= narrRecordList.Count; counter++)
                                            {
                                                Narr nThisRecord = narrRecordList.FirstOrDefault(x => x.Seq.Trim() == counter.ToString() && x.ID.Trim() == narrheadRecord.ID.Trim());

                                                if (nThisRecord != null)
                                                {
                                                    // AutoTrimFields is switched off on each chunk
                                                    // before its Variable is read. The accident pass
                                                    // below switches it on instead.
                                                    nThisRecord.AutoTrimFields = false;
                                                    narrative.NarrativeText += nThisRecord.Variable;
                                                }
                                            }

                                            WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "StringHelper.RemoveRTFFormatting");
                                            // The RTF cleanup runs only when at least one chunk
                                            // was returned. It is applied to the whole joined
                                            // text, not to each chunk on its own.
                                            narrative.NarrativeText = StringHelper.RemoveRTFFormatting(narrative.NarrativeText);
                                        }
                                    }

                                    WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "Regex.Replace");
                                    // Strips every character that is outside this character class
                                    // from the text. For example, control characters other than
                                    // tab, line feed and carriage return are removed.
                                    narrative.NarrativeText = Regex.Replace(narrative.NarrativeText, "[^\\x09\\x0A\\x0D\\x20-\\uD7FF\\uE000-\\uFFFD\\u10000-\\u10FFFF]", "");

                                    // A narrative is added even when its body is empty. This
                                    // differs from the accident and jail passes, which drop empty
                                    // text.
                                    narratives.Add(narrative);
                                }
                            }
                        }
                    }

                    // For accidents, also get the NARR records where ID is blank.
                    if (caseType == CaseType.Accident)
                    {
                        // The trace message repeats the comment above it, so a debug log shows
                        // when this pass starts.
                        WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "// For accidents, also get the NARR records where ID is blank.");

                        using (NarrDALC narrDAL = new NarrDALC(this._quasaLin.DataFilePath("NARR"), " ", true, BtrFileMode.SHARED, -1, " "))
                        {
                            WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "narrDAL.GetList");
                            Narr narrDto = new Narr();
                            narrDto.AutoTrimFields = true;
                            narrDto.CaseNum = caseNumber;

                            // The query filters only by case number. It returns chunks with and
                            // without IDs, and the Seq loop below keeps just the blank-ID ones.
                            List<Narr> narrRecordList = narrDAL.GetList(narrDto, 0);
                            WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "narrDto.Dispose");
                            narrDto.Dispose();
                            narrDto = null;

                            WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "narrRecordList.Count = " + narrRecordList.Count);

                            if (narrRecordList.Count > 0)
                            {
                                using (Narrative narrative = new Narrative())
                                {
                                    narrative.Desc = "Crash Narrative";

                                    WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "Crash Narrative ...");
                                    // Writes the raw record buffer of every chunk to the debug
                                    // file. Nothing is written unless debug tracing is on.
                                    foreach ( Narr narr in narrRecordList) 
                                    {
                                        WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "NARR: " + narr.tRecBuffer);
                                    }


                                    // Builds the single "Crash Narrative" body from blank-ID
                                    // chunks in Seq order, from 1 up to the total number of chunks
                                    // for the case. Chunks belonging to headers count toward that
                                    // limit, but they never match here.
                                    for (int counter = 1; counter <= narrRecordList.Count; counter++)
                                    {
                                        Narr nThisRecord = narrRecordList.FirstOrDefault(x => x.Seq.Trim() == counter.ToString() && x.ID.Trim() == string.Empty);
                                        
                                        if (nThisRecord != null)
                                        {
                                            nThisRecord.AutoTrimFields = true;

                                            if (string.IsNullOrEmpty(nThisRecord.ID))
                                            {
                                                narrative.NarrativeText += nThisRecord.Variable;
                                            }
                                        }
                                    }

                                    WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "StringHelper.RemoveRTFFormatting");
                                    narrative.NarrativeText = StringHelper.RemoveRTFFormatting(narrative.NarrativeText);

                                    // The crash narrative is added only when RTF cleanup leaves
                                    // some text. An accident whose blank-ID chunks are all
                                    // formatting therefore adds nothing.
                                    if (!string.IsNullOrEmpty(narrative.NarrativeText))
                                    {
                                        WriteDebugFilesToDisk(_debugPluginId, caseNumber, "CommonExtractor.GetNarratives", "Regex.Replace");
                                        narrative.NarrativeText = Regex.Replace(narrative.NarrativeText, "[^\\x09\\x0A\\x0D\\x20-\\uD7FF\\uE000-\\uFFFD\\u10000-\\u10FFFF]", "");
                                        narratives.Add(narrative);
                                    }
                                }
                            }
                        }
                    }

                    break;
                // Jail-style cases have no headers. Their narratives come straight from the NARR
                // records of the case number.
                case CaseType.Jail:
                case CaseType.JAILCITATIONNUMBER:
                    List<Narr> narrRecords = new List<Narr>();

                    using (NarrDALC narrDAL = new NarrDALC(this._quasaLin.DataFilePath("NARR"), " ", true, BtrFileMode.SHARED, -1, " "))
                    {
                        using (Narr narrDto = new Narr())
                        {
                            narrDto.AutoTrimFields = true;
                            narrDto.CaseNum = caseNumber;

                            narrRecords = narrDAL.GetList(narrDto, 0);
                        }
                    }

                    if (narrRecords.Count > 0)
                    {
                        using (Narrative narrative = new Narrative())
                        {
                            // Every record whose ID does not start with "%" goes into one combined
                            // narrative. Records are joined in the order the query returned them,
                            // not by Seq. The combined narrative has no Id, and it is dropped if
                            // only whitespace remains.
                            foreach (Narr narrRecord in narrRecords.Where(x => !x.ID.StartsWith("%")))
                            {
                                narrRecord.AutoTrimFields = true;
                                narrative.NarrativeText += narrRecord.Variable;
                            }

                            narrative.NarrativeText = StringHelper.RemoveRTFFormatting(narrative.NarrativeText);
                            if (!string.IsNullOrWhiteSpace(narrative.NarrativeText))
                            {
                                narratives.Add(narrative);
                            }
                        }

                        // Each record whose ID starts with "%" becomes its own narrative, keeping
                        // that ID. Its text is cleaned of RTF separately, and whitespace-only
                        // results are skipped.
                        foreach (Narr narrRecord in narrRecords.Where(x => x.ID.StartsWith("%")))
                        {
                            narrRecord.AutoTrimFields = true;

                            using (Narrative narrative = new Narrative())
                            {
                                narrative.Id = narrRecord.ID;
                                narrative.NarrativeText = StringHelper.RemoveRTFFormatting(narrRecord.Variable);
                                if (!string.IsNullOrWhiteSpace(narrative.NarrativeText))
                                {
                                    narratives.Add(narrative);
                                }
                            }
                        }
                    }

                    break;
                // Other case types produce no narratives, so the caller receives an empty list
                // rather than null.
                default:
                    break;
            }

            return narratives;
        }

        /// <summary>
        /// Looks up an officer's FFCODES record by ID and fills an Officer DTO with names, badge,
        /// rank, audit stamps, contact details, external IDs and, if enabled, signatures. When no
        /// record matches, it returns a new Officer with none of these fields set. Callers such as
        /// GetAdditionalOfficers test OfficerId to detect that case.
        /// </summary>
        public QuaveVik.Zalvero.DataObjects.Officer GetOfficer(string officerID, OfficerType officerType, string typeSequence)
        {
            WriteDebugFilesToDisk(_debugPluginId, _debugCaseNumber, "CommonExtractor.GetOfficer", "top");

            {
                QuaveVik.Zalvero.DataObjects.Officer ofDTO = new QuaveVik.Zalvero.DataObjects.Officer();
                FFCodes codeDTO = new FFCodes();
                codeDTO.AutoTrimFields = true;

                using (FFCodesDALC ffCodesDAL = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), " ", true, BtrFileMode.SHARED, -1, " "))
                {
                    codeDTO.ID = officerID;
                    // Key 0 lookup by ID. Everything that fills the result, including the external
                    // ID and signature reads, runs only when this lookup succeeds.
                    if (ffCodesDAL.Get(ref codeDTO, 0))
                    {
                        ofDTO.OfficerId = codeDTO.ID;
                        ofDTO.OfficerType = officerType;
                        ofDTO.OfficerSequenceForType = typeSequence;

                        ofDTO.FirstName = codeDTO.FirstName;
                        ofDTO.MiddleName = codeDTO.MiddleName;
                        ofDTO.LastName = codeDTO.LastName;
                        ofDTO.NameSuffix = codeDTO.NameSuf;
                        ofDTO.OfficerBadgeNumber = codeDTO.BadgeNumber;
                        ofDTO.OfficerRank = codeDTO.Rank;

                        ofDTO.CreatedID = codeDTO.CreatedID;
                        ofDTO.CreatedDate = codeDTO.CreatedDate;
                        ofDTO.CreatedTime = codeDTO.CreatedTime;
                        ofDTO.ModifiedID = codeDTO.ModifiedID;
                        ofDTO.ModifiedDate = codeDTO.ModifiedDate;
                        ofDTO.ModifiedTime = codeDTO.ModifiedTime;

                        // The work phone and email are each added as a primary contact entry, and
                        // only when non-empty. An officer can therefore have zero, one or two
                        // entries.
                        if (!string.IsNullOrEmpty(codeDTO.WorkPhone))
                        {
                            using (ContactInformation ci = new ContactInformation())
                            {
                                ci.InfoType = ContactInfoType.WorkPhone;
                                ci.ContactInfo = codeDTO.WorkPhone;
                                ci.PhoneExt = codeDTO.Extension;
                                ci.PrimaryIndicator = true;
                                ofDTO.ContactInformationList.Add(ci);
                            }
                        }

                        if (!string.IsNullOrEmpty(codeDTO.EmailAddress))
                        {
                            using (ContactInformation ci = new ContactInformation())
                            {
                                ci.InfoType = ContactInfoType.Email;
                                ci.ContactInfo = codeDTO.EmailAddress;
                                ci.PrimaryIndicator = true;
                                ofDTO.ContactInformationList.Add(ci);
                            }
                        }

                        // Are there external ID for this officer
                        WriteDebugFilesToDisk(_debugPluginId, _debugCaseNumber, "CommonExtractor.GetOfficer", "new XtrnIDsDALC");

                        // Lists external ID records for this officer on key 2. Type, external ID
                        // and ID are trimmed, while the audit fields are copied as stored.
                        using (XtrnlIDsDALC extenalIdDal = new XtrnlIDsDALC(this._quasaLin.DataFilePath("XTRNLIDS"), " ", true, BtrFileMode.SHARED, -1, " "))
                        {
                            XtrnlIDs xtrnlIDsDTO = new XtrnlIDs();
                            xtrnlIDsDTO.AutoTrimFields = true;
                            xtrnlIDsDTO.ID = codeDTO.ID;

                            foreach (XtrnlIDs x in extenalIdDal.GetList(xtrnlIDsDTO, 2))
                            {
                                OfficerExternalId idToAdd = new OfficerExternalId();
                                idToAdd.IdType = x.IDType.Trim();
                                idToAdd.ExternalID = x.ExternalID.Trim();
                                idToAdd.Id = x.ID.Trim();

                                idToAdd.CreatedID = x.CreatedID;
                                idToAdd.CreatedDate = x.CreatedDate;
                                idToAdd.CreatedTime = x.CreatedTime;
                                idToAdd.ModifiedID = x.ModifiedID;
                                idToAdd.ModifiedDate = x.ModifiedDate;
                                idToAdd.ModifiedTime = x.ModifiedTime;

                                ofDTO.OfficerExternalIDs.Add(idToAdd);
                            }

                            if (xtrnlIDsDTO != null)
                            {
                                xtrnlIDsDTO.Dispose();
                                xtrnlIDsDTO = null;
                            }
                        }

                        // Use signatures
                        if (_quasaLin.Depart.UseSignatures == "Y")
                        {
                            WriteDebugFilesToDisk(_debugPluginId, _debugCaseNumber, "CommonExtractor.GetOfficer", "Officer Signature");
                            // Signature data is stored as IMGBNRY records with image type "PR"
                            // under the officer ID. AutoTrimFields is off for the probe so that
                            // the stored binary text is not trimmed.
                            using (ImgBnryDALC imgBnryDAL = new ImgBnryDALC(this._quasaLin.DataFilePath("IMGBNRY"), " ", true, BtrFileMode.SHARED, -1, " "))
                            {
                                string sSigData = string.Empty;

                                ImgBnry imgBnryDTO = new ImgBnry();
                                imgBnryDTO.AutoTrimFields = false;
                                imgBnryDTO.ID = codeDTO.ID;
                                imgBnryDTO.ImageType = "PR";

                                List<ImgBnry> imageBinaryList = imgBnryDAL.GetList(imgBnryDTO, 0);
                                imgBnryDTO.Dispose();
                                imgBnryDTO = null;


                                foreach (ImgBnry iDto in imageBinaryList)
                                {
                                    // Each record's variable portion has trailing NUL characters
                                    // removed, since new char[1] holds a single '\0'. The pieces
                                    // are then joined in list order into one signature string.
                                    sSigData += iDto.VarPortion.TrimEnd(new char[1]);
                                }

                                if (sSigData.Length > 0)
                                {
                                    try
                                    {
                                        // Code page 1252 turns each character back into one byte
                                        // before Base64 encoding, so the stored binary text
                                        // becomes bytes again. An empty signature string skips
                                        // this step and adds no signature.
                                        string sSigDataBase64 = System.Convert.ToBase64String(Encoding.GetEncoding(1252).GetBytes(sSigData));
                                        ofDTO.OfficerSignatures.Add(sSigDataBase64);
                                    }
                                    catch (Exception e)
                                    {
                                        // Any failure in encoding is rethrown with a readable
                                        // message. The original exception is kept as the inner
                                        // exception.
                                        throw new Exception("Unable to extract a valid signature image. (" + e.Message + ")", e);
                                    }
                                }
                            }
                        }
                    }
                }
                WriteDebugFilesToDisk(_debugPluginId, _debugCaseNumber, "CommonExtractor.GetOfficer", "bottom");

                // The FFCODES DTO is disposed whether or not the lookup matched, and the officer
                // DTO is returned either way.
                if (codeDTO != null)
                {
                    codeDTO.Dispose();
                    codeDTO = null;
                }

                return ofDTO;
            }
        }

        /// <summary>
        /// Gets the agency information matching the passed agency code.
        /// </summary>
        public void GetAgencyInformation(String agencyCode, ref string agencyOri, ref string agencyName)
        {
            // Set the default values based on system and environment
            agencyOri = string.Empty;
            // Both outputs are reset first, so values passed in by the caller never survive. The
            // switch then sets defaults from the current system's department record.
            agencyName = string.Empty;
            // Civ, Jms, Rms, Mps and Rep supply both ORI and name. Ams, Ems, Fms, Inv and Qst
            // supply only a name and leave ORI empty. Any other system leaves both empty.
            switch (_quasaLin.CurrentSystem)
            {
                case ZalveroSystem.Ams:
                    agencyOri = string.Empty;
                    agencyName = _quasaLin.AControl.DeptName.Trim();
                    break;
                case ZalveroSystem.Civ:
                    agencyOri = _quasaLin.CDepart.ORI.Trim();
                    agencyName = _quasaLin.CDepart.DeptName.Trim();
                    break;
                case ZalveroSystem.Ems:
                    agencyOri = string.Empty;
                    agencyName = _quasaLin.EDepart.AgencyName.Trim();
                    break;
                case ZalveroSystem.Fms:
                    agencyOri = string.Empty;
                    agencyName = _quasaLin.FDepart.DeptName.Trim();
                    break;
                case ZalveroSystem.Inv:
                    agencyOri = string.Empty;
                    agencyName = _quasaLin.IDepart.DeptName.Trim();
                    break;
                case ZalveroSystem.Jms:
                    agencyOri = _quasaLin.JDepart.ORI.Trim();
                    agencyName = _quasaLin.JDepart.DeptName.Trim();
                    break;
                case ZalveroSystem.Rms:
                case ZalveroSystem.Mps:
                    agencyOri = _quasaLin.Depart.ORI.Trim();
                    agencyName = _quasaLin.Depart.DeptName.Trim();
                    break;
                case ZalveroSystem.Qst:
                    agencyOri = string.Empty;
                    agencyName = _quasaLin.Company.DeptName.Trim();
                    break;
                case ZalveroSystem.Rep:
                    agencyOri = _quasaLin.RDepart.ORI.Trim();
                    agencyName = _quasaLin.RDepart.DeptName.Trim();
                    break;
            }

            // Get the details of the agency.
            if (!String.IsNullOrEmpty(agencyCode))
            {
                // Only a non-empty agency code triggers this AGENCY lookup. It searches with PorF
                // "P" on key 0.
                using (AgencyDALC agencyDAL = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ", true, BtrFileMode.SHARED, -1, " "))
                {
                    Agency agencyDTO = new Agency();
                    agencyDTO.AutoTrimFields = true;
                    agencyDTO.AgencyCode = agencyCode;
                    agencyDTO.PorF = "P";

                    // A matching agency record replaces both defaults, with ORI from the record
                    // and name from its Desc. When nothing matches, the system defaults stay.
                    if (agencyDAL.Get(ref agencyDTO, 0))
                    {
                        agencyOri = agencyDTO.ORI;
                        agencyName = agencyDTO.Desc;
                    }
                }
            }
        }

        /// <summary>
        /// Wrapper for GetAgencyInformation that takes the values from the agency depart string.
        /// </summary>
        public void GetAgencyInformationFromAgencyDepart(String agencyCode, ref string agencyOri, ref string agencyName)
        {
            // Both values are then replaced by the depart string looked up for the same code.
            GetAgencyInformation(agencyCode, ref agencyOri, ref agencyName);

            // A separate, short-lived LookupDataManager is used here rather than the instance
            // field. It is disposed when the block ends.
            using (LookupDataManager ldm = new LookupDataManager(_quasaLin))
            {
                // Both outputs are overwritten from this depart string without any test. So the
                // depart string's ORI and DeptName are the final result, even when the agency
                // lookup above found a record.
                DepartString departString = ldm.GetDepartAgencyDepartString(agencyCode, "P");

                agencyOri = departString.ORI;
                agencyName = departString.DeptName;

                departString = null;
            }
        }


        #region Case Images
        /// <summary>
        /// Gets the case images without the rendered crash diagram. Non-diagram images are
        /// included.
        /// </summary>
        public List<QuaveVik.Zalvero.DataObjects.Image> GetCaseImages(string caseNumber)
        {
            return GetCaseImages(caseNumber, false);
        }
        /// <summary>
        /// Includes non-diagram images. includeDiagram decides whether the crash diagram is
        /// rendered.
        /// </summary>
        public List<QuaveVik.Zalvero.DataObjects.Image> GetCaseImages(string caseNumber, bool includeDiagram)
        {
            return GetCaseImages(caseNumber, includeDiagram, true);
        }

        /// <summary>
        /// Builds image DTOs for a case from IMAGES records and their files under Disk(9), and adds
        /// a crash diagram entry for accidents. Width, height, format, resolution, compression, bit
        /// depth, MIME type and Base64 data come from the image file itself, not from the record.
        /// </summary>
        public List<QuaveVik.Zalvero.DataObjects.Image> GetCaseImages(string caseNumber, bool includeDiagram, bool includeNonDiagramImages)
        {
            LogDetails(TraceEventType.Information, "Exporting crash# " + caseNumber + ": (GetCaseImages includeDiagram = " + includeDiagram.ToString() + ")");

            List<QuaveVik.Zalvero.DataObjects.Image> imageList = new List<QuaveVik.Zalvero.DataObjects.Image>();

            if (includeNonDiagramImages)
            {
                using (ImagesDALC imagesDAL = new ImagesDALC(this._quasaLin.DataFilePath("IMAGES"), " ", true, BtrFileMode.SHARED, -1, " "))
                {
                    Images iDTO = new Images();
                    iDTO.AutoTrimFields = true;
                    iDTO.Number = caseNumber;

                    // IMAGES records for the case number are listed on key 1. The probe DTO is
                    // disposed before the records are processed.
                    List<Images> imageRecordList = imagesDAL.GetList(iDTO, 1);
                    iDTO.Dispose();
                    iDTO = null;

                    string sFilename = String.Empty;
                    string sMaskedFilename = String.Empty;

                    foreach (Images imageRecord in imageRecordList)
                    {
                        // Always exclude
                        if (imageRecord.ImageType.Trim() != "L")
                        {
                            imageRecord.AutoTrimFields = true;
                            // The record's file name is resolved two ways. The de-masked name
                            // becomes the exported FileName, and the masked name locates the
                            // actual file inside Disk(9).
                            sFilename = MaskedImageNames.ReturnDeMaskedImageName(imageRecord.FileName);
                            sMaskedFilename = MaskedImageNames.ReturnMaskedImageName(_quasaLin.Disk(9), imageRecord.FileName);

                            // A record whose masked name resolves to empty is skipped and produces
                            // no image entry.
                            if (!String.IsNullOrEmpty(sMaskedFilename))
                            {
                                imageRecord.AutoTrimFields = true;

                                QuaveVik.Zalvero.DataObjects.Image img = new QuaveVik.Zalvero.DataObjects.Image();
                                img.Active = StringHelper.GetBooleanValue(imageRecord.ActiveYN);
                                img.BookingPhoto = StringHelper.GetBooleanValue(imageRecord.BookingPhoto);
                                img.CreatedDate = imageRecord.CreatedDate;
                                img.CreatedTime = imageRecord.CreatedTime;
                                img.CreatedID = imageRecord.CreatedID;
                                img.ModifiedDate = imageRecord.ModifiedDate;
                                img.ModifiedTime = imageRecord.ModifiedTime;
                                img.ModifiedID = imageRecord.ModifiedID;
                                img.Description = imageRecord.Desc;
                                img.FileName = sFilename;
                                img.ImageDate = imageRecord.ImageDate;
                                img.ImageID = imageRecord.ImageID;
                                // ImageType is taken from the record's RecType. The "L" exclusion
                                // above tests the record's ImageType field instead.
                                img.ImageType = imageRecord.RecType;
                                img.Private = StringHelper.GetBooleanValue(imageRecord.PrivateYN);
                                img.Sensitive = StringHelper.GetBooleanValue(imageRecord.SensitiveYN);

                                // The file is opened once to read its metadata and MIME type.
                                // ImageToBase64 reads the same path again for the data.
                                using (System.Drawing.Image imageImage = System.Drawing.Image.FromFile(_quasaLin.Disk(9) + sMaskedFilename))
                                {
                                    img.ImageWidth = imageImage.Width;
                                    img.ImageHeight = imageImage.Height;

                                    img.FileFormat = new ImageFormatConverter().ConvertToString(imageImage.RawFormat);
                                    img.HorizontalResolution = imageImage.HorizontalResolution;
                                    img.VerticalResolution = imageImage.VerticalResolution;

                                    using (ImagingHelper iH = new ImagingHelper())
                                    {
                                        img.Compression = iH.GetImageCompressionType(imageImage).ToString();
                                        img.BitDepth = iH.GetBitDepth(imageImage);
                                    }
                                    img.ImageData = StringHelper.ImageToBase64(_quasaLin.Disk(9) + sMaskedFilename);
                                    img.MimeType = GetMimeType(imageImage);
                                }

                                imageList.Add(img);
                            }
                        }
                    }
                }
            }

            // Image - Case Diagrams will be present on Accident Cases, and only those cases
            CaseType ccType = new CaseType();
            // Crash diagrams apply only to accident cases, so the case type is resolved separately
            // from the image records.
            using (CaseNumberManager caseMgr = new CaseNumberManager(this._quasaLin))
            {
                ccType = caseMgr.GetCaseType(caseNumber);
            }

            // DiagramExists checks DIAGDATA first and then ACCDIAG. If neither has data, no
            // diagram entry is added whatever includeDiagram says.
            if (ccType == CaseType.Accident && this.DiagramExists(caseNumber))
            {
                // Starting non-empty means that with includeDiagram false, the entry still passes
                // the emptiness check and is listed with this literal as ImageData and no
                // dimensions. With includeDiagram true, an empty render result drops the entry.
                string diagramImageData = "XXXX";
                if (includeDiagram)
                {
                    diagramImageData = GetDiagramBase64(caseNumber);
                }

                if (!string.IsNullOrEmpty(diagramImageData))
                {
                    QuaveVik.Zalvero.DataObjects.Image diagramImage = new QuaveVik.Zalvero.DataObjects.Image();
                    diagramImage.Description = "Crash Diagram";
                    diagramImage.FileName = caseNumber + ".jpg";

                    diagramImage.ImageData = diagramImageData;

                    if (includeDiagram && !string.IsNullOrEmpty(diagramImageData))
                    {
                        // Decodes the rendered Base64 back into an image to fill the same metadata
                        // fields that file images get. The MIME type is not set here.
                        using (System.Drawing.Image bm = StringHelper.Base64ToImage(diagramImageData))
                        {
                            diagramImage.ImageWidth = bm.Width;
                            diagramImage.ImageHeight = bm.Height;
                            diagramImage.FileFormat = new ImageFormatConverter().ConvertToString(bm.RawFormat);
                            diagramImage.HorizontalResolution = bm.HorizontalResolution;
                            diagramImage.VerticalResolution = bm.VerticalResolution;

                            using (ImagingHelper iH = new ImagingHelper())
                            {
                                diagramImage.Compression = iH.GetImageCompressionType(bm).ToString();
                                diagramImage.BitDepth = iH.GetBitDepth(bm);
                            }
                        }
                    }

                    imageList.Add(diagramImage);
                }
            }

            return imageList;
        }
        #endregion Case Images

        #region Case Attachments
        /// <summary>
        /// Loads the attachment files linked to a case and returns them Base64-encoded with their
        /// metadata. With complaintOnly true, only attachments flagged IncludeOnComplaint "Y" are
        /// returned.
        /// </summary>
        public List<Attachment> GetCaseAttachments(string caseNumber, bool complaintOnly)
        {
            CaseType caseType = new CaseType();
            string agencyCodeToUse = string.Empty;

            using (CaseNumberManager m_CaseNumberManager = new CaseNumberManager(_quasaLin))
            {
                caseType = m_CaseNumberManager.GetCaseType(caseNumber);
                // The agency code from the case number picks the agency-specific description for
                // the attachment type code.
                agencyCodeToUse = m_CaseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
            }

            using (AttLinksDALC attachmentLinksDAL = new AttLinksDALC(this._quasaLin.DataFilePath("ATTLINKS"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                AttLinks attLinksDTO = new AttLinks();
                attLinksDTO.AutoTrimFields = true;
                attLinksDTO.CaseNumber = caseNumber;
                // ATTLINKS stores the case type as the enum's integer value in text form. For
                // example, if CaseType.Accident had the value 5, the probe would hold "5".
                attLinksDTO.CaseType = ((int)caseType).ToString();

                List<AttLinks> attachmentLinks = attachmentLinksDAL.GetList(attLinksDTO, 0);
                attLinksDTO.Dispose();
                attLinksDTO = null;

                using (AttachmtDALC attachmentDAL = new AttachmtDALC(this._quasaLin.DataFilePath("ATTACHMT"), " ", true, BtrFileMode.SHARED, -1, " "))
                {
                    Attachmt attDTO = new Attachmt();
                    attDTO.AutoTrimFields = true;

                    List<Attachment> attachments = new List<Attachment>();

                    foreach (AttLinks link in attachmentLinks)
                    {
                        // One ATTACHMT DTO is reused for every link. Clearing it stops fields from
                        // a previous match from leaking into the next GUID lookup.
                        attDTO.tClearRec();
                        attDTO.AttachmentGUID = link.AttachmentGUID;
                        // Links whose GUID has no ATTACHMT record are skipped. Only an exact key
                        // match counts.
                        if (attachmentDAL.GetEqual(ref attDTO, 0) == BtrStatus.Success)
                        {
                            // only send attachments included on complaints
                            if (complaintOnly && attDTO.IncludeOnComplaint != "Y")
                            {
                                // The complaint filter runs after the record has been read,
                                // because the flag lives on the attachment record, not on the
                                // link.
                                continue;
                            }

                            Attachment attachment = new Attachment();
                            attachment.AttachmentGUID = attDTO.AttachmentGUID;
                            attachment.CreatedDate = attDTO.CreatedDate;
                            attachment.CreatedID = attDTO.CreatedID;
                            attachment.CreatedTime = attDTO.CreatedTime;
                            attachment.FileDescription = attDTO.FileDescription;
                            attachment.FiledWithExtension = StringHelper.GetBooleanValue(attDTO.FiledWithExtensionYN);
                            attachment.IncludeOnComplaint = StringHelper.GetBooleanValue(attDTO.IncludeOnComplaint);
                            attachment.ModifiedDate = attDTO.ModifiedDate;
                            attachment.ModifiedID = attDTO.ModifiedID;
                            attachment.ModifiedTime = attDTO.ModifiedTime;
                            attachment.OriginalFileName = attDTO.OriginalFileName;
                            attachment.OriginalFilePath = attDTO.OriginalFilePath;
                            attachment.Sensitive = StringHelper.GetBooleanValue(attDTO.SensitiveYN);

                            attachment.AttachmentType.Code = attDTO.AttachmentType;
                            // The type description comes from lookup table "9550" of the RM tables
                            // for this agency code. The code itself is kept unchanged.
                            attachment.AttachmentType.Description = this._lookupDataManager.GetDescriptionFromCode(LookupTableType.RMTables, "9550", attDTO.AttachmentType, agencyCodeToUse);

                            // Takes the extension from the original file name. For "report.pdf"
                            // this gives ".pdf", FileExtension becomes "pdf", and ".pdf" is
                            // appended to the stored file path below.
                            string sFilename = System.IO.Path.GetExtension(attachment.OriginalFileName);

                            attachment.FileExtension = sFilename.TrimStart(new char[] { '.' });

                            string sFilepath = string.Empty;
                            if (!System.IO.Path.HasExtension(attachment.AttachmentGUID))
                            {
                                // Stored files are named by GUID plus the original extension,
                                // inside Disk(28). GUID "abc" with original "report.pdf" is read
                                // from "<Disk(28)>\abc.pdf".
                                sFilepath = System.IO.Path.Combine(_quasaLin.Disk(28), attachment.AttachmentGUID);
                                sFilepath += sFilename;
                            }

                            // The whole file is read into memory and Base64-encoded. A missing or
                            // unreadable file throws out of this method.
                            byte[] attachmentData = System.IO.File.ReadAllBytes(sFilepath);
                            attachment.AttachmentData = System.Convert.ToBase64String(attachmentData);

                            attachments.Add(attachment);
                            attachment.Dispose();
                        }
                    }

                    attDTO.Dispose();

                    return attachments;
                }
            }
        }

        /// <summary>
        /// Same loading as GetCaseAttachments, but links are keyed by SSN with the MasterNames case
        /// type. The caller supplies the agency code for type descriptions, and there is no
        /// complaint filter.
        /// </summary>
        public List<Attachment> GetMasterNameAttachments(string ssn, string agencyCodeToUse)
        {
            List<Attachment> attachments = new List<Attachment>();

            using (AttLinksDALC attachmentLinksDAL = new AttLinksDALC(this._quasaLin.DataFilePath("ATTLINKS"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                AttLinks attLinksDTO = new AttLinks();
                attLinksDTO.AutoTrimFields = true;
                // ATTLINKS reuses its CaseNumber field for the SSN when the link belongs to a
                // master name.
                attLinksDTO.CaseNumber = ssn;
                attLinksDTO.CaseType = ((int)CaseType.MasterNames).ToString();

                List<AttLinks> attachmentLinks = attachmentLinksDAL.GetList(attLinksDTO, 0);
                attLinksDTO.Dispose();
                attLinksDTO = null;

                using (AttachmtDALC attachmentDAL = new AttachmtDALC(this._quasaLin.DataFilePath("ATTACHMT"), " ", true, BtrFileMode.SHARED, -1, " "))
                {
                    Attachmt attDTO = new Attachmt();
                    attDTO.AutoTrimFields = true;

                    foreach (AttLinks link in attachmentLinks)
                    {
                        attDTO.tClearRec();
                        attDTO.AttachmentGUID = link.AttachmentGUID;
                        if (attachmentDAL.GetEqual(ref attDTO, 0) == BtrStatus.Success)
                        {
                            Attachment attachment = new Attachment() { AttachmentGUID = attDTO.AttachmentGUID };
                            attachment.CreatedDate = attDTO.CreatedDate;
                            attachment.CreatedID = attDTO.CreatedID;
                            attachment.CreatedTime = attDTO.CreatedTime;
                            attachment.FileDescription = attDTO.FileDescription;
                            attachment.FiledWithExtension = StringHelper.GetBooleanValue(attDTO.FiledWithExtensionYN);
                            attachment.IncludeOnComplaint = StringHelper.GetBooleanValue(attDTO.IncludeOnComplaint);
                            attachment.ModifiedDate = attDTO.ModifiedDate;
                            attachment.ModifiedID = attDTO.ModifiedID;
                            attachment.ModifiedTime = attDTO.ModifiedTime;
                            attachment.OriginalFileName = attDTO.OriginalFileName;
                            attachment.OriginalFilePath = attDTO.OriginalFilePath;
                            attachment.Sensitive = StringHelper.GetBooleanValue(attDTO.SensitiveYN);

                            attachment.AttachmentType.Code = attDTO.AttachmentType;
                            attachment.AttachmentType.Description = this._lookupDataManager.GetDescriptionFromCode(LookupTableType.RMTables, "9550", attDTO.AttachmentType, agencyCodeToUse);

                            string sFilename = System.IO.Path.GetExtension(attachment.OriginalFileName);

                            attachment.FileExtension = sFilename.TrimStart(new char[] { '.' });

                            string sFilepath = string.Empty;
                            if (!System.IO.Path.HasExtension(attachment.AttachmentGUID))
                            {
                                sFilepath = System.IO.Path.Combine(_quasaLin.Disk(28), attachment.AttachmentGUID);
                                sFilepath += sFilename;
                            }

                            byte[] attachmentData = System.IO.File.ReadAllBytes(sFilepath);
                            attachment.AttachmentData = System.Convert.ToBase64String(attachmentData);

                            attachments.Add(attachment);
                            attachment.Dispose();
                        }
                    }

                    attDTO.Dispose();
                }
            }

            return attachments;
        }
        #endregion Case Attachments

        #region Additional Officers
        /// <summary>
        /// Appends to the caller's list every officer on the case whose OFFICER record has the
        /// given type. Officers are ordered by ranking number and resolved through GetOfficer.
        /// Earlier entries in the list are left as they are.
        /// </summary>
        public void GetAdditionalOfficers(string caseNumber, OfficerType officerType, ref List<QuaveVik.Zalvero.DataObjects.Officer> officerList)
        {
            using (OfficerDALC OfficerDAL = new OfficerDALC(this._quasaLin.DataFilePath("OFFICER"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                QuaveVik.Zalvero.Common.Objects.Officer OfficerDTO = new QuaveVik.Zalvero.Common.Objects.Officer();
                OfficerDTO.AutoTrimFields = true;
                OfficerDTO.CaseNum = caseNumber;

                SortedList<int, string> officerToSort = new SortedList<int, string>();

                foreach (QuaveVik.Zalvero.Common.Objects.Officer x in OfficerDAL.GetList(OfficerDTO, 0))
                {
                    x.AutoTrimFields = true;

                    // Officer type is stored as the enum's integer value in text form. Only
                    // records whose text matches exactly are kept.
                    if (x.OfficerType == ((int)officerType).ToString())
                    {
                        // The sorted list orders officer IDs by numeric ranking. A non-numeric
                        // ranking throws FormatException from int.Parse, and two officers with the
                        // same ranking make Add throw ArgumentException.
                        officerToSort.Add(int.Parse(x.OfficerTypeRankingNumber), x.OfficerID);
                    }
                }

                // The counter is incremented before use, so the lowest-ranked officer gets
                // sequence "2", the next "3", and so on.
                int counter = 1;
                foreach (KeyValuePair<int, string> kvp in officerToSort)
                {
                    counter++;

                    {
                        QuaveVik.Zalvero.DataObjects.Officer ofDTO = GetOfficer(kvp.Value, officerType, counter.ToString());
                        // IDs with no FFCODES record come back with an empty OfficerId and are
                        // left out. The remaining officers keep the sequence numbers already
                        // assigned.
                        if (!string.IsNullOrEmpty(ofDTO.OfficerId))
                        {
                            officerList.Add(ofDTO);
                        }
                    }
                }
            }
        }

        #endregion Additional Officers


        /// <summary>
        /// Reports whether a case has diagram data in either store. A DIAGDATA record with a
        /// non-blank variable portion counts first, and an ACCDIAG record for the case counts
        /// otherwise.
        /// </summary>
        private bool DiagramExists(string caseNumber)
        {
            bool exists = false;

            using (DIAGDATADALC dataDAL = new DIAGDATADALC(_quasaLin.DataFilePath("DIAGDATA"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                DIAGDATA dataDTO = new DIAGDATA();
                dataDTO.CaseNumber = caseNumber;

                List<DIAGDATA> dataRecordList = dataDAL.GetList(dataDTO, 0);
                dataDTO.Dispose();

                if (dataRecordList.Count > 0)
                {
                    // Only the first DIAGDATA record returned is examined. If it is blank, the
                    // method falls back to ACCDIAG even when later records hold data.
                    if (!string.IsNullOrEmpty(dataRecordList[0].VarPortion.Trim()))
                    {
                        exists = true;
                    }
                }
            }

            if (!exists)
            {
                using (AccDiagDALC accdiagDAL = new AccDiagDALC(this._quasaLin.DataFilePath("ACCDIAG"), " ", true, BtrFileMode.SHARED, -1, " "))
                {
                    AccDiag accdiagDTO = new AccDiag();
                    accdiagDTO.AccidentNum = caseNumber;

                    exists = accdiagDAL.Get(ref accdiagDTO, 0);
                }
            }

            return exists;
        }

        /// <summary>
        /// ACCDIAG data wins when both stores have a diagram. The external renderer is tried only
        /// when no ACCDIAG record exists.
        /// </summary>
        private string GetDiagramBase64(string caseNumber)
        {
            if (LegacyDiagramExists(caseNumber))
            {
                return GetOldDiagramImage(caseNumber);
            }

            return GetNewDiagramImage(caseNumber);
        }

        /// <summary>
        /// Finds the MIME type by matching the image's raw format GUID against the installed
        /// decoders. Unmatched formats return "image/unknown".
        /// </summary>
        private string GetMimeType(System.Drawing.Image image)
        {
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo encoder in encoders)
            {
                if (encoder.FormatID == image.RawFormat.Guid)
                {
                    return encoder.MimeType;
                }
            }

            return "image/unknown";
        }

        /// <summary>
        /// Renders an ACCDIAG diagram with DIAGETTR.EXE through temporary files and returns it as
        /// JPEG Base64. Every failure path returns an empty string.
        /// </summary>
        private string GetOldDiagramImage(string caseNumber)
        {
            // The temp base name is the system temp folder plus the case number. The data is
            // written to "<base>.DAT" and the bitmap is expected at "<base>.bmp".
            string sBmpFile = System.IO.Path.GetTempPath() + caseNumber;
            string response = string.Empty;

            string sDiagramData = this.GetLegacyDiagramData(caseNumber);
            if (sDiagramData != string.Empty)
            {
                // Runs only when the program started without an exception. The bitmap may still be
                // missing, which the next check handles.
                if (WriteLegacyDiagramImage(sDiagramData, sBmpFile))
                {
                    if (System.IO.File.Exists(sBmpFile + ".bmp"))
                    {
                        using (System.Drawing.Image wdImage = System.Drawing.Image.FromFile(sBmpFile + ".bmp"))
                        {
                            response = ConvertToJpgBase64(wdImage);
                        }

                        // The temporary bitmap is removed after it has been read. A failed delete
                        // is ignored so the result is still returned.
                        try
                        {
                            System.IO.File.Delete(sBmpFile + ".bmp");
                        }
                        catch { }
                    }

                    // The .DAT input file is removed whether or not a bitmap appeared. Delete
                    // errors are ignored here too.
                    try
                    {
                        System.IO.File.Delete(sBmpFile + ".DAT");
                    }
                    catch { }
                }
            }

            return response;
        }

        /// <summary>
        /// Runs DIAGRAMMER.EXE for the case and expects it to leave "&lt;temp folder&gt;&lt;case
        /// number&gt;.bmp". It converts that bitmap to JPEG Base64 and deletes it. If no bitmap
        /// appears, it returns an empty string.
        /// </summary>
        private string GetNewDiagramImage(string caseNumber)
        {
            string diagramBase64 = string.Empty;
            string newBmpFile = System.IO.Path.GetTempPath() + caseNumber + ".bmp";

            LogDetails(TraceEventType.Information, "Exporting crash# " + caseNumber + ": Running Diagrammer to extract Diagram...");
            // The renderer lives in the Disk(16) folder, and Disk(2) is passed to it as its path
            // argument. The call blocks until the program exits.
            RunAccidentDiagramEditor(caseNumber, _quasaLin.Disk(16), _quasaLin.Disk(2));
            LogDetails(TraceEventType.Information, "Exporting crash# " + caseNumber + ": ...Done running Diagrammer to extract Diagram...");

            if (System.IO.File.Exists(newBmpFile))
            {
                LogDetails(TraceEventType.Information, "Exporting crash# " + caseNumber + ": Image file was found at " + newBmpFile);
                using (System.Drawing.Image bm = System.Drawing.Image.FromFile(newBmpFile))
                {
                    diagramBase64 = ConvertToJpgBase64(bm);
                }

                // A leftover temp bitmap only leads to a warning in the log. The extracted data is
                // still returned.
                try
                {
                    System.IO.File.Delete(newBmpFile);
                }
                catch
                {
                    LogDetails(TraceEventType.Warning, "Exporting crash# " + caseNumber + ": Unable to delete temporary image file at " + newBmpFile);
                }

                if (!string.IsNullOrEmpty(diagramBase64))
                {
                    LogDetails(TraceEventType.Information, "Exporting crash# " + caseNumber + ": Image data (" + diagramBase64.Substring(1, 7) + "...)successfully extracted from " + newBmpFile);
                }
                else
                {
                    LogDetails(TraceEventType.Critical, "!!!Exporting crash# " + caseNumber + ": Failed to extract image data from " + newBmpFile);
                }
            }
            else
            {
                LogDetails(TraceEventType.Critical, "!!!Exporting crash# " + caseNumber + ": Image file not found at " + newBmpFile);
            }

            return diagramBase64;
        }

        /// <summary>
        /// Writes to DEBUG_CommonExtractor.txt in Disk(15) only while the department name contains
        /// "Turn Logging On". The event type is not written, just the message and a newline.
        /// </summary>
        private void LogDetails(TraceEventType traceEventType, string messageText)
        {
            if (_quasaLin.Depart.DeptName.Contains("Turn Logging On"))
            {
                File.AppendAllText(_quasaLin.Disk(15) + "DEBUG_CommonExtractor.txt", messageText + "\n");
            }
        }

        /// <summary>
        /// Starts a program without the shell, with standard output redirected, and blocks until it
        /// exits. Start failures throw to the caller.
        /// </summary>
        private void RunProcessAndWait(string executable, string arguments)
        {
            Process process = new Process
            {
                StartInfo =
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        FileName = executable,
                        Arguments = arguments
                    }
            };

            process.Start();
            // All output is read before waiting. Otherwise a child that fills the redirected
            // output buffer would block, and WaitForExit would never return.
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
        }

        /// <summary>
        /// Builds the comma-separated argument list for the diagram renderer, starting with a
        /// leading comma. For case " C42 " and path "D:\Sys\" the arguments are
        /// ,0,0,0,0,462,235,RMS,1,0,C42,Y,8,"D:\Sys\",34,34 with the case number trimmed and the
        /// path quoted.
        /// </summary>
        private void RunAccidentDiagramEditor(string sCase, string diagrammerPath, string systemPath)
        {
            string _cmd = diagrammerPath + "DIAGRAMMER.EXE ";   // Path to executable to be run
            string _args = ",";
            _args += "0,";                        // ViewOnly
            _args += "0,";                        // LeftPos
            _args += "0,";                        // TopPos
            _args += "0,";                        // WinWidth - no longer used
            _args += "462,";                      // ImageWidth
            _args += "235,";                      // ImageHeight
            _args += "RMS,";                      // InitialTab
            _args += "1,";                        // PlaceFlag
            _args += "0,";                        // UpflagConflict
            _args += sCase.Trim() + ",";          // Case number
            _args += "Y,";                        // DAF diagram 
            _args += "8,";                        // Disk index
            _args += "\"" + systemPath + "\",";   // Path
            _args += "34,";                       // SurfaceCode
            _args += "34";                        // LightCode
            RunProcessAndWait(_cmd, _args);
        }

        /// <summary>
        /// Re-encodes an image as JPEG at quality 100 and returns the bytes as Base64. The caller
        /// keeps ownership of the image and disposes it.
        /// </summary>
        private string ConvertToJpgBase64(System.Drawing.Image bmp)
        {
            string converted = string.Empty;

            // Describe Jpg conversion params
            EncoderParameters iiep;
            EncoderParameter iiepQuality;
            System.Drawing.Imaging.Encoder iiEncode = System.Drawing.Imaging.Encoder.Quality;
            // Quality runs from 0 to 100, so 100 asks the JPEG encoder for its least lossy output.
            long iiParamValue = 100L;

            iiepQuality = new EncoderParameter(iiEncode, iiParamValue);
            iiep = new EncoderParameters(1);
            iiep.Param[0] = iiepQuality;

            // Find the Jpg Encoder
            ImageCodecInfo[] codecInfo;
            ImageCodecInfo encoderInfo = null;

            // Scans the installed encoders for the one whose MIME type is "image/jpeg". Save then
            // uses it with the quality parameter above.
            codecInfo = ImageCodecInfo.GetImageEncoders();
            int codecIndex = codecInfo.GetUpperBound(0);

            codecIndex = 0;
            for (; codecIndex < codecInfo.GetUpperBound(0); codecIndex++)
            {
                if (codecInfo[codecIndex].MimeType == "image/jpeg")
                {
                    encoderInfo = codecInfo[codecIndex];
                    break;
                }
            }

            // The stream is closed in a finally block, so it is released even when Save throws.
            // The exception still reaches the caller.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            try
            {
                bmp.Save(ms, encoderInfo, iiep);
                converted = System.Convert.ToBase64String(ms.ToArray());
            }
            finally
            {
                ms.Close();
            }

            return converted;
        }

        /// <summary>
        /// True when ACCDIAG holds a record for this accident number. Only the record's presence is
        /// tested, not its content.
        /// </summary>
        private bool LegacyDiagramExists(string caseNumber)
        {
            bool exists = false;

            using (AccDiagDALC accdiagDAL = new AccDiagDALC(this._quasaLin.DataFilePath("ACCDIAG"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                AccDiag accdiagDTO = new AccDiag();
                accdiagDTO.AccidentNum = caseNumber;

                exists = accdiagDAL.Get(ref accdiagDTO, 0);
            }

            return exists;
        }

        /// <summary>
        /// Reads an ACCDIAG record and swaps its leading four-character template marker for the
        /// matching ACCDIAGT template text. That produces the full input for DIAGETTR.EXE.
        /// </summary>
        private string GetLegacyDiagramData(string caseNumber)
        {
            string diagramRecord = string.Empty;

            using (AccDiagDALC accdiagDAL = new AccDiagDALC(this._quasaLin.DataFilePath("ACCDIAG"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                AccDiag accdiagDTO = new AccDiag();
                accdiagDTO.AccidentNum = caseNumber;

                if (accdiagDAL.Get(ref accdiagDTO, 0))
                {
                    diagramRecord = accdiagDTO.VarPortion;
                    if (diagramRecord != string.Empty)
                    {
                        // Characters 1 to 3 of the record, after any trimming, name the template.
                        // For a record starting "X012..." the key is "TEMPLAT012", and on a hit
                        // the result is the template text followed by the record from character 4
                        // on. A record shorter than four characters throws here.
                        string sTempNum = "TEMPLAT" + diagramRecord.Substring(1, 3).ToString().Trim();
                        string sTData = GetLegacyDiagramTData(sTempNum);

                        // If no template is found, the record is returned unchanged with its
                        // marker still in place.
                        if (sTData != string.Empty)
                        {
                            diagramRecord = sTData + diagramRecord.Substring(4);
                        }
                    }
                }
            }

            return diagramRecord;
        }

        /// <summary>
        /// Returns the template text stored under the given key, or an empty string when ACCDIAGT
        /// has no record for it.
        /// </summary>
        private string GetLegacyDiagramTData(string templateNum)
        {
            string response = string.Empty;

            using (AccDiagTDALC accdiagTDAL = new AccDiagTDALC(this._quasaLin.DataFilePath("ACCDIAGT"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                AccDiagT accdiagTDTO = new AccDiagT();
                accdiagTDTO.TemplateNum = templateNum;

                if (accdiagTDAL.Get(ref accdiagTDTO, 0))
                {
                    response = accdiagTDTO.VarPortion;
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the diagram text to "&lt;outputFile&gt;.DAT" and runs DIAGETTR.EXE from Disk(2),
        /// passing outputFile as its only argument. It returns false only if starting or waiting on
        /// the program throws, so a false result does not tell whether a bitmap was written.
        /// </summary>
        private bool WriteLegacyDiagramImage(string diagram, string outputFile)
        {
            bool response = true;

            string _cmd = _quasaLin.Disk(2) + "DIAGETTR.EXE ";   // Path to executable to be run

            // File errors here are not caught. A failure to create the .DAT file throws out of
            // GetOldDiagramImage instead of returning false.
            System.IO.StreamWriter sw = System.IO.File.CreateText(outputFile + ".DAT");
            try
            {
                sw.Write(diagram);
            }
            finally
            {
                sw.Close();
            }

            try
            {
                RunProcessAndWait(_cmd, outputFile);
            }
            catch (Exception)
            {
                response = false;
            }

            return response;
        }



        /// <summary>
        /// Appends one line to the plugin's debug file when debug mode is on and a folder is set.
        /// Every exception is swallowed, so tracing can never interrupt an extraction.
        /// </summary>
        private void WriteDebugFilesToDisk(string pluginID, string caseNumber, string methodName, string errorMessage)
        {
            try
            {
                if (this._debugMode && !string.IsNullOrWhiteSpace(_debugFolder))
                {
                    using (FileHelper fH = new FileHelper())
                    {
                        // Each line holds the short date and time, the case number left-aligned
                        // and padded to 20 characters, then "method: message". For example, case
                        // "C42" takes 20 columns before the method name.
                        fH.AppendToFile(System.IO.Path.Combine(_debugFolder, pluginID + "_debug.txt"), string.Format("{0:d} {0:t}", DateTime.Now) + "  " + string.Format("{0,-20}", caseNumber) + " " + methodName + ": " + errorMessage);
                    }
                }
            }
            catch {}
        }
    }
}
