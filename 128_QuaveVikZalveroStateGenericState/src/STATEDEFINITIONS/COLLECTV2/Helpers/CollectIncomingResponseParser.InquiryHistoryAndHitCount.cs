/*
 * Renders two kinds of recent-inquiry history from a query response as fixed-column text, and
 * collects total hit counts by category into a dictionary. The two history methods follow the same
 * path: a bracketed title line, a header line, then one item line per entry followed by a blank
 * line, with each column built from a space-filled char array filled through
 * CollectFixedPositionFormatHelper. A finished block is posted to the shared _eventBoard as an
 * Info trace. All three methods catch any exception, post it as an Error trace and return what
 * they had built up to that point, so callers get partial text or a partial dictionary instead of
 * an exception.
 */
#region Library
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QueryHitListType = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums.QueryHitListType;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;
#endregion
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        #region Person Name Inquiry History
        /// <summary>
        /// Returns an empty string when the array is null, and then posts no trace at all; an empty
        /// array still yields the title, the header line and a closing blank line.
        /// </summary>
        private string GetRecentPersonNameInquiry(RecentPersonNameInquiry[] recentPersonNameInquiry)
        {
            // These locals are declared once but reset at the top of every loop pass, so a field
            // missing on one entry prints as blank instead of repeating the value from the entry
            // before it.
            string inquiryDate = string.Empty;
            string inquiryTime = string.Empty;
            string inquiryOperator = string.Empty;
            string inquiryOrganization = string.Empty;
            string personBirthDate = string.Empty;
            string personGivenName = string.Empty;
            string personLastName = string.Empty;
            string personMiddleName = string.Empty;
            string personGender = string.Empty;
            string formattedString = string.Empty;
            try
            {
                if(recentPersonNameInquiry != null)
                {
                    // The title line is appended before any array work, so it survives in the
                    // returned text even if the header or an entry fails later.
                    formattedString += "[Recent Name Inquiries]" + "\n";
                    string recentNameLine1 = string.Empty;
                    // Header column widths are 22, 17, 13 and 10; each array is space-filled
                    // before anything is written to it.
                    char[] recentNameSub0 = new char[22];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub0);
                    char[] recentNameSub1 = new char[17];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub1);
                    char[] recentNameSub2 = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub2);
                    char[] recentNameSub3 = new char[10];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub3);
                    // The empty strings written here carry no text, so the header arrays stay all
                    // spaces and the header's content comes from GetRecentNameHeader and these
                    // array sizes.
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub0, "");
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub1, "");
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub2, "");
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub3, "");
                    recentNameLine1 = CollectFixedPositionFormatHelper.GetRecentNameHeader(recentNameSub0, recentNameSub1, recentNameSub2, recentNameSub3);
                    formattedString += String.Format("{0}", recentNameLine1) + "\n";
                    foreach(RecentPersonNameInquiry personNameInquiry in recentPersonNameInquiry)
                    {
                        inquiryDate = string.Empty;
                        inquiryTime = string.Empty;
                        inquiryOperator = string.Empty;
                        inquiryOrganization = string.Empty;
                        personBirthDate = string.Empty;
                        personGivenName = string.Empty;
                        personLastName = string.Empty;
                        personMiddleName = string.Empty;
                        personGender = string.Empty;
                        DateTime date = personNameInquiry.InquiryDate;
                        // ToShortDateString formats with the current thread culture, so the date
                        // column's layout depends on the machine running this.
                        inquiryDate = personNameInquiry.InquiryDate.ToShortDateString();
                        // Each optional string is copied only when it is neither null nor empty;
                        // otherwise the reset empty value stands.
                        if(!string.IsNullOrEmpty(personNameInquiry.InquiryTime))
                        {
                            inquiryTime = personNameInquiry.InquiryTime;
                        }
                        if(!string.IsNullOrEmpty(personNameInquiry.Operator))
                        {
                            inquiryOperator = personNameInquiry.Operator;
                        }
                        if(!string.IsNullOrEmpty(personNameInquiry.OrganizationORIID))
                        {
                            inquiryOrganization = personNameInquiry.OrganizationORIID;
                        }
                        if(!string.IsNullOrEmpty(personNameInquiry.PersonBirthDate))
                        {
                            personBirthDate = personNameInquiry.PersonBirthDate;
                        }
                        if(!string.IsNullOrEmpty(personNameInquiry.PersonSexCode))
                        {
                            personGender = personNameInquiry.PersonSexCode;
                        }
                        // When PersonName is null, all three name columns stay blank while the
                        // inquiry columns still print.
                        if(personNameInquiry.PersonName != null)
                        {
                            if(!string.IsNullOrEmpty(personNameInquiry.PersonName.PersonGivenName))
                            {
                                personGivenName = personNameInquiry.PersonName.PersonGivenName;
                            }
                            if(!string.IsNullOrEmpty(personNameInquiry.PersonName.PersonLastName))
                            {
                                personLastName = personNameInquiry.PersonName.PersonLastName;
                            }
                            if(!string.IsNullOrEmpty(personNameInquiry.PersonName.PersonMiddleName))
                            {
                                personMiddleName = personNameInquiry.PersonName.PersonMiddleName;
                            }
                        }
                        string recentNameLine2 = string.Empty;
                        // Item columns in output order are last name 26, given name 22, middle
                        // name 19, birth date 13, inquiry date and time 26, organization 18 and
                        // operator 27, for 151 characters of field width per line.
                        char[] recentNameSub0a = new char[26];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub0a);
                        char[] recentNameSub1a = new char[22];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub1a);
                        char[] recentNameSub2a = new char[19];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub2a);
                        char[] recentNameSub3a = new char[13];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub3a);
                        char[] recentNameSub4 = new char[26];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub4);
                        char[] recentNameSub5 = new char[18];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub5);
                        char[] recentNameSub6 = new char[27];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub6);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub0a, personLastName);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub1a, personGivenName);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub2a, personMiddleName);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub3a, personBirthDate);
                        // Date and time are joined with one space, so a missing time still leaves
                        // the date followed by a trailing space in the 26-wide column.
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub4, inquiryDate + " " + inquiryTime);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub5, inquiryOrganization);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub6, inquiryOperator);
                        recentNameLine2 = CollectFixedPositionFormatHelper.GetRecentNameItem(recentNameSub0a, recentNameSub1a, recentNameSub2a, recentNameSub3a, recentNameSub4, recentNameSub5, recentNameSub6);
                        // Each item line is followed by an empty line, so entries are separated by
                        // a blank row.
                        formattedString += String.Format("{0}", recentNameLine2) + "\n\n";
                    }
                    // Closes the block with one more newline after the last item's blank line.
                    formattedString += "\n";
                    // The Info trace carries the whole block and is posted only after the loop
                    // finishes; if an entry throws, this trace is skipped and only the Error trace
                    // is posted.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentNameInquiry - FormattedString", formattedString, System.Diagnostics.TraceLevel.Info));
                }
            }
            catch(Exception ex)
            {
                // The exception text goes to the event board at Error level and the method falls
                // through to return whatever formattedString held when the exception occurred.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetRecentPersonNameInquiry - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return formattedString;
        }
        #endregion
        #region Vehicle Registration Inquiry History
        /// <summary>
        /// Same shape as the person name history: null input returns an empty string with no trace,
        /// and any exception is logged and the partial text returned.
        /// </summary>
        private string GetRecentRegInquiry(RecentRegInquiry[] recentRegInquiry)
        {
            // Reset at the start of each entry, like the name history locals, so values never leak
            // from one registration entry into the next.
            string inquiryDate = string.Empty;
            string inquiryTime = string.Empty;
            string inquiryOperator = string.Empty;
            string inquiryOrganization = string.Empty;
            string vehicleClass = string.Empty;
            string vehicleExpDate = string.Empty;
            string plateId = string.Empty;
            string plateState = string.Empty;
            string plateType = string.Empty;
            string formattedString = string.Empty;
            try
            {
                if(recentRegInquiry != null)
                {
                    // The title is appended first, so it survives in the returned text even if a
                    // later step fails.
                    formattedString += "[Recent Registration Inquiries]" + "\n";
                    string recentNameLine1 = string.Empty;
                    // Registration header column widths are 16, 5, 5 and 20.
                    char[] recentNameSub0 = new char[16];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub0);
                    char[] recentNameSub1 = new char[5];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub1);
                    char[] recentNameSub2 = new char[5];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub2);
                    char[] recentNameSub3 = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub3);
                    // The empty strings leave the space-filled header arrays blank, so the
                    // header's content comes from GetRecentRegHeader and these array sizes.
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub0, "");
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub1, "");
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub2, "");
                    CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub3, "");
                    recentNameLine1 = CollectFixedPositionFormatHelper.GetRecentRegHeader(recentNameSub0, recentNameSub1, recentNameSub2, recentNameSub3);
                    formattedString += String.Format("{0}", recentNameLine1) + "\n";
                    foreach(RecentRegInquiry vehInquiry in recentRegInquiry)
                    {
                        inquiryDate = string.Empty;
                        inquiryTime = string.Empty;
                        inquiryOperator = string.Empty;
                        inquiryOrganization = string.Empty;
                        vehicleClass = string.Empty;
                        vehicleExpDate = string.Empty;
                        plateId = string.Empty;
                        plateState = string.Empty;
                        plateType = string.Empty;
                        DateTime date = vehInquiry.InquiryDate;
                        // The inquiry date is formatted with the current thread culture's short
                        // date pattern.
                        inquiryDate = vehInquiry.InquiryDate.ToShortDateString();
                        if(!string.IsNullOrEmpty(vehInquiry.InquiryTime))
                        {
                            inquiryTime = vehInquiry.InquiryTime;
                        }
                        if(!string.IsNullOrEmpty(vehInquiry.Operator))
                        {
                            inquiryOperator = vehInquiry.Operator;
                        }
                        if(!string.IsNullOrEmpty(vehInquiry.OrganizationORIID))
                        {
                            inquiryOrganization = vehInquiry.OrganizationORIID;
                        }
                        // When RegistrationRecord is null, all the plate fields stay empty, and
                        // the item line still shows the inquiry date, time, organization and
                        // operator.
                        if(vehInquiry.RegistrationRecord != null)
                        {
                            if(!string.IsNullOrEmpty(vehInquiry.RegistrationRecord.RegistrationClass))
                            {
                                vehicleClass = vehInquiry.RegistrationRecord.RegistrationClass;
                            }
                            if(!string.IsNullOrEmpty(vehInquiry.RegistrationRecord.RegistrationExpirationDate))
                            {
                                vehicleExpDate = vehInquiry.RegistrationRecord.RegistrationExpirationDate;
                            }
                            if(!string.IsNullOrEmpty(vehInquiry.RegistrationRecord.RegistrationPlateID))
                            {
                                plateId = vehInquiry.RegistrationRecord.RegistrationPlateID;
                            }
                            if(!string.IsNullOrEmpty(vehInquiry.RegistrationRecord.RegistrationPlateStateCode))
                            {
                                plateState = vehInquiry.RegistrationRecord.RegistrationPlateStateCode;
                            }
                            if(!string.IsNullOrEmpty(vehInquiry.RegistrationRecord.RegistrationPlateTypeCode))
                            {
                                plateType = vehInquiry.RegistrationRecord.RegistrationPlateTypeCode;
                            }
                        }
                        string recentNameLine2 = string.Empty;
                        // Item columns in output order are inquiry date and time 24, plate 22,
                        // organization 10 and operator 24.
                        char[] recentNameSub0a = new char[24];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub0a);
                        char[] recentNameSub1a = new char[22];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub1a);
                        char[] recentNameSub2a = new char[10];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub2a);
                        char[] recentNameSub3a = new char[24];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref recentNameSub3a);
                        // Joined with one space, so an entry without a time still writes the date
                        // plus a trailing space.
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub0a, inquiryDate + " " + inquiryTime);
                        // Plate type, state and ID share one column separated by single spaces;
                        // empty parts leave their spaces in place, so type "PC", no state and ID
                        // "ABC123" give "PC  ABC123".
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub1a, plateType + " " + plateState + " " + plateId);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub2a, inquiryOrganization);
                        CollectFixedPositionFormatHelper.StringToArray(ref recentNameSub3a, inquiryOperator);
                        recentNameLine2 = CollectFixedPositionFormatHelper.GetRecentRegItem(recentNameSub0a, recentNameSub1a, recentNameSub2a, recentNameSub3a);
                        // A blank row follows each registration item, as in the name history.
                        formattedString += String.Format("{0}", recentNameLine2) + "\n\n";
                    }
                    formattedString += "\n";
                    // Posted only after every entry has been formatted; an exception inside the
                    // loop skips this Info trace.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentRegInquiry - FormattedString", formattedString, System.Diagnostics.TraceLevel.Info));
                }
            }
            catch(Exception ex)
            {
                // Logs the exception at Error level; the partial formattedString is then returned
                // instead of the exception being thrown.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetRecentRegInquiry - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return formattedString;
        }
        #endregion
        #region Total Hit Count
        /// <summary>
        /// Maps each hit list category to its count as a string. The dictionary comes back empty
        /// when QueryHitList or TotalHitCount is null, or when queryHitListType is anything other
        /// than TotalHitCount. A null queryResponseType throws on the first property access; that
        /// exception is caught and logged, and the empty dictionary is returned.
        /// </summary>
        public Dictionary<TotalHitCountTypeHitListCategory, string> GetTotalHitCountCategory(
            PersonVehicleBoatQueryResponseType queryResponseType,
            QueryHitListType queryHitListType
        )
        {
            // Created before the try block so the method always returns a dictionary, never null,
            // even when parsing fails.
            Dictionary<TotalHitCountTypeHitListCategory, string> returnValue = new Dictionary<TotalHitCountTypeHitListCategory, string>();
            
            try
            {
                if(queryResponseType.QueryHitList != null)
                {
                    // This trace is posted whenever QueryHitList is present, including calls where
                    // queryHitListType then causes nothing to be added.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "QueryHitList", "Not null", System.Diagnostics.TraceLevel.Info));
                    if(queryHitListType == QueryHitListType.TotalHitCount)
                    {
                        if(queryResponseType.QueryHitList.TotalHitCount != null)
                        {
                            // Dictionary.Add throws on a repeated key, so a second entry with the
                            // same category ends the loop through the catch block, and only the
                            // categories added before it are returned.
                            foreach(TotalHitCountType totalHitCount in queryResponseType.QueryHitList.TotalHitCount)
                            {
                                // Six categories are handled, and each is stored under its own
                                // key; any other category value falls through the switch and is
                                // left out of the result.
                                switch(totalHitCount.HitListCategory)
                                {
                                    case TotalHitCountTypeHitListCategory.ADDRESS:
                                        // The count is stored as text through ToString, so callers
                                        // must parse it back if they need a number.
                                        returnValue.Add(TotalHitCountTypeHitListCategory.ADDRESS, totalHitCount.Value.ToString());
                                        break;
                                    case TotalHitCountTypeHitListCategory.DMVDRIVER:
                                        returnValue.Add(TotalHitCountTypeHitListCategory.DMVDRIVER, totalHitCount.Value.ToString());
                                        break;
                                    case TotalHitCountTypeHitListCategory.DMVREG:
                                        returnValue.Add(TotalHitCountTypeHitListCategory.DMVREG, totalHitCount.Value.ToString());
                                        break;
                                    case TotalHitCountTypeHitListCategory.PERSONNAME:
                                        returnValue.Add(TotalHitCountTypeHitListCategory.PERSONNAME, totalHitCount.Value.ToString());
                                        break;
                                    case TotalHitCountTypeHitListCategory.VEHICLEMAKE:
                                        returnValue.Add(TotalHitCountTypeHitListCategory.VEHICLEMAKE, totalHitCount.Value.ToString());
                                        break;
                                    case TotalHitCountTypeHitListCategory.VEHICLEVIN:
                                        returnValue.Add(TotalHitCountTypeHitListCategory.VEHICLEVIN, totalHitCount.Value.ToString());
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Logged at Error level; the caller still receives the dictionary with whatever
                // entries were added before the failure.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetTotalHitCountCategory - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            // The result may be empty, partial or complete; callers cannot tell a failure apart
            // from a response that simply had no counts.
            return returnValue;
        }
        #endregion
    }
}
