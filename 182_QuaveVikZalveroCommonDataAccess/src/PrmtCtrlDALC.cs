using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for PrmtCtrl records. Every operation stores its result in _btrStatus, and Save
    /// reads the status left by earlier calls. An instance therefore carries state from one call to
    /// the next.
    /// </summary>
    public class PrmtCtrlDALC : _BaseDALC
    {
        #region Constructors


        /// <summary> Constructor </summary>
        ///
        public PrmtCtrlDALC()
        { }

        /// <summary> Constructor [opens the DAT file]</summary>
        /// <param name="datFileName">Path and name of the DAT file.</param>
        /// <param name="userId">User ID used to track and lock records in an online session.</param>
        /// <param name="enableTimestamp">Determines whether or not to track the user ID and timestamps in the database files</param>
        /// <param name="accessMode">Access mode for the specified DAT file.</param>
        /// <param name="cacheTimeout">
        /// Timeout value for cache memory used when opening files in Normal access mode.
        /// Valid values are -1 for default timeouts, 0 for no timeout, or any other value for number of milliseconds before timing out.
        ///</param>
        /// <param name="systemId">System ID used to lock multi-user records (Auditing Only).</param>
        public PrmtCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Share, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile leaves its result in _btrStatus, which the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file gets its own exception type. Any other non-zero status becomes an
            // IOException naming the status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region File

        /// <summary> Explicitly, opens the DAT file for data access.</summary>
        /// <param name="datFileName">Path and name of the DAT file.</param>
        /// <param name="accessMode">Access mode for the specified DAT file.</param>
        /// <param name="cacheTimeout">
        /// Timeout value for cache memory used when opening files in Normal access mode.
        /// Valid values are -1 for default timeouts, 0 for no timeout, or any other value for number of milliseconds before timing out.
        ///</param>
        /// <param name="enableTimestamp">Determines whether or not to track the user ID and timestamps in the database files</param>
        /// <param name="userId">User ID used to track and lock records in an online session.</param>
        /// <param name="systemId">System ID used to lock multi-user records (Auditing Only).</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Share, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is also stored in _btrStatus, which the constructor checks and later
            // calls read.
            _btrStatus = base.OpenFile(datFileName
                , accessMode
                , cacheTimeout
                , enableTimestamp
                , userId
                , systemId
                , 1249
                , 1257
                , 1261
                , -1
                , 1268
                , 1276
                , 1280
                , 1287
            );
            return _btrStatus;
        }

        #endregion File

        #region Get Methods: Exists, Get, Equal, First, Greater, GreaterOrEqual, Last, Less, LessOrEqual, Next, Previous, StepFirst, StepLast, StepNext, StepPrevious

        /// <summary>
        /// Returns true if matching record is found. Always positions the file pointer.
        /// This function is identical to GetEqual().
        /// </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>true || false</returns>
        public bool Exists(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            // A match loads the stored record into commonObject and a miss clears it, so this is
            // not a read-only test.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true if status is 0 (i.e. no error). Always positions the file pointer.
        /// This function is identical to GetEqual().
        /// </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>true || false</returns>
        public bool Get(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Any other status, including errors other than
            // not-found, gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary> Sends back BtrStatus of GetEqual...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetEqual(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary> Retrieve the first record with respect to the keyNumber sorting.</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetFirst(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary> Sends back BtrStatus of GetGreater...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetGreater(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary> Sends back BtrStatus of GetGreaterOrEqual...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetGreaterOrEqual(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary> Retrieve the last record with respect to the keyNumber sorting.</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetLast(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary> Sends back BtrStatus of GetLess...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetLess(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary> Sends back BtrStatus of GetLessOrEqual...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetLessOrEqual(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary> GetList method returns full list or filter list by index order </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns></returns>
        public List<PrmtCtrl> GetList(PrmtCtrl commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<PrmtCtrl> colPrmtCtrl = new List<PrmtCtrl>();
            // The scan stops at the first record that fails the comparison. Only the unbroken run
            // of matches starting where GetGreaterOrEqual positioned the file is returned.
            bool saveValue = true;

            // For -1 the walk starts at the first record of index 0 and commonObject is never
            // read, so it may be null here. For every other key it must be non-null.
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                else
                {
                    // The criteria buffer supplies the key value that GetGreaterOrEqual searches
                    // from.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }


            // NoError alone does not end the loop. A mismatch still runs one more GetNext below
            // before the condition is checked, so the file is left one record past the last match
            // and _btrStatus holds that read's result.
            while (_btrStatus == BtrStatus.NoError && saveValue == true)
            {

                // prmtCtrlCrit holds the current record only for comparison against the criteria.
                using (PrmtCtrl prmtCtrlCrit = new PrmtCtrl())
                {
                    prmtCtrlCrit.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:       //Full List

                            colPrmtCtrl.Add(GetRecordData());
                            break;
                        case 0:        //PermitNum

                            // Comparisons ignore case and surrounding spaces. For example,
                            // criteria " fire " and stored "FIRE  " both reduce to "FIRE" and
                            // match.
                            if (prmtCtrlCrit.PermitNum.Trim().ToUpper() == commonObject.PermitNum.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 1:     //PermitType

                            if (prmtCtrlCrit.PermitType.Trim().ToUpper() == commonObject.PermitType.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 2:     //AppliedDate

                            if (prmtCtrlCrit.AppliedDate.Trim().ToUpper() == commonObject.AppliedDate.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 3:     //ApprovedByDate

                            if (prmtCtrlCrit.ApprovedByDate.Trim().ToUpper() == commonObject.ApprovedByDate.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 4:     //CallNum

                            if (prmtCtrlCrit.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 5:     //IssuedDate

                            if (prmtCtrlCrit.IssuedDate.Trim().ToUpper() == commonObject.IssuedDate.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 6:     //ExpirationDate

                            if (prmtCtrlCrit.ExpirationDate.Trim().ToUpper() == commonObject.ExpirationDate.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 7:     //RevokedDate

                            if (prmtCtrlCrit.RevokedDate.Trim().ToUpper() == commonObject.RevokedDate.Trim().ToUpper())
                            {//Compare Primary Key
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 8:     //VendorID

                            if (prmtCtrlCrit.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
                            {//Compare Primary Key
                                // The secondary field narrows the match only when the criteria
                                // supply it. A blank or whitespace-only criteria value accepts any
                                // stored value. A mismatch sets saveValue false and the break
                                // leaves the switch, so the whole scan ends rather than skipping
                                // this record.
                                if (prmtCtrlCrit.VendorEmSeq.Trim().ToUpper() != commonObject.VendorEmSeq.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.VendorEmSeq.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 9:     //Jur, SiteNum

                            if (prmtCtrlCrit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.SiteNum.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 10:    //StreetName, StreetSuf

                            if (prmtCtrlCrit.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 11:    //OccLastName

                            if (prmtCtrlCrit.OccLastName.Trim().ToUpper() == commonObject.OccLastName.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.OccFirstName.Trim().ToUpper() != commonObject.OccFirstName.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.OccFirstName.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 12:    //OwnerLastName

                            if (prmtCtrlCrit.OwnerLastName.Trim().ToUpper() == commonObject.OwnerLastName.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.OwnerFirstName.Trim().ToUpper() != commonObject.OwnerFirstName.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.OwnerFirstName.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 13:    //FireDistrict

                            if (prmtCtrlCrit.FireDistrict.Trim().ToUpper() == commonObject.FireDistrict.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 14:    //PermitLocation

                            // Jur must match. StreetNum, StreetName and StreetSuf each narrow the
                            // match only when given in the criteria. The first of them that
                            // differs ends the scan.
                            if (prmtCtrlCrit.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.StreetNum.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                if (prmtCtrlCrit.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.StreetName.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                if (prmtCtrlCrit.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.StreetSuf.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 15:    //RejectedDate

                            if (prmtCtrlCrit.RejectedDate.Trim().ToUpper() == commonObject.RejectedDate.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 16:    //EffectiveDate

                            if (prmtCtrlCrit.EffectiveDate.Trim().ToUpper() == commonObject.EffectiveDate.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 17:    //LicenseNum

                            if (prmtCtrlCrit.LicenseNum.Trim().ToUpper() == commonObject.LicenseNum.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 18:    //LocalRefNum

                            if (prmtCtrlCrit.LocalRefNum.Trim().ToUpper() == commonObject.LocalRefNum.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 19:    //StateRefNum

                            if (prmtCtrlCrit.StateRefNum.Trim().ToUpper() == commonObject.StateRefNum.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 20:    //OtherRefNum

                            if (prmtCtrlCrit.OtherRefNum.Trim().ToUpper() == commonObject.OtherRefNum.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 21:    //OwnerStreetName

                            if (prmtCtrlCrit.OwnerStreetName.Trim().ToUpper() == commonObject.OwnerStreetName.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 22:    //SiteNum

                            if (prmtCtrlCrit.SiteNum.Trim().ToUpper() == commonObject.SiteNum.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 23:    //StreetName

                            if (prmtCtrlCrit.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 24:    //Location

                            if (prmtCtrlCrit.Location.Trim().ToUpper() == commonObject.Location.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 25:    //RenewPermitNum

                            if (prmtCtrlCrit.RenewPermitNum.Trim().ToUpper() == commonObject.RenewPermitNum.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 26:    //ApplicantStreetName

                            if (prmtCtrlCrit.ApplicantStreetName.Trim().ToUpper() == commonObject.ApplicantStreetName.Trim().ToUpper())
                            {//Single or Non-Unique Key Children
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 27:    //ApplicantLastName

                            if (prmtCtrlCrit.ApplicantLastName.Trim().ToUpper() == commonObject.ApplicantLastName.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.ApplicantFirstName.Trim().ToUpper() != commonObject.ApplicantFirstName.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.ApplicantFirstName.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        case 28:    //ModifiedDate

                            if (prmtCtrlCrit.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {//Compare Primary Key
                                if (prmtCtrlCrit.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &
                                    !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {//Compare Secondargy Key
                                    saveValue = false;
                                    break;
                                }
                                colPrmtCtrl.Add(GetRecordData());
                            }
                            else
                                saveValue = false;
                            break;
                        // An unsupported key above 28 is only detected once a record has been
                        // read. If GetGreaterOrEqual finds nothing, an empty list is returned
                        // without this exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The walk continues along the same index it started on, so the -1 case keeps
                // following index 0.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);

            }
            return colPrmtCtrl;
        }

        /// <summary> Sends back BtrStatus of GetNext...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetNext(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary> Sends back BtrStatus of GetPrevious...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GetPrevious(ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary> GoToBookMark....</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus GoToBookMark(ref PrmtCtrl commonObject)
        {
            // With no bookmark set, the status is ReadingPastEof and commonObject is left
            // unchanged.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the key that was recorded with the bookmark, so later keyed Next
                // or Previous calls follow that index.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.ReadingPastEof;
                return _btrStatus;
            }
        }

        /// <summary> StepFirst... </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus StepFirst(ref PrmtCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary> StepLast...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref PrmtCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>StepNext...</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus StepNext(ref PrmtCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary> StepPrevious... </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus StepPrevious(ref PrmtCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion Get Methods

        #region Bookmark Methods

        private PrmtCtrl GetRecordData()
        {
            PrmtCtrl newObject = new PrmtCtrl();
            newObject.tRecBuffer = _datFile.Record.ValueRaw;
            return newObject;
        }

        #endregion Bookmark Methods

        #region Execution Methods

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PrmtCtrl commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so its key fields act as the search value for
            // the keyed operations.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Execute Operation
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                // Step operations move in physical order and take no key, so keyNumber is not used
                // for them.
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }

            // On success the caller's object receives the record found. On any failure it is
            // cleared, so the criteria it held are lost.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion Execution

        #region Delete Methods: Delete

        /// <summary> Delete </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns></returns>
        public bool Delete(PrmtCtrl commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the record, and DeleteLast is called only after that
            // lookup succeeds. As with any lookup here, commonObject is overwritten with the
            // stored record or cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete status is kept in _btrStatus, so callers can read the reason behind a
                // false result.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            return false;
        }

        #endregion Delete Methods

        #region Insert Methods: Insert, InsertOrUpdate

        /// <summary> Insert method adds a new record to the file</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns></returns>
        public BtrStatus Insert(ref PrmtCtrl commonObject)
        {
            // The caller's object is updated only on success. On failure it keeps the values it
            // was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary> InsertOrUpdate method adds a new record or updates an existing record</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns></returns>
        public bool InsertOrUpdate(PrmtCtrl commonObject, short keyNumber = 0)
        {
            // newObject takes the caller's buffer before Exists runs, because Exists overwrites
            // commonObject with the stored record on a hit and clears it on a miss. The write
            // therefore carries the caller's values. The caller's own object is left holding the
            // stored record or an empty one.
            PrmtCtrl newObject = new PrmtCtrl();
            newObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, which is the position Update
            // then writes to.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref newObject) == BtrStatus.NoError);
            else
                return (Insert(ref newObject) == BtrStatus.NoError);
        }

        /// <summary> Adds new or Updates existing record and locks single or multi for editing</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus SaveAndLockMulti(PrmtCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultipleLock);
        }

        /// <summary> Adds new or Updates existing record and locks single for editing</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>[BtrStatus]</returns>
        public BtrStatus SaveAndLockSingle(PrmtCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingleWait);
        }

        #endregion Insert Methods

        #region Update Methods: Update, Save

        /// <summary> Update method modifies a record in the file</summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <returns></returns>
        public BtrStatus Update(ref PrmtCtrl commonObject)
        {
            // UpdateRecord writes at the current file position, so a lookup must have positioned
            // the file on the target record first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // On failure the caller's object keeps the values it was given.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        private BtrStatus Save(PrmtCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Accepted values are -1 (no lock), GetSingleWait and GetMultipleLock. Anything else
            // throws before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetSingleWait && lockType != BtrOpCode.GetMultipleLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by whatever call ran
            // before Save on this instance, not on a lookup made here. After a successful GetEqual
            // or Exists the record is rewritten in place. After a failed lookup a new record is
            // inserted. On a freshly opened instance the status is NoError, so the update path is
            // taken.
            if (_btrStatus == BtrStatus.NoError)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking is attempted only after a successful insert. A lock failure leaves
                    // its own status in _btrStatus, which is what Save returns.
                    switch (lockType)
                    {
                        case BtrOpCode.GetSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetMultipleLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion Update Methods


        #region Lock Methods: LockMultiRecord, LockSingleRecord

        /// <summary> LockMultiRecord method. Locks Multi. </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns>Returns true if the record is locked, false if locking is not possible</returns>
        public bool LockMultiRecord(ref PrmtCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so commonObject reflects the file's
            // record buffer after the attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere is reported by exception rather than by a false
            // return. Other failures return false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary> LockSingleRecord method. Locks Single. </summary>
        /// <param name="commonObject">[PrmtCtrl]</param>
        /// <param name="keyNumber">0, 1, etc. (to use the specified index) || -1 (to use physical index)</param>
        /// <returns> Returns true if the record is locked, false if locking is not possible</returns>
        public bool LockSingleRecord(ref PrmtCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As in LockMultiRecord, the buffer is copied back regardless of the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // In-use conditions throw. Any other failure returns false with the status left in
            // _btrStatus.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return (_btrStatus == BtrStatus.NoError);
        }

        #endregion
    }
}
