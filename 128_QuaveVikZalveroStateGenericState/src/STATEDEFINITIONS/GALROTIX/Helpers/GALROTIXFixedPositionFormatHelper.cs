/*
 * Turns GALROTIX XML into plain-text reports with fixed-width columns and CRLF line breaks. There
 * is one public method per response kind: DLIC and its withdrawals, DGRP, RALL, WINQ, PTST and
 * TTST, plus generic dumps, error extraction and raw response text. Each Process method first
 * sweeps the supplied elements into local strings by local name, often checking the parent or
 * grandparent name too. It then pads or cuts each value into a column through SpaceFillArray and
 * StringToArray and joins labelled lines after the caption. The string-based methods parse the
 * whole document and walk what sits under the root's NYSPayload element. The only shared state is
 * the event board, which RALL uses to post a follow-up driver lookup once the owner's identity is
 * complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    /// <summary>
    /// Helper focused class for GALROTIX specific class. This class deals with parsing the XML responses received from 
    /// GALROTIX requests and map them to the Fixed Format. 
    /// </summary>
    public class GALROTIXFixedPositionFormatHelper
    {
        /// <summary>
        /// Only ProcessIncomingRALL reads this field. It may be null: RALL checks for null before
        /// posting, so a helper built without a board still formats every response and just skips
        /// the lookup event.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Stores the board and does nothing else. Nothing is validated, so passing null is allowed
        /// and only switches off the RALL lookup event.
        /// </summary>
        public GALROTIXFixedPositionFormatHelper(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
        }

        #region ProcessIncomingDLIC
        /// <summary>
        /// Gets a string represention of the GALROTIX XML Response received from GALROTIX.
        /// It parses the GALROTIX XML and then returns the text.
        /// </summary>
        /// <param name="elements">Individual elements of the XML response.</param>
        /// <param name="caption">Title of the returned formatted string.</param>
        /// <returns>Text Format a typical fixed format message displayed in MDT, for a given GALROTIX XML Response.</returns>
        public string ProcessIncomingDLIC(IEnumerable<XElement> elements, string caption)
        {
            // Every field starts as string.Empty rather than null. A tag that never appears
            // therefore still yields a blank, space-padded column, and StringToArray never
            // receives null. The three SUSP/REV totals further down are the exception and start at
            // "0".
            string date = string.Empty;
            string cid = string.Empty;
            string lastname = string.Empty;
            string firstname = string.Empty;
            string middlename = string.Empty;
            string dob = string.Empty;
            string sex = string.Empty;
            string addr = string.Empty;
            string height = string.Empty;
            string eyes = string.Empty;
            string city = string.Empty;
            string county = string.Empty;
            string state = string.Empty;
            string zip = string.Empty;
            string motoristid = string.Empty;
            string licensestatus = string.Empty;
            string licenseexpirationdate = string.Empty;
            string licenseclass = string.Empty;
            string restriction = string.Empty;
            string restrictioncodetext = string.Empty;
            string cdlendorsementtext = string.Empty;
            string noncdlendorsementtext = string.Empty;
            string cdlrestrictiontext = string.Empty;
            string noncdlrestricttiontext = string.Empty;
            string licensetype = string.Empty;
            string nonlicenseexpirationdate = string.Empty;
            string nonlicensestatus = string.Empty;
            string permitclass = string.Empty;
            string licensestatusphrase = string.Empty;
            string imageCaptueDateText = string.Empty;
            string deleteStatus = string.Empty;
            string batchType = string.Empty;
            string batchDate = string.Empty;
            // Defaulting the three totals to "0" keeps the closing SUSP/REV summary line numeric
            // when the response carries none of the total tags.
            string totalScoffsNonScoffs = "0";
            string totalOpenScoffs = "0";
            string totalOpenScoffsDays = "0";
            string issueDateText = string.Empty;
            string expirationDateText = string.Empty;
            string certStatusText = string.Empty;
            string selfCertText = string.Empty;
            string medEgaminerNameText = string.Empty;
            string medEgaminerMidNameText = string.Empty;
            string medEgaminerLastNameText = string.Empty;
            string medEgaminerTelephoneText = string.Empty;
            string medNationalRegID = string.Empty;
            string medState = string.Empty;

            // The formatted timestamp is 19 characters long. Placed in the 27-wide date column
            // below, it gets 8 trailing spaces before the CLIENT ID label.
            date = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");

            string toReturn = string.Empty;
            // The caption is the first line of the report. Everything after it is built from the
            // collected fields, never straight from the elements.
            toReturn += caption + "\r\n";

            // The sequence is treated as flat: each element's own Value, which is the text of all
            // its descendants joined, is inspected. Callers therefore normally pass leaf elements.
            // Single-valued fields are overwritten, so when a tag occurs twice the later
            // occurrence in the sequence is the one printed.
            foreach (XElement xe in elements)
            {
                // Parent and grandparent lookups throw when an element sits too close to the top
                // of its tree, because Parent is then null. The empty catch below skips just that
                // element and the loop carries on with the next one.
                try
                {
                    // Elements with empty text are skipped before the switch. A blank tag
                    // therefore never clears a value set by an earlier non-empty tag of the same
                    // name.
                    if (!string.IsNullOrEmpty(xe.Value))
                    {
                        switch(xe.Name.LocalName)
                        {
                            // Restriction codes accumulate instead of overwriting. Each code is
                            // appended followed by ", ", so two codes A and B build "A, B, " and
                            // the RESTRICTIONS line is printed only when at least one code
                            // arrived.
                            case "DrivingRestrictionCodeText":
                                restrictioncodetext += xe.Value + ", ";
                                break;
                            // The same tag feeds two separate lists depending on its direct
                            // parent, CDLEndorsements or NonCDLEndorsements. Under any other
                            // parent the value is dropped, and each list prints on its own
                            // labelled line.
                            case "DrivingEndorsementText":
                                if(xe.Parent.Name.LocalName == "CDLEndorsements")
                                {
                                    cdlendorsementtext += xe.Value + ", ";
                                }
                                else if(xe.Parent.Name.LocalName == "NonCDLEndorsements")
                                {
                                    noncdlendorsementtext += xe.Value + ", ";
                                }
                                break;
                            // Restriction texts are split the same way as endorsements, by whether
                            // the direct parent is CDLRestrictions or NonCDLRestrictions. Values
                            // under any other parent are ignored.
                            case "DrivingRestrictionText":
                                if(xe.Parent.Name.LocalName == "CDLRestrictions")
                                {
                                    cdlrestrictiontext += xe.Value + ", ";
                                }
                                else if(xe.Parent.Name.LocalName == "NonCDLRestrictions")
                                {
                                    noncdlrestricttiontext += xe.Value + ", ";
                                }
                                break;
                            // Name parts are told apart by their grandparent, because they sit one
                            // level below Person or MedicalExaminer. The same tag therefore fills
                            // either the subject's name or the medical examiner's name, and a name
                            // under any other grandparent is ignored.
                            case "PersonGivenName":

                                if(xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    firstname = xe.Value;
                                }
                                else if(xe.Parent.Parent.Name.LocalName == "MedicalExaminer")
                                {
                                    medEgaminerNameText = xe.Value;
                                }
                                break;
                            case "PersonMiddleName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    middlename = xe.Value;
                                }
                                else if (xe.Parent.Parent.Name.LocalName == "MedicalExaminer")
                                {
                                    medEgaminerMidNameText = xe.Value;
                                }
                                break;
                            case "PersonSurName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    lastname = xe.Value;
                                }
                                else if (xe.Parent.Parent.Name.LocalName == "MedicalExaminer")
                                {
                                    medEgaminerLastNameText = xe.Value;
                                }
                                break;
                            // The examiner's telephone number sits three levels below
                            // MedicalExaminer, so the check climbs three parents. No other
                            // telephone numbers in the response are collected.
                            case "TelephoneNumberFullID":
                                if (xe.Parent.Parent.Parent.Name.LocalName == "MedicalExaminer")
                                {
                                    medEgaminerTelephoneText = xe.Value;
                                }
                                break;
                            // The registry ID and the licensing state count only as direct
                            // children of MedicalExaminer. Both print in the examiner section,
                            // which appears only when the examiner's surname and given name are
                            // known.
                            case "NationalRegistryID":
                                if(xe.Parent.Name.LocalName == "MedicalExaminer")
                                {
                                    medNationalRegID = xe.Value;
                                }
                                break;
                            case "MedicalLicenseState":
                                if (xe.Parent.Name.LocalName == "MedicalExaminer")
                                {
                                    medState = xe.Value;
                                }
                                break;
                            // These four MedicalCertification children feed the optional medical
                            // section. CertificationStatusText also decides whether that section
                            // is printed at all.
                            case "CertificationStatusText":
                                if(xe.Parent.Name.LocalName == "MedicalCertification")
                                {
                                    certStatusText = xe.Value;
                                }
                                break;
                            case "SelfCertificationDescriptionText":
                                if(xe.Parent.Name.LocalName == "MedicalCertification")
                                {
                                    selfCertText = xe.Value;
                                }
                                break;
                            case "IssueDate":
                                if(xe.Parent.Name.LocalName == "MedicalCertification")
                                {
                                    issueDateText = xe.Value;
                                }
                                break;
                            case "ExpirationDate":
                                if(xe.Parent.Name.LocalName == "MedicalCertification")
                                {
                                    expirationDateText = xe.Value;
                                }
                                break;
                            // Personal details are accepted only when their direct parent is
                            // Person. This keeps same-named tags from elsewhere in the response
                            // out of the header block.
                            case "PersonBirthDate":
                                if(xe.Parent.Name.LocalName == "Person")
                                {
                                    dob = xe.Value;
                                }
                                break;
                            case "PersonHeightMeasure":
                                if(xe.Parent.Name.LocalName == "Person")
                                {
                                    height = xe.Value;
                                    height = height.Replace("0", " FEET ");
                                }
                                break;
                            case "PersonSexCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    sex = xe.Value;
                                }
                                break;
                            case "PersonEyeColorCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    eyes = xe.Value;
                                }
                                break;
                            // The street text is one level deeper than city, county and state.
                            // That is why the street is checked against its grandparent and the
                            // other address parts against their parent, ContactMailingAddress in
                            // both cases.
                            case "StreetFullText":
                                if(xe.Parent.Parent.Name.LocalName == "ContactMailingAddress")
                                {
                                    addr = xe.Value;
                                }
                                break;
                            case "LocationCityName":
                                if(xe.Parent.Name.LocalName == "ContactMailingAddress")
                                {
                                    city = xe.Value;
                                }
                                break;
                            case "LocationCountyName":
                                if (xe.Parent.Name.LocalName == "ContactMailingAddress")
                                {
                                    county = xe.Value;
                                }
                                break;
                            case "LocationStateNCICLISCode":
                                if (xe.Parent.Name.LocalName == "ContactMailingAddress")
                                {
                                    state = xe.Value;
                                }
                                break;
                            // The licence class and expiration date are taken from anywhere in the
                            // sequence, with no parent check. The last non-empty occurrence wins,
                            // and both are used only when NonLicenseTypeText is absent.
                            case "DrivingNonCommercialClassCodeText":
                                licenseclass = xe.Value;
                                break;
                            case "DriverAuthorizationExpirationDate":
                                licenseexpirationdate = xe.Value;
                                break;
                            // The non-commercial and commercial status tags both write
                            // licensestatus. Whichever of the two appears later in the sequence is
                            // the status that gets printed.
                            case "DriverLicenseNonCommercialStatusText":
                                if (!string.IsNullOrEmpty(xe.Value))
                                {
                                    licensestatus = xe.Value;
                                }
                                break;
                            case "DriverLicenseCommercialStatusText":
                                if (!string.IsNullOrEmpty(xe.Value))
                                {
                                    licensestatus = xe.Value;
                                }
                                break;
                            // The image capture date and delete status print side by side on the
                            // IMAGE CAPTURE DATE / IMAGE line near the end of the report.
                            case "ImageCaptureDate":
                                imageCaptueDateText = xe.Value;
                                break;
                            case "ImageDeleteStatusText":
                                deleteStatus = xe.Value;
                                break;
                            // BatchTypeCodeText and BatchDate are printed under the TYPE and DATE
                            // labels that follow the licence block.
                            case "BatchTypeCodeText":
                                batchType = xe.Value;
                                break;
                            case "BatchDate":
                                batchDate = xe.Value;
                                break;
                            // The three totals replace their "0" defaults only when the tags carry
                            // text. They are printed as received, without padding.
                            case "TotalScoffNonscoffs":
                                totalScoffsNonScoffs = xe.Value;
                                break;
                            case "TotalOpenScoffs":
                                totalOpenScoffs = xe.Value;
                                break;
                            case "TotalOpenScoffDays":
                                totalOpenScoffsDays = xe.Value;
                                break;
                            // A generic ID tag is routed by position, and the checks run in order
                            // with the first match winning. A grandparent of ContactMailingAddress
                            // gives the ZIP, a grandparent of Person the client ID, and a parent
                            // of DriverAuthorizationID the motorist ID. Any other ID is dropped.
                            case "ID":
                                if(xe.Parent.Parent.Name.LocalName == "ContactMailingAddress")
                                {
                                    zip = xe.Value;
                                }
                                else if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    cid = xe.Value;
                                }
                                else if(xe.Parent.Name.LocalName == "DriverAuthorizationID")
                                {
                                    motoristid = xe.Value;
                                }
                                break;
                            // Only the last metadata name and the last value are kept. Both must
                            // be non-empty for the pair to appear at the end of the report, each
                            // on its own line without a label.
                            case "MetadataFieldName":
                                restriction = xe.Value;
                                break;
                            case "MetadataFieldValueText":
                                licensestatusphrase = xe.Value;
                                break;
                            // When the text holds embedded markup starting with either of these
                            // tags, the element is cleared in the caller's XML tree. Nothing from
                            // this tag is copied into the report either way.
                            case "ServiceAgencyResponseText":
                                if(xe.Value.Contains("<nysCommon:NYSMessage"))
                                {
                                    xe.Value = string.Empty;
                                }
                                if(xe.Value.Contains("<n:NLETS"))
                                {
                                    xe.Value = string.Empty;
                                }
                                break;
                            // When NonLicenseTypeText is present, these three NonLicense fields
                            // replace the licence class, expiration and status in the licence
                            // block.
                            case "NonLicenseTypeText":
                                licensetype = xe.Value;
                                break;
                            case "NonLicenseExpirationDate":
                                nonlicenseexpirationdate = xe.Value;
                                break;
                            case "NonLicenseStatusText":
                                nonlicensestatus = xe.Value;
                                break;
                            // The permit class is appended to whichever class line is printed,
                            // provided it is non-empty.
                            case "DrivingPermitClassCodeText":
                                permitclass = xe.Value;
                                break;
                        }
                    }
                }catch
                {
                    //skip this element if its value cant be retrieved
                }
            }

            // Each array is one character longer than its value and filled with spaces first. The
            // field therefore prints as the value plus one trailing space, or as a single space
            // when empty. Arrays sized this way never truncate.
            char[] _permitclass = new char[permitclass.Length + 1];
            SpaceFillArray(ref _permitclass);
            StringToArray(ref _permitclass, permitclass);

            char[] _licensetypetext = new char[licensetype.Length + 1];
            SpaceFillArray(ref _licensetypetext);
            StringToArray(ref _licensetypetext, licensetype);

            char[] _nonlicenseexpirationdate = new char[nonlicenseexpirationdate.Length + 1];
            SpaceFillArray(ref _nonlicenseexpirationdate);
            StringToArray(ref _nonlicenseexpirationdate, nonlicenseexpirationdate);

            char[] _nonlicensestatus = new char[nonlicensestatus.Length + 1];
            SpaceFillArray(ref _nonlicensestatus);
            StringToArray(ref _nonlicensestatus, nonlicensestatus);

            char[] _certstatustext = new char[certStatusText.Length + 1];
            SpaceFillArray(ref _certstatustext);
            StringToArray(ref _certstatustext, certStatusText);

            char[] _selfcertstatustext = new char[selfCertText.Length + 1];
            SpaceFillArray(ref _selfcertstatustext);
            StringToArray(ref _selfcertstatustext, selfCertText);

            char[] _issuedatetext = new char[issueDateText.Length + 1];
            SpaceFillArray(ref _issuedatetext);
            StringToArray(ref _issuedatetext, issueDateText);

            char[] _expirationdatetext = new char[expirationDateText.Length + 1];
            SpaceFillArray(ref _expirationdatetext);
            StringToArray(ref _expirationdatetext, expirationDateText);

            char[] _restrictioncodetext = new char[restrictioncodetext.Length + 1];
            SpaceFillArray(ref _restrictioncodetext);
            StringToArray(ref _restrictioncodetext, restrictioncodetext);

            char[] _cdlendorsementtext = new char[cdlendorsementtext.Length + 1];
            SpaceFillArray(ref _cdlendorsementtext);
            StringToArray(ref _cdlendorsementtext, cdlendorsementtext);

            char[] _cdlrestrictiontext = new char[cdlrestrictiontext.Length + 1];
            SpaceFillArray(ref _cdlrestrictiontext);
            StringToArray(ref _cdlrestrictiontext, cdlrestrictiontext);

            char[] _noncdlendorsementtext = new char[noncdlendorsementtext.Length + 1];
            SpaceFillArray(ref _noncdlendorsementtext);
            StringToArray(ref _noncdlendorsementtext, noncdlendorsementtext);

            char[] _noncdlrestrictiontext = new char[noncdlrestricttiontext.Length + 1];
            SpaceFillArray(ref _noncdlrestrictiontext);
            StringToArray(ref _noncdlrestrictiontext, noncdlrestricttiontext);

            // This block and the following fixed-size arrays form fixed-width columns: a shorter
            // value is padded with spaces, a longer one is cut. "TODAYS DATE: " is 13 characters,
            // so a 27-wide date puts the CLIENT ID label exactly 40 characters into the line.
            char[] _todaysdate = new char[27];
            SpaceFillArray(ref _todaysdate);
            StringToArray(ref _todaysdate, date);

            // The client ID ends its line and is trimmed, so the 28 width only caps its length.
            // The same padded array is reused as the LIC value in the medical section.
            char[] _clientid = new char[28];
            SpaceFillArray(ref _clientid);
            StringToArray(ref _clientid, cid);

            // The name renders as Last,First,Middle. and is cut at 35 characters. A 10-letter
            // surname, a 6-letter given name and a 1-letter middle name make 20 characters plus 15
            // spaces of padding. Empty parts still leave their commas, giving Last,First,. when
            // there is no middle name.
            char[] _name = new char[35];
            SpaceFillArray(ref _name);
            string truncname = string.Empty;
            truncname = string.Format("{0},{1},{2}.", lastname, firstname, middlename);
            StringToArray(ref _name, truncname);

            // The medical examiner's name uses the same Last,First,Middle. pattern and the same
            // 35-character limit as the subject's name. It is trimmed when printed, so here the
            // width acts only as a cap.
            char[] _medName = new char[35];
            SpaceFillArray(ref _medName);
            string truncName = string.Empty;
            truncName = string.Format("{0},{1},{2}.", medEgaminerLastNameText, medEgaminerNameText, medEgaminerMidNameText);
            StringToArray(ref _medName, truncName);

            char[] _medTelephone = new char[medEgaminerTelephoneText.Length + 1];
            SpaceFillArray(ref _medTelephone);
            StringToArray(ref _medTelephone, medEgaminerTelephoneText);

            char[] _medNatRegID = new char[medNationalRegID.Length + 1];
            SpaceFillArray(ref _medNatRegID);
            StringToArray(ref _medNatRegID, medNationalRegID);

            char[] _medState = new char[medState.Length + 1];
            SpaceFillArray(ref _medState);
            StringToArray(ref _medState, medState);

            // The date of birth is padded to 16 after the 35-wide name and the 5-character "DOB: "
            // label. The SEX label therefore starts 56 characters into that line.
            char[] _dob = new char[16];
            SpaceFillArray(ref _dob);
            StringToArray(ref _dob, dob);

            char[] _sex = new char[18];
            SpaceFillArray(ref _sex);
            StringToArray(ref _sex, sex);

            // The address is padded to 32 and followed by "HEIGHT: " and a 15-wide height. This
            // puts the EYES label 55 characters into the line.
            char[] _address = new char[32];
            SpaceFillArray(ref _address);
            StringToArray(ref _address, addr);

            char[] _height = new char[15];
            SpaceFillArray(ref _height);
            StringToArray(ref _height, height);

            char[] _eyes = new char[18];
            SpaceFillArray(ref _eyes);
            StringToArray(ref _eyes, eyes);

            // City, state and ZIP share one line: the city is padded to 15, the state to 2, then
            // come a literal space and the 14-wide ZIP. COUNTY follows on the same line.
            char[] _city = new char[15];
            SpaceFillArray(ref _city);
            StringToArray(ref _city, city);

            // This field is exactly two characters wide. A longer state value keeps only its first
            // two characters, and an empty one prints as two spaces.
            char[] _state = new char[2];
            SpaceFillArray(ref _state);
            StringToArray(ref _state, state);

            char[] _zip = new char[14];
            SpaceFillArray(ref _zip);
            StringToArray(ref _zip, zip);

            char[] _county = new char[38];
            SpaceFillArray(ref _county);
            StringToArray(ref _county, county);

            // The motorist ID ends its own line and is trimmed, so the 39 width only limits how
            // many characters of the ID survive.
            char[] _motoristid = new char[39];
            SpaceFillArray(ref _motoristid);
            StringToArray(ref _motoristid, motoristid);

            char[] _licenseclass = new char[licenseclass.Length + 1];
            SpaceFillArray(ref _licenseclass);
            StringToArray(ref _licenseclass, licenseclass);

            // Expiration and status get 64 characters each. Both end their lines and are trimmed,
            // so the width only caps long values.
            char[] _licenseexpirationdatetext = new char[64];
            SpaceFillArray(ref _licenseexpirationdatetext);
            StringToArray(ref _licenseexpirationdatetext, licenseexpirationdate);

            char[] _licensestatustext = new char[64];
            SpaceFillArray(ref _licensestatustext);
            StringToArray(ref _licensestatustext, licensestatus);

            // The array _licensetype is filled from batchType and _licensestatusphrasetext from
            // batchDate. They print under the TYPE and DATE labels, with TYPE padded to 15 so that
            // DATE lands at a fixed column.
            char[] _licensetype = new char[15];
            SpaceFillArray(ref _licensetype);
            StringToArray(ref _licensetype, batchType);

            char[] _licensestatusphrasetext = new char[52];
            SpaceFillArray(ref _licensestatusphrasetext);
            StringToArray(ref _licensestatusphrasetext, batchDate);

            // The capture date is padded to 13 so the IMAGE label that follows on the same line
            // starts at a fixed position.
            char[] _imageCaptueDateText = new char[13];
            SpaceFillArray(ref _imageCaptueDateText);
            StringToArray(ref _imageCaptueDateText, imageCaptueDateText);

            char[] _deleteStatusText = new char[39];
            SpaceFillArray(ref _deleteStatusText);
            StringToArray(ref _deleteStatusText, deleteStatus);

            // These two arrays hold the metadata field name and value, each capped at 50
            // characters. They are printed only when both were found.
            char[] _restrictionText = new char[50];
            SpaceFillArray(ref _restrictionText);
            StringToArray(ref _restrictionText, restriction);

            char[] _licensestatusphrase = new char[50];
            SpaceFillArray(ref _licensestatusphrase);
            StringToArray(ref _licensestatusphrase, licensestatusphrase);

            // Lines are built in pairs. A padded left field is written with no line break, then a
            // right field is trimmed of its padding and closed with CRLF. Trimming is applied only
            // on the right side, where the padding would otherwise become trailing spaces at the
            // end of the line.
            toReturn += string.Format("TODAYS DATE: {0}", new string(_todaysdate));
            toReturn += string.Format("CLIENT ID: {0}", new string(_clientid).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("{0}", new string(_name));
            toReturn += string.Format("DOB: {0}", new string(_dob));
            toReturn += string.Format("SEX: {0}", new string(_sex).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("{0}", new string(_address));
            toReturn += string.Format("HEIGHT: {0}", new string(_height));
            toReturn += string.Format("EYES: {0}", new string(_eyes).TrimEnd(' ')) + "\r\n";
            // The city array's padding places the state directly after a 15-character city, and
            // the ZIP follows after one literal space.
            toReturn += string.Format("{0}{1} {2}", new string(_city), new string(_state), new string(_zip));
            toReturn += string.Format("COUNTY: {0}", new string(_county).TrimEnd(' ')) + "\r\n";
            // The motorist ID stands on its own line behind a fixed run of spaces. Its value is
            // trimmed so the line ends right after the ID.
            toReturn += string.Format("                         MOTORIST ID #: {0}", new string(_motoristid).TrimEnd(' ')) + "\r\n";
            // Which licence block prints depends only on NonLicenseTypeText. When it is present,
            // the NonLicense type, expiration and status are shown; otherwise the licence class,
            // expiration and status are shown. Either block has exactly three lines.
            if (!string.IsNullOrEmpty(licensetype))
            {
                if (!string.IsNullOrEmpty(permitclass))
                {
                    // The class array already carries one trailing space and the format adds
                    // another. A non-empty permit class is therefore separated from the class by
                    // two spaces.
                    toReturn += string.Format("LICENSE CLASS: {0} {1}", new string(_licensetypetext), new string(_permitclass).TrimEnd(' ')) + "\r\n";
                } else
                {
                    toReturn += string.Format("LICENSE CLASS: {0}", new string(_licensetypetext).TrimEnd(' ')) + "\r\n";
                }
                toReturn += string.Format("   EXPIRATION: {0}", new string(_nonlicenseexpirationdate).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("       STATUS: {0}", new string(_nonlicensestatus).TrimEnd(' ')) + "\r\n";
            }
            else
            {
                if (!string.IsNullOrEmpty(permitclass))
                {
                    // Same layout as the NonLicense branch, but using the licence class array.
                    // That array is also value length plus one, so the permit class again follows
                    // after two spaces.
                    toReturn += string.Format("LICENSE CLASS: {0} {1}", new string(_licenseclass), new string(_permitclass).TrimEnd(' ')) + "\r\n";
                }
                else
                {
                    toReturn += string.Format("LICENSE CLASS: {0}", new string(_licenseclass).TrimEnd(' ')) + "\r\n";
                }
                toReturn += string.Format("   EXPIRATION: {0}", new string(_licenseexpirationdatetext).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("       STATUS: {0}", new string(_licensestatustext).TrimEnd(' ')) + "\r\n";
            }

            // Each restriction or endorsement line appears only when its list collected at least
            // one value, so responses without CDL data produce none of these lines.
            if(!string.IsNullOrEmpty(restrictioncodetext))
            {
                toReturn += string.Format(" RESTRICTIONS: {0}", new string(_restrictioncodetext).TrimEnd(' ')) + "\r\n";
            }
            if(!string.IsNullOrEmpty(cdlendorsementtext))
            {
                toReturn += string.Format("CDL ENDORSEMENTS: {0}",new string(_cdlendorsementtext).TrimEnd(' ')) + "\r\n";
            }
            if(!string.IsNullOrEmpty(noncdlendorsementtext))
            {
                toReturn += string.Format("NON CDL ENDORSEMENTS: {0}", new string(_noncdlendorsementtext).TrimEnd(' ')) + "\r\n";
            }
            if(!string.IsNullOrEmpty(cdlrestrictiontext))
            {
                toReturn += string.Format("CDL RESTRICTIONS: {0}", new string(_cdlrestrictiontext).TrimEnd(' ')) + "\r\n";
            }
            if(!string.IsNullOrEmpty(noncdlrestricttiontext))
            {
                toReturn += string.Format("NON CDL RESTRICTIONS: {0}", new string(_noncdlrestrictiontext).TrimEnd(' ')) + "\r\n";
            }
            // A blank line separates the licence data from the batch and image lines. Those lines
            // are printed even when their values are empty.
            toReturn += "\r\n";
            toReturn += string.Format("TYPE: {0}", new string(_licensetype));
            toReturn += string.Format("DATE: {0}", new string(_licensestatusphrasetext).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("IMAGE CAPTURE DATE: {0}", new string(_imageCaptueDateText));
            toReturn += string.Format("IMAGE: {0}", new string(_deleteStatusText).TrimEnd(' ')) + "\r\n";
            toReturn += "\r\n";
            // The medical certification section is printed only when a certification status was
            // found. Its LIC line shows the client ID column collected from the Person ID, not a
            // separate licence number.
            if (!string.IsNullOrEmpty(certStatusText))
            {
                toReturn += " ***  MEDICAL CERTIFICATION  ***\r\n";
                toReturn += "\r\n";
                toReturn += string.Format("{0}: {1}", "LIC", new string(_clientid).TrimEnd(' ')) + "\r\n";
                // Status and self-certification text are joined by "- ". Because the status array
                // has one trailing space, a status X and text Y print as STATUS: X - Y.
                toReturn += string.Format("{0}: {1}- {2}", "STATUS", new string(_certstatustext), new string(_selfcertstatustext).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("{0}: {1}", "ISSUED DATE", new string(_issuedatetext).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("{0}: {1}", "EXPIRATION DATE", new string(_expirationdatetext).TrimEnd(' ')) + "\r\n";
                toReturn += "\r\n";
            }
            // The examiner section requires both a surname and a given name. Telephone, registry
            // ID and state print even when they are empty.
            if (!string.IsNullOrEmpty(medEgaminerLastNameText) && !string.IsNullOrEmpty(medEgaminerNameText))
            {
                toReturn += " ***  MEDICAL EXAMINER  ***\r\n";
                toReturn += "\r\n";
                toReturn += string.Format("{0}: {1}", "NAME", new string(_medName).TrimEnd(' '))   + "\r\n";
                toReturn += string.Format("{0}: {1}", "TELEPHONE NUMBER", new string(_medTelephone).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("{0}: {1}", "NATIONAL REGISTRY ID", new string(_medNatRegID).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("{0}: {1}", "STATE", new string(_medState).TrimEnd(' ')) + "\r\n";
                toReturn += "\r\n";
            }
            // Both metadata name and value must be present. Each is then printed trimmed on a line
            // of its own, with no label.
            if (!string.IsNullOrEmpty(restriction) && !string.IsNullOrEmpty(licensestatusphrase))
            {
                toReturn += new string(_restrictionText).TrimEnd(' ') + "\r\n";
                toReturn += new string(_licensestatusphrase).TrimEnd(' ') + "\r\n";
            }

            toReturn += "\r\n";
            // The summary line is printed unconditionally. With no totals in the response it reads
            // TOTAL 0 (SCOFFS 0 ON 0 DATES).
            toReturn += string.Format("SUSP/REV SUMMARY: TOTAL {0} (SCOFFS {1} ON {2} DATES)", totalScoffsNonScoffs, totalOpenScoffs, totalOpenScoffsDays) + "\r\n";
            return toReturn;
        }
        #endregion

        #region ProcessIncomingDLICWithdrawal
        /// <summary>
        /// Process the XML elements received from the DLIC Withdrwal  of the GALROTIX response.
        /// </summary>
        /// <param name="elements">The Driving license information extracted from the DLIC response.</param>
        /// <returns>Processed information of the DLIC Withdrwal from of the GALROTIX response.</returns>
        public string ProcessIncomingDLICWithdrawal(IEnumerable<XElement> elements)
        {
            string actionText = string.Empty;
            string dlwe = string.Empty;
            string dlwn = string.Empty;
            string dlwor = string.Empty;
            string dlwr = string.Empty;
            string dlwrd = string.Empty;
            string dlwrr = string.Empty;

            string toReturn = string.Empty;
            // Count() walks the sequence once just to test for emptiness, and the loop below walks
            // it again. An empty sequence returns an empty string with no banner at all.
            if (elements.Count() > 0)
            {
                // The banner and the blank line after it are written once, before the first
                // record.
                toReturn += string.Format("{0}", "******************** SUSPENSIONS/REVOCATIONS ********************") + "\r\n";
                toReturn += "\r\n";
                // Each element is one withdrawal record. Only its leaf descendants are examined,
                // so wrappers inside the record do not matter, only the local names of the
                // text-bearing tags.
                foreach (XElement xe in elements)
                {
                    // HasElements is false for elements with no child elements. Leaves are
                    // therefore selected even when they carry attributes.
                    var nodeElements = xe.Descendants().Where(e => e.HasElements == false);

                    foreach (XElement ele in nodeElements)
                    {
                        // A leaf that throws is skipped on its own, and the rest of the record is
                        // still read.
                        try
                        {
                            if (!string.IsNullOrEmpty(ele.Value))
                            {
                                switch (ele.Name.LocalName)
                                {
                                    // Each tag maps to exactly one field. When a record repeats a
                                    // tag, its later value is the one printed.
                                    case "DriverLicenseWithdrawalActionText":
                                        actionText = string.Empty;
                                        actionText = ele.Value;
                                        break;
                                    case "DriverLicenseWithdrawalEffectiveDate":
                                        dlwe = string.Empty;
                                        dlwe = ele.Value;
                                        break;
                                    case "DriverLicenseWithdrawalLocatorReferenceID":
                                        dlwor = string.Empty;
                                        dlwor = ele.Value;
                                        break;
                                    case "DriverLicenseWithdrawalReasonReferenceCodeText":
                                        dlwr = string.Empty;
                                        dlwr = ele.Value;
                                        break;
                                    // The court county code text feeds the LOCATION line of the
                                    // record.
                                    case "JudgementCourtCountyCodeText":
                                        dlwn = string.Empty;
                                        dlwn = ele.Value;
                                        break;
                                    // The reinstatement date and the order term reason make up the
                                    // CLEARED DATE line and the second REASON line.
                                    case "DriverLicenseWithdrawalReinstatementDate":
                                        dlwrd = string.Empty;
                                        dlwrd = ele.Value;
                                        break;
                                    case "OrderTermReasonCodeText":
                                        dlwrr = string.Empty;
                                        dlwrr = ele.Value;
                                        break;
                                    case "ServiceAgencyResponseText":
                                        if(xe.Value.Contains("<nysCommon:NYSMessage"))
                                        {
                                            xe.Value = string.Empty;
                                        }
                                        if (xe.Value.Contains("<n:NLETS"))
                                        {
                                            xe.Value = string.Empty;
                                        }
                                        break;
                                }

                            }
                        }
                        catch
                        {
                            //skip this level if its unavailable
                        }
                    }

                    // The widths that matter are 15 for TYPE and 12 for DATE. With 14-character
                    // labels they place ORDER # 55 characters into the line. The remaining widths
                    // only cap long values, because those fields end their lines and are trimmed.
                    char[] _dlwrd = new char[12];
                    SpaceFillArray(ref _dlwrd);
                    StringToArray(ref _dlwrd, dlwrd);

                    char[] _dlwrr = new char[50];
                    SpaceFillArray(ref _dlwrr);
                    StringToArray(ref _dlwrr, dlwrr);

                    char[] _actionText = new char[15];
                    SpaceFillArray(ref _actionText);
                    StringToArray(ref _actionText, actionText);

                    char[] _dlwe = new char[12];
                    SpaceFillArray(ref _dlwe);
                    StringToArray(ref _dlwe, dlwe);

                    char[] _dlwor = new char[30];
                    SpaceFillArray(ref _dlwor);
                    StringToArray(ref _dlwor, dlwor);

                    char[] _dlwr = new char[50];
                    SpaceFillArray(ref _dlwr);
                    StringToArray(ref _dlwr, dlwr);

                    char[] _dlwn = new char[50];
                    SpaceFillArray(ref _dlwn);
                    StringToArray(ref _dlwn, dlwn);

                    // TYPE, DATE and ORDER # share one line and rely on the padded arrays for
                    // spacing. Only the order number, which ends the line, is trimmed.
                    toReturn += string.Format("        TYPE: {0}", new string(_actionText));
                    toReturn += string.Format("        DATE: {0}", new string(_dlwe));
                    toReturn += string.Format("     ORDER #: {0}", new string(_dlwor).TrimEnd(' ')) + "\r\n";
                    // There are two REASON lines per record. The first shows the withdrawal reason
                    // code text, the second the order term reason listed under CLEARED DATE.
                    toReturn += string.Format("      REASON: {0}", new string(_dlwr).TrimEnd(' ')) + "\r\n";
                    toReturn += string.Format("    LOCATION: {0}", new string(_dlwn).TrimEnd(' ')) + "\r\n";
                    toReturn += string.Format("CLEARED DATE: {0}", new string(_dlwrd).TrimEnd(' ')) + "\r\n";
                    toReturn += string.Format("      REASON: {0}", new string(_dlwrr).TrimEnd(' ')) + "\r\n";

                    // A blank line closes each record, so consecutive withdrawals are separated
                    // visually.
                    toReturn += "\r\n";
                }
            }
            // Without records, the method returns string.Empty rather than a banner with no
            // entries.
            return toReturn;
        }
        #endregion

        #region ProcessIncomingDGRP
        /// <summary>
        /// Process the xml elements obtained from the DGRP GalroTix Response.
        /// </summary>
        /// <param name="elements">The Driving license information extracted from the DGRP response.</param>
        /// <param name="continueKeyCode">Indicates if the response has more records in the form of Pages.</param>
        /// <param name="caption">Title for the content being returned.</param>
        /// <returns>The formatted string for all the driving license info in the GALROTIX response.</returns>
        public string ProcessIncomingDGRP(IEnumerable<XElement> elements,
            IEnumerable<XElement> continueKeyCode,
            string caption)
        {
            string date = string.Empty;
            string cid = string.Empty;
            string lastname = string.Empty;
            string firstname = string.Empty;
            string middlename = string.Empty;
            string dob = string.Empty;
            string sex = string.Empty;
            string addr = string.Empty;
            string height = string.Empty;
            string eyes = string.Empty;
            string city = string.Empty;
            string county = string.Empty;
            string state = string.Empty;
            string zip = string.Empty;
            string motoristid = string.Empty;
            string licensestatus = string.Empty;
            string licenseexpirationdate = string.Empty;
            string licenseclass = string.Empty;
            string batchType = string.Empty;
            string batchDate = string.Empty;
            string imageCaptueDateText = string.Empty;
            string deleteStatus = string.Empty;
            string personSuffixName = string.Empty;
            string controlNumber = string.Empty;

            // The timestamp is padded into a 27-wide column, as in the DLIC report.
            date = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");

            string toReturn = string.Empty;
            // The caption line comes first, before any record.
            toReturn += caption + "\r\n";

            // Every entry overwrites the previous one, so the continuation key is the value of the
            // last element in continueKeyCode. An empty sequence leaves it empty.
            foreach (XElement xe in continueKeyCode)
            {
                controlNumber = xe.Value;
            }

            if (!string.IsNullOrEmpty(controlNumber))
            {
                char[] _controlNumber = new char[controlNumber.Length];
                SpaceFillArray(ref _controlNumber);
                StringToArray(ref _controlNumber, controlNumber);
            }

            // Each element is one record. Its leaf descendants are matched by local name alone,
            // without the parent and grandparent checks the flat DLIC parser uses.
            foreach (XElement xe in elements)
            {
                // HasElements being false selects the text-bearing leaves of the record, at any
                // depth.
                var nodeElements = xe.Descendants().Where(e => e.HasElements == false);

                foreach (XElement ele in nodeElements)
                {
                    // A leaf that throws is skipped without dropping the rest of its record.
                    try
                    {
                        if (!string.IsNullOrEmpty(ele.Value))
                        {
                            switch (ele.Name.LocalName)
                            {
                                // Assignments overwrite, so when a tag repeats inside one record
                                // the later value is kept.
                                case "PersonGivenName":
                                    firstname = string.Empty;
                                    firstname = ele.Value;
                                    break;
                                case "PersonMiddleName":
                                    middlename = string.Empty;
                                    middlename = ele.Value;
                                    break;
                                case "PersonSurName":
                                    lastname = string.Empty;
                                    lastname = ele.Value;
                                    break;
                                case "PersonBirthDate":
                                    dob = string.Empty;
                                    dob = ele.Value;
                                    break;
                                case "PersonHeightMeasure":
                                    height = string.Empty;
                                    height = ele.Value;
                                    height = height.Replace("0", " FEET ");
                                    break;
                                case "PersonSexCode":
                                    sex = string.Empty;
                                    sex = ele.Value;
                                    break;
                                case "PersonEyeColorCode":
                                    eyes = string.Empty;
                                    eyes = ele.Value;
                                    break;
                                case "StreetFullText":
                                    addr = string.Empty;
                                    addr = ele.Value;
                                    break;
                                case "LocationCityName":
                                    city = string.Empty;
                                    city = ele.Value;
                                    break;
                                case "LocationCountyName":
                                    county = string.Empty;
                                    county = ele.Value;
                                    break;
                                case "LocationStateNCICLISCode":
                                    state = string.Empty;
                                    state = ele.Value;
                                    break;
                                case "DriverLicenseNonCommercialClassText":
                                    licenseclass = xe.Value;
                                    break;
                                case "DriverAuthorizationExpirationDate":
                                    licenseexpirationdate = xe.Value;
                                    break;
                                case "DriverLicenseNonCommercialStatusText":
                                    licensestatus = xe.Value;
                                    break;
                                case "ImageCaptureDate":
                                    imageCaptueDateText = xe.Value;
                                    break;
                                case "ImageDeleteStatusText":
                                    deleteStatus = xe.Value;
                                    break;
                                // ID leaves are told apart by their direct parent: the postal
                                // code, another person ID or the driver authorization ID. IDs
                                // under any other parent are ignored.
                                case "ID":
                                    if (ele.Parent.Name.LocalName == "LocationPostalCodeID")
                                    {
                                        zip = ele.Value;
                                    }
                                    else if (ele.Parent.Name.LocalName == "PersonOtherID")
                                    {
                                        cid = ele.Value;
                                    }
                                    else if (ele.Parent.Name.LocalName == "DriverAuthorizationID")
                                    {
                                        motoristid = ele.Value;
                                    }
                                    break;
                                // This branch tests and clears the record element xe, not the leaf
                                // being inspected.
                                case "ServiceAgencyResponseText":
                                    if (xe.Value.Contains("<nysCommon:NYSMessage"))
                                    {
                                        xe.Value = string.Empty;
                                    }
                                    if (xe.Value.Contains("<n:NLETS"))
                                    {
                                        xe.Value = string.Empty;
                                    }
                                    break;
                            }
                        }
                    }
                    catch
                    {
                        //skip this element if its value cant be retrieved
                    }
                }

                // The column widths mirror the DLIC report: name 35, date of birth 16, sex 18,
                // address 32, height 15, city 15, state 2, ZIP 14.
                char[] _todaysdate = new char[27];
                SpaceFillArray(ref _todaysdate);
                StringToArray(ref _todaysdate, date);

                char[] _clientid = new char[28];
                SpaceFillArray(ref _clientid);
                StringToArray(ref _clientid, cid);

                char[] _name = new char[35];
                SpaceFillArray(ref _name);
                string truncname = string.Empty;
                truncname = string.Format("{0},{1},{2}.", lastname, firstname, middlename);
                StringToArray(ref _name, truncname);

                char[] _dob = new char[16];
                SpaceFillArray(ref _dob);
                StringToArray(ref _dob, dob);

                char[] _sex = new char[18];
                SpaceFillArray(ref _sex);
                StringToArray(ref _sex, sex);

                char[] _addr = new char[32];
                SpaceFillArray(ref _addr);
                StringToArray(ref _addr, addr);

                char[] _height = new char[15];
                SpaceFillArray(ref _height);
                StringToArray(ref _height, height);

                char[] _eyes = new char[18];
                SpaceFillArray(ref _eyes);
                StringToArray(ref _eyes, eyes);

                char[] _city = new char[15];
                SpaceFillArray(ref _city);
                StringToArray(ref _city, city);

                char[] _state = new char[2];
                SpaceFillArray(ref _state);
                StringToArray(ref _state, state);

                char[] _zip = new char[14];
                SpaceFillArray(ref _zip);
                StringToArray(ref _zip, zip);

                char[] _county = new char[38];
                SpaceFillArray(ref _county);
                StringToArray(ref _county, county);

                char[] _motoristid = new char[39];
                SpaceFillArray(ref _motoristid);
                StringToArray(ref _motoristid, motoristid);

                char[] _licenseclass = new char[64];
                SpaceFillArray(ref _licenseclass);
                StringToArray(ref _licenseclass, licenseclass);

                char[] _licenseexpirationdatetext = new char[64];
                SpaceFillArray(ref _licenseexpirationdatetext);
                StringToArray(ref _licenseexpirationdatetext, licenseexpirationdate);

                char[] _licensestatustext = new char[64];
                SpaceFillArray(ref _licensestatustext);
                StringToArray(ref _licensestatustext, licensestatus);

                char[] _licensetype = new char[15];
                SpaceFillArray(ref _licensetype);
                StringToArray(ref _licensetype, batchType);

                char[] _licensestatusphrasetext = new char[52];
                SpaceFillArray(ref _licensestatusphrasetext);
                StringToArray(ref _licensestatusphrasetext, batchDate);

                char[] _imageCaptueDateText = new char[13];
                SpaceFillArray(ref _imageCaptueDateText);
                StringToArray(ref _imageCaptueDateText, imageCaptueDateText);

                char[] _deleteStatusText = new char[39];
                SpaceFillArray(ref _deleteStatusText);
                StringToArray(ref _deleteStatusText, deleteStatus);

                // The HEDR line packs name, date of birth and sex into one row. It holds the
                // 35-wide name, a space, then the 16-wide date of birth directly followed by the
                // trimmed sex code.
                toReturn += string.Format("HEDR {0} {1}{2}", new string(_name), new string(_dob), new string(_sex).TrimEnd(' ')) + "\r\n";
                // City, state and ZIP appear here and again after the address. Both copies use the
                // same padded columns and a trimmed ZIP.
                toReturn += string.Format("{0}{1} {2}", new string(_city), new string(_state), new string(_zip).TrimEnd(' ')) + "\r\n";
                // The client ID comes from an ID under PersonOtherID and stands on its own line.
                toReturn += string.Format("CLIENT ID: {0}", new string(_clientid).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("DOB: {0}", new string(_dob));
                toReturn += string.Format("SEX: {0}", new string(_sex).TrimEnd(' ')) + "\r\n";
                // The address and height are padded so the EYES label follows at a fixed position
                // on the same line.
                toReturn += string.Format("{0}", new string(_addr));
                toReturn += string.Format("HEIGHT: {0}", new string(_height));
                toReturn += string.Format("EYES: {0}", new string(_eyes).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("{0}{1} {2}", new string(_city), new string(_state), new string(_zip).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("COUNTY: {0}", new string(_county).TrimEnd(' ')) + "\r\n";

                // Each record gets a " > CON" line whenever continueKeyCode supplied a non-empty
                // value. The marker depends only on that key, not on the record.
                if (!string.IsNullOrEmpty(controlNumber))
                {
                    toReturn += " > CON\r\n";
                }

                // A blank line closes each record.
                toReturn += "\r\n";
            }
            return toReturn;
        }
        #endregion

        #region ProcessIncomingRALL
        /// <summary>
        /// Process the xml elements obtained from the RALL GalroTix Response.
        /// </summary>
        /// <param name="elements">The registration information extracted from the RALL response.</param>
        /// <param name="continueKeyCode">Indicates if the response has more records in the form of Pages.</param>
        /// <param name="caption">Title for the content being returned.</param>
        /// <param name="clientOri">ORI of the req made by the user</param>
        /// <param name="correlationID">Unique ID generated by the system </param>
        /// <returns>Formatted string of all the registration info. obtained from GALROTIX request.</returns>
        public string ProcessIncomingRALL(IEnumerable<XElement> elements,
            IEnumerable<XElement> continueKeyCode,
            string caption, string clientOri, string correlationID)
        {
            // Initialising all return properties
            string firstname = string.Empty;
            string middlename = string.Empty;
            string lastname = string.Empty;
            string suffixname = string.Empty;
            string dob = string.Empty;
            string sex = string.Empty;
            string height = string.Empty;
            string eyes = string.Empty;
            string addr = string.Empty;
            string city = string.Empty;
            string county = string.Empty;
            string state = string.Empty;
            string zip = string.Empty;
            string cid = string.Empty;
            string motoristid = string.Empty;
            string logoName = string.Empty;
            string legendName = string.Empty;
            string licenseEffectiveDate = string.Empty;
            string licenseExpirationDate = string.Empty;
            string insuranceName = string.Empty;
            string carrierId = string.Empty;
            string statusDate = string.Empty;
            string licenseplate = string.Empty;
            string vin = string.Empty;
            string vehyear = string.Empty;
            string vehmake = string.Empty;
            string vehmakename = string.Empty;
            string vehmodel = string.Empty;
            string vehmodelname = string.Empty;
            string vehstyle = string.Empty;
            string vehstylename = string.Empty;
            string vehcolor = string.Empty;
            string vehcolorname = string.Empty;
            string vehweight = string.Empty;
            string licensexplatecategory = string.Empty;
            string status = string.Empty;
            string dmvclass = string.Empty;
            string caretaker = string.Empty;
            string date = string.Empty;
            string controlNumber = string.Empty;
            string licensePlateStyleCode = string.Empty;
            string plateLogoCode = string.Empty;
            string plateLocationText = string.Empty;
            string fieldName = string.Empty;
            string fieldValue = string.Empty;
            string organizationName = string.Empty;

            date = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");

            string toReturn = string.Empty;
            // The caption line comes first in the report.
            toReturn += caption + "\r\n";

            // The last entry of continueKeyCode wins. An empty sequence leaves controlNumber
            // empty.
            foreach (XElement xe in continueKeyCode)
            {
                controlNumber = xe.Value;
            }

            if (!string.IsNullOrEmpty(controlNumber))
            {
                char[] _controlNumber = new char[controlNumber.Length];
                SpaceFillArray(ref _controlNumber);
                StringToArray(ref _controlNumber, controlNumber);
            }
            // Elements are read as a flat sequence by local name, mostly without parent checks. A
            // tag that repeats anywhere overwrites its earlier value, so the last non-empty
            // occurrence is what prints.
            foreach (XElement xe in elements)
            {
                try
                {
                    // Empty elements are skipped, so they never clear a value collected earlier.
                    if (!string.IsNullOrEmpty(xe.Value))
                    {
                        switch (xe.Name.LocalName)
                        {
                            // The owner's name, birth date and sex are taken without checking
                            // where they sit. These four values also decide whether the driver
                            // lookup event is posted at the end.
                            case "PersonGivenName":
                                firstname = xe.Value;
                                break;
                            case "PersonMiddleName":
                                middlename = xe.Value;
                                break;
                            case "PersonSurName":
                                lastname = xe.Value;
                                break;
                            case "PersonSuffixName":
                                suffixname = xe.Value;
                                break;
                            case "PersonBirthDate":
                                dob = xe.Value;
                                break;
                            case "PersonSexCode":
                                sex = xe.Value;
                                break;
                            case "PersonHeightMeasure":
                                height = xe.Value;
                                height = height.Replace("0", " FEET ");
                                break;
                            case "PersonEyeColorCode":
                                eyes = xe.Value;
                                break;
                            // Only the street text directly inside LocationStreet is kept. Street
                            // text elsewhere in the response is ignored.
                            case "StreetFullText":
                                if (xe.Parent.Name.LocalName == "LocationStreet")
                                {
                                    addr = xe.Value;
                                }
                                break;
                            case "LocationCityName":
                                city = xe.Value;
                                break;
                            case "LocationCountyName":
                                county = xe.Value;
                                break;
                            case "LocationStateNCICLISCode":
                                state = xe.Value;
                                break;
                            // The plate style code, logo and legend share one line of the report,
                            // after LICENSE PLATE.
                            case "LicensePlateStyleCode":
                                licensePlateStyleCode = xe.Value;
                                break;
                            case "LicensePlateLogo":
                                logoName = xe.Value;
                                break;
                            case "LicensePlateLegend":
                                legendName = xe.Value;
                                break;
                            case "RegistrationEffectiveDate":
                                licenseEffectiveDate = xe.Value;
                                break;
                            case "InsuranceCarrierName":
                                insuranceName = xe.Value;
                                break;
                            case "RegistrationExpirationDate":
                                licenseExpirationDate = xe.Value;
                                break;
                            // StatusText and StatusDate are accepted only directly under
                            // RegistrationStatus. They print together on the STATUS line.
                            case "StatusText":
                                if (xe.Parent.Name.LocalName == "RegistrationStatus")
                                {
                                    status = xe.Value;
                                }
                                break;
                            // The generic ID tag is routed by its direct parent into eight fields:
                            // ZIP, the plate ID shown after LIC/ and LICENSE PLATE, insurance
                            // carrier ID, client ID, motorist ID, alpha plate ID, numeric plate ID
                            // and VIN. The checks run in order, and an ID under any other parent
                            // is dropped.
                            case "ID":
                                if (xe.Parent.Name.LocalName == "LocationPostalCodeID")
                                {
                                    zip = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "VehicleRegistrationPlateID")
                                {
                                    caretaker = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "InsuranceCarrierID")
                                {
                                    carrierId = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "PersonOtherID")
                                {
                                    cid = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "DriverAuthorizationID")
                                {
                                    motoristid = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "VehicleRegistrationAlphaPlateID")
                                {
                                    plateLocationText = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "VehicleRegistrationNumericPlateID")
                                {
                                    licenseplate = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "VehicleID")
                                {
                                    vin = xe.Value;
                                }
                                break;
                            // Codes and their text names are kept apart. Codes go to the
                            // VMA/VMO/VST/VCO line, names to the descriptive sentence.
                            case "VehicleModelYearDate":
                                vehyear = xe.Value;
                                break;
                            case "VehicleMakeCode":
                                vehmake = xe.Value;
                                break;
                            case "VehicleMakeCodeText":
                                vehmakename = xe.Value;
                                break;
                            case "VehicleModelCode":
                                vehmodel = xe.Value;
                                break;
                            case "VehicleModelCodeText":
                                vehmodelname = xe.Value;
                                break;
                            case "VehicleStyleCode":
                                vehstyle = xe.Value;
                                break;
                            case "PropertyStyleText":
                                vehstylename = xe.Value;
                                break;
                            case "VehicleColorPrimaryCode":
                                vehcolor = xe.Value;
                                break;
                            case "VehicleColorPrimaryText":
                                vehcolorname = xe.Value;
                                break;
                            // The unladen weight is printed before the literal POUNDS at the end
                            // of the vehicle sentence.
                            case "VehicleUnladenWeightMeasure":
                                vehweight = xe.Value;
                                break;
                            case "VehicleRegistrationPlateCategoryCode":
                                licensexplatecategory = xe.Value;
                                break;
                            case "StatusDate":
                                if (xe.Parent.Name.LocalName == "RegistrationStatus")
                                {
                                    statusDate = xe.Value;
                                }
                                break;
                            // Only the last metadata name and the last value survive. They print
                            // after the status block when both are present.
                            case "MetadataFieldName":
                                fieldName = xe.Value;
                                break;
                            case "MetadataFieldValueText":
                                fieldValue = xe.Value;
                                break;
                            // The organization name is accepted only under
                            // RegistrationPartyOrganization. When present, it replaces the person
                            // block in the REGISTERED TO section.
                            case "OrganizationName":
                                if (xe.Parent.Name.LocalName == "RegistrationPartyOrganization")
                                {
                                    organizationName = xe.Value;
                                }
                                break;
                            case "ServiceAgencyResponseText":
                                if (xe.Value.Contains("<nysCommon:NYSMessage"))
                                {
                                    xe.Value = string.Empty;
                                }
                                if (xe.Value.Contains("<n:NLETS"))
                                {
                                    xe.Value = string.Empty;
                                }
                                break;
                        }
                    }
                }
                catch
                {
                    // this exception can be ignored as it occurred when cant find a tag value and we are copying that property to input parameter
                }
            }

            // Most arrays are value length plus one, so each field prints as its value and one
            // trailing space. That space is the only separator between adjacent fields such as
            // VIN/, VYR/ and VMA/ on the same line. Nothing sized this way is ever truncated.
            char[] _organizationName = new char[organizationName.Length + 1];
            SpaceFillArray(ref _organizationName);
            StringToArray(ref _organizationName, organizationName);

            char[] _date = new char[date.Length + 1];
            SpaceFillArray(ref _date);
            StringToArray(ref _date, date);

            char[] _licensexplatecategory = new char[licensexplatecategory.Length + 1];
            SpaceFillArray(ref _licensexplatecategory);
            StringToArray(ref _licensexplatecategory, licensexplatecategory);

            char[] _vin = new char[vin.Length + 1];
            SpaceFillArray(ref _vin);
            StringToArray(ref _vin, vin);

            char[] _yr = new char[vehyear.Length + 1];
            SpaceFillArray(ref _yr);
            StringToArray(ref _yr, vehyear);

            char[] _veh_make = new char[vehmake.Length + 1];
            SpaceFillArray(ref _veh_make);
            StringToArray(ref _veh_make, vehmake);

            // The make, model, style and colour names use exact-length arrays with no trailing
            // space. The description format supplies its own spaces and commas between them.
            char[] _veh_makename = new char[vehmakename.Length];
            SpaceFillArray(ref _veh_makename);
            StringToArray(ref _veh_makename, vehmakename);

            char[] _veh_model = new char[vehmodel.Length + 1];
            SpaceFillArray(ref _veh_model);
            StringToArray(ref _veh_model, vehmodel);

            char[] _veh_modelname = new char[vehmodelname.Length];
            SpaceFillArray(ref _veh_modelname);
            StringToArray(ref _veh_modelname, vehmodelname);

            char[] _veh_st = new char[vehstyle.Length + 1];
            SpaceFillArray(ref _veh_st);
            StringToArray(ref _veh_st, vehstyle);

            char[] _veh_stnm = new char[vehstylename.Length];
            SpaceFillArray(ref _veh_stnm);
            StringToArray(ref _veh_stnm, vehstylename);

            char[] _veh_col = new char[vehcolor.Length + 1];
            SpaceFillArray(ref _veh_col);
            StringToArray(ref _veh_col, vehcolor);

            char[] _veh_colnm = new char[vehcolorname.Length];
            SpaceFillArray(ref _veh_colnm);
            StringToArray(ref _veh_colnm, vehcolorname);

            char[] _veh_weight = new char[vehweight.Length + 1];
            SpaceFillArray(ref _veh_weight);
            StringToArray(ref _veh_weight, vehweight);

            char[] _statusDate = new char[statusDate.Length + 1];
            SpaceFillArray(ref _statusDate);
            StringToArray(ref _statusDate, statusDate);

            char[] _caretaker = new char[caretaker.Length + 1];
            SpaceFillArray(ref _caretaker);
            StringToArray(ref _caretaker, caretaker);

            // The owner name parts are exact length too, and the format joins them with ", ". An
            // empty part produces a zero-length array, into which StringToArray copies nothing.
            char[] ln = new char[lastname.Length];
            char[] fn = new char[firstname.Length];
            char[] mn = new char[middlename.Length];
            char[] sn = new char[suffixname.Length];

            SpaceFillArray(ref ln);
            StringToArray(ref ln, lastname);

            SpaceFillArray(ref fn);
            StringToArray(ref fn, firstname);

            SpaceFillArray(ref mn);
            StringToArray(ref mn, middlename);

            SpaceFillArray(ref sn);
            StringToArray(ref sn, suffixname);

            char[] _dob = new char[dob.Length + 1];
            SpaceFillArray(ref _dob);
            StringToArray(ref _dob, dob);

            char[] _sex = new char[sex.Length + 1];
            SpaceFillArray(ref _sex);
            StringToArray(ref _sex, sex);

            char[] _addr = new char[addr.Length + 1];
            SpaceFillArray(ref _addr);
            StringToArray(ref _addr, addr);

            char[] _hgt = new char[height.Length + 1];
            SpaceFillArray(ref _hgt);
            StringToArray(ref _hgt, height);

            char[] _eyes = new char[eyes.Length + 1];
            SpaceFillArray(ref _eyes);
            StringToArray(ref _eyes, eyes);

            char[] _city = new char[city.Length + 1];
            SpaceFillArray(ref _city);
            StringToArray(ref _city, city);

            char[] _state = new char[state.Length + 1];
            SpaceFillArray(ref _state);
            StringToArray(ref _state, state);

            char[] _zip = new char[zip.Length + 1];
            SpaceFillArray(ref _zip);
            StringToArray(ref _zip, zip);

            char[] _county = new char[county.Length + 1];
            SpaceFillArray(ref _county);
            StringToArray(ref _county, county);

            char[] _caretakerid = new char[motoristid.Length + 1];
            SpaceFillArray(ref _caretakerid);
            StringToArray(ref _caretakerid, motoristid);

            char[] _caretakerlic = new char[cid.Length + 1];
            SpaceFillArray(ref _caretakerlic);
            StringToArray(ref _caretakerlic, cid);

            // The numeric plate ID is exact length because it is printed inside parentheses on the
            // registration class line.
            char[] _licenseplate = new char[licenseplate.Length];
            SpaceFillArray(ref _licenseplate);
            StringToArray(ref _licenseplate, licenseplate);

            char[] _dmvclass = new char[dmvclass.Length + 1];
            SpaceFillArray(ref _dmvclass);
            StringToArray(ref _dmvclass, dmvclass);

            char[] _status = new char[status.Length + 1];
            SpaceFillArray(ref _status);
            StringToArray(ref _status, status);

            char[] _plateLocationText = new char[plateLocationText.Length + 1];
            SpaceFillArray(ref _plateLocationText);
            StringToArray(ref _plateLocationText, plateLocationText);

            char[] _plateLocationCode = new char[licensePlateStyleCode.Length + 1];
            SpaceFillArray(ref _plateLocationCode);
            StringToArray(ref _plateLocationCode, licensePlateStyleCode);

            char[] _logoName = new char[logoName.Length + 1];
            SpaceFillArray(ref _logoName);
            StringToArray(ref _logoName, logoName);

            char[] _legendName = new char[legendName.Length + 1];
            SpaceFillArray(ref _legendName);
            StringToArray(ref _legendName, legendName);

            char[] _licenseEffectiveDate = new char[licenseEffectiveDate.Length + 1];
            SpaceFillArray(ref _licenseEffectiveDate);
            StringToArray(ref _licenseEffectiveDate, licenseEffectiveDate);

            char[] _insuranceName = new char[insuranceName.Length + 1];
            SpaceFillArray(ref _insuranceName);
            StringToArray(ref _insuranceName, insuranceName);

            // The carrier ID is exact length so that it sits flush inside the parentheses after
            // the insurance name.
            char[] _carrierID = new char[carrierId.Length];
            SpaceFillArray(ref _carrierID);
            StringToArray(ref _carrierID, carrierId);

            char[] _expirationDate = new char[licenseExpirationDate.Length + 1];
            SpaceFillArray(ref _expirationDate);
            StringToArray(ref _expirationDate, licenseExpirationDate);

            char[] _fieldname = new char[fieldName.Length + 1];
            SpaceFillArray(ref _fieldname);
            StringToArray(ref _fieldname, fieldName);

            char[] _fieldvalue = new char[fieldValue.Length + 1];
            SpaceFillArray(ref _fieldvalue);
            StringToArray(ref _fieldvalue, fieldValue);

            // The first line holds the plate ID, a literal single space after LIY/, and the
            // trimmed plate category. The plate ID array's own trailing space separates LIC/ from
            // LIY/.
            toReturn += string.Format("LIC/{0}", new string(_caretaker));
            toReturn += string.Format("LIY/{0}", " ");
            toReturn += string.Format("LIT/{0}", new string(_licensexplatecategory).TrimEnd(' ')) + "\r\n";
            // The second line carries VIN, year, make code, model code, style code and colour
            // code. Each value is followed by the one trailing space from its array, and only the
            // colour at the end is trimmed.
            toReturn += string.Format("VIN/{0}", new string(_vin));
            toReturn += string.Format("VYR/{0}", new string(_yr));
            toReturn += string.Format("VMA/{0}", new string(_veh_make));
            toReturn += string.Format("VMO/{0}", new string(_veh_model));
            toReturn += string.Format("VST/{0}", new string(_veh_st));
            toReturn += string.Format("VCO/{0}", new string(_veh_col).TrimEnd(' ')) + "\r\n";

            // The year array's trailing space separates the year from the make name. A year, make,
            // model, colour, style and weight therefore come out as YEAR MAKE MODEL, COLOUR STYLE,
            // WEIGHT POUNDS. With empty fields the commas and POUNDS still appear.
            toReturn += string.Format("{0}{1} {2}, {3} {4}, {5} POUNDS", new string(_yr), new string(_veh_makename), new string(_veh_modelname),
                new string(_veh_colnm), new string(_veh_stnm), new string(_veh_weight).TrimEnd(' ')) + "\r\n";
            toReturn += "\r\n";
            // The REGISTERED TO heading is printed whether an owner was found or not.
            toReturn += "** REGISTERED TO **\r\n";

            // A registering organization takes precedence. The person name, DOB and SEX are
            // printed only when OrganizationName was absent, while the address lines follow in
            // both cases.
            if (!string.IsNullOrEmpty(organizationName))
            {

                toReturn += string.Format("{0}: {1} ", "ORGANIZATION", new string(_organizationName).TrimEnd(' ')) + "\r\n";
            }
            else
            {
                // The name parts are joined with ", ", and the suffix follows the middle name
                // after one space. DOB and SEX then share the next line.
                toReturn += string.Format("{0}, {1}, {2} {3}", new string(ln), new string(fn), new string(mn), new string(sn).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("DOB/{0}", new string(_dob));
                toReturn += string.Format("SEX/{0}", new string(_sex).TrimEnd(' ')) + "\r\n";
            }
            toReturn += string.Format("{0}", new string(_addr));
            // The city and state arrays' trailing spaces provide the gaps after the commas. The
            // block closes with a blank line.
            toReturn += string.Format(" {0}, {1}{2}", new string(_city), new string(_state), new string(_zip).TrimEnd(' ')) + "\r\n\r\n";
            // LICENSE PLATE repeats the ID taken from VehicleRegistrationPlateID. The registration
            // class line shows the alpha plate ID with the numeric plate ID in parentheses.
            toReturn += string.Format("LICENSE PLATE: {0}", new string(_caretaker));
            toReturn += string.Format("    DMV REGISTRATION CLASS: {0}({1})", new string(_plateLocationText), new string(_licenseplate).TrimEnd(' ')) + "\r\n";
            // STYLE shows the plate style code, and LOGO and LEGEND follow on the same line. The
            // legend is trimmed because it ends the line.
            toReturn += string.Format("        STYLE: {0}", new string(_plateLocationCode));
            toReturn += string.Format("    LOGO: {0}", new string(_logoName));
            toReturn += string.Format("    LEGEND: {0}", new string(_legendName).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format(" PLATE ISSUED: {0}", new string(_licenseEffectiveDate).TrimEnd(' ')) + "\r\n\r\n";
            // The insurance carrier name is followed by its carrier ID in parentheses. The name
            // array's trailing space sits just before the opening parenthesis.
            toReturn += string.Format("    INSURANCE: {0}({1})", new string(_insuranceName), new string(_carrierID).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("REGISTRATION EXPIRATION DATE: {0}", new string(_expirationDate).TrimEnd(' ')) + "\r\n";
            // STATUS and STATUS DATE share one line, spaced by the status array's trailing space.
            toReturn += string.Format("STATUS: {0}", new string(_status));
            toReturn += string.Format("    STATUS DATE: {0}", new string(_statusDate).TrimEnd(' ')) + "\r\n";
            toReturn += "\r\n";

            //MetaData Field
            if (!string.IsNullOrEmpty(fieldName) && !string.IsNullOrEmpty(fieldValue))
            {
                // The metadata name and value each print trimmed on their own line, with no label.
                toReturn += new string(_fieldname).TrimEnd(' ') + "\r\n";
                toReturn += new string(_fieldvalue).TrimEnd(' ') + "\r\n";
            }

            toReturn += "\r\n";

            // The lookup event needs surname, given name, birth date and sex. It is posted after
            // the report text is complete, with a null sender. It carries the requesting ORI, the
            // correlation ID, the full owner name, birth date, sex and the state collected above.
            // Without an event board nothing is posted and the returned text is the same.
            if (!string.IsNullOrEmpty(lastname) && !string.IsNullOrEmpty(firstname) && !string.IsNullOrEmpty(dob) && !string.IsNullOrEmpty(sex))
            {
                if (_eventBoard != null)
                 _eventBoard.PostEvent(null, new AutoDriverLookupEventArgs(clientOri, correlationID, lastname, firstname, middlename, suffixname, dob, sex, state));
            }
            return toReturn;
        }
        #endregion

        #region ProcessIncomingWINQ
        /// <summary>
        /// Processes the WINQ Incoming XML Response with the full information.
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public string ProcessIncomingWINQ(IEnumerable<XElement> elements, string caption)
        {
            // Full layout: this overload delegates with abbreviateInformation set to false.
            return ProcessIncomingWINQ(elements, caption, false);
        }

        /// <summary>
        /// Processes the WINQ Incoming XML Response. 
        /// This is sadly a special iteration of the XML response as the response is non-standard. 
        /// It consists of info that we need to access that is mixed in with XSD responses per State. 
        /// The issue is that it exists in layers for the per-State XSD responses and not pulled out of them to point to it. 
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        public string ProcessIncomingWINQ(IEnumerable<XElement> elements, string caption, bool abbreviateInformation)
        {
            // All fields start empty, so missing tags print as blank columns. The state ID and SSN
            // are later written straight from their strings, not through padded arrays.
            string cd = string.Empty;
            string firstname = string.Empty;
            string middlename = string.Empty;
            string lastname = string.Empty;
            string suffixname = string.Empty;
            string dob = string.Empty;
            string sex = string.Empty;
            string height = string.Empty;
            string race = string.Empty;
            string eyes = string.Empty;
            string hair = string.Empty;
            string soc = string.Empty;
            string nysid = string.Empty;
            string wpr = string.Empty;
            string wcause = string.Empty;
            string warrantdate = string.Empty;
            string warrantno = string.Empty;
            string warranttype = string.Empty;
            string warrantstatus = string.Empty;
            string orid = string.Empty;
            string orgUnitName = string.Empty;

            string toReturn = string.Empty;
            // The caption is followed by a blank line. GetResponseData passes an empty caption, so
            // there the output begins with two line breaks.
            toReturn += caption + "\r\n\r\n";
            // Elements are read as a flat sequence with parent checks. An element whose parent
            // chain is too short throws, and the empty catch skips just that element.
            foreach (XElement xe in elements)
            {
                try
                {
                    if (!string.IsNullOrEmpty(xe.Value))
                    {
                        switch (xe.Name.LocalName)
                        {
                            // Caveat text is kept only when it sits directly in WantedRecord. It
                            // is printed only in the full layout.
                            case "CaveatText":
                                if (xe.Parent.Name.LocalName == "WantedRecord")
                                {
                                    cd = xe.Value;
                                }
                                break;
                            // Name parts sit one level below Person, so their grandparent is
                            // checked. The other personal fields are direct children of Person and
                            // are checked against their parent.
                            case "PersonGivenName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    firstname = xe.Value;
                                }
                                break;
                            case "PersonMiddleName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    middlename = xe.Value;
                                }
                                break;
                            case "PersonSurName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    lastname = xe.Value;
                                }
                                break;
                            case "PersonSuffixName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    suffixname = xe.Value;
                                }
                                break;
                            case "PersonBirthDate":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    dob = xe.Value;
                                }
                                break;
                            // A three-character height is read as one digit of feet and two of
                            // inches. For example, 510 becomes "5 FEET 10" and 507 becomes "5 FEET
                            // 7 ": the leading zero of the inches is dropped and a space added in
                            // its place. Heights of any other length are shown as received.
                            case "PersonHeightMeasure":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    height = xe.Value;
                                    if (height.Length == 3)
                                    {
                                        string feet = height.Substring(0, 1);
                                        string inches = height.Substring(1, 2);
                                        if (inches.Substring(0, 1) == "0")
                                        {
                                            inches = inches.Substring(1, 1) + " ";
                                        }
                                        height = string.Format("{0} FEET {1}", feet, inches);
                                    }
                                }
                                break;
                            case "PersonSexCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    sex = xe.Value;
                                }
                                break;
                            case "PersonRaceCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    race = xe.Value;
                                }
                                break;
                            case "PersonEyeColorCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    eyes = xe.Value;
                                }
                                break;
                            case "PersonHairColorCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    hair = xe.Value;
                                }
                                break;
                            case "ServiceAgencyResponseText":
                                if (xe.Value.Contains("<nysCommon:NYSMessage"))
                                {
                                    xe.Value = string.Empty;
                                }
                                if (xe.Value.Contains("<n:NLETS"))
                                {
                                    xe.Value = string.Empty;
                                }
                                break;
                            // IDs are routed by the name of their direct parent: WPR number, ORI,
                            // state ID, warrant number or SSN. An ID under any other parent is
                            // ignored.
                            case "ID":
                                switch (xe.Parent.Name.LocalName)
                                {
                                    case "WPRNumber":
                                        wpr = xe.Value;
                                        break;
                                    case "OrganizationORIID":
                                        orid = xe.Value;
                                        break;
                                    case "PersonStateID":
                                        nysid = xe.Value;
                                        break;
                                    // The warrant number can come either from an ID under
                                    // WarrantNumber or from a WarrantNumber tag directly in
                                    // Warrant. Both write warrantno, so whichever appears later
                                    // wins.
                                    case "WarrantNumber":
                                        warrantno = xe.Value;
                                        break;
                                    case "PersonSSNID":
                                        soc = xe.Value;
                                        break;
                                }
                                break;
                            // The organization unit name counts only directly under Organization.
                            // It prints next to the ORI.
                            case "OrganizationUnitName":
                                if (xe.Parent.Name.LocalName == "Organization")
                                {
                                    orgUnitName = xe.Value;
                                }
                                break;
                            // Miscellaneous text under AdditionalInformation becomes the closing
                            // paragraph of the full layout.
                            case "MiscellaneousText":
                                if (xe.Parent.Name.LocalName == "AdditionalInformation")
                                {
                                    wcause = xe.Value;
                                }
                                break;
                            case "WarrantDate":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warrantdate = xe.Value;
                                }
                                break;
                            case "WarrantNumber":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warrantno = xe.Value;
                                }
                                break;
                            case "WarrantTypeCode":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warranttype = xe.Value;
                                }
                                break;
                            case "WarrantStatusCode":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warrantstatus = xe.Value;
                                }
                                break;
                        }
                    }
                }
                catch { }
            }

            // These arrays are value length plus one, giving each value a single trailing space.
            // That space separates it from the next label on the same line.
            char[] _cd = new char[cd.Length + 1];
            SpaceFillArray(ref _cd);
            StringToArray(ref _cd, cd);

            // The name is capped at 35 characters. When a suffix is present, it follows the
            // Last,First,Middle. part after one space and counts toward the same limit.
            char[] _nam = new char[35];
            SpaceFillArray(ref _nam);
            string truncname = string.Empty;
            if (!string.IsNullOrEmpty(suffixname))
            {
                truncname = string.Format("{0},{1},{2}. {3}", lastname, firstname, middlename, suffixname);
            }
            else
            {
                truncname = string.Format("{0},{1},{2}.", lastname, firstname, middlename);
            }
            StringToArray(ref _nam, truncname);

            char[] _dob = new char[dob.Length + 1];
            SpaceFillArray(ref _dob);
            StringToArray(ref _dob, dob);

            char[] _sex = new char[sex.Length + 1];
            SpaceFillArray(ref _sex);
            StringToArray(ref _sex, sex);

            char[] _height = new char[height.Length + 1];
            SpaceFillArray(ref _height);
            StringToArray(ref _height, height);

            char[] _race = new char[race.Length + 1];
            SpaceFillArray(ref _race);
            StringToArray(ref _race, race);

            char[] _eyes = new char[eyes.Length + 1];
            SpaceFillArray(ref _eyes);
            StringToArray(ref _eyes, eyes);

            char[] _hair = new char[hair.Length + 1];
            SpaceFillArray(ref _hair);
            StringToArray(ref _hair, hair);

            char[] _wpr = new char[wpr.Length + 1];
            SpaceFillArray(ref _wpr);
            StringToArray(ref _wpr, wpr);

            char[] _wcause = new char[wcause.Length + 1];
            SpaceFillArray(ref _wcause);
            StringToArray(ref _wcause, wcause);

            char[] _warrantdate = new char[warrantdate.Length + 1];
            SpaceFillArray(ref _warrantdate);
            StringToArray(ref _warrantdate, warrantdate);

            char[] _warrantno = new char[warrantno.Length + 1];
            SpaceFillArray(ref _warrantno);
            StringToArray(ref _warrantno, warrantno);

            char[] _warranttype = new char[warranttype.Length + 1];
            SpaceFillArray(ref _warranttype);
            StringToArray(ref _warranttype, warranttype);

            char[] _warrantstatus = new char[warrantstatus.Length + 1];
            SpaceFillArray(ref _warrantstatus);
            StringToArray(ref _warrantstatus, warrantstatus);

            char[] _orid = new char[orid.Length + 1];
            SpaceFillArray(ref _orid);
            StringToArray(ref _orid, orid);

            char[] _orgName = new char[orgUnitName.Length + 1];
            SpaceFillArray(ref _orgName);
            StringToArray(ref _orgName, orgUnitName);

            // The NYSID banner follows the caption in both layouts. With no state ID it still
            // prints, with an empty value between the rules.
            toReturn += string.Format("=============== NYSID: {0} ===============", nysid) + "\r\n\r\n";
            // Abbreviated mode, which GetResponseData uses for embedded wanted records, drops the
            // MKE heading, the caveat text, the NYSID line and the whole warrant block. It keeps
            // the banner, the ORI and organization, and the physical description lines.
            if (!abbreviateInformation)
            {
                toReturn += string.Format("{0}", "MKE/WANTED PERSON") + "\r\n\r\n";
            }
            // The ORI array's trailing space separates it from the ORGANIZATION NAME label. The
            // organization name is trimmed and followed by a blank line.
            toReturn += string.Format("ORI/{0}", new string(_orid));
            toReturn += string.Format("ORGANIZATION NAME/{0}", new string(_orgName).TrimEnd(' ')) + "\r\n\r\n";
            if (!abbreviateInformation)
            {
                toReturn += string.Format("{0}", new string(_cd).TrimEnd(' ')) + "\r\n\r\n";
            }
            // NAM, RAC, SEX and DOB share one line. The 35-wide name column fixes where RAC
            // starts, and the other values are separated by their single trailing space.
            toReturn += string.Format("NAM/{0}", new string(_nam));
            toReturn += string.Format("RAC/{0}", new string(_race));
            toReturn += string.Format("SEX/{0}", new string(_sex));
            toReturn += string.Format("DOB/{0}", new string(_dob).TrimEnd(' ')) + "\r\n";
            // HGT, EYE and HAI share the next line with SOC, which is indented by a fixed run of
            // spaces.
            toReturn += string.Format("HGT/{0}", new string(_height));
            toReturn += string.Format("EYE/{0}", new string(_eyes));
            toReturn += string.Format("HAI/{0}", new string(_hair));
            toReturn += string.Format("         SOC/{0}", soc.TrimEnd(' ')) + "\r\n";
            if (!abbreviateInformation)
            {
                // This is the only place the state ID appears besides the banner, printed from the
                // raw string.
                toReturn += string.Format("NYSID/{0}", nysid.TrimEnd(' ')) + "\r\n";

                toReturn += string.Format("WARRANT DATE/{0}", new string(_warrantdate).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("WARRANT NUMBER/{0}", new string(_warrantno).TrimEnd(' ')) + "\r\n";
                toReturn += string.Format("WARRANT TYPE/{0}", new string(_warranttype).TrimEnd(' ')) + "\r\n";
                // The warrant lines are printed even when empty. A blank line then separates them
                // from the WPR number and the closing text.
                toReturn += string.Format("WARRANT STATUS/{0}", new string(_warrantstatus).TrimEnd(' ')) + "\r\n\r\n";
                toReturn += string.Format("WPR/{0}", new string(_wpr).TrimEnd(' ')) + "\r\n\r\n";
                toReturn += string.Format("{0}", new string(_wcause).TrimEnd(' ')) + "\r\n";
            }
                

            return toReturn;
        }
        #endregion

        #region ProcessIncomingPTST
        /// <summary>
        /// Processes the GALROTIX PTST GALROTIX Response that is a type of WINQ and hence special treatment
        /// is necessary for this response. 
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        public string ProcessIncomingPTST(IEnumerable<XElement> elements, string caption)
        {
            // The collection mirrors the WINQ parser without the state ID and SSN, uses a
            // different height rule, and has no abbreviated mode.
            string cd = string.Empty;
            string firstname = string.Empty;
            string middlename = string.Empty;
            string lastname = string.Empty;
            string suffixname = string.Empty;
            string dob = string.Empty;
            string sex = string.Empty;
            string height = string.Empty;
            string race = string.Empty;
            string eyes = string.Empty;
            string hair = string.Empty;
            string wpr = string.Empty;
            string wcause = string.Empty;
            string warrantdate = string.Empty;
            string warrantno = string.Empty;
            string warranttype = string.Empty;
            string warrantstatus = string.Empty;
            string orid = string.Empty;
            string orgUnitName = string.Empty;

            string toReturn = string.Empty;
            // The caption is followed by a blank line before the caveat text.
            toReturn += caption + "\r\n\r\n";
            // The sequence is flat, and each element's own text is inspected. An element whose
            // parent chain is too short throws and is skipped by the empty catch.
            foreach (XElement xe in elements)
            {
                try
                {
                    if (!string.IsNullOrEmpty(xe.Value))
                    {
                        switch (xe.Name.LocalName)
                        {
                            case "CaveatText":
                                if (xe.Parent.Name.LocalName == "WantedRecord")
                                {
                                    cd = xe.Value;
                                }
                                break;
                            // Name parts are checked against their grandparent Person. The other
                            // personal fields are checked against their direct parent.
                            case "PersonGivenName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    firstname = xe.Value;
                                }
                                break;
                            case "PersonMiddleName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    middlename = xe.Value;
                                }
                                break;
                            case "PersonSurName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    lastname = xe.Value;
                                }
                                break;
                            case "PersonSuffixName":
                                if (xe.Parent.Parent.Name.LocalName == "Person")
                                {
                                    suffixname = xe.Value;
                                }
                                break;
                            case "PersonBirthDate":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    dob = xe.Value;
                                }
                                break;
                            case "PersonHeightMeasure":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    height = xe.Value;
                                    height = height.Replace("0", " FEET ");
                                }
                                break;
                            case "PersonSexCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    sex = xe.Value;
                                }
                                break;
                            case "PersonRaceCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    race = xe.Value;
                                }
                                break;
                            case "PersonEyeColorCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    eyes = xe.Value;
                                }
                                break;
                            case "PersonHairColorCode":
                                if (xe.Parent.Name.LocalName == "Person")
                                {
                                    hair = xe.Value;
                                }
                                break;
                            case "ServiceAgencyResponseText":
                                if (xe.Value.Contains("<nysCommon:NYSMessage"))
                                {
                                    xe.Value = string.Empty;
                                }
                                if (xe.Value.Contains("<n:NLETS"))
                                {
                                    xe.Value = string.Empty;
                                }
                                break;
                            // Only two kinds of ID matter here, the WPR number and the ORI. An ID
                            // under any other parent is ignored.
                            case "ID":
                                if (xe.Parent.Name.LocalName == "WPRNumber")
                                {
                                    wpr = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "OrganizationORIID")
                                {
                                    orid = xe.Value;
                                }
                                break;
                            case "OrganizationUnitName":
                                if (xe.Parent.Name.LocalName == "Organization")
                                {
                                    orgUnitName = xe.Value;
                                }
                                break;
                            case "MiscellaneousText":
                                if (xe.Parent.Name.LocalName == "AdditionalInformation")
                                {
                                    wcause = xe.Value;
                                }
                                break;
                            case "WarrantDate":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warrantdate = xe.Value;
                                }
                                break;
                            case "WarrantNumber":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warrantno = xe.Value;
                                }
                                break;
                            case "WarrantTypeCode":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warranttype = xe.Value;
                                }
                                break;
                            case "WarrantStatusCode":
                                if (xe.Parent.Name.LocalName == "Warrant")
                                {
                                    warrantstatus = xe.Value;
                                }
                                break;
                        }
                    }
                }
                catch { }
            }

            // Most arrays are value length plus one, so each value carries one trailing space that
            // separates it from the next label.
            char[] _cd = new char[cd.Length + 1];
            SpaceFillArray(ref _cd);
            StringToArray(ref _cd, cd);

            // The name is capped at 35 characters, with the optional suffix after
            // Last,First,Middle. as in the WINQ layout.
            char[] _nam = new char[35];            
            SpaceFillArray(ref _nam);
            string truncname = string.Empty;
            if(!string.IsNullOrEmpty(suffixname))
            {
                truncname = string.Format("{0},{1},{2}. {3}", lastname, firstname, middlename, suffixname);
            }
            else
            {
                truncname = string.Format("{0},{1},{2}.", lastname, firstname, middlename);
            }
            StringToArray(ref _nam, truncname);
            
            char[] _dob = new char[dob.Length + 1];
            SpaceFillArray(ref _dob);
            StringToArray(ref _dob, dob);

            char[] _sex = new char[sex.Length + 1];
            SpaceFillArray(ref _sex);
            StringToArray(ref _sex, sex);

            char[] _height = new char[height.Length + 1];
            SpaceFillArray(ref _height);
            StringToArray(ref _height, height);

            char[] _race = new char[race.Length + 1];
            SpaceFillArray(ref _race);
            StringToArray(ref _race, race);

            char[] _eyes = new char[eyes.Length + 1];
            SpaceFillArray(ref _eyes);
            StringToArray(ref _eyes, eyes);

            char[] _hair = new char[hair.Length + 1];
            SpaceFillArray(ref _hair);
            StringToArray(ref _hair, hair);

            char[] _wpr = new char[wpr.Length + 1];
            SpaceFillArray(ref _wpr);
            StringToArray(ref _wpr, wpr);

            char[] _wcause = new char[wcause.Length + 1];
            SpaceFillArray(ref _wcause);
            StringToArray(ref _wcause, wcause);

            char[] _warrantdate = new char[warrantdate.Length + 1];
            SpaceFillArray(ref _warrantdate);
            StringToArray(ref _warrantdate, warrantdate);

            char[] _warrantno = new char[warrantno.Length + 1];
            SpaceFillArray(ref _warrantno);
            StringToArray(ref _warrantno, warrantno);

            char[] _warranttype = new char[warranttype.Length + 1];
            SpaceFillArray(ref _warranttype);
            StringToArray(ref _warranttype, warranttype);

            char[] _warrantstatus = new char[warrantstatus.Length + 1];
            SpaceFillArray(ref _warrantstatus);
            StringToArray(ref _warrantstatus, warrantstatus);

            char[] _orid = new char[orid.Length + 1];
            SpaceFillArray(ref _orid);
            StringToArray(ref _orid, orid);

            char[] _orgName = new char[orgUnitName.Length + 1];
            SpaceFillArray(ref _orgName);
            StringToArray(ref _orgName, orgUnitName);

            // The layout is fixed. Caveat text comes first, then the MKE heading, ORI and
            // organization, the description lines, the warrant details, the WPR number and the
            // additional text.
            toReturn += string.Format("{0}", new string(_cd).TrimEnd(' ')) + "\r\n\r\n";
            toReturn += string.Format("{0}", "MKE/WANTED PERSON") + "\r\n\r\n";
            toReturn += string.Format("ORI/{0}", new string(_orid));
            toReturn += string.Format("ORGANIZATION NAME/{0}", new string(_orgName).TrimEnd(' ')) + "\r\n\r\n";
            toReturn += string.Format("NAM/{0}", new string(_nam));
            toReturn += string.Format("RAC/{0}", new string(_race));
            toReturn += string.Format("SEX/{0}", new string(_sex));
            toReturn += string.Format("DOB/{0}", new string(_dob).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("HGT/{0}", new string(_height));
            toReturn += string.Format("EYE/{0}", new string(_eyes));
            // HAI closes the description line and a blank line follows. Unlike WINQ, there is no
            // SOC field here.
            toReturn += string.Format("HAI/{0}", new string(_hair).TrimEnd(' ')) + "\r\n\r\n";
            toReturn += string.Format("WARRANT DATE/{0}", new string(_warrantdate).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("WARRANT NUMBER/{0}", new string(_warrantno).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("WARRANT TYPE/{0}", new string(_warranttype).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("WARRANT STATUS/{0}", new string(_warrantstatus).TrimEnd(' ')) + "\r\n\r\n";
            // WPR is printed from the raw string rather than through its padded array.
            toReturn += string.Format("WPR/{0}", wpr.TrimEnd(' ')) + "\r\n\r\n";
            toReturn += string.Format("{0}", new string(_wcause).TrimEnd(' ')) + "\r\n";


            return toReturn;
        }
        #endregion

        #region ProcessIncomingTTST
        /// <summary>
        /// Processes the Incoming TTST response from GALROTIX. 
        /// The special condition to be aware of is that this response is non-standard and so needs custom interpretation. 
        /// This method will perform that function and return a friendly-looking string to be used for the MDT.
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        public string ProcessIncomingTTST(IEnumerable<XElement> elements, string caption)
        {
            //create a nice formatted string
            string cd = string.Empty;
            string vin = string.Empty;
            string plateno = string.Empty;
            string vehyear = string.Empty;
            string vehmake = string.Empty;
            string vehmodel = string.Empty;
            string vehstyle = string.Empty;
            string vehcolor = string.Empty;
            string license_regised = string.Empty;
            string verifynumber = string.Empty;

            string toReturn = string.Empty;
            // The caption is followed by a blank line before the fixed MKE heading.
            toReturn += caption + "\r\n\r\n";
            // The sequence is flat, and each element is matched by local name. A failing element
            // is skipped by the empty catch.
            foreach (XElement xe in elements)
            {
                try
                {
                    if (!string.IsNullOrEmpty(xe.Value))
                    {
                        switch (xe.Name.LocalName)
                        {
                            // Only a caveat whose upper-cased text contains IMPOUNDED VEHICLE is
                            // kept, so the test ignores case. Other caveats in the record are
                            // ignored, and among matching ones the last wins.
                            case "CaveatText":
                                if (xe.Value.ToUpper().Contains("IMPOUNDED VEHICLE"))
                                {
                                    cd = xe.Value;
                                }
                                break;
                            // An ID is taken as the VIN under VehicleID or as the plate number
                            // under VehicleRegistrationPlateID. IDs under other parents are
                            // ignored.
                            case "ID":
                                if (xe.Parent.Name.LocalName == "VehicleID")
                                {
                                    vin = xe.Value;
                                }
                                else if (xe.Parent.Name.LocalName == "VehicleRegistrationPlateID")
                                {
                                    plateno = xe.Value;
                                }
                                break;
                            case "VehicleModelYearDate":
                                vehyear = xe.Value;
                                break;
                            case "VehicleMakeCode":
                                vehmake = xe.Value;
                                break;
                            case "VehicleModelCode":
                                vehmodel = xe.Value;
                                break;
                            case "VehicleStyleCode":
                                vehstyle = xe.Value;
                                break;
                            case "VehicleColorPrimaryCode":
                                vehcolor = xe.Value;
                                break;
                            case "VehicleRegistrationPlateCategoryCode":
                                license_regised = xe.Value;
                                break;
                            // IDExpirationDate is stored in verifynumber and printed under the ID
                            // EXPIRATION DATE label.
                            case "IDExpirationDate":
                                verifynumber = xe.Value;
                                break;
                        }
                    }
                }
                catch { }
            }
            // The arrays are value length plus one, so each code prints with one trailing space
            // before the next label on its line.
            char[] _cd = new char[cd.Length + 1];
            SpaceFillArray(ref _cd);
            StringToArray(ref _cd, cd);

            char[] _license_regised = new char[license_regised.Length + 1];
            SpaceFillArray(ref _license_regised);
            StringToArray(ref _license_regised, license_regised);
            
            char[] _vin = new char[vin.Length + 1];
            SpaceFillArray(ref _vin);
            StringToArray(ref _vin, vin);
            
            char[] _vehyear = new char[vehyear.Length + 1];
            SpaceFillArray(ref _vehyear);
            StringToArray(ref _vehyear, vehyear);
            
            char[] _vehmake = new char[vehmake.Length + 1];
            SpaceFillArray(ref _vehmake);
            StringToArray(ref _vehmake, vehmake);

            char[] _vehmodel = new char[vehmodel.Length + 1];
            SpaceFillArray(ref _vehmodel);
            StringToArray(ref _vehmodel, vehmodel);
            
            char[] _vehstyle = new char[vehstyle.Length + 1];
            SpaceFillArray(ref _vehstyle);
            StringToArray(ref _vehstyle, vehstyle);
            
            char[] _vehcolor = new char[vehcolor.Length + 1];
            SpaceFillArray(ref _vehcolor);
            StringToArray(ref _vehcolor, vehcolor);
            
            char[] _verifynumber = new char[verifynumber.Length + 1];
            SpaceFillArray(ref _verifynumber);
            StringToArray(ref _verifynumber, verifynumber);

            // A fixed heading comes first, then the caveat, VIN with the plate category, the ID
            // expiration date, and one line of year, make, model, style and colour codes.
            toReturn += string.Format("{0}", "MKE/IMPOUNDED VEHICLE") + "\r\n\r\n";
            toReturn += string.Format("{0}", new string(_cd).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("VIN/{0}", new string(_vin));
            toReturn += string.Format("LIT/{0}", new string(_license_regised).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("ID EXPIRATION DATE/{0}", new string(_verifynumber).TrimEnd(' ')) + "\r\n";
            toReturn += string.Format("VYR/{0}", new string(_vehyear));
            toReturn += string.Format("VMA/{0}", new string(_vehmake));
            toReturn += string.Format("VMO/{0}", new string(_vehmodel));
            toReturn += string.Format("VST/{0}", new string(_vehstyle));
            toReturn += string.Format("VCO/{0}", new string(_vehcolor).TrimEnd(' ')) + "\r\n";

            return toReturn;
        }
        #endregion

        #region GetResponseData
        /// <summary>
        /// Generic dump without the embedded WINQ summary: delegates with fromWINQ set to false.
        /// </summary>
        public string GetResponseData(string xml, string caption)
        {
            return GetResponseData(xml, caption, false);
        }

        public string GetResponseData(string xml, string caption, bool fromWINQ)
        {
            // Parses the whole string. Malformed XML makes XDocument.Parse throw, and that
            // exception leaves this method because no try block surrounds it.
            XDocument doc = XDocument.Parse(xml);            

            XNamespace c = "http://niem.gov/niem/universal/1.0";
            XNamespace s = "http://niem.gov/niem/common/1.0";
            XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
            XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
            XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
            XNamespace nysCommon = "http://exchanges.state.ny.us/common";

            string toReturn = string.Empty;

            // The caption line comes first, even when the response turns out to contain no
            // descendants.
            toReturn += caption + "\r\n";
            // Descendants walks every element under NYSResponse in document order, parents before
            // their children, so each heading comes just ahead of the values it contains. If
            // NYSPayload or NYSResponse is missing, Element returns null and the next call throws
            // outside any try block.
            var xXml = doc.Root.Element(nysCommon + "NYSPayload").Element(nysCommon + "NYSResponse").Descendants();
            if (xXml != null)
            {

                foreach (XElement xd in xXml)
                {

                    // An element that throws while being labelled or read is skipped, and the walk
                    // continues with the next descendant.
                    try
                    {
                        // Elements with children print as an upper-cased heading indented 7
                        // spaces. Leaves print as label : value indented 14 spaces.
                        if (xd.HasElements)
                        {
                            string label = string.Empty;
                            switch (xd.Name.LocalName)
                            {
                                // With fromWINQ set, a WantedRecord container first gets the
                                // abbreviated WINQ summary of its leaves. The walk still continues
                                // into those same leaves afterwards, so their data also appears in
                                // the generic listing below the summary.
                                case "WantedRecord":
                                    if (fromWINQ)
                                    {
                                        var nodeElements = xd.Descendants().Where(e => e.HasElements == false);
                                        toReturn += ProcessIncomingWINQ(nodeElements, "", true);
                                        toReturn += "\r\n";
                                    }
                                    label = "Wanted Record";
                                    break;
                                case "CaveatText":
                                    label = "Caveat Text";
                                    break;
                                // These fixed labels replace the split tag names for the most
                                // common person and address fields. They are matched by local name
                                // only.
                                case "PersonGivenName":
                                    label = "First";
                                    break;
                                case "PersonMiddleName":
                                    label = "Middle";
                                    break;
                                case "PersonSurName":
                                    label = "Last";
                                    break;
                                case "PersonBirthDate":
                                    label = "DOB";
                                    break;
                                case "PersonHeightMeasure":
                                    label = "Height";
                                    break;
                                case "PersonSexCode":
                                    label = "Sex";
                                    break;
                                case "PersonSSNID":
                                    label = "SSN";
                                    break;
                                case "PersonEyeColorCode":
                                    label = "Eyes";
                                    break;
                                case "PersonOtherID":
                                    label = "Client ID";
                                    break;
                                case "StreetFullText":
                                    label = "Address";
                                    break;
                                case "LocationCityName":
                                    label = "City";
                                    break;
                                case "LocationCountyName":
                                    label = "County";
                                    break;
                                case "LocationStateNCICLISCode":
                                    label = "State";
                                    break;
                                case "LocationPostalCodeID":
                                    label = "Zip";
                                    break;
                                // Unlisted container names lose their underscores and are split at
                                // case changes. VehicleIDExpirationDate becomes VEHICLE ID
                                // EXPIRATION DATE after the upper-casing below.
                                default:
                                    label = SplitCamelCase(xd.Name.LocalName.Replace("_", ""));
                                    break;
                            }
                            // The heading line carries no value. The container's text is never
                            // printed itself, only the leaves beneath it.
                            toReturn += string.Format("       {0}\r\n", label.ToUpper());
                        }
                        else
                        {
                            // Leaves with empty text are skipped entirely, label included.
                            if (!string.IsNullOrEmpty(xd.Value))
                            {
                                string label = string.Empty;
                                switch (xd.Name.LocalName)
                                {
                                    case "CaveatText":
                                        label = "Caveat Text";
                                        break;
                                    case "PersonGivenName":
                                        label = "First";
                                        break;
                                    case "PersonMiddleName":
                                        label = "Middle";
                                        break;
                                    case "PersonSurName":
                                        label = "Last";
                                        break;
                                    case "PersonBirthDate":
                                        label = "DOB";
                                        break;
                                    case "PersonHeightMeasure":
                                        label = "Height";
                                        break;
                                    case "PersonSexCode":
                                        label = "Sex";
                                        break;
                                    case "PersonSSNID":
                                        label = "SSN";
                                        break;
                                    case "PersonEyeColorCode":
                                        label = "Eyes";
                                        break;
                                    case "PersonOtherID":
                                        label = "Client ID";
                                        break;
                                    case "StreetFullText":
                                        label = "Address";
                                        break;
                                    case "LocationCityName":
                                        label = "City";
                                        break;
                                    case "LocationCountyName":
                                        label = "County";
                                        break;
                                    case "LocationStateNCICLISCode":
                                        label = "State";
                                        break;
                                    case "LocationPostalCodeID":
                                        label = "Zip";
                                        break;
                                    // Text containing either embedded tag is cleared in the parsed
                                    // document before it reaches the output line below.
                                    case "ServiceAgencyResponseText":
                                        if (xd.Value.Contains("<nysCommon:NYSMessage"))
                                        {
                                            xd.Value = string.Empty;
                                        }
                                        if (xd.Value.Contains("<n:NLETS"))
                                        {
                                            xd.Value = string.Empty;
                                        }
                                        break;
                                    // Leaf labels keep their underscores and are not upper-cased.
                                    // Abc_Def becomes Abc _ Def, because the split also fires
                                    // between a letter and a non-letter.
                                    default:
                                        label = SplitCamelCase(xd.Name.LocalName);
                                        break;
                                }
                                // Each leaf becomes one line holding the label, a spaced colon and
                                // the leaf's text as it stands after any clearing above.
                                toReturn += string.Format("              {0} : {1}\r\n", label, xd.Value);
                            }

                        }

                    }
                    catch
                    {
                        // catch any and all when accessing when accessing the property xd
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Same generic dump with the embedded WINQ summary disabled, delegating with fromWINQ set
        /// to false.
        /// </summary>
        public string GetResponseDataWithoutNCIC(string xml, string caption)
        {
            return GetResponseDataWithoutNCIC(xml, caption, false);
        }

        /// <summary>
        /// The walk is the same as in GetResponseData. The difference is the ResponseText cases,
        /// which clear text that sits directly inside NCICRecord.
        /// </summary>
        public string GetResponseDataWithoutNCIC(string xml, string caption, bool fromWINQ)
        {
            // Malformed XML makes XDocument.Parse throw out of this method.
            XDocument doc = XDocument.Parse(xml);

            XNamespace c = "http://niem.gov/niem/universal/1.0";
            XNamespace s = "http://niem.gov/niem/common/1.0";
            XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
            XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
            XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
            XNamespace nysCommon = "http://exchanges.state.ny.us/common";

            string toReturn = string.Empty;

            toReturn += caption + "\r\n";
            // A missing NYSPayload or NYSResponse makes this chained call throw outside any try
            // block, so the exception reaches the caller.
            var xXml = doc.Root.Element(nysCommon + "NYSPayload").Element(nysCommon + "NYSResponse").Descendants();
            if (xXml != null)
            {

                foreach (XElement xd in xXml)
                {

                    try
                    {
                        if (xd.HasElements)
                        {
                            string label = string.Empty;
                            switch (xd.Name.LocalName)
                            {
                                // With fromWINQ set, the abbreviated WINQ summary of this record
                                // is inserted before its heading, exactly as in GetResponseData.
                                case "WantedRecord":
                                    if (fromWINQ)
                                    {
                                        var nodeElements = xd.Descendants().Where(e => e.HasElements == false);
                                        toReturn += ProcessIncomingWINQ(nodeElements, "", true);
                                        toReturn += "\r\n";
                                    }
                                    label = "Wanted Record";
                                    break;
                                case "CaveatText":
                                    label = "Caveat Text";
                                    break;
                                case "PersonGivenName":
                                    label = "First";
                                    break;
                                case "PersonMiddleName":
                                    label = "Middle";
                                    break;
                                case "PersonSurName":
                                    label = "Last";
                                    break;
                                case "PersonBirthDate":
                                    label = "DOB";
                                    break;
                                case "PersonHeightMeasure":
                                    label = "Height";
                                    break;
                                case "PersonSexCode":
                                    label = "Sex";
                                    break;
                                case "PersonSSNID":
                                    label = "SSN";
                                    break;
                                case "PersonEyeColorCode":
                                    label = "Eyes";
                                    break;
                                case "PersonOtherID":
                                    label = "Client ID";
                                    break;
                                case "StreetFullText":
                                    label = "Address";
                                    break;
                                case "LocationCityName":
                                    label = "City";
                                    break;
                                case "LocationCountyName":
                                    label = "County";
                                    break;
                                case "LocationStateNCICLISCode":
                                    label = "State";
                                    break;
                                case "LocationPostalCodeID":
                                    label = "Zip";
                                    break;
                                case "ResponseText":
                                    if (xd.Parent.Name.LocalName == "NCICRecord")
                                    {
                                        xd.Value = string.Empty;
                                    }
                                    break;
                                default:
                                    // Underscores are removed and the name is split at case
                                    // changes before the heading is upper-cased.
                                    label = SplitCamelCase(xd.Name.LocalName.Replace("_", ""));
                                    break;
                            }
                            toReturn += string.Format("       {0}\r\n", label.ToUpper());
                        }
                        else
                        {
                            // Leaves with empty text produce no line at all.
                            if (!string.IsNullOrEmpty(xd.Value))
                            {
                                string label = string.Empty;
                                switch (xd.Name.LocalName)
                                {
                                    case "CaveatText":
                                        label = "Caveat Text";
                                        break;
                                    case "PersonGivenName":
                                        label = "First";
                                        break;
                                    case "PersonMiddleName":
                                        label = "Middle";
                                        break;
                                    case "PersonSurName":
                                        label = "Last";
                                        break;
                                    case "PersonBirthDate":
                                        label = "DOB";
                                        break;
                                    case "PersonHeightMeasure":
                                        label = "Height";
                                        break;
                                    case "PersonSexCode":
                                        label = "Sex";
                                        break;
                                    case "PersonSSNID":
                                        label = "SSN";
                                        break;
                                    case "PersonEyeColorCode":
                                        label = "Eyes";
                                        break;
                                    case "PersonOtherID":
                                        label = "Client ID";
                                        break;
                                    case "StreetFullText":
                                        label = "Address";
                                        break;
                                    case "LocationCityName":
                                        label = "City";
                                        break;
                                    case "LocationCountyName":
                                        label = "County";
                                        break;
                                    case "LocationStateNCICLISCode":
                                        label = "State";
                                        break;
                                    case "LocationPostalCodeID":
                                        label = "Zip";
                                        break;
                                    case "ServiceAgencyResponseText":
                                        if (xd.Value.Contains("<nysCommon:NYSMessage"))
                                        {
                                            xd.Value = string.Empty;
                                        }
                                        if (xd.Value.Contains("<n:NLETS"))
                                        {
                                            xd.Value = string.Empty;
                                        }
                                        break;
                                    // A ResponseText leaf directly inside NCICRecord has its text
                                    // cleared before printing, so its line shows no value.
                                    // ResponseText elsewhere prints unchanged.
                                    case "ResponseText":
                                        if (xd.Parent.Name.LocalName == "NCICRecord")
                                        {
                                            xd.Value = string.Empty;
                                        }
                                        break;
                                    default:
                                        label = SplitCamelCase(xd.Name.LocalName);
                                        break;
                                }
                                // Output format for leaves is the same as in GetResponseData: 14
                                // spaces, the label, " : " and the text.
                                toReturn += string.Format("              {0} : {1}\r\n", label, xd.Value);
                            }

                        }
                    }
                    catch
                    {
                        // catch any and all when accessing when accessing the property xd
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Splits the camel case.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <returns></returns>
        private string SplitCamelCase(string s)
        {
            // The pattern has three zero-width split points, each replaced by a space. The first
            // falls before a capital that starts a capitalised word after another capital, so
            // IDExpiration gives ID Expiration. The second falls before any capital preceded by a
            // non-capital, so PersonName gives Person Name. The third falls between a letter and a
            // non-letter, so Code2 gives Code 2. No characters are removed, and the regex is
            // rebuilt on every call.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"
                (?<=[A-Z])(?=[A-Z][a-z]) |
                 (?<=[^A-Z])(?=[A-Z]) |
                 (?<=[A-Za-z])(?=[^A-Za-z])", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

            return r.Replace(s, " ");
        }
        #endregion

        #region GetResponsError
        /// <summary>
        /// In order to decrease the complexity of the other method used to parse the XML from NYPSIN and to translate the information
        /// into a viewable form (legacy style!) I have purposely created a second for an error responses. 
        /// In general, we expect GALROTIX and NYSIIS to return valid XML responses but if there is an error they will output
        /// an error response that is more of a namespaced node than the answer we were expecting here. 
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public string GetResponseError(string xml, string caption)
        {
            // Malformed XML makes XDocument.Parse throw out of this method.
            XDocument doc = XDocument.Parse(xml);

            XNamespace c = "http://niem.gov/niem/universal/1.0";
            XNamespace s = "http://niem.gov/niem/common/1.0";
            XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
            XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
            XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
            XNamespace nysCommon = "http://exchanges.state.ny.us/common";

            string toReturn = string.Empty;

            //XML Traversal 
            XElement parentElement = doc.Root.Element(nysCommon + "NYSPayload").Element(nysCommon + "NYSException");
            // When NYSException is absent, the method returns an empty string without even the
            // caption. NYSPayload itself must exist, or the chained Element call throws before
            // this check is reached.
            if (parentElement != null)
            {
                toReturn += caption + "\r\n";
                // Only direct NYSBusinessException children are reported, in document order. An
                // entry without ExceptionMessageText makes .Value throw, and nothing in this
                // method catches it.
                var businessExceptions = parentElement.Elements(nysCommon + "NYSBusinessException").ToList();
                if (businessExceptions != null && businessExceptions.Count > 0)
                {
                    businessExceptions.ForEach(x =>
                    {
                        // Each exception becomes an ERROR: line followed by a blank line. Two
                        // business exceptions therefore give the caption and then two ERROR
                        // blocks.
                        toReturn += "ERROR: " + x.Element(nysCommon + "ExceptionMessageText").Value + "\r\n\r\n";
                    });
                }
            }

            return toReturn;
        }
        #endregion


        #region GetNLETDResponseData
        /// <summary>
        /// This is a new method created for the DVST requests to GALROTIX. 
        /// These are as required by the State of NY. 
        /// The DVST transpose method interprets the reply and returns the correct values.
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public string GetNLETSResponseData(string xml, string caption)
        {
            // Malformed XML makes XDocument.Parse throw out of this method.
            XDocument doc = XDocument.Parse(xml);

            XNamespace c = "http://niem.gov/niem/universal/1.0";
            XNamespace s = "http://niem.gov/niem/common/1.0";
            XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
            XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
            XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
            XNamespace nysCommon = "http://exchanges.state.ny.us/common";

            string toReturn = string.Empty;

            //XML Traversal 

            var xXml = doc.Root.Element(nysCommon + "NYSPayload").Element(nysCommon + "NYSResponse").Descendants();
            if (xXml != null)
            {

                foreach (XElement xd in xXml)
                {
                    try
                    {
                        // Every ResponseText overwrites the result, even an empty or cleared one.
                        // ServiceAgencyResponseText is used only while the result is still empty.
                        // So a ResponseText wins over service text that came before it, and
                        // without any ResponseText the first service text left non-empty after
                        // clearing is returned.
                        switch (xd.Name.LocalName)
                        {
                            case "ResponseText":
                                // Text containing either embedded tag is cleared in the document,
                                // so this element contributes an empty result.
                                if (xd.Value.Contains("<nysCommon:NYSMessage"))
                                {
                                    xd.Value = string.Empty;
                                }
                                else if (xd.Value.Contains("<n:NLETS"))
                                {
                                    xd.Value = string.Empty;
                                }
                                toReturn = xd.Value;
                                break;
                            case "ServiceAgencyResponseText":
                                // Service text fills the result only as a fallback. Once any text
                                // has been captured, later service elements are ignored.
                                if (string.IsNullOrEmpty(toReturn))
                                {
                                    if (xd.Value.Contains("<nysCommon:NYSMessage"))
                                    {
                                        xd.Value = string.Empty;
                                    }
                                    else if (xd.Value.Contains("<n:NLETS"))
                                    {
                                        xd.Value = string.Empty;
                                    }
                                    toReturn = xd.Value;
                                }
                                break;
                        }
                    }
                    catch
                    {
                        // catch any and all when accessing when accessing the property xd
                    }
                }
            }
            // The caption is added only when text was found. An empty return therefore means the
            // response carried no displayable response text.
            if (!string.IsNullOrEmpty(toReturn))
            {
                toReturn = caption + "\r\n" + toReturn;
            }
            return toReturn;
        }
        #endregion

        #region GetNCICResponseData
        /// <summary>
        /// DGRNKID
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public string GetNCICResponseData(string xml, string caption)
        {
            // Extraction is the same as in GetNLETSResponseData. Malformed XML makes
            // XDocument.Parse throw out of this method.
            XDocument doc = XDocument.Parse(xml);

            XNamespace c = "http://niem.gov/niem/universal/1.0";
            XNamespace s = "http://niem.gov/niem/common/1.0";
            XNamespace j = "http://niem.gov/niem/domains/justice/1.0";
            XNamespace nysExt = "http://exchanges.state.ny.us/ij/Ext";
            XNamespace nysDoc = "http://exchanges.state.ny.us/ij/Doc";
            XNamespace nysCommon = "http://exchanges.state.ny.us/common";

            string toReturn = string.Empty;

            //XML Traversal 

            var xXml = doc.Root.Element(nysCommon + "NYSPayload").Element(nysCommon + "NYSResponse").Descendants();
            if (xXml != null)
            {

                foreach (XElement xd in xXml)
                {
                    try
                    {
                        // The last ResponseText, even an empty or cleared one, overwrites the
                        // result. ServiceAgencyResponseText is used only while the result is still
                        // empty.
                        switch (xd.Name.LocalName)
                        {
                            case "ResponseText":
                                if (xd.Value.Contains("<nysCommon:NYSMessage"))
                                {
                                    xd.Value = string.Empty;
                                }
                                else if (xd.Value.Contains("<n:NLETS"))
                                {
                                    xd.Value = string.Empty;
                                }
                                toReturn = xd.Value;
                                break;
                            case "ServiceAgencyResponseText":
                                // Service text is a fallback and is ignored once any ResponseText
                                // or earlier service text has produced a non-empty result.
                                if (string.IsNullOrEmpty(toReturn))
                                {
                                    if (xd.Value.Contains("<nysCommon:NYSMessage"))
                                    {
                                        xd.Value = string.Empty;
                                    }
                                    else if (xd.Value.Contains("<n:NLETS"))
                                    {
                                        xd.Value = string.Empty;
                                    }
                                    toReturn = xd.Value;
                                }
                                break;
                        }
                    }
                    catch
                    {
                        // catch any and all when accessing when accessing the property xd
                    }
                }
            }
            // The caption is prefixed only to non-empty text, so no captured text means an empty
            // string is returned.
            if (!string.IsNullOrEmpty(toReturn))
            {
                toReturn = caption + "\r\n" + toReturn;
            }
            return toReturn;
        }
        #endregion

        #region Utility
        /// <summary>
        /// Sets every slot to a space, so positions that StringToArray does not reach print as
        /// padding. It has to run first, because a new char array holds null characters until it is
        /// filled. A zero-length array is left untouched.
        /// </summary>
        private void SpaceFillArray(ref char[] info)
        {
            for (int i = 0; i < info.Length; i++)
            {
                info[i] = ' ';
            }
        }

        /// <summary>
        /// Copies a string into a character array, truncating it to the array length.
        /// </summary>
        private void StringToArray(ref char[] info, string inString)
        {
            // Copies at most info.Length characters. A 5-character value in a 3-slot array keeps
            // its first 3 characters; in a 7-slot array the last 2 slots keep the spaces left by
            // SpaceFillArray. Each caller in this class passes a string built from string.Empty,
            // element text or formatting, never null.
            for (int i = 0; i < inString.Length; i++)
            {

                // This guard is what truncates long values. With a zero-length array it stops
                // before copying the first character.
                if (i == info.Length) { break; }
                else
                {
                    info[i] = inString[i];
                }
            }
        }
        #endregion
    }
}
