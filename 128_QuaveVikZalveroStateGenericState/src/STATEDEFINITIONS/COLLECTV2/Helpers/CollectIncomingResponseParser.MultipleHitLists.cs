/*
 * Turns each multiple-hit list carried by a QueryHitListType into a block of fixed-column text,
 * with one method per kind of list: boat registrations, FBI IDs, licenses, misc numbers, persons,
 * SSNs and vehicle makes. Every method follows the same path. It writes a bracketed header and
 * walks the list, copying each entry's non-empty values into locals. It then runs those values
 * through CollectFixedPositionFormatHelper on char arrays of set lengths, has that helper combine
 * the arrays into one detail string, and appends it. The finished block is posted to _eventBoard
 * as an Info trace and returned; a failure is traced at Error level instead, and the method
 * returns the text built up to that point.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        #region Multiple Boat Reg Hit List

        /// <summary>
        /// Builds the boat registration block. For each entry it reads four header fields from the
        /// entry and five registration values from its RegistrationRecord, fills nine arrays and
        /// appends the helper's detail string. With two entries the result is "[Multiple Boat Reg
        /// Hit List]\n" + detail1 + "\n\n" + detail2 + "\n\n" + "\n". With an empty list it is the
        /// header and one extra "\n". If queryHitListType or its list is null, the foreach throws,
        /// the exception is traced and only the header comes back.
        /// </summary>
        private String GetMultipleBoatRegHitList( QueryHitListType queryHitListType)
        {
            // These locals live outside the loop so every entry reuses them; each starts as
            // String.Empty so a field that is never read still hands a non-null string to
            // StringToArray.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String registrationExpirationDateString = String.Empty;
            String registrationPlateIDString = String.Empty;
            String registrationPlateTypeCodeString = String.Empty;
            String registrationPlateStateCodeString = String.Empty;
            String registrationClassString = String.Empty;

            // Accumulates the whole block; declared before the try so the catch path can still
            // return whatever was appended before a failure.
            String multipleBoatRegString = String.Empty;

            try
            {
                // The header is set before anything that can throw on the list, so even a failing
                // call returns at least this line.
                multipleBoatRegString = "[Multiple Boat Reg Hit List]\n";
                // Entries are appended in the list's own order; nothing sorts or removes
                // duplicates, so a repeated entry prints twice.
                foreach (MultipleBoatRegHitListType multipleBoatRegHitListType in queryHitListType.MultipleBoatRegHitList)
                {
                    // Reset on every pass: without it, an entry whose FileSub is null would
                    // inherit the previous entry's FileSub and print it as its own.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    registrationExpirationDateString = String.Empty;
                    registrationPlateIDString = String.Empty;
                    registrationPlateTypeCodeString = String.Empty;
                    registrationPlateStateCodeString = String.Empty;
                    registrationClassString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    //
                    // Registration Expiration Date (8)
                    // Registration Plate ID (8)
                    // Registration Plate Type Code (3)
                    // Registration Plate State Code (2)
                    // Registration Class (1) 
                    if (!String.IsNullOrEmpty(multipleBoatRegHitListType.FileNumber))
                    {
                        // Only a non-empty value replaces the default, so a null property turns
                        // into String.Empty rather than reaching the formatter as null.
                        fileNumberString = multipleBoatRegHitListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleBoatRegHitListType.FileSub))
                    {
                        fileSubString = multipleBoatRegHitListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multipleBoatRegHitListType.MessageNumber))
                    {
                        messageNumberString = multipleBoatRegHitListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleBoatRegHitListType.OrganizationORIID))
                    {
                        orgnizationOriString = multipleBoatRegHitListType.OrganizationORIID;
                    }

                    // RegistrationRecord is optional. Without this check, a missing record would
                    // throw, land in the catch and drop every later entry from the block. When it
                    // is null, the five registration strings stay String.Empty.
                    if (multipleBoatRegHitListType.RegistrationRecord != null)
                    {
                        // Read order here has no effect on the output; only the argument order in
                        // the helper call below decides where each value goes.
                        if (!String.IsNullOrEmpty(multipleBoatRegHitListType.RegistrationRecord.RegistrationClass))
                        {
                            registrationClassString = multipleBoatRegHitListType.RegistrationRecord.RegistrationClass;
                        }
                        if (!String.IsNullOrEmpty(multipleBoatRegHitListType.RegistrationRecord.RegistrationExpirationDate))
                        {
                            registrationExpirationDateString = multipleBoatRegHitListType.RegistrationRecord.RegistrationExpirationDate;
                        }
                        if (!String.IsNullOrEmpty(multipleBoatRegHitListType.RegistrationRecord.RegistrationPlateID))
                        {
                            registrationPlateIDString = multipleBoatRegHitListType.RegistrationRecord.RegistrationPlateID;
                        }
                        if (!String.IsNullOrEmpty(multipleBoatRegHitListType.RegistrationRecord.RegistrationPlateStateCode))
                        {
                            registrationPlateStateCodeString = multipleBoatRegHitListType.RegistrationRecord.RegistrationPlateStateCode;
                        }
                        if (!String.IsNullOrEmpty(multipleBoatRegHitListType.RegistrationRecord.RegistrationPlateTypeCode))
                        {
                            registrationPlateTypeCodeString = multipleBoatRegHitListType.RegistrationRecord.RegistrationPlateTypeCode;
                        }
                    }

                    // The initial value is overwritten by the helper call; this local only carries
                    // that result to the append.
                    String multipleBoatRegHitListDetail = String.Empty;

                    // Array lengths are the only width information handed to the helper; the plate
                    // ID array holds 15 characters, against the 8 listed for that field above.
                    char[] registrationPlateIDArray = new char[15];
                    // Each SpaceFillArray call directly follows its allocation and comes before
                    // any StringToArray copy, so every array is prepared before data is written
                    // into it; keep that order when adding a column.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref registrationPlateIDArray);
                    char[] registrationExpirationDateArray = new char[12];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref registrationExpirationDateArray);
                    char[] registrationPlateTypeCodeArray = new char[4];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref registrationPlateTypeCodeArray);
                    char[] registrationPlateStateCodeArray = new char[3];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref registrationPlateStateCodeArray);
                    // The class array is 13 characters long, although the value is listed as one
                    // character wide.
                    char[] registrationClassArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref registrationClassArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref registrationPlateIDArray, registrationPlateIDString);
                    // Each copy pairs one array with its matching extracted string. The arrays are
                    // passed by ref, and each call touches only its own array, so the copies can
                    // run in any order among themselves.
                    CollectFixedPositionFormatHelper.StringToArray(ref registrationExpirationDateArray, registrationExpirationDateString);
                    CollectFixedPositionFormatHelper.StringToArray(ref registrationPlateTypeCodeArray, registrationPlateTypeCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref registrationPlateStateCodeArray, registrationPlateStateCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref registrationClassArray, registrationClassString);
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // The argument order gives the columns handed to the helper: plate ID,
                    // expiration date, plate type, plate state and class, then message number,
                    // file number, file sub and ORI ID.
                    multipleBoatRegHitListDetail = CollectFixedPositionFormatHelper.GetMultipleBoatRegHitList( registrationPlateIDArray, registrationExpirationDateArray, 
                                                        registrationPlateTypeCodeArray, registrationPlateStateCodeArray, registrationClassArray, 
                                                        messageNumberArray, fileNumberArray, fileSubArray, orgnizationOriArray);

                    // String.Format with "{0}" returns the detail unchanged, or an empty string if
                    // it is null; the "\n\n" then leaves one blank line between entries.
                    multipleBoatRegString = multipleBoatRegString + String.Format("{0}", multipleBoatRegHitListDetail) +  "\n\n";
                }

                // Closes the block with one more newline, so after a last entry the block ends in
                // three newlines.
                multipleBoatRegString = multipleBoatRegString + "\n";

                // The full block is traced at Info level only when the loop finishes; a failure
                // skips this post and goes to the Error post instead.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatRegHitList - FormattedString", multipleBoatRegString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // The exception is reported through the event board and not rethrown, so the
                // caller always gets a string back, cut short after the last entry that completed.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatRegHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the header alone, a partial block or the full block, depending on where, if
            // anywhere, the try stopped.
            return multipleBoatRegString;
        }

        #endregion

        #region Multiple FBI ID Hit List

        /// <summary>
        /// Builds the FBI ID block, with five columns per entry: the person FBI ID and the four
        /// header fields. All five values are direct properties of the entry, so there is no nested
        /// record to check for null. An entry whose values are all null or empty still produces a
        /// detail line, built from arrays into which only empty strings were copied.
        /// </summary>
        private String GetMultipleFBIIDHitList( QueryHitListType queryHitListType)
        {
            // Declared once and reset for each entry below; String.Empty keeps every StringToArray
            // argument non-null.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String personFBIIDString = String.Empty;

            // Kept outside the try so the catch path still returns the text gathered so far.
            String multipleFBIIDString = String.Empty;

            try
            {
                // Set before the loop, so an empty list yields "[Multiple FBI ID Hit List]\n\n",
                // and a null list, whose foreach throws, yields the header alone.
                multipleFBIIDString = "[Multiple FBI ID Hit List]\n";
                foreach (MultipleFBIIDHitListType multipleFBIIDHitListType in queryHitListType.MultipleFBIIDHitList)
                {
                    // Clearing here stops a value from the previous entry from leaking into an
                    // entry where that property is null or empty.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    personFBIIDString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    // Person FBI ID (55)
                    if (!String.IsNullOrEmpty(multipleFBIIDHitListType.FileNumber))
                    {
                        // Guarded by IsNullOrEmpty: both an empty string and null leave the
                        // default String.Empty in place.
                        fileNumberString = multipleFBIIDHitListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleFBIIDHitListType.FileSub))
                    {
                        fileSubString = multipleFBIIDHitListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multipleFBIIDHitListType.MessageNumber))
                    {
                        messageNumberString = multipleFBIIDHitListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleFBIIDHitListType.OrganizationORIID))
                    {
                        orgnizationOriString = multipleFBIIDHitListType.OrganizationORIID;
                    }
                    // The FBI ID is the only field specific to this list; the other four match the
                    // header fields shared by every hit list in this class.
                    if (!String.IsNullOrEmpty(multipleFBIIDHitListType.PersonFBIID))
                    {
                        personFBIIDString = multipleFBIIDHitListType.PersonFBIID;
                    }

                    String multipleFBIIDHitListDetail = String.Empty;

                    // The FBI ID array holds 73 characters; together the five arrays pass 73 + 15
                    // + 15 + 13 + 14 = 130 characters to the helper.
                    char[] personFBIIDArray = new char[73];
                    // As in every method here, each array is space-filled immediately after
                    // allocation and before the copies below.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref personFBIIDArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref personFBIIDArray, personFBIIDString);
                    // Each call writes one extracted string into its own array; the FBI ID copy
                    // sits just above.
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // The helper receives the FBI ID first, then message number, file number, file
                    // sub and ORI ID. This argument order, not the order of the copies above,
                    // decides how the columns are handed over.
                    multipleFBIIDHitListDetail = CollectFixedPositionFormatHelper.GetMultipleFBIHitList( personFBIIDArray, messageNumberArray,
                                                        fileNumberArray,  fileSubArray,  orgnizationOriArray);

                    // Each detail is followed by "\n\n", so consecutive entries are separated by
                    // one blank line.
                    multipleFBIIDString = multipleFBIIDString + String.Format("{0}", multipleFBIIDHitListDetail) + "\n\n";
                }
                // Adds the closing newline after the last entry, or straight after the header when
                // the list is empty.
                multipleFBIIDString = multipleFBIIDString + "\n";

                // Traces the finished block at Info under the "IncomingResponseParser" source; it
                // is posted once per call, not once per entry.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleFBIIDHitList - FormattedString", multipleFBIIDString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // Catching Exception here keeps a malformed entry from escaping to the caller;
                // entries appended before it stay in the returned text.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleFBIIDHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the block exactly as far as it was built.
            return multipleFBIIDString;
        }

        #endregion

        #region Multiple License Hit List

        /// <summary>
        /// Builds the license block. For each entry it reads the header fields and record class
        /// from the entry, and the driver license details from its optional PersonDriverLicense.
        /// The output columns are the seven arrays in the helper call below: a combined
        /// state-and-number column, issued date, expiration date and the four header columns.
        /// </summary>
        private String GetMultipleLicenseHitList( QueryHitListType queryHitListType)
        {
            // Declared outside the loop and reset at the top of each pass, so entries never share
            // values.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String driverLicExpirationDateString = String.Empty;
            String driverLicIssuedDateString = String.Empty;
            String driverLicNumberString = String.Empty;
            String driverLicStateString = String.Empty;
            String driverLicClassString = String.Empty;
            String recordClassString = String.Empty;

            // Held outside the try so partial output survives an exception.
            String multipleLicenseString = String.Empty;

            try
            {
                // The header is written first; on an empty list the block is this header plus one
                // extra newline.
                multipleLicenseString = "[Multiple License Hit List]\n";
                foreach (MultipleLicenseHitListType multipleLicenseHitListType in queryHitListType.MultipleLicenseHitList)
                {
                    // A reset is needed on every pass because these locals outlive a single
                    // iteration.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    driverLicExpirationDateString = String.Empty;
                    driverLicIssuedDateString = String.Empty;
                    driverLicNumberString = String.Empty;
                    driverLicStateString = String.Empty;
                    driverLicClassString = String.Empty;
                    recordClassString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    //
                    // Record Class (1)
                    //
                    // Driver License Expiration Date (26)
                    // Driver License Issued Date (13)
                    // Driver License Number (15)
                    // Driver License State (2)
                    // Driver License Class (21)
                    if (!String.IsNullOrEmpty(multipleLicenseHitListType.FileNumber))
                    {
                        // A null or empty FileNumber leaves String.Empty in place.
                        fileNumberString = multipleLicenseHitListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleLicenseHitListType.FileSub))
                    {
                        fileSubString = multipleLicenseHitListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multipleLicenseHitListType.MessageNumber))
                    {
                        messageNumberString = multipleLicenseHitListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleLicenseHitListType.OrganizationORIID))
                    {
                        orgnizationOriString = multipleLicenseHitListType.OrganizationORIID;
                    }

                    if (!String.IsNullOrEmpty(multipleLicenseHitListType.RecordClass))
                    {
                        recordClassString = multipleLicenseHitListType.RecordClass;
                    }

                    // PersonDriverLicense may be null. Skipping it leaves the license strings
                    // empty instead of throwing and cutting the rest of the list from the block.
                    if (multipleLicenseHitListType.PersonDriverLicense != null)
                    {
                        if (!String.IsNullOrEmpty(multipleLicenseHitListType.PersonDriverLicense.DriverLicenseClass))
                        {
                            driverLicClassString = multipleLicenseHitListType.PersonDriverLicense.DriverLicenseClass;
                        }
                        if (!String.IsNullOrEmpty(multipleLicenseHitListType.PersonDriverLicense.DriverLicenseExpirationDate))
                        {
                            driverLicExpirationDateString = multipleLicenseHitListType.PersonDriverLicense.DriverLicenseExpirationDate;
                        }
                        if (!String.IsNullOrEmpty(multipleLicenseHitListType.PersonDriverLicense.DriverLicenseIssuedDate))
                        {
                            driverLicIssuedDateString = multipleLicenseHitListType.PersonDriverLicense.DriverLicenseIssuedDate;
                        }
                        // The number and state are read separately here and joined later into a
                        // single column.
                        if (!String.IsNullOrEmpty(multipleLicenseHitListType.PersonDriverLicense.DriverLicenseNumber))
                        {
                            driverLicNumberString = multipleLicenseHitListType.PersonDriverLicense.DriverLicenseNumber;
                        }
                        if (!String.IsNullOrEmpty(multipleLicenseHitListType.PersonDriverLicense.DriverLicenseState))
                        {
                            driverLicStateString = multipleLicenseHitListType.PersonDriverLicense.DriverLicenseState;
                        }
                    }

                    String multipleLicenseHitListDetail = String.Empty;

                    // One 21-character array holds both state and number, joined with a space in
                    // the copy below.
                    char[] driverLicStateNumberArray = new char[21];
                    // Space-filling follows each allocation and precedes every copy.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref driverLicStateNumberArray);
                    char[] driverLicIssuedArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref driverLicIssuedArray);
                    // Expiration gets 26 characters and the issued date 13, the same widths listed
                    // in the field comment above.
                    char[] driverLicExpirationArray = new char[26];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref driverLicExpirationArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref driverLicStateNumberArray, driverLicStateString + " " + driverLicNumberString);
                    // The call just above joins state and number with one space: state "TX" and
                    // number "12345678" become "TX 12345678", 11 characters in the 21-character
                    // array. With both values missing, the column receives the single space " ".
                    CollectFixedPositionFormatHelper.StringToArray(ref driverLicIssuedArray, driverLicIssuedDateString);
                    CollectFixedPositionFormatHelper.StringToArray(ref driverLicExpirationArray, driverLicExpirationDateString);
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // The columns go to the helper in this order: state and number, issued date,
                    // expiration date, message number, file number, file sub and ORI ID.
                    multipleLicenseHitListDetail = CollectFixedPositionFormatHelper.GetMultipleLicenseHitList( driverLicStateNumberArray, driverLicIssuedArray,
                        driverLicExpirationArray, messageNumberArray, fileNumberArray,  fileSubArray, orgnizationOriArray);

                    // Appends the detail followed by a blank-line separator.
                    multipleLicenseString = multipleLicenseString + String.Format("{0}", multipleLicenseHitListDetail) + "\n\n";
                }

                // A final newline closes the block.
                multipleLicenseString = multipleLicenseString + "\n";

                // Info trace of the whole block, posted only if every entry was processed without
                // an exception.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleLicenseHitList - FormattedString", multipleLicenseString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // Error trace carrying the full exception text; the method still returns normally
                // afterwards.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleLicenseHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns whatever the try had assembled.
            return multipleLicenseString;
        }

        #endregion

        #region Multiple Misc Number Hit List

        /// <summary>
        /// Builds the misc number block. Each entry contributes its four header fields plus values
        /// from its optional PersonMiscNumberRecord. The helper receives five arrays: a
        /// 66-character misc number column and the four header columns.
        /// </summary>
        private String GetMultipleMiscNumberHitList( QueryHitListType queryHitListType)
        {
            // Reused across entries and reset per pass; String.Empty is the value any absent field
            // ends up with.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String miscNumberString = String.Empty;
            String miscTypeString = String.Empty;

            // Outside the try so that a failure part way through still returns the entries already
            // formatted.
            String multipleMiscNumberString = String.Empty;

            try
            {
                // Written first, so a null list still returns this header after the exception is
                // traced.
                multipleMiscNumberString = "[Multiple Misc Number Hit List]\n";
                foreach (MultipleMiscNumberHitListType multipleMiscNumberHitListType in queryHitListType.MultipleMiscNumberHitList)
                {
                    // Clears the previous entry's values before this entry's are read.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    miscNumberString = String.Empty;
                    miscTypeString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    //
                    // Misc Number (7)
                    // Misc Type (34)
                    if (!String.IsNullOrEmpty(multipleMiscNumberHitListType.FileNumber))
                    {
                        // Null and empty values both fall back to String.Empty.
                        fileNumberString = multipleMiscNumberHitListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleMiscNumberHitListType.FileSub))
                    {
                        fileSubString = multipleMiscNumberHitListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multipleMiscNumberHitListType.MessageNumber))
                    {
                        messageNumberString = multipleMiscNumberHitListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleMiscNumberHitListType.OrganizationORIID))
                    {
                        orgnizationOriString = multipleMiscNumberHitListType.OrganizationORIID;
                    }

                    // The nested record may be missing; without this check, the first entry
                    // lacking it would end the loop through the catch, and later entries would
                    // never be formatted.
                    if (multipleMiscNumberHitListType.PersonMiscNumberRecord != null)
                    {
                        if (!String.IsNullOrEmpty(multipleMiscNumberHitListType.PersonMiscNumberRecord.PersonMiscNumberCode))
                        {
                            // The misc number column is filled from PersonMiscNumberCode.
                            miscNumberString = multipleMiscNumberHitListType.PersonMiscNumberRecord.PersonMiscNumberCode;
                        }
                        if (!String.IsNullOrEmpty(multipleMiscNumberHitListType.PersonMiscNumberRecord.PersonMiscNumberText))
                        {
                            miscTypeString = multipleMiscNumberHitListType.PersonMiscNumberRecord.PersonMiscNumberText;
                        }
                    }

                    String multipleMiscNumberHitListDetail = String.Empty;

                    // At 66 characters this is the widest array in this method; the five arrays
                    // total 66 + 15 + 15 + 13 + 14 = 123 characters.
                    char[] miscNumberTypeArray = new char[66];
                    // Each array is space-filled before its copy, as in the other methods.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref miscNumberTypeArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref miscNumberTypeArray, miscNumberString);
                    // Header-field copies; each writes one string into its own array.
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // The helper receives the misc number first, then message number, file number,
                    // file sub and ORI ID.
                    multipleMiscNumberHitListDetail = CollectFixedPositionFormatHelper.GetMultipleMiscNumberHitList (miscNumberTypeArray, 
                                                                  messageNumberArray, fileNumberArray, fileSubArray, orgnizationOriArray);

                    // One detail per entry, separated by a blank line.
                    multipleMiscNumberString = multipleMiscNumberString + String.Format("{0}", multipleMiscNumberHitListDetail) +  "\n\n";
                }

                // The trailing newline ends the block.
                multipleMiscNumberString = multipleMiscNumberString + "\n";

                // Posted once at Info level after a successful loop.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleMiscNumberHitList - FormattedString", multipleMiscNumberString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // On failure the exception text is traced at Error level and the partial block is
                // kept.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleMiscNumberHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the partial or complete block.
            return multipleMiscNumberString;
        }

        #endregion

        #region Multiple Person Hit List

        /// <summary>
        /// Builds the person block, the widest record in this file, with twelve arrays per entry.
        /// The arrays hold the given, middle and last name from the optional PersonName; birth
        /// date, race, sex and Hispanic indicator; record class; and the four header fields. Their
        /// lengths add up to 162 characters per entry.
        /// </summary>
        private String GetMultiplePersonHitList(QueryHitListType queryHitListType)
        {
            // All twelve strings start empty, so any value the entry lacks reaches StringToArray
            // as String.Empty.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String personBirthDateString = String.Empty;
            String personHispanicIndString = String.Empty;
            String personRaceCodeString = String.Empty;
            String personSexCodeString = String.Empty;
            String recordClassString = String.Empty;
            String givenNameString = String.Empty;
            String middleNameString = String.Empty;
            String lastNameString = String.Empty;

            // Outside the try so the catch path can still return the block built so far.
            String multiplePersonString = String.Empty;

            try
            {
                // The header line is in place before the loop touches the list.
                multiplePersonString = "[Multiple Person Hit List]\n";
                foreach (MultiplePersonHitListType multiplePersonHitListType in queryHitListType.MultiplePersonHitList)
                {
                    // Resetting all twelve values per entry keeps one person's data from appearing
                    // under the next.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    personBirthDateString = String.Empty;
                    personHispanicIndString = String.Empty;
                    personRaceCodeString = String.Empty;
                    personSexCodeString = String.Empty;
                    recordClassString = String.Empty;
                    givenNameString = String.Empty;
                    middleNameString = String.Empty;
                    lastNameString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    //
                    // Person Birth Date (8)
                    // Person Hispanic Indicator (1)
                    // Person Race Code (2)
                    // Person Sex Code (1)
                    //
                    // Record Class (1)
                    // 
                    // Person Given Name (20)
                    // Person Middle Name (13)
                    // Person Last Name (26)
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.FileNumber))
                    {
                        // Each header field is copied only when non-empty.
                        fileNumberString = multiplePersonHitListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.FileSub))
                    {
                        fileSubString = multiplePersonHitListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.MessageNumber))
                    {
                        messageNumberString = multiplePersonHitListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.OrganizationORIID))
                    {
                        orgnizationOriString = multiplePersonHitListType.OrganizationORIID;
                    }

                    // Birth date, Hispanic indicator, race and sex are direct properties of the
                    // entry, not of a nested record, so they need only the IsNullOrEmpty check.
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonBirthDate))
                    {
                        personBirthDateString = multiplePersonHitListType.PersonBirthDate;
                    }
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonHispanicIndicator))
                    {
                        personHispanicIndString = multiplePersonHitListType.PersonHispanicIndicator;
                    }
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonRaceCode))
                    {
                        personRaceCodeString = multiplePersonHitListType.PersonRaceCode;
                    }
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonSexCode))
                    {
                        personSexCodeString = multiplePersonHitListType.PersonSexCode;
                    }

                    // Record class also comes straight from the entry and later fills the
                    // 20-character record class array.
                    if (!String.IsNullOrEmpty(multiplePersonHitListType.RecordClass))
                    {
                        recordClassString = multiplePersonHitListType.RecordClass;
                    }

                    // PersonName may be null; a hit without a name still prints, with all three
                    // name strings left empty.
                    if (multiplePersonHitListType.PersonName != null)
                    {
                        if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonName.PersonGivenName))
                        {
                            givenNameString = multiplePersonHitListType.PersonName.PersonGivenName;
                        }
                        // Last name is read before middle name; this order does not matter because
                        // each value goes to its own local.
                        if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonName.PersonLastName))
                        {
                            lastNameString = multiplePersonHitListType.PersonName.PersonLastName;
                        }
                        if (!String.IsNullOrEmpty(multiplePersonHitListType.PersonName.PersonMiddleName))
                        {
                            middleNameString = multiplePersonHitListType.PersonName.PersonMiddleName;
                        }
                    }

                    String multiplePersonHitListDetail = String.Empty;

                    // The name arrays are 21, 14 and 27 characters, one more than the 20, 13 and
                    // 26 listed for given, middle and last name.
                    char[] nameArray = new char[21];
                    // Each array is space-filled straight after allocation and before any copy.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref nameArray);
                    char[] middleNameArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref middleNameArray);
                    char[] lastNameArray = new char[27];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref lastNameArray);
                    // Birth date gets 12 characters against the 8 listed; race gets 4 against 2,
                    // sex 3 against 1 and the Hispanic indicator 4 against 1.
                    char[] birthDateArray = new char[12];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref birthDateArray);
                    char[] raceCodeArray = new char[4];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref raceCodeArray);
                    char[] sexCodeArray = new char[3];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref sexCodeArray);
                    char[] hispanicCodeArray = new char[4];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref hispanicCodeArray);
                    char[] recordClassArray = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recordClassArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref nameArray, givenNameString);
                    // The given-name copy sits just above; these calls fill the remaining eleven
                    // arrays, one string each.
                    CollectFixedPositionFormatHelper.StringToArray(ref middleNameArray, middleNameString);
                    CollectFixedPositionFormatHelper.StringToArray(ref lastNameArray, lastNameString);
                    CollectFixedPositionFormatHelper.StringToArray(ref birthDateArray, personBirthDateString);
                    CollectFixedPositionFormatHelper.StringToArray(ref raceCodeArray, personRaceCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref sexCodeArray, personSexCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref hispanicCodeArray, personHispanicIndString);
                    CollectFixedPositionFormatHelper.StringToArray(ref recordClassArray, recordClassString);
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // Twelve arrays go to the helper in this order: given, middle and last name,
                    // birth date, race, sex, Hispanic indicator, record class, message number,
                    // file number, file sub and ORI ID.
                    multiplePersonHitListDetail = CollectFixedPositionFormatHelper.GetMultiplePersonHitList(nameArray, middleNameArray,
                                  lastNameArray, birthDateArray,  raceCodeArray, sexCodeArray, hispanicCodeArray, recordClassArray,
                                  messageNumberArray, fileNumberArray,  fileSubArray,  orgnizationOriArray);

                    // Appends this person's detail and a blank line.
                    multiplePersonString = multiplePersonString + String.Format("{0}", multiplePersonHitListDetail) +  "\n\n";
                }

                // A final newline closes the block.
                multiplePersonString = multiplePersonString + "\n";

                // Info trace of the completed block.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultiplePersonHitList - FormattedString", multiplePersonString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // Error trace; the entries formatted before the failure remain in the string.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultiplePersonHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the person block.
            return multiplePersonString;
        }

        #endregion

        #region Multiple SSN Hit List

        /// <summary>
        /// Builds the SSN block, with five columns per entry: the person SSN ID followed by the
        /// four header fields, all read straight from the entry with no nested record.
        /// </summary>
        private String GetMultipleSSNHitList( QueryHitListType queryHitListType)
        {
            // Declared once and cleared for every entry below.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String personSSNIDString = String.Empty;

            // Outside the try so that a failure still returns what was built.
            String multipleSsnString = String.Empty;

            try
            {
                // Header first, so an empty list yields the header followed by "\n".
                multipleSsnString = "[Multiple SSN Hit List]\n";
                foreach (MultipleSSNHitListType multipleSSNHitListType in queryHitListType.MultipleSSNHitList)
                {
                    // Clearing per entry keeps a missing value from carrying over from the
                    // previous hit.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    personSSNIDString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    // Person SSN ID (9)
                    if (!String.IsNullOrEmpty(multipleSSNHitListType.FileNumber))
                    {
                        // Copied only when non-empty; otherwise String.Empty stays.
                        fileNumberString = multipleSSNHitListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleSSNHitListType.FileSub))
                    {
                        fileSubString = multipleSSNHitListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multipleSSNHitListType.MessageNumber))
                    {
                        messageNumberString = multipleSSNHitListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleSSNHitListType.OrganizationORIID))
                    {
                        orgnizationOriString = multipleSSNHitListType.OrganizationORIID;
                    }
                    // The SSN ID is the only list-specific field here.
                    if (!String.IsNullOrEmpty(multipleSSNHitListType.PersonSSNID))
                    {
                        personSSNIDString = multipleSSNHitListType.PersonSSNID;
                    }

                    String multipleSSNHitListDetail = String.Empty;

                    // At 76 characters this is the widest single array in this file; the five
                    // arrays total 76 + 15 + 15 + 13 + 14 = 133 characters.
                    char[] personSSNIDArray = new char[76];
                    // Space-fill directly follows allocation, before any copy.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref personSSNIDArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref personSSNIDArray, personSSNIDString);
                    // One copy per header array, each independent of the others.
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // The helper receives the SSN ID first, then message number, file number, file
                    // sub and ORI ID.
                    multipleSSNHitListDetail = CollectFixedPositionFormatHelper.GetMultipleSSNHitList( personSSNIDArray, messageNumberArray,
                                                        fileNumberArray,  fileSubArray,  orgnizationOriArray);

                    // Detail followed by a blank line, once per entry.
                    multipleSsnString = multipleSsnString + String.Format("{0}", multipleSSNHitListDetail) + "\n\n";
                }
                // Closing newline after the last entry, or after the header for an empty list.
                multipleSsnString = multipleSsnString + "\n";

                // Posted at Info level once the loop completes.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleSSNHitList - FormattedString", multipleSsnString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // On failure the exception is traced and the method falls through to return the
                // partial text.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleSSNHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the SSN block.
            return multipleSsnString;
        }

        #endregion

        #region Multiple Vehicle Make Hit List

        /// <summary>
        /// Builds the vehicle make block. All of its values are direct properties of the entry, so
        /// only IsNullOrEmpty guards are needed. The helper receives nine arrays: year, make,
        /// model, style, a combined primary and secondary color column, and the four header fields.
        /// </summary>
        private String GetMultipleVehicleMakeHitList( QueryHitListType queryHitListType)
        {
            // Shared across iterations and reset at the top of each pass.
            String fileNumberString = String.Empty;
            String fileSubString = String.Empty;
            String messageNumberString = String.Empty;
            String orgnizationOriString = String.Empty;
            String colorPrimaryCodeString = String.Empty;
            String colorSecondaryCodeString = String.Empty;
            String makeCodeString = String.Empty;
            String makeTextString = String.Empty;
            String modelCodeString = String.Empty;
            String modelYearString = String.Empty;
            String styleCodeString = String.Empty;

            // Held outside the try so a partial block can still be returned.
            String multipleVehicleMakeString = String.Empty;

            try
            {
                // The header is set before the list is read.
                multipleVehicleMakeString = "[Multiple Vehicle Make Hit List]\n";
                foreach (MultipleVehicleMakeHitListType multipleVehicleMakeListType in queryHitListType.MultipleVehicleMakeHitList)
                {
                    // Every value is cleared so a later entry cannot show an earlier entry's
                    // vehicle data.
                    fileNumberString = String.Empty;
                    fileSubString = String.Empty;
                    messageNumberString = String.Empty;
                    orgnizationOriString = String.Empty;
                    colorPrimaryCodeString = String.Empty;
                    colorSecondaryCodeString = String.Empty;
                    makeCodeString = String.Empty;
                    makeTextString = String.Empty;
                    modelCodeString = String.Empty;
                    modelYearString = String.Empty;
                    styleCodeString = String.Empty;

                    //
                    // Get items for following fields:
                    // File Number (11)
                    // FileSub (4)
                    // Message Number (13)
                    // Organization ORI ID (13)
                    //
                    // Color Primary Code (6)
                    // Color Secondary Code (6)
                    // Make Code (15)
                    // Make Text (20)
                    // Model Code (20)
                    // Model Year (4)
                    // Style Code (10)
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.FileNumber))
                    {
                        // A null or empty FileNumber leaves String.Empty.
                        fileNumberString = multipleVehicleMakeListType.FileNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.FileSub))
                    {
                        fileSubString = multipleVehicleMakeListType.FileSub;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.MessageNumber))
                    {
                        messageNumberString = multipleVehicleMakeListType.MessageNumber;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.OrganizationORIID))
                    {
                        orgnizationOriString = multipleVehicleMakeListType.OrganizationORIID;
                    }

                    // Primary and secondary colors are read separately and joined into one column
                    // further down.
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.ColorPrimaryCode))
                    {
                        colorPrimaryCodeString = multipleVehicleMakeListType.ColorPrimaryCode;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.ColorSecondaryCode))
                    {
                        colorSecondaryCodeString = multipleVehicleMakeListType.ColorSecondaryCode;
                    }
                    // MakeCode, not MakeText, is the value copied into the make column below.
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.MakeCode))
                    {
                        makeCodeString = multipleVehicleMakeListType.MakeCode;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.MakeText))
                    {
                        makeTextString = multipleVehicleMakeListType.MakeText;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.ModelCode))
                    {
                        modelCodeString = multipleVehicleMakeListType.ModelCode;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.ModelYear))
                    {
                        modelYearString = multipleVehicleMakeListType.ModelYear;
                    }
                    if (!String.IsNullOrEmpty(multipleVehicleMakeListType.StyleCode))
                    {
                        styleCodeString = multipleVehicleMakeListType.StyleCode;
                    }

                    String multipleVehicleMakeHitListDetail = String.Empty;

                    // Year gets 8 characters, make 15, model 11, style 6 and color 11; with the
                    // header arrays, 108 characters per entry.
                    char[] yearArray = new char[8];
                    // Each array is space-filled immediately after allocation and before the
                    // copies.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref yearArray);
                    char[] makeArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref makeArray);
                    char[] modelArray = new char[11];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref modelArray);
                    char[] styleArray = new char[6];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref styleArray);
                    char[] colorArray = new char[11];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref colorArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgnizationOriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgnizationOriArray);

                    //
                    // Copy extracted data to component char arrays in order to build formatted eMessage value
                    //
                    CollectFixedPositionFormatHelper.StringToArray(ref yearArray, modelYearString);
                    CollectFixedPositionFormatHelper.StringToArray(ref makeArray, makeCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref modelArray, modelCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref styleArray, styleCodeString);
                    // Joins the two colors with one space: "BLK" and "WHI" become "BLK WHI", 7 of
                    // the 11 characters. With no colors at all, the column receives the single
                    // space " ".
                    CollectFixedPositionFormatHelper.StringToArray(ref colorArray, colorPrimaryCodeString + " " + colorSecondaryCodeString);
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, messageNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, fileNumberString);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, fileSubString);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgnizationOriArray, orgnizationOriString);

                    // Arguments reach the helper as year, make, model, style, color, message
                    // number, file number, file sub and ORI ID.
                    multipleVehicleMakeHitListDetail = CollectFixedPositionFormatHelper.GetMultipleVehicleMakeHitList( yearArray, makeArray,
                                                        modelArray, styleArray, colorArray, messageNumberArray, fileNumberArray,  fileSubArray,  orgnizationOriArray);

                    // One detail per vehicle, followed by a blank line.
                    multipleVehicleMakeString = multipleVehicleMakeString + String.Format("{0}", multipleVehicleMakeHitListDetail) +  "\n\n";
                }

                // A closing newline finishes the block.
                multipleVehicleMakeString = multipleVehicleMakeString + "\n";

                // Info trace of the full block, posted once per call.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleMakeHitList - FormattedString", multipleVehicleMakeString, System.Diagnostics.TraceLevel.Info));
            
            }
            catch (Exception ex)
            {
                // The exception is traced at Error level and not rethrown; entries already
                // appended are kept.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleMakeHitList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // Returns the vehicle make block.
            return multipleVehicleMakeString;
        }

        #endregion

    }
}
