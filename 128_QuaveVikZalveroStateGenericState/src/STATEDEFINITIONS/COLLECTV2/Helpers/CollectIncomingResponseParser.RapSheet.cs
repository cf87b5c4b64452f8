/*
 * Turns a rap sheet lookup response into a block of labelled plain text, with one section for each
 * level of the response: the subject person, the rap sheet identifiers, each criminal record, and
 * within each record its charges with their dispositions, conviction and offense.
 * ParseRapSheetResponseType is the only public entry point. It walks the object graph and hands
 * each charge to BuildRapSheetResponseCharge, which calls the disposition, conviction and offense
 * builders and returns their combined text for appending. Nesting is shown by indenting 3, 6, 9 or
 * 12 spaces. Most optional string fields are written only when they are neither null nor empty,
 * and a failure anywhere in the walk is reported through the event board rather than thrown.
 */
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;
using System;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using System.Diagnostics;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Builds the whole text by appending to one string in a fixed order, and returns whatever
        /// was built even when an exception stops the walk part-way. Fields are laid out in small
        /// groups that share one line, and only the last field of a group carries "\r\n". A line
        /// therefore ends only when that closing field is present. For example, with DOB set and
        /// PLACE OF BIRTH empty, the SEX text follows the DOB text on the same line.
        /// </summary>
        public string ParseRapSheetResponseType(RapSheetResponseType rapSheetResponseType)
        {
            // The method never returns null, because result starts empty and is only ever appended
            // to.
            string result = string.Empty;

            // The whole walk runs inside this try, including the helper builders, which have no
            // handler of their own. A null rapSheetResponseType or RapSheet throws on the first
            // member access after the header and is caught below, so the result holds just the
            // header.
            try
            {
                // The header is written unconditionally, so even an empty rap sheet produces this
                // line followed by a blank line.
                result += string.Format(" {0}\r\n\r\n", "[RAP SHEET]");

                // When there is no Person, the whole person block is skipped, including the line
                // break that closes it.
                if (rapSheetResponseType.RapSheet.Person != null)
                {
                    // Each name part is trimmed. It falls back to an empty string when either
                    // PersonName or the part itself is null, so the formatting below never
                    // receives null.
                    string lastName = rapSheetResponseType.RapSheet.Person.PersonName != null && rapSheetResponseType.RapSheet.Person.PersonName.PersonLastName != null ? rapSheetResponseType.RapSheet.Person.PersonName.PersonLastName.Trim() : string.Empty;
                    string middleName = rapSheetResponseType.RapSheet.Person.PersonName != null && rapSheetResponseType.RapSheet.Person.PersonName.PersonMiddleName != null ? rapSheetResponseType.RapSheet.Person.PersonName.PersonMiddleName.Trim() : string.Empty;
                    string firstName = rapSheetResponseType.RapSheet.Person.PersonName != null && rapSheetResponseType.RapSheet.Person.PersonName.PersonGivenName != null ? rapSheetResponseType.RapSheet.Person.PersonName.PersonGivenName.Trim() : string.Empty;

                    // With a last name, the name is shown as "Last, First Middle". For example,
                    // last "DOE", first "JANE" and middle null give "   NAME: DOE, JANE", with a
                    // trailing space left by the empty middle name.
                    if (!string.IsNullOrEmpty(lastName))
                    {
                        string concatName = string.Format("{0}, {1} {2}", lastName, firstName, middleName);
                        // The name entry has no line break, so the DOB text follows it on the same
                        // line.
                        result += !string.IsNullOrEmpty(concatName.Trim()) ? string.Format("   {0}: {1}, {2} {3}", "NAME", lastName, firstName, middleName) : string.Empty;
                    }
                    else
                    {
                        // In this branch lastName is empty, so the format string leaves a leading
                        // space: first "JANE" and middle "A" give "   NAME:  JANE A". The trimmed
                        // check suppresses the entry only when all three parts are empty.
                        string concatName = string.Format("{0} {1} {2}", lastName, firstName, middleName);
                        result += !string.IsNullOrEmpty(concatName.Trim()) ? string.Format("   {0}: {1} {2} {3}", "NAME", lastName, firstName, middleName) : string.Empty;
                    }

                    // Person fields form three groups, closed by PLACE OF BIRTH, HAIR COLOR and
                    // FINGERPRINT CLASSIFICATION. Values are printed as received, without trimming
                    // or reformatting.
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonBirthDate) ? string.Format("   {0}: {1}", "DOB", rapSheetResponseType.RapSheet.Person.PersonBirthDate) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonPlaceOfBirth) ? string.Format("   {0}: {1}\r\n", "PLACE OF BIRTH", rapSheetResponseType.RapSheet.Person.PersonPlaceOfBirth) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonSexCode) ? string.Format("   {0}: {1}", "SEX", rapSheetResponseType.RapSheet.Person.PersonSexCode) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonRaceCode) ? string.Format("   {0}: {1}", "RACE", rapSheetResponseType.RapSheet.Person.PersonRaceCode) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonEyeColorCode) ? string.Format("   {0}: {1}", "EYE COLOR", rapSheetResponseType.RapSheet.Person.PersonEyeColorCode) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonHairColorCode) ? string.Format("   {0}: {1}\r\n", "HAIR COLOR", rapSheetResponseType.RapSheet.Person.PersonHairColorCode) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonHeightMeasure) ? string.Format("   {0}: {1}", "HEIGHT", rapSheetResponseType.RapSheet.Person.PersonHeightMeasure) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.PersonWeightMeasure) ? string.Format("   {0}: {1}", "WEIGHT", rapSheetResponseType.RapSheet.Person.PersonWeightMeasure) : string.Empty;
                    result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.Person.FingerprintClassificationCode) ? string.Format("   {0}: {1}\r\n", "FINGERPRINT CLASSIFICATION", rapSheetResponseType.RapSheet.Person.FingerprintClassificationCode) : string.Empty;
                    // Appends a bare "\r\n". This ends any line left open by an absent
                    // group-closing field; when no line is open, it leaves a blank line after the
                    // person block.
                    result += string.Format("{0}\r\n", "");
                }

                // These identifiers belong to the rap sheet itself rather than to Person, so they
                // are written whether or not a Person was present. They form two groups, closed by
                // III STATUS and ALIEN REGISTRATION NUMBER.
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.PersonFBIID) ? string.Format("   {0}: {1}", "FBI ID", rapSheetResponseType.RapSheet.PersonFBIID) : string.Empty;
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.SubjectSPBINumber) ? string.Format("   {0}: {1}", "SPBI NUMBER", rapSheetResponseType.RapSheet.SubjectSPBINumber) : string.Empty;
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.IIIDate) ? string.Format("   {0}: {1}", "III DATE", rapSheetResponseType.RapSheet.IIIDate) : string.Empty;
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.IIIStatus) ? string.Format("   {0}: {1}\r\n", "III STATUS", rapSheetResponseType.RapSheet.IIIStatus) : string.Empty;
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.FelonyIndicator) ? string.Format("   {0}: {1}", "FELONY INDICATOR", rapSheetResponseType.RapSheet.FelonyIndicator) : string.Empty;
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.InmateNumber) ? string.Format("   {0}: {1}", "INMATE NUMBER", rapSheetResponseType.RapSheet.InmateNumber) : string.Empty;
                result += !string.IsNullOrEmpty(rapSheetResponseType.RapSheet.AlienRegistrationNumber) ? string.Format("   {0}: {1}\r\n", "ALIEN REGISTRATION NUMBER", rapSheetResponseType.RapSheet.AlienRegistrationNumber) : string.Empty;
                // The same line-closing break as after the person block, but here it is written
                // unconditionally.
                result += string.Format("{0}\r\n", "");

                // Count() is the LINQ extension. A null or empty collection omits the whole
                // criminal record section, header included.
                if (rapSheetResponseType.RapSheet.CriminalRecords != null && rapSheetResponseType.RapSheet.CriminalRecords.Count() > 0)
                {
                    result += string.Format("   {0}\r\n\r\n", "[CRIMINAL RECORD]");

                    // Records are written in collection order, each with its fields indented six
                    // spaces.
                    foreach (CriminalRecordType criminalRecordType in rapSheetResponseType.RapSheet.CriminalRecords)
                    {
                        // Unlike the person block, a null PersonName here skips only the name; the
                        // record's other fields are still written.
                        if (criminalRecordType.PersonName != null)
                        {
                            string lastName = criminalRecordType.PersonName.PersonLastName != null ? criminalRecordType.PersonName.PersonLastName.Trim() : string.Empty;
                            string middleName = criminalRecordType.PersonName.PersonMiddleName != null ? criminalRecordType.PersonName.PersonMiddleName.Trim() : string.Empty;
                            string firstName = criminalRecordType.PersonName.PersonGivenName != null ? criminalRecordType.PersonName.PersonGivenName.Trim() : string.Empty;

                            // The same name rules apply as for the person. Nothing is written when
                            // all three parts are empty.
                            if (!string.IsNullOrEmpty(lastName))
                            {
                                string concatName = string.Format("{0}, {1} {2}", lastName, firstName, middleName);
                                result += !string.IsNullOrEmpty(concatName.Trim()) ? string.Format("      {0}: {1}, {2} {3}", "NAME", lastName, firstName, middleName) : string.Empty;
                            }
                            else
                            {
                                string concatName = string.Format("{0} {1} {2}", lastName, firstName, middleName);
                                result += !string.IsNullOrEmpty(concatName.Trim()) ? string.Format("      {0}: {1} {2} {3}", ".NAME", lastName, firstName, middleName) : string.Empty;
                            }
                        }

                        // DOB and SSN form one group closed by SSN. As with the person, the name
                        // line stays open, so DOB follows it.
                        result += !string.IsNullOrEmpty(criminalRecordType.PersonBirthDate) ? string.Format("      {0}: {1}", "DOB", criminalRecordType.PersonBirthDate) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.PersonSSNID) ? string.Format("      {0}: {1}\r\n", "SSN", criminalRecordType.PersonSSNID) : string.Empty;

                        // Address fields are written only when an Address object exists. The block
                        // ends with its own line break, so the docket fields start on a fresh line
                        // even when the last address group was incomplete.
                        if (criminalRecordType.Address != null)
                        {
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.StreetNumber) ? string.Format("      {0}: {1}", "STREET NUMBER", criminalRecordType.Address.StreetNumber) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.StreetName) ? string.Format("      {0}: {1}\r\n", "STREET NAME", criminalRecordType.Address.StreetName) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.City) ? string.Format("      {0}: {1}", "CITY", criminalRecordType.Address.City) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.StateCode) ? string.Format("      {0}: {1}", "STATE", criminalRecordType.Address.StateCode) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.ZipCode) ? string.Format("      {0}: {1}", "ZIP CODE", criminalRecordType.Address.ZipCode) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.ZipCodeExtension) ? string.Format("      {0}: {1}\r\n", "ZIP CODE EXT.", criminalRecordType.Address.ZipCodeExtension) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.County) ? string.Format("      {0}: {1}", "COUNTY", criminalRecordType.Address.County) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.Country) ? string.Format("      {0}: {1}\r\n", "COUNTRY", criminalRecordType.Address.Country) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.AddressStartDate) ? string.Format("      {0}: {1}", "ADDRESS START DATE", criminalRecordType.Address.AddressStartDate) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.AddressEndDate) ? string.Format("     {0}: {1}", "ADDRESS END DATE", criminalRecordType.Address.AddressEndDate) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.DocumentedAddressDate) ? string.Format("      {0}: {1}\r\n", "DOCUMENTED ADDRESS DATE", criminalRecordType.Address.DocumentedAddressDate) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.AddressCategoryCode) ? string.Format("      {0}: {1}", "ADDRESS CATEGORY CODE", criminalRecordType.Address.AddressCategoryCode) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.AddressCategoryText) ? string.Format("      {0}: {1}\r\n", "ADDRESS CATEGORY TEXT", criminalRecordType.Address.AddressCategoryText) : string.Empty;
                            // SECONDARY STREET ADDRESS and ADDRESS SUPPRESS TEXT each end their
                            // own line instead of joining a group.
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.SecondaryStreetAddress) ? string.Format("      {0}: {1}\r\n", "SECONDARY STREET ADDRESS", criminalRecordType.Address.SecondaryStreetAddress) : string.Empty;
                            result += !string.IsNullOrEmpty(criminalRecordType.Address.AddressSuppressText) ? string.Format("      {0}: {1}\r\n", "ADDRESS SUPPRESS TEXT", criminalRecordType.Address.AddressSuppressText) : string.Empty;
                            result += string.Format("{0}\r\n", "");
                        }

                        result += !string.IsNullOrEmpty(criminalRecordType.DocketID) ? string.Format("      {0}: {1}", "DOCKET ID", criminalRecordType.DocketID) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.DateOfArrest) ? string.Format("      {0}: {1}", "DATE OF ARREST", criminalRecordType.DateOfArrest) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.DateofConviction) ? string.Format("      {0}: {1}\r\n", "DATE OF CONVICTION", criminalRecordType.DateofConviction) : string.Empty;
                        // FINGERPRINT SUPPORTED has no empty check and is always written, using
                        // string.Format's default conversion of FingerprintSupported. It also ends
                        // the current line, which closes the docket and arrest group even when
                        // DATE OF CONVICTION is absent.
                        result += string.Format("      {0}: {1}\r\n", "FINGERPRINT SUPPORTED", criminalRecordType.FingerprintSupported);
                        result += !string.IsNullOrEmpty(criminalRecordType.LocationHeld) ? string.Format("      {0}: {1}", "LOCATION HELD", criminalRecordType.LocationHeld) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.RearrestDate) ? string.Format("      {0}: {1}\r\n", "REARREST DATE", criminalRecordType.RearrestDate) : string.Empty;

                        // The indicator flags form two groups. CDL INDICATOR closes its group with
                        // an extra blank line, but only when CDL INDICATOR itself is present.
                        result += !string.IsNullOrEmpty(criminalRecordType.AlcoholIndicator) ? string.Format("      {0}: {1}", "ALCHOHOL INDICATOR", criminalRecordType.AlcoholIndicator) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.NarcoticsIndicator) ? string.Format("      {0}: {1}", "NARCOTICS INDICATOR", criminalRecordType.NarcoticsIndicator) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.FamilyViolenceIndicator) ? string.Format("      {0}: {1}\r\n", "FAMILY VIOLENCE INDICATOR", criminalRecordType.FamilyViolenceIndicator) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.HazardousMaterialsIndicator) ? string.Format("      {0}: {1}", "HAZARDOUS MATERIAL INDICATOR", criminalRecordType.HazardousMaterialsIndicator) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.CommercialVehicleIndicator) ? string.Format("      {0}: {1}", "COMMERCIAL VEHICLE INDICATOR", criminalRecordType.CommercialVehicleIndicator) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.CDLIndicator) ? string.Format("      {0}: {1}\r\n\r\n", "CDL INDICATOR", criminalRecordType.CDLIndicator) : string.Empty;

                        // Case ID and agency name form one two-field group, and bond amount and
                        // type form another. The bare "\r\n" after them ends the line when BOND
                        // TYPE was absent; otherwise it leaves a blank line.
                        result += !string.IsNullOrEmpty(criminalRecordType.ArrestingAgencyCaseID) ? string.Format("      {0}: {1}", "ARRESTIMNG AGENCY CASE ID", criminalRecordType.ArrestingAgencyCaseID) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.ArrestingAgencyName) ? string.Format("      {0}: {1}\r\n", "ARRESTING AGENCY NAME", criminalRecordType.ArrestingAgencyName) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.BondAmount) ? string.Format("      {0}: {1}", "BOND AMOUNT", criminalRecordType.BondAmount) : string.Empty;
                        result += !string.IsNullOrEmpty(criminalRecordType.BondType) ? string.Format("       {0}: {1}\r\n", "BOND TYPE", criminalRecordType.BondType) : string.Empty;
                        result += string.Format("{0}\r\n", "");

                        // Each non-empty UAR number gets its own line, indented nine spaces. Null
                        // or empty entries in the array are skipped without any output.
                        if (criminalRecordType.UARNumber != null && criminalRecordType.UARNumber.Count() > 0)
                        {
                            foreach (string strUarNumber in criminalRecordType.UARNumber)
                            {
                                result += !string.IsNullOrEmpty(strUarNumber) ? string.Format("         {0}: {1}\r\n", "UAR NUMBER", strUarNumber) : string.Empty;
                            }

                        }
                        // VOP Date ends its own line and starts after the UAR lines, which are
                        // already closed.
                        result += !string.IsNullOrEmpty(criminalRecordType.VOPDate) ? string.Format("      {0}: {1}\r\n", "VOP Date", criminalRecordType.VOPDate) : string.Empty;

                        // The [CHARGE] header is written once per record, and each charge's text
                        // comes entirely from BuildRapSheetResponseCharge. An exception inside
                        // that helper propagates to the catch in this method and ends the walk
                        // there.
                        if (criminalRecordType.Charge != null && criminalRecordType.Charge.Count() > 0)
                        {
                            result += string.Format("      {0}\r\n", "[CHARGE]");

                            foreach (ChargeType chargeType in criminalRecordType.Charge)
                            {
                                result += BuildRapSheetResponseCharge(chargeType);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is posted to _eventBoard as an error-level trace event carrying the
                // full exception text. The exception is not rethrown, and the text built up to the
                // failing step is still returned.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "CollectIncomingResponseParser",
                        "ParseRapSheetResponseType - Error",
                        ex.ToString(),
                        TraceLevel.Error));
            }

            return result;
        }

        /// <summary>
        /// Builds one charge in a fixed order: its disposition list, then the statute, warrant,
        /// registry and sequence fields indented nine spaces, then a closing line, then the
        /// conviction and offense sub-sections. It has no exception handler of its own, so any
        /// exception reaches the caller's catch.
        /// </summary>
        private string BuildRapSheetResponseCharge(ChargeType chargeType)
        {
            string result = string.Empty;

            // The check here matches the one inside BuildRapSheetResponseChargeDisposition. Either
            // way, a null or empty array adds nothing.
            if (chargeType.ChargeDisposition != null && chargeType.ChargeDisposition.Count() > 0)
            {
                result += BuildRapSheetResponseChargeDisposition(chargeType.ChargeDisposition);
            }

            // Statute number and text form a group closed by the text. CTS LIT, CTS LIT2 and
            // DOMESTIC VIOL. TEXT each end their own line.
            result += !string.IsNullOrEmpty(chargeType.ConnecticutStatuteNumber) ? string.Format("         {0}: {1}", "CONNECTICUT STATUTE NUMBER", chargeType.ConnecticutStatuteNumber) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.ConnecticutStatuteText) ? string.Format("         {0}: {1}\r\n", "CONNECTICUT STATUTE TEXT", chargeType.ConnecticutStatuteText) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.CtsLit) ? string.Format("         {0}: {1}\r\n", "CTS LIT", chargeType.CtsLit) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.CtsLit2) ? string.Format("         {0}: {1}\r\n", "CTS LIT2", chargeType.CtsLit2) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.DomesticViolText) ? string.Format("         {0}: {1}\r\n", "DOMESTIC VIOL. TEXT", chargeType.DomesticViolText) : string.Empty;
            // When FELONY INDICATOR is present, it closes its line and adds an extra blank line.
            result += !string.IsNullOrEmpty(chargeType.FelonyIndicator) ? string.Format("         {0}: {1}\r\n\r\n", "FELONY INDICATOR", chargeType.FelonyIndicator) : string.Empty;
            // Warrant number, type code and description share one line closed by the description.
            // The extradition code and text pair closes on the text.
            result += !string.IsNullOrEmpty(chargeType.WarrantNumber) ? string.Format("         {0}: {1}", "WARRANT NUMBER", chargeType.WarrantNumber) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.WarrantTypeCode) ? string.Format("         {0}: {1}", "WARRANT TYPE", chargeType.WarrantTypeCode) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.WarrantTypeDescription) ? string.Format("         {0}: {1}\r\n", "WARRANT TYPE DESC", chargeType.WarrantTypeDescription) : string.Empty;

            result += !string.IsNullOrEmpty(chargeType.WarrantExtraditionLimitationCode) ? string.Format("         {0}: {1}", "WARRANT EXTRADITION LIMITATION CODE", chargeType.WarrantExtraditionLimitationCode) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.WarrantExtraditionLimitationText) ? string.Format("         {0}: {1}\r\n", "WARRANT EXTRADITION LIMITATION TEXT", chargeType.WarrantExtraditionLimitationText) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.OrigSubWord) ? string.Format("         {0}: {1}", "ORIG SUB WORD", chargeType.OrigSubWord) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.OrigSubWord2) ? string.Format("         {0}: {1}\r\n", "ORIG SUB WORD2", chargeType.OrigSubWord2) : string.Empty;
            // Registry date, term and restricted share one line, and REGISTRY TEXT takes its own
            // line.
            result += !string.IsNullOrEmpty(chargeType.RegistryDate) ? string.Format("         {0}: {1}", "REGISTRY DATE", chargeType.RegistryDate) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.RegistryTerm) ? string.Format("         {0}: {1}", "REGISTRY TERM", chargeType.RegistryTerm) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.RegistryRestricted) ? string.Format("         {0}: {1}\r\n", "REGISTRY RESTRICTED", chargeType.RegistryRestricted) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.RegistryText) ? string.Format("         {0}: {1}\r\n", "REGISTRY TEXT", chargeType.RegistryText) : string.Empty;

            // The four sequence fields pair up: the left-paren pair closes on SEQ L PAREN2, and
            // the right-paren pair on SEQ R PAREN2.
            result += !string.IsNullOrEmpty(chargeType.SeqLparen) ? string.Format("         {0}: {1}", "SEQ L PAREN", chargeType.SeqLparen) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.SeqLparen2) ? string.Format("         {0}: {1}\r\n", "SEQ L PAREN2", chargeType.SeqLparen2) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.SeqRparen) ? string.Format("         {0}: {1}", "SEQ R PAREN", chargeType.SeqRparen) : string.Empty;
            result += !string.IsNullOrEmpty(chargeType.SeqRparen2) ? string.Format("         {0}: {1}\r\n", "SEQ R PAREN2", chargeType.SeqRparen2) : string.Empty;

            // Writes six spaces and a line break, which ends any sequence line left open when SEQ
            // R PAREN2 was absent.
            result += string.Format("      {0}\r\n", "");

            // Conviction comes before offense in the output. Each is a single object rather than a
            // collection, and each is skipped when null.
            if (chargeType.Conviction != null)
            {
                result += BuildRapSheetResponseChargeConviction(chargeType.Conviction);
            }

            if (chargeType.Offense != null)
            {
                result += BuildRapSheetResponseChargeOffense(chargeType.Offense);
            }

            return result;
        }

        /// <summary>
        /// Writes a [CHARGE DISPOSITIONS] header, then one line per non-empty disposition, indented
        /// twelve spaces. The header appears whenever the array has at least one element, even if
        /// no DISPOSITION line follows; for example, {"", null} yields only the header line.
        /// </summary>
        private string BuildRapSheetResponseChargeDisposition(string[] dispositions)
        {
            string result = string.Empty;

            // Checks for null and empty itself, so it returns an empty string for such input even
            // when called without the caller's check.
            if (dispositions != null && dispositions.Count() > 0)
            {
                result += string.Format("         {0}\r\n", "[CHARGE DISPOSITIONS]");
                foreach (string disposition in dispositions)
                {
                    result += !string.IsNullOrEmpty(disposition) ? string.Format("            {0}: {1}\r\n", "DISPOSITION", disposition) : string.Empty;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes a [CONVICTION] header indented nine spaces and the conviction fields indented
        /// twelve, grouped like the rest of the output, then a closing line of nine spaces. Returns
        /// an empty string for null.
        /// </summary>
        private string BuildRapSheetResponseChargeConviction(ConvictionType convictionType)
        {
            string result = string.Empty;

            if (convictionType != null)
            {
                result += string.Format("         {0}\r\n", "[CONVICTION]");
                // Agency case ID and name share a line, the resulting-in code and its description
                // share the next, and custody release date stands alone.
                result += !string.IsNullOrEmpty(convictionType.ArrestingAgencyCaseID) ? string.Format("            {0}: {1}", "ARRESTING AGENCY CASE ID", convictionType.ArrestingAgencyCaseID) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.ArrestingAgencyName) ? string.Format("            {0}: {1}\r\n", "ARRESTING AGENCY NAME", convictionType.ArrestingAgencyName) : string.Empty;

                result += !string.IsNullOrEmpty(convictionType.ConvictionResultingInCode) ? string.Format("            {0}: {1}", "CONVICTION RESULTING IN CODE", convictionType.ConvictionResultingInCode) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.ConvictionResultingInCodeDesc) ? string.Format("            {0}: {1}\r\n", "CONVICTION RESULTING IN CODE DESC", convictionType.ConvictionResultingInCodeDesc) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.CustodyReleaseDate) ? string.Format("            {0}: {1}\r\n", "CUSTODY REALEASE DATE", convictionType.CustodyReleaseDate) : string.Empty;
                // Conviction date and incarceration start share a line, and verdict and weapon
                // usage share the next. Place of crime and probation revocation date each end
                // their own line.
                result += !string.IsNullOrEmpty(convictionType.DateofConviction) ? string.Format("            {0}: {1}", "DATE OF CONVICTION", convictionType.DateofConviction) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.DateofIncarcerationStart) ? string.Format("            {0}: {1}\r\n", "DATE OF INCARCERATION START", convictionType.DateofIncarcerationStart) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.Verdict) ? string.Format("            {0}: {1}", "VERDICT", convictionType.Verdict) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.WeaponUsage) ? string.Format("            {0}: {1}\r\n", "WEAPON USAGE", convictionType.WeaponUsage) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.PlaceOfCrime) ? string.Format("            {0}: {1}\r\n", "PLACE OF CRIME", convictionType.PlaceOfCrime) : string.Empty;
                result += !string.IsNullOrEmpty(convictionType.ProbationRevocationDate) ? string.Format("            {0}: {1}\r\n", "PROBATION REVOCATION DATE", convictionType.ProbationRevocationDate) : string.Empty;

                // The trailing line of nine spaces ends any line left open. For example, it closes
                // the line when VERDICT is set and WEAPON USAGE, PLACE OF CRIME and PROBATION
                // REVOCATION DATE are all absent.
                result += string.Format("         {0}\r\n", "");
            }

            return result;
        }

        /// <summary>
        /// Writes an [OFFENSE] header indented six spaces, the same level as [CHARGE], with its
        /// fields indented nine. Returns an empty string for null.
        /// </summary>
        private string BuildRapSheetResponseChargeOffense(OffenseType offenseType)
        {
            string result = string.Empty;

            if (offenseType != null)
            {
                result += string.Format("      {0}\r\n", "[OFFENSE]");

                // Occurrence date, bond amount and current offender status each end their own
                // line.
                result += !string.IsNullOrEmpty(offenseType.OffenseOccurrenceDate) ? string.Format("         {0}: {1}\r\n", "OFFENSE OCCURENCE DATE", offenseType.OffenseOccurrenceDate) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.BondAmount) ? string.Format("         {0}: {1}\r\n", "BOND AMOUNT", offenseType.BondAmount) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.CurrentOffenderStatus) ? string.Format("         {0}: {1}\r\n", "CURRENT OFFENDER STATUS", offenseType.CurrentOffenderStatus) : string.Empty;

                // The NCIC code, description and text share one line closed by the text, which
                // also adds a blank line.
                result += !string.IsNullOrEmpty(offenseType.NCICOffenseCode) ? string.Format("         {0}: {1}", "NCIC OFFENSE CODE", offenseType.NCICOffenseCode) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.NCICOffenseCodeDesc) ? string.Format("         {0}: {1}", "NCIC OFFENCS CODE DESC", offenseType.NCICOffenseCodeDesc) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.NCICOffenseText) ? string.Format("         {0}: {1}\r\n\r\n", "NCIC OFFENSE TEXT", offenseType.NCICOffenseText) : string.Empty;

                // Original statute number, counts and offense type share a line. ORIGINAL OFFENSE
                // TEXT has no line break of its own, so it runs into the line holding the original
                // offense code and description.
                result += !string.IsNullOrEmpty(offenseType.OriginalStatuteNumber) ? string.Format("         {0}: {1}", "ORIGINAL STATUTE NUMBER", offenseType.OriginalStatuteNumber) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.OrigionalCounts) ? string.Format("         {0}: {1}", "ORIGINAL COUNTS", offenseType.OrigionalCounts) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.OrigionalOffenseType) ? string.Format("         {0}: {1}\r\n", "ORIGINAL OFFENSE TYPE", offenseType.OrigionalOffenseType) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.OriginalOffenseText) ? string.Format("         {0}: {1}", "ORIGINAL OFFENSE TEXT", offenseType.OriginalOffenseText) : string.Empty;

                // That line closes on the code description. ORIGINAL REMARKS then ends its own
                // line and adds a blank line.
                result += !string.IsNullOrEmpty(offenseType.OriginalOffenseCode) ? string.Format("         {0}: {1}", "ORIGINAL OFFENSE CODE", offenseType.OriginalOffenseCode) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.OriginalOffenseCodeDesc) ? string.Format("         {0}: {1}\r\n", "ORIGINAL OFFENSE CODE DESC", offenseType.OriginalOffenseCodeDesc) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.OrigionalRemarks) ? string.Format("         {0}: {1}\r\n\r\n", "ORIGINAL REMARKS", offenseType.OrigionalRemarks) : string.Empty;

                // Substituted statute number, counts and offense type share a line, and the
                // substituted text and remarks each take their own line.
                result += !string.IsNullOrEmpty(offenseType.SubstitutedStatuteNumber) ? string.Format("         {0}: {1}", "SUBSTITUTED STATUTE NUMBER", offenseType.SubstitutedStatuteNumber) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.SubstitutedCounts) ? string.Format("         {0}: {1}", "SUBSTITUTED COUNTS", offenseType.SubstitutedCounts) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.SubstitutedOffenseType) ? string.Format("         {0}: {1}\r\n", "SUBSTITUTED OFFENSE TYPE", offenseType.SubstitutedOffenseType) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.SubstitutedOffenseText) ? string.Format("         {0}: {1}\r\n", "SUBSTITUTED OFFENSE TEXT", offenseType.SubstitutedOffenseText) : string.Empty;
                result += !string.IsNullOrEmpty(offenseType.SubstitutedRemarks) ? string.Format("         {0}: {1}\r\n", "SUBSTITUTED REMARKS", offenseType.SubstitutedRemarks) : string.Empty;
                // The closing line of six spaces ends the offense block; when SUBSTITUTED REMARKS
                // was present, it shows as a blank line.
                result += string.Format("      {0}\r\n", "");
            }

            return result;
        }
    }
}
