/*
 * Creates one security business object per service instance and passes credential lookups to it,
 * turning each failure into a FaultException with code "SecurityServiceFault" after tracing it.
 * The constructor builds the business object through a factory. GetUserCredential forwards the
 * call and maps the exception types to faults using the helper formatters. Dispose releases the
 * business object before the factory that made it.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Text;
using QuaveVik.Zalvero.Mail.MailBL;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Services.ServiceContracts.Security;

namespace QuaveVik.Zalvero.Services.Security 
{
  /// <summary>
  /// PerSession gives each client session its own instance, so the objects built in the constructor
  /// live for that session.
  /// </summary>
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
  public class SecurityService : ISecurityServiceContract, IDisposable
  {
    private SecurityBL _SecurityBL = null;
    private FactoryBL _MailBLFactory = null;
    private SecurityDtoFactory _securityDtoFactory;

    private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

    public SecurityService()
    {
      _MailBLFactory = new FactoryBL();
      // The security object is obtained from the factory, so the factory must be created first.
      _SecurityBL = _MailBLFactory.NewSecurityBL();
      _securityDtoFactory = new SecurityDtoFactory();
    }

    #region ISecurityServiceContract Members

    public bool Ping()
    {
      return true;
    }

    public Credential GetUserCredential(string username, string password, string system, string exePath, string agency)
    {
      // Catch order matters: FaultException derives from CommunicationException, so it must be
      // caught first, and Exception last catches everything else.
      try
      {
       return _SecurityBL.GetUserCredential(username, password, system, agency);
      }
      catch (FaultException fe)
      {
        WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
        // Keeps the original reason and action but replaces the fault code.
        throw new FaultException(fe.Reason.ToString(), new FaultCode("SecurityServiceFault"), fe.Action);
      }
      catch (CommunicationException ce)
      {
        WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
        // The text of the inner exception chain is passed in the action argument.
        throw new FaultException(GetCommunicationExceptionMessage(ce), new FaultCode("SecurityServiceFault"), GetCommunicationExceptionSummary(ce));
      }
      catch (Exception e)
      {
        // The summary holds only inner exceptions, so it is empty when the exception has none.
        WriteToTrace(TraceEventType.Error, GetExceptionSummary(e), GetExceptionMessage(e));
        throw new FaultException(GetExceptionMessage(e),new FaultCode("SecurityServiceFault"), GetExceptionSummary(e));
      }
    }

    public void Dispose()
    {
      // Fields are set to null after release, so a second call to Dispose does nothing.
      if (_SecurityBL != null)
        _SecurityBL.Dispose();
      if (_SecurityBL != null)
        _SecurityBL = null;
      if (_securityDtoFactory != null)
        _securityDtoFactory = null;
      if (_MailBLFactory != null)
        _MailBLFactory.Dispose();
      if (_MailBLFactory != null)
        _MailBLFactory = null;
    }

    #region local functions

    private string GetExceptionMessage(Exception e)
    {
      string exceptionMessage = string.Empty;
      if ((e != null) && (!string.IsNullOrEmpty(e.Message)))
      {
        exceptionMessage = e.Message;
      }

      return exceptionMessage;
    }

    private string GetExceptionSummary(Exception e)
    {
      StringBuilder builder = new StringBuilder();
      // Appends each inner exception, not the outer one: A wrapping B wrapping C yields lines for
      // B and C.
      while (e.InnerException != null)
      {
        builder.AppendLine(e.InnerException.ToString());
        e = e.InnerException;
      }

      return builder.ToString();
    }

    private string GetCommunicationExceptionMessage(CommunicationException ce)
    {
      string exceptionMessage = string.Empty;
      if ((ce != null) && (!string.IsNullOrEmpty(ce.Message)))
      {
        exceptionMessage = ce.Message;
      }

      return exceptionMessage;
    }

    private string GetCommunicationExceptionSummary(CommunicationException ce)
    {
      StringBuilder builder = new StringBuilder();
      Exception e = ce;

      // Yields the same text as GetExceptionSummary but returns an empty string when given null.
      while (e != null)
      {
        if (e.InnerException != null)
        {
          builder.AppendLine(e.InnerException.ToString());
        }
        e = e.InnerException;
      }

      return builder.ToString();
    }

    private void WriteToTrace(TraceEventType traceEventType, string summary, string details)
    {
      // Only Error events are written, always with event id 1; other event types are dropped.
      if (traceEventType == TraceEventType.Error)
      {
        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1} \n {2}:{3}", "Summary", summary
          , "Details", details);
      }
    }

    #endregion
    #endregion
  }
}
