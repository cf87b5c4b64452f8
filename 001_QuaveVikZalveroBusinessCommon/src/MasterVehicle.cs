/*
 * Keeps a person's vehicle entries in the NMS3 data file in step with vehicles recorded elsewhere:
 * accident units (AcVeh), crash units (CrVeh) and case vehicles (Veh). Each entry point first gets
 * an SSN by reading the linked driver, victim, suspect or person record. It then asks
 * FindNMS3matchSeqNum, or FindNMS3BoatMatch for boats, which Seq under that SSN to write, and
 * finally calls InsertOrUpdate. Matching scans Seq 1 upward until a read fails, preferring an
 * exact VIN or hull number and otherwise scoring field agreement. When nothing matches, the first
 * unread Seq is used, so the write goes to a Seq with no stored record. Data file paths, the
 * logged-in ID and LapPakInstalled all come from the QuasaLin given to the constructor, and every
 * failure is stored in LastError and rethrown wrapped.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    /// Each DALC is opened in a using block inside the method that needs it and is disposed before
    /// that method returns, so no data file stays open between calls; Dispose itself only records
    /// that it ran.
    /// </summary>
    public class MasterVehicle : IDisposable
    {
        private bool _disposed = false;       
        /// <summary>
        /// Supplies every data file path through DataFilePath, the LoggedInID passed to each DALC,
        /// and the LapPakInstalled flag that gates the ordinary vehicle writes; if this is null,
        /// every public method throws on first use.
        /// </summary>
        private QuasaLin _quasaLin;

        private string _lastError = string.Empty;
        /// <summary>
        /// Holds the message of the most recent wrapped failure; it is set just before each rethrow
        /// and nothing here clears it on success, so an old message can remain after a later call
        /// succeeds.
        /// </summary>
        public string LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }

        public MasterVehicle(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion end Dispose

        /// <summary>
        /// Compares two string fields and determines if they match
        /// </summary>
        /// <param name="f1">A string field that will be compared to f2</param>
        /// <param name="f2">A string field that will be compared to f1</param>
        /// <returns>0 if No Match and 1 if a Match is found</returns>
        private int FieldMatch(string f1, string f2)
        {
            try
            {
                // Only f1 is tested for blank: a blank f1 scores 0, and a blank f2 against a
                // nonblank f1 also scores 0 because the trimmed strings differ; " 2010" against
                // "2010 " scores 1.
                if (string.IsNullOrEmpty(f1.Trim()))
                    return 0;
                if (f1.Trim() == f2.Trim())
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                // Trim on a null argument throws NullReferenceException, which lands here; the
                // message goes to LastError and the original becomes the inner exception.
                _lastError = "Error determining match between strings f1= " + f1 + " and f2= " + f2;
                throw new Exception(_lastError, ex);
            }
        }

        /// <summary>
        /// Compares two string fields and determines if they mismatch
        /// </summary>
        /// <param name="f1">A string field that will be compared to f2</param>
        /// <param name="f2">A string field that will be compared to f1</param>
        /// <returns>0 if Match and 1 if Mismatch is found</returns>
        private int FieldMismatch(string f1, string f2)
        {           
            try
            {
                // A blank on either side counts as no mismatch, so missing data never counts
                // against a candidate; "FORD" against "" gives 0 and "FORD" against "CHEV" gives
                // 1.
                if (string.IsNullOrEmpty(f1.Trim()) || string.IsNullOrEmpty(f2.Trim()))
                    return 0;
                if (f1.Trim() == f2.Trim())
                    return 0;
                return 1;
            }
            catch (Exception ex)
            {
                _lastError = "Error determining mismatch between strings f1= " + f1 + " and f2= " + f2;
                throw new Exception(_lastError, ex);
            }
        }

        /// <summary>
        /// Returns true only when the write ran and InsertOrUpdate returned true; it returns false
        /// without writing to NMS3 when Year, Make, Model or RegNum is blank, when no SSN is found,
        /// when Style is blank or when LapPakInstalled is set.
        /// </summary>
        public bool UpdateNMS3WithAcVeh(AcVeh acveh)
        {
            bool updateAttempted = false;
            string ssn = string.Empty;
            try
            {
                // This gate sits inside the read try, so a null among these four fields surfaces
                // as the AcLink and AcEntity read error rather than as a bare
                // NullReferenceException.
                if (string.IsNullOrEmpty(acveh.Year.Trim()) || string.IsNullOrEmpty(acveh.Make.Trim()) || 
                    string.IsNullOrEmpty(acveh.Model.Trim()) || string.IsNullOrEmpty(acveh.RegNum.Trim()))
                    return false;

                // Both DALCs are opened before the search so each qualifying link can be followed
                // at once, and both are disposed before the write phase opens NMS3.
                using (AcLinkDALC acLinkDalc = new AcLinkDALC(_quasaLin.DataFilePath("ACLINK"), _quasaLin.LoggedInID))
                {
                    using (AcEntityDALC acEntityDalc = new AcEntityDALC(_quasaLin.DataFilePath("ACENTITY"), _quasaLin.LoggedInID))
                    {
                        AcLink acLink = new AcLink();
                        AcEntity acEntity = new AcEntity();
                        //Set criteria to search AcLink
                        acLink.AccidentNum = acveh.AccidentNum;
                        // AccidentNum and UnitNum together are the search criteria, so only links
                        // for this one unit come back.
                        acLink.UnitNum = acveh.UnitNum;

                        List<AcLink> acLinkList = new List<AcLink>();
                        //Get AcLink List using the above criteria 
                        acLinkList = acLinkDalc.GetList(acLink, 0);

                        if (acLinkList.Count > 0)
                        {
                            //Loop thru the List and filter for driver
                            foreach (AcLink item in acLinkList)
                            {
                                // Only links with EntityType N lead to an AcEntity read; when
                                // several qualify, each successful Get overwrites ssn, so the last
                                // one in list order wins.
                                if (item.EntityType.Trim() == "N")
                                {
                                    acEntity.AccidentNum = item.AccidentNum;
                                    acEntity.EntityNum = item.EntityNum;
                                    // The same acEntity object is reused for every qualifying
                                    // link; its two key fields are reset on each pass before Get
                                    // fills it.
                                    if (acEntityDalc.Get(ref acEntity, 0))
                                        ssn = acEntity.SSN;
                                }
                            }
                        }
                    }
                }               
            }
            catch (Exception e)
            {
                // Splitting the reads and the write into two try blocks lets LastError tell which
                // phase failed.
                _lastError = "Error when reading from AcLink and AcEntity";
                throw new Exception(_lastError, e);
            }

            try
            {
                //LAP PAK or LAP 1 YES, NO,
                if (!string.IsNullOrEmpty(ssn.Trim()) && !string.IsNullOrEmpty(acveh.Year.Trim())
                    && !string.IsNullOrEmpty(acveh.Make.Trim()) && !string.IsNullOrEmpty(acveh.Style.Trim())
                    && !_quasaLin.LapPakInstalled)
                {
                    // Year and Make were already required above, so this gate in effect adds the
                    // SSN, Style and LapPakInstalled checks; the Veh copy exists only to feed
                    // FindNMS3matchSeqNum, which works on Veh fields.
                    Nms3 nms3 = new Nms3();
                    Veh veh = new Veh();
                    veh.Color1 = acveh.Color1;veh.Color2 = acveh.Color2;veh.Make = acveh.Make;veh.Model = acveh.Model;
                    veh.PlateType = acveh.PlateType;veh.RegExpDate = acveh.RegExpDate;veh.RegNum = acveh.RegNum;
                    veh.RegState = acveh.RegState;veh.Style = acveh.Style;veh.VIN = acveh.VIN;veh.VehYr = acveh.Year;

                    nms3.SSN = ssn;
                    // The Seq is chosen before the write DALC is opened; FindNMS3matchSeqNum opens
                    // and closes its own Nms3DALC on the same file.
                    nms3.Seq = FindNMS3matchSeqNum(ssn, veh);

                    using (Nms3DALC nms3Dalc = new Nms3DALC(_quasaLin.DataFilePath("NMS3"), _quasaLin.LoggedInID))
                    {
                        // Only nonblank source fields are copied, so a blank field in the accident
                        // unit leaves that Nms3 property as a new Nms3 holds it instead of setting
                        // it from the unit.
                        if (!string.IsNullOrEmpty(acveh.Year.Trim()))
                            nms3.Year = acveh.Year;
                        if (!string.IsNullOrEmpty(acveh.Make.Trim()))
                            nms3.Make = acveh.Make;
                        if (!string.IsNullOrEmpty(acveh.Style.Trim()))
                            nms3.Style = acveh.Style;
                        if (!string.IsNullOrEmpty(acveh.RegState.Trim()))
                            nms3.RegState = acveh.RegState;
                        if (!string.IsNullOrEmpty(acveh.RegNum.Trim()))
                            nms3.RegNum = acveh.RegNum;
                        if (!string.IsNullOrEmpty(acveh.Color1.Trim()))
                            nms3.Color1 = acveh.Color1;
                        if (!string.IsNullOrEmpty(acveh.Color2.Trim()))
                            nms3.Color2 = acveh.Color2;
                        if (!string.IsNullOrEmpty(acveh.Model.Trim()))
                            nms3.Model = acveh.Model;
                        if (!string.IsNullOrEmpty(acveh.VIN.Trim()))
                            nms3.VIN = acveh.VIN;
                        if (!string.IsNullOrEmpty(acveh.PlateType.Trim()))
                            nms3.PlateType = acveh.PlateType;
                        if (!string.IsNullOrEmpty(acveh.RegExpDate.Trim()))
                            nms3.RegExpDate = acveh.RegExpDate;
                        updateAttempted = nms3Dalc.InsertOrUpdate(nms3);
                    }
                }
            }
            catch (Exception e)
            {
                _lastError = "Error when updating NMS3";
                throw new Exception(_lastError, e);
            }
            return updateAttempted;
        }

        /// <summary>
        /// Follows the same steps as UpdateNMS3WithAcVeh for crash units: the same four required
        /// fields, the same write gate and the same copy of nonblank fields, but the SSN comes from
        /// the driver's CrPerson record.
        /// </summary>
        public bool UpdateNMS3WithCrVeh(CrVeh crveh)
        {
            string ssn = string.Empty;
            bool updateAttempted = false;
            try
            {
                if (string.IsNullOrEmpty(crveh.VehYr.Trim()) || string.IsNullOrEmpty(crveh.Make.Trim()) || 
                    string.IsNullOrEmpty(crveh.Model.Trim()) || string.IsNullOrEmpty(crveh.RegNum.Trim()))
                    return false;
                // CRPERSON is opened only after at least one driver involvement row is found, so a
                // unit with no driver never touches that file.
                using (CrPerInvDALC crPerInvDalc = new CrPerInvDALC(_quasaLin.DataFilePath("CRPERINV"), _quasaLin.LoggedInID))
                {
                    CrPerInv crPerInv = new CrPerInv();                    
                    //Set criteria to search CrPerInv
                    crPerInv.CrUnitGUID = crveh.CrUnitGUID;
                    // The involvement criterion is the enum member's name as returned by ToString.
                    crPerInv.PersonInvolvementTypeCode = CrashPersonInvolvementType.Driver.ToString();
                    //Get CrPerInv List using the above criteria 
                    List<CrPerInv> crPerInvList = new List<CrPerInv>();
                    // CrPersonGUID is read from the first returned row once the search returns at least one row.
                    crPerInvList = crPerInvDalc.GetList(crPerInv, 1);
                    if (crPerInvList.Count > 0)
                    {
                        using (CrPersonDALC crPersonDalc = new CrPersonDALC(_quasaLin.DataFilePath("CRPERSON"), _quasaLin.LoggedInID))
                        {
                            CrPerson crPerson = new CrPerson();
                            // Only the first driver row is followed; any further driver rows for
                            // the unit are not read.
                            crPerson.CrPersonGUID = crPerInvList[0].CrPersonGUID;
                            if (crPersonDalc.Get(ref crPerson, 0))
                                ssn = crPerson.SSN;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // As in the accident path, the read and write phases have separate messages so
                // LastError shows where the failure happened.
                _lastError = "Error when reading from CRPERINV and CRPERSON";
                throw new Exception(_lastError, e);
            }

            try
            {
                //LAP PAK or LAP 1 YES, NO,
                if (!string.IsNullOrEmpty(ssn.Trim()) && !string.IsNullOrEmpty(crveh.VehYr.Trim())
                    && !string.IsNullOrEmpty(crveh.Make.Trim()) && !string.IsNullOrEmpty(crveh.Style.Trim())
                    && !_quasaLin.LapPakInstalled)
                {
                    Nms3  nms3 = new Nms3();
                    Veh veh = new Veh();
                    veh.Color1 = crveh.Color1; veh.Color2 = crveh.Color2; veh.Make = crveh.Make; veh.Model = crveh.Model;
                    veh.PlateType = crveh.PlateType; veh.RegExpDate = crveh.RegExpDate; veh.RegNum = crveh.RegNum;
                    veh.RegState = crveh.RegState; veh.Style = crveh.Style; veh.VIN = crveh.VIN; veh.VehYr = crveh.VehYr;

                    nms3.SSN = ssn;
                    nms3.Seq = FindNMS3matchSeqNum(ssn, veh);
                    using (Nms3DALC nms3Dalc = new Nms3DALC(_quasaLin.DataFilePath("NMS3"), _quasaLin.LoggedInID))
                    {
                        // As with accident units, blank fields are left off the record rather than
                        // copied across as blanks.
                        if (!string.IsNullOrEmpty(crveh.VehYr.Trim()))
                            nms3.Year = crveh.VehYr;
                        if (!string.IsNullOrEmpty(crveh.Make.Trim()))
                            nms3.Make = crveh.Make;
                        if (!string.IsNullOrEmpty(crveh.Style.Trim()))
                            nms3.Style = crveh.Style;
                        if (!string.IsNullOrEmpty(crveh.RegState.Trim()))
                            nms3.RegState = crveh.RegState;
                        if (!string.IsNullOrEmpty(crveh.RegNum.Trim()))
                            nms3.RegNum = crveh.RegNum;
                        if (!string.IsNullOrEmpty(crveh.Color1.Trim()))
                            nms3.Color1 = crveh.Color1;
                        if (!string.IsNullOrEmpty(crveh.Color2.Trim()))
                            nms3.Color2 = crveh.Color2;
                        if (!string.IsNullOrEmpty(crveh.Model.Trim()))
                            nms3.Model = crveh.Model;
                        if (!string.IsNullOrEmpty(crveh.VIN.Trim()))
                            nms3.VIN = crveh.VIN;
                        if (!string.IsNullOrEmpty(crveh.PlateType.Trim()))
                            nms3.PlateType = crveh.PlateType;
                        if (!string.IsNullOrEmpty(crveh.RegExpDate.Trim()))
                            nms3.RegExpDate = crveh.RegExpDate;

                        updateAttempted = nms3Dalc.InsertOrUpdate(nms3);
                    }
                }
            }
            catch (Exception e)
            {
                _lastError = "Error when updating NMS3";
                throw new Exception(_lastError, e);
            }
            return updateAttempted;
        }

        /// <summary>
        /// Returns nothing, so callers learn of a failure only through an exception; a null
        /// LinkedToPerson makes Trim throw before the first try, so that exception is not wrapped.
        /// </summary>
        public void UpdateNMS3WithVeh(Veh veh)
        {
             string ssn = string.Empty;
            //linked to person will have a value in non naibrs agencies
            //linked to victim will be empty in non nibrs agencies
            
            //don't update NMS3 if it is unknown, unlinked (not NIBRS)
            if (string.IsNullOrEmpty(veh.LinkedToPerson.Trim()))  
                return;

            try
            {
                // LinkedToPersonType picks the table: V reads VICTIM, S reads SUSPECT1, and any
                // other value, null included, reads PERSONS; each lookup keys on the case number
                // plus LinkedToPerson as Seq.
                if (veh.LinkedToPersonType == "V")
                {
                    using (VictimDALC victimDalc = new VictimDALC(_quasaLin.DataFilePath("VICTIM"), _quasaLin.LoggedInID))
                    {
                        Victim victim = new Victim();
                        victim.IncidentNum = veh.Casenum;
                        victim.Seq = veh.LinkedToPerson;
                        // If Get fails, ssn stays empty, and that skips every write further down.
                        if (victimDalc.Get(ref victim, 0))
                        {
                            //Victim that is not a person does not have ssan and so this does not need to be written to NMS3
                            if (IBRValidationTools.VictimTypePerson(victim.VictimType))
                                ssn = victim.SSN;
                        }
                    }
                }
                else if (veh.LinkedToPersonType == "S")
                {
                    using (Suspect1DALC suspectDalc = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), _quasaLin.LoggedInID))
                    {
                        Suspect1 suspect = new Suspect1();
                        suspect.IncidentNum = veh.Casenum;
                        suspect.Seq = veh.LinkedToPerson;
                        if (suspectDalc.Get(ref suspect, 0))
                            ssn = suspect.SSN;
                    }
                }
                else  //N,C,D
                {
                    using (PersonsDALC personDalc = new PersonsDALC(_quasaLin.DataFilePath("PERSONS"), _quasaLin.LoggedInID))
                    {
                        Persons person = new Persons();
                        person.Casenum = veh.Casenum;
                        person.Seq = veh.LinkedToPerson;
                        if (personDalc.Get(ref person, 0))
                            //issue#48468 XARREST does not have persontype B but PER Table does not capture PERSON TYPE B at all
                            //hence the condition to add person type B to this logic only handles update to boat scenario
                            //and not update to NMS3.
                            if (person.PersonType != "B")
                                ssn = person.SSN;
                    }
                }
            }
            catch (Exception e)
            {
                _lastError = "Error when reading from VICTIM or SUSPECT1 or PERSONS";
                throw new Exception(_lastError, e);
            }
            
            try
            {
                // An empty ssn ends the method without any write to NMS3 and without an error.
                if (!string.IsNullOrEmpty(ssn.Trim()))
                {
                    IBRFieldDefinitions ibrFieldDef = new IBRFieldDefinitions(_quasaLin);                    
                    // A property code equal to the one the federal table returns for key "39" goes
                    // to UpdateBoat, which is gated neither by LapPakInstalled nor by RegNum,
                    // VehYr and Make; every other code takes the vehicle path, which needs all
                    // three fields and LapPakInstalled to be false.
                    if (veh.NIBRSPropertyCode.Trim() == ibrFieldDef.ReturnNIBRSCodeFromFedTable(IBRFieldDefinitions.ENUM_IBR_FIELDS.enFieldPropertyDescription, "39"))
                        UpdateBoat(ssn, veh);
                    else if (!string.IsNullOrEmpty(veh.RegNum.Trim()) && !string.IsNullOrEmpty(veh.VehYr.Trim()) && 
                        !string.IsNullOrEmpty(veh.Make.Trim()) && !_quasaLin.LapPakInstalled)
                            UpdateNMS3(ssn, veh);
                }
            }
            catch (Exception e)
            {
                _lastError = "Error when updating Boat or NMS3";
                throw new Exception(_lastError, e);
            }
            return;
        }

        /// <summary>
        /// Both buffer overloads build a Veh by assigning the raw record to tRecBuffer and then
        /// hand it to the three-argument overload, so whatever that setter loads into the Veh is
        /// what gets matched and written.
        /// </summary>
        public bool UpdateNMS3(string ssn, string vehtRecBuffer )
        {
            //Created this new function because Attachments needs to be compatible with the old function call
            //the registration revoked date parameter will be sent as an empty string.
            Veh vehObject = new Veh();
            vehObject.tRecBuffer = vehtRecBuffer;
            return UpdateNMS3(ssn, vehObject, string.Empty);
        }

        public bool UpdateNMS3(string ssn, string vehtRecBuffer, string registrationRevokedDate)
        {
            //Created this new function because Attachments needs to be compatible with the old function call
            Veh vehObject = new Veh();
            vehObject.tRecBuffer = vehtRecBuffer;
            return UpdateNMS3(ssn, vehObject, registrationRevokedDate);
        }

        public bool UpdateNMS3(string ssn, Veh veh)
        {
            //REG REV DATE is a billable item, we do not want this to be updated when updating NMS3 via Persons
            //This method is to be selectively used where the value of registration revoked date need not be updated.
            return UpdateNMS3(ssn, veh, string.Empty);
        }

        /// <summary>
        /// By passing in a Person ssn, Veh and the registration revoked date
        /// this method updates the NMS3 datafile. the paramater registrationRevoked can be passed in as string.empty
        /// for those clients that do not have billable feature.
        /// </summary>
        /// <param name="ssn"></param>
        /// <param name="veh"></param>
        /// <param name="registrationRevokedDate"></param>
        /// <returns></returns>
        public bool UpdateNMS3(string ssn, Veh veh, string registrationRevokedDate)
        {        
            // Only a null or empty ssn is refused; a whitespace-only ssn is accepted because it is
            // not trimmed here.
            if (string.IsNullOrEmpty(ssn))
                return false;
            //this check is made because some forms do not have make model year in Person Tab and only File Attachments

             if (string.IsNullOrEmpty(veh.VehYr) && string.IsNullOrEmpty(veh.Make) && string.IsNullOrEmpty(veh.Style))
                  return false;
            
            // The vehicle guard above refuses only when VehYr, Make and Style are all empty, so
            // any one of them lets the write go ahead; a null veh throws before the try and is not
            // wrapped.
            string NMSFile = _quasaLin.DataFilePath("NMS3");           
            try
            {
                //Insert Vehicle Information
                using (Nms3DALC nms3Dalc = new Nms3DALC(NMSFile, _quasaLin.LoggedInID))
                {
                    Nms3 nms3 = new Nms3();

                    //Find matched SeqNum
                    nms3.SSN = ssn;
                    // The Seq is an exact VIN hit, the best-scored candidate, or the first Seq
                    // with no stored record.
                    nms3.Seq = FindNMS3matchSeqNum(ssn, veh);

                    //Update NMS3 value
                    nms3.Year = veh.VehYr;
                    // Every field is copied as it is, blanks included, unlike the AcVeh and CrVeh
                    // paths that copy only nonblank values; NIBRSPropertyCode and RegRevokedDate
                    // are also set here.
                    nms3.Make = veh.Make;
                    nms3.Model = veh.Model;
                    nms3.Style = veh.Style;
                    nms3.VIN = veh.VIN;
                    nms3.RegState = veh.RegState;
                    nms3.RegNum = veh.RegNum;
                    nms3.RegExpDate = veh.RegExpDate;
                    nms3.Color1 = veh.Color1;
                    nms3.Color2 = veh.Color2;
                    nms3.PlateType = veh.PlateType;
                    nms3.NIBRSPropertyCode = veh.NIBRSPropertyCode;
                    nms3.RegRevokedDate = registrationRevokedDate;

                    return nms3Dalc.InsertOrUpdate(nms3);
                }
            }
            catch (Exception e)
            {
                _lastError = "Error when updating NMS3";
                throw new Exception(_lastError, e);
            }
        }

        /// <summary>
        /// Scans the person's NMS3 records by Seq from 1 to 999 and returns the Seq to write, as a
        /// string.
        /// </summary>
        public string FindNMS3matchSeqNum(string ssn, Veh veh)
        {
            int seq;
            int matchSeq = 0;
            int curMatch = 0;
            // Because maxMatch starts at 1 and the test is strictly greater-than, a candidate
            // needs a score of at least 2 to be chosen, and among equal scores the lowest Seq
            // wins.
            int maxMatch = 1;
            string NMSFile = _quasaLin.DataFilePath("NMS3");
            try
            {
                using (Nms3DALC nms3Dalc = new Nms3DALC(NMSFile, _quasaLin.LoggedInID))
                {
                    Nms3 nms3Search = new Nms3();
                    nms3Search.SSN = ssn;

                    //searches for EXACT matches to VIN field.
                    for (seq = 1; seq <= 999; seq++)
                    {
                        nms3Search.Seq = seq.ToString();
                        // The scan stops at the first Seq whose Get fails; if nothing matched,
                        // that Seq is returned, so the write goes to a slot with no stored record.
                        if (!nms3Dalc.Get(ref nms3Search)) break;
                        // When both VINs are present the record is either an exact hit or passed
                        // over without scoring; only records missing a VIN on one side reach the
                        // scoring branch.
                        if (!string.IsNullOrEmpty(nms3Search.VIN.Trim()) && !string.IsNullOrEmpty(veh.VIN))
                        {
                            if (nms3Search.VIN.Trim() == veh.VIN.Trim())
                            {
                                // An exact VIN hit ends the scan at once and replaces any Seq
                                // picked earlier by scoring.
                                matchSeq = seq;
                                break;
                            }
                        }
                        else
                        {
                            // A candidate is scored only when Year, Make and Style do not
                            // conflict; a blank on either side does not count as a conflict.
                            if (FieldMismatch(nms3Search.Year, veh.VehYr) == 0 &&
                                FieldMismatch(nms3Search.Make, veh.Make) == 0 &&
                                FieldMismatch(nms3Search.Style, veh.Style) == 0)
                            {
                                //FIND APPROXIMATE MATCH' IF NO EXACT SEQ WAS FOUND and there are no fields with a mismatch
                                curMatch = (FieldMatch(nms3Search.RegState, veh.RegState) + FieldMatch(nms3Search.RegNum, veh.RegNum)) / 2;
                                // Scoring: integer division makes the RegState and RegNum pair add
                                // 1 only when both match and subtract 1 only when both conflict;
                                // Color1, Year, Make, Style and Model each add 1 on a match, and a
                                // Color1 conflict subtracts 1. Example: Year, Make and Style
                                // equal, Model blank, RegState equal, RegNum different, Color1 RED
                                // against BLU gives 0+0+1+1+1+0-0-1 = 2, which beats the starting
                                // maxMatch of 1.
                                curMatch += FieldMatch(nms3Search.Color1, veh.Color1);
                                curMatch += FieldMatch(nms3Search.Year, veh.VehYr);
                                curMatch += FieldMatch(nms3Search.Make, veh.Make);
                                curMatch += FieldMatch(nms3Search.Style, veh.Style);
                                curMatch += FieldMatch(nms3Search.Model, veh.Model);
                                curMatch -= (FieldMismatch(nms3Search.RegState, veh.RegState) + FieldMismatch(nms3Search.RegNum, veh.RegNum))/2;
                                curMatch -= FieldMismatch(nms3Search.Color1, veh.Color1);
                                if (curMatch > maxMatch)
                                {
                                    maxMatch = curMatch;
                                    matchSeq = seq;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any read or comparison failure in the scan, including a null field reaching
                // Trim, is reported with this message.
                _lastError = "Error determining matching seq number";
                throw new Exception(_lastError, e);
            }

            // matchSeq stays 0 when nothing qualified, and then the Seq where the loop stopped is
            // returned instead.
            if (matchSeq == 0)
                return seq.ToString();
            else
                return matchSeq.ToString();
        }

        /// <summary>
        /// Writes a boat entry, choosing the Seq by hull number only; each field is set only when
        /// it is not null or empty, without trimming, so a whitespace value still counts as
        /// present.
        /// </summary>
        public bool UpdateBoat(string ssn, Veh veh)
        {
            string NMSFile = _quasaLin.DataFilePath("NMS3");           
            try
            {
                //Insert Boat Information
                using (Nms3DALC nms3Dalc = new Nms3DALC(NMSFile, _quasaLin.LoggedInID))
                {
                    Nms3 nms3 = new Nms3();
                    
                    //Find matched SeqNum
                    nms3.SSN = ssn;
                    // FindNMS3BoatMatch returns either the Seq whose HullSN equals veh.HullSN or
                    // the first Seq with no stored record.
                    nms3.Seq = FindNMS3BoatMatch(ssn, veh);
                    
                    //Update NMS3 value
                    if (!string.IsNullOrEmpty(veh.VehYr))
                        nms3.Year = veh.VehYr;
                    if (!string.IsNullOrEmpty(veh.RegState))
                        nms3.RegState = veh.RegState;
                    if (!string.IsNullOrEmpty(veh.RegNum))
                        nms3.RegNum = veh.RegNum;
                    if (!string.IsNullOrEmpty(veh.Color1))
                        nms3.Color1 = veh.Color1;
                    if (!string.IsNullOrEmpty(veh.Color2))
                        nms3.Color2 = veh.Color2;
                    if (!string.IsNullOrEmpty(veh.Model))
                        nms3.Model = veh.Model;
                    if (!string.IsNullOrEmpty(veh.VIN))
                        nms3.VIN = veh.VIN;
                    if (!string.IsNullOrEmpty(veh.RegExpDate))
                        nms3.RegExpDate = veh.RegExpDate;
                    if (!string.IsNullOrEmpty(veh.NIBRSPropertyCode))
                        nms3.NIBRSPropertyCode = veh.NIBRSPropertyCode;
                    if (!string.IsNullOrEmpty(veh.RegExpDate))
                        nms3.RegRevokedDate = veh.RegExpDate;
                    if (!string.IsNullOrEmpty(veh.HullSN))
                        nms3.HullSN = veh.HullSN;
                    if (!string.IsNullOrEmpty(veh.OwnerAppliedNum))
                        nms3.OwnerAppliedNum = veh.OwnerAppliedNum;
                    if (!string.IsNullOrEmpty(veh.CoastGuardDocNum))
                        nms3.CoastGuardDocNum = veh.CoastGuardDocNum;
                    if (!string.IsNullOrEmpty(veh.BoatLength))
                        nms3.BoatLength = veh.BoatLength;
                    if (!string.IsNullOrEmpty(veh.BoatMake))
                        nms3.BoatMake = veh.BoatMake;
                    if (!string.IsNullOrEmpty(veh.BoatBrand))
                        nms3.BoatBrand = veh.BoatBrand;
                    if (!string.IsNullOrEmpty(veh.BoatType))
                        nms3.BoatType = veh.BoatType;
                    if (!string.IsNullOrEmpty(veh.BoatCategory))
                        nms3.BoatCategory = veh.BoatCategory;
                    if (!string.IsNullOrEmpty(veh.HullMaterial))
                        nms3.HullMaterial = veh.HullMaterial;
                    if (!string.IsNullOrEmpty(veh.HullShape))
                        nms3.HullShape = veh.HullShape;
                    if (!string.IsNullOrEmpty(veh.Propulsion))
                        nms3.Propulsion = veh.Propulsion;
                    if (!string.IsNullOrEmpty(veh.EPDAmount))
                        nms3.EPDAmount = veh.EPDAmount;
                    if (!string.IsNullOrEmpty(veh.EPD))
                        nms3.EPD = veh.EPD;

                    return nms3Dalc.InsertOrUpdate(nms3);
                }
                
            }
            catch (Exception e)
            {
                _lastError = "Error when updating NMS3 Boat";
                throw new Exception(_lastError, e);
            }            
        }

        /// <summary>
        /// Unlike FindNMS3matchSeqNum there is no scoring: a stored record is reused only on an
        /// exact trimmed HullSN match, and a blank HullSN on either side never matches.
        /// </summary>
        private string FindNMS3BoatMatch(string ssn, Veh veh)
        {
            int seq;
            string NMSFile = _quasaLin.DataFilePath("NMS3");
            try
            {
                using (Nms3DALC nms3Dalc = new Nms3DALC(NMSFile, _quasaLin.LoggedInID))
                {
                    Nms3 nms3Search = new Nms3();
                    nms3Search.SSN = ssn;

                    //Find matching NMS3
                    //If found matching exact hull number stop
                    for (seq = 1; seq <= 999; seq++)
                    {
                        nms3Search.Seq = seq.ToString();
                        // Breaking here or on the hull match below leaves seq at the value to
                        // return, so both exits share the final return.
                        if (!nms3Dalc.Get(ref nms3Search)) break;
                        // A null HullSN on either side makes Trim throw, and that exception is
                        // wrapped as the boat-match error.
                        if (!string.IsNullOrEmpty(nms3Search.HullSN.Trim()) && !string.IsNullOrEmpty(veh.HullSN.Trim()))
                        {
                            if (nms3Search.HullSN.Trim() == veh.HullSN.Trim())
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _lastError = "Error when determining NMS boat match";
                throw new Exception(_lastError, e);
            }

            return seq.ToString();
        }
        
        /// <summary>
        /// Deletes the Seq that FindNMS3matchSeqNum picks for this vehicle, which is the same Seq
        /// an update with the same data would have written.
        /// </summary>
        public void DeleteNMS3Reference(string ssn, Veh veh)
        {           
            // All three of VehYr, Make and Style must be present here, a stricter test than
            // UpdateNMS3, which goes ahead when any one is present; otherwise nothing is deleted
            // and no error is raised.
            if (!string.IsNullOrEmpty(veh.VehYr) && !string.IsNullOrEmpty(veh.Make) && !string.IsNullOrEmpty(veh.Style))
            {
                string NMSFile = _quasaLin.DataFilePath("NMS3");
                try
                {
                    using (Nms3DALC nms3Dalc = new Nms3DALC(NMSFile, _quasaLin.LoggedInID))
                    {
                        Nms3 nms3 = new Nms3();
                        nms3.SSN = ssn;
                        // When no stored record matches, this Seq is the first one that Get could
                        // not read.
                        nms3.Seq = FindNMS3matchSeqNum(ssn, veh);
                        nms3Dalc.Delete(nms3);
                    }
                }
                catch (Exception e)
                {
                    _lastError = "Error when deleting NMS3 record";
                    throw new Exception(_lastError, e);
                }
            }
        }
    }
}
