/*
 * Wraps the list of audit transactions with a completion flag. Only the list constructor sets
 * Completed to true; the parameterless one leaves it false and the list null.
 */
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Xslt.Plugin;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;

namespace QuaveVik.Zalvero.Export.AuditReport.Plugin
{
  public class Submissions
  {
    private List<Transaction> _submissions;
    private bool _completed;

    public List<Transaction> J1Audit
    {
      get { return _submissions; }
      set { _submissions = value; }
    }
    public bool Completed
    {
      get { return _completed; }
      set { _completed = value; }
    }
    public Submissions()
    {
    }
    public Submissions(List<Transaction> submissionreport)
    {
      // The caller's list is kept by reference, not copied, so later changes to it show up in the
      // report.
      _submissions = submissionreport;
      _completed = true;
    }
  }
}
