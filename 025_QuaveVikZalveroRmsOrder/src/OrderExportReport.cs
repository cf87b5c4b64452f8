using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Order.Objects;

namespace QuaveVik.Zalvero.Rms.Order
{
  /// <summary>
  /// Class to hold Order data to be exported
  /// </summary>
  public class OrderExportReport
  {
    /// <summary>
    /// Empty defaults keep these from returning null after the parameterless constructor used for
    /// deserialization.
    /// </summary>
    private DateTime _generatedDate;
    private OrderReport _orderReport;

    private string
      _agencyORI = string.Empty,
      _agencyName = string.Empty,
      _caseNumber = string.Empty;

    /// <summary>
    /// Date at which the Order was generated
    /// </summary>
    public DateTime GeneratedDateTime
    {
      get { return _generatedDate; }
      set { _generatedDate = value; }
    }

    /// <summary>
    /// Order data
    /// </summary>
    public OrderReport OrderReport
    {
      get { return _orderReport; }
      set { _orderReport = value; }
    }

    /// <summary>
    /// Agency ORI of the submitting agency
    /// </summary>
    public string AgencyORI
    {
      get { return _agencyORI; }
      set { _agencyORI = value; }
    }

    /// <summary>
    /// Agency Name of the submitting agency
    /// </summary>
    public string AgencyName
    {
      get { return _agencyName; }
      set { _agencyName = value; }
    }

    /// <summary>
    /// Case number for this Order
    /// </summary>
    public string CaseNumber
    {
      get { return _caseNumber; }
      set { _caseNumber = value; }
    }

    /// <summary>
    /// Default Constructor for Deserialization
    /// </summary>
    public OrderExportReport()
    { }

    /// <summary>
    /// Constructor to create an export report based on an OrderReport
    /// </summary>
    /// <param name="order">Order report to create before</param>
    public OrderExportReport(OrderReport order)
    {
      // Agency name, ORI and case number are copied from the order here, so later changes to the
      // order do not reach them. The order must not be null. The generated time is local time.
      _generatedDate   = DateTime.Now;
      _orderReport     = order;
      _agencyName      = order.AgencyName;
      _agencyORI       = order.AgencyORI;
      _caseNumber      = order.CaseNumber;
    }
  }
}
