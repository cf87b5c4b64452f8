/*
 * Turns dot-delimited inquiry strings into outgoing request objects for three proxy families: a
 * state police person lookup, criminal history name, SID and free-form inquiries, and a combined
 * person, vehicle and boat query. On the person-vehicle-boat path, ParseOutgoingQuery first reads
 * a two-letter state code from the field after the client ORI. It then picks a private parser by
 * message key and by which tag letters the query contains, and that parser finds each tag with
 * IndexOf and cuts its value at a delimiter. The criminal history and person lookup parsers
 * instead split the query on dots and test every field for every tag, so a later field with the
 * same tag replaces an earlier value. Name queries on the vehicle path go through helpers that
 * share instance fields and must run in a fixed order, and plate type codes pass through a fixed
 * code-to-description table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.StatePolicePersonLookupQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using RegistrationType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.RegistrationType;
using PersonDriverLicenseType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.PersonDriverLicenseType;
using PersonMiscNumberType = QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy.PersonMiscNumberType;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
  /// <summary>
  /// Builds outgoing state-service request objects from dot-delimited inquiry strings. Each value
  /// is found by its tag text, such as "LIC/" or "NAM/", and runs to the next delimiter. Parsed
  /// name parts are kept in instance fields. One instance must therefore not parse two queries at
  /// once, and a first or last name from an earlier query stays in place whenever a later query lacks it.
  /// </summary>
  public class CollectOutgoingRequestBuilder : IEventBoardSubscriber
  {
    #region Private Fields
    /// <summary>
    /// Board given to the constructor; the builder adds itself to it as a subscriber at
    /// construction time.
    /// </summary>
    private EventBoard _eventBoard;
    /// <summary>
    /// Trace switch written only by OnTraceOn from the event args; it starts false.
    /// </summary>
    private bool _traceOn;
    /// <summary>
    /// Scratch state for the person-name helpers. GetName fills _name, and GetFirstName,
    /// GetMiddleName and GetLastName then read it, so GetName must run first. Each helper writes
    /// its field only when it finds its part, except that GetMiddleName first clears the middle name and suffix.
    /// </summary>
    private string _name = string.Empty;
    /// <summary>
    /// Given name written by GetFirstName: the text between the first comma of _name and the next
    /// space, so "DOE,JOHN Q" yields "JOHN".
    /// </summary>
    private string _firstName = string.Empty;
    /// <summary>
    /// Cleared at the start of every GetMiddleName call, so unlike the first and last name it does
    /// not carry over from an earlier query.
    /// </summary>
    private string _middleName = string.Empty;
    /// <summary>
    /// Written by GetLastName as the text of _name before its first comma, so "DOE,JOHN" yields
    /// "DOE".
    /// </summary>
    private string _lastName = string.Empty;
    /// <summary>
    /// Holds JR or SR when the name has one space and the word after it is exactly one of those, or
    /// whatever follows the second space when the name has two spaces.
    /// </summary>
    private string _suffName = string.Empty;
    #endregion

    #region Constructors
    /// <summary>
    /// The board must be non-null, because AddSubscriber is called on it straight away; a null
    /// board throws NullReferenceException here.
    /// </summary>
    public CollectOutgoingRequestBuilder(EventBoard eventBoard)
    {
      _eventBoard = eventBoard;
      // Registration happens before the builder is used, so the board can deliver its events to
      // this instance from the start.
      _eventBoard.AddSubscriber(this);
    }
    #endregion

    #region Protected Methods
    /// <summary>
    /// Handler for trace-switch events; copies the event's TraceOn flag into _traceOn, replacing
    /// any earlier value.
    /// </summary>
    protected void OnTraceOn(object sender, TraceOnEventArgs e)
    {
      _traceOn = e.TraceOn;
    }
    #endregion

    #region Public Methods

    #region IEventBoardSubscriber Members

    /// <summary>
    /// Satisfies IEventBoardSubscriber; the body is empty, so a posted event changes no state in
    /// this builder.
    /// </summary>
    public void EventBoard_EventPosted(object sender, EventArgs e)
    {
    }

    #endregion

    //This is for State Police Query Interface.
    public PersonLookupRequestType ParseOutgoingStatePolicePersonLookupRequestQuery(string msgKey, string msgType, string zalveroMsgeType, string query, string clientORI, string[] operatorName)
    {
      // The returned request is the one ParsePersonLookupRequestType builds from the dot-separated
      // query and the three-part operator name.
      PersonLookupRequestType stateSearchMsgOut = new PersonLookupRequestType();

      stateSearchMsgOut = ParsePersonLookupRequestType(query, operatorName);

      return stateSearchMsgOut;
    }

    public NameInquiryRequestType ParseOutgoingNameRequestQuery(string msgKey, string msgType, string zalveroMsgeType, string query, string clientORI, string[] operatorName)
    {
      // The result is built by ParseNameInquiryRequestType from the query and the operator name
      // parts, in the order given, middle, last.
      NameInquiryRequestType stateSearchMsgOut = new NameInquiryRequestType();

      stateSearchMsgOut = ParseNameInquiryRequestType(query, operatorName);

      return stateSearchMsgOut;
    }

    public SIDInquiryRequestType ParseOutgoingSIDRequestQuery(string msgKey, string msgType, string zalveroMsgeType, string query, string clientORI, string[] operatorName)
    {
      // The result is built by ParseSIDInquiryRequestType, which also collects address parts from
      // ADR/, CIS/ and ZIP/ fields.
      SIDInquiryRequestType stateSearchMsgOut = new SIDInquiryRequestType();

      stateSearchMsgOut = ParseSIDInquiryRequestType(query, operatorName);

      return stateSearchMsgOut;
    }

    public FreeFormInquiryRequestType ParseOutgoingFreeFormRequestQuery(string msgKey, string msgType, string zalveroMsgeType, string query, string clientORI, string[] operatorName)
    {
      // The result is built by ParseFreeFormInquiryRequestType, which takes the last dot field of
      // the query as free text.
      FreeFormInquiryRequestType stateSearchMsgOut = new FreeFormInquiryRequestType();

      stateSearchMsgOut = ParseFreeFormInquiryRequestType(query, operatorName);

      return stateSearchMsgOut;
    }

    //This is for Person Vehicle Boat Interface.
    public PersonVehicleBoatQueryRequestType ParseOutgoingQuery(string msgKey, string msgType, string zalveroMsgeType, string query, string clientORI)
    {
      // Default result, returned as built here when msgKey matches no case or the query lacks
      // every tag its case tests.
      PersonVehicleBoatQueryRequestType pvbQueryRequestType = new PersonVehicleBoatQueryRequestType();

      // Both indexes stay 0 when nothing is found, and the tests below treat 0 as not found.
      int indexOfClientORI = 0;
      int indexOfOri = 0;

      // The ORI must sit past position 0; an ORI at the very start of the query is treated as
      // missing and leaves the state code empty.
      indexOfClientORI = query.IndexOf(clientORI);
      if (indexOfClientORI > 0)
      {
        // The dot search starts at the ORI itself, so it finds the dot that ends the ORI field.
        indexOfOri = query.IndexOf(".", indexOfClientORI);
      }

      string stateCode = string.Empty;
      if(indexOfOri > 0)
      {
        // The state code is the two characters after that dot. For "RQ.ABC1234.NY.LIC/XYZ123" with
        // clientORI "ABC1234", the ORI is found at 3, the next dot at 10, and the two characters
        // from 11 give "NY".
        stateCode = query.Substring(indexOfOri + 1, 2);
      }

      // Keys compare in upper case, so "rq" and "RQ" dispatch alike, but the tag tests below use
      // case-sensitive Contains on the raw query.
      switch (msgKey.ToUpper())
      {
        case "RQ":
          // Contains tests only the bare tag letters, while the parsers search for the tag with
          // its slash; a query holding "LIC" but no "LIC/" still reaches ParseRQWithLIC and gets
          // an empty plate. LIC is tested before VIN, so a query carrying both becomes a plate
          // search.
          if (query.Contains("LIC"))
            pvbQueryRequestType = ParseRQWithLIC(query, stateCode);
          else if (query.Contains("VIN"))
            pvbQueryRequestType = ParseRQWithVIN(query, stateCode);
          break;
        // An OLN tag wins over NAM, so a query carrying both becomes a license-number search and
        // no name helpers run.
        case "DQ":
          if(query.Contains("OLN"))
            pvbQueryRequestType = ParseDQWithOLN(query, stateCode);
          else if (query.Contains("NAM"))
            pvbQueryRequestType = ParseDQWithNAM(query, stateCode);
          break;
        // Same choice as DQ: OLN first, then NAM, each handled by its KQ parser.
        case "KQ":
          if(query.Contains("OLN"))
            pvbQueryRequestType = ParseKQWithOLN(query, stateCode);
          else if (query.Contains("NAM"))
            pvbQueryRequestType = ParseKQWithNAM(query, stateCode);
          break;
        // RNQ accepts only name queries; without NAM the default request from the top of the
        // method is returned.
        case "RNQ":
          if (query.Contains("NAM"))
            pvbQueryRequestType = ParseRNQWithNAM(query, stateCode);
          break;
        case "DNQ":
          if (query.Contains("NAM"))
            pvbQueryRequestType = ParseDNQWithNAM(query, stateCode);
          break;
        // REG is tried before BHN; the registration goes into the boat registration record, the
        // hull number into HullID.
        case "BQ":
          if(query.Contains("REG"))
            pvbQueryRequestType = ParseBQWithREG(query, stateCode);
          else if (query.Contains("BHN"))
            pvbQueryRequestType = ParseBQWithBHN(query, stateCode);
          break;
        // SQ tries REG, then VIN, then NAM; unlike BQ, an SQ registration lands in the vehicle
        // block, not the boat block.
        case "SQ":
          if(query.Contains("REG"))
            pvbQueryRequestType = ParseSQWithREG(query, stateCode);
          else if (query.Contains("VIN"))
            pvbQueryRequestType = ParseSQWithVIN(query, stateCode);
          else if (query.Contains("NAM"))
            pvbQueryRequestType = ParseSQWithNAM(query, stateCode);
          break;
        // QV order is LIC, VIN, SCN, NIC, and the first tag present decides the parser.
        case "QV":
          if(query.Contains("LIC"))
            pvbQueryRequestType = ParseQVWithLIC(query, stateCode);
          else if (query.Contains("VIN"))
            pvbQueryRequestType = ParseQVWithVIN(query, stateCode);
          else if (query.Contains("SCN") )
            pvbQueryRequestType = ParseQVWithSCN(query, stateCode);
          else if (query.Contains("NIC"))
            pvbQueryRequestType = ParseQVWithNIC(query, stateCode);
          break;
        // Order matters here: a query with NAM plus OLN, LIC or VIN goes to the identifier parser,
        // which fills only that identifier's fields, so ParseQWWithNAM sees only name queries
        // carrying none of those three tags. LIC or VIN without NAM are caught by the later
        // branches.
        case "QW":
          if (query.Contains("NAM") && query.Contains("OLN"))
            pvbQueryRequestType = ParseQWWithOLN(query, stateCode);
          else if (query.Contains("NAM") && query.Contains("LIC"))
            pvbQueryRequestType = ParseQWWithLIC(query, stateCode);
          else if (query.Contains("NAM") && query.Contains("VIN"))
            pvbQueryRequestType = ParseQWWithVIN(query, stateCode);
          else if (query.Contains("NAM"))
            pvbQueryRequestType = ParseQWWithNAM(query, stateCode);
          else if (query.Contains("LIC"))
            pvbQueryRequestType = ParseQWWithLIC(query, stateCode);
          else if (query.Contains("VIN"))
            pvbQueryRequestType = ParseQWWithVIN(query, stateCode);
          else if (query.Contains("NIC"))
            pvbQueryRequestType = ParseQVWithNIC(query, stateCode);
          break;
        // QA goes to ParseQA when TYP is present and to ParseQAWithNIC only when TYP is absent and
        // NIC is present.
        case "QA":
          if (query.Contains("TYP"))
            pvbQueryRequestType = ParseQA(query, stateCode);
          else if (query.Contains("NIC"))
            pvbQueryRequestType = ParseQAWithNIC(query, stateCode);
          break;
        // Boat query order is REG, BHN, NIC; both BHN and NIC values end up in HullID.
        case "QB":
          if(query.Contains("REG"))
            pvbQueryRequestType = ParseQBWithREG(query, stateCode);
          else if (query.Contains("BHN"))
            pvbQueryRequestType = ParseQBWithBHN(query, stateCode);
          else if (query.Contains("NIC"))
            pvbQueryRequestType = ParseQBWithNIC(query, stateCode);
          break;
        // SER is tested before NIC.
        case "QG":
          if (query.Contains("SER"))
            pvbQueryRequestType = ParseQG(query, stateCode);
          else if (query.Contains("NIC"))
            pvbQueryRequestType = ParseQGWithNIC(query, stateCode);
          break;
        case "QS":
          if (query.Contains("SER"))
            pvbQueryRequestType = ParseQS(query, stateCode);
          break;
        // MQ has a single branch, taken when the letters UNN appear anywhere in the query.
        case "MQ":
          if (query.Contains("UNN"))
            pvbQueryRequestType = ParseMQ(query, stateCode);
          break;
      }
      return pvbQueryRequestType;
    }
    
    #endregion

    #region Private Methods - PersonVehicleBoat

    #region Private Methods - Vehicle

    /// <summary>
    /// Vehicle registration search from LIC/ (plate), LIT/ (plate type code) and LIY/ (expiry
    /// year), plus the state code from ParseOutgoingQuery; it is the only plate parser that also
    /// sets the expired flag.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseRQWithLIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      string plateId = string.Empty;
      // Any exception while slicing resets the value to empty instead of failing the whole
      // request; the same guard wraps each tag read in these parsers.
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        // IndexOf returns -1 for a missing tag, so "> 0" is the found test; a tag at position 0 is
        // treated as missing too.
        indexOfLicense = query.IndexOf("LIC/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          // Length is the dot position minus the value start. For
          // "RQ.ABC1234.NY.LIC/XYZ123.LIT/PC", LIC/ is at 14, the next dot at 24, so the plate is
          // the 6 characters from 18, "XYZ123".
          plateId = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          // With no dot after the tag, the value is the rest of the query.
          plateId = query.Substring(indexOfLicense + 4);
        }
      }
      catch { plateId = string.Empty; }

      //License Type --  LIT
      string LicenseType = string.Empty;
      try
      {
        int indexOfLicenseType = 0; //LIT
        int indexOfLicenseType1 = 0;
        // LIT/ is read the same way; its raw code is kept only until GetPlateDescriptionFromCode
        // turns it into a description below.
        indexOfLicenseType = query.IndexOf("LIT/");
        if (indexOfLicenseType > 0)
          indexOfLicenseType1 = query.IndexOf(".", indexOfLicenseType);

        if(indexOfLicenseType > 0 && indexOfLicenseType1 > 0)
        {
          LicenseType = query.Substring(indexOfLicenseType + 4, (indexOfLicenseType1) - (indexOfLicenseType + 4));
        }
        else if (indexOfLicenseType > 0)
        {
          LicenseType = query.Substring(indexOfLicenseType + 4);
        }
      }
      catch { LicenseType = string.Empty; }
      

      //LicenseExpirey date - LIY
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        // LIY/ is read the same way and holds the expiry year as text.
        indexOfYear = query.IndexOf("LIY/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }

      // A LIY/ year below the current year marks the registration expired; the current year or
      // later, or no LIY/ at all, leaves it not expired.
      if (!string.IsNullOrEmpty(year))
      {
        // Uses the local clock's year, so the same query can turn to expired once the calendar
        // year changes.
        int currentYear = DateTime.Now.Year;
        if (Convert.ToInt32(year) < currentYear)
        {
          stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpired = true;
        }
        else
        {
          stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpired = false;
        }
      }
      else
        stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpired = false;

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = plateId;

      // Stores the description, not the raw code: LIT/PC becomes "Passenger", and an unknown or
      // missing type becomes an empty string.
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateTypeCode = GetPlateDescriptionFromCode(LicenseType);

      // The LIY/ text is stored unchanged as the expiration date, so it is a year rather than a
      // full date.
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpirationDate = year;

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// VIN search reading VIN/ (number), VMA/ (make code) and VYR/ (model year), each up to the
    /// next dot or the end of the query.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseRQWithVIN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      //VIN/43545635244.VMA/LAM.VYR/2
      string vinNumber = string.Empty;
      try
      {
        int indexOfVINNumber = 0;
        int indexOfoperator = 0;
        indexOfVINNumber = query.IndexOf("VIN/");
        if (indexOfVINNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfVINNumber);

        if (indexOfVINNumber > 0 && indexOfoperator > 0)
        {
          // With "RQ.ABC1234.NY.VIN/12345.VMA/ABC", VIN/ is at 14 and the next dot at 23, so the
          // VIN is the 5 characters from 18, "12345".
          vinNumber = query.Substring(indexOfVINNumber + 4, (indexOfoperator) - (indexOfVINNumber + 4));
        }
        else if (indexOfVINNumber > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4);
        }
      }
      catch { vinNumber = string.Empty; }

      //MAKE Code
      
      string mAkeCode = string.Empty;
      try
      {
        int indexOfMakeCode = 0;
        int indexOfMakeCode1 = 0;
        // VMA/ value becomes MakeCode; in the sample above it would be "LAM".
        indexOfMakeCode = query.IndexOf("VMA/");
        if (indexOfMakeCode > 0)
          indexOfMakeCode1 = query.IndexOf(".", indexOfMakeCode);

        if (indexOfMakeCode > 0 && indexOfMakeCode1 > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4, (indexOfMakeCode1) - (indexOfMakeCode + 4));
        }
        else if (indexOfMakeCode > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4);
        }
      }
      catch { mAkeCode = string.Empty; }

      //Model Year
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        // VYR/ value becomes ModelYear as raw text, with no number check.
        indexOfYear = query.IndexOf("VYR/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }

      // Expiry is set false outright, because this parser reads no expiry year.
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpired = false;
      stateSearchMsgOut.VehicleSearchParms.VINNumber = vinNumber;
      stateSearchMsgOut.VehicleSearchParms.MakeCode = mAkeCode;
      stateSearchMsgOut.VehicleSearchParms.ModelYear = year;
      // The state code goes into the registration record even though no plate number is searched.
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// License-number search: the OLN/ value runs to the next dot or the end of the query, and the
    /// state code fills both the search state and the license's state.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseDQWithOLN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense = new PersonDriverLicenseType();

      string licenseNumber = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("OLN/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          licenseNumber = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          licenseNumber = query.Substring(indexOfLicense + 4);
        }
      }
      catch { licenseNumber = string.Empty; }

      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense.DriverLicenseNumber = licenseNumber;
      // The same state code is used for the license's state, so a license from another state is
      // searched under the query's state.
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense.DriverLicenseState = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Name search filling last, middle and given name, sex and birth date; the name parts come
    /// from the shared helper fields, so the four helper calls must stay in this order before those
    /// fields are copied.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseDQWithNAM(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonName = new PersonVehicleBoatQueryProxy.PersonNameType();
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense = new PersonDriverLicenseType();

      // GetName must run first: the three calls after it parse _name, not the query.
      GetName(query);
      GetFirstName(_name);
      GetMiddleName(_name);
      GetLastName(_name);

      //SEX
      int indexOfSex = 0;
      string sex = string.Empty;
      // Everything after .SEX/ to the end of the query becomes the sex code, so SEX must be the
      // last field, because no delimiter ends it.
      indexOfSex = query.IndexOf(".SEX/");
      if (indexOfSex > 0)
        sex = query.Substring(indexOfSex + 5);

      //DOB
      int indexOfDOB = 0;
      int indexOfDOB1 = 0;
      string dob = string.Empty;
      // The birth date ends at .SEX/ rather than at the next dot; with no .SEX/ after it, it runs
      // to the end of the query.
      indexOfDOB = query.IndexOf(".DOB/");
      if (indexOfDOB > 0)
        indexOfDOB1 = query.IndexOf(".SEX/", indexOfDOB + 5);

      if (indexOfDOB > 0 && indexOfDOB1 > 0)
      {
        dob = query.Substring(indexOfDOB + 5, (indexOfDOB1) - (indexOfDOB + 5));
      }
      else if (indexOfDOB > 0)
      {
        dob = query.Substring(indexOfDOB + 5);
      }

      // Hyphens are dropped, so a dashed date reaches the request as digits only.
      dob = dob.Replace("-", "");
      // These fields hold whatever the helpers last found; a first or last name missing from this
      // query keeps the value from the previous call.
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonLastName = _lastName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonMiddleName = _middleName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonGivenName = _firstName;
      stateSearchMsgOut.PersonSearchParms.PersonSexCode = sex;
      stateSearchMsgOut.PersonSearchParms.PersonBirthDate = dob;
      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Same extraction as ParseDQWithOLN: OLN/ up to the next dot, with the state code as both the
    /// search state and the license's state.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseKQWithOLN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense = new PersonDriverLicenseType();

      string licenseNumber = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("OLN/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          licenseNumber = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          licenseNumber = query.Substring(indexOfLicense + 4);
        }
      }
      catch { licenseNumber = string.Empty; }

      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense.DriverLicenseNumber = licenseNumber;
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense.DriverLicenseState = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Same steps as ParseDQWithNAM, except that no driver license record is created on the search
    /// parameters.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseKQWithNAM(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonName = new PersonVehicleBoatQueryProxy.PersonNameType();

      // The helper order is required here as well, because the helpers pass their results through
      // the instance fields.
      GetName(query);
      GetFirstName(_name);
      GetMiddleName(_name);
      GetLastName(_name);

      //SEX
      int indexOfSex = 0;
      string sex = string.Empty;
      // As in the DQ name parser, SEX is read to the end of the query, so it must come last.
      indexOfSex = query.IndexOf(".SEX/");
      if (indexOfSex > 0)
        sex = query.Substring(indexOfSex + 5);

      //DOB
      int indexOfDOB = 0;
      int indexOfDOB1 = 0;
      string dob = string.Empty;
      indexOfDOB = query.IndexOf(".DOB/");
      if (indexOfDOB > 0)
        indexOfDOB1 = query.IndexOf(".SEX/", indexOfDOB + 5);

      if (indexOfDOB > 0 && indexOfDOB1 > 0)
      {
        dob = query.Substring(indexOfDOB + 5, (indexOfDOB1) - (indexOfDOB + 5));
      }
      else if (indexOfDOB > 0)
      {
        dob = query.Substring(indexOfDOB + 5);
      }

      // Dashes removed; a DOB with no dashes passes through as it is.
      dob = dob.Replace("-", "");
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonLastName = _lastName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonMiddleName = _middleName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonGivenName = _firstName;
      stateSearchMsgOut.PersonSearchParms.PersonSexCode = sex;
      stateSearchMsgOut.PersonSearchParms.PersonBirthDate = dob;
      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Name search with the same layout as ParseKQWithNAM: NAM/ first, then .DOB/ and .SEX/ in that
    /// order.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseRNQWithNAM(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonName = new PersonVehicleBoatQueryProxy.PersonNameType();

      // The helpers overwrite the shared fields, so a builder must finish one query before
      // starting another.
      GetName(query);
      GetFirstName(_name);
      GetMiddleName(_name);
      GetLastName(_name);

      //SEX
      int indexOfSex = 0;
      string sex = string.Empty;
      indexOfSex = query.IndexOf(".SEX/");
      if (indexOfSex > 0)
        sex = query.Substring(indexOfSex + 5);

      //DOB
      int indexOfDOB = 0;
      int indexOfDOB1 = 0;
      string dob = string.Empty;
      indexOfDOB = query.IndexOf(".DOB/");
      if (indexOfDOB > 0)
        indexOfDOB1 = query.IndexOf(".SEX/", indexOfDOB + 5);

      if (indexOfDOB > 0 && indexOfDOB1 > 0)
      {
        dob = query.Substring(indexOfDOB + 5, (indexOfDOB1) - (indexOfDOB + 5));
      }
      else if (indexOfDOB > 0)
      {
        dob = query.Substring(indexOfDOB + 5);
      }

      dob = dob.Replace("-", "");
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonLastName = _lastName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonMiddleName = _middleName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonGivenName = _firstName;
      stateSearchMsgOut.PersonSearchParms.PersonSexCode = sex;
      stateSearchMsgOut.PersonSearchParms.PersonBirthDate = dob;
      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Name search identical in steps to ParseRNQWithNAM: name from the helpers, DOB up to .SEX/,
    /// sex to the end.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseDNQWithNAM(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonName = new PersonVehicleBoatQueryProxy.PersonNameType();

      GetName(query);
      GetFirstName(_name);
      GetMiddleName(_name);
      GetLastName(_name);

      //SEX
      int indexOfSex = 0;
      string sex = string.Empty;
      // The sex code keeps any spaces that follow it, because it is not trimmed.
      indexOfSex = query.IndexOf(".SEX/");
      if (indexOfSex > 0)
        sex = query.Substring(indexOfSex + 5);

      //DOB
      int indexOfDOB = 0;
      int indexOfDOB1 = 0;
      string dob = string.Empty;
      indexOfDOB = query.IndexOf(".DOB/");
      if (indexOfDOB > 0)
        indexOfDOB1 = query.IndexOf(".SEX/", indexOfDOB + 5);

      if (indexOfDOB > 0 && indexOfDOB1 > 0)
      {
        dob = query.Substring(indexOfDOB + 5, (indexOfDOB1) - (indexOfDOB + 5));
      }
      else if (indexOfDOB > 0)
      {
        dob = query.Substring(indexOfDOB + 5);
      }

      dob = dob.Replace("-", "");
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonLastName = _lastName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonMiddleName = _middleName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonGivenName = _firstName;
      stateSearchMsgOut.PersonSearchParms.PersonSexCode = sex;
      stateSearchMsgOut.PersonSearchParms.PersonBirthDate = dob;
      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Boat registration search: the REG/ value becomes the plate ID of the boat's registration
    /// record.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseBQWithREG(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.BoatSearchParms = new BoatSearchParmsType();

      string plateId = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("REG/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          plateId = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          plateId = query.Substring(indexOfLicense + 4);
        }
      }
      catch { plateId = string.Empty; }
      // The record is created after parsing, and its plate ID and state code are the only fields
      // set on it.
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateID = plateId;
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Boat hull search: the BHN/ value becomes HullID, and a registration record is created only
    /// to carry the state code.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseBQWithBHN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.BoatSearchParms = new BoatSearchParmsType();

      string boatId = string.Empty;
      try
      {
        int indexOfBoatNo = 0;
        int indexOfoperator = 0;
        indexOfBoatNo = query.IndexOf("BHN/");
        if (indexOfBoatNo > 0)
          indexOfoperator = query.IndexOf(".", indexOfBoatNo);

        if (indexOfBoatNo > 0 && indexOfoperator > 0)
        {
          boatId = query.Substring(indexOfBoatNo + 4, (indexOfoperator) - (indexOfBoatNo + 4));
        }
        else if (indexOfBoatNo > 0)
        {
          boatId = query.Substring(indexOfBoatNo + 4);
        }
      }
      catch { boatId = string.Empty; }

      stateSearchMsgOut.BoatSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.BoatSearchParms.HullID = boatId;
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Same VIN, make and model-year reads as ParseRQWithVIN, but the expired flag is not set here.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseSQWithVIN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      string vinNumber = string.Empty;
      try
      {
        int indexOfVINNumber = 0;
        int indexOfoperator = 0;
        indexOfVINNumber = query.IndexOf("VIN/");
        if (indexOfVINNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfVINNumber);

        if (indexOfVINNumber > 0 && indexOfoperator > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4, (indexOfoperator) - (indexOfVINNumber + 4));
        }
        else if (indexOfVINNumber > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4);
        }
      }
      catch { vinNumber = string.Empty; }

      //MAKE Code
      string mAkeCode = string.Empty;
      try
      {
        int indexOfMakeCode = 0;
        int indexOfMakeCode1 = 0;
        indexOfMakeCode = query.IndexOf("VMA/");
        if (indexOfMakeCode > 0)
          indexOfMakeCode1 = query.IndexOf(".", indexOfMakeCode);

        if (indexOfMakeCode > 0 && indexOfMakeCode1 > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4, (indexOfMakeCode1) - (indexOfMakeCode + 4));
        }
        else if (indexOfMakeCode > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4);
        }
      }
      catch { mAkeCode = string.Empty; }

      //Model Year
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        indexOfYear = query.IndexOf("VYR/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }

      stateSearchMsgOut.VehicleSearchParms.VINNumber = vinNumber;
      stateSearchMsgOut.VehicleSearchParms.MakeCode = mAkeCode;
      stateSearchMsgOut.VehicleSearchParms.ModelYear = year;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// Name search with the same steps as the DQ name parser; SEX must end the query and DOB must
    /// come before it.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseSQWithNAM(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonName = new PersonVehicleBoatQueryProxy.PersonNameType();

      GetName(query);
      GetFirstName(_name);
      GetMiddleName(_name);
      GetLastName(_name);

      //SEX
      int indexOfSex = 0;
      string sex = string.Empty;
      indexOfSex = query.IndexOf(".SEX/");
      if (indexOfSex > 0)
        sex = query.Substring(indexOfSex + 5);

      //DOB
      int indexOfDOB = 0;
      int indexOfDOB1 = 0;
      string dob = string.Empty;
      indexOfDOB = query.IndexOf(".DOB/");
      if (indexOfDOB > 0)
        indexOfDOB1 = query.IndexOf(".SEX/", indexOfDOB + 5);

      if (indexOfDOB > 0 && indexOfDOB1 > 0)
      {
        dob = query.Substring(indexOfDOB + 5, (indexOfDOB1) - (indexOfDOB + 5));
      }
      else if (indexOfDOB > 0)
      {
        dob = query.Substring(indexOfDOB + 5);
      }

      dob = dob.Replace("-", "");
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonLastName = _lastName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonMiddleName = _middleName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonGivenName = _firstName;
      stateSearchMsgOut.PersonSearchParms.PersonSexCode = sex;
      stateSearchMsgOut.PersonSearchParms.PersonBirthDate = dob;
      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// The REG/ value goes into the vehicle registration plate ID here, unlike the boat parsers
    /// that use the same tag.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseSQWithREG(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();

      string plateId = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("REG/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          plateId = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          plateId = query.Substring(indexOfLicense + 4);
        }
      }
      catch { plateId = string.Empty; }

      // The registration record is created after parsing, so it exists even when REG/ was not
      // found and the plate ID is empty.
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = plateId;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads the same three tags as ParseRQWithLIC and maps LIT/ through the plate table, but the
    /// expired flag is not computed.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQVWithLIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      string plateId = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("LIC/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          plateId = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          plateId = query.Substring(indexOfLicense + 4);
        }
      }
      catch { plateId = string.Empty; }

      //License Type --  LIT
      string LicenseType = string.Empty;
      try
      {
        int indexOfLicenseType = 0; //LIT
        int indexOfLicenseType1 = 0;
        indexOfLicenseType = query.IndexOf("LIT/");
        if (indexOfLicenseType > 0)
          indexOfLicenseType1 = query.IndexOf(".", indexOfLicenseType);

        if (indexOfLicenseType > 0 && indexOfLicenseType1 > 0)
        {
          LicenseType = query.Substring(indexOfLicenseType + 4, (indexOfLicenseType1) - (indexOfLicenseType + 4));
        }
        else if (indexOfLicenseType > 0)
        {
          LicenseType = query.Substring(indexOfLicenseType + 4);
        }
      }
      catch { LicenseType = string.Empty; }


      //LicenseExpirey date - LIY
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        indexOfYear = query.IndexOf("LIY/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }


      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = plateId;

      // The type is mapped through GetPlateDescriptionFromCode, so an unknown code is stored as an
      // empty string.
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateTypeCode = GetPlateDescriptionFromCode(LicenseType);

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpirationDate = year;

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// Same reads as ParseRQWithVIN: VIN/, VMA/, VYR/, each cut at the next dot.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQVWithVIN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      //VIN/43545635244.VMA/LAM.VYR/2
      string vinNumber = string.Empty;
      try
      {
        int indexOfVINNumber = 0;
        int indexOfoperator = 0;
        indexOfVINNumber = query.IndexOf("VIN/");
        if (indexOfVINNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfVINNumber);

        if (indexOfVINNumber > 0 && indexOfoperator > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4, (indexOfoperator) - (indexOfVINNumber + 4));
        }
        else if (indexOfVINNumber > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4);
        }
      }
      catch { vinNumber = string.Empty; }

      //MAKE Code

      string mAkeCode = string.Empty;
      try
      {
        int indexOfMakeCode = 0;
        int indexOfMakeCode1 = 0;
        indexOfMakeCode = query.IndexOf("VMA/");
        if (indexOfMakeCode > 0)
          indexOfMakeCode1 = query.IndexOf(".", indexOfMakeCode);

        if (indexOfMakeCode > 0 && indexOfMakeCode1 > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4, (indexOfMakeCode1) - (indexOfMakeCode + 4));
        }
        else if (indexOfMakeCode > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4);
        }
      }
      catch { mAkeCode = string.Empty; }

      //Model Year
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        indexOfYear = query.IndexOf("VYR/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }

      stateSearchMsgOut.VehicleSearchParms.VINNumber = vinNumber;
      stateSearchMsgOut.VehicleSearchParms.MakeCode = mAkeCode;
      stateSearchMsgOut.VehicleSearchParms.ModelYear = year;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// The SCN/ value is stored as the registration plate ID.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQVWithSCN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      //QV.SCN/78425.WIT1
      string scnNumber = string.Empty;
      try
      {
        int indexOfSCNNumber = 0;
        int indexOfoperator = 0;
        indexOfSCNNumber = query.IndexOf("SCN/");
        if (indexOfSCNNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfSCNNumber);

        if (indexOfSCNNumber > 0 && indexOfoperator > 0)
        {
          // For the sample query above, SCN/ is at 3 and the next dot at 12, giving "78425".
          scnNumber = query.Substring(indexOfSCNNumber + 4, (indexOfoperator) - (indexOfSCNNumber + 4));
        }
        else if (indexOfSCNNumber > 0)
        {
          scnNumber = query.Substring(indexOfSCNNumber + 4);
        }
      }
      catch { scnNumber = string.Empty; }

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = scnNumber;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// The NIC/ value is stored as the registration plate ID, read up to the next dot.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQVWithNIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      //QA/NIC/23904524.WIT1
      string nicNumber = string.Empty;
      try
      {
        int indexOfNICNumber = 0;
        int indexOfoperator = 0;
        indexOfNICNumber = query.IndexOf("NIC/");
        if (indexOfNICNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfNICNumber);

        if (indexOfNICNumber > 0 && indexOfoperator > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4, (indexOfoperator) - (indexOfNICNumber + 4));
        }
        else if (indexOfNICNumber > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4);
        }
      }
      catch { nicNumber = string.Empty; }

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = nicNumber;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Fuller name search: besides the name it reads DOB/, SEX/, RAC/ and SOC/, each up to the next
    /// dot, so those four may come in any order; the name itself still ends at .DOB/ or .SEX/.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQWWithNAM(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonName = new PersonVehicleBoatQueryProxy.PersonNameType();

      // Same helper order as the other name parsers, because the results pass through the shared
      // fields.
      GetName(query);
      GetFirstName(_name);
      GetMiddleName(_name);
      GetLastName(_name);

      string dob = string.Empty;
      try
      {
        int indexOfDOB = 0;
        int indexOfoperator = 0;
        // Here the tag is matched without a leading dot, and the value ends at the next dot rather
        // than at .SEX/.
        indexOfDOB = query.IndexOf("DOB/");
        if (indexOfDOB > 0)
          indexOfoperator = query.IndexOf(".", indexOfDOB);

        if (indexOfDOB > 0 && indexOfoperator > 0)
        {
          dob = query.Substring(indexOfDOB + 4, (indexOfoperator) - (indexOfDOB + 4));
        }
        else if (indexOfDOB > 0)
        {
          dob = query.Substring(indexOfDOB + 4);
        }
      }
      catch { dob = string.Empty; }

      //SEX
      string sex = string.Empty;
      try
      {
        int indexOfSex = 0;
        int indexOfSex1 = 0;
        // Unlike the DQ-style parsers, SEX here ends at the next dot, so it need not be the last
        // field.
        indexOfSex = query.IndexOf("SEX/");
        if (indexOfSex > 0)
          indexOfSex1 = query.IndexOf(".", indexOfSex);

        if (indexOfSex > 0 && indexOfSex1 > 0)
        {
          sex = query.Substring(indexOfSex + 4, (indexOfSex1) - (indexOfSex + 4));
        }
        else if (indexOfSex > 0)
        {
          sex = query.Substring(indexOfSex + 4);
        }
      }
      catch { sex = string.Empty; }

      //Race -RAC
      string race = string.Empty;
      try
      {
        int indexOfRace = 0;
        int indexOfRace1 = 0;
        // RAC/ value becomes PersonRaceCode as raw text.
        indexOfRace = query.IndexOf("RAC/");
        if (indexOfRace > 0)
          indexOfRace1 = query.IndexOf(".", indexOfRace);

        if (indexOfRace > 0 && indexOfRace1 > 0)
        {
          race = query.Substring(indexOfRace + 4, (indexOfRace1) - (indexOfRace + 4));
        }
        else if (indexOfRace > 0)
        {
          race = query.Substring(indexOfRace + 4);
        }
      }
      catch { race = string.Empty; }

      //SSN
      string ssn = string.Empty;
      try
      {
        int indexOfSSN = 0;
        int indexOfSSN1 = 0;
        // The SOC/ value is what is stored as PersonSSNID.
        indexOfSSN = query.IndexOf("SOC/");
        if (indexOfSSN > 0)
          indexOfSSN1 = query.IndexOf(".", indexOfSSN);

        if (indexOfSSN > 0 && indexOfSSN1 > 0)
        {
          ssn = query.Substring(indexOfSSN + 4, (indexOfSSN1) - (indexOfSSN + 4));
        }
        else if (indexOfSSN > 0)
        {
          ssn = query.Substring(indexOfSSN + 4);
        }
      }
      catch { ssn = string.Empty; }


      // Dashes are removed from the birth date here as in the other name parsers.
      dob = dob.Replace("-", "");
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonLastName = _lastName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonMiddleName = _middleName;
      stateSearchMsgOut.PersonSearchParms.PersonName.PersonGivenName = _firstName;
      stateSearchMsgOut.PersonSearchParms.PersonSexCode = sex;
      stateSearchMsgOut.PersonSearchParms.PersonRaceCode = race;
      stateSearchMsgOut.PersonSearchParms.PersonBirthDate = dob;
      stateSearchMsgOut.PersonSearchParms.PersonSSNID = ssn;
      stateSearchMsgOut.PersonSearchParms.StateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Fills only the driver license block: the OLN/ value and the state code as the license's
    /// state.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQWWithOLN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.PersonSearchParms = new PersonSearchParmsType();
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense = new PersonDriverLicenseType();

      //QW.NAM/LAST,FIRST.OLN/NUMBER.WIT1
      string licenseNumber = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("OLN/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          licenseNumber = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          licenseNumber = query.Substring(indexOfLicense + 4);
        }
      }
      catch { licenseNumber = string.Empty; }

      // No PersonSearchParms.StateCode is set here, unlike ParseDQWithOLN.
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense.DriverLicenseNumber = licenseNumber;
      stateSearchMsgOut.PersonSearchParms.PersonDriverLicense.DriverLicenseState = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Plate search with the same LIC/, LIT/ and LIY/ reads as ParseQVWithLIC; a NAM/ tag in the
    /// query is not read.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQWWithLIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      string plateId = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("LIC/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          plateId = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          plateId = query.Substring(indexOfLicense + 4);
        }
      }
      catch { plateId = string.Empty; }

      //License Type --  LIT
      string LicenseType = string.Empty;
      try
      {
        int indexOfLicenseType = 0; //LIT
        int indexOfLicenseType1 = 0;
        indexOfLicenseType = query.IndexOf("LIT/");
        if (indexOfLicenseType > 0)
          indexOfLicenseType1 = query.IndexOf(".", indexOfLicenseType);

        if (indexOfLicenseType > 0 && indexOfLicenseType1 > 0)
        {
          LicenseType = query.Substring(indexOfLicenseType + 4, (indexOfLicenseType1) - (indexOfLicenseType + 4));
        }
        else if (indexOfLicenseType > 0)
        {
          LicenseType = query.Substring(indexOfLicenseType + 4);
        }
      }
      catch { LicenseType = string.Empty; }


      //LicenseExpirey date - LIY
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        indexOfYear = query.IndexOf("LIY/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }


      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = plateId;

      // Raw LIT/ codes become descriptions, for example "MC" becomes "Motorcycle".
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateTypeCode = GetPlateDescriptionFromCode(LicenseType);

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationExpirationDate = year;

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// VIN search with the same VIN/, VMA/ and VYR/ reads as the other VIN parsers.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQWWithVIN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      //VIN/43545635244.VMA/LAM.VYR/2
      string vinNumber = string.Empty;
      try
      {
        int indexOfVINNumber = 0;
        int indexOfoperator = 0;
        indexOfVINNumber = query.IndexOf("VIN/");
        if (indexOfVINNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfVINNumber);

        if (indexOfVINNumber > 0 && indexOfoperator > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4, (indexOfoperator) - (indexOfVINNumber + 4));
        }
        else if (indexOfVINNumber > 0)
        {
          vinNumber = query.Substring(indexOfVINNumber + 4);
        }
      }
      catch { vinNumber = string.Empty; }

      //MAKE Code

      string mAkeCode = string.Empty;
      try
      {
        int indexOfMakeCode = 0;
        int indexOfMakeCode1 = 0;
        indexOfMakeCode = query.IndexOf("VMA/");
        if (indexOfMakeCode > 0)
          indexOfMakeCode1 = query.IndexOf(".", indexOfMakeCode);

        if (indexOfMakeCode > 0 && indexOfMakeCode1 > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4, (indexOfMakeCode1) - (indexOfMakeCode + 4));
        }
        else if (indexOfMakeCode > 0)
        {
          mAkeCode = query.Substring(indexOfMakeCode + 4);
        }
      }
      catch { mAkeCode = string.Empty; }

      //Model Year
      string year = string.Empty;
      try
      {
        int indexOfYear = 0;
        int indexOfYear1 = 0;
        indexOfYear = query.IndexOf("VYR/");
        if (indexOfYear > 0)
          indexOfYear1 = query.IndexOf(".", indexOfYear);

        if (indexOfYear > 0 && indexOfYear1 > 0)
        {
          year = query.Substring(indexOfYear + 4, (indexOfYear1) - (indexOfYear + 4));
        }
        else if (indexOfYear > 0)
        {
          year = query.Substring(indexOfYear + 4);
        }
      }
      catch { year = string.Empty; }

      stateSearchMsgOut.VehicleSearchParms.VINNumber = vinNumber;
      stateSearchMsgOut.VehicleSearchParms.MakeCode = mAkeCode;
      stateSearchMsgOut.VehicleSearchParms.ModelYear = year;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;

      return stateSearchMsgOut;
    }

    /// <summary>
    /// The NIC/ value is stored as the registration plate ID, read up to the next dot.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQWWithNIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();

      //QA/NIC/23904524.WIT1
      string nicNumber = string.Empty;
      try
      {
        int indexOfNICNumber = 0;
        int indexOfoperator = 0;
        indexOfNICNumber = query.IndexOf("NIC/");
        if (indexOfNICNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfNICNumber);

        if (indexOfNICNumber > 0 && indexOfoperator > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4, (indexOfoperator) - (indexOfNICNumber + 4));
        }
        else if (indexOfNICNumber > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4);
        }
      }
      catch { nicNumber = string.Empty; }

      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateID = nicNumber;
      stateSearchMsgOut.VehicleSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads three values from a QA query: TYP/ up to the next dot, SER/ up to the next comma, and
    /// the trimmed text after the first comma in the query.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQA(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();

      //QA/TYP/PC,SER/ 9OYL3B,2017
      string plateType = string.Empty;
      try
      {
        int indexOfPlateType = 0;
        int indexOfoperator = 0;
        indexOfPlateType = query.IndexOf("TYP/");
        if (indexOfPlateType > 0)
          indexOfoperator = query.IndexOf(".", indexOfPlateType);

        if (indexOfPlateType > 0 && indexOfoperator > 0)
        {
          plateType = query.Substring(indexOfPlateType + 4, (indexOfoperator) - (indexOfPlateType + 4));
        }
        else if (indexOfPlateType > 0)
        {
          plateType = query.Substring(indexOfPlateType + 4);
        }
      }
      catch { plateType = string.Empty; }

      //SERIAL NO -SER
      string serialNo = string.Empty;
      try
      {
        int indexOfSerialNo = 0;
        int indexOfSerialNo1 = 0;
        indexOfSerialNo = query.IndexOf("SER/");
        // SER/ ends at a comma here, matching the comma-separated sample above, not at a dot.
        if (indexOfSerialNo > 0)
          indexOfSerialNo1 = query.IndexOf(",", indexOfSerialNo);

        if (indexOfSerialNo > 0 && indexOfSerialNo1 > 0)
        {
          serialNo = query.Substring(indexOfSerialNo + 4, (indexOfSerialNo1) - (indexOfSerialNo + 4));
        }
        else if (indexOfSerialNo > 0 && indexOfSerialNo1 == -1)
        {
          serialNo = query.Substring(indexOfSerialNo + 4);
        }
      }
      catch { serialNo = string.Empty; }

      //License Type --  Den
      string LicenseType = string.Empty;
      try
      {
        int indeofLicense = 0;
        // The first comma in the whole query is used, not one after a tag.
        indeofLicense = query.IndexOf(",");
        if (indeofLicense > 0)
        {
          LicenseType = query.Substring(indeofLicense + 1).Trim();
        }
      }
      catch { LicenseType = string.Empty; }
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads NIC/ up to the next dot, as the other NIC parsers do.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQAWithNIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();

      //QA/NIC/23904524.WIT1
      string nicNumber = string.Empty;
      try
      {
        int indexOfNICNumber = 0;
        int indexOfoperator = 0;
        indexOfNICNumber = query.IndexOf("NIC/");
        if (indexOfNICNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfNICNumber);

        if (indexOfNICNumber > 0 && indexOfoperator > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4, (indexOfoperator) - (indexOfNICNumber + 4));
        }
        else if (indexOfNICNumber > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4);
        }
      }
      catch { nicNumber = string.Empty; }
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Boat registration search identical to ParseBQWithREG: REG/ value into the boat plate ID plus
    /// the state code.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQBWithREG(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.BoatSearchParms = new BoatSearchParmsType();

      string plateId = string.Empty;
      try
      {
        int indexOfLicense = 0;
        int indexOfoperator = 0;
        indexOfLicense = query.IndexOf("REG/");
        if (indexOfLicense > 0)
          indexOfoperator = query.IndexOf(".", indexOfLicense);

        if (indexOfLicense > 0 && indexOfoperator > 0)
        {
          plateId = query.Substring(indexOfLicense + 4, (indexOfoperator) - (indexOfLicense + 4));
        }
        else if (indexOfLicense > 0)
        {
          plateId = query.Substring(indexOfLicense + 4);
        }
      }
      catch { plateId = string.Empty; }
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateID = plateId;
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// The NIC/ value goes into HullID, so QB treats NIC like a hull number.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQBWithNIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.BoatSearchParms = new BoatSearchParmsType();

      //QA/NIC/23904524.WIT1
      string nicNumber = string.Empty;
      try
      {
        int indexOfNICNumber = 0;
        int indexOfoperator = 0;
        indexOfNICNumber = query.IndexOf("NIC/");
        if (indexOfNICNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfNICNumber);

        if (indexOfNICNumber > 0 && indexOfoperator > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4, (indexOfoperator) - (indexOfNICNumber + 4));
        }
        else if (indexOfNICNumber > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4);
        }
      }
      catch { nicNumber = string.Empty; }

      stateSearchMsgOut.BoatSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.BoatSearchParms.HullID = nicNumber;
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Same as ParseBQWithBHN: BHN/ into HullID, with the state code on a new registration record.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQBWithBHN(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.BoatSearchParms = new BoatSearchParmsType();

      string boatId = string.Empty;
      try
      {
        int indexOfBoatNo = 0;
        int indexOfoperator = 0;
        indexOfBoatNo = query.IndexOf("BHN/");
        if (indexOfBoatNo > 0)
          indexOfoperator = query.IndexOf(".", indexOfBoatNo);

        if (indexOfBoatNo > 0 && indexOfoperator > 0)
        {
          boatId = query.Substring(indexOfBoatNo + 4, (indexOfoperator) - (indexOfBoatNo + 4));
        }
        else if (indexOfBoatNo > 0)
        {
          boatId = query.Substring(indexOfBoatNo + 4);
        }
      }
      catch { boatId = string.Empty; }

      stateSearchMsgOut.BoatSearchParms.RegistrationRecord = new RegistrationType();
      stateSearchMsgOut.BoatSearchParms.HullID = boatId;
      stateSearchMsgOut.BoatSearchParms.RegistrationRecord.RegistrationPlateStateCode = stateCode;
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads SER/, MAK/ and CAL/, each up to the next dot or the end of the query.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQG(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();
      //QG/SER/9OYL3B/MAK/FORD/CAL/2010

      //SERIAL NO -SER
      string serialNo = string.Empty;
      try
      {
        int indexOfSerialNo = 0;
        int indexOfSerialNo1 = 0;
        indexOfSerialNo = query.IndexOf("SER/");
        if (indexOfSerialNo > 0)
          indexOfSerialNo1 = query.IndexOf(".", indexOfSerialNo);

        if (indexOfSerialNo > 0 && indexOfSerialNo1 > 0)
        {
          serialNo = query.Substring(indexOfSerialNo + 4, (indexOfSerialNo1) - (indexOfSerialNo + 4));
        }
        else if (indexOfSerialNo > 0)
        {
          serialNo = query.Substring(indexOfSerialNo + 4);
        }
      }
      catch { serialNo = string.Empty; }

      //MAKE NO -MAK
      string makeNo = string.Empty;
      try
      {
        int indexOfMakeNo = 0;
        int indexOfMakeNo1 = 0;
        indexOfMakeNo = query.IndexOf("MAK/");
        if (indexOfMakeNo > 0)
          indexOfMakeNo1 = query.IndexOf(".", indexOfMakeNo);

        if (indexOfMakeNo > 0 && indexOfMakeNo1 > 0)
        {
          makeNo = query.Substring(indexOfMakeNo + 4, (indexOfMakeNo1) - (indexOfMakeNo + 4));
        }
        else if (indexOfMakeNo > 0)
        {
          makeNo = query.Substring(indexOfMakeNo + 4);
        }
      }
      catch { makeNo = string.Empty; }


      //Model Year -CAL
      string ModelYear = string.Empty;
      try
      {
        int indeCalendarYear = 0;
        int indeCalendarYear1 = 0;
        // CAL/ is read as the model year text.
        indeCalendarYear = query.IndexOf("CAL/");
        if (indeCalendarYear > 0)
        {
          indeCalendarYear1 = query.IndexOf(".", indeCalendarYear);
        }
        if (indeCalendarYear > 0 && indeCalendarYear1 > 0)
        {
          ModelYear = query.Substring(indeCalendarYear + 4, (indeCalendarYear1) - (indeCalendarYear + 4));
        }
        else if (indeCalendarYear > 0)
        {
          ModelYear = query.Substring(indeCalendarYear + 4);
        }
      }
      catch { ModelYear = string.Empty; }

      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads NIC/ up to the next dot.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQGWithNIC(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();

      //QA/NIC/23904524.WIT1
      string nicNumber = string.Empty;
      try
      {
        int indexOfNICNumber = 0;
        int indexOfoperator = 0;
        indexOfNICNumber = query.IndexOf("NIC/");
        if (indexOfNICNumber > 0)
          indexOfoperator = query.IndexOf(".", indexOfNICNumber);

        if (indexOfNICNumber > 0 && indexOfoperator > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4, (indexOfoperator) - (indexOfNICNumber + 4));
        }
        else if (indexOfNICNumber > 0)
        {
          nicNumber = query.Substring(indexOfNICNumber + 4);
        }
      }
      catch { nicNumber = string.Empty; }
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads TYP/, SER/ and DEN/, each ending at the next dot; here SER/ ends at a dot, whereas
    /// ParseQA ends it at a comma.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseQS(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();

      //QS/TYP/PC,SER/ 9OYL3B,DEN/2017
      string plateType = string.Empty;
      try
      {
        int indexOfPlateType = 0;
        int indexOfoperator = 0;
        indexOfPlateType = query.IndexOf("TYP/");
        if (indexOfPlateType > 0)
          indexOfoperator = query.IndexOf(".", indexOfPlateType);

        if (indexOfPlateType > 0 && indexOfoperator > 0)
        {
          plateType = query.Substring(indexOfPlateType + 4, (indexOfoperator) - (indexOfPlateType + 4));
        }
        else if (indexOfPlateType > 0)
        {
          plateType = query.Substring(indexOfPlateType + 4);
        }
      }
      catch { plateType = string.Empty; }

      //SERIAL NO -SER
      string serialNo = string.Empty;
      try
      {
        int indexOfSerialNo = 0;
        int indexOfSerialNo1 = 0;
        indexOfSerialNo = query.IndexOf("SER/");
        if (indexOfSerialNo > 0)
          indexOfSerialNo1 = query.IndexOf(".", indexOfSerialNo);

        if (indexOfSerialNo > 0 && indexOfSerialNo1 > 0)
        {
          serialNo = query.Substring(indexOfSerialNo + 4, (indexOfSerialNo1) - (indexOfSerialNo + 4));
        }
        else if (indexOfSerialNo > 0)
        {
          serialNo = query.Substring(indexOfSerialNo + 4);
        }
      }
      catch { serialNo = string.Empty; }

      //License Type --  Den
      string LicenseType = string.Empty;
      try
      {
        int indeofLicense = 0;
        int indeofLicense1 = 0;
        // DEN/ is read as the license type text.
        indeofLicense = query.IndexOf("DEN/");
        if (indeofLicense > 0)
        {
          indeofLicense1 = query.IndexOf(".", indeofLicense);
        }
        if (indeofLicense > 0 && indeofLicense1 > 0)
        {
          LicenseType = query.Substring(indeofLicense + 4, (indeofLicense1) - (indeofLicense + 4));
        }
        else if (indeofLicense > 0)
        {
          LicenseType = query.Substring(indeofLicense + 4);
        }
      }
      catch { LicenseType = string.Empty; }
      return stateSearchMsgOut;
    }

    /// <summary>
    /// Reads the text after UNN/ to the end of the query.
    /// </summary>
    private PersonVehicleBoatQueryRequestType ParseMQ(string query, string stateCode)
    {
      PersonVehicleBoatQueryRequestType stateSearchMsgOut = new PersonVehicleBoatQueryRequestType();
      stateSearchMsgOut.VehicleSearchParms = new VehicleSearchParmsType();

      //UNN/123-12-840.WIT1
      string boatNumber = string.Empty;
      try
      {
        int indexOfUNN = 0;
        indexOfUNN = query.IndexOf("UNN/");
        // There is no found test: when UNN/ is absent IndexOf gives -1, and -1 + 4 = 3, so the
        // value becomes everything from index 3.
        boatNumber = query.Substring(indexOfUNN + 4);
      }
      catch { boatNumber = string.Empty; }

      return stateSearchMsgOut;
    }
    #endregion
    #endregion

    #region Private Methods - StatePolice Name Request
    /// <summary>
    /// Splits the query on dots and tests every field for each tag, so values cannot contain dots
    /// and a tag that appears again later replaces the earlier value.
    /// </summary>
    private PersonLookupRequestType ParsePersonLookupRequestType(string query, string[] operatorName)
    {
      PersonLookupRequestType stateSearchMsgOut = new PersonLookupRequestType();

      //split query string by "."
      string[] fields = query.Split(new char[] { '.' });
      // Split returns at least one element for any non-null string, so this block runs whenever
      // the query is not null.
      if (fields != null && fields.Count() >= 1)
      {
        stateSearchMsgOut.PersonLookupRecord = new PersonLookupRecordType();

        //Operator
        if (operatorName != null && operatorName.Count() >= 1)
        {
          // Builds "last ,first middle" from operatorName [2], [0] and [1], so three elements are
          // expected. {"JOHN","Q","DOE"} gives "DOE ,JOHN Q", and with an empty middle the
          // trailing space is trimmed to "DOE ,JOHN".
          stateSearchMsgOut.PersonLookupRecord.Operator = string.Format("{0} ,{1} {2}", (!string.IsNullOrEmpty(operatorName[2])) ? operatorName[2].Trim() : string.Empty, (!string.IsNullOrEmpty(operatorName[0])) ? operatorName[0].Trim() : string.Empty, (!string.IsNullOrEmpty(operatorName[1])) ? operatorName[1].Trim() : string.Empty).Trim();
        }

        //loop through each field
        foreach (string fld in fields)
        {
          //ATN
          if (fld.Contains("ATN/"))
          {
            // Contains matches the tag anywhere in the field, and the value is the text after its
            // first occurrence.
            string atn = fld.Substring(fld.IndexOf("ATN/") + 4).Trim();
            if (!string.IsNullOrEmpty(atn))
            {
              // ATN has the form "last|first|middle", and missing parts are left empty.
              // "ATN/LAST|FIRST|MID" gives last name "LAST", given name "FIRST" and middle name
              // "MID".
              string[] atnFields = atn.Split(new char[] { '|' });
              if (atnFields != null && atnFields.Count() >= 1)
              {
                stateSearchMsgOut.PersonLookupRecord.Requester = new StatePolicePersonLookupQueryProxy.PersonNameType();
                // The length checks let a short ATN such as "DOE" leave the given and middle names
                // empty instead of reading past the array.
                stateSearchMsgOut.PersonLookupRecord.Requester.PersonGivenName = (atnFields.Length > 1 && !string.IsNullOrEmpty(atnFields[1])) ? atnFields[1].Trim() : string.Empty;
                stateSearchMsgOut.PersonLookupRecord.Requester.PersonMiddleName = (atnFields.Length > 2 && !string.IsNullOrEmpty(atnFields[2])) ? atnFields[2].Trim() : string.Empty;
                stateSearchMsgOut.PersonLookupRecord.Requester.PersonLastName = (!string.IsNullOrEmpty(atnFields[0])) ? atnFields[0].Trim() : string.Empty;
              }
            }
          }

          //NAM
          if (fld.Contains("NAM/"))
          {
            // Name layout is "last,first middle"; the trimmed text after NAM/ is split once at the
            // first comma.
            string nam = fld.Substring(fld.IndexOf("NAM/") + 4).Trim();
            if (!string.IsNullOrEmpty(nam))
            {
              // "NAM/DOE,JOHN QUINCY III" gives last "DOE", given "JOHN" and middle "QUINCY";
              // words after the second are dropped.
              string last = nam.Substring(0, nam.IndexOf(",")).Trim();
              string firstmiddle = nam.Substring(nam.IndexOf(",") + 1).Trim();
              string middle = string.Empty;
              // With no space after the comma part, the whole of it is the given name and the
              // middle name stays empty.
              if (firstmiddle.Contains(" "))
              {
                middle = firstmiddle.Substring(firstmiddle.IndexOf(" ") + 1).Trim();
                if (middle.Contains(" "))
                {
                  middle = middle.Substring(0, middle.IndexOf(" ")).Trim();
                }
                firstmiddle = firstmiddle.Substring(0, firstmiddle.IndexOf(" ")).Trim();
              }
              // A new name object is created for each NAM field, so a later NAM replaces the
              // earlier name entirely.
              stateSearchMsgOut.PersonLookupRecord.PersonName = new StatePolicePersonLookupQueryProxy.PersonNameType();
              stateSearchMsgOut.PersonLookupRecord.PersonName.PersonGivenName = firstmiddle;
              stateSearchMsgOut.PersonLookupRecord.PersonName.PersonMiddleName = middle;
              stateSearchMsgOut.PersonLookupRecord.PersonName.PersonLastName = last;
            }
          }

          //DOB
          if (fld.Contains("DOB/"))
          {
            string dob = fld.Substring(fld.IndexOf("DOB/") + 4);
            // An empty value stores an empty string; otherwise hyphens are removed and the result
            // trimmed.
            stateSearchMsgOut.PersonLookupRecord.PersonBirthDate = string.IsNullOrEmpty(dob) ? string.Empty : dob = dob.Replace("-", "").Trim();
          }

          //CID
          if (fld.Contains("CID/"))
          {
            string cid = fld.Substring(fld.IndexOf("CID/") + 4);
            // The CID/ value becomes CaseTrackingID, trimmed.
            stateSearchMsgOut.PersonLookupRecord.CaseTrackingID = (!string.IsNullOrEmpty(cid)) ? cid.Trim() : string.Empty;
          }
        }
      }
      return stateSearchMsgOut;
    }
    #endregion

    #region Private Methods - CriminalHistory Name Request
    /// <summary>
    /// Criminal history name inquiry built from dot fields: state list, operator, purpose, reason,
    /// requester, name, birth date, race, sex, SSN, misc number and DYR.
    /// </summary>
    private NameInquiryRequestType ParseNameInquiryRequestType(string query, string[] operatorName)
    {
      NameInquiryRequestType stateSearchMsgOut = new NameInquiryRequestType();

      //split query string by "."
      string[] fields = query.Split(new char[] { '.' });
      // The state list comes from the third dot field, split on commas, so
      // "XX.ABC1234.NY,NJ.NAM/DOE,JOHN" gives {"NY","NJ"}; the query therefore needs at least
      // three dot fields.
      if (fields != null && fields.Count() >= 1)
      {
        //State
        stateSearchMsgOut.StateCode = fields[2].Split(new char[] { ',' });

        //Operator
        if (operatorName != null && operatorName.Count() >= 1)
        {
          // operatorName order is given, middle, last here, unlike the "last ,first middle" string
          // of the person lookup.
          stateSearchMsgOut.Operator = new CriminalHistoryQueryProxy.PersonNameType();
          stateSearchMsgOut.Operator.PersonGivenName = (!string.IsNullOrEmpty(operatorName[0])) ? operatorName[0].Trim() : string.Empty;
          stateSearchMsgOut.Operator.PersonMiddleName = (!string.IsNullOrEmpty(operatorName[1])) ? operatorName[1].Trim() : string.Empty;
          stateSearchMsgOut.Operator.PersonLastName = (!string.IsNullOrEmpty(operatorName[2])) ? operatorName[2].Trim() : string.Empty;
        }

        //loop through each field
        foreach (string fld in fields)
        {
          //TXTPUR
          if (fld.Contains("TXTPUR/"))
          {
            // 7 is the length of "TXTPUR/", so the purpose starts right after the slash.
            string txtpur = fld.Substring(fld.IndexOf("TXTPUR/") + 7);
            stateSearchMsgOut.Purpose = (!string.IsNullOrEmpty(txtpur)) ? txtpur.Trim() : string.Empty;
          }

          //REA
          if (fld.Contains("REA/"))
          {
            // The REA/ value becomes Reason, trimmed.
            string rea = fld.Substring(fld.IndexOf("REA/") + 4);
            stateSearchMsgOut.Reason = (!string.IsNullOrEmpty(rea)) ? rea.Trim() : string.Empty;
          }

          //ATN
          if (fld.Contains("ATN/"))
          {
            // Same last|first|middle pipe order as the person lookup's ATN field.
            string atn = fld.Substring(fld.IndexOf("ATN/") + 4).Trim();
            if (!string.IsNullOrEmpty(atn))
            {
              string[] atnFields = atn.Split(new char[] { '|' });
              if (atnFields != null && atnFields.Count() >= 1)
              {
                stateSearchMsgOut.Requester = new CriminalHistoryQueryProxy.PersonNameType();
                stateSearchMsgOut.Requester.PersonGivenName = (!string.IsNullOrEmpty(atnFields[1])) ? atnFields[1].Trim() : string.Empty;
                stateSearchMsgOut.Requester.PersonMiddleName = (!string.IsNullOrEmpty(atnFields[2])) ? atnFields[2].Trim() : string.Empty;
                stateSearchMsgOut.Requester.PersonLastName = (!string.IsNullOrEmpty(atnFields[0])) ? atnFields[0].Trim() : string.Empty;
              }
            }
          }

          //NAM
          if (fld.Contains("NAM/"))
          {
            // Same comma and space split as the person lookup: last before the comma, then given
            // and middle words.
            string nam = fld.Substring(fld.IndexOf("NAM/") + 4).Trim();
            if (!string.IsNullOrEmpty(nam))
            {
              string last = nam.Substring(0, nam.IndexOf(",")).Trim();
              string firstmiddle = nam.Substring(nam.IndexOf(",") + 1).Trim();
              string middle = string.Empty;
              if (firstmiddle.Contains(" "))
              {
                middle = firstmiddle.Substring(firstmiddle.IndexOf(" ") + 1).Trim();
                if (middle.Contains(" "))
                {
                  middle = middle.Substring(0, middle.IndexOf(" ")).Trim();
                }
                firstmiddle = firstmiddle.Substring(0, firstmiddle.IndexOf(" ")).Trim();
              }
              stateSearchMsgOut.Name = new CriminalHistoryQueryProxy.PersonNameType();
              stateSearchMsgOut.Name.PersonGivenName = firstmiddle;
              stateSearchMsgOut.Name.PersonMiddleName = middle;
              stateSearchMsgOut.Name.PersonLastName = last;
            }
          }

          //DOB
          if (fld.Contains("DOB/"))
          {
            string dob = fld.Substring(fld.IndexOf("DOB/") + 4);
            // Dashes are removed and the result trimmed; an empty value stays empty.
            stateSearchMsgOut.PersonBirthDate = string.IsNullOrEmpty(dob) ? string.Empty : dob = dob.Replace("-", "").Trim();
          }

          //Race -RAC
          if (fld.Contains("RAC/"))
          {
            // Because fields are split on dots first, RAC/ ends at its own field.
            string race = fld.Substring(fld.IndexOf("RAC/") + 4);
            stateSearchMsgOut.PersonRaceCode = (!string.IsNullOrEmpty(race)) ? race.Trim() : string.Empty;
          }

          //Sex - SEX
          if (fld.Contains("SEX/"))
          {
            // SEX/ ends at its own dot field here, not at the end of the query as in the vehicle
            // name parsers.
            string sex = fld.Substring(fld.IndexOf("SEX/") + 4);
            stateSearchMsgOut.PersonSexCode = (!string.IsNullOrEmpty(sex)) ? sex.Trim() : string.Empty;
          }

          //SSN
          if (fld.Contains("SOC/"))
          {
            // The SOC/ value is what is stored as PersonSSNID.
            string ssn = fld.Substring(fld.IndexOf("SOC/") + 4);
            stateSearchMsgOut.PersonSSNID = (!string.IsNullOrEmpty(ssn)) ? ssn.Trim() : string.Empty;
          }

          //MI - Misc Number -MNU
          if (fld.Contains("MNU/"))
          {
            // The same raw, untrimmed text fills both the code and the text of the misc-number
            // record.
            string mnu = fld.Substring(fld.IndexOf("MNU/") + 4);
            if (!string.IsNullOrEmpty(mnu))
            {
              stateSearchMsgOut.PersonMiscNumberRecord = new PersonMiscNumberType();
              stateSearchMsgOut.PersonMiscNumberRecord.PersonMiscNumberCode = mnu;
              stateSearchMsgOut.PersonMiscNumberRecord.PersonMiscNumberText = mnu;
            }
          }

          //DYR - DYR
          if (fld.Contains("DYR/"))
          {
            // The DYR/ value is stored as Score, trimmed.
            string dyr = fld.Substring(fld.IndexOf("DYR/") + 4);
            stateSearchMsgOut.Score = (!string.IsNullOrEmpty(dyr)) ? dyr.Trim() : string.Empty;
          }
        }
      }
      return stateSearchMsgOut;
    }
    #endregion

    #region Private Methods - CriminalHistory SID Request
    /// <summary>
    /// SID inquiry: besides the operator, purpose, reason and requester, it gathers address parts
    /// into locals across all fields and builds the address after the loop. IMQ is set to "false"
    /// on every loop pass.
    /// </summary>
    private SIDInquiryRequestType ParseSIDInquiryRequestType(string query, string[] operatorName)
    {
      SIDInquiryRequestType stateSearchMsgOut = new SIDInquiryRequestType();

      //split query string by "."
      string[] fields = query.Split(new char[] { '.' });
      // Needs more than one dot field, a stricter check than the other split-based parsers use.
      if (fields != null && fields.Count() > 1)
      {
        // These locals collect address parts across fields, so ADR/, CIS/ and ZIP/ may appear in
        // any order.
        string streetNumber = string.Empty;
        string streetName = string.Empty;
        string city = string.Empty;
        // This local holds the CIS/ state for the address; the request's own StateCode comes from
        // the third dot field.
        string stateCode = string.Empty;
        string zip = string.Empty;

        //State
        stateSearchMsgOut.StateCode = (!string.IsNullOrEmpty(fields[2])) ? fields[2].Trim() : string.Empty;
        
        //Operator
        if (operatorName != null && operatorName.Count() >= 1)
        {
          // Operator name parts are read as given, middle, last, as in the name inquiry.
          stateSearchMsgOut.Operator = new CriminalHistoryQueryProxy.PersonNameType();
          stateSearchMsgOut.Operator.PersonGivenName = (!string.IsNullOrEmpty(operatorName[0])) ? operatorName[0].Trim() : string.Empty;
          stateSearchMsgOut.Operator.PersonMiddleName = (!string.IsNullOrEmpty(operatorName[1])) ? operatorName[1].Trim() : string.Empty;
          stateSearchMsgOut.Operator.PersonLastName = (!string.IsNullOrEmpty(operatorName[2])) ? operatorName[2].Trim() : string.Empty;
        }

        //loop through each field
        foreach (string fld in fields)
        {
          //TXTPUR
          if (fld.Contains("TXTPUR/"))
          {
            // Purpose starts 7 characters after the tag's position, just past "TXTPUR/".
            string txtpur = fld.Substring(fld.IndexOf("TXTPUR/") + 7);
            stateSearchMsgOut.Purpose = (!string.IsNullOrEmpty(txtpur)) ? txtpur.Trim() : string.Empty;
          }

          //REA
          if (fld.Contains("REA/"))
          {
            string rea = fld.Substring(fld.IndexOf("REA/") + 4);
            stateSearchMsgOut.Reason = (!string.IsNullOrEmpty(rea)) ? rea.Trim() : string.Empty;
          }

          //ATN
          if (fld.Contains("ATN/"))
          {
            // ATN uses the same last|first|middle pipe order.
            string atn = fld.Substring(fld.IndexOf("ATN/") + 4).Trim();
            if (!string.IsNullOrEmpty(atn))
            {
              string[] atnFields = atn.Split(new char[] { '|' });
              if (atnFields != null && atnFields.Count() >= 1)
              {
                stateSearchMsgOut.Requester = new CriminalHistoryQueryProxy.PersonNameType();
                stateSearchMsgOut.Requester.PersonGivenName = (!string.IsNullOrEmpty(atnFields[1])) ? atnFields[1].Trim() : string.Empty;
                stateSearchMsgOut.Requester.PersonMiddleName = (!string.IsNullOrEmpty(atnFields[2])) ? atnFields[2].Trim() : string.Empty;
                stateSearchMsgOut.Requester.PersonLastName = (!string.IsNullOrEmpty(atnFields[0])) ? atnFields[0].Trim() : string.Empty;
              }
            }
          }

          //SID - Subject State ID - SPBI Number (not in map)
          if (fld.Contains("SID/"))
          {
            // The SID/ value is stored as SubjectSPBINumber, trimmed.
            string sid = fld.Substring(fld.IndexOf("SID/") + 4);
            stateSearchMsgOut.SubjectSPBINumber = (!string.IsNullOrEmpty(sid)) ? sid.Trim() : string.Empty;
          }

          //DPT - Dept Name
          if (fld.Contains("DPT/"))
          {
            // The DPT/ value is stored as AgencyName.
            string dpt = fld.Substring(fld.IndexOf("DPT/") + 4);
            stateSearchMsgOut.AgencyName = (!string.IsNullOrEmpty(dpt)) ? dpt.Trim() : string.Empty;
          }

          //BLD - Building Name
          if (fld.Contains("BLD/"))
          {
            // The BLD/ value is stored as Building.
            string bld = fld.Substring(fld.IndexOf("BLD/") + 4);
            stateSearchMsgOut.Building = (!string.IsNullOrEmpty(bld)) ? bld.Trim() : string.Empty;
          }

          //ADR - Street Address split the first split
          if (fld.Contains("ADR/"))
          {
            // The street number is the first word of the address, before the first space.
            string adr = fld.Substring(fld.IndexOf("ADR/") + 4);
            if (!string.IsNullOrEmpty(adr))
            {
              // "ADR/0012 MAIN ST" gives the candidate number "0012".
              streetNumber = adr.Substring(0, adr.IndexOf(" ")).Trim();
              if (!string.IsNullOrEmpty(streetNumber))
              {
                int num;
                bool result = int.TryParse(streetNumber, out num);
                // Converting through int drops leading zeros, so "0012" is stored as "12"; a word
                // that does not parse clears the number.
                streetNumber = (result) ? Convert.ToString(num) : string.Empty;
                // With a number, the street name is the text after the first space ("MAIN ST");
                // without one, the whole address becomes the street name, so "ADR/MAIN ST" gives
                // "MAIN ST".
                streetName = (!string.IsNullOrEmpty(streetNumber)) ? adr.Substring(adr.IndexOf(" ") + 1).Trim() : adr;
              }
            }
          }

          //CIS - City , State
          if (fld.Contains("CIS/"))
          {
            // City is the text before the first comma and state the text after it, so
            // "CIS/ALBANY,NY" gives "ALBANY" and "NY".
            string cis = fld.Substring(fld.IndexOf("CIS/") + 4);
            if (!string.IsNullOrEmpty(cis))
            {
              string cityname = cis.Substring(0, cis.IndexOf(",")).Trim();
              string state = cis.Substring(cis.IndexOf(",") + 1).Trim();
              city = (!string.IsNullOrEmpty(cityname)) ? cityname : string.Empty;
              stateCode = (!string.IsNullOrEmpty(state)) ? state : string.Empty;
            }
          }

          //ZIP code
          if (fld.Contains("ZIP/"))
          {
            // The ZIP/ value is stored trimmed, as text.
            zip = fld.Substring(fld.IndexOf("ZIP/") + 4);
            zip = (!string.IsNullOrEmpty(zip)) ? zip.Trim() : string.Empty;
          }

          //IMQ - Interstate IMQ Flag (True/False)
          stateSearchMsgOut.IMQ = "false";
        }

        //Populate Address elements
        if (!string.IsNullOrEmpty(streetName) || !string.IsNullOrEmpty(city) || !string.IsNullOrEmpty(stateCode) || !string.IsNullOrEmpty(zip))
        {
          // The address is built only when a street name, city, state or ZIP was found; a street
          // number alone does not create one.
          stateSearchMsgOut.Address = new CriminalHistoryQueryProxy.AddressType();
          stateSearchMsgOut.Address.StreetNumber = streetNumber;
          stateSearchMsgOut.Address.StreetName = streetName;
          stateSearchMsgOut.Address.City = city;
          stateSearchMsgOut.Address.StateCode = stateCode;
          stateSearchMsgOut.Address.ZipCode = zip;
        }
      }
      return stateSearchMsgOut;
    }
    #endregion

    #region Private Methods - CriminalHistory Freeform Request
    /// <summary>
    /// Free-form criminal history inquiry: operator, purpose, reason, requester, name and
    /// destination ORIs come from tagged dot fields, and the last dot field, whatever tag it
    /// carries, becomes the trimmed free text, so "XX.ABC1234.REA/X.PLEASE CHECK" gives "PLEASE
    /// CHECK".
    /// </summary>
    private FreeFormInquiryRequestType ParseFreeFormInquiryRequestType(string query, string[] operatorName)
    {
      FreeFormInquiryRequestType stateSearchMsgOut = new FreeFormInquiryRequestType();

      //split query string by "."
      string[] fields = query.Split(new char[] { '.' });
      if (fields != null && fields.Count() >= 1)
      {
        //Operator
        if (operatorName != null && operatorName.Count() >= 1)
        {
          // Operator parts are read as given, middle, last.
          stateSearchMsgOut.Operator = new CriminalHistoryQueryProxy.PersonNameType();
          stateSearchMsgOut.Operator.PersonGivenName = (!string.IsNullOrEmpty(operatorName[0])) ? operatorName[0].Trim() : string.Empty;
          stateSearchMsgOut.Operator.PersonMiddleName = (!string.IsNullOrEmpty(operatorName[1])) ? operatorName[1].Trim() : string.Empty;
          stateSearchMsgOut.Operator.PersonLastName = (!string.IsNullOrEmpty(operatorName[2])) ? operatorName[2].Trim() : string.Empty;
        }

        //loop through each field
        foreach (string fld in fields)
        {
          //TXTPUR
          if (fld.Contains("TXTPUR/"))
          {
            // Purpose starts just past "TXTPUR/", 7 characters after the tag's position.
            string txtpur = fld.Substring(fld.IndexOf("TXTPUR/") + 7);
            stateSearchMsgOut.Purpose = (!string.IsNullOrEmpty(txtpur)) ? txtpur.Trim() : string.Empty;
          }

          //REA
          if (fld.Contains("REA/"))
          {
            string rea = fld.Substring(fld.IndexOf("REA/") + 4);
            stateSearchMsgOut.Reason = (!string.IsNullOrEmpty(rea)) ? rea.Trim() : string.Empty;
          }

          //ATN
          if (fld.Contains("ATN/"))
          {
            // Requester comes from ATN/ in last|first|middle order.
            string atn = fld.Substring(fld.IndexOf("ATN/") + 4).Trim();
            if (!string.IsNullOrEmpty(atn))
            {
              string[] atnFields = atn.Split(new char[] { '|' });
              if (atnFields != null && atnFields.Count() >= 1)
              {
                stateSearchMsgOut.Requester = new CriminalHistoryQueryProxy.PersonNameType();
                stateSearchMsgOut.Requester.PersonGivenName = (!string.IsNullOrEmpty(atnFields[1])) ? atnFields[1].Trim() : string.Empty;
                stateSearchMsgOut.Requester.PersonMiddleName = (!string.IsNullOrEmpty(atnFields[2])) ? atnFields[2].Trim() : string.Empty;
                stateSearchMsgOut.Requester.PersonLastName = (!string.IsNullOrEmpty(atnFields[0])) ? atnFields[0].Trim() : string.Empty;
              }
            }
          }

          //NAM
          if (fld.Contains("NAM/"))
          {
            // Name split as in the other split-based parsers: last, then given and optional middle
            // word.
            string nam = fld.Substring(fld.IndexOf("NAM/") + 4).Trim();
            if (!string.IsNullOrEmpty(nam))
            {
              string last = nam.Substring(0, nam.IndexOf(",")).Trim();
              string firstmiddle = nam.Substring(nam.IndexOf(",") + 1).Trim();
              string middle = string.Empty;
              if (firstmiddle.Contains(" "))
              {
                middle = firstmiddle.Substring(firstmiddle.IndexOf(" ") + 1).Trim();
                if (middle.Contains(" "))
                {
                  middle = middle.Substring(0, middle.IndexOf(" ")).Trim();
                }
                firstmiddle = firstmiddle.Substring(0, firstmiddle.IndexOf(" ")).Trim();
              }
              stateSearchMsgOut.Name = new CriminalHistoryQueryProxy.PersonNameType();
              stateSearchMsgOut.Name.PersonGivenName = firstmiddle;
              stateSearchMsgOut.Name.PersonMiddleName = middle;
              stateSearchMsgOut.Name.PersonLastName = last;
            }
          }

          //DO - Destination ORIs
          if (fld.Contains("DO/"))
          {
            // "DO/ORI1,ORI2" gives two destination ORIs; the parts are stored as split, without
            // trimming.
            string[] dos = fld.Substring(fld.IndexOf("DO/") + 3).Split(new char[] { ',' });
            if (dos != null && dos.Count() >= 1)
            {
              stateSearchMsgOut.OrganizationORIID = dos;
            }
          }
        }
        //FreeText
        stateSearchMsgOut.FreeText = (!string.IsNullOrEmpty(fields[fields.Length - 1])) ? fields[fields.Length - 1].Trim() : string.Empty;
      }
      return stateSearchMsgOut;
    }
    #endregion

    #region Private  Methods
    /// <summary>
    /// Fills _name with the text after NAM/ up to .DOB/, else up to .SEX/, else to the end of the
    /// query; no other dot field ends it. "DQ.ABC1234.NY.NAM/DOE,JOHN Q.DOB/X" gives "DOE,JOHN Q".
    /// If NAM/ is absent or at position 0, _name keeps its previous value.
    /// </summary>
    private void GetName(string query)
    {
      int indexOfName = 0;
      int indexOfName1 = 0;

      indexOfName = query.IndexOf("NAM/");
      if (indexOfName > 0)
      {
        // The search starts past the tag, so a DOB tag placed before NAM/ is not taken as the end.
        indexOfName1 = query.IndexOf(".DOB/", (indexOfName + 4));
        if (indexOfName1 == -1)
        {
          // Falls back to .SEX/ only when no .DOB/ follows the name.
          indexOfName1 = query.IndexOf(".SEX/", (indexOfName + 4));
        }
      }

      if (indexOfName > 0 && indexOfName1 > 0)
      {
        _name = query.Substring(indexOfName + 4, (indexOfName1) - (indexOfName + 4));
      }
      else if (indexOfName > 0 && indexOfName1 == -1)
      {
        // With neither tag after the name, the rest of the query, any further dot fields included,
        // becomes _name.
        _name = query.Substring(indexOfName + 4);
      }
    }

    /// <summary>
    /// Given name: the text after the first comma up to the next space, or to the end when no space
    /// follows. With no comma, or a comma at position 0, _firstName keeps its earlier value.
    /// </summary>
    private void GetFirstName(string query)
    {
      int indexOfName = 0;
      int indexOfName1 = 0;

      indexOfName = query.IndexOf(",");
      if (indexOfName > 0)
        indexOfName1 = query.IndexOf(" ", indexOfName + 1);

      if (indexOfName > 0 && indexOfName1 > 0)
      {
        // "DOE,JOHN Q" has its comma at 3 and the next space at 8, so the given name is the 4
        // characters from 4, "JOHN".
        _firstName = query.Substring(indexOfName + 1, (indexOfName1) - (indexOfName + 1));
      }
      else if (indexOfName > 0)
      {
        // "DOE,JOHN" has no space after the comma, so the given name is the rest, "JOHN".
        _firstName = query.Substring(indexOfName + 1);
      }
    }

    /// <summary>
    /// Branches on the number of spaces in the whole name, last name included, so the split assumes
    /// the last name has no spaces. With one space, the rest becomes the middle name, or the suffix
    /// if it is exactly "JR" or "SR". With two, the middle name lies between the spaces and the
    /// suffix follows the second. With zero, or three or more, the middle name is left empty.
    /// "LAST,FIRST JR" gives suffix "JR". "LAST,FIRST MID JR" gives middle name "MID" and suffix
    /// "JR".
    /// </summary>
    private void GetMiddleName(string query)
    {
      int indexOfName = 0;
      int indexOfName1 = 0;

      // Cleared up front, so a name without a middle part or suffix leaves both empty rather than
      // keeping the previous query's values.
      _middleName = string.Empty;
      _suffName = string.Empty;

      switch (NameContainsMiddleAndSuffix(query))
      {
        case 0:
          break;
        case 1:
          // The .DOB/ and .SEX/ searches mirror GetName; _name already stops before those tags, so
          // normally both miss and the middle name runs to the end. "DOE,JOHN QUINCY" gives
          // "QUINCY".
          indexOfName = query.IndexOf(" ");
          indexOfName1 = query.IndexOf(".DOB/", indexOfName + 1);
          if (indexOfName1 == -1)
          {
            indexOfName1 = query.IndexOf(".SEX/", indexOfName + 1);
          }

          if (indexOfName > 0 && indexOfName1 > 0)
          {
            _middleName = query.Substring(indexOfName + 1, (indexOfName1) - (indexOfName + 1));
          }
          else if (indexOfName > 0 && indexOfName1 == -1)
          {
            _middleName = query.Substring(indexOfName + 1);
          }

          // The comparison is exact, so only upper-case "JR" or "SR" move into the suffix; "Jr"
          // stays as the middle name.
          if (isMiddleNameASuff(_middleName))
          {
            _suffName = _middleName;
            _middleName = string.Empty;
          }

          break;
        case 2:
          // "DOE,JOHN Q JR" has spaces at 8 and 10, so the middle name is the 1 character from 9,
          // "Q".
          indexOfName = query.IndexOf(" ");
          if (indexOfName > 0)
          {
            indexOfName1 = query.IndexOf(" ", indexOfName + 1);
            if (indexOfName > 0 && indexOfName1 > 0)
            {
              _middleName = query.Substring(indexOfName + 1, (indexOfName1) - (indexOfName + 1));
            }
          }
          // Passes the second space's position; GetSuffName takes the text after it, "JR" in the
          // example.
          GetSuffName(query, indexOfName1);
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Last name: the text before the first comma of _name. "DOE,JOHN" gives "DOE"; with no comma,
    /// or a comma first, _lastName keeps its earlier value.
    /// </summary>
    private void GetLastName(string query)
    {
      int indexOfName = 0;
      int indexOfFirst = 0;

      indexOfFirst = query.IndexOf(",");
      if (indexOfFirst > 0)
      {
        // indexOfName stays 0, so the slice always starts at the beginning of the name.
        _lastName = query.Substring(indexOfName, (indexOfFirst) - (indexOfName));
      }
    }

    /// <summary>
    /// startingIndex must be above 0 for anything to be written; the suffix is the text after it up
    /// to .DOB/, .SEX/ or the end of the name.
    /// </summary>
    private void GetSuffName(string query, int startingIndex)
    {
      int indexOfName = 0;
      int indexOfName1 = 0;
      indexOfName = startingIndex;
      indexOfName1 = query.IndexOf(".DOB/", indexOfName + 1);
      if (indexOfName1 == -1)
      {
        indexOfName1 = query.IndexOf(".SEX/", indexOfName + 1);
      }

      if (indexOfName > 0 && indexOfName1 > 0)
      {
        _suffName = query.Substring(indexOfName + 1, (indexOfName1) - (indexOfName + 1));
      }
      else if (indexOfName > 0 && indexOfName1 == -1)
      {
        _suffName = query.Substring(indexOfName + 1);
      }
    }

    /// <summary>
    /// Counts every space character in the name, so doubled or trailing spaces also count:
    /// "DOE,JOHN Q JR" gives 2 and "DOE,JOHN  Q" also gives 2.
    /// </summary>
    private int NameContainsMiddleAndSuffix(string query)
    {
      int result = 0;

      var matches = query.Where(stringItem => stringItem.ToString() == " ");
      result = matches.Count();

      return result;
    }

    /// <summary>
    /// True only for an exact "JR" or "SR"; the match is case-sensitive and untrimmed.
    /// </summary>
    private bool isMiddleNameASuff(string middleName)
    {
      bool result = false;

      string[] szSuffixCodes = { "JR", "SR" };

      if (szSuffixCodes.Contains(middleName))
      {
        result = true;
      }

      return result;
    }

    /// <summary>
    /// Maps a plate type code to its description; each description accepts a numeric code and a
    /// two-letter code, and Historical and Legislature accept two numbers each.
    /// </summary>
    private string GetPlateDescriptionFromCode(string plateCode)
    {
      string result = string.Empty;
      // Exact, case-sensitive match on the raw code, so "pc" or " PC" find nothing.
      switch(plateCode)
      {
        case "01":
        case "PC":
          result = "Passenger";
          break;
        case "02":
        case "CO":
          result = "Commercial";
          break;
        case "03":
        case "ZZ":
          result = "Combination";
          break;
        case "04":
        case "FM":
          result = "Farm";
          break;
        case "05":
        case "RV":
          result = "Livery";
          break;
        case "06":
        case "TX":
          result = "Taxi";
          break;
        case "07":
        case "BU":
          result = "Public Service Bus";
          break;
        case "10":
        case "TL":
          result = "Trailer";
          break;
        case "12":
        case "MC":
          result = "Motorcycle";
          break;
        case "14":
        case "VF":
          result = "Veteran";
          break;
        case "15":
        case "DX":
          result = "Handicapped";
          break;
        case "17":
        case "25":
        case "AQ":
          result = "Historical";
          break;
        case "26":
        case "27":
        case "LS":
          result = "Legislature";
          break;
        case "28":
        case "LE":
          result = "Senate";
          break;
        case "29":
        case "FD":
          result = "Fire Apparatus";
          break;
        case "36":
        case "SN":
          result = "Snowmobile";
          break;
        case "37":
        case "AM":
          result = "Ambulance";
          break;
        case "39":
        case "AT":
          result = "All Terrain";
          break;
        case "40":
        case "SV":
          result = "School Bus";
          break;
        case "71":
        case "TP":
          result = "Transporter";
          break;
        case "72":
        case "DL":
          result = "Dealer";
          break;
      }
      // Empty when nothing matches, including the empty code left by a query without LIT/.
      return result;
    }
    #endregion
  }
}
