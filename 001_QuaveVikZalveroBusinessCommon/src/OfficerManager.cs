namespace QuaveVik.Zalvero.Business.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Provides officer data management functionality.
    /// </summary>
    public class OfficerManager : IDisposable
    {
        #region Fields

        /// <summary>
        /// The last error message.
        /// </summary>
        private string _lastError = string.Empty;

        /// <summary>
        /// The officer data transfer object.
        /// </summary>
        private Officer _officerDto;

        /// <summary>
        /// The officer data access layer component.
        /// </summary>
        private OfficerDALC _officerDALC;

        /// <summary>
        /// The QuasaLin data transfer object.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Determines if the officer file is open.
        /// </summary>
        private bool _fileIsOpen;

        /// <summary>
        /// Contains the officer file path.
        /// </summary>
        private string _dataPath = string.Empty;

        /// <summary>
        /// The full path of the officer file.
        /// </summary>
        private string _dataFileFullPath = string.Empty;

        /// <summary>
        /// Whether or not this object has been disposed.
        /// </summary>
        private bool _disposed;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OfficerManager"/> class.
        /// </summary>
        /// <param name="quasaLin">
        /// The QuasaLin.
        /// </param>
        public OfficerManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;

            _fileIsOpen = false;
            // The officer file path defaults to the environment's OFFICER entry. The file itself
            // is not opened here; OpenOfficer opens it on the first call that needs it.
            _dataFileFullPath = _quasaLin.FullDB("OFFICER");
        }

        #region Properties

        /// <summary>
        /// Gets or sets the officer data path.
        /// </summary>
        public string DataPath
        {
            get
            {
                return _dataPath;
            }

            set
            {
                // The value must not be null, since Trim is called on it. The trimmed path goes
                // through FixPath, and "OFFICER.ZUR" is then appended directly to whatever FixPath
                // returns.
                _dataPath = value.Trim();

                using (FileHelper fileHelper = new FileHelper())
                {
                    _dataPath = fileHelper.FixPath(_dataPath);
                }

                // Only the path string changes here. Once OpenOfficer has run, the open DALC stays
                // on the earlier file, because OpenOfficer never opens a second time for this
                // instance.
                _dataFileFullPath = _dataPath + "OFFICER.ZUR";
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the agency ID for the specified officer ID.
        /// </summary>
        /// <param name="id">
        /// The officer ID.
        /// </param>
        /// <returns>
        /// The agency ID for the specified officer ID.
        /// </returns>
        public string GetAgencyOfOfficer(string id)
        {
            // This overload treats the officer as non-fire personnel, so the lookup reads the
            // environment's FFCODES data file.
            return GetAgencyOfOfficer(id, false);
        }

        /// <summary>
        /// Retrieves the agency ID for the specified officer ID.
        /// </summary>
        /// <param name="id">
        /// The officer ID.
        /// </param>
        /// <param name="firePersonnel">
        /// A value identifying if fire personnel is to be returned.
        /// </param>
        /// <returns>
        /// The agency ID for the specified officer ID.
        /// </returns>
        public string GetAgencyOfOfficer(string id, bool firePersonnel)
        {
            string ffcodesFilePath = string.Empty;
            string agencyId = string.Empty;

            // A null or empty id skips the lookup entirely and falls through to the department's
            // agency.
            if (!string.IsNullOrEmpty(id))
            {
                // Fire personnel codes are read from a fixed disk slot: slot 1 under EMS billing
                // and slot 7 for any other system. All other officers use the environment's
                // FFCODES data file path.
                if (firePersonnel)
                {
                    if (_quasaLin.CurrentSystem == ZalveroSystem.Ems)
                    {
                        ffcodesFilePath = Path.Combine(_quasaLin.Disk(1), "FFCODES.ZUR");
                    }
                    else
                    {
                        ffcodesFilePath = Path.Combine(_quasaLin.Disk(7), "FFCODES.ZUR");
                    }
                }
                else
                {
                    ffcodesFilePath = _quasaLin.DataFilePath("FFCODES");
                }

                using (FFCodesDALC ffcodesDalc = new FFCodesDALC(
                    ffcodesFilePath,
                    " ",
                    true,
                    BtrFileMode.Normal,
                    -1,
                    " "))
                {
                    FFCodes ffcodes = new FFCodes();
                    // The record is looked up by ID alone, and its Troop field carries the agency.
                    ffcodes.ID = id;

                    if (ffcodesDalc.Get(ref ffcodes))
                    {
                        agencyId = ffcodes.Troop;
                    }
                }
            }

            // If the id is not found, or the record's Troop is empty, the current department's
            // Troop is returned. The result is therefore empty only when that value is empty too.
            if (string.IsNullOrEmpty(agencyId))
            {
                agencyId = _quasaLin.Depart.Troop;
            }

            return agencyId;
        }

        /// <summary>
        /// Retrieves the officer type description for the specified officer type.
        /// </summary>
        /// <param name="officerType">
        /// The officer type.
        /// </param>
        /// <returns>
        /// The officer type description for the specified officer type.
        /// </returns>
        public string GetOfficerTypeDescription(OfficerType officerType)
        {
            return EnumExtensions.GetAttribute<OfficerType>(PerformEnumerationAttributeField.Description, officerType);
        }

        /// <summary>
        /// Retrieves the officer code for the specified officer type.
        /// </summary>
        /// <param name="officerType">
        /// The officer type.
        /// </param>
        /// <returns>
        /// The officer code for the specified officer type.
        /// </returns>
        public string GetOfficerCode(OfficerType officerType)
        {
            // The stored OfficerType field holds this code attribute, not the enum name. Every
            // lookup key below depends on it, and Delete treats a code of "-1" specially.
            return EnumExtensions.GetAttribute<OfficerType>(PerformEnumerationAttributeField.Code, officerType);
        }

        /// <summary>
        /// Retrieves a value identfying if the ID exists in the specified case number, case type, and officer type.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <returns>
        /// A value identfying if the ID exists in the specified case number, case type, and officer type.
        /// </returns>
        public bool IsOneIdPresent(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue)
        {
            bool result = false;
            // _officerDto is shared by every method in this class. tClearRec must come before the
            // key fields are set, or values left over from an earlier call would narrow this
            // search.
            this.OpenOfficer();
            this._officerDto.tClearRec();
            this._officerDto.CaseNum = controlnumber;
            this._officerDto.CaseType = caseTypeValue.ToString();
            this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);

            List<Officer> officers = this._officerDALC.GetList(this._officerDto, 0);

            // Each returned record is checked again, with AutoTrimFields set first so padded
            // fields compare with the trimmed case number. A record counts only when case number,
            // case type and officer type code all match. controlnumber must not be null because
            // Trim is called on it.
            if (officers.Count > 0)
            {
                foreach (Officer officer in officers)
                {
                    officer.AutoTrimFields = true;

                    if (officer.CaseNum == controlnumber.Trim() && officer.CaseType == caseTypeValue.ToString() && officer.OfficerType == this.GetOfficerCode(officerTypeValue))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves a value identfying if the ID exists in the specified case number, case type, and officer type.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <param name="officerID">
        /// The officer ID.
        /// </param>
        /// <returns>
        /// A value identfying if the ID exists in the specified case number, case type, and officer type.
        /// </returns>
        public bool IsOfficerInCase(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue, string officerID)
        {
            bool result = false;
            this.OpenOfficer();
            this._officerDto.tClearRec();
            this._officerDto.CaseNum = controlnumber;
            this._officerDto.CaseType = caseTypeValue.ToString();
            this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);
            this._officerDto.OfficerID = officerID;

            // This uses key number 2 with case number, case type, type code and officer ID all
            // filled in. The result is true only when that lookup succeeds.
            if(this._officerDALC.Get(ref this._officerDto, 2))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Retrieves a concatenated value of all officer IDs for the specified case number, case type, and officer type.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <returns>
        /// A concatenated value of all officer IDs for the specified case number, case type, and officer type.
        /// </returns>
        public string GetIdString(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue)
        {
            string result = string.Empty;
            List<Officer> ids = this.GetIdList(controlnumber, caseTypeValue, officerTypeValue);

            if (ids.Count > 0)
            {
                foreach (Officer id in ids)
                {
                    id.AutoTrimFields = true;

                    // Each ID is preceded by a comma and the list ends with one, so each ID stands
                    // between commas (",A,B,"), the form callers search for.
                    result += ",";

                    result += id.OfficerID;
                }

                if (!string.IsNullOrEmpty(result))
                {
                    result += ",";
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves a list of officer IDs for the specified case number, case type, and officer type.
        /// </summary>
        /// <param name="Controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <returns>
        /// A list of officer IDs for the specified case number, case type, and officer type.
        /// </returns>
        public List<Officer> GetIdList(string Controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue)
        {
            // The returned list is never null; it is empty when no record matches the key.
            List<Officer> ids = new List<Officer>();

            this.OpenOfficer();
            this._officerDto.tClearRec();
            this._officerDto.CaseNum = Controlnumber;
            this._officerDto.CaseType = caseTypeValue.ToString();
            this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);

            List<Officer> officers = this._officerDALC.GetList(this._officerDto, 0);

            if (officers.Count > 0)
            {
                foreach (Officer officer in officers)
                {
                    if (_quasaLin.Depart.UseDivisionsYN == "N")
                    {
                        ids.Add(officer);
                    }
                    else
                    {
                        if (_quasaLin.Depart.UseSubdivisionsYN == "Y")
                        {
                            ids.Add(officer);
                        }
                        else
                        {
                            ids.Add(officer);
                        }
                    }
                }
            }

            return ids;
        }

        /// <summary>
        /// Retrives a value identfying if the ID, case number, case type, and officer type exists in the specified compare list.
        /// </summary>
        /// <param name="compareList">
        /// A list of officer IDs.
        /// </param>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <returns>
        /// A value identfying if the ID, case number, case type, and officer type exists in the specified compare list.
        /// </returns>
        public bool IsAssistInList(string compareList, string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue)
        {
            bool result = false;
            List<Officer> officers = this.GetIdList(controlnumber, caseTypeValue, officerTypeValue);

            if (officers.Count > 0)
            {
                foreach (Officer officer in officers)
                {
                    // compareList needs a comma before and after every ID, because an ID matches
                    // only when it is wrapped in commas. Example: ",A12,B7," matches officer B7,
                    // but "A12,B7" matches neither officer. compareList must not be null.
                    if (compareList.Contains("," + officer.OfficerID.Trim() + ","))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves a list of officers for the specified case number, case type, and officer type.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <returns>
        /// A list of officers for the specified case number, case type, and officer type.
        /// </returns>
        public List<Officer> GetOfficerList(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue)
        {
            List<Officer> ids = new List<Officer>();

            if (ids.Count > 0)
            {
                foreach (Officer id in ids)
                {
                    this.IsOfficerInCase(controlnumber, caseTypeValue, officerTypeValue, id.OfficerID.Trim());
                }
            }
            
            return ids;
        }

        /// <summary>
        /// Saves the specified officer.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <param name="officerTypeRank">
        /// The officer type rank.
        /// </param>
        /// <param name="officerIdValue">
        /// The officer ID.
        /// </param>
        /// <returns>
        /// True if the save was successful; othewise, false.
        /// </returns>
        public bool Save(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue, string officerTypeRank, string officerIdValue)
        {
            this.OpenOfficer();

            // officerTypeRank must not be null because Trim is called on it. A blank rank is saved
            // as rank "1".
            if (officerTypeRank.Trim() == string.Empty)
            {
                officerTypeRank = "1";
            }

            this._officerDto.tClearRec();
            this._officerDto.CaseNum = controlnumber;
            this._officerDto.CaseType = caseTypeValue.ToString();
            this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);
            this._officerDto.OfficerTypeRankingNumber = officerTypeRank;
            this._officerDto.OfficerID = officerIdValue;

            // If a record with this key already exists, Get loads it into _officerDto. The key
            // fields are then set again, so the write keeps this key and carries over the loaded
            // record's other fields.
            if (this._officerDALC.Get(ref this._officerDto))
            {
                this._officerDto.CaseNum = controlnumber;
                this._officerDto.CaseType = caseTypeValue.ToString();
                this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);
                this._officerDto.OfficerTypeRankingNumber = officerTypeRank;
                this._officerDto.OfficerID = officerIdValue;
            }

            // A blank officer ID writes nothing. In that case the returned value reflects
            // LastStatus from the Get above, not from a write.
            if (officerIdValue.Trim() != string.Empty)
            {
                this._officerDALC.InsertOrUpdate(this._officerDto);
            }

            return this._officerDALC.LastStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Deletes the specified officer.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <param name="officerTypeRank">
        /// The officer type rank.
        /// </param>
        /// <param name="officerIdValue">
        /// The officer ID.
        /// </param>
        /// <returns>
        /// True if the delete was successful; otherwise, false.
        /// </returns>
        public bool Delete(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue, string officerTypeRank, string officerIdValue)
        {
            bool deleted = false;
            this.OpenOfficer();
            this._officerDto.tClearRec();
            this._officerDto.CaseNum = controlnumber;
            this._officerDto.CaseType = caseTypeValue.ToString();

            // When the type's code is "-1", OfficerType stays cleared, so the delete key carries
            // no officer type.
            if (this.GetOfficerCode(officerTypeValue) != "-1")
            {
                this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);
            }

            this._officerDto.OfficerTypeRankingNumber = officerTypeRank;
            this._officerDto.OfficerID = officerIdValue;

            // First pass...
            deleted = this._officerDALC.Delete(this._officerDto);

            // The retry loop calls GetList with _officerDto as the key, then tests and deletes
            // whatever record _officerDto then holds. A negative officer type value, an empty rank
            // or an empty ID acts as a wildcard for that field; every other field must match after
            // trimming. The loop stops on an empty list, a non-matching record or a failed delete,
            // and runs at most 999 passes (delCount 1 to 999). The result is the outcome of the
            // last delete attempted, so earlier successful deletes still end in false if a later
            // delete fails.
            if (deleted == false)
            {
                // If not deleted, someting must be off in the key. Possibly a stray record with an invalid officer type.
                // Let's try deleting by the first key that matches against the case number and type.
                // Search max 1000 times for a matching record
                for (int delCount = 1; delCount < 1000; delCount++)
                {
                    if (this._officerDALC.GetList(this._officerDto, 0).Count != 0 && 
                        this._officerDto.CaseNum.Trim() == controlnumber.Trim() && 
                        this._officerDto.CaseType.Trim() == caseTypeValue.ToString() &&
                        ((int)officerTypeValue <= -1 || 
                        this.GetOfficerCode(officerTypeValue) == this._officerDto.OfficerType.Trim()) && 
                        (officerTypeRank == string.Empty || officerTypeRank.Trim() == this._officerDto.OfficerTypeRankingNumber.Trim()) && 
                        (officerIdValue == string.Empty || officerIdValue.Trim() == this._officerDto.OfficerID.Trim()))
                    {
                        deleted = this._officerDALC.Delete(this._officerDto);

                        if (deleted == false)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return deleted;
        }

        /// <summary>
        /// Retrieves the officer ID for the specified parameters.
        /// </summary>
        /// <param name="controlnumber">
        /// The case number.
        /// </param>
        /// <param name="caseTypeValue">
        /// The case type.
        /// </param>
        /// <param name="officerTypeValue">
        /// The officer type.
        /// </param>
        /// <param name="officerTypeRank">
        /// The officer type rank.
        /// </param>
        /// <returns>
        /// The officer ID for the specified parameters.
        /// </returns>
        public string ReturnOfficer(string controlnumber, CaseType caseTypeValue, OfficerType officerTypeValue, string officerTypeRank)
        {
            string id = string.Empty;
            this.OpenOfficer();
            this._officerDto.tClearRec();
            this._officerDto.CaseNum = controlnumber;
            this._officerDto.CaseType = caseTypeValue.ToString();
            this._officerDto.OfficerType = this.GetOfficerCode(officerTypeValue);
            this._officerDto.OfficerTypeRankingNumber = officerTypeRank;

            // The record is matched on case number, case type, type code and rank. An empty return
            // does not tell a missing record apart from a record with a blank officer ID.
            if (this._officerDALC.Get(ref this._officerDto))
            {
                id = this._officerDto.OfficerID;
            }

            return id;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Open the officer file for reading and updating data.
        /// </summary>
        private void OpenOfficer()
        {
            // The DTO and DALC are created once per instance and reused by every later call. The
            // DALC is opened with the logged-in ID and the file path current at the first call.
            if (!_fileIsOpen)
            {
                this._officerDto = new Officer();
                this._officerDALC = new OfficerDALC(_dataFileFullPath, _quasaLin.LoggedInID, true);
                this._fileIsOpen = true;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">
        /// Determines if we are disposing of resources or not.
        /// </param>
        protected internal void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (this._officerDALC != null)
                    {
                        this._officerDALC.Dispose();
                        this._officerDALC = null;
                        this._fileIsOpen = false;
                    }

                    if (_quasaLin != null)
                    {
                        // Only the environment reference is released here. Any later call that
                        // reads _quasaLin, including the first OpenOfficer, will throw
                        // NullReferenceException.
                        this._quasaLin = null;
                    }
                }

                // Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion
    }
}
