/*
 * Builds the display text for fixed-width vehicle registration, driver licence, recent-query and
 * multiple-hit records, and defines the queued-message and correlation event-argument types used
 * by the COLLECT state. Every formatter converts its char[] fields to strings and places them
 * straight after literal labels, with no separators or trimming, so the array lengths decide the
 * column layout. Callers are expected to pad each field array first with SpaceFillArray and then
 * copy text in with StringToArray. The event-argument classes each pair one response correlation
 * ID with the message ID and device ID it belongs to.
 */
using System;
using System.Linq;

using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy;

using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    /// <summary>
    /// Carries one outstanding query: its message and device identifiers, its MessageType, and one
    /// request object slot per query family (PVB, correlated message, case file, CHRI, state police
    /// person lookup), grouped under the comments below.
    /// </summary>
    public class QueuedMessage
    {
        public string MessageID { get; set; }
        public string DeviceID { get; set; }
        public MessageType MessageType { get; set; }
        /// <summary>
        /// Plain string, not an enum, so any value is accepted; the values in the trailing comment
        /// match the five correlation event-argument classes at the end of this file.
        /// </summary>
        public string CorrelatedQueryResponseType { get; set; } //"NLETS", "NCIC", "Weapons", "PRAWN", "COLLECT"

        //PVB
        public PersonVehicleBoatQueryRequestType PersonVehicleBoatQueryRequestType { get; set; }

        //Correlated message Query
        public CorrelatedMessageRequestType CorrelatedMessageRequestType { get; set; }

        //Case File
        public CaseFileQueryRequestType CaseFileQueryRequestType { get; set; }
        /// <summary>
        /// Grouped under the case-file heading, next to CaseFileQueryRequestType.
        /// </summary>
        public DmvDetailsType DmvDetailsType { get; set; }

        //CHRI
        public NameInquiryRequestType NameInquiryRequestType { get; set; }
        /// <summary>
        /// Together with NameInquiryRequestType and FreeFormInquiryRequestType, this gives the CHRI
        /// family three request shapes: by name, by SID and free form.
        /// </summary>
        public SIDInquiryRequestType  SIDInquiryRequestType  { get; set; }
        public FreeFormInquiryRequestType FreeFormInquiryRequestType { get; set; }

        //SPPL- State Police Person Lookup
        public PersonLookupRequestType PersonLookupRequestType { get; set; }
    }

    /// <summary>
    /// All members are static, so the class holds no state. Each GetXxx method returns one line or
    /// block of a fixed-position report. Labels sit directly against the preceding value, so the
    /// output only lines up when each char[] has been space-padded to its field width. new
    /// string(char[]) gives an empty string for a null array, so a missing field shortens the line
    /// instead of throwing.
    /// </summary>
    public class CollectFixedPositionFormatHelper
    {
        /// <summary>
        /// Worked example: with regState as a 2-char array, and regPlate as an 8-char array
        /// space-filled and then loaded with "ABC123", the plate renders as "ABC123  ". "Reg
        /// Status:" therefore always starts at the same offset, whatever the plate length.
        /// </summary>
        public static string GetRegVehLine1(char[] regState, char[] regPlate, char[] regStatus)
        {
            string retVal = string.Empty;
            string state = new string(regState);
            string plate = new string(regPlate);
            string status = new string(regStatus);
            // The leading space makes the label 11 characters wide, the same as "  Veh Year:", "
            // Veh Color:", "  Reg Type:", "       VIN:", " DMV Class:" and "  Max Load:" in the
            // other first columns, so their colons line up vertically.
            retVal = string.Format(" Reg State:{0}Reg Plate:{1}Reg Status:{2}", state, plate, status);
            return retVal;
        }

        public static string GetRegVehLine2(char[] vehYear, char[] vehMake, char[] vehModel)
        {
            string retVal = string.Empty;
            string year = new string(vehYear);
            string make = new string(vehMake);
            string model = new string(vehModel);
            retVal = string.Format("  Veh Year:{0}Veh Make:{1}Veh Style:{2}", year, make, model);
            return retVal;
        }

        public static string GetRegVehLine3(char[] vehColor, char[] vehColor2, char[] vehModel)
        {
            string retVal = string.Empty;
            string color1 = new string(vehColor);
            string color2 = new string(vehColor2);
            string color3 = new string(vehModel);
            retVal = string.Format(" Veh Color:{0}Color2:{1}Veh Model:{2}", color1, color2, color3);
            return retVal;
        }

        public static string GetRegVehLine4(char[] regType, char[] regClass, char[] regExpires)
        {
            string retVal = string.Empty;
            string type1 = new string(regType);
            string cls = new string(regClass);
            string expires = new string(regExpires);
            retVal = string.Format("  Reg Type:{0}Reg Class:{1}Reg Expires:{2}", type1, cls, expires);
            return retVal;
        }

        /// <summary>
        /// Takes two fields, not three, so this line ends after the make text.
        /// </summary>
        public static string GetRegVehLine5(char[] vehVIN, char[] vehMakeText)
        {
            string retVal = string.Empty;
            string vin = new string(vehVIN);
            string make = new string(vehMakeText);
            retVal = string.Format("       VIN:{0}Make Text:{1}", vin, make);
            return retVal;
        }

        public static string GetRegVehLine6(char[] interlockDevice)
        {
            string retVal = string.Empty;
            string device = new string(interlockDevice);
            retVal = string.Format("Ignition Interlock Device:{0}", device);
            return retVal;
        }

        public static string GetRegVehLine7(char[] locStolen)
        {
            string retVal = string.Empty;
            string stolen = new string(locStolen);
            retVal = string.Format("Loc Stolen:{0}", stolen);
            return retVal;
        }

        public static string GetRegVehLine8(char[] dmvClass, char[] title, char[] townCode)
        {
            string retVal = string.Empty;
            string dmvClss = new string(dmvClass);
            string tit = new string(title);
            string town = new string(townCode);
            retVal = string.Format(" DMV Class:{0}Title:{1}Tax Town:{2}", dmvClss, tit, town);
            return retVal;
        }

        public static string GetRegVehLine9(char[] maxLoad, char[] vehWeight, char[] specialPlate)
        {
            string retVal = string.Empty;
            string load = new string(maxLoad);
            string wieght = new string(vehWeight);
            string plate = new string(specialPlate);
            // This is the only separator added between fields here: a space before "Special
            // Plate:". Every other label still butts directly against the previous value.
            retVal = string.Format("  Max Load:{0}Veh Weight:{1} Special Plate:{2}", load, wieght, plate);
            return retVal;
        }

        public static string GetRegVehLine10(char[] ownerName, char[] ownerDOB, char[] ownerSex)
        {
            string retVal = string.Empty;
            string name = new string(ownerName);
            string dob = new string(ownerDOB);
            string sex = new string(ownerSex);
            retVal = string.Format("  Owner Name:{0}DOB:{1}Sex:{2}", name, dob, sex);
            return retVal;
        }

        public static string GetRegVehLine11(char[] ownerStreetName)
        {
            string retVal = string.Empty;
            string street = new string(ownerStreetName);
            retVal = string.Format("Owner Street:{0}", street);
            return retVal;
        }

        public static string GetRegVehLine12(char[] ownerCity, char[] ownerStateZip)
        {
            string retVal = string.Empty;
            string city = new string(ownerCity);
            string stateZip = new string(ownerStateZip);
            retVal = string.Format("  Owner City:{0}Owner State/Zip:{1}", city, stateZip);
            return retVal;
        }

        public static string GetRegVehLine13(char[] secondOwner)
        {
            string retVal = string.Empty;
            string secOwner = new string(secondOwner);
            retVal = string.Format("Secondary Owner Name:{0}",secOwner);
            return retVal;
        }

        /// <summary>
        /// The driver lines use a 16-character first label; "License State&amp;#:", "    Driver
        /// Name:" and "        Dup Lic:" are all 16 wide, so the first colons align down the driver
        /// block. The "&amp;#" is literal text; string.Format only treats braces specially.
        /// </summary>
        public static string GetDriverLine1(char[] licStateNumber, char[] licStatus)
        {
            string retVal = string.Empty;
            string dlic = new string(licStateNumber);
            string dStat = new string(licStatus);
            retVal = string.Format("License State&#:{0}Lic Status:{1}", dlic, dStat);
            return retVal;
        }

        public static string GetDriverLine2(char[] driverName, char[] driverDOB)
        {
            string retVal = string.Empty;
            string dname = new string(driverName);
            string ddob = new string(driverDOB);
            retVal = string.Format("    Driver Name:{0}Driver DOB:{1}", dname, ddob);
            return retVal;
        }

        public static string GetDriverLine3(char[] driverHeight, char[] driverSex, char[] driverEye)
        {
            string retVal = string.Empty;
            string height = new string(driverHeight);
            string sex = new string(driverSex);
            string eye = new string(driverEye);
            retVal = string.Format("         Height:{0}Sex:{1}Eye:{2}", height, sex, eye);
            return retVal;
        }

        public static string GetDriverLine4(char[] suspDate, char[] suspStatus, char[] suspItems)
        {
            string retVal = string.Empty;
            string sDate = new string(suspDate);
            string sStat = new string(suspStatus);
            string sItems = new string(suspItems);
            retVal = string.Format("  Lic Susp Date:{0}Susp Status:{1}Susp Items:{2}", sDate, sStat, sItems);
            return retVal;
        }

        public static string GetDriverLine5(char[] licExpired, char[] licIssued, char[] licClass)
        {
            string retVal = string.Empty;
            string expDate = new string(licExpired);
            string issDate = new string(licIssued);
            string clss = new string(licClass);
            retVal = string.Format("    Lic Expires:{0}Lic Issued:{1}Lic Class:{2}", expDate, issDate, clss);
            return retVal;
        }

        /// <summary>
        /// Two-field variant of the driver layout; the first label keeps the 16-character width
        /// with one leading space.
        /// </summary>
        public static string GetDriverLine6(char[] comLicStatus, char[] pptpStatus)
        {
            string retVal = string.Empty;
            string licStatus = new string(comLicStatus);
            string pptp = new string(pptpStatus);
            retVal = string.Format(" Com Lic Status:{0}PPTP Status:{1}", licStatus, pptp);
            return retVal;
        }

        public static string GetDriverLine7(char[] restrictions, char[] pendingAct)
        {
            string retVal = string.Empty;
            string rest = new string(restrictions);
            string pact = new string(pendingAct);
            retVal = string.Format("   Restrictions:{0}Pending Act Wdrw:{1}", rest, pact);
            return retVal;
        }

        public static string GetDriverLine8(char[] cancelDate, char[] cancelStatus, char[] cancelState)
        {
            string retVal = string.Empty;
            string cDate = new string(cancelDate);
            string cstat = new string(cancelStatus);
            string cState = new string(cancelState);
            retVal = string.Format("    Cancel Date:{0}Cancel Status:{1}Cancel State:{2}", cDate, cstat, cState);
            return retVal;
        }

        public static string GetDriverLine9(char[] mailingStreet)
        {
            string retVal = string.Empty;
            string mStreet = new string(mailingStreet);
            retVal = string.Format(" Mailing Street:{0}", mStreet);
            return retVal;
        }

        public static string GetDriverLine10(char[] mailingCity, char[] mailingStateZip)
        {
            string retVal = string.Empty;
            string mCity = new string(mailingCity);
            string mStateZip = new string(mailingStateZip);
            retVal = string.Format("   Mailing City:{0}Mailing State/Zip:{1}", mCity, mStateZip);
            return retVal;
        }

        public static string GetDriverLine11(char[] resStreet)
        {
            string retVal = string.Empty;
            string resdStreet = new string(resStreet);
            retVal = string.Format("     Res Street:{0}", resdStreet);
            return retVal;
        }

        public static string GetDriverLine12(char[] resdCity, char[] resdStateZip)
        {
            string retVal = string.Empty;
            string resCity = new string(resdCity);
            string resStateZip = new string(resdStateZip);
            retVal = string.Format("       Res City:{0}Res State/Zip:{1}", resCity, resStateZip);
            return retVal;
        }

        /// <summary>
        /// The only driver line with four fields. The values and labels are still concatenated with
        /// no separators, so dupLic and dmvID must be padded for "Organ Donor:" to land in its
        /// column.
        /// </summary>
        public static string GetDriverLine13(char[] dupLic , char[] dmvID, char[] organDonor, char[] endorsements)
        {
            string retVal = string.Empty;
            string dUpLc = new string(dupLic);
            string id = new string(dmvID);
            string donor = new string(organDonor);
            string endorse = new string(endorsements);
            retVal = string.Format("        Dup Lic:{0}DMV ID:{1}Organ Donor:{2}Endorsement:{3}", dUpLc, id, donor, endorse);
            return retVal;
        }

        /// <summary>
        /// Column header for the recent-name list. The labels have no colons, and the name and DOB
        /// arrays passed here serve as padding between the headings, so they should have the same
        /// widths as the item arrays given to GetRecentNameItem.
        /// </summary>
        public static string GetRecentNameHeader(char[] last, char[] first, char[] middle, char[] dob)
        {
            string retVal = string.Empty;
            string lName = new string(last);
            string fName = new string(first);
            string mName = new string(middle);
            string dBOB = new string(dob);

            retVal = string.Format("Last{0}First{1}Middle{2}DOB{3}", lName, fName, mName, dBOB);
            return retVal;
        }

        /// <summary>
        /// Produces a two-line entry. The "\n" separates the name/DOB row, which lines up under
        /// GetRecentNameHeader, from a second row holding the query date/time, ORI and user.
        /// </summary>
        public static string GetRecentNameItem(char[] lastName, char[] firstName, char[] middleName, char[] dob, char[] dateTime, char[] ori, char[] user)
        {
            string retVal = string.Empty;
            string lName = new string(lastName);
            string fName = new string(firstName);
            string mName = new string(middleName);
            string dBOB = new string(dob);
            string queryDt = new string(dateTime);
            string oRI = new string(ori);
            string qUser = new string(user);

            retVal = string.Format("{0}{1}{2}{3}\n{4}ORI:{5}User:{6}", 
                lName, fName, mName, dBOB, queryDt, oRI, qUser);

            return retVal;
        }

        /// <summary>
        /// Header for the recent-registration list. As with the name header, the arrays act as
        /// column spacers and should match the widths given to GetRecentRegItem.
        /// </summary>
        public static string GetRecentRegHeader(char[] dateTime, char[] plateTypeState, char[] ori, char[] user)
        {
            string retVal = string.Empty;
            string queryDt = new string(dateTime);
            string PSN = new string(plateTypeState);
            string oRI = new string(ori);
            string qUser = new string(user);

            retVal = string.Format("Date/Time{0}Plate Type/State/#{1}ORI{2}User{3}",
                queryDt, PSN, oRI, qUser);

            return retVal;
        }

        /// <summary>
        /// Plain concatenation of the four fields with no labels. Alignment under
        /// GetRecentRegHeader depends entirely on each array's length.
        /// </summary>
        public static string GetRecentRegItem(char[] dateTime, char[] plateTypeState, char[] ori, char[] user)
        {
            string retVal = string.Empty;
            string queryDt = new string(dateTime);
            string PSN = new string(plateTypeState);
            string oRI = new string(ori);
            string qUser = new string(user);

            retVal = string.Format("{0}{1}{2}{3}",queryDt, PSN, oRI, qUser);

            return retVal;
        }

        /// <summary>
        /// All the GetMultiple...HitList methods end with the same second row, "Msg#", "File#",
        /// "File Sub:" and "ORI:", after a "\n". Only the first row, which holds the identifying
        /// value, differs.
        /// </summary>
        public static string GetMultipleAddressHitList(char[] address, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string staddr = new string(address);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            // Example: an address array followed by "\n" and then the record references. The
            // result is two display lines even when the address field is blank-padded.
            retVal = string.Format("Address:{0}\nMsg#{1}File#{2}File Sub:{3}ORI:{4}", staddr, msg, file, sub, oOri);
            return retVal;
        }

        public static string GetMultipleBoatHullHitList(char[] hullID, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string staddr = new string(hullID);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("Hull ID:{0}\nMsg#{1}File#{2}File Sub:{3}ORI:{4}", staddr, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// The only hit list that spans three lines: make, model and year; then type and combined
        /// colour 1/2; then the shared record-reference row.
        /// </summary>
        public static string GetMultipleBoatMakeHitList(char[] boatMake, char[] boatModel, char[] boatYear, char[] boatType, char[] boatColor, 
            char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string bmake = new string(boatMake);
            string bmodel = new string(boatModel);
            string byear = new string(boatYear);
            string btype = new string(boatType);
            string bColor = new string(boatColor);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("Boat Make:{0}Boat Model:{1}Boat Year:{2}\nBoat Type:{3}Boat Color 1/2:{4}\nMsg#{5}File#{6}File Sub:{7}ORI:{8}", 
                  bmake, bmodel, byear, btype, bColor, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// Registration hit for boats. Regclass is printed under "Class:", and the whole
        /// identifying row sits on one line before the reference row.
        /// </summary>
        public static string GetMultipleBoatRegHitList(char[] regID, char[] regExp, char[] regType, char[] regState, char[] regClass, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string id = new string(regID);
            string exp = new string(regExp);
            string type = new string(regType);
            string state = new string(regState);
            string bColor = new string(regClass);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("Reg ID:{0}Reg Expr:{1}Type:{2}State:{3}Class:{4}\nMsg#{5}File#{6}File Sub:{7}ORI:{8}", id, exp, type, state, bColor, msg, file, sub, oOri);
             
            return retVal;
        }

        public static string GetMultipleFBIHitList(char[] fbiID, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string staddr = new string(fbiID);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("FBI ID:{0}\nMsg#{1}File#{2}File Sub:{3}ORI:{4}", staddr, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// Licence hit: the number plus its issue and expiry dates on the first line, then the
        /// shared reference row.
        /// </summary>
        public static string GetMultipleLicenseHitList(char[] licNumber, char[] licIss, char[] licExp, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string staddr = new string(licNumber);
            string max = new string(licIss);
            string vWeight = new string(licExp);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("Lic#:{0}Issued:{1}Lic Expires:{2}\nMsg#{3}File#{4}File Sub:{5}ORI:{6}", staddr, max, vWeight, msg, file, sub, oOri);
            return retVal;
        }

        public static string GetMultipleSSNHitList(char[] ssn, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string staddr = new string(ssn);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("SSN:{0}\nMsg#{1}File#{2}File Sub:{3}ORI:{4}", staddr, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// The numberCode argument is printed under the "Person Number:" label.
        /// </summary>
        public static string GetMultipleMiscNumberHitList(char[] numberCode, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string staddr = new string(numberCode);
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string oOri = new string(ori);

            retVal = string.Format("Person Number:{0}\nMsg#{1}File#{2}File Sub:{3}ORI:{4}", staddr, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// Twelve fields across three lines. Note the order: first, middle, last, which differs
        /// from the last/first/middle order used by the recent-name methods.
        /// </summary>
        public static string GetMultiplePersonHitList(char[] first, char[] middle, char[] last, char[] dob, char[] race, char[] sex,
                char[] hispanic, char[] recClass, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string fName = new string(first);
            string mName = new string(middle);
            string lName = new string(last);
            string dBOB  = new string(dob);
            string rac   = new string(race);
            string sx    = new string(sex);
            string hisp  = new string(hispanic);
            string rc1   = new string(recClass);
            string msg   = new string(msgNumber);
            string file  = new string(fileNumber);
            string sub   = new string(subNumber);
            string oOri  = new string(ori);

            // Format placeholders {0} to {11} must stay in step with the twelve arguments below;
            // adding a field means renumbering every later placeholder.
            retVal = string.Format("First:{0}Middle:{1}Last:{2}\n  DOB:{3}Race:{4}Sex:{5}Hispanic:{6}Record Class:{7}\nMsg#{8}File#{9}File Sub:{10}ORI:{11}",
                fName, mName, lName, dBOB, rac, sx, hisp, rc1, msg, file, sub, oOri);

            return retVal;
        }

        public static string GetMultipleVINHitList(char[] vin, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string value = new string(vin);
            string msg   = new string(msgNumber);
            string file  = new string(fileNumber);
            string sub   = new string(subNumber);
            string oOri  = new string(ori);

            retVal = string.Format("VIN:{0}\nMsg#{1}File#{2}File Sub:{3}ORI:{4}", value, msg, file, sub, oOri);
            return retVal;
        }

        public static string GetMultipleVehicleMakeHitList(char[] year, char[] make, char[] model, char[] style, char[] color, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string vYear = new string(year);
            string vMake = new string(make);
            string vModel = new string(model);
            string vStyle = new string(style);
            string vColor = new string(color);
            string msg    = new string(msgNumber);
            string file   = new string(fileNumber);
            string sub    = new string(subNumber);
            string oOri   = new string(ori);

            retVal = string.Format("Year:{0}Make:{1}Model:{2}Style:{3}Color 1/2:{4}\nMsg#{5}File#{6}File Sub:{7}ORI:{8}", vYear, vMake, vModel, vStyle, vColor, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// Vehicle-registration hit: plate and expiry; then a row of type, class and record class,
        /// indented by one space; then the shared reference row.
        /// </summary>
        public static string GetMultipleVehicleRegHitList(char[] plate, char[] expires, char[] regType, char[] regClass, char[] recClass, char[] msgNumber, char[] fileNumber, char[] subNumber, char[] ori)
        {
            string retVal = string.Empty;
            string pltStr = new string(plate);
            string expr   = new string(expires);
            string regtp  = new string(regType);
            string regCl  = new string(regClass);
            string rec    = new string(recClass);
            string msg    = new string(msgNumber);
            string file   = new string(fileNumber);
            string sub    = new string(subNumber);
            string oOri   = new string(ori);

            retVal = string.Format("Reg Plate:{0}Reg Expires:{1}\n Reg Type:{2}Reg Class:{3}Record Class:{4}\nMsg#{5}File#{6}File Sub:{7}ORI:{8}",
                pltStr, expr, regtp, regCl, rec, msg, file, sub, oOri);
            return retVal;
        }

        /// <summary>
        /// Overwrites every element with a space, so a field array renders at full width when
        /// formatted. Call this before StringToArray; otherwise any slots the copied text does not
        /// reach keep their old characters. A zero-length array is left unchanged, and a null array
        /// throws.
        /// </summary>
        public static void SpaceFillArray(ref char[] info)
        {
            for (int i=0; i < info.Length; i++)
            {
                info[i] = ' ';
            }
        }

        /// <summary>
        /// Copies the string into the array from index 0 and truncates at the array length.
        /// Example: copying "ABCDEFGHIJ" into a 6-slot array gives "ABCDEF". Copying "AB" into a
        /// space-filled 6-slot array gives "AB    ". A null inString throws.
        /// </summary>
        public static void StringToArray(ref char[] info, string inString)
        {
            for (int i=0; i < inString.Length; i++)
            {
                // Stops the copy once the array is full; without this check a longer input would
                // index past the end and throw IndexOutOfRangeException.
                if (i == info.Length)
                    break;

                info[i] = inString[i];
            }
        }
    }

    #region COLLECTResponseCorrelIDAvailableEventArgs
    /// <summary>
    /// Event payload pairing the COLLECT response's correlation ID with the originating message ID
    /// and device ID.
    /// </summary>
    public class COLLECTResponseCorrelIDAvailableEventArgs : EventArgs
    {
        public string collectID { get; set; }
        public string messageID { get; set; }
        public string deviceID { get; set; }
    }
    #endregion

    #region NLETSResponseCorrelIDAvailableEventArgs
    /// <summary>
    /// Same three-field shape as the COLLECT arguments, with the correlation ID held in nletsID.
    /// </summary>
    public class NLETSResponseCorrelIDAvailableEventArgs : EventArgs
    {
        public string nletsID  { get; set; }
        public string messageID { get; set; }
        public string deviceID { get; set; }
    }
    #endregion

    #region NCICResposneCorrelIDAvailableEventArgs
    /// <summary>
    /// NCIC variant: the correlation ID goes in ncicID; messageID and deviceID have the same role
    /// as in the other event-argument classes.
    /// </summary>
    public class NCICResponseCorrelIDAvailableEventArgs : EventArgs
    {
        public string ncicID  { get; set; }
        public string messageID { get; set; }
        public string deviceID { get; set; }
    }
    #endregion

    #region PRAWNResponseCorrelIDAvailableEventArgs
    /// <summary>
    /// PRAWN variant; the correlation ID is held in prawnID.
    /// </summary>
    public class PRAWNResponseCorrelIDAvailableEventArgs : EventArgs
    {
        public string prawnID  { get; set; }
        public string messageID { get; set; }
        public string deviceID  { get; set; }
    }
    #endregion

    #region WeaponsResponseCorrelIDAvailableEventArgs
    /// <summary>
    /// Weapons variant; the correlation ID is held in weaponsID.
    /// </summary>
    public class WeaponsResponseCorrelIDAvailableEventArgs : EventArgs
    {
        public string weaponsID  { get; set; }
        public string messageID { get; set; }
        public string deviceID { get; set; }
    }
    #endregion
}
