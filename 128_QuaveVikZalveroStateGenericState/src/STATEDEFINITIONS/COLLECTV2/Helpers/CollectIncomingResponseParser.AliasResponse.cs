/*
 * Turns an alias lookup response into plain text for display. ParseAliasResponseType builds an
 * indented, labeled report from the caveats, the alias record's person, dockets, alternate names,
 * birth dates and identifier fields. GetAliasResponseTypeErrorInfoSection formats the response's
 * error list into a separate block. Both methods grow one string by concatenation and skip fields
 * that are null or empty. Both catch every exception, post it to the shared _eventBoard as an
 * Error trace, and return whatever text they had built so far. Indent supplies the space prefixes
 * that give the report its three levels: 1, 3 and 6 spaces.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        /// <summary>
        /// Returns null, not an empty string, unless the response has an error section with at
        /// least one entry, so callers must handle null. If aliasResponseType itself is null, the
        /// resulting exception is caught and logged, and null is returned.
        /// </summary>
        public string GetAliasResponseTypeErrorInfoSection(AliasResponseType aliasResponseType)
        {
            // Stays null through every early exit, so null is what signals that there are no
            // errors to show.
            string formattedString = null;
            try
            {
                // Each check that passes posts an Info trace, so the trace log shows how far into
                // the nesting the method got before it stopped.
                if (aliasResponseType.ErrorInfoSection != null)
                {
                    _eventBoard.PostEvent(this,
                                          new TraceWriteEventArgs("IncomingResponseParser.GetAliasResponseTypeErrorInfoSection",
                                                                  "ErrorInfoSection", "Not null", System.Diagnostics.TraceLevel.Info));

                    if (aliasResponseType.ErrorInfoSection.Errors != null)
                    {
                        _eventBoard.PostEvent(this,
                                              new TraceWriteEventArgs("IncomingResponseParser.GetAliasResponseTypeErrorInfoSection",
                                                                      "ErrorInfoSection.Errors", "Not null", System.Diagnostics.TraceLevel.Info));


                        if (aliasResponseType.ErrorInfoSection.Errors.Length > 0)
                        {
                            _eventBoard.PostEvent(this,
                                                  new TraceWriteEventArgs("IncomingResponseParser.GetAliasResponseTypeErrorInfoSection",
                                                                          "ErrorInfoSection.Errors.Length", "> 0", System.Diagnostics.TraceLevel.Info));

                            // This block ends lines with "\n", while ParseAliasResponseType uses
                            // "\r\n".
                            formattedString = "[ERROR INFORMATION]\n";

                            string errors = string.Empty;
                            // Example: one error with ErrorOnField "X", ErrorMessage "M" and no
                            // tip yields "[ERROR INFORMATION]\nError on field:X\nError
                            // message:M\n\n\n".
                            foreach (var error in aliasResponseType.ErrorInfoSection.Errors)
                            {
                                if (!string.IsNullOrEmpty(error.ErrorOnField))
                                {
                                    errors += "Error on field:" + error.ErrorOnField + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorMessage))
                                {
                                    errors += "Error message:" + error.ErrorMessage + "\n";
                                }

                                if (!string.IsNullOrEmpty(error.ErrorFixTip))
                                {
                                    errors += "Error fix tip:" + error.ErrorFixTip + "\n";
                                }

                                // Added for every error, even one whose three fields are all
                                // empty, so that entries are separated by a blank line.
                                errors += "\n";
                            }

                            formattedString += errors;

                            // Closes the block with one more break, which gives the three trailing
                            // breaks in the example above.
                            formattedString += "\n";

                            _eventBoard.PostEvent(this,
                                                  new TraceWriteEventArgs("IncomingResponseParser.GetAliasResponseTypeErrorInfoSection",
                                                                          "ErrorInfoSection - FormattedString", formattedString, System.Diagnostics.TraceLevel.Info));
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown inside the loop ends the method here. Because errors is
                // appended only after the loop finishes, the value returned is then just the
                // header line.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetAliasResponseTypeErrorInfoSection - Exception",
                                                                    e.ToString(), System.Diagnostics.TraceLevel.Error));
            }


            return formattedString;
        }

        /// <summary>
        /// Builds the report in a fixed order: heading, caveats, person, dockets, alternate names,
        /// dates of birth, then the record's single-value fields. Caveats are read from the
        /// response before AliasRecord is touched. If AliasRecord is null, the exception is caught
        /// and the heading plus any caveats are still returned.
        /// </summary>
        public string ParseAliasResponseType(AliasResponseType aliasResponseType)
        {
            var parsedResponseDetails = string.Empty;

            // The double break leaves a blank line after the heading, after each caveat value and
            // at the end of the report.
            string newLinetSingle = "\r\n";
            string newLinetDouble = "\r\n\r\n";

            try
            {
                // heading
                parsedResponseDetails += Indent(1) + $"{"[ALIAS RECORD]"}{newLinetDouble}";

                // caveats
                if (aliasResponseType.Caveats != null && aliasResponseType.Caveats.Count() > 0)
                {
                    // Count() is the LINQ extension, so Caveats only has to be enumerable. It is
                    // walked once for this check and again by the loop below.
                    parsedResponseDetails += Indent(3) + $"{"[CAVEATS]"}{newLinetSingle}";

                    // The ALERT and VALUE lines are written independently, so a caveat can show
                    // either one alone. The VALUE line's double break is what separates one caveat
                    // from the next.
                    foreach (var caveat in aliasResponseType.Caveats)
                    {
                        parsedResponseDetails += !string.IsNullOrEmpty(caveat.AlertStyleCode.ToString()) ?
                                                 Indent(6) + $"{"ALERT"}: {caveat.AlertStyleCode.ToString()}{newLinetSingle}" :
                                                 string.Empty;
                        parsedResponseDetails += !string.IsNullOrEmpty(caveat.Value) ?
                                                 Indent(6) + $"{"VALUE"}: {caveat.Value}{newLinetDouble}" :
                                                 string.Empty;
                    }
                }

                // person
                if (aliasResponseType.AliasRecord.Person != null)
                {
                    // The section heading is written whenever Person exists, even if none of its
                    // fields produce a line.
                    parsedResponseDetails += Indent(3) + $"{"[PERSON]"}{newLinetSingle}";


                    if (aliasResponseType.AliasRecord.Person.PersonName != null)
                    {
                        // firstName is filled from PersonLastName and lastName from
                        // PersonGivenName, so the output reads surname, then given name, then
                        // middle name. Each part is trimmed, and a null part becomes empty.
                        var firstName = aliasResponseType.AliasRecord.Person.PersonName.PersonLastName != null ?
                                        aliasResponseType.AliasRecord.Person.PersonName.PersonLastName.Trim() :
                                        string.Empty;

                        var middleName = aliasResponseType.AliasRecord.Person.PersonName.PersonMiddleName != null ?
                                         aliasResponseType.AliasRecord.Person.PersonName.PersonMiddleName.Trim() :
                                         string.Empty;

                        var lastName = aliasResponseType.AliasRecord.Person.PersonName.PersonGivenName != null ?
                                       aliasResponseType.AliasRecord.Person.PersonName.PersonGivenName.Trim() :
                                       string.Empty;

                        // Example: PersonLastName " Doe ", PersonGivenName "John" and
                        // PersonMiddleName null give "NAME: Doe, John " with a trailing space left
                        // by the empty middle name.
                        if (!string.IsNullOrEmpty(firstName))
                        {
                            // name format lastName, firstName MiddleName
                            var personNameWithMulitpleSpaces = string.Format("{0}, {1} {2}", firstName, lastName, middleName);

                            parsedResponseDetails += !string.IsNullOrEmpty(personNameWithMulitpleSpaces.Trim()) ?
                                                     Indent(6) + $"{"NAME"}: {firstName}, {lastName} {middleName}{newLinetSingle}" :
                                                     string.Empty;
                        }
                        else
                        {
                            // name format firstName MiddleName
                            var personNameWithMulitpleSpaces = string.Format("{0} {1} {2}", firstName, lastName, middleName);

                            // Reached only when the surname part is empty. The format still puts a
                            // space before the given name, so "John" and "Q" print as "NAME:  John
                            // Q" with two spaces. When all three parts are empty, the trimmed
                            // check fails and no NAME line is written.
                            parsedResponseDetails += !string.IsNullOrEmpty(personNameWithMulitpleSpaces.Trim()) ?
                                                     Indent(6) + $"{"NAME"}: {firstName} {lastName} {middleName}{newLinetSingle}" :
                                                     string.Empty;
                        }
                    }

                    // DOB, SEX, EYE COLOR and HEIGHT end without a line break, so each runs into
                    // the next field written, for example "DOB: x      PLACE OF BIRTH: y" with
                    // only the 6-space indent between them. If that next field is empty, whichever
                    // later field is present joins the line instead.
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonBirthDate) ?
                                                 Indent(6) + $"{"DOB"}: {aliasResponseType.AliasRecord.Person.PersonBirthDate}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonPlaceOfBirth) ?
                                                 Indent(6) + $"{"PLACE OF BIRTH"}: {aliasResponseType.AliasRecord.Person.PersonPlaceOfBirth}{newLinetSingle}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonSexCode) ?
                                                 Indent(6) + $"{"SEX"}: {aliasResponseType.AliasRecord.Person.PersonSexCode}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonRaceCode) ?
                                                 Indent(6) + $"{"RACE"}: {aliasResponseType.AliasRecord.Person.PersonRaceCode}{newLinetSingle}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonEyeColorCode) ?
                                                 Indent(6) + $"{"EYE COLOR"}: {aliasResponseType.AliasRecord.Person.PersonEyeColorCode}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonHairColorCode) ?
                                                 Indent(6) + $"{"HAIR COLOR"}: {aliasResponseType.AliasRecord.Person.PersonHairColorCode}{newLinetSingle}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonHeightMeasure) ?
                                                 Indent(6) + $"{"HEIGHT"}: {aliasResponseType.AliasRecord.Person.PersonHeightMeasure}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.PersonWeightMeasure) ?
                                                 Indent(6) + $"{"WEIGHT"}: {aliasResponseType.AliasRecord.Person.PersonWeightMeasure}{newLinetSingle}" :
                                                 string.Empty;
                    parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.Person.FingerprintClassificationCode) ?
                                                 Indent(6) + $"{"FINGERPRINT CLASSIFICATION"}: {aliasResponseType.AliasRecord.Person.FingerprintClassificationCode}{newLinetSingle}" :
                                                 string.Empty;
                    // Blank line that closes the person section.
                    parsedResponseDetails += newLinetSingle;
                }

                // docket
                if (aliasResponseType.AliasRecord.Docket != null && aliasResponseType.AliasRecord.Docket.Count() > 0)
                {
                    // Each docket gets its own [DOCKET] heading, but the blank separator line is
                    // added only once, after the last docket.
                    foreach (var docket in aliasResponseType.AliasRecord.Docket)
                    {
                        parsedResponseDetails += Indent(3) + $"{"[DOCKET]"}{newLinetSingle}";

                        if (docket.PersonName != null)
                        {
                            // Uses the same name mapping and the same two formats as the person
                            // name above, applied to the docket's PersonName.
                            var firstName = docket.PersonName.PersonLastName != null ?
                                            docket.PersonName.PersonLastName.Trim() :
                                            string.Empty;

                            var middleName = docket.PersonName.PersonMiddleName != null ?
                                             docket.PersonName.PersonMiddleName.Trim() :
                                             string.Empty;

                            var lastName = docket.PersonName.PersonGivenName != null ?
                                           docket.PersonName.PersonGivenName.Trim() :
                                           string.Empty;

                            if (!string.IsNullOrEmpty(firstName))
                            {
                                // name format lastName, firstName MiddleName
                                var personNameWithMulitpleSpaces = string.Format("{0}, {1} {2}", firstName, lastName, middleName);

                                parsedResponseDetails += !string.IsNullOrEmpty(personNameWithMulitpleSpaces.Trim()) ?
                                                         Indent(6) + $"{"NAME"}: {firstName}, {lastName} {middleName}{newLinetSingle}" :
                                                         string.Empty;
                            }
                            else
                            {
                                // name format firstName MiddleName
                                var personNameWithMulitpleSpaces = string.Format("{0} {1} {2}", firstName, lastName, middleName);

                                parsedResponseDetails += !string.IsNullOrEmpty(personNameWithMulitpleSpaces.Trim()) ?
                                                         Indent(6) + $"{"NAME"}: {firstName} {lastName} {middleName}{newLinetSingle}" :
                                                         string.Empty;
                            }
                        }

                        // Unlike the person fields, every docket field ends with its own line
                        // break.
                        parsedResponseDetails += !string.IsNullOrEmpty(docket.PersonBirthDate) ?
                                                     Indent(6) + $"{"DOB"}: {docket.PersonBirthDate}{newLinetSingle}" :
                                                     string.Empty;
                        parsedResponseDetails += !string.IsNullOrEmpty(docket.DateOfArrest) ?
                                                     Indent(6) + $"{"DATE OF ARREST"}: {docket.DateOfArrest}{newLinetSingle}" :
                                                     string.Empty;
                        parsedResponseDetails += !string.IsNullOrEmpty(docket.DocketID) ?
                                                     Indent(6) + $"{"DOCKET ID"}: {docket.DocketID}{newLinetSingle}" :
                                                     string.Empty;
                    }

                    parsedResponseDetails += newLinetSingle;
                }

                // person alternate names
                if (aliasResponseType.AliasRecord.PersonAlternateName != null && aliasResponseType.AliasRecord.PersonAlternateName.Count() > 0)
                {
                    parsedResponseDetails += Indent(3) + $"{"[PERSON ALTERNATE NAMES]"}{newLinetSingle}";

                    foreach (var personAlternateName in aliasResponseType.AliasRecord.PersonAlternateName)
                    {
                        // Each alternate name is formatted with the same surname-first rule. An
                        // entry whose parts are all empty prints nothing, but the section heading
                        // still appears.
                        var firstName = personAlternateName.PersonLastName != null ?
                                        personAlternateName.PersonLastName.Trim() :
                                        string.Empty;

                        var middleName = personAlternateName.PersonMiddleName != null ?
                                         personAlternateName.PersonMiddleName.Trim() :
                                         string.Empty;

                        var lastName = personAlternateName.PersonGivenName != null ?
                                       personAlternateName.PersonGivenName.Trim() :
                                       string.Empty;

                        // Example: surname "Smith" with no given or middle name gives "NAME:
                        // Smith,  " with a trailing comma and spaces.
                        if (!string.IsNullOrEmpty(firstName))
                        {
                            // name format lastName, firstName MiddleName
                            var personNameWithMulitpleSpaces = string.Format("{0}, {1} {2}", firstName, lastName, middleName);

                            parsedResponseDetails += !string.IsNullOrEmpty(personNameWithMulitpleSpaces.Trim()) ?
                                                     Indent(6) + $"{"NAME"}: {firstName}, {lastName} {middleName}{newLinetSingle}" :
                                                     string.Empty;
                        }
                        else
                        {
                            // name format firstName MiddleName
                            var personNameWithMulitpleSpaces = string.Format("{0} {1} {2}", firstName, lastName, middleName);

                            parsedResponseDetails += !string.IsNullOrEmpty(personNameWithMulitpleSpaces.Trim()) ?
                                                     Indent(6) + $"{"NAME"}: {firstName} {lastName} {middleName}{newLinetSingle}" :
                                                     string.Empty;
                        }
                    }

                    parsedResponseDetails += newLinetSingle;
                }

                // person birthdate
                if (aliasResponseType.AliasRecord.PersonBirthDate != null && aliasResponseType.AliasRecord.PersonBirthDate.Count() > 0)
                {
                    // Null or empty entries are skipped, so this heading can appear with no DOB
                    // lines under it.
                    parsedResponseDetails += Indent(3) + $"{"[DATES OF BIRTH]"}{newLinetSingle}";

                    foreach (var personBirthDate in aliasResponseType.AliasRecord.PersonBirthDate)
                    {
                        parsedResponseDetails += !string.IsNullOrEmpty(personBirthDate) ?
                                                     Indent(6) + $"{"DOB"}: {personBirthDate}{newLinetSingle}" :
                                                     string.Empty;
                    }

                    parsedResponseDetails += newLinetSingle;
                }

                // These record-level fields sit at the 3-space level, the same as section
                // headings. III DATE, III STATUS and FBI ID have no trailing break, so each runs
                // into the next field that is written.
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.FelonyIndicator) ?
                                             Indent(3) + $"{"FELONY INDICATOR"}: {aliasResponseType.AliasRecord.FelonyIndicator}{newLinetSingle}" :
                                             string.Empty;
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.IIIDate) ?
                                             Indent(3) + $"{"III DATE"}: {aliasResponseType.AliasRecord.IIIDate}" :
                                             string.Empty;
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.IIIStatus) ?
                                             Indent(3) + $"{"III STATUS"}: {aliasResponseType.AliasRecord.IIIStatus}" :
                                             string.Empty;
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.InmateNumber) ?
                                             Indent(3) + $"{"INMATE NUMBER"}: {aliasResponseType.AliasRecord.InmateNumber}{newLinetSingle}" :
                                             string.Empty;
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.PersonFBIID) ?
                                             Indent(3) + $"{"FBI ID"}: {aliasResponseType.AliasRecord.PersonFBIID}" :
                                             string.Empty;
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.SubjectSPBINumber) ?
                                             Indent(3) + $"{"SPBI NUMBER"}: {aliasResponseType.AliasRecord.SubjectSPBINumber}{newLinetSingle}" :
                                             string.Empty;
                // The double break ends the report with a blank line, but only when this last
                // field is present.
                parsedResponseDetails += !string.IsNullOrEmpty(aliasResponseType.AliasRecord.AlienRegistrationNumber) ?
                                             Indent(3) + $"{"ALIEN REGISTRATION NUMBER"}: {aliasResponseType.AliasRecord.AlienRegistrationNumber}{newLinetDouble}" :
                                             string.Empty;

            }
            catch (Exception e)
            {
                // After a failure, the partial report built up to that point is still returned,
                // not null.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CollectIncomingResponseParser", "ParseAliasResponseType - Error",
                                                                    e.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Never null, because it starts as an empty string and only grows.
            return parsedResponseDetails;
        }


        /// <summary>
        /// Returns a string of count spaces; for example, Indent(3) is "   ". Indent(0) is empty,
        /// and a negative count makes PadLeft throw ArgumentOutOfRangeException. The method is
        /// static and uses no instance state.
        /// </summary>
        public static string Indent(int count)
        {
            return "".PadLeft(count);
        }
    }
}
