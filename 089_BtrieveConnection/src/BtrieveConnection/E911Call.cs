/*
 * Records incoming 911 call data in the E911CALL file and decides whether a repeat call within a
 * rebid interval is stored as a rebid of an earlier call or as a new call to forward.
 * Save911CallRecordReBid stamps the record's rebid date and time from its call time. It then has
 * CheckForExisting911CallRecord walk stored rows for the same phone number, and the same APU
 * unless that is disabled, testing each against the interval window. Next it inserts through
 * InsertE911CallRecord, and when the earlier call already has an E911LINK row it adds a link from
 * that call number to the new row. The caller gets a two-key map saying whether to forward and
 * which guid to forward. MpsExePath must be set before any save, since its setter builds the
 * _quasaLin object that every file open goes through, and each step appends a trace line to
 * PathLog.txt in the application base directory only when that file already exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using DranoRo;
using ZalveroRecordObjectsMps;
using ZalveroRecordObjectsCmn;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

namespace BtrieveConnection
{
    /// <summary>
    /// Each save opens and closes its own E911CallDALC or E911LinkDALC inside try/finally, so no
    /// data file stays open between calls and one instance can be reused for many calls.
    /// </summary>
    public class E911Call : IDisposable
    {
        //VARIABLES
        private DranoRo.BtrieveClass btrieve = null;
        /// <summary>
        /// Created in CreateObjects and set back to null by RemoveObjects together with btrieve;
        /// the save paths work through E911CallDALC and E911LinkDALC instead of these two objects.
        /// </summary>
        private ZalveroRecordObjectsMps.recE911CallClass recE911Call = null;
        //
        private bool _isDisposed = false;
        private bool terminateIfCritical = false;
        private bool showErrors = false;
        private bool globalSuppressErrorDisplay = false;
        private DBHelper _dbHelper;
        /// <summary>
        /// Both stay null until MpsExePath is assigned; a save before that throws when it calls
        /// _quasaLin.FullDB, and the method's catch only logs it and returns its default result.
        /// </summary>
        private QuasaLin _quasaLin;
        //
        private string guid = String.Empty;
        private string mpsPath = String.Empty;
        private string mpsDataPath = String.Empty;
        /// <summary>
        /// Set only through the MpsExePath setter, which also rebuilds _quasaLin and _dbHelper on
        /// every assignment.
        /// </summary>
        private string mpsExePath = String.Empty;

        //CONSTRUCTOR
        public E911Call()
        {
            // Creates the btrieve and recE911Call objects up front; the file-backed saves still
            // need MpsExePath set afterwards.
            CreateObjects();
        }

        //DESTRUCTOR
        ~E911Call()
        {
            // Passes false because the finalizer is not running from user code; since Dispose()
            // calls GC.SuppressFinalize, this runs only for instances that were never disposed.
            Dispose(false);
        }

        //METHODS
        public void Dispose()
        {
            //CLEAN UP AFTER SELF
            //NOT OBJECTS CREATED BY THIS COM OBJECT
            Dispose(true);
            //PUT HERE TO AVOID CONFLICTS WITH THE DESTRUCTOR
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _isDisposed the first time and does nothing on later calls; btrieve and recE911Call
        /// are left as they are, and only RemoveObjects clears them.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                this._isDisposed = true;
            }

            return;
        }

        /// <summary>
        /// Each object is created only when its field is null, so an existing instance is kept
        /// rather than replaced.
        /// </summary>
        private void CreateObjects()
        {
            //CREATE ALL NON-EXISTING OBJECTS
            if (this.btrieve == null)
            {
                this.btrieve = new DranoRo.BtrieveClass();
            }

            if (this.recE911Call == null)
            {
                this.recE911Call = new recE911CallClass();
            }
        }

        /// <summary>
        /// Drops both references; they stay null afterwards because CreateObjects runs only from
        /// the constructor.
        /// </summary>
        public void RemoveObjects()
        {
            RemoveObjects(true);
        }
        /// <summary>
        /// Only sets the references to null; no method is called on either object before it is
        /// released.
        /// </summary>
        private void RemoveObjects(bool disposing)
        {
            //REMOVES ALL OBJECTS (DESTRUCTIVE)
            if (this.btrieve != null)
            {
                this.btrieve = null;
            }


            if (this.recE911Call != null)
            { 
                this.recE911Call = null; 
            }
        }

        #region Properties

        /// <summary>
        /// Plain access to the guid field; no save method reads it.
        /// </summary>
        public string Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        public bool TerminateIfCritical
        {
            get { return terminateIfCritical; }
            set { terminateIfCritical = value; }
        }

        public bool ShowErrors
        {
            get { return showErrors; }
            set { showErrors = value; }
        }

        public bool GlobalSuppressErrorDisplay
        {
            get { return globalSuppressErrorDisplay; }
            set { globalSuppressErrorDisplay = value; }
        }

        /// <summary>
        /// Trims, then removes parentheses, spaces and hyphens, so "(123) 456-7890" becomes
        /// "1234567890"; dots, plus signs and other characters are kept. Both the search seed in
        /// CheckForExisting911CallRecord and the stored value in InsertE911CallRecord go through
        /// this method, so lookups and stored rows use the same form. A null number throws
        /// NullReferenceException.
        /// </summary>
        private string FormatPhoneNumber(string phoneNumber)
        {
            string tmpPhoneNumber = phoneNumber.Trim();

            if (tmpPhoneNumber.Contains("("))
            {
                tmpPhoneNumber = tmpPhoneNumber.Replace("(", "");
            }

            if (tmpPhoneNumber.Contains(")"))
            {
                tmpPhoneNumber = tmpPhoneNumber.Replace(")", "");
            }

            if (tmpPhoneNumber.Contains(" "))
            {
                tmpPhoneNumber = tmpPhoneNumber.Replace(" ", "");
            }

            if (tmpPhoneNumber.Contains("-"))
            {
                tmpPhoneNumber = tmpPhoneNumber.Replace("-", "");
            }

            return tmpPhoneNumber;
        }

        /// <summary>
        /// Removes colons, spaces and slashes, so "10:15:40" becomes "101540" and "10:15" becomes
        /// "1015". The Build helpers then read hours from characters 0-1 and minutes from 2-3, and
        /// read seconds from 4-5 only when the result is exactly six characters long.
        /// </summary>
        private string FormatTime(string time)
        {
            string tmpTime = time;

            if (tmpTime.Contains(":"))
            {
                tmpTime = tmpTime.Replace(":", "");
            }

            if (tmpTime.Contains(" "))
            {
                tmpTime = tmpTime.Replace(" ", "");
            }

            if (tmpTime.Contains("/"))
            {
                tmpTime = tmpTime.Replace("/", "");
            }

            if (tmpTime.Trim().Length == 6)
            {
                tmpTime = tmpTime.Substring(0, 6);
            }
            else if (tmpTime.Trim().Length == 4)
            {
                tmpTime = tmpTime.Substring(0,4);
            }

            return tmpTime;
        }

        /// <summary>
        /// Strips spaces and slashes so a yyyy/MM/dd value becomes the eight-digit yyyyMMdd form
        /// that BuildCurrentE911DateTime slices by position. Values of other lengths are only
        /// stripped, never padded.
        /// </summary>
        private string FormatDate(string date)
        {
            string tmpDate = date;

            // The length is measured before any stripping, so only an input of exactly five
            // characters, such as MM/dd, gets a year prefixed and then ends up as yyyyMMdd.
            if (tmpDate.Length == 5)
            {
                // The prefix comes from the local clock's year at processing time, not from
                // anything in the record.
                int year = System.DateTime.Now.Year;
                tmpDate = year + "/" + tmpDate;
            }

            if (tmpDate.Contains(" "))
            {
                tmpDate = tmpDate.Replace(" ", "");
            }

            if (tmpDate.Contains("/"))
            {
                tmpDate = tmpDate.Replace("/", "");
            }

            return tmpDate;
        }


        public string MpsDataPath
        {
            get{ return mpsDataPath;}
            set{ mpsDataPath = value.Trim().ToUpper(); }
        }

        public string MpsExePath
        {
            get{ return mpsExePath;}
            set
            {
                mpsExePath = value.Trim();
                // Every assignment replaces both objects, so setting the path again rebuilds them;
                // every FullDB call for E911CALL and E911LINK in the save methods goes through
                // this _quasaLin.
                _quasaLin = new QuasaLin(mpsExePath, true);
                _dbHelper = new DBHelper(_quasaLin);
            }
        }
        
        #endregion

        /// <summary>
        /// Entry point when rebid handling is on. reBidInterval is a count of seconds parsed with
        /// Convert.ToInt16, and the three flags count as on only when they equal "Y" ignoring case.
        /// The returned map always holds EnableForwarding and ForwardingGuid. An earlier call
        /// inside the window with changed fields gives one or two inserts and no forwarding. No
        /// such call gives a new active row that is forwarded under its guid. A match with no
        /// changed fields gives no insert and no forwarding.
        /// </summary>
        public Dictionary<string, string> Save911CallRecordReBid(E911CallRecord tmpRecord, string tmpMessage, string useReBid, string reBidInterval, string disableAPU, string disableDuplicate)
        {
            //Log audit info
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
            {
                // The trace is written only when PathLog.txt already exists; each using block
                // reopens it in append mode and closes it after one line, and the same pattern
                // repeats throughout.
                using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                {
                    w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][Save911CallRecordReBid] : entering method with Rebid Interval = " + reBidInterval + " and DisableAPU = " + disableAPU);
                }
            }
            //END LOG AUDIT INFO

            tmpRecord.RebidDate = tmpRecord.E911Date;
            // With the line above, this makes the call's own time its rebid stamp before the check
            // runs. CheckForExisting911CallRecord copies this stamp onto a matched duplicate, and
            // InsertE911CallRecord stores it on the row it writes here, so later windows are
            // measured from the latest stamp.
            tmpRecord.RebidTime = tmpRecord.E911Time;
            
            Dictionary<string, string> guids = new Dictionary<string,string>();
            string guidToForwardTo = String.Empty;
            bool doE911CallRecordUpdate = false;
            string saveString = String.Empty;
            string existing911CallGuid;
            // doE911CallRecordUpdate comes back true when no matching row is found, or when the
            // check failed before a match, so a first call goes down the insert-and-forward path.
            bool existing911Call = CheckForExisting911CallRecord(tmpRecord, reBidInterval, disableAPU, disableDuplicate, out existing911CallGuid, out doE911CallRecordUpdate);

            //Log audit info
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
            {
                using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                {
                    w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][Save911CallRecordReBid] : doE911CallRecordUpdate = " + doE911CallRecordUpdate.ToString());
                }
            }

            if (doE911CallRecordUpdate)
            {
                // A true result here means an earlier row fell inside the window and
                // CheckForFieldDiffs found at least one changed field, because a match without
                // changes sets doE911CallRecordUpdate to false.
                if (existing911Call)
                {
                    // Do an insert with the existing guid
                    guidToForwardTo = existing911CallGuid;
                    string existing911CallLinkRecord = String.Empty;
                    // An empty guid skips the link lookup, which leaves existing911CallLinkRecord
                    // empty; the insert below then stores an active rebid row with no link.
                    if (!string.IsNullOrEmpty(guidToForwardTo))
                    {
                        existing911CallLinkRecord = CheckForExistingE911CallLinkRecord(guidToForwardTo);
                    }

                    // When the earlier call has a link row, the rebid row is stored inactive
                    // (ActiveYN "N") and then linked to the same call number; without one it is
                    // stored active and unlinked.
                    if (!string.IsNullOrEmpty(existing911CallLinkRecord))
                    {
                        saveString = InsertE911CallRecord(tmpRecord, tmpMessage, true, true);
                    }
                    else
                    {
                        saveString = InsertE911CallRecord(tmpRecord, tmpMessage, true, false);
                    }

                    // Linking needs both the call number and the new row's guid; saveString is
                    // empty only when InsertE911CallRecord failed before it generated its guid.
                    if (!string.IsNullOrEmpty(existing911CallLinkRecord) && !string.IsNullOrEmpty(saveString))
                    {
                        InsertE911CallLinkRecord(existing911CallLinkRecord, saveString);
                    }
                    
                    // A rebid is not forwarded again, so the caller gets "N" and an empty guid.
                    guids.Add("EnableForwarding", "N");
                    guids.Add("ForwardingGuid", "");
                }
                else
                {
                    //Make a new guid, then do an insert
                    saveString = InsertE911CallRecord(tmpRecord, tmpMessage, false, false);

                    // A new call is forwarded under the guid of the row just inserted; if that
                    // insert failed before creating its guid, the guid is empty while forwarding
                    // is still "Y".
                    guids.Add("EnableForwarding", "Y");
                    guids.Add("ForwardingGuid", saveString);
                }
                //END ELSE Make a new guid, then do an insert
            }
            else
            {
                // The call matched an earlier one with no changed fields, so nothing is inserted
                // here. When disableDuplicate is "Y", the check has already saved the stored row
                // back with the new rebid stamp.
                guids.Add("EnableForwarding", "N");
                guids.Add("ForwardingGuid", "");
            }

            return guids;
        }

        /// <summary>
        /// Stores one incoming call as a new active row when rebid handling is off, and returns the
        /// same two keys as Save911CallRecordReBid: forwarding on, with the new row's guid.
        /// </summary>
        public Dictionary<string, string> Save911Record(E911CallRecord tmpRecord, string tmpMessage)
        {
            Dictionary<string, string> guids = new Dictionary<string, string>();
            guids.Add("EnableForwarding", "Y");
            // The insert runs while this map entry is built. It passes false for both flags, so
            // the row is active with rebidYN "N". Its rebid stamp is whatever tmpRecord already
            // carries, because this path does not copy E911Date and E911Time into it.
            guids.Add("ForwardingGuid", InsertE911CallRecord(tmpRecord, tmpMessage, false, false));
            return guids;
        }

        /// <summary>
        /// Seeds e911Call with the search values, calls GetLessOrEqual on key 2, then steps
        /// backwards with GetPrevious. It continues while LastStatus is Ok and the stored phone
        /// number still equals the search number, and the APU too unless disableAPU is "Y". The
        /// first row that passes both TimeBetween and RebidDateMatches decides the outputs and ends
        /// the walk. With no match the outputs are false, an empty guid and update true. An
        /// exception is logged, and the outputs keep whatever was set before it.
        /// </summary>
        private bool CheckForExisting911CallRecord(E911CallRecord tmpRecord, string reBidInterval, string disableAPU, string disableDuplicate, out string existing911Callguid, out bool doE911CallRecordUpdate)
        {
            //Log audit info
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
            {
                using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                {
                    w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][CheckForExisting911CallRecord] entering method with Rebid Interval = " + reBidInterval + " and DisableAPU = " + disableAPU);
                }
            }

            bool existing911CallRecord = false;
            string returnGuid = string.Empty;
            E911CallDALC e911DallDalc = null;
            QuaveVik.Zalvero.Common.Objects.E911Call e911Call = null;

            // Starts true so that no match, or a failure before a match, leads the caller to
            // insert and forward a new row.
            bool doE911CallRecordUpdateVal = true;

            try
            {
                // Built from the incoming call's own date and time with the current year;
                // malformed text throws here and goes to the catch before any file is opened.
                DateTime currentE911TimeDate = BuildCurrentE911DateTime(tmpRecord.E911Date, tmpRecord.E911Time);
                TimeSpan startE911TimeDate;
                TimeSpan endE911TimeDate;

                // The same key number goes to GetLessOrEqual and GetPrevious, so changing it means
                // changing every read in this method.
                short key = 2;

                // E911CALL is opened fresh for this check and closed in finally;
                // InsertE911CallRecord opens it again separately for the write.
                e911DallDalc = new E911CallDALC(_quasaLin.FullDB("E911CALL", true), " ");
                e911Call = new QuaveVik.Zalvero.Common.Objects.E911Call();
            
                //See if a record exists that is <= this one
                if (e911DallDalc != null)
                {
                    // With APU disabled, the seed uses "99" instead of the record's APU, and the
                    // matching loop below ignores APU entirely.
                    if (disableAPU.ToUpper() == "Y")
                    {
                        e911Call.APU = "99";
                    }
                    else
                    {
                        e911Call.APU = tmpRecord.APU;
                    }
                    // The formatted number is kept in tmpPhoneNumber because the loop condition
                    // compares every stored row against it.
                    string tmpPhoneNumber = FormatPhoneNumber(tmpRecord.PhoneNumber.Trim());
                    e911Call.PhoneNumber = tmpPhoneNumber;
                    e911Call.ActiveYN = "Y";
                    // Date and time are seeded in the same normalized form that
                    // InsertE911CallRecord stores.
                    e911Call.E911Date = FormatDate(tmpRecord.E911Date.Trim());
                    e911Call.E911Time = FormatTime(tmpRecord.E911Time.Trim());

                    // From here on the loop reads e911Call's fields, such as PhoneNumber,
                    // RebidTime and GUID, as those of the row that was read, not as the search
                    // seed.
                    e911DallDalc.GetLessOrEqual(ref e911Call, key);

                    //Log audit info
                    if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                    {
                        using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                        {
                            w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][CheckForExisting911CallRecord] _e911DallDalc.GetLessOrEqual(ref _e911Call, key) status = " + e911DallDalc.LastStatus.ToString());
                        }
                    }
                    //END LOG AUDIT INFO

                    if (disableAPU.ToUpper() == "Y")
                    {
                        // Walks back through rows while reads succeed and the phone number
                        // matches; APU takes no part in this branch.
                        while (e911DallDalc.LastStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok &&
                                e911Call.PhoneNumber.Trim() == tmpPhoneNumber)
                        {
                            // The window starts at the stored row's rebid time of day and ends
                            // reBidInterval seconds later. For example, rebid time 10:15:40 and
                            // interval 45 give 10:15:40 to 10:16:25, so a call at 10:16:00
                            // qualifies if its date also lies within the window's dates.
                            startE911TimeDate = BuildStartE911Time(e911Call.RebidTime);
                            endE911TimeDate = BuildEndE911Time(startE911TimeDate, reBidInterval);

                            if (TimeBetween(currentE911TimeDate, startE911TimeDate, endE911TimeDate) &&
                                RebidDateMatches(currentE911TimeDate, e911Call.RebidDate, e911Call.RebidTime, reBidInterval))
                            {
                                existing911CallRecord = true;

                                // A changed field means the call is stored as a rebid of this row;
                                // no change means it is treated as a plain repeat.
                                bool tmpDoE911CallRecordUpdate = CheckForFieldDiffs(e911Call, tmpRecord, disableAPU.ToUpper());
                                doE911CallRecordUpdateVal = tmpDoE911CallRecordUpdate;

                                if (tmpDoE911CallRecordUpdate == true)
                                {
                                    returnGuid = e911Call.GUID;
                                }
                                else //(tmpDoE911CallRecordUpdate == false)
                                {
                                    returnGuid = String.Empty;

                                    // For a repeat with disableDuplicate "Y", the stored row takes
                                    // the new call's rebid stamp and is saved back, which moves
                                    // its window forward; with any other value the row is left
                                    // untouched.
                                    if (disableDuplicate.ToUpper() == "Y")
                                    {
                                        e911Call.RebidDate = FormatDate(tmpRecord.RebidDate);
                                        e911Call.RebidTime = FormatTime(tmpRecord.RebidTime);
                                        e911DallDalc.InsertOrUpdate(e911Call);
                                    }
                                }

                                break; //End the while loop since we found a match
                            }
                            else
                            {
                                // The row is outside the window, so the walk steps to the previous
                                // row by the same key and the loop condition re-tests status and
                                // phone number.
                                e911DallDalc.GetPrevious(ref e911Call, key);
                            }
                        } // END While 911 records match
                    }
                    else
                    {
                        // Same walk as the branch above, but a stored row must also have the same
                        // trimmed APU as the incoming record to be considered.
                        while (e911DallDalc.LastStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok &&
                                e911Call.APU.Trim() == tmpRecord.APU.Trim() && 
                                e911Call.PhoneNumber.Trim() == tmpPhoneNumber) 
                        {
                            startE911TimeDate = BuildStartE911Time(e911Call.RebidTime);
                            //get the end time
                            endE911TimeDate = BuildEndE911Time(startE911TimeDate, reBidInterval);

                            // Same two-part window test as the APU-disabled branch: time of day
                            // within the interval and call date within the window's dates.
                            if (TimeBetween(currentE911TimeDate, startE911TimeDate, endE911TimeDate) &&
                                RebidDateMatches(currentE911TimeDate, e911Call.RebidDate, e911Call.RebidTime, reBidInterval))
                            {
                                existing911CallRecord = true;

                                bool tmpDoE911CallRecordUpdate = CheckForFieldDiffs(e911Call, tmpRecord, disableAPU.ToUpper());
                                doE911CallRecordUpdateVal = tmpDoE911CallRecordUpdate;

                                if (tmpDoE911CallRecordUpdate == true)
                                {
                                    returnGuid = e911Call.GUID;
                                }
                                else //(tmpDoE911CallRecordUpdate == false)
                                {
                                    returnGuid = String.Empty;

                                    if (disableDuplicate.ToUpper() == "Y")
                                    {
                                        e911Call.RebidDate = FormatDate(tmpRecord.RebidDate);
                                        e911Call.RebidTime = FormatTime(tmpRecord.RebidTime);
                                        e911DallDalc.InsertOrUpdate(e911Call);
                                    }
                                    else
                                    {
                                        // Unlike the APU-disabled branch, a repeat here still
                                        // reports the stored guid, but the caller does not use it
                                        // because doE911CallRecordUpdate is false.
                                        returnGuid = e911Call.GUID;
                                    }
                                }

                                break; //End the while loop since we found a match
                            }
                            else
                            {
                                // Steps back one row; the APU and phone comparisons in the loop
                                // condition end the walk at the first row that no longer matches.
                                e911DallDalc.GetPrevious(ref e911Call, key);
                            }
                        } // END While 911 records match
                    } // END else
                }// END if e911DallDalc != null
            }
            catch (Exception e)
            {
                //Log audit info
                if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    // Failures such as number parsing in the Build helpers or a null field in
                    // CheckForFieldDiffs are only logged; the outputs keep what was set before the
                    // exception.
                    using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        w.WriteLine(System.DateTime.Now.ToString() + " - ERROR [BtrieveConnection][CheckForExisting911CallRecord] : " + e.ToString());
                    }
                }
                //END LOG AUDIT INFO
            }
            finally
            {
                // Runs after success and after a logged exception alike, closing the file before
                // disposing the data-access object.
                if (e911DallDalc != null)
                {
                    //Need to close the btrieve file
                    e911DallDalc.CloseFile();
                    e911DallDalc.Dispose();
                }

                if (e911Call != null)
                {
                    e911Call.Dispose();
                }
            }

            existing911Callguid = returnGuid;
            doE911CallRecordUpdate = doE911CallRecordUpdateVal;
            return  existing911CallRecord;
        }

        /// <summary>
        /// Returns true when any compared field differs after both sides are upper-cased, so "Main"
        /// and "MAIN" count as equal. Both outer branches, equal and unequal E911Date/E911Time, run
        /// the same field lists, so only those fields decide the result, and APU is included unless
        /// disableAPU is "Y". A null field on either side throws NullReferenceException, which
        /// lands in the caller's catch.
        /// </summary>
        private bool CheckForFieldDiffs(QuaveVik.Zalvero.Common.Objects.E911Call e911Call, E911CallRecord tmpRecord, string disableAPU)
        {
            bool doE911CallRecordUpdate = false;

            // The incoming date and time are compared as received, without going through
            // FormatDate or FormatTime.
            if (e911Call.E911Date.ToUpper() == tmpRecord.E911Date.ToUpper() &&
            e911Call.E911Time.ToUpper() == tmpRecord.E911Time.ToUpper())
            {
                if (disableAPU.ToUpper() == "Y")
                {
                    if ((e911Call.City.ToUpper() != tmpRecord.CITY.ToUpper() ||
                    e911Call.ClassofService.ToUpper() != tmpRecord.ClassofService.ToUpper() ||
                    e911Call.ConfidencePercent_COP.ToUpper() != tmpRecord.ConfidencePercent_COP.ToUpper() ||
                    e911Call.CustomerName.ToUpper() != tmpRecord.CustomerName.ToUpper() ||
                    e911Call.DateTimeEstimatedYN.ToUpper() != tmpRecord.DateTimeEstimatedYN.ToUpper() ||
                    e911Call.Elevation.ToUpper() != tmpRecord.Elevation.ToUpper() ||
                    e911Call.EmergencyServiceNumber.ToUpper() != tmpRecord.EmergencyServiceNumber.ToUpper() ||
                    e911Call.Jur.ToUpper() != tmpRecord.Jur.ToUpper() ||
                    e911Call.Latitude.ToUpper() != tmpRecord.Latitude.ToUpper() ||
                    e911Call.Location.ToUpper() != tmpRecord.Location.ToUpper() ||
                    e911Call.Longitude.ToUpper() != tmpRecord.Longitude.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.StreetApt.ToUpper() != tmpRecord.StreetApt.ToUpper() ||
                    e911Call.StreetName.ToUpper() != tmpRecord.StreetName.ToUpper() ||
                    e911Call.StreetNum.ToUpper() != tmpRecord.StreetNum.ToUpper() ||
                    e911Call.StreetSuf.ToUpper() != tmpRecord.StreetSuf.ToUpper() ||
                    e911Call.UncertaintyFactor_COF.ToUpper() != tmpRecord.UncertaintyFactor_COF.ToUpper()))
                    {
                        doE911CallRecordUpdate = true;
                    }
                }
                else
                {
                    // APU joins the comparison only when disableAPU is not "Y".
                    if ((e911Call.APU.ToUpper() != tmpRecord.APU.ToUpper() ||
                    e911Call.City.ToUpper() != tmpRecord.CITY.ToUpper() ||
                    e911Call.ClassofService.ToUpper() != tmpRecord.ClassofService.ToUpper() ||
                    e911Call.ConfidencePercent_COP.ToUpper() != tmpRecord.ConfidencePercent_COP.ToUpper() ||
                    e911Call.CustomerName.ToUpper() != tmpRecord.CustomerName.ToUpper() ||
                    e911Call.DateTimeEstimatedYN.ToUpper() != tmpRecord.DateTimeEstimatedYN.ToUpper() ||
                    e911Call.Elevation.ToUpper() != tmpRecord.Elevation.ToUpper() ||
                    e911Call.EmergencyServiceNumber.ToUpper() != tmpRecord.EmergencyServiceNumber.ToUpper() ||
                    e911Call.Jur.ToUpper() != tmpRecord.Jur.ToUpper() ||
                    e911Call.Latitude.ToUpper() != tmpRecord.Latitude.ToUpper() ||
                    e911Call.Location.ToUpper() != tmpRecord.Location.ToUpper() ||
                    e911Call.Longitude.ToUpper() != tmpRecord.Longitude.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.StreetApt.ToUpper() != tmpRecord.StreetApt.ToUpper() ||
                    e911Call.StreetName.ToUpper() != tmpRecord.StreetName.ToUpper() ||
                    e911Call.StreetNum.ToUpper() != tmpRecord.StreetNum.ToUpper() ||
                    e911Call.StreetSuf.ToUpper() != tmpRecord.StreetSuf.ToUpper() ||
                    e911Call.UncertaintyFactor_COF.ToUpper() != tmpRecord.UncertaintyFactor_COF.ToUpper()))
                    {
                        doE911CallRecordUpdate = true;
                    }
                }
            }
            else if (e911Call.E911Date.ToUpper() != tmpRecord.E911Date.ToUpper() ||
                e911Call.E911Time.ToUpper() != tmpRecord.E911Time.ToUpper())
            {
                if (disableAPU.ToUpper() == "Y")
                {
                    if ((e911Call.City.ToUpper() != tmpRecord.CITY.ToUpper() ||
                    e911Call.ClassofService.ToUpper() != tmpRecord.ClassofService.ToUpper() ||
                    e911Call.ConfidencePercent_COP.ToUpper() != tmpRecord.ConfidencePercent_COP.ToUpper() ||
                    e911Call.CustomerName.ToUpper() != tmpRecord.CustomerName.ToUpper() ||
                    e911Call.DateTimeEstimatedYN.ToUpper() != tmpRecord.DateTimeEstimatedYN.ToUpper() ||
                    e911Call.Elevation.ToUpper() != tmpRecord.Elevation.ToUpper() ||
                    e911Call.EmergencyServiceNumber.ToUpper() != tmpRecord.EmergencyServiceNumber.ToUpper() ||
                    e911Call.Jur.ToUpper() != tmpRecord.Jur.ToUpper() ||
                    e911Call.Latitude.ToUpper() != tmpRecord.Latitude.ToUpper() ||
                    e911Call.Location.ToUpper() != tmpRecord.Location.ToUpper() ||
                    e911Call.Longitude.ToUpper() != tmpRecord.Longitude.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.StreetApt.ToUpper() != tmpRecord.StreetApt.ToUpper() ||
                    e911Call.StreetName.ToUpper() != tmpRecord.StreetName.ToUpper() ||
                    e911Call.StreetNum.ToUpper() != tmpRecord.StreetNum.ToUpper() ||
                    e911Call.StreetSuf.ToUpper() != tmpRecord.StreetSuf.ToUpper() ||
                    e911Call.UncertaintyFactor_COF.ToUpper() != tmpRecord.UncertaintyFactor_COF.ToUpper()))
                    {
                        doE911CallRecordUpdate = true;
                    }
                }
                else
                {
                    if ((e911Call.APU.ToUpper() != tmpRecord.APU.ToUpper() ||
                    e911Call.City.ToUpper() != tmpRecord.CITY.ToUpper() ||
                    e911Call.ClassofService.ToUpper() != tmpRecord.ClassofService.ToUpper() ||
                    e911Call.ConfidencePercent_COP.ToUpper() != tmpRecord.ConfidencePercent_COP.ToUpper() ||
                    e911Call.CustomerName.ToUpper() != tmpRecord.CustomerName.ToUpper() ||
                    e911Call.DateTimeEstimatedYN.ToUpper() != tmpRecord.DateTimeEstimatedYN.ToUpper() ||
                    e911Call.Elevation.ToUpper() != tmpRecord.Elevation.ToUpper() ||
                    e911Call.EmergencyServiceNumber.ToUpper() != tmpRecord.EmergencyServiceNumber.ToUpper() ||
                    e911Call.Jur.ToUpper() != tmpRecord.Jur.ToUpper() ||
                    e911Call.Latitude.ToUpper() != tmpRecord.Latitude.ToUpper() ||
                    e911Call.Location.ToUpper() != tmpRecord.Location.ToUpper() ||
                    e911Call.Longitude.ToUpper() != tmpRecord.Longitude.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.State.ToUpper() != tmpRecord.State.ToUpper() ||
                    e911Call.StreetApt.ToUpper() != tmpRecord.StreetApt.ToUpper() ||
                    e911Call.StreetName.ToUpper() != tmpRecord.StreetName.ToUpper() ||
                    e911Call.StreetNum.ToUpper() != tmpRecord.StreetNum.ToUpper() ||
                    e911Call.StreetSuf.ToUpper() != tmpRecord.StreetSuf.ToUpper() ||
                    e911Call.UncertaintyFactor_COF.ToUpper() != tmpRecord.UncertaintyFactor_COF.ToUpper()))
                    {
                        doE911CallRecordUpdate = true;
                    }
                }

            }

            return doE911CallRecordUpdate;
        }

        /// <summary>
        /// Opens E911LINK read-only, looks up the row whose E911CallGUID equals the trimmed guid
        /// with GetEqual on key emptyAndNotDeleted, and returns that row's CallNum. An empty string
        /// means no Ok read or a logged exception, and the caller treats it as "no link".
        /// </summary>
        private string CheckForExistingE911CallLinkRecord(string guid)
        {
            //Log audit info
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
            {
                using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                {
                    w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][CheckForExistingE911CallLink] : entering method with Guid = " + guid);
                }
            }

            string existing911CallLinkRecord = string.Empty;
            short emptyAndNotDeleted = 1;

            E911LinkDALC e911LinkDalc = null;
            QuaveVik.Zalvero.Common.Objects.E911Link e911Link = null;

            try
            {
                e911LinkDalc = new E911LinkDALC(_quasaLin.FullDB("E911LINK", true), "", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " ");
                e911Link = new QuaveVik.Zalvero.Common.Objects.E911Link();
                e911Link.AutoTrimFields = true;

                if (e911LinkDalc != null)
                {
                    //see if there is a link for the previous guid, if so we want to continue
                    e911Link.tClearRec();
                    // After tClearRec, E911CallGUID is the only value set before the lookup.
                    e911Link.E911CallGUID = guid.Trim();

                    e911LinkDalc.GetEqual(ref e911Link, emptyAndNotDeleted);

                    //Log audit info
                    if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                    {
                        using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                        {
                            w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][CheckForExistingE911CallLink] : _getE911LinkDALC.GetEqual(ref _getE911Link, key) status = " + e911LinkDalc.LastStatus.ToString());
                        }
                    }
                    //END LOG AUDIT INFO

                    if (e911LinkDalc.LastStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok)
                    {
                        // Only an Ok status yields the call number; any other status leaves the
                        // result empty.
                        existing911CallLinkRecord = e911Link.CallNum;
                    }
                }
            }
            catch(Exception e)
            {
                //Log audit info
                if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        w.WriteLine(System.DateTime.Now.ToString() + " - ERROR [BtrieveConnection][CheckForExistingE911CallLink] : " + e.ToString());
                    }
                }
                //END LOG AUDIT INFO
            }
            finally
            {
                if (e911LinkDalc != null)
                {
                    //Need to close the btrieve file
                    e911LinkDalc.CloseFile();
                    e911LinkDalc.Dispose();
                }

                if (e911Link != null)
                {
                    e911Link.Dispose();
                }
            }

            return existing911CallLinkRecord;
        }

        /// <summary>
        /// Writes one E911CALL row under a fresh 32-character guid, a new Guid with its hyphens
        /// removed, and returns that guid. A new call is stored active with rebidYN "N". A rebid
        /// gets rebidYN "Y" and is active only when the earlier call has no link row. The guid is
        /// created before the write, so it is returned whatever LastStatus says and even when
        /// InsertOrUpdate throws; it is empty only when opening the file fails first.
        /// </summary>
        private string InsertE911CallRecord(E911CallRecord tmpRecord, string tmpMessage, bool existing911CallRecord, bool existing911CallLinkRecord)
        {
            //Log audit info
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
            {
                using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                {
                    w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][InsertE911CallRecord] : entering method with existing911CallRecord = " + existing911CallRecord.ToString() + " and existing911CallLinkRecord = " + existing911CallLinkRecord.ToString());
                }
            }

            string tmpGuid = string.Empty;
            E911CallDALC e911CallDalc = null;
            QuaveVik.Zalvero.Common.Objects.E911Call e911Call = null;

            try
            {
                e911CallDalc = new E911CallDALC(_quasaLin.FullDB("E911CALL", true), " ");
                e911Call = new QuaveVik.Zalvero.Common.Objects.E911Call();

                if (e911CallDalc != null)
                {
                    tmpGuid = System.Guid.NewGuid().ToString().Replace("-", "");

                    e911Call.GUID = tmpGuid;

                    if (existing911CallRecord == false)
                    {
                        e911Call.ActiveYN = "Y";
                        e911Call.E911Date = FormatDate(tmpRecord.E911Date);
                        e911Call.E911Time = FormatTime(tmpRecord.E911Time);

                        //Should come in as blank since this is the first
                        e911Call.rebidYN = "N";
                        e911Call.RebidDate = FormatDate(tmpRecord.RebidDate);
                        e911Call.RebidTime = FormatTime(tmpRecord.RebidTime);
                    }
                    else // there is an existing 911 record
                    {
                        if (existing911CallLinkRecord)
                        {
                            e911Call.ActiveYN = "N";
                        }
                        else
                        {
                            e911Call.ActiveYN = "Y";
                        }
                        
                        e911Call.rebidYN = "Y";
                        e911Call.E911Date = FormatDate(tmpRecord.E911Date);
                        e911Call.E911Time = FormatTime(tmpRecord.E911Time);

                        e911Call.RebidDate = FormatDate(tmpRecord.RebidDate);
                        e911Call.RebidTime = FormatTime(tmpRecord.RebidTime);
                    }

                    // The phone number is stored in the same stripped form that
                    // CheckForExisting911CallRecord searches with.
                    e911Call.PhoneNumber = FormatPhoneNumber(tmpRecord.PhoneNumber);
                    e911Call.CustomerName = tmpRecord.CustomerName;
                    e911Call.Location = tmpRecord.Location;
                    e911Call.StreetNum = tmpRecord.StreetNum;
                    e911Call.StreetName = tmpRecord.StreetName;
                    e911Call.StreetSuf = tmpRecord.StreetSuf;
                    e911Call.StreetApt = tmpRecord.StreetApt;
                    e911Call.Jur = tmpRecord.Jur;
                    e911Call.City = tmpRecord.CITY;
                    e911Call.State = tmpRecord.State;
                    e911Call.ClassofService = tmpRecord.ClassofService;
                    e911Call.Latitude = tmpRecord.Latitude;
                    e911Call.Longitude = tmpRecord.Longitude;
                    e911Call.Elevation = tmpRecord.Elevation;
                    e911Call.UncertaintyFactor_COF = tmpRecord.UncertaintyFactor_COF;
                    e911Call.ConfidencePercent_COP = tmpRecord.ConfidencePercent_COP;
                    e911Call.EmergencyServiceNumber = tmpRecord.EmergencyServiceNumber;
                    e911Call.DateTimeEstimatedYN = tmpRecord.DateTimeEstimatedYN;

                    //Should be set to the current date and time
                    string currentDate = System.DateTime.Now.ToString("yyyyMMdd");
                    string currentTime = System.DateTime.Now.ToString("HHmmss");

                    // CreatedDate and CreatedTime record when the row was written, while E911Date
                    // and E911Time hold the call's own time.
                    e911Call.CreatedDate = currentDate;
                    e911Call.CreatedTime = currentTime;

                    // The whole raw message is kept in VarPortion next to the parsed fields.
                    e911Call.VarPortion = tmpMessage;

                    // APU always comes from the record, even when disableAPU made the search use
                    // "99".
                    e911Call.APU = tmpRecord.APU;

                    e911CallDalc.InsertOrUpdate(e911Call);

                    //Log audit info
                    if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                    {
                        using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                        {
                            w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][InsertE911CallRecord] : _e911CallDALC.InsertOrUpdate(_e911Call) status = " + e911CallDalc.LastStatus.ToString());
                        }
                    }
                    //END LOG AUDIT INFO
                }
            }
            catch(Exception e)
            {
                //Log audit info
                if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        w.WriteLine(System.DateTime.Now.ToString() + " - ERROR [BtrieveConnection][InsertE911CallRecord] : " + e.ToString());
                    }
                }
                //END LOG AUDIT INFO
            }
            finally
            {
                if (e911CallDalc != null)
                {
                    //Need to close the btrieve file
                    e911CallDalc.CloseFile();
                    e911CallDalc.Dispose();                    
                }

                if (e911Call != null)
                {                   
                    e911Call.Dispose();
                }
            }

            return tmpGuid;
        }

        /// <summary>
        /// Adds an active E911LINK row tying callNumber to the guid of a newly inserted rebid row.
        /// The created and modified stamps share one date and time, and both IDs are empty. Errors
        /// are only logged, so the caller is not told whether the write succeeded.
        /// </summary>
        private void InsertE911CallLinkRecord(string callNumber, string guid)
        {
            //Log audit info
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
            {
                using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                {
                    w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][InsertE911CallLinkRecord] : entering method with Call Number = " + callNumber + " and guid = " + guid);
                }
            }

            E911LinkDALC e911LinkDalc = null;
            QuaveVik.Zalvero.Common.Objects.E911Link e911Link = null;

            try
            {
                // Unlike the lookup in CheckForExistingE911CallLinkRecord, this open passes no
                // read-only mode.
                e911LinkDalc = new E911LinkDALC(_quasaLin.FullDB("E911LINK", true), " ");
                e911Link = new QuaveVik.Zalvero.Common.Objects.E911Link();
                if (e911LinkDalc != null)
                {
                    e911Link.tClearRec();

                    e911Link.ActiveYN = "Y";

                    e911Link.CallNum = callNumber;

                    string tmpDate = System.DateTime.Now.ToString("yyyyMMdd");
                    string tmpTime = System.DateTime.Now.ToString("HHmmss");
                    e911Link.CreatedDate = tmpDate;
                    e911Link.CreatedTime = tmpTime;
                    e911Link.CreatedID = "";

                    e911Link.ModifiedDate = tmpDate;
                    e911Link.ModifiedTime = tmpTime;
                    e911Link.ModifiedID = "";

                    e911Link.E911CallGUID = guid;

                    e911LinkDalc.InsertOrUpdate(e911Link);

                    //Log audit info
                    if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                    {
                        using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                        {
                            w.WriteLine(System.DateTime.Now.ToString() + " - INFO [BtrieveConnection][InsertE911CallLinkRecord] : _saveE911LinkDALC.InsertOrUpdate(_saveE911Link) status = " + e911LinkDalc.LastStatus.ToString());
                        }
                    }
                    //END LOG AUDIT INFO
                }
            }
            catch(Exception e)
            {
                //Log audit info
                if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt"))
                {
                    using (StreamWriter w = new StreamWriter(System.AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true))
                    {
                        w.WriteLine(System.DateTime.Now.ToString() + " - ERROR [BtrieveConnection][InsertE911CallLinkRecord] : " + e.ToString());
                    }
                }
                //END LOG AUDIT INFO
            }
            finally
            {
                if (e911LinkDalc != null)
                {
                    //Need to close the btrieve file
                    e911LinkDalc.CloseFile();
                    e911LinkDalc.Dispose();
                }

                if (e911Link != null)
                {
                    e911Link.Dispose();
                }
            }

            return;
        }

        /// <summary>
        /// Compares only the time of day of datetime with start and end, both inclusive. When start
        /// is not before end, the range is taken to wrap past midnight: with start 22:00 and end
        /// 02:00, both 23:30 and 01:00 count as inside and 03:00 does not. When start equals end,
        /// every time of day passes.
        /// </summary>
        private bool TimeBetween(DateTime datetime, TimeSpan start, TimeSpan end)
        {
            // convert datetime to a TimeSpan
            TimeSpan now = datetime.TimeOfDay;
            // see if start comes before end
            if (start < end)
                return start <= now && now <= end;
            // start is after end, so do the inverse comparison
            return !(end < now && now < start);
        }

        /// <summary>
        /// True when the call's date falls between the date of the stored rebid stamp and the date
        /// at the end of its window.
        /// </summary>
        private bool RebidDateMatches(DateTime datetime, string rebidDate, string rebidTime, string rebidInterval)
        {
            // The interval goes through Convert.ToInt16, so non-numeric text or a value above
            // 32767 throws. Example: a stamp at 23:59:30 with interval 60 ends one minute past
            // midnight, so calls dated on the stamp's day or the next day pass.
            DateTime start = BuildCurrentE911DateTime(rebidDate, rebidTime);
            DateTime end = start.AddSeconds(System.Convert.ToInt16(rebidInterval));
            return start.Date <= datetime.Date && datetime.Date <= end.Date;
        }

        /// <summary>
        /// Reads month and day from characters 4-7 of the yyyyMMdd text FormatDate returns, hours
        /// and minutes from the first four characters of the FormatTime result, and seconds only
        /// when that result has six characters, so "1015" gives 10:15:00. The year is always the
        /// current one, whatever year the date text carries. Short or non-numeric text throws, and
        /// an impossible month or day makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private DateTime BuildCurrentE911DateTime(string date, string time)
        {
            string datetmpDate = FormatDate(date);
            int datetmpYear = System.DateTime.Now.Year;
            int datetmpMonth = System.Convert.ToInt16(datetmpDate.Substring(4, 2));
            int datetmpDay = System.Convert.ToInt16(datetmpDate.Substring(6, 2));

            string dattmpTime = FormatTime(time);
            int datetmpHour = System.Convert.ToInt16(dattmpTime.Substring(0, 2));
            int datetmpMinute = System.Convert.ToInt16(dattmpTime.Substring(2, 2));

            int datetmpSeconds = 0; //Workaround in case the Guardian records don't have a seconds value so the function still works
            if (dattmpTime.Trim().Length == 6)
            {
                datetmpSeconds = System.Convert.ToInt16(dattmpTime.Substring(4, 2));
            }

            return new DateTime(datetmpYear, datetmpMonth, datetmpDay, datetmpHour, datetmpMinute, datetmpSeconds);
        }

        /// <summary>
        /// Turns HHmm or HHmmss text into a TimeSpan the same way as BuildStartE911Time: "1015"
        /// gives 10:15:00 and "101540" gives 10:15:40.
        /// </summary>
        private TimeSpan BuildCurrentE911Time(string time)
        {
            string tmpTime = FormatTime(time);

            int hours = System.Convert.ToInt16(tmpTime.Substring(0, 2).Trim());
            int minutes = System.Convert.ToInt16(tmpTime.Substring(2, 2));
            int seconds = 0; //Workaround in case the Guardian records don't have a seconds value so the function still works
            if (tmpTime.Trim().Length == 6)
            {
                seconds = System.Convert.ToInt16(tmpTime.Substring(4, 2));
            }

            return new TimeSpan(hours, minutes, seconds);
        }

        /// <summary>
        /// Parses a stored row's RebidTime into the window start; four-character times get zero
        /// seconds, so "1015" starts the window at 10:15:00.
        /// </summary>
        private TimeSpan BuildStartE911Time(string time)
        {
            string tmpTime = FormatTime(time);

            int hours = System.Convert.ToInt16(tmpTime.Substring(0, 2).Trim());
            int minutes = System.Convert.ToInt16(tmpTime.Substring(2, 2));
            int seconds = 0; //Workaround in case the Guardian records don't have a seconds value so the function still works
            if (tmpTime.Trim().Length == 6)
            {
                seconds = System.Convert.ToInt16(tmpTime.Substring(4, 2));
            }

            return new TimeSpan(hours, minutes, seconds);
        }

        /// <summary>
        /// Adds the interval to the seconds part and lets the TimeSpan constructor carry the excess
        /// into minutes and hours, so start 10:15:40 with "45" gives 10:16:25. Only the whole
        /// hours, minutes and seconds of start are kept.
        /// </summary>
        private TimeSpan BuildEndE911Time(TimeSpan start, string rebidInterval)
        {
            return new TimeSpan(start.Hours, start.Minutes, start.Seconds + System.Convert.ToInt16(rebidInterval));
        }

        /// <summary>
        /// Gives the guid field a new value in the same hyphen-free 32-character form that
        /// InsertE911CallRecord uses for row guids.
        /// </summary>
        private void GetGuid()
        {            
            guid = System.Guid.NewGuid().ToString();
            guid = guid.Replace("-", "");
        }
    }
}
