/*
 * Builds an OrderReport for one restraining-order case by reading its RESTRAIN record and adding
 * data gathered by several helper extractors. GetOrderData is the single entry point. It first
 * resolves the agency code, then either returns a minimal delete report or loads the full record.
 * The full path copies record fields, adds lookup descriptions and the SVCFNL final disposition,
 * and then adds narratives, images, people, property and master person records keyed by collected
 * SSNs. The lookup manager and assembly info are created once in the constructor and shared across
 * calls until Dispose releases them, while each data access object and helper extractor lives only
 * inside its own using block.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using QuaveVik.Zalvero.Rms.Order.Objects;

namespace QuaveVik.Zalvero.Rms.Order
{
  /// <summary>
  /// Extracts an order report from its case number
  /// </summary>
  public class OrderReportExtractor : IDisposable
  {
    /// <summary>
    /// Set once by Dispose(bool), so any later Dispose call finds it true and does nothing.
    /// </summary>
    private bool _disposed;

    private AssemblyInfo _thisApp;
    /// <summary>
    /// Environment map supplied by the caller; every data access object and helper extractor below
    /// is built from it, and data file paths come from its DataFilePath.
    /// </summary>
    private QuasaLin _quasaLin;
    /// <summary>
    /// Created in the constructor and reused for every lookup-table description in GetOrderData
    /// until Dispose releases it.
    /// </summary>
    private LookupDataManager _lookupDataManager;

    /// <summary>
    /// Every call to GetOrderData fills and returns a new object, so no fields from an earlier
    /// call remain.
    /// </summary>
    private OrderReport _report = new OrderReport();

    private string
      _title = string.Empty,
      _product = string.Empty;

    /// <summary>
    /// Passed to the narrative, offender, victim, entity and property extractors; nothing in this
    /// class changes it, so those calls always receive true.
    /// </summary>
    private bool _ignoreExclusions = true;
    /// <summary>
    /// Used only to choose the transaction type of a full report; the delete path sets Delete
    /// regardless of this value.
    /// </summary>
    private SubmissionType _submissionType = SubmissionType.None;

    /// <summary>
    /// Constructor for the Order Extractor
    /// </summary>
    /// <param name="quasaLin">Environment Map</param>
    /// <param name="submissionType">Type of submission</param>
    public OrderReportExtractor(QuasaLin quasaLin, SubmissionType submissionType)
    {
      // The assembly info is kept as a field so that Dispose can release it.
      var assem = Assembly.GetExecutingAssembly();
      _thisApp = new AssemblyInfo(assem);
      _title = _thisApp.Title;
      _product = _thisApp.Product;
      _quasaLin = quasaLin;
      _lookupDataManager = new LookupDataManager(_quasaLin);
      _submissionType = submissionType;
    }

    /// <summary>
    /// Resource allocation and disposition
    /// </summary>
    public void Dispose()
    {
      Dispose(disposing: true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Resource allocation and disposition
    /// </summary>
    /// <param name="disposing">(T|f) Called from Dispose</param>
    protected internal void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        // Managed members are released only when called from Dispose(); with false, only the flag
        // is set.
        if (disposing)
        {
          if (_lookupDataManager != null)
          {
            _lookupDataManager.Dispose();
            _lookupDataManager = null;
          }

          if (_quasaLin != null)
          {
            // This reference comes from the constructor argument, so it is only dropped here, not
            // disposed.
            _quasaLin = null;
          }

          if (_thisApp != null)
          {
            _thisApp.Dispose();
            _thisApp = null;
          }
        }

        _disposed = true;
      }
    }

    /// <summary>
    /// Extracts the data associated to an order
    /// </summary>
    /// <param name="caseNumber">Case Number of the order to extract</param>
    /// <param name="isDelete">Whether the order should be deleted</param>
    /// <param name="agencyCode">Agency Code the submission will send the information from</param>
    /// <returns>Order data</returns>
    public OrderReport GetOrderData(string caseNumber, bool isDelete = false, string agencyCode = "")
    {
      _report = new OrderReport();
      // An empty or whitespace agency code is resolved from the case number through
      // CaseNumberManager, and a supplied code skips that lookup. The resulting code feeds the
      // delete path's agency lookup and every lookup-table description on the full path.
      if (string.IsNullOrWhiteSpace(agencyCode))
      {
        using (var caseNumberManager = new CaseNumberManager(_quasaLin))
        {
          agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
        }
      }

      // A delete report needs no record data. It carries only the case number, the Restrain case
      // type, the Delete transaction and the agency identity, and RESTRAIN is never read, so this
      // path does not depend on the record still existing.
      if (isDelete)
      {
        _report.CaseNumber = caseNumber;
        _report.CaseType = CaseType.Restrain;
        // The transaction type is taken from the Description attribute field of
        // TransactionType.Delete rather than from the enum value itself.
        _report.TransactionType = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.Description, TransactionType.Delete);

        using (var commonExtractor = new CommonExtractor(_quasaLin))
        {
          string agencyORI = string.Empty;
          string agencyName = string.Empty;

          // Agency ORI and name come back through the ref arguments, which start as empty strings.
          commonExtractor.GetAgencyInformation(agencyCode, ref agencyORI, ref agencyName);

          _report.AgencyName = agencyName;
          _report.AgencyORI = agencyORI;
        }

        return _report;
      }

      // The full path reads the RESTRAIN data file, using the case number as RestraintNum to
      // locate the record.
      using (var restrainDalc = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN")))
      {
        var restrain = new Restrain { AutoTrimFields = true, RestraintNum = caseNumber };

        // Get fills restrain through its ref argument; a false result skips everything below and
        // reaches the exception at the end.
        if (restrainDalc.Get(ref restrain))
        {
          _report.CaseNumber   = restrain.RestraintNum;
          _report.CaseType     = CaseType.Restrain;
          _report.Version = _quasaLin.GetVersionNumber();

          //Record Management
          _report.CreatedDate  = restrain.CreatedDate;
          _report.CreatedTime  = restrain.CreatedTime;
          _report.CreatedID    = restrain.CreatedID;
          _report.ModifiedDate = restrain.ModifiedDate;
          _report.ModifiedTime = restrain.ModifiedTime;
          _report.ModifiedID   = restrain.ModifiedID;

          //Officers
          _report.Officers     = GetCaseOfficers(restrain);

          //Workstation
          _report.Troop        = restrain.Troop;
          _report.Barracks     = restrain.Barracks;

          //Agency Information
          _report.AgencyCity   = _quasaLin.Depart.City.Trim();
          _report.AgencyState  = _quasaLin.Depart.State.Trim();

          using (var commonExtractor = new CommonExtractor(_quasaLin))
          {
            string agencyORI = string.Empty;
            string agencyName = string.Empty;
            // The agency key depends on the department. When its State is "RI" and StatePoliceYN
            // is "Y", the key is the trimmed Troop followed by the trimmed Barracks; otherwise it
            // is the trimmed Troop alone. For example, Troop "A " and Barracks "3" give "A3" in
            // the first case and "A" in the second. The resolved agencyCode is not used for this
            // lookup.
            commonExtractor.GetAgencyInformation(_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y" ? string.Format("{0}{1}", restrain.Troop.Trim(), restrain.Barracks.Trim()) : restrain.Troop.Trim(), ref agencyORI, ref agencyName);
            _report.AgencyName = agencyName;
            _report.AgencyORI = agencyORI;
          }


          //Order Information
          _report.CallNumber = restrain.CallNum;
          // The code is copied as stored, and its description comes from lookup table 6960 for the
          // resolved agency code.
          _report.OrderType.Code = restrain.OrderType; 
          _report.OrderType.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Standard, "6960", restrain.OrderType, agencyCode);
          _report.ReferencedArrestNumber = restrain.ArrestNum;
          _report.ReferencedIncidentNumber = restrain.IncidentNum;
          _report.SuspectSequenceNumber = restrain.SuspectNum;
          _report.OrderDate = restrain.OrderEffectiveDate;
          _report.OrderTime = restrain.OrderEffectiveTime;
          _report.OrderExpirationDate = restrain.OrderExpDate;
          _report.OrderExpirationTime = restrain.OrderExpTime;
          _report.ExtensionDate = restrain.ExtensionEffectiveDate;
          _report.ExtensionTime = restrain.ExtensionEffectiveTime;
          _report.ExtensionExpirationDate = restrain.ExtensionExpDate;
          _report.ExtensionExpirationTime = restrain.ExtensionExpTime;
          _report.StatusCode = restrain.Status;
          _report.DispositionDate = restrain.StatusDate;
          _report.NCICRefStatus = restrain.NCICRefStat;
          _report.NCICRefNumber = restrain.NCICRefNum;
          _report.NCICREfDate = restrain.NCICRefDate;

          //Final Disposition
          using (var svcFnlDalc = new SvcFnlDALC(_quasaLin.DataFilePath("SVCFNL")))
          {
            // The final disposition record is keyed by the case number plus the Restrain case type
            // written as its integer value, not as the enum name.
            var se = new SvcFnl
            {
              AutoTrimFields = true,
              CaseNumber = caseNumber,
              CaseType = ((int)CaseType.Restrain).ToString()
            };

            // When no final disposition record exists, every final disposition field keeps the
            // value it has in a new OrderReport.
            if (svcFnlDalc.Get(ref se))
            {
              _report.FinalDispositionStatus = se.FinalDisposition;
              _report.FinalDispositionDate = se.DispositionDate;
              _report.FinalDispositionTime = se.DispositionTime;
              _report.FinalDispositionComments = se.VarPortion;
              _report.FinalDispositionStatusDescription = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Standard, "6850", se.FinalDisposition, agencyCode);

              // The served flag is "U" when the disposition code has no description in table 6850.
              // Otherwise it is "Y" when that code's A1 value is "Y", and "N" for any other A1
              // value; for example, a known code with an empty A1 value gives "N".
              if (string.IsNullOrWhiteSpace(_report.FinalDispositionStatusDescription))
              {
                _report.FinalDispositionServed = "U";
              }
              else
              {
                if (_lookupDataManager.GetLookupData(LookupTableType.Standard, "6850", se.FinalDisposition, "A1", agencyCode) == "Y")
                {
                  _report.FinalDispositionServed = "Y";
                }
                else
                {
                  _report.FinalDispositionServed = "N";
                }
              }
            }
          }

          //Miscellaneous
          _report.AlcoholInvolved = restrain.AlcoholUsedYN.GetBooleanValue();
          // Each Y/N record field is converted to a boolean through GetBooleanValue.
          _report.DrugsInvolved = restrain.DrugsUsedYN.GetBooleanValue();
          _report.Illness = restrain.IllnessYN.GetBooleanValue();
          _report.ChildrenInvolved = restrain.ChildrenYN.GetBooleanValue();
          _report.JuvenilesInvolved = restrain.JuvenilesYN.GetBooleanValue();
          _report.SexCrimes = restrain.SexCrimesYN.GetBooleanValue();

          using (var commonextractor = new CommonExtractor(_quasaLin))
          {
            _report.Narratives   = commonextractor.GetNarratives(caseNumber, _ignoreExclusions);
            _report.ImageList    = commonextractor.GetCaseImages(caseNumber);
          }

          using (var rmsExtracter = new RmsExtractor(_quasaLin))
          {
            // Unlike the fixed Delete of the delete path, a full report's transaction type is
            // decided from the case number and the submission type given to the constructor.
            _report.TransactionType = rmsExtracter.GetSubmissionTransactionType(caseNumber, _submissionType);
            _report.Offenders       = rmsExtracter.GetOffenders(caseNumber, _ignoreExclusions);
            _report.Victims         = rmsExtracter.GetVictims(caseNumber, _ignoreExclusions);
            _report.InvolvedEntities = rmsExtracter.GetInvolvedEntities(caseNumber, _ignoreExclusions);
            _report.VehiclePropertyList = rmsExtracter.GetPropertyVehicle(caseNumber, _ignoreExclusions);
            _report.DrugPropertyList = rmsExtracter.GetPropertyDrug(caseNumber, _ignoreExclusions);
            _report.OtherPropertyList = rmsExtracter.GetPropertyOther(caseNumber, _ignoreExclusions);

            // SSNs are collected from offenders, victims and involved entities so that master
            // person records can be fetched in a single call. Empty values are skipped and
            // duplicates are kept. Victims and entities are checked only when their
            // PersonInformation is not null.
            var oTempNames = new List<string>();
            foreach (var _offender in _report.Offenders)
            {
              if (!string.IsNullOrEmpty(_offender.NonSharedSSN))
              {
                oTempNames.Add(_offender.NonSharedSSN);
              }
            }

            foreach (var _victim in _report.Victims)
            {
              if (_victim.PersonInformation != null && !string.IsNullOrEmpty(_victim.PersonInformation.NonSharedSSN))
              {
                oTempNames.Add(_victim.PersonInformation.NonSharedSSN);
              }
            }

            foreach (var _involvedEntity in _report.InvolvedEntities)
            {
              if (_involvedEntity.PersonInformation != null && !string.IsNullOrEmpty(_involvedEntity.PersonInformation.NonSharedSSN))
              {
                oTempNames.Add(_involvedEntity.PersonInformation.NonSharedSSN);
              }
            }

            // Master person records are looked up for all collected SSNs under the resolved agency
            // code; with no SSNs, the list passed in is empty.
            _report.MasternamesList = rmsExtracter.GetMasterPersons(oTempNames, agencyCode, false);
          }

          return _report;
        }
        // Reached only when RESTRAIN has no record for the case number, and the message names that
        // case.
        throw new Exception(string.Concat("Order case ", caseNumber, " does not exist."));
      }
    }

    /// <summary>
    /// Retrieves information about the reporting officer
    /// </summary>
    /// <param name="order">order record</param>
    /// <returns>Reporting Officers</returns>
    private List<Officer> GetCaseOfficers(Restrain order)
    {
      // The list holds at most one officer: the record's OfficerID looked up as
      // OfficerType.Officer with "1".
      var rValue = new List<Officer>();

      using (var commonExtractor = new CommonExtractor(_quasaLin))
      {
        {
          var officerDetailsRecord = commonExtractor.GetOfficer(order.OfficerID, OfficerType.Officer, "1");
          // An empty OfficerId on the returned record is treated as no officer, so the list stays
          // empty instead of holding a blank entry.
          if (!string.IsNullOrEmpty(officerDetailsRecord.OfficerId))
          {
            rValue.Add(officerDetailsRecord);
          }
        }
      }

      return rValue;
    }
  }
}
