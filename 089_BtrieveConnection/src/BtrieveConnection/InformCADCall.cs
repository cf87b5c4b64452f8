/*
 * Turns an InformCADCallRecord into a new call stored as several records sharing one call number.
 * Setting MpsDataPath builds the QuasaLin and DBHelper that every later step uses, so it must be
 * set before SaveInformCADCallRecord runs. The save takes a new call number and writes records in
 * a fixed order: a Dispatch record, an OpenCall record, a Callprty record for the caller, an
 * optional Callnarr record holding the narrative, and a second Callnarr record that summarizes the
 * input fields. Lookup tables supply the reason code, the service flags and the zone. The private
 * helpers reshape phone numbers and times and split the caller's name.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace BtrieveConnection
{
    /// <summary>
    /// Defines the InformCADCall Class
    /// </summary>
    public class InformCADCall : IDisposable
    {
        /// <summary>
        /// This is the QuasaLin
        /// </summary>
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        /// <summary>
        /// This is the DBHelper
        /// </summary>
        private DBHelper _dbHelper;

        /// <summary>
        /// Boolean that denotes if the InformCADCall has been disposed
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Record of _mpsPath
        /// </summary>
        private string mpsPath = string.Empty;

        /// <summary>
        /// Record of guid
        /// </summary>
        private string guid = string.Empty;

        /// <summary>
        /// Record of _mpsDataPath
        /// </summary>
        private string mpsDataPath = string.Empty;

        /// <summary>
        /// Creates a new instance of the InformCADCall Class
        /// </summary>
        public InformCADCall()
        {
            // CreateObjects has an empty body, so a new instance holds no QuasaLin or DBHelper
            // until MpsDataPath is assigned.
            CreateObjects();
        }

        /// <summary>
        /// Destroys the InformCADCall Class
        /// </summary>
        ~InformCADCall()
        {
            // Dispose of Unmanaged objects.
            Dispose(false);
        }

        /// <summary>
        /// Dispose the Object
        /// </summary>
        public void Dispose()
        {
            // Call the privated Dispose method and indicate that this is being called from the Dispose.
            Dispose(true);

            // Take yourself off the Garbage Collector's finalize queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of the Class
        /// </summary>
        /// <param name="disposing">Denotes if the Dispose is being called from the destructor, or from the Destructor</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the flag is set here. The helper fields are cleared by RemoveObjects, not by
            // disposal.
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Creates the Child objects
        /// </summary>
        private void CreateObjects()
        {
        }

        /// <summary>
        /// Removes the Child objects
        /// </summary>
        public void RemoveObjects()
        {
            // Forwards with disposing set to true. The private overload does not read that flag.
            RemoveObjects(true);
        }

        /// <summary>
        /// Removes the Child objects
        /// </summary>
        /// <param name="disposing">Disposing of the Object</param>
        private void RemoveObjects(bool disposing)
        {
            // The references are set to null without being disposed. After this call, MpsDataPath
            // must be set again before another record can be saved.
            if (_dbHelper != null)
            {
                _dbHelper = null;
            }

            if (_quasaLin != null)
            {
                _quasaLin = null;
            }
        }

        /// <summary>
        /// Get or Set the GUID
        /// </summary>
        public string Guid
        {
            // Stored and returned exactly as given, null included.
            get
            {
                return this.guid;
            }
            set
            {
                this.guid = value;
            }
        }

        /// <summary>
        /// Get or Set the Path to the MPS-Data directory
        /// </summary>
        public string MpsDataPath
        {
            get
            {
                return this.mpsDataPath;
            }
            set
            {
                // The value is trimmed and upper-cased, and the getter returns this normalized
                // form. A null value throws before any field changes.
                mpsDataPath = value.Trim().ToUpper();

                // The trailing backslash is added only for the test below. For example,
                // "c:\mps\mpsdata" becomes "C:\MPS\MPSDATA\", and mpsPath becomes "C:\MPS\".
                string tmpDataPath = mpsDataPath.EndsWith("\\") ? mpsDataPath : mpsDataPath + "\\";

                if (tmpDataPath.EndsWith("MPSDATA\\"))
                {
                    // Replace removes every occurrence of "MPSDATA\", not only the last one. If
                    // the path does not end that way, mpsPath keeps its earlier value, which is
                    // empty on a new instance.
                    mpsPath = tmpDataPath.Replace("MPSDATA\\", "");
                }

                // QuasaLin is built from mpsPath, the parent of the data directory. Each
                // assignment replaces both helpers and drops the previous ones without disposing
                // them.
                this._quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(mpsPath, true);
                this._dbHelper = new DBHelper(this._quasaLin);
            }
        }

        /// <summary>
        /// Format the Phone Number
        /// </summary>
        /// <param name="phoneNumber">The Phone number</param>
        /// <returns></returns>
        private string FormatPhoneNumber(string phoneNumber)
        {
            // A null phoneNumber throws here. Parentheses, spaces and dashes are stripped, so
            // "(555) 123-4567" becomes "5551234567". Dots, plus signs and letters are kept.
            string tmpPhoneNumber = phoneNumber.Trim();

            if (tmpPhoneNumber.Contains("(")) tmpPhoneNumber = tmpPhoneNumber.Replace("(", "");
            if (tmpPhoneNumber.Contains(")")) tmpPhoneNumber = tmpPhoneNumber.Replace(")", "");
            if (tmpPhoneNumber.Contains(" ")) tmpPhoneNumber = tmpPhoneNumber.Replace(" ", "");
            if (tmpPhoneNumber.Contains("-")) tmpPhoneNumber = tmpPhoneNumber.Replace("-", "");

            return tmpPhoneNumber;
        }

        /// <summary>
        /// Format the Time
        /// </summary>
        /// <param name="time">The Time</param>
        /// <returns></returns>
        private string FormatTime(string time)
        {
            // Colons, spaces and slashes are removed. A six-character result is cut to its first
            // four characters, so "14:32:05" becomes "143205" and then "1432". Any other length is
            // returned unchanged; for example, "2:32 PM" becomes "232PM".
            string tmpTime = time;

            if (tmpTime.Contains(":")) tmpTime = tmpTime.Replace(":", "");
            if (tmpTime.Contains(" ")) tmpTime = tmpTime.Replace(" ", "");
            if (tmpTime.Contains("/")) tmpTime = tmpTime.Replace("/", "");

            if (tmpTime.Length == 6)
            {
                tmpTime = tmpTime.Substring(0, 4);
            }

            return tmpTime;
        }

        /// <summary>
        /// Format the Date
        /// </summary>
        /// <param name="date">The Date</param>
        /// <returns></returns>
        private string FormatDate(string date)
        {
            // A five-character value in "MM/dd" form gets the current year and a slash in front.
            // After slashes and spaces are removed, it reads as yyyyMMdd. Longer input such as
            // "yyyy/MM/dd" only loses its slashes and spaces.
            string tmpDate = date;

           if (tmpDate.Length == 5)
            {
                int year = DateTime.Now.Year;

                tmpDate = string.Format("{0}{1}{2}", year, @"/", tmpDate);
            }

            if (tmpDate.Contains(" ")) tmpDate = tmpDate.Replace(" ", "");
            if (tmpDate.Contains("/")) tmpDate = tmpDate.Replace("/", "");

            return tmpDate;
        }

        /// <summary>
        /// Save a new InformCADCallRecord
        /// </summary>
        /// <param name="tmpRecord">The InformCADCallRecord Object</param>
        /// <param name="tmpMessage">The Message</param>
        public void SaveInformCADCallRecord(InformCADCallRecord tmpRecord, string tmpMessage)
        {
            // These four objects and the lookup manager are created before the try block, so the
            // finally block disposes them whatever step fails.
            Dispatch objDispatch = new Dispatch();
            OpenCall objOpenCall = new OpenCall();
            Callprty objCallprty = new Callprty();
            Callnarr objCallnarr = new Callnarr();

            string reasonCode = string.Empty;

            QuaveVik.Zalvero.Business.Common.LookupDataManager lookupDataManager = new QuaveVik.Zalvero.Business.Common.LookupDataManager(_quasaLin);
            Dictionary<string, string> lookupTable = null;

            try
            {
                // _dbHelper is set only by MpsDataPath. Without that assignment this call throws
                // NullReferenceException, and the finally block still runs.
                string callNumber = _dbHelper.GetNewCallNumber();

                // A null or empty call number skips every write, and the method returns without
                // error.
                if (!string.IsNullOrEmpty(callNumber))
                {
                    // Both records are reset before they are filled. Callprty and Callnarr are
                    // cleared later, just before their own fields are set.
                    objDispatch.tClearRec();
                    objOpenCall.tClearRec();

                    objDispatch.CallNum = callNumber;
                    objDispatch.CallTakerID = "SYRORA";
                    // E911Date only loses its dashes ("yyyy-MM-dd" becomes "yyyyMMdd"). It is not
                    // passed through FormatDate, so slashes or a short form stay as given. The
                    // time goes through FormatTime.
                    objDispatch.CallDate = tmpRecord.E911Date.Replace("-", "");
                    objDispatch.CallTime = FormatTime(tmpRecord.E911Time.Trim());
                    objDispatch.ReasonText = tmpRecord.ReasonText;
                    // The dispatch jurisdiction comes from the department settings of QuasaLin.
                    // The Callprty jurisdiction below is derived from the caller's city, state and
                    // zip instead.
                    objDispatch.Jurisdiction = _quasaLin.Depart.Jur.Trim();

                    // When no street number is given and the street name starts with a digit, the
                    // name is split at its first space, so "123 MAIN ST" gives StreetNum "123" and
                    // StreetName "MAIN ST". A name with no space, such as "123", is left
                    // unchanged. The caller's record is modified in place, and the Callprty record
                    // and the summary below see the split values. char.IsNumber also accepts
                    // non-ASCII numeric characters.
                    if (string.IsNullOrEmpty(tmpRecord.StreetNum) && !string.IsNullOrEmpty(tmpRecord.StreetName))
                    {
                        string tmp = tmpRecord.StreetName.Substring(0, 1);

                        bool isNumber = char.IsNumber(tmpRecord.StreetName, 0);

                        if (isNumber)
                        {
                            int spacePosition = tmpRecord.StreetName.IndexOf(" ");

                            if (spacePosition > 0)
                            {
                                tmpRecord.StreetNum = tmpRecord.StreetName.Substring(0, spacePosition);
                                tmpRecord.StreetName = tmpRecord.StreetName.Substring(spacePosition + 1);
                            }
                        }
                    }

                    objDispatch.StreetNum = tmpRecord.StreetNum;
                    objDispatch.StreetPreDir = tmpRecord.StreetPreDir;
                    objDispatch.StreetName = tmpRecord.StreetName;
                    objDispatch.StreetSuf = tmpRecord.StreetSuf;
                    objDispatch.StreetPostDir = tmpRecord.StreetPostDir;
                    objDispatch.StreetApt = tmpRecord.StreetApt;


                    objDispatch.Location = tmpRecord.Location;
                    objDispatch.FireAlarmNum = "0";

                    // The MPSCodes "DS" table is searched in reverse: the first entry whose value
                    // equals the trimmed, upper-cased ReasonText supplies the code. If nothing
                    // matches, FirstOrDefault yields a pair with a null Key, hence the ??
                    // fallback. A null ReasonText throws here.
                    lookupTable = lookupDataManager.GetLookupTable(LookupTableType.MPSCodes, "DS", _quasaLin.GetDepartmentAgency());

                    if (lookupTable != null && lookupTable.Count > 0)
                    {
                        reasonCode = lookupTable.FirstOrDefault(kvp => kvp.Value == tmpRecord.ReasonText.Trim().ToUpper()).Key ?? string.Empty;
                    }

                    // When the table is empty, missing or has no matching description, the reason
                    // code falls back to "ISU".
                    if (string.IsNullOrEmpty(reasonCode))
                    {
                        reasonCode = "ISU";
                    }

                    // If no record exists for the code, ReasonCode, Priority, RollYN, the three
                    // service flags and Zone all keep their cleared values.
                    Mpscodes mpsCodes = (Mpscodes)lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "DS", reasonCode, _quasaLin.GetDepartmentAgency());
                    if (mpsCodes != null)
                    {
                        objDispatch.ReasonCode = mpsCodes.KeyCode;
                        objDispatch.Priority = mpsCodes.B1;
                        objDispatch.RollYN = mpsCodes.C1;

                        objDispatch.PoliceYN = mpsCodes.D;
                        objOpenCall.PoliceCallYN = mpsCodes.D;

                        objDispatch.FireYN = mpsCodes.F;
                        objOpenCall.FireCallYN = mpsCodes.F;

                        objDispatch.EMSYN = mpsCodes.E1;
                        objOpenCall.EmsCallYN = mpsCodes.E1;

                        // Only one branch runs, and police takes precedence over fire, then EMS.
                        // All three branches look up Zone by the dispatch jurisdiction in the "JR"
                        // table. Only the police branch also looks up SRA in "SA", keyed by the
                        // SRA value the record holds after tClearRec.
                        if (objDispatch.PoliceYN == "Y")
                        {
                            objDispatch.Zone = lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JR", objDispatch.Jurisdiction, "ZoneorDistrict", _quasaLin.GetDepartmentAgency());

                            objDispatch.SRA = lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "SA", objDispatch.SRA, "SRA", _quasaLin.GetDepartmentAgency());
                        }
                        else if (objDispatch.FireYN == "Y")
                        {
                            objDispatch.Zone = lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JR", objDispatch.Jurisdiction, "ZoneorDistrict", _quasaLin.GetDepartmentAgency());
                        }
                        else if (objDispatch.EMSYN == "Y")
                        {
                            objDispatch.Zone = lookupDataManager.GetLookupData(LookupTableType.MPSCodes, "JR", objDispatch.Jurisdiction, "ZoneorDistrict", _quasaLin.GetDepartmentAgency());
                        }
                    }

                    // A new call is stored as not complete, with Source "H". Dates are written as
                    // yyyyMMdd and times as 24-hour HHmm, with seconds in a separate field.
                    objDispatch.CompleteYN = "N";

                    objDispatch.Source = "H";

                    objDispatch.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                    objDispatch.ModifiedTime = DateTime.Now.ToString("HHmm");
                    objDispatch.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                    objDispatch.CreatedTime = DateTime.Now.ToString("HHmm");
                    objDispatch.CreatedSec = DateTime.Now.ToString("ss");

                    // The DALC is opened inside a using block, so the file is closed after this
                    // single write. A false return throws, which stops before OpenCall and all
                    // later records are written.
                    using (DispatchDALC dispatchDalc = new DispatchDALC(this._dbHelper.QuasaLin.DataFilePath("DISPATCH"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {
                        if (!dispatchDalc.InsertOrUpdate(objDispatch, 0))
                        {
                            throw new Exception("Failed to save the Dispatch record for '" + objDispatch.CallNum + "'");
                        }
                    }

                    // OpenCall shares the call number. Its police, fire and EMS flags were already
                    // copied from the same MPSCodes record as the Dispatch flags.
                    objOpenCall.CallNum = callNumber;
                    
                    objOpenCall.Troop = _quasaLin.Depart.Troop;
                    objOpenCall.Barracks = _quasaLin.Depart.Barracks;

                    objOpenCall.CallModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                    objOpenCall.CallModifiedTime = DateTime.Now.ToString("HHmm");
                    objOpenCall.CallModifiedSec = DateTime.Now.ToString("ss");

                    objOpenCall.PoliceStatusChangedDate = DateTime.Now.ToString("yyyyMMdd");
                    objOpenCall.PoliceStatusChangedTime = DateTime.Now.ToString("HHmm");
                    objOpenCall.PoliceMinToWarn = "0";
                    // The police, fire, EMS and tow groups all start with status "P", zero warning
                    // minutes and the current date and time, whichever service flags are set.
                    objOpenCall.PoliceStatus = "P";

                    objOpenCall.FireStatusChangedDate = DateTime.Now.ToString("yyyyMMdd");
                    objOpenCall.FireStatusChangedTime = DateTime.Now.ToString("HHmm");
                    objOpenCall.FireMinToWarn = "0";
                    objOpenCall.FireStatus = "P";

                    objOpenCall.EmsStatusChangedDate = DateTime.Now.ToString("yyyyMMdd");
                    objOpenCall.EmsStatusChangedTime = DateTime.Now.ToString("HHmm");
                    objOpenCall.EmsMinToWarn = "0";
                    objOpenCall.EmsStatus = "P";

                    objOpenCall.TowStatusChangedDate = DateTime.Now.ToString("yyyyMMdd");
                    objOpenCall.TowStatusChangedTime = DateTime.Now.ToString("HHmm");
                    objOpenCall.TowMinToWarn = "0";
                    objOpenCall.TowStatus = "P";

                    // If this write fails, the Dispatch record saved above stays in place. The
                    // exception propagates after the finally block runs.
                    using (OpenCallDALC openCallDalc = new OpenCallDALC(this._dbHelper.QuasaLin.DataFilePath("OPENCALL"), " ", true, BtrFileMode.AccessNormal, -1, " "))
                    {

                        if (!openCallDalc.InsertOrUpdate(objOpenCall, 0))
                        {
                            throw new Exception("Failed to save the OpenCall record for '" + objOpenCall.CallNum + "'");
                        }
                    }

                    objCallprty.tClearRec();

                    objCallprty.CallNum = callNumber;

                    // getParsedName returns false only when it catches an exception, and the raw
                    // name then becomes the last name. A name of six or more words returns true
                    // with every part empty, so all three name fields stay empty.
                    if (!string.IsNullOrEmpty(tmpRecord.CustomerName))
                    {
                        string firstName = string.Empty;
                        string middleName = string.Empty;
                        string lastName = string.Empty;

                        if (this.getParsedName(tmpRecord.CustomerName, out firstName, out middleName, out lastName))
                        {
                            objCallprty.FirstName = firstName;
                            objCallprty.MiddleName = middleName;
                            objCallprty.LastName = lastName;
                        }
                        else
                        {
                            objCallprty.LastName = tmpRecord.CustomerName;
                        }
                    }
                    else
                    {
                        // A null or empty customer name is stored as this placeholder last name.
                        objCallprty.LastName = "***UNKNOWN***";
                    }

                    // A null City or State throws at Trim. Jur is set only when both are
                    // non-blank, while Zip may be blank. Otherwise Jur keeps its cleared value.
                    if (!string.IsNullOrEmpty(tmpRecord.City.Trim()) && !string.IsNullOrEmpty(tmpRecord.State.Trim()))
                    {
                        objCallprty.Jur = lookupDataManager.GetJurisdictionFromCityStateZip(tmpRecord.City.Trim(), tmpRecord.State.Trim(), tmpRecord.Zip.Trim(), _quasaLin.GetDepartmentAgency());
                    }

                    objCallprty.StreetNum = tmpRecord.StreetNum;
                    objCallprty.StreetPreDir = tmpRecord.StreetPreDir;
                    objCallprty.StreetName = tmpRecord.StreetName;
                    objCallprty.StreetSuf = tmpRecord.StreetSuf;
                    objCallprty.StreetPostDir = tmpRecord.StreetPostDir;
                    objCallprty.StreetApt = tmpRecord.StreetApt;

                    objCallprty.CITY = tmpRecord.City;
                    objCallprty.State = tmpRecord.State;
                    objCallprty.ZIP = tmpRecord.Zip;
                    // The trimmed number is stored with its parentheses, spaces and dashes removed
                    // by FormatPhoneNumber.
                    objCallprty.HomePhone = this.FormatPhoneNumber(tmpRecord.PhoneNumber.Trim());

                    objCallprty.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                    objCallprty.CreatedTime = DateTime.Now.ToString("HHmm");
                    objCallprty.CreatedSec = DateTime.Now.ToString("ss");
                    objCallprty.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                    objCallprty.ModifiedTime = DateTime.Now.ToString("HHmm");

                    // The Callprty and Callnarr DALCs receive the QuasaLin LoggedInID and false,
                    // where the Dispatch and OpenCall DALCs were given " " and true.
                    using (CallprtyDALC callpartyDalc = new CallprtyDALC(this._dbHelper.QuasaLin.DataFilePath("CALLPRTY"), _quasaLin.LoggedInID, false, BtrFileMode.AccessNormal, -1, " "))
                    {
                        if (!callpartyDalc.InsertOrUpdate(objCallprty, 0))
                        {
                            throw new Exception("Failed to save the Callprty record for '" + objCallprty.CallNum + "'");
                        }
                    }

                    // The narrative record is written only when Narrative is non-empty. Its
                    // CreatedSec of "00" differs from the "01" on the summary record, so the two
                    // Callnarr rows for one call carry distinct created stamps within the same
                    // minute.
                    if (!string.IsNullOrEmpty(tmpRecord.Narrative))
                    {
                        objCallnarr.tClearRec();

                        objCallnarr.CallNum = callNumber;
                        objCallnarr.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                        objCallnarr.CreatedTime = DateTime.Now.ToString("HHmm");
                        objCallnarr.CreatedSec = "00";
                        objCallnarr.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                        objCallnarr.ModifiedTime = DateTime.Now.ToString("HHmm");
                        objCallnarr.VarPortion = tmpRecord.Narrative;

                        using (CallnarrDALC callnarrDalc = new CallnarrDALC(this._dbHelper.QuasaLin.DataFilePath("CALLNARR"), _quasaLin.LoggedInID, false, BtrFileMode.AccessNormal, -1, " "))
                        {
                            if (!callnarrDalc.InsertOrUpdate(objCallnarr, 0))
                            {
                                throw new Exception("Failed to save the Callnarr record (Comments) for '" + objCallnarr.CallNum + "'");
                            }
                        }
                    }

                    // The summary has one "Label: value\r\n" line per non-blank trimmed field, and
                    // blank fields are omitted. Every field is trimmed, so any null field throws
                    // here.
                    StringBuilder sbBuilder = new StringBuilder();

                    if (!string.IsNullOrEmpty(tmpRecord.CustomerName.Trim()))
                    {
                        sbBuilder.AppendFormat("Caller Name: {0}\r\n", tmpRecord.CustomerName.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.PhoneNumber.Trim()))
                    {
                        sbBuilder.AppendFormat("Phone Number: {0}\r\n", tmpRecord.PhoneNumber.Trim());
                    }

                    // The address line appears only when StreetName is non-blank. The parts are
                    // joined in the order number, pre-direction, name, post-direction, suffix, so
                    // "123", "N", "MAIN", "", "ST" gives "Address: 123 N MAIN ST".
                    if (!string.IsNullOrEmpty(tmpRecord.StreetName.Trim()))
                    {
                        string address = string.Empty;

                        if (!string.IsNullOrEmpty(tmpRecord.StreetNum.Trim()))
                        {
                            address = address + tmpRecord.StreetNum.Trim() + " ";
                        }

                        if (!string.IsNullOrEmpty(tmpRecord.StreetPreDir.Trim()))
                        {
                            address = address + tmpRecord.StreetPreDir.Trim() + " ";
                        }

                        if (!string.IsNullOrEmpty(tmpRecord.StreetName.Trim()))
                        {
                            address = address + tmpRecord.StreetName.Trim() + " ";
                        }

                        if (!string.IsNullOrEmpty(tmpRecord.StreetPostDir.Trim()))
                        {
                            address = address + tmpRecord.StreetPostDir.Trim() + " ";
                        }

                        if (!string.IsNullOrEmpty(tmpRecord.StreetSuf.Trim()))
                        {
                            address = address + tmpRecord.StreetSuf.Trim() + " ";
                        }

                        sbBuilder.AppendFormat("Address: {0}\r\n", address.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.StreetApt.Trim()))
                    {
                        sbBuilder.AppendFormat("Apartment: {0}\r\n", tmpRecord.StreetApt.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.City.Trim()))
                    {
                        sbBuilder.AppendFormat("City: {0}\r\n", tmpRecord.City.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.State.Trim()))
                    {
                        sbBuilder.AppendFormat("State: {0}\r\n", tmpRecord.State.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.Zip.Trim()))
                    {
                        sbBuilder.AppendFormat("Zip Code: {0}\r\n", tmpRecord.Zip.Trim());
                    }

                    //Building
                    if (!string.IsNullOrEmpty(tmpRecord.Building.Trim()))
                    {
                        sbBuilder.AppendFormat("Building: {0}\r\n", tmpRecord.Building.Trim());
                    }

                    //Location
                    if (!string.IsNullOrEmpty(tmpRecord.Location.Trim()))
                    {
                        sbBuilder.AppendFormat("Location: {0}\r\n", tmpRecord.Location.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.ReasonText.Trim()))
                    {
                        sbBuilder.AppendFormat("Reason: {0}\r\n", tmpRecord.ReasonText.Trim());
                    }

                    // The raw E911Date and E911Time are echoed here, not the reformatted values
                    // stored on the Dispatch record.
                    if (!string.IsNullOrEmpty(tmpRecord.E911Date.Trim()))
                    {
                        sbBuilder.AppendFormat("Call Date: {0}\r\n", tmpRecord.E911Date.Trim());
                    }

                    if (!string.IsNullOrEmpty(tmpRecord.E911Time.Trim()))
                    {
                        sbBuilder.AppendFormat("Call Time: {0}\r\n", tmpRecord.E911Time.Trim());
                    }

                    // The same Callnarr object is reused. tClearRec drops the narrative text set
                    // above before the summary is stored.
                    objCallnarr.tClearRec();

                    objCallnarr.CallNum = callNumber;
                    objCallnarr.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                    objCallnarr.CreatedTime = DateTime.Now.ToString("HHmm");
                    objCallnarr.CreatedSec = "01";
                    objCallnarr.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                    objCallnarr.ModifiedTime = DateTime.Now.ToString("HHmm");
                    objCallnarr.VarPortion = sbBuilder.ToString();

                    // The summary record is always written, even if every field was blank and the
                    // text is empty.
                    using (CallnarrDALC callnarrDalc = new CallnarrDALC(this._dbHelper.QuasaLin.DataFilePath("CALLNARR"), _quasaLin.LoggedInID, false, BtrFileMode.AccessNormal, -1, " "))
                    {
                        if (!callnarrDalc.InsertOrUpdate(objCallnarr, 0))
                        {
                            throw new Exception("Failed to save the Callnarr record (extra fields) for '" + objCallnarr.CallNum + "'");
                        }
                    }
                }
            }
            finally
            {

                // These objects were assigned before the try block, so each null check passes and
                // every object is disposed. Setting lookupTable to null only clears the local
                // reference.
                if (objDispatch != null) objDispatch.Dispose();
                if (objOpenCall != null) objOpenCall.Dispose();
                if (objCallprty != null) objCallprty.Dispose();
                if (objCallnarr != null) objCallnarr.Dispose();
                if (lookupDataManager != null) lookupDataManager.Dispose();
                if (lookupTable != null) lookupTable = null;
            }
        }

        /// <summary>
        /// Gets a new Guid
        /// </summary>
        private void GetGuid()
        {
            // NewGuid().ToString() uses the dashed 36-character form. Removing the four dashes
            // leaves 32 hexadecimal characters.
            this.guid = System.Guid.NewGuid().ToString();
            this.guid = this.guid.Replace("-", "");
        }

        /// <summary>
        /// Gets the parsed Name
        /// </summary>
        /// <param name="fullName">The String containing the Full Name</param>
        /// <param name="firstName">The String containing the First Name</param>
        /// <param name="middleName">The String containing the Middle Name</param>
        /// <param name="lastName">The String containing the Last Name</param>
        /// <returns></returns>
        private bool getParsedName(string fullName, out string firstName, out string middleName, out string lastName)
        {
            // The result stays true unless an exception is caught. The outputs are cleared first,
            // so every path returns defined strings.
            bool result = true;
            string[] tmpRecords = null;

            firstName = string.Empty;
            middleName = string.Empty;
            lastName = string.Empty;

            try
            {
                // Trim the Spaces from the fullName string
                fullName = fullName.Trim();

                // A null fullName throws at Trim and is caught, which gives false with all parts
                // empty. A name that is blank after trimming returns true with all parts empty.
                if (!string.IsNullOrEmpty(fullName))
                {
                    // Remove any double spaces
                    while (fullName.Contains("  "))
                    {
                        // One Replace pass turns three spaces into two, so the loop repeats until
                        // no double space remains. After that, Split yields no empty entries and
                        // at least one word. Tabs are not collapsed and stay inside a word.
                        fullName = fullName.Replace("  ", " ");
                    }

                    char[] seperators = { ' ' };

                    tmpRecords = fullName.Split(seperators);

                    switch (tmpRecords.Length)
                    {
                        case 0:  // This represents no records found
                            break;
                        case 1:  // This represents a LastName only field
                            lastName = tmpRecords[0];
                            break;
                        case 2:  // This represents a FirstName LastName format
                            firstName = tmpRecords[0];
                            lastName = tmpRecords[1];
                            break;
                        case 3:  // This represents a FirstName, MI, LastName format
                            firstName = tmpRecords[0];
                            middleName = tmpRecords[1];
                            lastName = tmpRecords[2];
                            break;
                        case 4:  // This represents a FirstName, MI, LastName and Suffix format
                            firstName = tmpRecords[0];
                            middleName = tmpRecords[1];
                            // With four or five words, every word after the middle one is joined
                            // into the last name. For example, "A B C D" gives first "A", middle
                            // "B" and last "C D".
                            lastName = tmpRecords[2] + " " + tmpRecords[3];
                            break;
                        case 5:  // This represents a FirstName, MI, LastName and Suffix format
                            firstName = tmpRecords[0];
                            middleName = tmpRecords[1];
                            lastName = tmpRecords[2] + " " + tmpRecords[3] + " " + tmpRecords[4];
                            break;
                        // Six or more words leave all three parts empty while the method still
                        // returns true.
                        default:  // This represents more that 5 words in the name. Therefore return nothing
                            break;
                    }
                }
            }
            catch
            {
                result = false;
                firstName = string.Empty;
                middleName = string.Empty;
                lastName = string.Empty;
            }

            // Return the Result
            return result;
        }
    }
}
