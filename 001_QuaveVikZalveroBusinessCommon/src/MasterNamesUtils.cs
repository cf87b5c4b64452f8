/*
 * Keeps the master names files in step with case data: the NMS person record, NMS1 per-case
 * reference rows, NMS2A marks, NMS2C extra details and previous addresses, NMS3 vehicles, and
 * ALIAS1 and PRIORNMS name history. Suspect, victim, other-person and citation operator or owner
 * updaters read the NMS row by SSN, most of them under a lock. They let the case overwrite it only
 * for a new person, a missing record, or the same case date or number. They keep a pre-update
 * snapshot, merge the incoming fields, write, then pass old address and old name to the history
 * files and rebuild NMS1 rows charge by charge. A shared host object supplies file paths and
 * department settings, and a shared flag carries the expunged-charge result from SetExpungedCharge
 * back to the rebuild loops.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    /// Works only through the host object given to the constructor. Nearly every method opens its
    /// own data access objects from that object's file paths, so none of them may run after Dispose
    /// has cleared the reference.
    /// </summary>
    public class MasterNamesUtils : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool) so that a second Dispose call does nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Host object for data file paths, logged-in ID, LapPakInstalled and department settings
        /// such as State, UpdateSexCrimeYN and UseECitationYN. It is only borrowed: Dispose drops
        /// the reference but never disposes it.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Shared between SetExpungedCharge and the three NMS1 rebuild loops. Each loop resets it
        /// to false before its first charge and reads it after the last one to decide whether to
        /// delete every reference row for the person type.
        /// </summary>
        private bool _allChargesExpunged;

        /// <summary>
        /// Native function that turns a last name into the key stored in SoundexKey, SoundExKey and
        /// the alias Soundex fields. The updaters call it for every record they write, so the DLL
        /// must be loadable wherever these methods run.
        /// </summary>
        [DllImport("qpro32.dll")]
        private static extern string Soundex(string data);

        /// <summary>
        /// Holds the most recent message set by an updater, such as a lock refusal or a failed
        /// step. The citation charge methods also use it as a running trace of what they did at
        /// each sequence number.
        /// </summary>
        public string LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }
        private string _lastError = String.Empty;

        /// <summary>
        /// Stores the host object without checking it, so a null argument only fails later when a
        /// method reads a file path.
        /// </summary>
        public MasterNamesUtils(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        #region IDisposable Members

        /// <summary>
        /// Runs the managed cleanup and then suppresses finalization, which is harmless here
        /// because the class declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the host reference when called with disposing true. The _disposed flag makes
        /// repeated calls safe to issue.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed) {
                if (disposing) {
                    if (_quasaLin != null) {
                        _quasaLin = null;
                    }
                }
                _disposed = true;
            }
        }

        #endregion IDisposable Members

        #region Suspect

        /// <summary>
        /// Merges a Suspect1 into the NMS record for its SSN and then rebuilds that suspect's NMS1
        /// rows. It returns true only when the NMS write succeeds, and false when the preconditions
        /// fail or another user holds the record in an unattended run. The noCrime argument is not
        /// read.
        /// </summary>
        public bool CheckNmsNms2UpdateForSuspect1(Suspect1 suspect1, CaseInformation caseInfo, bool newOffender, bool unattended, bool noCrime)
        {
            bool updated = false;
            // Defect #60745
            bool addressChanged = false;
            // These locals capture the stored address before it is overwritten. After the write,
            // AddPreviousAddress needs the old address, so it is put back into tempNms just for
            // that call.
            String preStreetNum = string.Empty;
            String preStreetPreDir = string.Empty;
            String preStreetName = string.Empty;
            String preStreetApt = string.Empty;
            String preStreetPostDir = string.Empty;
            String preStreetSuf = string.Empty;
            String preCity = string.Empty;
            String preState = string.Empty;
            String preJur = string.Empty;
            // tempNms is the buffer that gets read, merged and written. alias1Nms receives a copy
            // of the record as it was on disk, which is what AddAliasName compares against.
            Nms tempNms = new Nms();
            Nms alias1Nms = new Nms();

            _lastError = String.Empty;

            // Opened with the logged-in ID so the lock taken below belongs to this user. It is
            // unlocked and disposed at the end of the method on every path that gets past the
            // lock.
            NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");

            // An empty SSN, the unknown-person last name, or a Cadet or Search case stops the
            // method before any file is touched. It returns false and leaves a message in
            // LastError.
            if (String.IsNullOrEmpty(suspect1.SSN.Trim()) || suspect1.LastName.Trim() == "***UNKNOWN***" ||
                caseInfo.CaseType == CaseType.Cadet || caseInfo.CaseType == CaseType.Search) {
                _lastError = "Unable to proceed - initial test conditions not met.";
                return false;
            }

            // Clearing the buffer first means that when the SSN is absent from file, the fields
            // start empty rather than holding leftovers, so the merge below builds a fresh record.
            tempNms.tClearRec();
            tempNms.SSN = suspect1.SSN.Trim();
            try {
                // LockMultiRecord also reads the record, and LastStatus afterwards tells whether
                // the SSN already exists. The lock message lands in LastError either way; attended
                // callers get the exception rethrown, unattended ones stop only for a record held by
                // another.
                if (nmsDalc.LockMultiRecord(ref tempNms, 0) == false) {
                    throw new RecordLockedException(_lastError);
                }
            } catch (RecordLockedException rlEx) {
                _lastError = tempNms.SSN.Trim() + ": Master Names record cannot be updated, someone is editing this person. ";
                if (!unattended) {
                    throw new RecordLockedException(_lastError, rlEx);
                }
                if (nmsDalc.RecordWasLocked) {
                    return false;
                }
            }

            // The suspect may overwrite the stored person only when one of these holds: the caller
            // flags a new offender, the read found no record, or the stored CaseDate or CaseNum
            // belongs to this case. Otherwise a newer case owns the record and only the unlock
            // below runs.
            if (newOffender || nmsDalc.LastStatus != BtrStatus.Success || tempNms.CaseDate == caseInfo.CaseDate ||
                tempNms.CaseNum == caseInfo.CaseNumber) {
                // Defect #60745 
                alias1Nms.tRecBuffer = tempNms.tRecBuffer;
                // A failed read means an insert, so there is no old address to keep. For an
                // existing row, every address part is saved before the merge overwrites it.
                if (nmsDalc.LastStatus != BtrStatus.Success) {
                    // a new record being added
                    addressChanged = false;
                } else {
                    // an existing record being modified
                    preJur = tempNms.Jur.Trim();
                    preCity = tempNms.City.Trim();
                    preState = tempNms.State.Trim();
                    preStreetApt = tempNms.StreetApt.Trim();
                    preStreetName = tempNms.StreetName.Trim();
                    preStreetNum = tempNms.StreetNum.Trim();
                    preStreetPostDir = tempNms.StreetPostDir.Trim();
                    preStreetPreDir = tempNms.StreetPreDir.Trim();
                    preStreetSuf = tempNms.StreetSuf.Trim();
                    // Compares apartment, street name, number, post-direction, pre-direction, city
                    // and state. Any single difference is enough to trigger the previous-address
                    // step after the write.
                    addressChanged = (tempNms.StreetApt.Trim() != suspect1.StreetApt.Trim()) ||
                        (tempNms.StreetName.Trim() != suspect1.StreetName.Trim()) ||
                        (tempNms.StreetNum.Trim() != suspect1.StreetNum.Trim()) ||
                        (tempNms.StreetPostDir.Trim() != suspect1.StreetPostDir.Trim()) ||
                        (tempNms.StreetPreDir.Trim() != suspect1.StreetPreDir.Trim()) ||
                        (tempNms.City.Trim() != suspect1.City.Trim()) ||
                        (tempNms.State.Trim() != suspect1.State.Trim());
                }

                // CreateAgency is stamped only when the record is new. ModifiedAgency is stamped
                // on every write.
                if (nmsDalc.LastStatus != BtrStatus.Success) {
                    // new record
                    tempNms.CreateAgency = GetCurrentAgency();
                }
                tempNms.ModifiedAgency = GetCurrentAgency();
                // The Soundex key is computed from the untrimmed incoming last name.
                tempNms.SoundexKey = Soundex(suspect1.LastName);

                // Defect #159263
                tempNms.DOB = suspect1.DOB;
                tempNms.CaseDate = caseInfo.CaseDate;

                // This runs after CaseDate is assigned because SetDOBYrLimits reads the year from
                // nms.CaseDate when it has to estimate DOBYr from an age.
                SetDOBYrLimits(ref tempNms, suspect1.Age);
                tempNms.CaseNum = caseInfo.CaseNumber.Trim();
                tempNms.LastName = suspect1.LastName.Trim();
                tempNms.FirstName = suspect1.FirstName.Trim();
                tempNms.MiddleName = suspect1.MiddleName.Trim();
                tempNms.NameQual = suspect1.NameQual.Trim();
                tempNms.StreetNum = suspect1.StreetNum.Trim();
                tempNms.StreetPreDir = suspect1.StreetPreDir.Trim();
                tempNms.StreetName = suspect1.StreetName.Trim();
                tempNms.StreetSuf = suspect1.StreetSuf.Trim();
                tempNms.StreetPostDir = suspect1.StreetPostDir.Trim();
                tempNms.StreetApt = suspect1.StreetApt.Trim();
                tempNms.Jur = suspect1.Jur.Trim();
                tempNms.City = suspect1.City.Trim();
                tempNms.State = suspect1.State.Trim();
                tempNms.Zip = suspect1.Zip.Trim();
                tempNms.HomeTel = suspect1.HomeTel.Trim();

                // License state and number replace stored values only when supplied, so a blank
                // entry on the suspect never erases a license already on file.
                if (!String.IsNullOrEmpty(suspect1.LicenseState.Trim())) {
                    tempNms.LicenseState = suspect1.LicenseState.Trim();
                }

                if (!String.IsNullOrEmpty(suspect1.LicenseNum.Trim())) {
                    tempNms.LicenseNum = suspect1.LicenseNum.Trim();
                }
                // For a New York department, the code "R" in Sex, Race, Ethnicity or
                // ResidentStatus is not copied, so the stored value survives. In every other state
                // the incoming value always wins, even when it is blank.
                if ((_quasaLin.Depart.State != "NY") || (suspect1.Sex.Trim() != "R")) {
                    tempNms.Sex = suspect1.Sex.Trim();
                }
                if ((_quasaLin.Depart.State != "NY") || (suspect1.Race.Trim() != "R")) {
                    tempNms.Race = suspect1.Race.Trim();
                }
                if ((_quasaLin.Depart.State != "NY") || (suspect1.Ethnicity.Trim() != "R")) {
                    tempNms.Ethnicity = suspect1.Ethnicity.Trim();
                }
                if ((_quasaLin.Depart.State != "NY") || (suspect1.ResidentStatus.Trim() != "R")) {
                    tempNms.ResidentStatus = suspect1.ResidentStatus.Trim();
                }
                // These identifiers are copied only when present. They are tested without
                // trimming, so a value of spaces still overwrites and is stored trimmed to empty.
                if (!String.IsNullOrEmpty(suspect1.StateID)) {
                    tempNms.StateID = suspect1.StateID.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.FBINum)) {
                    tempNms.FBINum = suspect1.FBINum.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.ProbationControlNumber)) {
                    tempNms.ProbationControlNumber = suspect1.ProbationControlNumber.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.LocalID)) {
                    tempNms.LocalID = suspect1.LocalID.Trim();
                }
                // Each Y/N flag is copied when the stored flag is blank or the suspect supplies
                // one. For example, a stored "Y" with an empty incoming flag stays "Y", while a
                // stored blank takes whatever the suspect has.
                if (String.IsNullOrEmpty(tempNms.SuicidalYN.Trim()) || !String.IsNullOrEmpty(suspect1.SuicidalYN)) {
                    tempNms.SuicidalYN = suspect1.SuicidalYN.Trim();
                }
                if (String.IsNullOrEmpty(tempNms.SexOffenderYN.Trim()) || !String.IsNullOrEmpty(suspect1.SexOffenderYN)) {
                    tempNms.SexOffenderYN = suspect1.SexOffenderYN.Trim();
                }
                if (String.IsNullOrEmpty(tempNms.PhotographsYN.Trim()) || !String.IsNullOrEmpty(suspect1.PhotographsYN)) {
                    tempNms.PhotographsYN = suspect1.PhotographsYN.Trim();
                }
                if (String.IsNullOrEmpty(tempNms.FingerPrintsYN.Trim()) || !String.IsNullOrEmpty(suspect1.FingerPrintsYN)) {
                    tempNms.FingerPrintsYN = suspect1.FingerPrintsYN.Trim();
                }
                // Left and right print indexes are copied as a pair, but only the left index
                // decides whether the pair is copied.
                if (!String.IsNullOrEmpty(suspect1.FingerPrintIndexL.Trim())) {
                    tempNms.NCICPrintIndexL = suspect1.FingerPrintIndexL.Trim();
                    tempNms.NCICPrintIndexR = suspect1.FingerPrintIndexR.Trim();
                }
                // The four Henry classification fields move together whenever any one of them is
                // non-blank, so partly filled sets overwrite all four stored values.
                if (!String.IsNullOrEmpty((suspect1.HenryClass1 + suspect1.HenryClass2 + suspect1.HenryForm1 + suspect1.HenryForm2).Trim())) {
                    tempNms.HenryClass1 = suspect1.HenryClass1;
                    tempNms.HenryClass2 = suspect1.HenryClass2;
                    tempNms.HenryForm1 = suspect1.HenryForm1;
                    tempNms.HenryForm2 = suspect1.HenryForm2;
                }
                // Physical description fields overwrite only with non-blank input, so earlier
                // descriptions persist when this case leaves them out.
                if (!String.IsNullOrEmpty(suspect1.Height.Trim())) {
                    tempNms.Height = suspect1.Height.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Weight.Trim())) {
                    tempNms.Weight = suspect1.Weight.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.HeightMax.Trim())) {
                    tempNms.HeightMax = suspect1.HeightMax.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.WeightMax.Trim())) {
                    tempNms.WeightMax = suspect1.WeightMax.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.CautionYN.Trim())) {
                    tempNms.CautionYN = suspect1.CautionYN.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Glasses.Trim())) {
                    tempNms.Glasses = suspect1.Glasses.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Hair.Trim())) {
                    tempNms.Hair = suspect1.Hair.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Eyes.Trim())) {
                    tempNms.Eyes = suspect1.Eyes.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Body.Trim())) {
                    tempNms.Body = suspect1.Body.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Speech.Trim())) {
                    tempNms.Speech = suspect1.Speech.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Complexion.Trim())) {
                    tempNms.Complexion = suspect1.Complexion.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Ears.Trim())) {
                    tempNms.Ears = suspect1.Ears.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Face.Trim())) {
                    tempNms.Face = suspect1.Face.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Nose.Trim())) {
                    tempNms.Nose = suspect1.Nose.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.Handed.Trim())) {
                    tempNms.Handed = suspect1.Handed.Trim();
                }
                if (!String.IsNullOrEmpty(suspect1.FacialHair.Trim())) {
                    tempNms.FacialHair = suspect1.FacialHair.Trim();
                }
                // Defect #68036
                if (String.IsNullOrEmpty(tempNms.MilitaryActiveDutyYN.Trim()) || !String.IsNullOrEmpty(suspect1.MilitaryActiveDutyYN.Trim())) {
                    tempNms.MilitaryActiveDutyYN = suspect1.MilitaryActiveDutyYN.Trim();
                }
                if (String.IsNullOrEmpty(tempNms.ForeignNationalYN.Trim()) || !String.IsNullOrEmpty(suspect1.ForeignNationalYN.Trim())) {
                    tempNms.ForeignNationalYN = suspect1.ForeignNationalYN.Trim();
                }
                // A stored ForeignNationalYN of "N", after the merge above, always clears the
                // country of origin. Otherwise a non-blank incoming country replaces it.
                if (tempNms.ForeignNationalYN.Trim() == "N") {
                    tempNms.CountryOfOrigin = "";
                } else if (!String.IsNullOrEmpty(suspect1.CountryOfOrigin.Trim())) {
                    tempNms.CountryOfOrigin = suspect1.CountryOfOrigin.Trim();
                }

                // PersonId is written once: an ID already on the record is never replaced by a
                // later case.
                if (String.IsNullOrEmpty(tempNms.PersonId.Trim()) && !String.IsNullOrEmpty(suspect1.SuspectID.Trim())) {
                    tempNms.PersonId = suspect1.SuspectID.Trim();
                }

                // The method's result depends only on this write. The alias, address and NMS1
                // steps after it do not change the return value.
                if (nmsDalc.InsertOrUpdate(tempNms, 0)) {
                    updated = true;
                }
                // Passes the record as it was read. AddAliasName reads the freshly written row,
                // and if the names now differ, it files the old name as an alias.
                AddAliasName(alias1Nms);

                // The stored address is put back into tempNms so that AddPreviousAddress moves
                // that old address, not the new one, into the NMS2C history slots. The test reads
                // LastStatus, which now reflects the InsertOrUpdate call.
                if (addressChanged && (nmsDalc.LastStatus == BtrStatus.Success)) {
                    tempNms.Jur = preJur.Trim();
                    tempNms.City = preCity.Trim();
                    tempNms.State = preState.Trim();
                    tempNms.StreetNum = preStreetNum.Trim();
                    tempNms.StreetPreDir = preStreetPreDir.Trim();
                    tempNms.StreetName = preStreetName.Trim();
                    tempNms.StreetSuf = preStreetSuf.Trim();
                    tempNms.StreetPostDir = preStreetPostDir.Trim();
                    tempNms.StreetApt = preStreetApt.Trim();
                    AddPreviousAddress(tempNms);
                }

                // Rebuilds the NMS1 rows only when the merge branch ran. A record owned by another
                // case keeps its NMS1 rows unchanged.
                DoNMS1UpdateForSUSPECT1(suspect1, caseInfo);
            }
            // Reached after a successful lock, and after an unattended lock failure that was not
            // caused by another holder.
            nmsDalc.UnlockMultiRecord(true);
            nmsDalc.Dispose();

            return updated;
        }

        /// <summary>
        /// Merges a generic Persons entry into NMS, writes employer details to NMS2C, and rebuilds
        /// NMS1 rows. It returns true only when the whole branch finishes, and false on the skip
        /// conditions or a failed NMS2C write.
        /// </summary>
        public bool UpdatePersonsNMS(bool newWitness, Persons personsDto, CaseInformation caseInfo)
        {
            bool updated = false;
            Nms2c tempNms2c = new Nms2c();
            Nms2cDALC nms2Cdalc = new Nms2cDALC(_quasaLin.DataFilePath("NMS2C"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Nms tempNms = new Nms();
            NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Nms alias1Nms = new Nms();

            // Person type "B", an empty SSN, or a Cadet or Search case returns false before
            // opening the lock.
            if ((personsDto.PersonType == "B") || String.IsNullOrEmpty(personsDto.SSN.Trim()) ||
                (caseInfo.CaseType == CaseType.Cadet) || (caseInfo.CaseType == CaseType.Search)) {
                return updated;
            }

            tempNms.tClearRec();
            tempNms.SSN = personsDto.SSN;
            // Unlike the suspect path, every lock exception is rethrown with the SSN message,
            // whether or not the run is attended.
            try {
                nmsDalc.LockMultiRecord(ref tempNms, 0);
            } catch (RecordLockedException rlEx) {
                _lastError = tempNms.SSN.Trim() + ": Master Names record cannot be updated, someone is editing this person. ";
                throw new RecordLockedException(_lastError, rlEx);
            }

            // Uses the same ownership rule as the suspect update. Here the case number is compared
            // after trimming both sides.
            if (newWitness || nmsDalc.LastStatus != BtrStatus.Success || tempNms.CaseDate == caseInfo.CaseDate || tempNms.CaseNum.Trim() == caseInfo.CaseNumber.Trim()) {
                alias1Nms.tRecBuffer = tempNms.tRecBuffer;
                tempNms.CreateAgency = GetCurrentAgency();
                tempNms.ModifiedAgency = GetCurrentAgency();
                // The address check runs before the overwrite, so AddPreviousAddress receives
                // tempNms while it still holds the stored address.
                if ((tempNms.StreetNum.Trim() != personsDto.StreetNum.Trim()) || (tempNms.StreetPreDir.Trim() != personsDto.StreetPreDir.Trim()) ||
                    (tempNms.StreetName.Trim() != personsDto.StreetName.Trim()) || (tempNms.StreetSuf.Trim() != personsDto.StreetSuf.Trim()) ||
                    (tempNms.StreetPostDir.Trim() != personsDto.StreetPostDir.Trim()) || (tempNms.StreetApt.Trim() != personsDto.StreetApt.Trim()) ||
                    (tempNms.City.Trim() != personsDto.City.Trim()) || (tempNms.State.Trim() != personsDto.State.Trim())) {
                    AddPreviousAddress(tempNms);
                }
                tempNms.SoundexKey = Soundex(personsDto.LastName);
                tempNms.DOB = personsDto.DOB;
                tempNms.CaseDate = caseInfo.CaseDate;
                SetDOBYrLimits(ref tempNms, personsDto.Age);
                tempNms.CaseNum = caseInfo.CaseNumber;
                tempNms.LastName = personsDto.LastName;
                tempNms.FirstName = personsDto.FirstName;
                tempNms.MiddleName = personsDto.MiddleName;
                tempNms.NameQual = personsDto.NameQual;
                tempNms.StreetNum = personsDto.StreetNum;
                tempNms.StreetPreDir = personsDto.StreetPreDir;
                tempNms.StreetName = personsDto.StreetName;
                tempNms.StreetSuf = personsDto.StreetSuf;
                tempNms.StreetPostDir = personsDto.StreetPostDir;
                tempNms.StreetApt = personsDto.StreetApt;
                tempNms.Jur = personsDto.Jur;
                tempNms.City = personsDto.City;
                tempNms.State = personsDto.State;
                tempNms.Zip = personsDto.Zip;
                // Home telephone is the only contact field kept when the incoming value is blank.
                // Name and address fields are always overwritten.
                if (!String.IsNullOrEmpty(personsDto.HomeTel.Trim())) {
                    tempNms.HomeTel = personsDto.HomeTel;
                }
                if ((_quasaLin.Depart.State != "NY") || (personsDto.Sex.Trim() != "R")) {
                    tempNms.Sex = personsDto.Sex.Trim();
                }
                if ((_quasaLin.Depart.State != "NY") || (personsDto.Race.Trim() != "R")) {
                    tempNms.Race = personsDto.Race.Trim();
                }
                if ((_quasaLin.Depart.State != "NY") || (personsDto.Ethnicity.Trim() != "R")) {
                    tempNms.Ethnicity = personsDto.Ethnicity.Trim();
                }
                if ((_quasaLin.Depart.State != "NY") || (personsDto.ResidentStatus.Trim() != "R")) {
                    tempNms.ResidentStatus = personsDto.ResidentStatus.Trim();
                }

                // Defect #68036
                if (String.IsNullOrEmpty(tempNms.PersonId) && !String.IsNullOrEmpty(personsDto.PersonID.Trim())) {
                    tempNms.PersonId = personsDto.PersonID;
                }

                nmsDalc.InsertOrUpdate(tempNms, 0);
                AddAliasName(alias1Nms);

                // NMS2C is touched only when an employer or work phone is given. A failed read
                // here throws and wraps the inner failure, so a missing NMS2C row stops the
                // update.
                if ((!String.IsNullOrEmpty(personsDto.Employer.Trim())) || (!String.IsNullOrEmpty(personsDto.WorkTel.Trim()))) {
                    // Defect # 75287
                    nms2Cdalc = new Nms2cDALC(_quasaLin.DataFilePath("NMS2C"),
                        _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
                    tempNms2c.tClearRec();
                    tempNms2c.SSN = tempNms.SSN;
                    try {
                        if (!nms2Cdalc.Get(ref tempNms2c, 0)) {
                            throw new Exception("Failed to open NMSC2 ZUR");
                        }
                    } catch (Exception exception) {
                        throw new Exception("Failed to get nms2c in DALC", exception);
                    }
                    tempNms2c.EmployerOrSchoolName = personsDto.Employer;
                    tempNms2c.EmployerTelNum = personsDto.WorkTel;
                    // A failed NMS2C write returns false at this point, before the NMS1 rebuild.
                    if (!nms2Cdalc.InsertOrUpdate(tempNms2c, 0)) {
                        return updated;
                    }
                }

                // Rebuilds this person's NMS1 rows for the case, then releases the lock taken at
                // the start.
                DoNMS1UpdateForPersons(caseInfo, personsDto);
                nmsDalc.UnlockMultiRecord(true);
                updated = true;
            }

            return updated;
        }

        /// <summary>
        /// Fills one NMS1 row for a Persons entry and writes it. The caller supplies
        /// ORI-independent state in nms1Dto, including Seq. Any failed read or write throws with
        /// LastError set.
        /// </summary>
        public void DoNMS1SavePersons(Nms1 nms1Dto, Nms1DALC nms1DALC, Persons persons, CaseInformation caseInfo, Offense offense, Docket docket, Suspect1 suspect1, string personType)
        {
            nms1Dto.ORI = GetDepartORI();
            nms1Dto.SSN = persons.SSN;
            nms1Dto.PersonType = personType;
            nms1Dto.ReferenceNum = caseInfo.CaseNumber;

            try {
                // The existing row for ORI, SSN, person type, reference number and Seq is read
                // first, so fields not set below keep their stored values.
                nms1DALC.Get(ref nms1Dto, 0);
            } catch (Exception e) {
                _lastError = "nms1Dalc.Get failed in DoNMS1SavePersons";
                throw new Exception(_lastError, e);
            }

            SetNMS1Core(nms1Dto, caseInfo);
            // Incident rows take the no-crime event code when the case is flagged NoCrime(), and
            // the IBR code otherwise. Warrant rows add the warrant number, and both Warrant and
            // Arrest rows copy the docket outcome. Only Arrest applies the expunged-charge rule.
            if (caseInfo.CaseType == CaseType.Incident) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = caseInfo.NoCrime() ? offense.NoCrimeEventCode : offense.IBRcode;
            } else if (caseInfo.CaseType == CaseType.Warrant) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = offense.IBRcode;
                nms1Dto.WarrantNum = docket.DocketNum;
                nms1Dto.Disp = docket.DispOfCharge;
                nms1Dto.SentenceDesc = docket.Sentence;
                nms1Dto.ExpDate = docket.Dispdate;
                nms1Dto.Fine = docket.Fine;
            } else if (caseInfo.CaseType == CaseType.Arrest) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = offense.IBRcode;
                nms1Dto.Disp = docket.DispOfCharge;
                nms1Dto.SentenceDesc = docket.Sentence;
                nms1Dto.ExpDate = docket.Dispdate;
                nms1Dto.Fine = docket.Fine;
                SetExpungedCharge(nms1Dto, offense);
            } else if (caseInfo.CaseType == CaseType.Warning) {
                // For a Warning the Charge column holds the counterpart's full name, with parts
                // joined by single spaces. A blank middle name therefore leaves two spaces between
                // first and last name.
                nms1Dto.Charge = String.Concat(suspect1.FirstName.Trim(), " ", suspect1.MiddleName.Trim(),
                    " ", suspect1.LastName.Trim(), " ", suspect1.NameQual.Trim());
                // Each non-blank address part is followed by one space, so the text always ends
                // with a trailing space, and it is empty when every part is blank.
                nms1Dto.SentenceDesc = String.Concat((!String.IsNullOrEmpty(suspect1.StreetNum.Trim()) ? suspect1.StreetNum.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.StreetPreDir.Trim()) ? suspect1.StreetPreDir.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.StreetName.Trim()) ? suspect1.StreetName.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.StreetSuf.Trim()) ? suspect1.StreetSuf.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.StreetPostDir.Trim()) ? suspect1.StreetPostDir.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.StreetApt.Trim()) ? suspect1.StreetApt.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.City.Trim()) ? suspect1.City.Trim() + " " : ""),
                    (!String.IsNullOrEmpty(suspect1.State.Trim()) ? suspect1.State.Trim() + " " : ""));
            } else if (caseInfo.CaseType == CaseType.Problem) {
                nms1Dto.IBRoffense = offense.NoCrimeEventCode;
                nms1Dto.Charge = offense.Desc;
            }

            try {
                // A false return and an exception both surface as an exception with the same
                // message. The false case has no inner exception.
                if (!nms1DALC.InsertOrUpdate(nms1Dto, 0)) {
                    _lastError = "nms1Dalc.InsertOrUpdate failed in DoNMS1SavePersons";
                    throw new Exception(_lastError);
                }
            } catch (Exception e) {
                _lastError = "nms1Dalc.InsertOrUpdate failed in DoNMS1SavePersons";
                throw new Exception(_lastError, e);
            }
        }

        /// <summary>
        /// Copies Suspect3 family, job and alternate-address details into NMS2C for the suspect's
        /// SSN. It returns true when there is nothing to do, and otherwise returns the write
        /// result.
        /// </summary>
        public bool CheckNMS2CUpdateForSUSPECT3(Suspect1 suspect1, Suspect3 suspect3, CaseInformation caseInfo)
        {
            Nms tempNms = new Nms();
            NmsDALC nmsDALC = new NmsDALC(_quasaLin.DataFilePath("NMS"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Nms2c tempNms2C = new Nms2c();
            Nms2cDALC nms2CDALC = new Nms2cDALC(_quasaLin.DataFilePath("NMS2C"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Suspect1DALC suspect1DALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");

            // With no Suspect1 passed, it is looked up by incident number and sequence. If no
            // suspect is found, the method returns true without writing.
            if (suspect1 == null) {
                suspect1 = new Suspect1();
                suspect1.IncidentNum = suspect3.IncidentNum;
                suspect1.Seq = suspect3.Seq;
                if (!suspect1DALC.Get(ref suspect1, 0)) {
                    return true;
                }
            }

            // Unknown-person suspects and suspects without an SSN are skipped as a success.
            if (suspect1.LastName.Trim() == "***UNKNOWN***" || String.IsNullOrEmpty(suspect1.SSN.Trim())) return true;

            tempNms.SSN = suspect1.SSN;
            nmsDALC.Get(ref tempNms, 0);

            // Writes only when the NMS record exists and carries this case's date or number, the
            // same ownership rule the NMS updaters use.
            if (nmsDALC.LastStatus == BtrStatus.Success) {
                if (tempNms.CaseDate == caseInfo.CaseDate || tempNms.CaseNum.Trim() == caseInfo.CaseNumber.Trim()) {
                    // The NMS2C buffer is cleared and keyed rather than read first, so
                    // InsertOrUpdate receives only the fields filled from Suspect3.
                    tempNms2C.tClearRec();
                    tempNms2C.SSN = suspect1.SSN;

                    if (!String.IsNullOrEmpty(suspect3.Maiden)) {
                        tempNms2C.Maiden = suspect3.Maiden;
                    }
                    if (!String.IsNullOrEmpty(suspect3.MaritalStatus)) {
                        tempNms2C.MaritalStatus = suspect3.MaritalStatus;
                    }
                    // Spouse, father and mother name groups are each copied as a whole whenever
                    // the last name is present.
                    if (!String.IsNullOrEmpty(suspect3.SpouseLastName)) {
                        tempNms2C.SpouseLastName = suspect3.SpouseLastName;
                        tempNms2C.SpouseFirstName = suspect3.SpouseFirstName;
                        tempNms2C.SpouseMiddleName = suspect3.SpouseMiddleName;
                    }
                    if (!String.IsNullOrEmpty(suspect3.FatherLastName)) {
                        tempNms2C.FatherLastName = suspect3.FatherLastName;
                        tempNms2C.FatherFirstName = suspect3.FatherFirstName;
                        tempNms2C.FatherMiddleName = suspect3.FatherMiddleName;
                    }
                    if (!String.IsNullOrEmpty(suspect3.MotherLastName)) {
                        tempNms2C.MotherLastName = suspect3.MotherLastName;
                        tempNms2C.MotherFirstName = suspect3.MotherFirstName;
                        tempNms2C.MotherMiddleName = suspect3.MotherMiddleName;
                    }
                    if (!String.IsNullOrEmpty(suspect3.CurrentJob)) {
                        tempNms2C.CurrentJob = suspect3.CurrentJob;
                    }
                    if (!String.IsNullOrEmpty(suspect3.UsualJob)) {
                        tempNms2C.UsualJob = suspect3.UsualJob;
                    }
                    if (!String.IsNullOrEmpty(suspect3.EmployerOrSchoolName)) {
                        tempNms2C.EmployerOrSchoolName = suspect3.EmployerOrSchoolName;
                    }
                    if (!String.IsNullOrEmpty(suspect3.EmployerTelNum)) {
                        tempNms2C.EmployerTelNum = suspect3.EmployerTelNum;
                    }
                    // Street parts follow StreetName, and Jur follows City. Apartment is not among
                    // the copied parts.
                    if (!String.IsNullOrEmpty(suspect3.StreetName)) {
                        tempNms2C.StreetNum = suspect3.StreetNum;
                        tempNms2C.StreetPreDir = suspect3.StreetPreDir;
                        tempNms2C.StreetName = suspect3.StreetName;
                        tempNms2C.StreetSuf = suspect3.StreetSuf;
                        tempNms2C.StreetPostDir = suspect3.StreetPostDir;
                    }
                    if (!String.IsNullOrEmpty(suspect3.City)) {
                        tempNms2C.Jur = suspect3.Jur;
                        tempNms2C.City = suspect3.City;
                    }
                    if (!String.IsNullOrEmpty(suspect3.State)) {
                        tempNms2C.State = suspect3.State;
                    }
                    if (!String.IsNullOrEmpty(suspect3.Zip)) {
                        tempNms2C.Zip = suspect3.Zip;
                    }
                    if (!String.IsNullOrEmpty(suspect3.Birthplace)) {
                        tempNms2C.Birthplace = suspect3.Birthplace;
                    }
                    if (!String.IsNullOrEmpty(suspect3.GangAffiliation)) {
                        tempNms2C.GangAffiliation = suspect3.GangAffiliation;
                    }
                    return nms2CDALC.InsertOrUpdate(tempNms2C, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Records a scar, mark or tattoo from Suspect2 in NMS2A under the suspect's SSN. It
        /// returns true when the same code and description already exist, and false when the
        /// suspect cannot be resolved to a known SSN.
        /// </summary>
        public bool UpdateSuspect2NMS(Suspect2 suspect2, CaseInformation caseInfo)
        {
            string scarAvail = string.Empty;
            Nms2a tempNms2A = new Nms2a();
            Nms2aDALC nms2ADALC = new Nms2aDALC(_quasaLin.DataFilePath("NMS2A"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Suspect1 tempSuspect1 = new Suspect1();
            Suspect1DALC suspect1DALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");

            tempSuspect1.IncidentNum = suspect2.IncidentNum;
            tempSuspect1.Seq = suspect2.SuspectSeq;
            // A missing Suspect1 leaves a cleared record, and its empty last name then fails the
            // test below.
            if (!suspect1DALC.Get(ref tempSuspect1, 0)) {
                tempSuspect1.tClearRec();
            }
            if (!String.IsNullOrEmpty(tempSuspect1.LastName.Trim()) && (tempSuspect1.LastName.Trim() != "***UNKNOWN***") && !String.IsNullOrEmpty(tempSuspect1.SSN)) {
                nms2ADALC = new Nms2aDALC(_quasaLin.DataFilePath("NMS2A"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
                tempNms2A.tClearRec();
                tempNms2A.SSN = tempSuspect1.SSN;
                // Lists every NMS2A row for the SSN. A match on both trimmed code and trimmed
                // description means the mark is already recorded, so nothing is written.
                List<Nms2a> nms2aDTOs = nms2ADALC.GetList(tempNms2A, 0);
                // Defect #163386
                bool descMatch = false;
                if (nms2aDTOs != null && nms2aDTOs.Count > 0) {
                    foreach (Nms2a nms2aDTO in nms2aDTOs) {
                        if (nms2aDTO.Code.Trim() == suspect2.Code.Trim() && nms2aDTO.Desc.Trim() == suspect2.Desc.Trim()) {
                            descMatch = true;
                            break;
                        }
                    }
                }
                if (descMatch) {
                    return true;
                }
                if (!descMatch) {
                    // Probes sequences 1 to 99 under this SSN and mark type, and takes the first
                    // that cannot be read. For example, with rows 1 and 2 present, scarAvail
                    // becomes "3". When all 99 exist, scarAvail is "99" and that row is reused.
                    for (int index = 1; index <= 99; index++) {
                        tempNms2A.SSN = tempSuspect1.SSN;
                        tempNms2A.SCar_MArk_TAttoo_MO = suspect2.SCar_MArk_TAttoo_MO;
                        tempNms2A.Seq = index.ToString();
                        if (!nms2ADALC.Get(ref tempNms2A, 0)) {
                            scarAvail = index.ToString();
                            break;
                        }
                        if (index == 99) {
                            scarAvail = "99";
                        }
                    }
                }
                // The row at the chosen sequence is read again so an existing row 99 is updated in
                // place. Otherwise the cleared buffer is filled and inserted.
                tempNms2A.tClearRec();
                tempNms2A.SSN = tempSuspect1.SSN;
                tempNms2A.SCar_MArk_TAttoo_MO = suspect2.SCar_MArk_TAttoo_MO;
                tempNms2A.Seq = scarAvail;
                nms2ADALC.Get(ref tempNms2A, 0);
                tempNms2A.Code = suspect2.Code;
                tempNms2A.Desc = suspect2.Desc;
                return nms2ADALC.InsertOrUpdate(tempNms2A, 0);
            }
            return false;
        }
        #endregion Suspect

        #region Victim
        /// <summary>
        /// Merges a victim into NMS, handles employer details, alias and address history, and
        /// rebuilds the NMS1 victim rows. Non-person victims and Cadet or Search cases return
        /// false. Every exception is rewrapped with a fixed message.
        /// </summary>
        public bool UpdateVictimNMS(bool newVictim, Victim victim, CaseInformation caseInfo, string forID, bool unAttendedApp)
        {
            Nms tempNms = null;
            bool updated = false;

            if (!IBRValidationTools.VictimTypePerson(victim.VictimType)) {
                return false;
            }

            if (caseInfo.CaseType == CaseType.Cadet || caseInfo.CaseType == CaseType.Search) {
                return false;
            }

            try {
                using (NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                    Nms tempnms = new Nms();
                    tempnms.SSN = victim.SSN;
                    // A lock held by another user, or a file lock, is reported through LastError
                    // and a false return rather than an exception.
                    nmsDalc.LockMultiRecord(ref tempnms, 0);
                    if (nmsDalc.LastStatus == BtrStatus.RecordOrPageLocked || nmsDalc.LastStatus == BtrStatus.FileLocked) {
                        _lastError = victim.SSN.Trim() + " Master Names record cannot be updated, someone is editing this person.";
                        return updated;
                    }
                    // The same ownership rule as the other updaters. Both CaseDate values are
                    // trimmed before they are compared.
                    if (newVictim || nmsDalc.LastStatus != BtrStatus.Success || tempnms.CaseDate.Trim() == caseInfo.CaseDate.Trim() || tempnms.CaseNum.Trim() == caseInfo.CaseNumber.Trim()) {
                        tempNms = new Nms();
                        // tempNms keeps the record as read, before any field changes. AddAliasName
                        // uses it below to compare the old name with the stored one.
                        tempNms.tRecBuffer = tempnms.tRecBuffer;
                        if (nmsDalc.LastStatus != BtrStatus.Success) {
                            tempnms.CreateAgency = GetCurrentAgency();
                        }
                        tempnms.ModifiedAgency = GetCurrentAgency();

                        // Compares the address before the overwrite. A difference moves the stored
                        // address into the NMS2C history slots.
                        if ((tempnms.StreetNum.Trim() != victim.StreetNum.Trim()) || (tempnms.StreetPreDir.Trim() != victim.StreetPreDir.Trim()) ||
                            (tempnms.StreetName.Trim() != victim.StreetName.Trim()) || (tempnms.StreetSuf.Trim() != victim.StreetSuf.Trim()) ||
                            (tempnms.StreetPostDir.Trim() != victim.StreetPostDir.Trim()) || (tempnms.StreetApt.Trim() != victim.StreetApt.Trim()) ||
                            (tempnms.City.Trim() != victim.City.Trim()) || (tempnms.State.Trim() != victim.State.Trim())) {
                            AddPreviousAddress(tempnms);
                        }

                        tempnms.SoundexKey = Soundex(victim.LastName);
                        tempnms.DOB = victim.DOB;
                        tempnms.CaseDate = caseInfo.CaseDate;
                        SetDOBYrLimits(ref tempnms, victim.Age);
                        tempnms.CaseNum = caseInfo.CaseNumber;
                        tempnms.LastName = victim.LastName;
                        tempnms.FirstName = victim.FirstName;
                        tempnms.MiddleName = victim.MiddleName;
                        tempnms.NameQual = victim.NameQual;
                        tempnms.StreetNum = victim.StreetNum;
                        tempnms.StreetPreDir = victim.StreetPreDir;
                        tempnms.StreetName = victim.StreetName;
                        tempnms.StreetSuf = victim.StreetSuf;
                        tempnms.StreetPostDir = victim.StreetPostDir;
                        tempnms.StreetApt = victim.StreetApt;
                        tempnms.Jur = victim.Jur;
                        tempnms.City = victim.City;
                        tempnms.State = victim.State;
                        tempnms.Zip = victim.Zip;
                        if (!String.IsNullOrEmpty(victim.HomeTel.Trim())) {
                            tempnms.HomeTel = victim.HomeTel;
                        }
                        if ((_quasaLin.Depart.State != "NY") || (victim.Sex.Trim() != "R")) {
                            tempnms.Sex = victim.Sex;
                        }
                        if ((_quasaLin.Depart.State != "NY") || (victim.Race.Trim() != "R")) {
                            tempnms.Race = victim.Race;
                        }
                        if ((_quasaLin.Depart.State != "NY") || (victim.Ethnicity.Trim() != "R")) {
                            tempnms.Ethnicity = victim.Ethnicity;
                        }
                        // Resident status is filled only when the stored value is blank or "U", so
                        // a known status is never replaced from a victim entry.
                        if (String.IsNullOrEmpty(tempnms.ResidentStatus.Trim()) || tempnms.ResidentStatus.Trim() == "U") {
                            tempnms.ResidentStatus = victim.ResidentStatus;
                        }
                        // The deceased indicator is set once, together with a DeceasedDate taken
                        // from this case's date. A later case cannot change either value.
                        if (String.IsNullOrEmpty(tempnms.DeceasedIndicator.Trim()) && !String.IsNullOrEmpty(victim.DeceasedIndicator.Trim())) {
                            tempnms.DeceasedIndicator = victim.DeceasedIndicator;
                            tempnms.DeceasedDate = caseInfo.CaseDate;
                        }
                        // Defect #68036
                        if (String.IsNullOrEmpty(tempnms.PersonId.Trim()) && !String.IsNullOrEmpty(victim.VictimID.Trim())) {
                            tempnms.PersonId = victim.VictimID;
                        }
                        // The lock is released right after the write, before the alias and NMS2C
                        // steps, so those steps run unlocked.
                        updated = nmsDalc.InsertOrUpdate(tempnms, 0);
                        nmsDalc.UnlockMultiRecord(true);
                        AddAliasName(tempNms);

                        // Defect #75287
                        if (!String.IsNullOrEmpty(victim.Employer.Trim())
                            || !String.IsNullOrEmpty(victim.WorkTel.Trim())) {
                            // Unlike UpdatePersonsNMS, a missing NMS2C row is not an error here:
                            // the buffer is cleared, keyed again by SSN, and inserted.
                            using (Nms2cDALC nms2cdalc = new Nms2cDALC(_quasaLin.DataFilePath("NMS2C"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                                Nms2c tempnms2c = new Nms2c();
                                tempnms2c.tClearRec();
                                tempnms2c.SSN = victim.SSN;
                                if (!nms2cdalc.Get(ref tempnms2c, 0)) {
                                    tempnms2c.tClearRec();
                                    tempnms2c.SSN = victim.SSN;
                                }
                                tempnms2c.EmployerOrSchoolName = victim.Employer;
                                tempnms2c.EmployerTelNum = victim.WorkTel;
                                nms2cdalc.InsertOrUpdate(tempnms2c, 0);
                            }
                        }
                        // For sex crimes in departments whose UpdateSexCrimeYN is not "Y", Arrest,
                        // Incident and Warrant cases remove the victim's "V" rows instead of
                        // rebuilding them. Every other case rebuilds through
                        // DoNms1UpdateForVICTIM.
                        string personTypesCode = victim.SSN.Trim();
                        if (caseInfo.SexCrime && _quasaLin.Depart.UpdateSexCrimeYN != "Y") {
                            if (caseInfo.CaseType == CaseType.Arrest || caseInfo.CaseType == CaseType.Incident || caseInfo.CaseType == CaseType.Warrant) {
                                DeleteNMS1Reference(personTypesCode, victim.IncidentNum, "V");
                            } else {
                                DoNms1UpdateForVICTIM(caseInfo, ref victim, forID);
                            }
                        } else {
                            DoNms1UpdateForVICTIM(caseInfo, ref victim, forID);
                        }
                    }
                }
                return updated;
            } catch (Exception e) {
                _lastError = "Error when in MasterNamesUtils.UpdateVictimNMS";
                throw new Exception(_lastError, e);
            }
        }

        /// <summary>
        /// Rebuilds the NMS1 rows for a victim: one row per offense for Problem, Warrant, Incident
        /// and Arrest cases, or one row per suspect for a Warning. It returns early for non-person
        /// victims, Cadet and Search cases, and when no NMS record exists for the SSN.
        /// </summary>
        public void DoNms1UpdateForVICTIM(CaseInformation caseinfo, ref Victim victim, string FOR_ID)
        {
            string personTypesCode;
            Offense tempOffense = new Offense();
            Docket tempDocket = new Docket();
            Suspect1 tempSuspect1 = new Suspect1();

            if (String.IsNullOrEmpty(victim.SSN.Trim()) || !IBRValidationTools.VictimTypePerson(victim.VictimType)) {
                return;
            }

            if (caseinfo.CaseType == CaseType.Cadet || caseinfo.CaseType == CaseType.Search) {
                return;
            }

            // Case numbers containing an underscore are never given NMS1 rows.
            if (caseinfo.CaseNumber.Contains("_")) {
                return;
            }

            // Warning victims are filed under person type "B". All other case types use "V".
            if (caseinfo.CaseType == CaseType.Warning) {
                personTypesCode = "B";
            } else {
                personTypesCode = "V";
            }

            using (NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                Nms tempNms = new Nms();
                tempNms.SSN = victim.SSN;
                if (!nmsDalc.Get(ref tempNms, 0)) {
                    return;
                }
                using (Nms1DALC nms1Dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                    Nms1 tempNms1Rec = new Nms1();
                    // A department setting of "N" removes existing victim rows for sex crimes. For
                    // Warrant, Incident and Arrest cases that removal is final. Other case types
                    // still rebuild below.
                    if (caseinfo.SexCrime && _quasaLin.Depart.UpdateSexCrimeYN == "N") {
                        DeleteNMS1Reference(victim.SSN, victim.IncidentNum, "V");
                        if (caseinfo.CaseType == CaseType.Warrant || caseinfo.CaseType == CaseType.Incident || caseinfo.CaseType == CaseType.Arrest) {
                            return;
                        }
                    }
                    if (caseinfo.CaseType == CaseType.Problem || caseinfo.CaseType == CaseType.Warrant || caseinfo.CaseType == CaseType.Incident || caseinfo.CaseType == CaseType.Arrest) {
                        using (OffenseDALC offenseDalc = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                            _allChargesExpunged = false;
                            // Walks offense sequences 1 to 999 for the case. Each existing offense
                            // writes the NMS1 row with the same Seq. The first missing offense
                            // above 1 starts deleting leftover NMS1 rows at that Seq, and the loop
                            // ends at the first Seq with no row.
                            for (int index = 1; index <= 999; index++) {
                                tempOffense.Casenum = caseinfo.CaseNumber;
                                tempOffense.Seq = index.ToString();
                                // For Warrant and Arrest cases the docket for the same offense
                                // number is loaded. If it is missing, it is cleared, so the
                                // disposition fields write as blank.
                                if (caseinfo.CaseType == CaseType.Warrant || caseinfo.CaseType == CaseType.Arrest) {
                                    using (DocketDALC docketDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                                        tempDocket.Casenum = caseinfo.CaseNumber;
                                        tempDocket.OffenseNum = index.ToString();
                                        if (!docketDalc.Get(ref tempDocket, 0)) {
                                            tempDocket.tClearRec();
                                        }
                                    }
                                }
                                // When offense 1 is missing, the case still gets a single
                                // placeholder row whose charge reads " - Not on file".
                                if (!offenseDalc.Get(ref tempOffense, 0)) {
                                    if (index == 1) {
                                        tempOffense.tClearRec();
                                        tempOffense.Desc = " - Not on file";
                                        tempNms1Rec.tClearRec();
                                        tempNms1Rec.Seq = "1";
                                        DoNMS1SaveVictim(tempNms1Rec, nms1Dalc, victim, caseinfo, tempOffense, tempDocket, tempSuspect1, personTypesCode);
                                    } else {
                                        tempNms1Rec.Seq = tempOffense.Seq;
                                        tempNms1Rec.ORI = GetDepartORI();
                                        tempNms1Rec.SSN = tempNms1Rec.SSN;
                                        tempNms1Rec.PersonType = personTypesCode;
                                        tempNms1Rec.ReferenceNum = caseinfo.CaseNumber;
                                        if (!nms1Dalc.Get(ref tempNms1Rec, 0)) {
                                            break;
                                        } else {
                                            nms1Dalc.Delete(tempNms1Rec, 0);
                                        }
                                    }
                                } else {
                                    tempNms1Rec.tClearRec();
                                    tempNms1Rec.Seq = tempOffense.Seq;
                                    DoNMS1SaveVictim(tempNms1Rec, nms1Dalc, victim, caseinfo, tempOffense, tempDocket, tempSuspect1, personTypesCode);
                                }
                            }
                            // The flag is true only when SetExpungedCharge saw offense 1 and no
                            // unexpunged charge after it, which happens only for Arrest cases. All
                            // of this victim's rows for the case are then deleted.
                            if (_allChargesExpunged) {
                                DeleteNMS1Reference(victim.SSN, caseinfo.CaseNumber, personTypesCode);
                            }
                        }
                    } else if (caseinfo.CaseType == CaseType.Warning) {
                        // A Warning case lists its suspects instead of offenses. The same
                        // placeholder and stale-row cleanup apply, except that an absent stale row
                        // ends the whole method.
                        using (Suspect1DALC susDALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                            for (int index = 1; index <= 999; index++) {
                                tempSuspect1.IncidentNum = caseinfo.CaseNumber;
                                tempSuspect1.Seq = index.ToString();
                                if (!susDALC.Get(ref tempSuspect1, 0)) {
                                    if (index == 1) {
                                        tempSuspect1.tClearRec();
                                        tempSuspect1.LastName = " - Not on file";
                                        tempNms1Rec.tClearRec();
                                        tempNms1Rec.Seq = "1";
                                        DoNMS1SaveVictim(tempNms1Rec, nms1Dalc, victim, caseinfo, tempOffense, tempDocket, tempSuspect1, personTypesCode);
                                    } else {
                                        tempNms1Rec.Seq = tempSuspect1.Seq;
                                        tempNms1Rec.ORI = GetDepartORI();
                                        tempNms1Rec.SSN = victim.SSN;
                                        tempNms1Rec.PersonType = personTypesCode;
                                        tempNms1Rec.ReferenceNum = caseinfo.CaseNumber;
                                        if (!nms1Dalc.Get(ref tempNms1Rec, 0)) {
                                            return;
                                        } else {
                                            nms1Dalc.Delete(tempNms1Rec, 0);
                                        }
                                    }
                                } else {
                                    tempNms1Rec.tClearRec();
                                    tempNms1Rec.Seq = tempSuspect1.Seq;
                                    DoNMS1SaveVictim(tempNms1Rec, nms1Dalc, victim, caseinfo, tempOffense, tempDocket, tempSuspect1, personTypesCode);

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills one NMS1 row for a victim, using the same case-type rules as the persons and
        /// suspect versions, and returns the write result. It does not read the existing row first.
        /// </summary>
        public bool DoNMS1SaveVictim(Nms1 nms1Dto, Nms1DALC nms1Dalc, Victim victim, CaseInformation caseInfo, Offense offense, Docket docket, Suspect1 suspect1, string personType)
        {
            nms1Dto.ORI = GetDepartORI();
            nms1Dto.SSN = victim.SSN;
            nms1Dto.PersonType = personType;
            nms1Dto.ReferenceNum = caseInfo.CaseNumber;

            SetNMS1Core(nms1Dto, caseInfo);

            if (caseInfo.CaseType == CaseType.Incident) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = caseInfo.NoCrime() ? offense.NoCrimeEventCode : offense.IBRcode;
            } else if (caseInfo.CaseType == CaseType.Warrant) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = offense.IBRcode;
                nms1Dto.WarrantNum = docket.DocketNum;
                nms1Dto.Disp = docket.DispOfCharge;
                nms1Dto.SentenceDesc = docket.Sentence;
                nms1Dto.ExpDate = docket.Dispdate;
                nms1Dto.Fine = docket.Fine;
            } else if (caseInfo.CaseType == CaseType.Arrest) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = offense.IBRcode;
                nms1Dto.Disp = docket.DispOfCharge;
                nms1Dto.SentenceDesc = docket.Sentence;
                nms1Dto.ExpDate = docket.Dispdate;
                nms1Dto.Fine = docket.Fine;
                SetExpungedCharge(nms1Dto, offense);
            } else if (caseInfo.CaseType == CaseType.Warning) {
                nms1Dto.Charge = suspect1.FirstName.Trim() + " " + suspect1.MiddleName.Trim() + " " + suspect1.LastName.Trim() + " " + suspect1.NameQual.Trim();
                nms1Dto.SentenceDesc = ((!String.IsNullOrEmpty(suspect1.StreetNum.Trim())) ? suspect1.StreetNum.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.StreetPreDir.Trim())) ? suspect1.StreetPreDir.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.StreetName.Trim())) ? suspect1.StreetName.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.StreetSuf.Trim())) ? suspect1.StreetSuf.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.StreetPostDir.Trim())) ? suspect1.StreetPostDir.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.StreetApt.Trim())) ? suspect1.StreetApt.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.City.Trim())) ? suspect1.City.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(suspect1.State.Trim())) ? suspect1.State.Trim() + " " : "");
            } else if (caseInfo.CaseType == CaseType.Problem) {
                nms1Dto.IBRoffense = offense.NoCrimeEventCode;
                nms1Dto.Charge = offense.Desc;
            }

            return nms1Dalc.InsertOrUpdate(nms1Dto, 0);
        }
        #endregion Victim

        #region Citation

        /// <summary>
        /// Updates the citation operator's NMS record, vehicle history and license-suspension row.
        /// It returns without writing anything unless operator last name, first name, SSN, DOB,
        /// race, sex and ethnicity are all present.
        /// </summary>
        public void UpdateCitheadNMS(Cithead cithead, bool newCitation, string forID)
        {
            bool recordDidNotExist = false;
            // Set before the blank checks so the operator fields are compared and copied in
            // trimmed form.
            cithead.AutoTrimFields = true;

            // Defect #77648
            if (String.IsNullOrWhiteSpace(cithead.OperatorLastName)) {
                return;
            }

            if (String.IsNullOrWhiteSpace(cithead.OperatorFirstName)) {
                return;
            }

            // Defect #141685
            if (String.IsNullOrWhiteSpace(cithead.OperatorSSN)) {
                return;
            }

            // Defect #141686
            if (String.IsNullOrWhiteSpace(cithead.OperatorDOB)) {
                return;
            }

            // Defect #141687
            if (String.IsNullOrWhiteSpace(cithead.OperatorRace)) {
                return;
            }

            // Defect #141687
            if (String.IsNullOrWhiteSpace(cithead.OperatorSex)) {
                return;
            }

            // Defect #141687
            if (String.IsNullOrWhiteSpace(cithead.OperatorEthnicity)) {
                return;
            }
            // The vehicle goes to NMS3 before the NMS lock is tried, so it is recorded even when
            // the person record is locked.
            using (QuaveVik.Zalvero.DataObjects.Vehicle theVehicle = new QuaveVik.Zalvero.DataObjects.Vehicle()) {
                theVehicle.Color1.Code = cithead.Color1;
                theVehicle.Color2.Code = cithead.Color2;
                theVehicle.Make.Code = cithead.Make;
                theVehicle.Model = cithead.Model;
                theVehicle.PlateType.Code = cithead.PlateType;
                theVehicle.RegExpDate = cithead.RegExpDate;
                theVehicle.RegNum = cithead.RegNum;
                theVehicle.RegState = cithead.RegState;
                theVehicle.Style.Code = cithead.Style;
                theVehicle.VIN = cithead.VIN;
                theVehicle.Year = cithead.Year;
                UpdateNMS3(cithead.OperatorSSN, theVehicle, ref recordDidNotExist);
            }
            using (NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), " ", true, BtrFileMode.Normal, -1, " ")) {
                Nms nmsdto = new Nms();
                nmsdto.AutoTrimFields = true;
                nmsdto.SSN = cithead.OperatorSSN;
                // No exception is expected here. RecordWasLocked is checked instead, and on a lock
                // the method returns after setting LastError.
                nmsDalc.LockMultiRecord(ref nmsdto, 0);
                if (nmsDalc.RecordWasLocked) {
                    _lastError = cithead.OperatorSSN + " Master Names record cannot be updated, someone is editing this person.";
                    return;
                }
                // The same ownership rule, here using the citation date and number as the case
                // date and number.
                if (newCitation || nmsDalc.LastStatus != BtrStatus.Success || nmsdto.CaseDate == cithead.CitationDate || nmsdto.CaseNum == cithead.CitationNum) {
                    Nms tempnms = new Nms();
                    // tempnms keeps the record as read. AddPriorNms compares it with the written
                    // row to file a changed name.
                    tempnms.tClone(nmsdto);
                    using (CitHdExtDALC cithdextdalc = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"), " ", true, BtrFileMode.Normal, -1, " ")) {
                        CitHdExt cithdext = new CitHdExt();
                        cithdext.AutoTrimFields = true;
                        cithdext.CitationNum = cithead.CitationNum;
                        // The extension record supplies pre- and post-direction, state ID and NH
                        // descriptive fields. If it is missing, it is cleared, so those values
                        // compare and copy as blank.
                        if (cithdextdalc.GetEqual(ref cithdext, 0) != BtrStatus.Success) {
                            cithdext.tClearRec();
                        }
                        // An existing record has its old address moved into NMS2C when any address
                        // part differs. A new record gets CreateAgency instead.
                        if (nmsDalc.LastStatus == BtrStatus.Success) {
                            if (nmsdto.StreetNum != cithead.OperatorStreetNum || nmsdto.StreetPreDir != cithdext.OperatorStreetPreDir ||
                                nmsdto.StreetName != cithead.OperatorStreetName || nmsdto.StreetSuf != cithead.OperatorStreetSuf ||
                                nmsdto.StreetPostDir != cithdext.OperatorStreetPostDir || nmsdto.StreetApt != cithead.OperatorStreetApt ||
                                nmsdto.City != cithead.OperatorCity || nmsdto.State != cithead.OperatorState) {
                                AddPreviousAddress(nmsdto);
                            }
                        } else {
                            nmsdto.CreateAgency = GetCurrentAgency();
                        }
                        // Defect #127217
                        if (_quasaLin.Depart.State.ToUpper() == "NH" && _quasaLin.Depart.UseECitationYN.ToUpper() == "Y") {
                            if (!String.IsNullOrWhiteSpace(cithdext.Height)) {
                                nmsdto.Height = cithdext.Height;
                            }
                            if (!String.IsNullOrWhiteSpace(cithdext.Weight)) {
                                nmsdto.Weight = cithdext.Weight;
                            }
                            if (!String.IsNullOrWhiteSpace(cithdext.Eyes)) {
                                nmsdto.Eyes = cithdext.Eyes;
                            }
                            if (!String.IsNullOrWhiteSpace(cithdext.Hair)) {
                                nmsdto.Hair = cithdext.Hair;
                            }

                        }

                        nmsdto.ModifiedAgency = GetCurrentAgency();
                        nmsdto.SSN = cithead.OperatorSSN;

                        // Defect #141685, 141686, 141687
                        nmsdto.DOB = cithead.OperatorDOB;
                        // Sex, race and ethnicity overwrite a stored value unless the citation
                        // gives "U". For example, stored "M" with incoming "U" stays "M", while a
                        // blank stored value accepts "U".
                        if (String.IsNullOrWhiteSpace(nmsdto.Sex)) {
                            nmsdto.Sex = cithead.OperatorSex;
                        } else if (cithead.OperatorSex != "U") {
                            nmsdto.Sex = cithead.OperatorSex;
                        }
                        if (String.IsNullOrWhiteSpace(nmsdto.Race)) {
                            nmsdto.Race = cithead.OperatorRace;
                        } else if (cithead.OperatorRace != "U") {
                            nmsdto.Race = cithead.OperatorRace;
                        }
                        if (String.IsNullOrWhiteSpace(nmsdto.Ethnicity)) {
                            nmsdto.Ethnicity = cithead.OperatorEthnicity;
                        } else if (cithead.OperatorEthnicity != "U") {
                            nmsdto.Ethnicity = cithead.OperatorEthnicity;
                        }

                        // Defect #101644
                        if (!String.IsNullOrWhiteSpace(cithead.OperatorLicenseState)) {
                            nmsdto.LicenseState = cithead.OperatorLicenseState;
                        }
                        if (!String.IsNullOrWhiteSpace(cithead.OperatorLicenseNum)) {
                            nmsdto.LicenseNum = cithead.OperatorLicenseNum;
                        }
                        nmsdto.CaseDate = cithead.CitationDate;
                        // An empty age means DOBYr comes only from an eight-character DOB. If no
                        // year can be found, an empty DOBYr becomes "0000".
                        SetDOBYrLimits(ref nmsdto, "");
                        nmsdto.CaseNum = cithead.CitationNum;
                        // Ensures ethnicity is never stored blank on a citation update.
                        if (String.IsNullOrWhiteSpace(nmsdto.Ethnicity)) {
                            nmsdto.Ethnicity = "U";
                        }
                        nmsdto.SoundexKey = Soundex(cithead.OperatorLastName);
                        nmsdto.LastName = cithead.OperatorLastName;
                        nmsdto.FirstName = cithead.OperatorFirstName;
                        nmsdto.MiddleName = cithead.OperatorMiddleName;
                        nmsdto.NameQual = cithead.OperatorNameQual;
                        nmsdto.StreetNum = cithead.OperatorStreetNum;
                        nmsdto.StreetPreDir = cithdext.OperatorStreetPreDir;
                        nmsdto.StreetName = cithead.OperatorStreetName;
                        nmsdto.StreetSuf = cithead.OperatorStreetSuf;
                        nmsdto.StreetPostDir = cithdext.OperatorStreetPostDir;
                        nmsdto.StreetApt = cithead.OperatorStreetApt;
                        nmsdto.Jur = cithead.OperatorJur;
                        nmsdto.City = cithead.OperatorCity;
                        nmsdto.State = cithead.OperatorState;
                        nmsdto.Zip = cithead.OperatorZip;
                        nmsdto.CountryOfOrigin = cithead.OperatorCountry;
                        // Only new records get these defaults, so existing caution, fingerprint,
                        // photograph and residency flags are kept.
                        if (nmsDalc.LastStatus != BtrStatus.Success) {
                            nmsdto.ResidentStatus = "U";
                            nmsdto.CautionYN = "N";
                            nmsdto.FingerPrintsYN = "N";
                            nmsdto.PhotographsYN = "N";
                        }
                        if (!String.IsNullOrWhiteSpace(cithdext.OperatorStateID)) {
                            nmsdto.StateID = cithdext.OperatorStateID;
                        }
                        // The write comes first, so AddPriorNms reads the new name from file and
                        // compares it with the snapshot.
                        nmsDalc.InsertOrUpdate(nmsdto, 0);
                        AddPriorNms(ref tempnms);
                    }
                }
                // Runs whether or not the NMS merge branch ran. It keeps a single NMS1 row of type
                // "U" at Seq "1" for this citation.
                using (Nms1DALC nms1dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), " ", true, BtrFileMode.Normal, -1, " ")) {
                    Nms1 nms1dto = new Nms1();
                    nms1dto.AutoTrimFields = true;
                    nms1dto.ORI = GetDepartORI();
                    nms1dto.SSN = cithead.OperatorSSN;
                    nms1dto.ReferenceNum = cithead.CitationNum;
                    nms1dto.PersonType = "U";
                    nms1dto.Seq = "1";
                    // The key fields are set again after the read, so the row that is written
                    // always carries this citation's key.
                    nms1dalc.GetEqual(ref nms1dto, 0);
                    nms1dto.ORI = GetDepartORI();
                    nms1dto.SSN = cithead.OperatorSSN;
                    nms1dto.ReferenceNum = cithead.CitationNum;
                    nms1dto.PersonType = "U";
                    nms1dto.Seq = "1";
                    // A suspension end date writes or updates the row. Without one, a row found by
                    // the read is removed with DeleteLast, which acts on the record that read
                    // positioned.
                    if (!String.IsNullOrWhiteSpace(cithead.OperatorLicenseSuspendedToDate)) {
                        nms1dto.ReferenceDate = cithead.OperatorLicenseSuspendedToDate;
                        nms1dalc.InsertOrUpdate(nms1dto, 0);
                    } else if (nms1dalc.LastStatus == BtrStatus.Success) {
                        nms1dalc.DeleteLast();
                    }
                    // Releases the lock taken above. The early return on a locked record never
                    // reaches this line.
                    nmsDalc.UnlockMultiRecord(true);
                }
            }
        }

        /// <summary>
        /// Mirrors the citation's charge details (CITDET) into NMS1 rows of type "F" for the
        /// operator. It uses the same required-field checks as UpdateCitheadNMS.
        /// </summary>
        public void UpdateCitationCharges(Cithead cithead, string forID)
        {
            cithead.AutoTrimFields = true;
            // LastError is reset to a header and then grows with one entry per sequence, so after
            // the call it reads as a trace of adds and deletes.
            _lastError = "UpdateCitationCharges(cithead.IssuedTo_Oper_oWner ('" + cithead.IssuedTo_Oper_oWner + "') == \"W\", cithead.OperatorSSN='" + cithead.OperatorSSN.Trim() + "'\n";
            // Defect #77648
            if (string.IsNullOrWhiteSpace(cithead.OperatorLastName)) {
                return;
            }

            if (string.IsNullOrWhiteSpace(cithead.OperatorFirstName)) {
                return;
            }

            // Defect #141685
            if (string.IsNullOrWhiteSpace(cithead.OperatorSSN)) {
                return;
            }

            // Defect #141686
            if (string.IsNullOrWhiteSpace(cithead.OperatorDOB)) {
                return;
            }

            // Defect #141687
            if (string.IsNullOrWhiteSpace(cithead.OperatorRace)) {
                return;
            }

            // Defect #141687
            if (string.IsNullOrWhiteSpace(cithead.OperatorSex)) {
                return;
            }

            // Defect #141687
            if (string.IsNullOrWhiteSpace(cithead.OperatorEthnicity)) {
                return;
            }

            using (CitDetDALC citdetDalc = new CitDetDALC(_quasaLin.DataFilePath("CITDET"), " ", true, BtrFileMode.ExclusiveCreate, -1, " ")) {
                CitDet tempcitdet = new CitDet();
                tempcitdet.AutoTrimFields = true;
                using (DocketDALC docketdalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), " ", true, BtrFileMode.ExclusiveCreate, -1, " ")) {
                    Docket tempdocket = new Docket();
                    using (Nms1DALC nms1dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), " ", true, BtrFileMode.Normal, -1, " ")) {
                        nms1dalc.TimeStampingEnabled = true;
                        Nms1 tempnms1 = new Nms1();
                        bool allChargesExpunged = true;
                        // Sequences 1 to 99 are walked. A present charge writes or voids its row.
                        // A missing charge deletes a leftover "F" row at the same Seq, and the
                        // loop stops at the first Seq that has neither.
                        for (int index = 1; index <= 99; index++) {
                            _lastError += "Seq=" + index.ToString() + ": ";
                            tempcitdet.tClearRec();
                            tempcitdet.CitationNum = cithead.CitationNum;
                            tempcitdet.Seq = index.ToString();
                            if (citdetDalc.GetEqual(ref tempcitdet, 0) != BtrStatus.Success) {
                                tempnms1.tClearRec();
                                tempnms1.ORI = GetDepartORI();
                                tempnms1.SSN = cithead.OperatorSSN;
                                tempnms1.PersonType = "F";
                                tempnms1.ReferenceNum = cithead.CitationNum;
                                tempnms1.Seq = tempcitdet.Seq;
                                if (nms1dalc.GetEqual(ref tempnms1, 0) != BtrStatus.Success) {
                                    break;
                                } else {
                                    _lastError += "(delete) ";
                                    nms1dalc.Delete(tempnms1, 0);
                                }
                            } else {
                                _lastError += "(add) ";
                                tempnms1.tClearRec();
                                tempnms1.ORI = GetDepartORI();
                                tempnms1.SSN = cithead.OperatorSSN;
                                tempnms1.PersonType = "F";
                                tempnms1.ReferenceNum = cithead.CitationNum;
                                tempnms1.Seq = tempcitdet.Seq;
                                // The existing row is read so unchanged columns survive. Then the
                                // key is set again before the fields are filled.
                                nms1dalc.GetEqual(ref tempnms1, 0);
                                tempnms1.ORI = GetDepartORI();
                                tempnms1.SSN = cithead.OperatorSSN;
                                tempnms1.PersonType = "F";
                                tempnms1.ReferenceNum = cithead.CitationNum;
                                tempnms1.Seq = tempcitdet.Seq;
                                tempdocket.tClearRec();
                                tempdocket.Casenum = tempcitdet.CitationNum;
                                tempdocket.OffenseNum = tempcitdet.Seq;
                                // Disposition, sentence and fine come from the docket with the
                                // same citation number and Seq. Otherwise they keep whatever the
                                // read loaded.
                                if (docketdalc.GetEqual(ref tempdocket, 0) == BtrStatus.Success) {
                                    tempnms1.Disp = tempdocket.DispOfCharge;
                                    tempnms1.SentenceDesc = tempdocket.Sentence;
                                    tempnms1.Fine = tempdocket.Fine;
                                }
                                tempnms1.Charge = tempcitdet.Desc;
                                // Defect #97427
                                tempnms1.IBRoffense = tempcitdet.IBRcode;
                                // The citation action and issued-to code are stored in the OCA
                                // columns of the charge row.
                                tempnms1.OCANum = cithead.CitationAction;
                                tempnms1.OCANumExt = cithead.IssuedTo_Oper_oWner;
                                tempnms1.ReferenceDate = cithead.CitationDate;
                                _lastError += ">>>'" + tempnms1.tRecBuffer + "'<<<";
                                // Defect #94625
                                if (tempcitdet.ExpungedYN == "Y") {
                                    tempnms1.Charge = "EXPUNGED";
                                    tempnms1.IBRoffense = string.Empty;
                                    // Defect #97427
                                    tempnms1.Disp = string.Empty;
                                    tempnms1.SentenceDesc = string.Empty;
                                    tempnms1.ExpDate = string.Empty;
                                    tempnms1.Fine = string.Empty;
                                } else {
                                    allChargesExpunged = false;
                                }
                                // A voided citation ("V") removes the row only when the GetEqual
                                // above found it. LastStatus still reflects that read, because the
                                // docket lookup uses a separate object.
                                if (cithead.CitationAction == "V") {
                                    _lastError += "\n(removing voided ticket charge from master names)\n";
                                    if (nms1dalc.LastStatus == BtrStatus.Success) {
                                        nms1dalc.DeleteLast();
                                    }
                                } else {
                                    _lastError += "\n(ticket charge saved to master names)\n";
                                    nms1dalc.InsertOrUpdate(tempnms1, 0);
                                }
                            }
                        }
                        _lastError += ".\n";
                    }
                }
            }
        }

        /// <summary>
        /// Writes the vehicle owner to NMS and NMS3 using the owner fields from the citation and
        /// its extension.
        /// </summary>
        public void UpdateCitheadOwnerNMS(Cithead cithead, CitHdExt cithdext, bool newCitation, string forID, bool ownerSameAsOperator)
        {
            bool recordDidNotExist = false;
            cithead.AutoTrimFields = true;
            // Besides the seven required owner fields, the update is skipped when the owner SSN
            // equals the operator SSN or the caller reports the owner is the operator, so the
            // person is never updated twice.
            cithdext.AutoTrimFields = true;

            // Defect #77648
            if (String.IsNullOrWhiteSpace(cithead.OwnerLastName)) {
                return;
            }

            if (String.IsNullOrWhiteSpace(cithead.OwnerFirstName)) {
                return;
            }

            // Defect #141697
            if (String.IsNullOrWhiteSpace(cithdext.OwnerSSN)) {
                return;
            }

            // Defect #141698
            if (String.IsNullOrWhiteSpace(cithdext.OwnerDOB)) {
                return;
            }

            // Defect #141699
            if (String.IsNullOrWhiteSpace(cithdext.OwnerRace)) {
                return;
            }

            // Defect #141699
            if (String.IsNullOrWhiteSpace(cithdext.OwnerSex)) {
                return;
            }

            // Defect #141699
            if (String.IsNullOrWhiteSpace(cithdext.OwnerEthnicity)) {
                return;
            }

            //Defect #112182
            if (cithead.OperatorSSN == cithdext.OwnerSSN) {
                return;
            }

            // Defect #57086 and #58067
            if (ownerSameAsOperator) {
                return;
            }

            // The vehicle is recorded under the owner's SSN before the owner's NMS record is
            // locked.
            using (QuaveVik.Zalvero.DataObjects.Vehicle theVehicle = new QuaveVik.Zalvero.DataObjects.Vehicle()) {
                theVehicle.Color1.Code = cithead.Color1;
                theVehicle.Color2.Code = cithead.Color2;
                theVehicle.Make.Code = cithead.Make;
                theVehicle.Model = cithead.Model;
                theVehicle.PlateType.Code = cithead.PlateType;
                theVehicle.RegExpDate = cithead.RegExpDate;
                theVehicle.RegNum = cithead.RegNum;
                theVehicle.RegState = cithead.RegState;
                theVehicle.Style.Code = cithead.Style;
                theVehicle.VIN = cithead.VIN;
                theVehicle.Year = cithead.Year;
                UpdateNMS3(cithdext.OwnerSSN, theVehicle, ref recordDidNotExist);
            }

            using (NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), " ", true, BtrFileMode.Normal, -1, " ")) {
                Nms nmsdto = new Nms();
                nmsdto.AutoTrimFields = true;
                nmsdto.SSN = cithdext.OwnerSSN;
                // A lock held elsewhere ends the method with a message in LastError and nothing
                // written.
                nmsDalc.LockMultiRecord(ref nmsdto, 0);
                if (nmsDalc.RecordWasLocked) {
                    _lastError = cithdext.OwnerSSN + " Master Names record cannot be updated, someone is editing this person.";
                    return;
                }
                // The same ownership rule and snapshot as the operator path. Address history,
                // agency stamps and sex, race and ethnicity use the same "U" rule.
                if (newCitation || nmsDalc.LastStatus != BtrStatus.Success || nmsdto.CaseDate == cithead.CitationDate || nmsdto.CaseNum == cithead.CitationNum) {
                    Nms tempnms = new Nms();
                    tempnms.tClone(nmsdto);
                    if (nmsDalc.LastStatus == BtrStatus.Success) {
                        if (nmsdto.StreetNum != cithead.OwnerStreetNum || nmsdto.StreetPreDir != cithdext.OwnerStreetPreDir || nmsdto.StreetName != cithead.OwnerStreetName ||
                            nmsdto.StreetSuf != cithead.OwnerStreetSuf || nmsdto.StreetPostDir != cithdext.OwnerStreetPostDir || nmsdto.StreetApt != cithead.OwnerStreetApt ||
                            nmsdto.City != cithead.OwnerCity || nmsdto.State != cithead.OwnerState) {
                            AddPreviousAddress(nmsdto);
                        }
                    } else {
                        nmsdto.CreateAgency = GetCurrentAgency();
                    }
                    nmsdto.ModifiedAgency = GetCurrentAgency();
                    nmsdto.SSN = cithdext.OwnerSSN;

                    // Defect #141697, 141698, 141699
                    nmsdto.DOB = cithdext.OwnerDOB;
                    if (string.IsNullOrWhiteSpace(nmsdto.Sex)) {
                        nmsdto.Sex = cithdext.OwnerSex;
                    } else if (cithdext.OwnerSex != "U") {
                        nmsdto.Sex = cithdext.OwnerSex;
                    }
                    if (string.IsNullOrWhiteSpace(nmsdto.Race)) {
                        nmsdto.Race = cithdext.OwnerRace;
                    } else if (cithdext.OwnerRace != "U") {
                        nmsdto.Race = cithdext.OwnerRace;
                    }
                    if (string.IsNullOrWhiteSpace(nmsdto.Ethnicity)) {
                        nmsdto.Ethnicity = cithdext.OwnerEthnicity;
                    } else if (cithdext.OwnerEthnicity != "U") {
                        nmsdto.Ethnicity = cithdext.OwnerEthnicity;
                    }

                    // Defect #101644
                    if (!String.IsNullOrWhiteSpace(cithdext.OwnerLicenseState)) {
                        nmsdto.LicenseState = cithdext.OwnerLicenseState;
                    }
                    if (!String.IsNullOrWhiteSpace(cithdext.OwnerLicenseNum)) {
                        nmsdto.LicenseNum = cithdext.OwnerLicenseNum;
                    }
                    nmsdto.CaseDate = cithead.CitationDate;
                    SetDOBYrLimits(ref nmsdto, "");
                    nmsdto.CaseNum = cithead.CitationNum;
                    if (string.IsNullOrWhiteSpace(nmsdto.Ethnicity)) {
                        nmsdto.Ethnicity = "U";
                    }

                    nmsdto.SoundexKey = Soundex(cithead.OwnerLastName);
                    nmsdto.LastName = cithead.OwnerLastName;
                    nmsdto.FirstName = cithead.OwnerFirstName;
                    nmsdto.MiddleName = cithead.OwnerMiddleName;
                    nmsdto.NameQual = cithead.OwnerNameQual;
                    nmsdto.StreetNum = cithead.OwnerStreetNum;
                    nmsdto.StreetPreDir = cithdext.OwnerStreetPreDir;
                    nmsdto.StreetName = cithead.OwnerStreetName;
                    nmsdto.StreetSuf = cithead.OwnerStreetSuf;
                    nmsdto.StreetPostDir = cithdext.OwnerStreetPostDir;
                    nmsdto.StreetApt = cithead.OwnerStreetApt;
                    nmsdto.Jur = cithead.OwnerJur;
                    nmsdto.City = cithead.OwnerCity;
                    nmsdto.State = cithead.OwnerState;
                    nmsdto.Zip = cithead.OwnerZip;
                    nmsdto.CountryOfOrigin = cithead.OwnerCountry;
                    if (nmsDalc.LastStatus != BtrStatus.Success) {
                        nmsdto.ResidentStatus = "U";
                        nmsdto.CautionYN = "N";
                        nmsdto.FingerPrintsYN = "N";
                        nmsdto.PhotographsYN = "N";
                    }
                    // Defect #98237
                    if (!String.IsNullOrWhiteSpace(cithdext.OwnerStateID)) {
                        nmsdto.StateID = cithdext.OwnerStateID;
                    }
                    nmsDalc.InsertOrUpdate(nmsdto, 0);
                    AddPriorNms(ref tempnms);
                }
            }
        }

        /// <summary>
        /// Mirrors the citation's charges into NMS1 for the owner under person type "CO". It uses
        /// the same walk, void and expunge rules as UpdateCitationCharges and the same skip
        /// conditions as UpdateCitheadOwnerNMS.
        /// </summary>
        public void UpdateCitationOwnerCharges(Cithead cithead, CitHdExt cithdext, string forID, bool ownerSameAsOperator)
        {
            cithead.AutoTrimFields = true;
            cithdext.AutoTrimFields = true;
            _lastError = "UpdateCitationOwnerCharges(cithead.IssuedTo_Oper_oWner ('" + cithead.IssuedTo_Oper_oWner + "') == \"W\", cithdext.OwnerSSN='" + cithdext.OwnerSSN + "'\n";
            // Defect #77648
            if (string.IsNullOrWhiteSpace(cithead.OwnerLastName)) {
                return;
            }

            if (string.IsNullOrWhiteSpace(cithead.OwnerFirstName)) {
                return;
            }

            // Defect #141697
            if (string.IsNullOrWhiteSpace(cithdext.OwnerSSN)) {
                return;
            }

            // Defect #141698
            if (string.IsNullOrWhiteSpace(cithdext.OwnerDOB)) {
                return;
            }

            // Defect #141699
            if (string.IsNullOrWhiteSpace(cithdext.OwnerRace)) {
                return;
            }

            // Defect #141699
            if (string.IsNullOrWhiteSpace(cithdext.OwnerSex)) {
                return;
            }

            // Defect #141699
            if (string.IsNullOrWhiteSpace(cithdext.OwnerEthnicity)) {
                return;
            }

            //Defect #112182
            if (cithead.OperatorSSN == cithdext.OwnerSSN) {
                return;
            }

            // Defect #57086 and #58067
            if (ownerSameAsOperator) {
                return;
            }

            using (CitDetDALC citdetDalc = new CitDetDALC(_quasaLin.DataFilePath("CITDET"), " ", true, BtrFileMode.ExclusiveCreate, -1, " ")) {
                CitDet tempcitdet = new CitDet();
                tempcitdet.AutoTrimFields = true;
                using (DocketDALC docketdalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), " ", true, BtrFileMode.ExclusiveCreate, -1, " ")) {
                    Docket tempdocket = new Docket();
                    using (Nms1DALC nms1dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), " ", true, BtrFileMode.Normal, -1, " ")) {
                        nms1dalc.TimeStampingEnabled = true;
                        Nms1 tempnms1 = new Nms1();
                        bool allChargesExpunged = true;
                        for (int index = 1; index <= 99; index++) {
                            _lastError += "Seq=" + index.ToString() + ": ";
                            tempcitdet.tClearRec();
                            tempcitdet.CitationNum = cithead.CitationNum;
                            tempcitdet.Seq = index.ToString();
                            if (citdetDalc.GetEqual(ref tempcitdet, 0) != BtrStatus.Success) {
                                tempnms1.tClearRec();
                                tempnms1.ORI = GetDepartORI();
                                tempnms1.SSN = cithdext.OwnerSSN;
                                tempnms1.PersonType = "CO";
                                tempnms1.ReferenceNum = cithead.CitationNum;
                                tempnms1.Seq = tempcitdet.Seq;
                                if (nms1dalc.GetEqual(ref tempnms1, 0) != BtrStatus.Success) {
                                    break;
                                } else {
                                    _lastError += "(delete) ";
                                    nms1dalc.Delete(tempnms1, 0);
                                }
                            } else {
                                _lastError += "(add) ";
                                tempnms1.tClearRec();
                                tempnms1.ORI = GetDepartORI();
                                tempnms1.SSN = cithdext.OwnerSSN;
                                tempnms1.PersonType = "CO";
                                tempnms1.ReferenceNum = cithead.CitationNum;
                                tempnms1.Seq = tempcitdet.Seq;
                                nms1dalc.GetEqual(ref tempnms1, 0);
                                tempnms1.ORI = GetDepartORI();
                                tempnms1.SSN = cithdext.OwnerSSN;
                                tempnms1.PersonType = "CO";
                                tempnms1.ReferenceNum = cithead.CitationNum;
                                tempnms1.Seq = tempcitdet.Seq;
                                tempdocket.tClearRec();
                                tempdocket.Casenum = tempcitdet.CitationNum;
                                tempdocket.OffenseNum = tempcitdet.Seq;
                                if (docketdalc.GetEqual(ref tempdocket, 0) == BtrStatus.Success) {
                                    tempnms1.Disp = tempdocket.DispOfCharge;
                                    tempnms1.SentenceDesc = tempdocket.Sentence;
                                    tempnms1.Fine = tempdocket.Fine;
                                }
                                tempnms1.Charge = tempcitdet.Desc;
                                // Defect #97427
                                tempnms1.IBRoffense = tempcitdet.IBRcode;
                                tempnms1.OCANum = cithead.CitationAction;
                                tempnms1.OCANumExt = cithead.IssuedTo_Oper_oWner;
                                tempnms1.ReferenceDate = cithead.CitationDate;
                                _lastError += ">>>'" + tempnms1.tRecBuffer + "'<<<";
                                // Defect #94625
                                if (tempcitdet.ExpungedYN == "Y") {
                                    tempnms1.Charge = "EXPUNGED";
                                    tempnms1.IBRoffense = string.Empty;
                                    // Defect #97427
                                    tempnms1.Disp = string.Empty;
                                    tempnms1.SentenceDesc = string.Empty;
                                    tempnms1.ExpDate = string.Empty;
                                    tempnms1.Fine = string.Empty;
                                } else {
                                    allChargesExpunged = false;
                                }
                                if (cithead.CitationAction == "V") {
                                    _lastError += "\n(removing voided ticket charge from master names)\n";
                                    if (nms1dalc.LastStatus == BtrStatus.Success) {
                                        nms1dalc.DeleteLast();
                                    }
                                } else {
                                    _lastError += "\n(ticket charge saved to master names)\n";
                                    nms1dalc.InsertOrUpdate(tempnms1, 0);
                                }
                            }
                        }
                        _lastError += ".\n";
                    }
                }
            }
        }
        #endregion Citation

        //
        //-------------------------------------------------------------------------------
        //                            NMS - PriorNMS
        //-------------------------------------------------------------------------------
        public bool AddPriorNms(ref Nms tempNms, string newSSN = "")
        {
            // Files the name in tempNms (a pre-update snapshot) into PRIORNMS when the stored
            // record under the same SSN now carries a different first or last name. When newSSN is
            // given, it also moves existing prior-name rows from the old SSN to the new one. It
            // returns true when a row is added or an identical one already exists.
            bool updated = false;
            string tempssn = string.Empty;
            string s = string.Empty;
            bool changed = false;
            bool recordNotFound = true;
            bool done = false;
            tempNms.AutoTrimFields = true;

            // With LapPakInstalled set, no prior names are kept and the method returns false.
            if (_quasaLin.LapPakInstalled) {
                return false;
            }

            if (string.IsNullOrEmpty(tempNms.LastName.Trim()) || (tempNms.LastName.Trim() == "***UNKNOWN***")) {
                return false;
            }

            // With a new SSN, the lookup uses the new SSN, and s remembers the old one for the
            // re-keying step after the insert.
            if (!string.IsNullOrEmpty(newSSN)) {
                // new or changed person
                tempssn = newSSN.Trim();
                s = tempNms.SSN.Trim();
                changed = true;
            } else {
                tempssn = tempNms.SSN.Trim();
                changed = false;
            }

            using (NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), "", true, BtrFileMode.ExclusiveCreate, -1, " ")) {
                Nms tempNmsRec = new Nms();
                tempNmsRec.AutoTrimFields = true;
                tempNmsRec.SSN = tempssn;

                // recordNotFound becomes false only when the stored record exists and its first or
                // last name differs from the snapshot. Middle name is not part of this test.
                if (nmsDalc.Get(ref tempNmsRec, 0)) {
                    if (tempNms.LastName != tempNmsRec.LastName || tempNms.FirstName != tempNmsRec.FirstName) {
                        recordNotFound = false;
                    }
                }

                if (!recordNotFound || changed) {
                    using (PriorNmsDALC priorNmsDALC = new PriorNmsDALC(_quasaLin.DataFilePath("PRIORNMS"), " ", true, BtrFileMode.Normal, -1, " ")) {
                        PriorNms tempPriorNms = new PriorNms();
                        tempPriorNms.AutoTrimFields = true;
                        // Without an SSN change, an existing prior row with the same last, first
                        // and middle name for this SSN counts as done, so no duplicate is
                        // inserted.
                        if (!changed) {
                            tempPriorNms.PriorSSN = tempNms.SSN;
                            List<PriorNms> pNms = priorNmsDALC.GetList(tempPriorNms, 1);
                            foreach (PriorNms nms in pNms) {
                                nms.AutoTrimFields = true;
                                if (nms.PriorLastname == tempNms.LastName && nms.PriorFirstname == tempNms.FirstName && nms.PriorMiddleName == tempNms.MiddleName) {
                                    done = true;
                                    updated = true;
                                    break;
                                }
                            }
                        }
                        // The new row gets a fresh GUID, the current SSN as PriorSSN, and the
                        // snapshot's SSN as PriorAliasSSN. When the SSN changes, those two values
                        // differ.
                        if (!done) {
                            tempPriorNms.tClearRec();
                            tempPriorNms.PriorNmsGuid = StringHelper.GetGUID();
                            tempPriorNms.PriorSSN = tempssn;
                            tempPriorNms.SoundExKey = Soundex(tempNms.LastName);
                            tempPriorNms.PriorLastname = tempNms.LastName;
                            tempPriorNms.PriorFirstname = tempNms.FirstName;
                            tempPriorNms.PriorMiddleName = tempNms.MiddleName;
                            tempPriorNms.PriorNameQual = tempNms.NameQual;
                            tempPriorNms.PriorAliasSSN = tempNms.SSN;
                            tempPriorNms.PriorDOB = tempNms.DOB;
                            tempPriorNms.PriorSex = tempNms.Sex;
                            tempPriorNms.PriorRace = tempNms.Race;
                            tempPriorNms.PriorEthnicity = tempNms.Ethnicity;
                            tempPriorNms.PriorResident = tempNms.ResidentStatus;
                            BtrStatus btrStatus = priorNmsDALC.Insert(ref tempPriorNms);
                            if (btrStatus == BtrStatus.Success) {
                                updated = true;
                                // On an SSN change, every prior-name row still keyed by the old
                                // SSN is read again and re-keyed to the new SSN, so the history
                                // follows the person.
                                if (changed) {
                                    // Defect #57143 - For a change SSN, update the previous PriorSSN record in PRIOR.SIF
                                    tempPriorNms.tClearRec();
                                    tempPriorNms.PriorSSN = s;
                                    List<PriorNms> pNms = priorNmsDALC.GetList(tempPriorNms, 1);
                                    foreach (PriorNms nms in pNms) {
                                        tempPriorNms.tRecBuffer = nms.tRecBuffer;
                                        // Update writes the current record: read this row again by its GUID first.
                                        priorNmsDALC.GetEqual(ref tempPriorNms);
                                        tempPriorNms.PriorSSN = tempssn;
                                        priorNmsDALC.Update(ref tempPriorNms);
                                    }
                                    // Defect #57143 - END
                                }
                            }
                        }
                    }
                }
            }
            return updated;
        }

        /// <summary>
        /// Fills DOBYr from DOB when DOB is a full eight-character value other than all zeros.
        /// Otherwise it estimates DOBYr from the age, or sets "0000" when neither is available.
        /// </summary>
        private void SetDOBYrLimits(ref Nms nms, string age)
        {
            // Defect #60093
            string caseDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
            // caseDate falls back to today when the record has no CaseDate. It only gates the age
            // branch, because the year itself is read from nms.CaseDate.
            if (!String.IsNullOrEmpty(nms.CaseDate.Trim())) {
                caseDate = nms.CaseDate.Trim();
            }

            // For a DOB "19850312", DOBYr becomes "1985" and the age is ignored.
            if (nms.DOB.Trim() != "00000000" && nms.DOB.Trim().Length == 8) {
                nms.DOBYr = nms.DOB.Substring(0, 4);
                return;
            }

            if (!string.IsNullOrEmpty(age)) {
                int ageLim;
                // A four-character age is read as a range and its midpoint is taken. For example,
                // "2030" gives (30 − 20) / 2 + 20 = 25. Any other length takes the first two
                // characters as the age.
                if (age.Length == 4) {
                    //Defect #164744
                    ageLim = (Convert.ToInt32(age.Substring(2, 2)) - Convert.ToInt32(age.Substring(0, 2))) / 2 + Convert.ToInt32(age.Substring(0, 2));
                } else {
                    ageLim = Convert.ToInt32(age.Substring(0, 2));
                }
                if (!string.IsNullOrEmpty(caseDate)) {
                    // The estimate replaces only an empty or "0000" DOBYr, so a year already
                    // stored wins over an age. For age 25, it is the CaseDate year minus 25.
                    if (string.IsNullOrEmpty(nms.DOBYr.Trim()) || nms.DOBYr.Trim() == "0000") {
                        nms.DOBYr = (Convert.ToInt32(nms.CaseDate.Substring(0, 4)) - ageLim).ToString();
                        return;
                    }
                }
            } else if (string.IsNullOrEmpty(nms.DOBYr)) {
                // Runs only when no age is given and DOBYr is empty. An age that reaches this
                // point with a stored year leaves the year unchanged.
                nms.DOBYr = "0000";
            }
        }

        /// <summary>
        /// Deletes NMS1 rows for one SSN and reference number for each single-character person type
        /// in the code. For example, "GI1S" makes four calls, for "G", "I", "1" and "S". A blank
        /// code deletes nothing.
        /// </summary>
        private void DeleteNMS1Reference(string ssn, string incidentNum, string personTypesCode)
        {
            try {
                //-------------------------------------------------------------------------------
                // Calls DeleteNMS1ReferenceForSpecificPersonType for each of the person types
                //-------------------------------------------------------------------------------
                if (string.IsNullOrEmpty(personTypesCode.Trim())) {
                    return;
                }

                personTypesCode = personTypesCode.Trim();
                char[] personTypes = personTypesCode.ToCharArray();

                if (personTypes.Length > 0) {
                    foreach (char personType in personTypes) {
                        string personTypeCode = personType.ToString();
                        DeleteNMS1ReferenceForSpecificPersonType(ssn, incidentNum, personTypeCode);
                    }
                }
            } catch (Exception e) {
                throw new Exception("Error deleting NMS1 Reference in DeleteNMS1Reference", e);
            }
        }

        /// <summary>
        /// Lists rows by ORI, SSN, type and reference. Each row is then checked on all four values
        /// again, so only exact matches are deleted.
        /// </summary>
        private void DeleteNMS1ReferenceForSpecificPersonType(string ssn, string incidentNum, string personType)
        {
            Nms1 tempNms1 = new Nms1();
            Nms1DALC nms1Dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), " ", true, BtrFileMode.Normal, -1, " ");
            List<Nms1> nms1DTOs = new List<Nms1>();
            tempNms1.ORI = GetDepartORI();
            tempNms1.SSN = ssn;
            tempNms1.PersonType = personType;
            tempNms1.ReferenceNum = incidentNum;

            try {
                nms1DTOs = nms1Dalc.GetList(tempNms1, 0);
            } catch (Exception e) {
                throw new Exception("Error getting nms1DALC list", e);
            }

            foreach (Nms1 theDto in nms1DTOs) {
                if ((theDto.ORI == GetDepartORI()) && (theDto.SSN == ssn) &&
                    (theDto.PersonType == personType) && (theDto.ReferenceNum == incidentNum)) {
                    nms1Dalc.Delete(theDto, 0);
                }
            }
        }

        /// <summary>
        /// Shifts the address history in NMS2C: slot 1 moves to slot 2, and the address in nms
        /// becomes slot 1. Callers must pass the record while it still holds the old address, or
        /// the new address would be filed as previous.
        /// </summary>
        private void AddPreviousAddress(Nms nms)
        {
            // Save previous address in NMSC2 file
            try {
                using (Nms2cDALC nms2DALC = new Nms2cDALC(_quasaLin.DataFilePath("NMS2C"),
                    _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ")) {
                    Nms2c nms2TempRec = new Nms2c();
                    nms2TempRec.AutoTrimFields = true;
                    nms2TempRec.SSN = nms.SSN;
                    // A person with no NMS2C row gets one created, with slot 2 receiving the empty
                    // slot 1.
                    if (!nms2DALC.Get(ref nms2TempRec, 0)) {
                        nms2TempRec.tClearRec();
                        nms2TempRec.SSN = nms.SSN;
                    }
                    // Slot 2 is overwritten first, because reversing the order would lose the
                    // older address.
                    nms2TempRec.PrevAddr2_StreetNum = nms2TempRec.PrevAddr1_StreetNum;
                    nms2TempRec.PrevAddr2_StreetPreDir = nms2TempRec.PrevAddr1_StreetPreDir;
                    nms2TempRec.PrevAddr2_StreetName = nms2TempRec.PrevAddr1_StreetName;
                    nms2TempRec.PrevAddr2_StreetSuf = nms2TempRec.PrevAddr1_StreetSuf;
                    nms2TempRec.PrevAddr2_StreetPostDir = nms2TempRec.PrevAddr1_StreetPostDir;
                    nms2TempRec.PrevAddr2_StreetApt = nms2TempRec.PrevAddr1_StreetApt;
                    nms2TempRec.PrevAddr2_Jur = nms2TempRec.PrevAddr1_Jur;
                    nms2TempRec.PrevAddr2_City = nms2TempRec.PrevAddr1_City;
                    nms2TempRec.PrevAddr2_State = nms2TempRec.PrevAddr1_State;
                    nms2TempRec.PrevAddr1_StreetNum = nms.StreetNum;
                    nms2TempRec.PrevAddr1_StreetPreDir = nms.StreetPreDir;
                    nms2TempRec.PrevAddr1_StreetName = nms.StreetName;
                    nms2TempRec.PrevAddr1_StreetSuf = nms.StreetSuf;
                    nms2TempRec.PrevAddr1_StreetPostDir = nms.StreetPostDir;
                    nms2TempRec.PrevAddr1_StreetApt = nms.StreetApt;
                    nms2TempRec.PrevAddr1_Jur = nms.Jur;
                    nms2TempRec.PrevAddr1_City = nms.City;
                    nms2TempRec.PrevAddr1_State = nms.State;
                    nms2DALC.InsertOrUpdate(nms2TempRec, 0);
                }
            } catch (Exception e) {
                throw new Exception("Error processing nms2c DALC in AddPreviousAddress", e);
            }
        }

        /// <summary>
        /// Files the name in nms (a pre-update snapshot) as an ALIAS1 entry when the stored NMS
        /// record under the same SSN now has a different first or last name. It returns true when
        /// the alias is added or already exists.
        /// </summary>
        private bool AddAliasName(Nms nms)
        {
            Alias1 tempAlias1Rec = new Alias1();
            Nms tempNms = new Nms();
            Alias1DALC alias1Dalc = new Alias1DALC(_quasaLin.DataFilePath("ALIAS1"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            bool updated = false;
            bool recordNotFound = false;
            bool aliasExists = false;
            int index = 0;

            //Defect 50416: Nullcheck added
            if (_quasaLin.LapPakInstalled || String.IsNullOrEmpty(nms.LastName) || (nms.LastName.TrimEnd() == "***UNKNOWN***")) {
                return updated;
            }

            recordNotFound = true;
            tempNms.SSN = nms.SSN;
            try {
                // A missing NMS record leaves recordNotFound true, so brand-new persons get no
                // alias.
                if (nmsDalc.Get(ref tempNms, 0)) {
                    if (tempNms.LastName.Trim() != nms.LastName.Trim() || tempNms.FirstName.Trim() != nms.FirstName.Trim()) {
                        recordNotFound = false;
                    }
                }
            } catch (Exception e) {
                throw new Exception("Error reading nmsDALC in AddAliasName", e);
            }

            try {
                if (!recordNotFound) {
                    aliasExists = false;
                    // Scans alias sequences from 1 and stops at the first gap. A row matching
                    // last, first and middle name means the alias is already there.
                    for (index = 1; index <= 999; index++) {
                        tempAlias1Rec.SSN = nms.SSN;
                        tempAlias1Rec.Seq = index.ToString();
                        if (!alias1Dalc.Get(ref tempAlias1Rec, 0)) {
                            break;
                        } else {
                            if (tempAlias1Rec.AliasLast.Trim() == nms.LastName.Trim() &&
                                tempAlias1Rec.AliasFirst.Trim() == nms.FirstName.Trim() &&
                                tempAlias1Rec.AliasMiddle.Trim() == nms.MiddleName.Trim()) {
                                aliasExists = true;
                                updated = true;
                                break;
                            }
                        }
                    }

                    // The first free sequence found by the scan is used. If sequences 1 to 999 are
                    // all taken and none match, index is 1000 and nothing is written.
                    if (!aliasExists && (index < 1000)) {
                        tempAlias1Rec.tClearRec();
                        tempAlias1Rec.SSN = nms.SSN;
                        tempAlias1Rec.Seq = index.ToString();
                        tempAlias1Rec.SoundexKey = Soundex(nms.LastName);
                        tempAlias1Rec.AliasLast = nms.LastName;
                        tempAlias1Rec.AliasFirst = nms.FirstName;
                        tempAlias1Rec.AliasMiddle = nms.MiddleName;
                        updated = alias1Dalc.InsertOrUpdate(tempAlias1Rec, 0);
                    }
                }
            } catch (Exception e) {
                throw new Exception("Error reading/writing to alias1DALC in AddAliasName", e);
            }
            return updated;
        }

        /// <summary>
        /// Rebuilds the suspect's NMS1 rows for the case. It picks a person type from the case type
        /// and flags, clears old rows of related types, then writes one row per offense, per victim
        /// for Warnings, or a single row.
        /// </summary>
        private void DoNMS1UpdateForSUSPECT1(Suspect1 suspect1Dto, CaseInformation caseInfo)
        {
            Docket tempDocket = new Docket();
            Release tempRelease = new Release();
            Nms tempNms = new Nms();
            Nms1 tempNms1 = new Nms1();
            Offense tempOffense = new Offense();
            Victim tempVictim = new Victim();
            Suspect1DALC suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            DocketDALC docketDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            ReleaseDALC releaseDalc = new ReleaseDALC(_quasaLin.DataFilePath("RELEASE"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            NmsDALC nmsDalc = new NmsDALC(_quasaLin.DataFilePath("NMS"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Nms1DALC nms1Dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            OffenseDALC offenseDalc = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            VictimDALC victimDalc = new VictimDALC(_quasaLin.DataFilePath("VICTIM"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            string sentenceDescription = string.Empty;
            string personTypeCode = string.Empty;

            // Suspects with no SSN or the unknown-person name, call numbers containing an
            // underscore, and Cadet or Search cases get no NMS1 rows.
            if (string.IsNullOrEmpty(suspect1Dto.SSN.Trim()) || (suspect1Dto.LastName.Trim() == "***UNKNOWN***")) {
                return;
            }

            if (caseInfo.CallNumber.Contains("_")) {
                return;
            }
            if (caseInfo.CaseType == CaseType.Cadet || caseInfo.CaseType == CaseType.Search) {
                return;
            }
            // Incidents choose runaway "1", then missing person "G", then status "N" as "I", and
            // otherwise "S". Arrests choose protective custody "T", AltType "S" as "Q", and
            // otherwise "Z". Case types not listed leave the code empty.
            switch (caseInfo.CaseType) {
                case CaseType.Problem:
                    personTypeCode = "4";
                    break;
                case CaseType.Incident:
                    if (suspect1Dto.RunawayYN == "Y") {
                        personTypeCode = "1";
                    } else if (suspect1Dto.MissingPersonYN == "Y") {
                        personTypeCode = "G";
                    } else if (caseInfo.CaseStatus == "N") {
                        personTypeCode = "I";
                    } else {
                        personTypeCode = "S";
                    }
                    break;
                case CaseType.Arrest:
                    if (caseInfo.ProtectiveCustody) {
                        personTypeCode = "T";
                    } else if (caseInfo.AltType == "S") {
                        personTypeCode = "Q";
                    } else {
                        personTypeCode = "Z";
                    }
                    break;
                case CaseType.Warning:
                    personTypeCode = "O";
                    break;
                case CaseType.Warrant:
                    // The AltType's position in "HSWD" picks the next letter of "*HXYJ": "H" gives
                    // "H", "S" gives "X", "W" gives "Y", "D" gives "J". An AltType not in the list
                    // gives index −1 and so "*".
                    personTypeCode = "*HXYJ".Substring("HSWD".IndexOf(caseInfo.AltType) + 1, 1);
                    break;
                case CaseType.CitizenContact:
                    personTypeCode = "7";
                    break;
            }

            tempNms.SSN = suspect1Dto.SSN;

            // All codes of the case type's family are deleted first. A suspect whose type changes,
            // for example from "S" to "I", therefore keeps no row under the old type.
            switch (caseInfo.CaseType) {
                case CaseType.Incident:
                    DeleteNMS1Reference(suspect1Dto.SSN, suspect1Dto.IncidentNum, "GI1S");
                    break;
                case CaseType.Arrest:
                    DeleteNMS1Reference(suspect1Dto.SSN, suspect1Dto.IncidentNum, "TQZ");
                    break;
                case CaseType.Warrant:
                    DeleteNMS1Reference(suspect1Dto.SSN, suspect1Dto.IncidentNum, "*HXYJ");
                    break;
            }

            switch (caseInfo.CaseType) {
                case CaseType.Incident:
                case CaseType.Warrant:
                case CaseType.Arrest:
                case CaseType.Problem:
                    try {
                        offenseDalc = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
                    } catch (Exception e) {
                        throw new Exception("Could not initialize offenseDALC in DoNMS1UpdateForSuspect1", e);
                    }
                    try {
                        docketDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
                    } catch (Exception e) {
                        throw new Exception("Could not initialize docketDALC in DoNMS1UpdateForSuspect1", e);
                    }
                    // The same offense walk as the victim rebuild, keyed by the suspect's incident
                    // number. Missing offense 1 gives a " - Not on file" row, and gaps after it
                    // delete leftover rows until none is found.
                    _allChargesExpunged = false;
                    for (int index = 1; index <= 999; index++) {
                        tempOffense.Casenum = suspect1Dto.IncidentNum;
                        tempOffense.Seq = index.ToString();
                        if (caseInfo.CaseType == CaseType.Warrant || caseInfo.CaseType == CaseType.Arrest) {
                            tempDocket.Casenum = suspect1Dto.IncidentNum;
                            tempDocket.OffenseNum = index.ToString();
                            if (!docketDalc.Get(ref tempDocket, 0)) {
                                tempDocket.tClearRec();
                            }
                        }
                        if (!offenseDalc.Get(ref tempOffense, 0)) {
                            if (index == 1) {
                                tempOffense.tClearRec();
                                tempOffense.Desc = " - Not on file";
                                tempNms1.tClearRec();
                                tempNms1.Seq = index.ToString();
                                DoNMS1SaveSuspect1(tempNms1, nms1Dalc, suspect1Dto, tempOffense, tempDocket, tempVictim, caseInfo, personTypeCode, out sentenceDescription);
                            } else {
                                tempNms1.Seq = tempOffense.Seq;
                                tempNms1.ORI = GetDepartORI();
                                tempNms1.SSN = suspect1Dto.SSN;
                                tempNms1.PersonType = personTypeCode;
                                tempNms1.ReferenceNum = caseInfo.CaseNumber;
                                if (!nms1Dalc.Get(ref tempNms1, 0)) {
                                    break;
                                } else {
                                    nms1Dalc.Delete(tempNms1, 0);
                                }
                            }
                        } else {
                            tempNms1.tClearRec();
                            tempNms1.Seq = tempOffense.Seq;
                            DoNMS1SaveSuspect1(tempNms1, nms1Dalc, suspect1Dto, tempOffense, tempDocket, tempVictim, caseInfo, personTypeCode, out sentenceDescription);
                        }
                    }
                    // True only for Arrest cases whose charges, from offense 1 on, were all
                    // expunged. Every row of this person type for the case is then removed.
                    if (_allChargesExpunged) {
                        DeleteNMS1Reference(suspect1Dto.SSN, caseInfo.CaseNumber, personTypeCode);
                    }
                    break;
                // Warnings list victims as the counterpart of the suspect. A missing stale row
                // ends the method rather than just the loop.
                case CaseType.Warning:
                    victimDalc = new VictimDALC(_quasaLin.DataFilePath("VICTIM"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
                    for (int index = 1; index <= 999; index++) {
                        tempVictim.IncidentNum = caseInfo.CaseNumber;
                        tempVictim.Seq = index.ToString();
                        if (!victimDalc.Get(ref tempVictim, 0)) {
                            if (index == 1) {
                                tempVictim.tClearRec();
                                tempVictim.LastName = " - Not on file";
                                tempNms1.tClearRec();
                                tempNms1.Seq = "1";
                                DoNMS1SaveSuspect1(tempNms1, nms1Dalc, suspect1Dto, tempOffense, tempDocket, tempVictim, caseInfo, personTypeCode, out sentenceDescription);
                            } else {
                                tempNms1.Seq = tempVictim.Seq;
                                tempNms1.ORI = GetDepartORI();
                                tempNms1.SSN = suspect1Dto.SSN;
                                tempNms1.PersonType = personTypeCode;
                                tempNms1.ReferenceNum = caseInfo.CaseNumber;
                                if (!nms1Dalc.Get(ref tempNms1, 0)) {
                                    return;
                                } else {
                                    nms1Dalc.Delete(tempNms1, 0);
                                }
                            }
                        } else {
                            tempNms1.tClearRec();
                            tempNms1.Seq = tempVictim.Seq;
                            DoNMS1SaveSuspect1(tempNms1, nms1Dalc, suspect1Dto, tempOffense, tempDocket, tempVictim, caseInfo, personTypeCode, out sentenceDescription);
                        }
                    }
                    break;
                // CitizenContact and any other case type get exactly one row, at Seq "1".
                default:
                    tempNms1.tClearRec();
                    tempNms1.Seq = "1";
                    DoNMS1SaveSuspect1(tempNms1, nms1Dalc, suspect1Dto, tempOffense, tempDocket, tempVictim, caseInfo, personTypeCode, out sentenceDescription);
                    break;
            }
        }

        /// <summary>
        /// Fills one NMS1 row for a suspect and writes it. The sentence text from the RELEASE file
        /// always replaces whatever SentenceDesc the case-type branch set. The built text is also
        /// returned through sentenceDescription.
        /// </summary>
        private void DoNMS1SaveSuspect1(Nms1 nms1Dto, Nms1DALC nms1DALC, Suspect1 suspect1, Offense offense, Docket docket, Victim victim, CaseInformation caseInfo, string personTypeCode, out string sentenceDescription)
        {
            sentenceDescription = "";
            nms1Dto.ORI = GetDepartORI();
            nms1Dto.SSN = suspect1.SSN;
            nms1Dto.PersonType = personTypeCode;
            nms1Dto.ReferenceNum = caseInfo.CaseNumber;
            SetNMS1Core(nms1Dto, caseInfo);

            if (caseInfo.CaseType == CaseType.Incident) {
                nms1Dto.Charge = offense.Desc;
                if (caseInfo.NoCrime()) {
                    nms1Dto.IBRoffense = offense.NoCrimeEventCode;
                } else {
                    nms1Dto.IBRoffense = offense.IBRcode;
                }
            } else if (caseInfo.CaseType == CaseType.Warrant) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = offense.IBRcode;
                nms1Dto.WarrantNum = docket.DocketNum;
                nms1Dto.Disp = docket.DispOfCharge;
                nms1Dto.SentenceDesc = docket.Sentence;
                nms1Dto.ExpDate = docket.Dispdate;
                nms1Dto.Fine = docket.Fine;
            } else if (caseInfo.CaseType == CaseType.Arrest) {
                nms1Dto.Charge = offense.Desc;
                nms1Dto.IBRoffense = offense.IBRcode;
                nms1Dto.Disp = docket.DispOfCharge;
                nms1Dto.SentenceDesc = docket.Sentence;
                nms1Dto.ExpDate = docket.Dispdate;
                nms1Dto.Fine = docket.Fine;
                SetExpungedCharge(nms1Dto, offense);
            } else if (caseInfo.CaseType == CaseType.Warning) {
                nms1Dto.Charge = victim.FirstName.Trim() + " " + victim.MiddleName.Trim() + " " + victim.LastName.Trim() + " " + victim.NameQual.Trim();
                nms1Dto.SentenceDesc = ((!String.IsNullOrEmpty(victim.StreetNum.Trim())) ? victim.StreetNum.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.StreetPreDir.Trim())) ? victim.StreetPreDir.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.StreetName.Trim())) ? victim.StreetName.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.StreetSuf.Trim())) ? victim.StreetSuf.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.StreetPostDir.Trim())) ? victim.StreetPostDir.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.StreetApt.Trim())) ? victim.StreetApt.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.City.Trim())) ? victim.City.Trim() + " " : "") +
                    ((!String.IsNullOrEmpty(victim.State.Trim())) ? victim.State.Trim() + " " : "");
            } else if (caseInfo.CaseType == CaseType.Problem) {
                nms1Dto.IBRoffense = offense.NoCrimeEventCode;
                nms1Dto.Charge = offense.Desc;
            } else if (caseInfo.CaseType == CaseType.CitizenContact) {
                // Citizen contacts record custody in CaseStatus: "In Custody" when InCustody is
                // "Y", and "Released" otherwise.
                if (caseInfo.InCustody == "Y") {
                    nms1Dto.CaseStatus = "In Custody";
                } else {
                    nms1Dto.CaseStatus = "Released";
                }
            }

            Release releaseDTO = new Release();
            ReleaseDALC releaseDALC = null;
            try {
                releaseDALC = new ReleaseDALC(_quasaLin.DataFilePath("RELEASE"), " ", true, BtrFileMode.Normal, -1, " ");
            } catch (Exception e) {
                throw new Exception("Could not initialize releaseDALC in DoNMS1Save", e);
            }
            // The release record is looked up by treating the incident number as the jail number.
            // Without a release, the row reads "Not Sentenced".
            releaseDTO.JailNum = suspect1.IncidentNum;
            if (releaseDALC.Get(ref releaseDTO, 0)) {
                // Defect 134365, 134366
                if (releaseDTO.LifeSentanceYN == "Y") {
                    sentenceDescription = "Life";
                } else {
                    // The text is built piece by piece. For example, years "2", months "1", days
                    // "0" gives "2 Years  1 Month 0 Days", and years "0" drops the year part. A
                    // life sentence gives just "Life".
                    if (Convert.ToInt32(releaseDTO.YearSentance) == 0) {
                        sentenceDescription = "";
                    } else if (Convert.ToInt32(releaseDTO.YearSentance) == 1) {
                        sentenceDescription = "1 Year  ";
                    } else {
                        sentenceDescription = releaseDTO.YearSentance.Trim() + " Years  ";
                    }
                    if (Convert.ToInt32(releaseDTO.MonthSentence) == 1) {
                        sentenceDescription += "1 Month ";
                    } else {
                        sentenceDescription += releaseDTO.MonthSentence.Trim() + " Months ";
                    }
                    if (Convert.ToInt32(releaseDTO.DaySentance) == 1) {
                        sentenceDescription += "1 Day";
                    } else {
                        sentenceDescription += releaseDTO.DaySentance.Trim() + " Days";
                    }
                }
                nms1Dto.SentenceDesc = sentenceDescription;
            } else {
                nms1Dto.SentenceDesc = "Not Sentenced";
            }
            nms1DALC.InsertOrUpdate(nms1Dto, 0);
        }

        /// <summary>
        /// Sets the reference date and a readable CaseStatus on an NMS1 row from the case. Warrants
        /// also split the OCA number, and Warnings copy the expiry date. Any failure is rewrapped.
        /// </summary>
        private void SetNMS1Core(Nms1 nms1, CaseInformation caseInfo)
        {
            string arrestCategory = string.Empty;

            try {
                // Arrests use the arrest date when one is recorded. Every other case, and an
                // arrest without a date, uses the case date.
                if (caseInfo.CaseType == CaseType.Arrest && !String.IsNullOrEmpty(caseInfo.ArrestDate)) {
                    nms1.ReferenceDate = caseInfo.ArrestDate;
                } else {
                    nms1.ReferenceDate = caseInfo.CaseDate;
                }
                switch (caseInfo.CaseType) {
                    case CaseType.Incident:
                        switch (caseInfo.CaseStatus) {
                            case "O":
                                nms1.CaseStatus = "Open";
                                break;
                            case "C":
                                nms1.CaseStatus = "Closed";
                                break;
                            case "A":
                                nms1.CaseStatus = "Closed-Arr";
                                break;
                            case "S":
                                nms1.CaseStatus = "Suspended";
                                break;
                            case "U":
                                nms1.CaseStatus = "Unfounded";
                                break;
                            case "N":
                                // Status "N" reads "Cleared" when AltType is also "N", and "No
                                // Crime" otherwise.
                                nms1.CaseStatus = (caseInfo.AltType == "N") ? "Cleared" : "No Crime";
                                break;
                        }
                        break;
                    case CaseType.Warrant:
                        arrestCategory = caseInfo.CaseStatus;
                        // The OCA number is padded to 15 characters. Characters 0 to 6 go to
                        // OCANum and characters from 8 onward go to OCANumExt, so character 7 is
                        // not stored. For example, "1234567-890" gives "1234567" and "890"
                        // followed by padding.
                        nms1.OCANum = caseInfo.OcaNumber.PadRight(15).Substring(0, 7);
                        nms1.OCANumExt = caseInfo.OcaNumber.PadRight(15).Substring(8);
                        switch (arrestCategory) {
                            case "A":
                                nms1.CaseStatus = "Arrested";
                                break;
                            case "D":
                                nms1.CaseStatus = "Death";
                                break;
                            case "O":
                                nms1.CaseStatus = "Open";
                                break;
                            case "P":
                                nms1.CaseStatus = "Pending";
                                break;
                            case "R":
                                nms1.CaseStatus = "Recalled";
                                break;
                            case "I":
                                nms1.CaseStatus = "Issued";
                                break;
                            case "S":
                                nms1.CaseStatus = "Served";
                                break;
                            case "C":
                                nms1.CaseStatus = "Returned";
                                break;
                        }
                        break;
                    case CaseType.Arrest:
                        // Any arrest status other than "O" reads "Closed".
                        nms1.CaseStatus = caseInfo.CaseStatus == "O" ? "Open" : "Closed";
                        break;
                    case CaseType.Warning:
                        arrestCategory = caseInfo.CaseStatus;
                        switch (arrestCategory) {
                            case "O":
                                nms1.CaseStatus = "Open";
                                break;
                            case "V":
                                nms1.CaseStatus = "Vacated";
                                break;
                            case "A":
                                nms1.CaseStatus = "Appealed";
                                break;
                            case "R":
                                nms1.CaseStatus = "Revoked";
                                break;
                            case "T":
                                nms1.CaseStatus = "Temporary";
                                break;
                            case "U":
                                nms1.CaseStatus = "Refused";
                                break;
                            case "D":
                                nms1.CaseStatus = "Dropped";
                                break;
                            case "E":
                                nms1.CaseStatus = "Expired";
                                break;
                            case "P":
                                nms1.CaseStatus = "Pending";
                                break;
                            default:
                                nms1.CaseStatus = "";
                                break;
                        }
                        // Unknown warning statuses clear CaseStatus, while the expiry date is
                        // copied for every Warning.
                        nms1.ExpDate = caseInfo.ExpireDate;
                        break;
                }
            } catch (Exception e) {
                throw new Exception("Error when setting nms1 fields in SetNMS1Core", e);
            }
        }

        /// <summary>
        /// Offense 1 starts the all-expunged flag as true. Any later unexpunged charge sets it
        /// false, and it cannot become true again until the next offense 1. An expunged charge
        /// keeps its row with the text "EXPUNGED" and the listed fields blanked.
        /// </summary>
        private void SetExpungedCharge(Nms1 nms1, Offense offense)
        {
            if (!string.IsNullOrEmpty(offense.Seq)) {
                if (Convert.ToInt32(offense.Seq) == 1) {
                    _allChargesExpunged = true;
                }
                if (offense.ExpungedYN == "Y") {
                    // When a charge is expunged, the charge description will be set to "EXPUNGED".
                    // The following fields will be emptied:
                    // IBR-OFFENSE (nms1.IBRoffense), DISPOSITION (nms1.Disp), SENTENCE (nms1.SentenceDesc), FINE (nms1.Fine), EXPIRE-DATE (nms1.ExpDate)
                    nms1.Charge = "EXPUNGED";
                    nms1.IBRoffense = "";
                    nms1.Disp = "";
                    nms1.SentenceDesc = "";
                    nms1.ExpDate = "";
                    nms1.Fine = "";
                } else {
                    _allChargesExpunged = false;
                }
            }
        }

        /// <summary>
        /// Picks the NMS3 sequence for a vehicle under an SSN: an equal VIN wins at once, and
        /// otherwise the best-scoring compatible row is chosen. With no positive score, it returns
        /// the first free sequence.
        /// </summary>
        private string FindNMS3MatchingSequenceNumber(string ssn, QuaveVik.Zalvero.DataObjects.Vehicle v)
        {
            int iRetVal = 0;
            int seqNmbr = 0;
            int highScore = 0;
            int currScore = 0;

            using (Nms3DALC _nms3DALC = new Nms3DALC(_quasaLin.DataFilePath("NMS3"), " ", true, BtrFileMode.Normal, -1, " ")) {
                Nms3 nms3Dto = new Nms3();
                nms3Dto.AutoTrimFields = true;

                // The scan stops at the first missing sequence, so rows after a gap are never
                // compared.
                for (seqNmbr = 1; seqNmbr <= 999; seqNmbr++) {
                    nms3Dto.tClearRec();
                    nms3Dto.SSN = ssn;
                    nms3Dto.Seq = seqNmbr.ToString();
                    if (!_nms3DALC.Get(ref nms3Dto, 0)) {
                        break; // Sequence # not found -- use this one
                    }

                    // When both VINs are known they decide alone: equal returns this sequence, and
                    // different skips the row without scoring.
                    if (!String.IsNullOrEmpty(nms3Dto.VIN) && !String.IsNullOrEmpty(v.VIN)) {
                        if (nms3Dto.VIN == v.VIN) {
                            iRetVal = seqNmbr;
                            break;
                        } else {
                            continue; // VIN mismatch
                        }
                    }

                    // A row is skipped when year, make or style conflict, which means both sides
                    // are non-blank and different. Blanks on either side never conflict.
                    if (FieldMismatch(v.Year, nms3Dto.Year) == 1 || FieldMismatch(v.Make.Code, nms3Dto.Make) == 1 || FieldMismatch(v.Style.Code, nms3Dto.Style) == 1) {
                        continue; // Year/Make/Style mismatch
                    }

                    // Registration state and number count half each, through integer division:
                    // both matching adds 1, one alone adds 0. Color1, year, make, style and model
                    // add 1 each. A full match scores 6, and registration or color conflicts
                    // subtract in the same way.
                    currScore = (FieldMatch(nms3Dto.RegState, v.RegState) + FieldMatch(nms3Dto.RegNum, v.RegNum)) / 2;
                    currScore += FieldMatch(nms3Dto.Color1, v.Color1.Code);
                    currScore += FieldMatch(nms3Dto.Year, v.Year) + FieldMatch(nms3Dto.Make, v.Make.Code) + FieldMatch(nms3Dto.Style, v.Style.Code);
                    currScore += FieldMatch(nms3Dto.Model, v.Model);

                    currScore -= (FieldMismatch(nms3Dto.RegState, v.RegState) + FieldMismatch(nms3Dto.RegNum, v.RegNum)) / 2;
                    currScore -= FieldMismatch(nms3Dto.Color1, v.Color1.Code);

                    // Only a score above the best so far wins, starting from 0. A row scoring 0 or
                    // less is never chosen, and on a tie the lower sequence is kept.
                    if (currScore > highScore) {
                        highScore = currScore;
                        iRetVal = seqNmbr;
                    }
                }  // of for
            }  // of using
            // With no winner, the sequence where the scan stopped is returned: the first free one,
            // or 1000 after 999 filled rows.
            if (iRetVal == 0) {
                return seqNmbr.ToString();
            } else {
                return iRetVal.ToString();
            }
        }  // of function FindNMS3MatchingSequenceNumber

        /// <summary>
        /// Returns 1 only when both trimmed values are non-blank and differ, so a missing value
        /// never counts as a conflict.
        /// </summary>
        private int FieldMismatch(string s1, string s2)
        {
            int retVal = 0;
            s1 = s1.Trim();
            s2 = s2.Trim();

            if (!String.IsNullOrEmpty(s1) && !String.IsNullOrEmpty(s2) && s1 != s2) {
                retVal = 1;
            }

            return retVal;
        }  // of function FieldMismatch

        /// <summary>
        /// Returns 1 when the trimmed first value is non-blank and equal to the second. Two blanks
        /// score 0.
        /// </summary>
        private int FieldMatch(string s1, string s2)
        {
            int retVal = 0;
            s1 = s1.Trim();
            s2 = s2.Trim();

            if (!String.IsNullOrEmpty(s1) && s1 == s2) {
                retVal = 1;
            }

            return retVal;
        }  // of function FieldMatch

        /// <summary>
        /// Writes a vehicle into NMS3 under an SSN at the sequence chosen by
        /// FindNMS3MatchingSequenceNumber. Only non-blank vehicle fields overwrite, so details
        /// already stored survive. recordDidNotExist reports whether a new row was created.
        /// </summary>
        private void UpdateNMS3(string ssnValue, QuaveVik.Zalvero.DataObjects.Vehicle v, ref bool recordDidNotExist, bool crippleSave = false)
        {
            string seqNmbr = string.Empty;
            recordDidNotExist = false;
            if (crippleSave) {
                return;
            }
            if (String.IsNullOrWhiteSpace(ssnValue)) {
                return;
            }
            // A vehicle with no year, make or style is not recorded.
            if (String.IsNullOrWhiteSpace((v.Year + v.Make.Code + v.Style.Code).Trim())) {
                return;
            }
            using (Nms3DALC _nms3DALC = new Nms3DALC(_quasaLin.DataFilePath("NMS3"), " ", true, BtrFileMode.Normal, -1, " ")) {
                Nms3 nms3Dto = new Nms3();
                nms3Dto.AutoTrimFields = true;

                // Find first available sequence #
                seqNmbr = FindNMS3MatchingSequenceNumber(ssnValue, v);
                nms3Dto.SSN = ssnValue;
                nms3Dto.Seq = seqNmbr;
                // A chosen sequence with no row becomes a new record, and recordDidNotExist is set
                // for the caller.
                if (!_nms3DALC.Get(ref nms3Dto, 0)) {
                    // No matching record found -- use this sequence #
                    nms3Dto.tClearRec();
                    nms3Dto.SSN = ssnValue;
                    nms3Dto.Seq = seqNmbr;
                    recordDidNotExist = true;
                }

                // Each field is written only when non-blank. A match found by VIN therefore keeps
                // its stored plate or colour when the citation leaves them empty.
                if (!string.IsNullOrWhiteSpace(v.Year)) {
                    nms3Dto.Year = v.Year;
                }
                if (!string.IsNullOrWhiteSpace(v.Make.Code)) {
                    nms3Dto.Make = v.Make.Code;
                }
                if (!String.IsNullOrWhiteSpace(v.Style.Code)) {
                    nms3Dto.Style = v.Style.Code;
                }
                if (!String.IsNullOrWhiteSpace(v.RegState)) {
                    nms3Dto.RegState = v.RegState;
                }
                if (!String.IsNullOrWhiteSpace(v.RegNum)) {
                    nms3Dto.RegNum = v.RegNum;
                }
                if (!String.IsNullOrWhiteSpace(v.Color1.Code)) {
                    nms3Dto.Color1 = v.Color1.Code;
                }
                if (!String.IsNullOrWhiteSpace(v.Color2.Code)) {
                    nms3Dto.Color2 = v.Color2.Code;
                }
                if (!String.IsNullOrWhiteSpace(v.Model)) {
                    nms3Dto.Model = v.Model;
                }
                if (!String.IsNullOrWhiteSpace(v.VIN)) {
                    nms3Dto.VIN = v.VIN;
                }
                if (!string.IsNullOrWhiteSpace(v.PlateType.Code)) {
                    nms3Dto.PlateType = v.PlateType.Code;
                }
                if (!String.IsNullOrWhiteSpace(v.RegExpDate)) {
                    nms3Dto.RegExpDate = v.RegExpDate;
                }
                if (!String.IsNullOrWhiteSpace(v.NibrsProperty.Code)) {
                    nms3Dto.NIBRSPropertyCode = v.NibrsProperty.Code;
                }
                if (!String.IsNullOrWhiteSpace(v.RegRevokedDate)) {
                    nms3Dto.RegRevokedDate = v.RegRevokedDate;
                }
                _nms3DALC.InsertOrUpdate(nms3Dto, 0);
            }
        }  //End of Function

        // Defect #60306
        public Nms GetNmsRecord(string SSN)
        {
            // Returns the NMS record for the trimmed SSN, or null when it is absent or any error
            // occurs. The caller owns the returned object.
            Nms nmsDTO = null;
            try {
                using (NmsDALC _nmsDALC = new NmsDALC(_quasaLin.DataFilePath("NMS"), " ", true, BtrFileMode.Normal, -1, " ")) {
                    Nms newNmsDTO = new Nms();
                    newNmsDTO.AutoTrimFields = true;
                    newNmsDTO.SSN = SSN.Trim();
                    _nmsDALC.GetEqual(ref newNmsDTO, 0);
                    if (_nmsDALC.LastStatus == BtrStatus.Success) {
                        nmsDTO = newNmsDTO;
                    }
                    // A record that was read but not returned is disposed here.
                    if (newNmsDTO != null && nmsDTO == null) {
                        newNmsDTO.Dispose();
                        newNmsDTO = null;
                    }
                }
            } catch {
                nmsDTO = null;
            }
            return nmsDTO;
        }  // End of GetNmsRecord

        private string GetCurrentAgency()
        {
            return "";
        }

        private string GetDepartORI()
        {
            return "";
        }

        public bool UpdateDocketMasterNames(string ssn, string personType, string statusDescription, Docket docket, string useThisSystem, string caseDataPath)
        {
            return true;
        }

        public bool UpdateAcEntityNMS(AcEntity acentity, string unattendedApp, string useThisSystem, string caseDataPath)
        {
            return true;
        }

        public bool UpdateAccinvldNMS(bool newPerson, CaseInformation caseinfo, AccInvld accinvld, string forID, bool unattendedApp, string useThisSystem, string caseDataPath)
        {
            return true;
        }

        public bool UpdateCrPersonNMS(CrPerson crperson, bool isNewPerson, bool unattendedApp, string useThisSystem, string caseDataPath)
        {
            return false;
        }

        /// <summary>
        /// Rebuilds the NMS1 rows of a Persons entry: one row per offense for Problem, Warrant,
        /// Incident and Arrest cases, or one row per suspect for Warnings. It follows the same
        /// placeholder and stale-row rules as the victim and suspect versions.
        /// </summary>
        private void DoNMS1UpdateForPersons(CaseInformation caseInfo, QuaveVik.Zalvero.Common.Objects.Persons persons)
        {
            Nms tempNms = new Nms();
            NmsDALC nmsDALC = new NmsDALC(_quasaLin.DataFilePath("NMS"),
            _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Nms1 tempNms1 = new Nms1();
            Nms1DALC nms1Dalc = new Nms1DALC(_quasaLin.DataFilePath("NMS1"),
            _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Offense tempOffense = new Offense();
            OffenseDALC offenseDALC = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"),
            _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Docket tempDocket = new Docket();
            DocketDALC docketDALC = new DocketDALC(_quasaLin.DataFilePath("DOCKET"),
            _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            Suspect1 tempSuspect = new Suspect1();
            Suspect1DALC suspectDALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"),
            _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
            string victimPersonTypeCode = string.Empty;

            // Persons of type "B", persons without an SSN, case numbers with an underscore, and
            // Cadet or Search cases are skipped.
            if (string.IsNullOrEmpty(persons.SSN.Trim()) || (persons.PersonType.Trim() == "B")) {
                return;
            }
            if (caseInfo.CaseNumber.Contains("_")) {
                return;
            }
            if (caseInfo.CaseType == CaseType.Cadet || caseInfo.CaseType == CaseType.Search) {
                return;
            }

            // Person type "O" is filed as "8". Every other type is stored as given.
            victimPersonTypeCode = (persons.PersonType == "O") ? "8" : persons.PersonType;

            tempNms.SSN = persons.SSN;

            // Offenses are read by the person's own case number. The rows and the stale-row
            // lookups are keyed by the case's number.
            if (caseInfo.CaseType == CaseType.Problem || caseInfo.CaseType == CaseType.Warrant ||
                caseInfo.CaseType == CaseType.Incident || caseInfo.CaseType == CaseType.Arrest) {
                _allChargesExpunged = false;
                for (int index = 1; index < 1000; index++) {
                    tempOffense.Casenum = persons.Casenum;
                    tempOffense.Seq = index.ToString();
                    if (caseInfo.CaseType == CaseType.Warrant || caseInfo.CaseType == CaseType.Arrest) {
                        tempDocket.Casenum = persons.Casenum;
                        tempDocket.OffenseNum = index.ToString();
                        bool docketFound = false;
                        try {
                            docketFound = docketDALC.Get(ref tempDocket, 0);
                        } catch (Exception e) {
                            throw new Exception("Failed to get docket", e);
                        }
                        if (!docketFound) {
                            tempDocket.tClearRec();
                        }
                    }
                    bool offenseFound = false;
                    try {
                        offenseFound = offenseDALC.Get(ref tempOffense, 0);
                    } catch (Exception e) {
                        throw new Exception("Failed to get offense", e);
                    }
                    // An existing offense writes its row. A missing offense 1 writes the
                    // placeholder row. A later gap deletes a leftover row and stops at the first
                    // Seq with none.
                    if (offenseFound) {
                        tempNms1.tClearRec();
                        tempNms1.Seq = tempOffense.Seq;
                        DoNMS1SavePersons(tempNms1, nms1Dalc, persons, caseInfo, tempOffense, tempDocket, tempSuspect, victimPersonTypeCode);
                    } else if (index == 1) {
                        tempOffense.tClearRec();
                        tempOffense.Desc = " - Not on file";
                        tempNms1.tClearRec();
                        tempNms1.Seq = index.ToString();
                        DoNMS1SavePersons(tempNms1, nms1Dalc, persons, caseInfo, tempOffense, tempDocket, tempSuspect, victimPersonTypeCode);
                    } else {
                        tempNms1.Seq = tempOffense.Seq;
                        tempNms1.ORI = GetDepartORI();
                        tempNms1.SSN = persons.SSN;
                        tempNms1.PersonType = victimPersonTypeCode;
                        tempNms1.ReferenceNum = caseInfo.CaseNumber;
                        if (!nms1Dalc.Get(ref tempNms1, 0)) {
                            break;
                        } else {
                            nms1Dalc.Delete(tempNms1, 0);
                        }
                    }
                }
                if (_allChargesExpunged) {
                    DeleteNMS1Reference(persons.SSN, caseInfo.CaseNumber, victimPersonTypeCode);
                }
            } else if (caseInfo.CaseType == CaseType.Warning) {
                // Warnings walk the case's suspects in the same way, writing one row per suspect
                // and deleting leftover rows after the last one.
                suspectDALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " ");
                for (int index = 1; index < 1000; index++) {
                    tempSuspect.IncidentNum = caseInfo.CaseNumber;
                    tempSuspect.Seq = index.ToString();
                    if (!suspectDALC.Get(ref tempSuspect, 0)) {
                        if (index == 1) {
                            tempSuspect.tClearRec();
                            tempSuspect.LastName = " - Not on file";
                            tempNms1.tClearRec();
                            tempNms1.Seq = "1";
                            DoNMS1SavePersons(tempNms1, nms1Dalc, persons, caseInfo, tempOffense, tempDocket, tempSuspect, victimPersonTypeCode);
                        } else {
                            tempNms1.Seq = tempSuspect.Seq;
                            tempNms1.ORI = GetDepartORI();
                            tempNms1.SSN = persons.SSN;
                            tempNms1.PersonType = victimPersonTypeCode;
                            tempNms1.ReferenceNum = caseInfo.CaseNumber;
                            if (!nms1Dalc.Get(ref tempNms1, 0)) {
                                break;
                            } else {
                                nms1Dalc.Delete(tempNms1, 0);
                            }
                        }
                    } else {
                        tempNms1.tClearRec();
                        tempNms1.Seq = tempSuspect.Seq;
                        DoNMS1SavePersons(tempNms1, nms1Dalc, persons, caseInfo, tempOffense, tempDocket, tempSuspect, victimPersonTypeCode);
                    }
                }
                _lastError = "3";
                tempNms1.tClearRec();
                tempNms1.Seq = "1";
                DoNMS1SavePersons(tempNms1, nms1Dalc, persons, caseInfo, tempOffense, tempDocket, tempSuspect, victimPersonTypeCode);
            }
        }
    }
}
