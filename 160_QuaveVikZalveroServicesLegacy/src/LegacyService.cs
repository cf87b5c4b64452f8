/*
 * Exposes an older mail and user-administration contract as a WCF service by forwarding each
 * operation to a mail or security business object built once per session. The constructor obtains
 * both business objects from a single factory, and each public operation is a thin call to one of
 * them wrapped in the same three-level catch. That catch logs the failure through a per-instance
 * TraceSource and rethrows it as a FaultException with code LegacyServiceFault. The private
 * helpers build the messages and inner-exception summaries used in both the trace entries and the
 * faults, and Dispose releases the business objects and then the factory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;

using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBL;
using QuaveVik.Zalvero.Services.ServiceContracts.LegacyContract;
using QuaveVik.Zalvero.Dto;
using QuaveVik.Zalvero.Dto.Security;
namespace QuaveVik.Zalvero.Services.Legacy
{
       /// <summary>
       /// PerSession makes WCF create one LegacyService per client session, so the fields below
       /// live for the whole session and are shared by every call that session makes, while other
       /// sessions get their own instances.
       /// </summary>
       [ServiceBehavior(InstanceContextMode=InstanceContextMode.PerSession)] 
    public class LegacyService  : ILegacyMailServiceContract , IDisposable
    {
           #region Fields
           /// <summary>
           /// User creation and update go through this object; mail operations go through _MailBL.
           /// </summary>
           private SecurityBL _SecurityBL;
        private MailBL  _MailBL;
        /// <summary>
        /// Kept as a field so it can be disposed after the business objects it produced.
        /// </summary>
        private FactoryBL _MailBLFactory;
         /// <summary>
         /// The source name is what a configuration source element must match for these events to
         /// reach a listener, and SourceLevels.All lets every event type pass the source's own
         /// filter, leaving any narrowing to the listeners.
         /// </summary>
         TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        #endregion
        /// <summary>
        /// Runs once per session; if the factory or either business object throws here, the
        /// instance is not created and the call fails without passing through any operation's catch
        /// blocks below.
        /// </summary>
        public LegacyService()
        {         
            // The factory has to exist first because both business objects come from it.
            this._MailBLFactory = new FactoryBL();
            this._SecurityBL = this._MailBLFactory.NewSecurityBL();
            this._MailBL = this._MailBLFactory.NewMailBL();        
        }

        /// <summary>
        /// Looks up the mailbox for the caller's first organization, passing User.Id both as the
        /// mailbox owner and as the requesting user.
        /// </summary>
        private Mailbox GetMailBox(Credential userCredential)
        {
            try
            {
                // Organizations[0] throws when the list is empty, and a null User or Organizations
                // throws NullReferenceException; both land in the general catch and reach the
                // client as a LegacyServiceFault.
                return this._MailBL.GetUserMailbox(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // FaultException has to be caught before CommunicationException because it derives
                // from it; with the order swapped, faults would go through the communication
                // branch and lose their Reason and Action.
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                // Keeps the original reason text and action but replaces the fault code with
                // LegacyServiceFault, so every fault this service raises carries that code.
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                // Here the third argument, the action slot, carries the inner-exception summary,
                // which is empty when ce has no inner exception.
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                // For any other exception the trace puts the inner-exception chain in the summary
                // and the message in the details, while the fault below uses the message as its
                // reason.
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
        }
        public Credential LegacyGetCredentialByLogOnId(string logonId, string password, string system, string exePath, string agency)
        {
            try
            {

                // The password is written as asterisks, so this trace entry does not carry it;
                // logonId, system and agency are written as given.
                WriteToTrace(TraceEventType.Information, "LegacyGetCredentialByLogOnId", "Calling _MailBL.LegacyGetCredentialByLogonId(" + logonId + ",*******," + system + "," + agency + ")");

                Credential credential =  this._MailBL.LegacyGetCredentialByLogonId(logonId, password, system, agency);

                WriteToTrace(TraceEventType.Information, "LegacyGetCredentialByLogOnId", "Returning from _MailBL.LegacyGetCredentialByLogonId(logonId, password, system, agency)");

                // A null credential is only logged, not turned into a fault, so the caller
                // receives null and has to handle that case itself.
                if (credential == null)
                {
                    WriteToTrace(TraceEventType.Information, "LegacyGetCredentialByLogOnId", "credential was null");
                }

                WriteToTrace(TraceEventType.Information, "LegacyGetCredentialByLogOnId", "Returning credential");
                return credential;
            }
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
         }
        public  bool LegacySendMessage(string toFFCodesId, string subject, string body, string system, string agency, Credential userCredential)
        {
            try
            {
                // Returns the mail layer's flag unchanged; any exception it throws goes through
                // the same catch chain as the other operations.
                return this._MailBL.LegacySendMessage(toFFCodesId, subject, body, system, agency, userCredential);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
        }

        public bool SendMultiRecipientMessage(string GroupName, List<string> recipientList, string subject, string body, string system, string agency,  Credential userCredential)
        {
            try
            {
                // The recipient list is passed through as is; this method adds no checks on it or
                // on GroupName.
                return this._MailBL.SendMultiRecipientMessage(GroupName, recipientList, subject, body, system, agency, userCredential);

            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
        #endregion
        }

        public bool CreateMailUser(string officerID, string logonID, string lastName, string firstName, string middleName, string suffixName, string prefixName, string agency, string pOrF, string groupName, string system, string connectString, Credential userCredential)
        {
            try
            {
                // Handled by the security layer rather than the mail layer, with the name fields
                // passed in suffix-then-prefix order.
                return this._SecurityBL.CreateMailUser(officerID, logonID, lastName, firstName, middleName, suffixName, prefixName, agency, pOrF, groupName, system,  userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
#endregion
        }

        public bool CreateInterfaceUser(string interfaceId, string agency, string system, Credential userCredential)
        {
            try
            {
                // Also handled by the security layer; the result flag is returned unchanged.
                return this._SecurityBL.CreateInterfaceUser(interfaceId, agency, system, userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
#endregion
        }

        public bool UpdateUser(string logonID, string officerID, string system, string lastName, string firstName, string middleName, string namePrefix, string nameSuffix, string agency, string pOrF, int status, string emailUserId, string connectString, Credential userCredential)
        {
            try
            {
                // Maps to UpdateLegacyUser, whose name order differs from CreateMailUser's call:
                // here namePrefix comes before nameSuffix, and status is passed through as an int.
                return this._SecurityBL.UpdateLegacyUser(logonID, officerID, system, lastName, firstName, middleName, namePrefix, nameSuffix, agency, pOrF, status, emailUserId, userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
#endregion
        }

        public bool MarkMessageRead(string  messageId, string ReadTime, string ReadDate, Credential userCredential)
        {
            try
            {
                
                // new Guid throws FormatException for text that is not a GUID, such as "abc", and
                // ArgumentNullException for null, before the mail layer is called; both reach the
                // general catch, so the fault carries the parse error's message and an empty
                // summary because neither exception has an inner one.
                return this._MailBL.MarkMessageRead(new Guid(messageId), ReadTime, ReadDate, userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
#endregion
        }

        public bool LegacySetUserStatus(string officerId, string system, bool active, string agencyCode, Credential userCredential)
        {
            try
            {
                // The active flag is forwarded directly to the mail layer.
                return this._MailBL.LegacySetUserStatus(officerId, system, active, agencyCode, userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
#endregion
        }
        public bool LegacyIsValidMailUser(string officerId, string system, string agencyCode, Credential userCredential)
        {
            try
            {
                // Whether the officer is a valid mail user is decided entirely by the mail layer;
                // this method only translates its failures.
                return this._MailBL.LegacyIsValidMailUser(officerId, system, agencyCode, userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
        }
        #endregion
        public bool IsEmailUserIdAvailable(string emailUserId, string officerId, string system, string agencyCode, Credential userCredential)
        {

            try
            {
                // Calls IsEmailMailUserAvailable with the arguments in the same order they arrive.
                return this._MailBL.IsEmailMailUserAvailable(emailUserId, officerId, system, agencyCode, userCredential);
            }
#region ("Catches")
            catch (System.ServiceModel.FaultException fe)
            {
                WriteToTrace(TraceEventType.Error, "FaultException", fe.ToString());
                throw new System.ServiceModel.FaultException(fe.Reason.ToString(), new System.ServiceModel.FaultCode("LegacyServiceFault"), fe.Action);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                WriteToTrace(TraceEventType.Error, "CommunicationException", ce.ToString());
                throw new System.ServiceModel.FaultException(GetCommunicationExceptionMessage(ce), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetCommunicationExceptionSummary(ce));
            }
            catch (System.Exception exception)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(exception), GetExceptionMessage(exception));
                throw new System.ServiceModel.FaultException(GetExceptionMessage(exception), new System.ServiceModel.FaultCode("LegacyServiceFault"), GetExceptionSummary(exception));
            }
#endregion
        }


/// <summary>
/// Disposes the security object, then the mail object, then the factory that created them, nulling
/// each field afterwards; the null checks make a second Dispose call a no-op, but an operation
/// called after Dispose would meet null fields.
/// </summary>
public void Dispose()
        {
            if (this._SecurityBL != null)
                this._SecurityBL.Dispose();
            if (this._SecurityBL != null)
                this._SecurityBL = null;
            if (this._MailBL != null)
                this._MailBL.Dispose();
            if (this._MailBL != null)
                this._MailBL = null;
            if (this._MailBLFactory != null)
                this._MailBLFactory.Dispose();
            if (this._MailBLFactory != null)
                this._MailBLFactory = null;
        }

        #region PrivateMethods

        /// <summary>
        /// Returns the message, or an empty string when e is null or its message is empty, so the
        /// trace and fault text never receive null.
        /// </summary>
        private string GetExceptionMessage(System.Exception e)
        {
            string message = string.Empty;
            if (((e != null) && !string.IsNullOrEmpty(e.Message)))
            {
                message = e.Message;
            }

            return message;
        }


        /// <summary>
        /// Lists the inner-exception chain below e, one ToString per line, leaving out e itself.
        /// Example: A wrapping B wrapping C gives B's text then C's; since Exception.ToString
        /// includes its inner exception, C's text appears twice. With no inner exception the result
        /// is empty, and a null e throws here.
        /// </summary>
        private string GetExceptionSummary(System.Exception e)
        {
            System.Text.StringBuilder summary = new System.Text.StringBuilder();
            while ((e.InnerException != null))
            {
                summary.AppendLine(e.InnerException.ToString());
                e = e.InnerException;
            }

            return summary.ToString();
        }

        /// <summary>
        /// Same rule as GetExceptionMessage: the message, or an empty string for a null exception
        /// or empty message.
        /// </summary>
        private string GetCommunicationExceptionMessage(System.ServiceModel.CommunicationException ce)
        {
            string message = string.Empty;
            if (((ce != null) && !string.IsNullOrEmpty(ce.Message)))
            {
                message = ce.Message;
            }

            return message;
        }


        private string GetCommunicationExceptionSummary(System.ServiceModel.CommunicationException ce)
        {
            System.Text.StringBuilder summary = new System.Text.StringBuilder();
            // The loop tests current for null, so a null ce yields an empty string instead of
            // throwing; otherwise the output matches GetExceptionSummary, inner exceptions only,
            // outermost first.
            for (System.Exception current = ce; ((current != null) && (current.InnerException != null)); current = current.InnerException)
            {
                summary.AppendLine(current.InnerException.ToString());
            }

            return summary.ToString();
        }

        /// <summary>
        /// Only Error and Information produce an event; any other TraceEventType falls through the
        /// switch and nothing is written.
        /// </summary>
        private void WriteToTrace(System.Diagnostics.TraceEventType traceEventType, string summary, string details)
        {
            switch (traceEventType)
            {

                case System.Diagnostics.TraceEventType.Error:
                    // Event id 1 marks errors and id 2 informational entries; the text reads
                    // Summary:, the summary, a space-padded newline, then Details: and the
                    // details.
                    this.TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1} \n {2}:{3}", new System.Object[] { "Summary", summary, "Details", details });
                    break;

                case System.Diagnostics.TraceEventType.Information:
                    this.TS.TraceEvent(System.Diagnostics.TraceEventType.Information, 2, "{0}:{1} \n {2}:{3}", new System.Object[] { "Summary", summary, "Details", details });
                    break;
            }


        }
        #endregion
    };
}
