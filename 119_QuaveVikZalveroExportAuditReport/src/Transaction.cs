/*
 * Holds one row of the audit report as plain strings. The record constructor copies values from a
 * submission record and turns its numeric type, transaction type and status codes into enum names.
 * Fields start as empty strings, so a Transaction built with the parameterless constructor has no
 * null values until a property is set to null.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Xslt.Plugin;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;

namespace QuaveVik.Zalvero.Export.AuditReport.Plugin
{
  public class Transaction
  {
    #region Fields (15)

    private string _agencyOri = String.Empty;
    private string _submissionType = String.Empty;
    private string _caseNumber = String.Empty;
    private string _transactionType = String.Empty;
    private string _transactionStatus = String.Empty;
    private string _createdDate = String.Empty;
    private string _createdTime = String.Empty;
    private string _statusDate = String.Empty;
    private string _statusTime = String.Empty;
    private string _submissionDate = String.Empty;
    private string _submissionTime = String.Empty;
    private string _lastName = String.Empty;
    private string _firstName = String.Empty;
    private string _middleName = String.Empty;
    private string _smartCode = String.Empty;
    #endregion Fields

    #region Properties (15)

    public string AgencyOri
    {
      get { return _agencyOri; }
      set { _agencyOri = value; }
    }
    public string SubmissionType
    {
      get { return _submissionType; }
      set { _submissionType = value; }
    }
    public string CaseNumber
    {
      get { return _caseNumber; }
      set { _caseNumber = value; }
    }
    public string TransactionType
    {
      get { return _transactionType; }
      set { _transactionType = value; }
    }
    public string TransactionStatus
    {
      get { return _transactionStatus; }
      set { _transactionStatus = value; }
    }
    public string CreatedDate
    {
      get { return _createdDate; }
      set { _createdDate = value; }
    }
    public string CreatedTime
    {
      get { return _createdTime; }
      set { _createdTime = value; }
    }
    public string StatusDate
    {
      get { return _statusDate; }
      set { _statusDate = value; }
    }
    public string StatusTime
    {
      get { return _statusTime; }
      set { _statusTime = value; }
    }
    public string SubmissionDate
    {
      get { return _submissionDate; }
      set { _submissionDate = value; }
    }
    public string SubmissionTime
    {
      get { return _submissionTime; }
      set { _submissionTime = value; }
    }
    public string SubjectLastName
    {
      get { return _lastName; }
      set { _lastName = value; }
    }
    public string SubjectFirstName
    {
      get { return _firstName; }
      set { _firstName = value; }
    }
    public string SubjectMiddleName
    {
      get { return _middleName; }
      set { _middleName = value; }
    }
    public string SMART_CODE
    {
      get { return _smartCode; }
      set { _smartCode = value; }
    }

    #endregion Properties

    public Transaction()
    {
    }

    /// <summary>
    /// The first, last and middle names, the agency value and the code come from the arguments
    /// rather than from the record. The names are passed first, last, middle, which differs from
    /// the field order, so callers must keep that argument order.
    /// </summary>
    public Transaction(Submit submissionrecord, string firstname, string lastname, string middlename, string agencyori, string smartcode)
    {
      // int.Parse throws on a null or non-numeric code. Casting to an enum does not check that the
      // value is defined, and an undefined value's ToString gives the number itself. For example,
      // a code of 7 with no matching member is stored as "7".
      SubmissionType thistype = (SubmissionType)int.Parse(submissionrecord.SubmissionType);
      _agencyOri = agencyori;
      _submissionType = thistype.ToString();
      // Only the case number is trimmed, and a null Casenumber throws here. All other record
      // values below are copied as-is, with no format conversion.
      _caseNumber = submissionrecord.Casenumber.Trim();
      TransactionType trantype = (TransactionType)int.Parse(submissionrecord.TransactionType);
      _transactionType = trantype.ToString();
      SubmissionStatus status = (SubmissionStatus)int.Parse(submissionrecord.TransactionStatus);
      _transactionStatus = status.ToString();
      _createdDate = submissionrecord.CreatedDate;
      _createdTime = submissionrecord.CreatedTime;
      // The record's modified date and time are what become the status date and time in the
      // report.
      _statusDate = submissionrecord.ModifiedDate;
      _statusTime = submissionrecord.ModifiedTime;
      _submissionDate = submissionrecord.SubmissionDate;
      _submissionTime = submissionrecord.SubmissionTime;
      _lastName = lastname;
      _firstName = firstname;
      _middleName = middlename;
      _smartCode = smartcode;
    }
  }
}
