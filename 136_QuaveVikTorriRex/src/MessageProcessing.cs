/*
 * Translates messages in both directions between the binary ZALVERO format and XML schema objects.
 * ProcessZALVEROMessage wraps a received strMsgZALVEROMessageV2 buffer in a ZalveroMessage, echoes
 * its headers to the console and switches on enMessageType to a ...ToXML converter.
 * ProcessXMLMessage takes an XML string and switches to a ...ToZALVERO converter. Several newer
 * type codes are folded onto their _old equivalents on that path. Both dispatchers catch every
 * exception, log it with the last recorded stage and return normally. The identity values stored
 * by the six-argument constructor feed getIMCtoXMLRoutingInformation. The SaveXMLDocuments flag
 * decides whether saveXMLDocs writes anything, and the two callReadyToSend helpers raise the
 * events that hand outgoing messages to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Xml.Linq;
using Microsoft.Win32;
using QuaveVik.TorriRex;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.TorriRex.HelperClasses;
using System.Security.Cryptography;
using QuaveVik.TorriRex.Utility;
using System.Management;
using DranoRo;
using JalvoLix;
using ZalveroRMsg;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Globalization;

namespace QuaveVik.TorriRex
{
	/// <summary>
	/// This class acts as an intermediary between the XA service and ZALVERO. It 
	/// processes ZALVERO messages and calls methods in associated classes to convert 
	/// the ZALVERO information to XML then returns the XML documents to the XA service.
	/// </summary>
	/// <remarks>
	/// XA_New_World_.MessageProcessing -  This class if for mapping the current
	///                                 Mobile Client messages to the ZALVERO_Hub.
	///                                 
	///                                 RMS messages power the Mobile Client
	///                                 
	///                                 The Cross Agency messages power the CrossAgencyService
	///                                 
	///                                 The Cross Agency Local Processing Messages are redirected
	///                                 from the CrossAgencyService to the Mobile InterOp Service
	/// </remarks>
	internal partial class MessageProcessing : IDisposable
	{
		/// <summary>
		/// Raised only through callReadyToSendZALVEROMessage, which passes the header structure,
		/// the body text and the message type together in one event argument object.
		/// </summary>
		public event QuaveVik.TorriRex.Events.ZALVEROReadyToSendZALVEROMessageEventHandler ReadyToSendZALVEROMessage;
		/// <summary>
		/// Raised only through callReadyToSendXMLMessage, which carries a single XML string and no
		/// message type, so a subscriber must work out the kind of document from its content.
		/// </summary>
		public event QuaveVik.TorriRex.Events.ZALVEROReadyToSendXMLMessageEventHandler ReadyToSendXMLMessage;

		/// <summary>
		/// Assigned only by the six-argument constructor and left null when the parameterless
		/// constructor is used.
		/// </summary>
		private QuasaLin _quasaLin = null;
		/// <summary>
		/// Holds the switch address handed to the six-argument constructor; it stays null when the
		/// parameterless constructor is used.
		/// </summary>
		private string _switch_IPAddress = null;
		/// <summary>
		/// Defaults to false, so neither saveXMLDocs overload touches the disk until
		/// SaveXMLDocuments is set to true.
		/// </summary>
		private bool _saveXMLDocuments = false;
		/// <summary>
		/// Set to true on the first pass through Dispose(bool); it is only ever read inside that
		/// method.
		/// </summary>
		private bool _isDisposed = false;

		/// <summary>
		/// Gets or sets whether the generated XML documents are saved to disk.
		/// </summary>
		public bool SaveXMLDocuments
		{
			get { return _saveXMLDocuments; }
			// The flag is read on each saveXMLDocs call, so switching it on or off between
			// messages takes effect for the next document saved.
			set { _saveXMLDocuments = value; }
		}

		/// <summary>
		/// Raises the ReadyToSendZALVEROMessage event.
		/// </summary>
		/// <param name="zalveroMessage"></param>
		private void callReadyToSendZALVEROMessage(strMsgZALVEROMessageV2 zalveroMessage, string messageBody, enMessageType EnMessageType)
		{
			// The null check means that with no subscriber attached, the message is dropped
			// without any error being raised.
			if (this.ReadyToSendZALVEROMessage != null)
			{
				// Header, body and type go into one args object, so a handler gets the full
				// routing header along with the text payload.
				QuaveVik.TorriRex.Events.ZALVEROReadyToSendZALVEROMessageEventArgs ea = new QuaveVik.TorriRex.Events.ZALVEROReadyToSendZALVEROMessageEventArgs(zalveroMessage, messageBody, EnMessageType);

				// Handlers run synchronously on the calling thread, so any exception a handler
				// throws propagates back to whoever called this helper.
				this.ReadyToSendZALVEROMessage(this, ea);
			}
		}

		/// <summary>
		/// Raises the <see cref="ReadyToSendXMLMessage"/> event.
		/// </summary>
		/// <param name="xmlMessage"></param>
		private void callReadyToSendXMLMessage(string xmlMessage)
		{
			// With no handler attached, the XML document is dropped without any error.
			if (this.ReadyToSendXMLMessage != null)
			{
				// The args object carries only the XML text, with nothing about message type or
				// routing beyond what the XML itself holds.
				QuaveVik.TorriRex.Events.ZALVEROReadyToSendXMLMessageEventArgs ea = new QuaveVik.TorriRex.Events.ZALVEROReadyToSendXMLMessageEventArgs(xmlMessage);

				// Handlers run synchronously here as well, so a handler's exception reaches the
				// caller of this helper.
				this.ReadyToSendXMLMessage(this, ea);
			}
		}
		
		/// <summary>
		/// Copied into the SchemaVersion of every RoutingInformationType that
		/// getIMCtoXMLRoutingInformation builds, so changing it changes all outgoing routing
		/// blocks.
		/// </summary>
		private string _schemaVersion = "1.0";
		/// <summary>
		/// This value, the unique ID, the agency name and the hub name stay empty strings unless
		/// the six-argument constructor supplies them.
		/// </summary>
		private string _xaAgencyID = string.Empty;
		private string _xaUniqueID = string.Empty;
		private string _xaAgencyName = string.Empty;
		private string _hubName = string.Empty;
		/// <summary>
		/// The executable's directory; saveXMLDocs builds each path as folder, a backslash, the
		/// given name and ".xml". For example, the name "Reply1" is saved as Reply1.xml directly
		/// under the startup folder.
		/// </summary>
		private string xmlSaveFolder = Application.StartupPath;
		/// <summary>
		/// Parsed with the current culture; because day and month are both 01, the text reads as
		/// the first day of 1900 whichever of the two orders the culture uses.
		/// </summary>
		private DateTime testDate = DateTime.Parse("01/01/1900");
		/// <summary>
		/// Describes this agency as the receiving endpoint and is assigned as EndPointTo in
		/// getIMCtoXMLRoutingInformation. Only the six-argument constructor fills in its ID, name
		/// and type.
		/// </summary>
		XMLSchema.EndPoint _thirdPartyEndPoint = new QuaveVik.TorriRex.XMLSchema.EndPoint();

		/// <summary>
		/// Sets up only the save folder, which the field initializer already set. No routing
		/// identity, switch address or _quasaLin is stored, so routing blocks built from such an
		/// instance carry an empty endpoint and empty agency values.
		/// </summary>
		public MessageProcessing()
		{
			xmlSaveFolder = Application.StartupPath;
		}

		/// <summary>
		/// Stores the connection and identity values, then fills _thirdPartyEndPoint, which every
		/// routing block built later uses as its destination. xaUniqueID is only stored here.
		/// </summary>
		public MessageProcessing(string SwitchIPAddress, string zalveroHubName, QuaveVik.Zalvero.Common.QuasaLin quasaLin, string xaAgencyID, string xaUniqueID, string xaAgencyName)
		{
			_quasaLin = quasaLin;
			_switch_IPAddress = SwitchIPAddress;
			_hubName = zalveroHubName;
			_xaAgencyID = xaAgencyID;
			_xaUniqueID = xaUniqueID;
			_xaAgencyName = xaAgencyName;

			// The endpoint ID and name are taken from the agency ID and name, and the type is
			// fixed to EndPointTypeEnum.A, the same type getIMCtoXMLRoutingInformation gives the
			// sending endpoint.
			_thirdPartyEndPoint.EndPointID = xaAgencyID;
			_thirdPartyEndPoint.EndPointName = _xaAgencyName;
			_thirdPartyEndPoint.EndPointType = QuaveVik.TorriRex.XMLSchema.EndPointTypeEnum.A;
		}

		#region Desctructor / Dispose

		/// <summary>
		/// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
		/// </summary>
		~MessageProcessing()
		{
			this.Dispose(false);
		}

        /// <summary>
        /// Follows the standard dispose pattern: it runs the shared cleanup with disposing set to
        /// true, then tells the garbage collector the finalizer is no longer needed.
        /// </summary>
        public void Dispose()
        {
			this.Dispose(true);

			// Without this call the finalizer would run later and call Dispose(false) on an
			// instance that is already marked disposed.
			GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Because the flag is checked first, repeated calls are harmless, and the disposing
        /// argument does not change what happens. Derived classes can override this method to add
        /// their own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!(this._isDisposed))
            {
				this._isDisposed = true;
            }
        }

        #endregion

		/// <summary>
		/// This method parses the ZALVERO message and send any messages to be processed
		/// </summary>
		/// <param name="rIncomingMessage"></param>
		/// <param name="EnMessageType"></param>
		public void ProcessZALVEROMessage(strMsgZALVEROMessageV2 rIncomingMessage, enMessageType EnMessageType)
		{			
			// A format template whose {0} is filled with the current stage name. For example, a
			// Status_Message gives "XA_New_World_.MessageProcessing.ProcessZALVEROMessage -
			// processStatusMessage - ( Status_Message )".
			string methodName = @"XA_New_World_.MessageProcessing.ProcessZALVEROMessage - {0} - ( " + EnMessageType.ToString() + " )";
			string messageBody = string.Empty;
            // Worked out before the try block so the catch handler has a readable type name even
            // when the failure happens early.
            string messageTypeDescription = GetMessageTypeDescription(EnMessageType);
			string lastMethodExecuted = string.Empty;
			string handlerLogOnID = string.Empty;
			string handlerUnitType = string.Empty;
			string handlerSystemName = string.Empty;
			string varPortion = string.Empty;
			
			// The variable portion is the text handed to the error and status handlers. Every
			// other case works from the parsed full buffer instead.
			varPortion = rIncomingMessage.VarPortion;
			// The buffer is parsed outside the try block, so an exception thrown while building
			// ZalveroMessage, or while printing it on the next lines, goes straight to the caller
			// without passing through the logging below.
			ZalveroMessage incomingMessage = new ZalveroMessage(rIncomingMessage.tRecBuffer);

			// The header count changes only the direction label; both branches print every header
			// in the message.
			if (incomingMessage.MessageHeaders.Count > 1)
			{
				this.consolePrintZalveroMessage(incomingMessage, "From ZALVERO");
			}
			else
			{
				this.consolePrintZalveroMessage(incomingMessage, "From ZALVERO <1 header>");
			}

			// The start of the timing window passed to logExceptions, whose end is the moment an
			// exception is caught.
			DateTime startTime = DateTime.Now;

			try
			{
				// Recorded before the switch, so a failure before any handler records its own
				// stage is reported as the "Message Type" stage.
				lastMethodExecuted = string.Format(methodName, "Message Type");

				// Types with no case here, for example Log_ON_Request or Update_Status, fall out
				// of the switch with no action and no log entry.
				switch (EnMessageType)
				{
					case enMessageType.Switch_ShutDown:
						// Environment.Exit ends the whole process with exit code 0 at once, so the
						// break below and anything after it in this method never run.
						Environment.Exit(0);

						break;
					case enMessageType.Log_OFF_Request:

						break;
					case enMessageType.Error_Message:
						// The stage is recorded after the handler returns, so an exception thrown
						// inside processErrorMessage is reported with the earlier "Message Type"
						// stage.
						processErrorMessage(varPortion, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "processErrorMessage");

						break;
					case enMessageType.Status_Message:
						// As with the error case, the stage string is written only after the call,
						// so a failure here is logged with the "Message Type" stage.
						processStatusMessage(varPortion, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "processStatusMessage");

						break;
					case enMessageType.ZalveroCrossAgencyExchangeInitSwitchReply:
						// Receives the parsed message rather than the variable portion, like the
						// init reply case below.
						this.processOSHubReply(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "processOSHubReply");

						break;
					case enMessageType.Switch_Init_Reply:
						// The stage is recorded only after the call returns, which places a
						// failure here under "Message Type" in the log.
						this.processInitSwitchReply(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "processInitSwitchReply");
						
						break;
					case enMessageType.Cross_Agency_Master_Names_Detail_Query_old:
						// Each converter case writes a "Start" stage before the call and an "End"
						// stage after it. A logged "- Start" therefore means the exception came
						// from inside that converter.
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToXML - Start"); 
						// Old and newer type codes reach the same converter, and the original
						// EnMessageType is passed through unchanged so the converter can see which
						// variant arrived.
						SpecificPersonDetailQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToXML - End");

						break;
					case enMessageType.Cross_Agency_Master_Names_Detail_Response_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToXML - Start"); 
						SpecificPersonDetailReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToXML - End");

						break;
					case enMessageType.Cross_Agency_Master_Names_Simple_Query_old:
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToXML - Start"); 
						SearchPersonQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToXML - End");

						break;
					case enMessageType.Cross_Agency_Master_Names_Simple_Response_old:
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToXML - Start"); 
						SearchPersonReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToXML - End");

						break;
					case enMessageType.Cross_Agency_Image_Request_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToXML - Start"); 
						SpecificPersonImageQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToXML - End");

						break;
					case enMessageType.Cross_Agency_Image_Reply_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToXML - Start"); 
						SpecificPersonImageReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToXML - End");

						break;
					case enMessageType.Init_Cross_Agency_Table_Sync:
						lastMethodExecuted = string.Format(methodName, "DataSyncQueryToXML - Start");
						// Data sync queries pass the received type straight through, the same as
						// the other ToXML cases.
						this.DataSyncQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "DataSyncQueryToXML - End"); 

						break;
					case enMessageType.Cross_Agency_Table_Sync_Reply:
						lastMethodExecuted = string.Format(methodName, "DataSyncReplyToXML - Start");
						this.DataSyncReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "DataSyncReplyToXML - End"); 
						
						break;

					case enMessageType.Cross_Agency_Simple_Master_Names_Request:
						// The newer Cross_Agency_* request and response codes below share
						// converters with the _old cases above. For example, both
						// Cross_Agency_Simple_Master_Names_Request and
						// Cross_Agency_Master_Names_Simple_Query_old end up in
						// SearchPersonQueryToXML.
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToXML - Start");
						this.SearchPersonQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToXML - End"); 

						break;
					case enMessageType.Cross_Agency_Simple_Master_Names_Response:
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToXML - Start");
						this.SearchPersonReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToXML - End"); 

						break;
					case enMessageType.Cross_Agency_Detail_Master_Names_Request:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToXML - Start");
						this.SpecificPersonDetailQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToXML - End"); 

						break;
					case enMessageType.Cross_Agency_Detail_Master_Names_Response:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToXML - Start");
						this.SpecificPersonDetailReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToXML - End"); 

						break;
					
					/*
					 * Base RMS ZALVERO messages
					 */
					case enMessageType.ZalveroCrossAgencyExchangeSearchPersonReply:
						// The ZalveroCrossAgencyExchange* cases are a third set of codes that use
						// the same four person converters. Together with the cases above, up to
						// three different type values lead to one converter.
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToXML - Start");
						this.SearchPersonReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToXML - End"); 

						break;
					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonDetailQuery:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToXML - Start");
						this.SpecificPersonDetailQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToXML - End"); 

						break;
					
					case enMessageType.ZalveroCrossAgencyExchangeSearchPersonQuery:
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToXML - Start");
						this.SearchPersonQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToXML - End"); 

						break;
					
					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonImageQuery:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToXML - Start");
						this.SpecificPersonImageQueryToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToXML - End"); 

						break;
					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonImageReply:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToXML - Start");
						this.SpecificPersonImageReplyToXML(incomingMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToXML - End"); 

						break;
				}
			}
			catch (Exception ex)
			{
				// The template variable is reused to hold the error message layout, filled with
				// the description, the last stage and the exception text.
				methodName = "An error occurred while processing your request.\r\n\r\n  Message Type: {0}\r\n\r\n  Error Occured at: {1}\r\n\r\n  Error Received: {2}";
				string err = string.Format(methodName, messageTypeDescription, lastMethodExecuted, ex.Message);

				// Records the timing window from startTime to the moment of the exception for this
				// message type.
				logExceptions(startTime, DateTime.Now, "Exception", EnMessageType);
				// The exception is logged and not rethrown, so the caller returns normally and
				// cannot tell a failed message from a handled one. The context string holds the
				// type description, the last stage and the three handler fields declared at the
				// top of this method.
				LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, string.Format("MessageProcessing.ProcessZALVEROMessage - Message Type: {0} - Last part processed: {1} - Login ID: {2} - Unit Type: {3} - System: {4}", messageTypeDescription, lastMethodExecuted, handlerLogOnID, handlerUnitType, handlerSystemName));
			}
		}

		/// <summary>
		/// This method parses the XML document and send any messages to be processed
		/// </summary>
		/// <param name="xmlMessage"></param>
		/// <param name="EnMessageType"></param>
		public void ProcessXMLMessage(string xmlMessage, enMessageType EnMessageType)
		{
			// The same stage template as ProcessZALVEROMessage, naming this method, so log entries
			// show which direction was being processed.
			string methodName = @"XA_New_World_.MessageProcessing.ProcessXMLMessage - {0} - ( " + EnMessageType.ToString() + " )";
			string messageBody = string.Empty;
            // Computed outside the try block so the catch handler can report the type even when
            // the switch itself fails.
            string messageTypeDescription = GetMessageTypeDescription(EnMessageType);
			string lastMethodExecuted = string.Empty;
			
			DateTime startTime = DateTime.Now;

			try
			{
				// The stage starts as "Message Type"; cases that record nothing of their own, such
				// as Init_Client_Connection, keep this stage if they fail.
				lastMethodExecuted = string.Format(methodName, "Message Type");

				switch (EnMessageType)
				{
					case enMessageType.Init_Client_Connection:
						// No stage is recorded before or after this call, so its failures are
						// logged under "Message Type".
						processInitClientConnection(xmlMessage, EnMessageType);

						break;
					case enMessageType.Switch_ShutDown:
						// Ends the process at once with exit code 0, exactly as in
						// ProcessZALVEROMessage.
						Environment.Exit(0);

						break;
					case enMessageType.Error_Message:
						// On this path the whole XML string is the payload passed to the error
						// handler, rather than a variable portion.
						processErrorMessage(xmlMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "processErrorMessage");

						break;
					case enMessageType.Status_Message:
						processStatusMessage(xmlMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "processStatusMessage");

						break;
					
					case enMessageType.Cross_Agency_Simple_Master_Names_Request:
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToZALVERO - Start");
						// On this path the converter always gets an _old type code, whatever
						// arrived. For example, Cross_Agency_Simple_Master_Names_Request becomes
						// SearchPersonQueryToZALVERO(xml,
						// Cross_Agency_Master_Names_Simple_Query_old).
						this.SearchPersonQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Simple_Query_old);
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToZALVERO - End"); 

						break;
					case enMessageType.Cross_Agency_Simple_Master_Names_Response:
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToZALVERO - Start");
						this.SearchPersonReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Simple_Response_old);
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToZALVERO - End"); 

						break;
					case enMessageType.Cross_Agency_Detail_Master_Names_Request:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToZALVERO - Start");
						// Cross_Agency_Detail_Master_Names_Request,
						// ZalveroCrossAgencyExchangeSpecificPersonDetailQuery and
						// Cross_Agency_Master_Names_Detail_Query_old all end here with the same
						// _old code, so the converter cannot tell them apart.
						this.SpecificPersonDetailQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Detail_Query_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToZALVERO - End"); 

						break;
					case enMessageType.Cross_Agency_Detail_Master_Names_Response:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToZALVERO - Start");
						// The three detail reply codes collapse onto
						// Cross_Agency_Master_Names_Detail_Response_old in the same way.
						this.SpecificPersonDetailReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Detail_Response_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToZALVERO - End"); 

						break;
					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonDetailQuery:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToZALVERO - Start");
						this.SpecificPersonDetailQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Detail_Query_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToZALVERO - End"); 
						
						break;
					case enMessageType.Cross_Agency_Master_Names_Detail_Query_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToZALVERO - Start");
						this.SpecificPersonDetailQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Detail_Query_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailQueryToZALVERO - End"); 

						break;

					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonDetailReply:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToZALVERO - Start");
						this.SpecificPersonDetailReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Detail_Response_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToZALVERO - End"); 

						break;
					case enMessageType.Cross_Agency_Master_Names_Detail_Response_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToZALVERO - Start");
						this.SpecificPersonDetailReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Detail_Response_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonDetailReplyToZALVERO - End"); 

						break;
					
					case enMessageType.ZalveroCrossAgencyExchangeSearchPersonQuery:
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToZALVERO - Start");
						// The three simple search query codes are all handed over as
						// Cross_Agency_Master_Names_Simple_Query_old.
						this.SearchPersonQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Simple_Query_old);
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToZALVERO - End"); 
						
						break;
					case enMessageType.Cross_Agency_Master_Names_Simple_Query_old:
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToZALVERO - Start");
						this.SearchPersonQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Simple_Query_old);
						lastMethodExecuted = string.Format(methodName, "SearchPersonQueryToZALVERO - End"); 

						break;

					case enMessageType.ZalveroCrossAgencyExchangeSearchPersonReply:
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToZALVERO - Start");
						// Both search reply codes below, like the Cross_Agency response case
						// above, pass Cross_Agency_Master_Names_Simple_Response_old to the
						// converter.
						this.SearchPersonReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Simple_Response_old);
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToZALVERO - End"); 

						break;
					case enMessageType.Cross_Agency_Master_Names_Simple_Response_old:
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToZALVERO - Start");
						this.SearchPersonReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Master_Names_Simple_Response_old);
						lastMethodExecuted = string.Format(methodName, "SearchPersonReplyToZALVERO - End"); 
						
						break;
					
					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonImageQuery:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToZALVERO - Start");
						// Image requests from either code reach the converter as
						// Cross_Agency_Image_Request_old; there is no newer Cross_Agency_* image
						// case on this path.
						this.SpecificPersonImageQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Image_Request_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToZALVERO - End"); 
						
						break;
					case enMessageType.Cross_Agency_Image_Request_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToZALVERO - Start");
						this.SpecificPersonImageQueryToZALVERO(xmlMessage, enMessageType.Cross_Agency_Image_Request_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageQueryToZALVERO - End"); 

						break;

					case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonImageReply:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToZALVERO - Start");
						// Image replies from either code reach the converter as
						// Cross_Agency_Image_Reply_old.
						this.SpecificPersonImageReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Image_Reply_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToZALVERO - End"); 

						break;
					case enMessageType.Cross_Agency_Image_Reply_old:
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToZALVERO - Start");
						this.SpecificPersonImageReplyToZALVERO(xmlMessage, enMessageType.Cross_Agency_Image_Reply_old);
						lastMethodExecuted = string.Format(methodName, "SpecificPersonImageReplyToZALVERO - End"); 
						
						break;
	
					case enMessageType.Init_Cross_Agency_Table_Sync:
						lastMethodExecuted = string.Format(methodName, "DataSyncQueryToZALVERO - Start");
						// Unlike the person cases, the data sync cases pass the received type
						// through unchanged.
						this.DataSyncQueryToZALVERO(xmlMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "DataSyncQueryToZALVERO - End"); 
						
						break;
					case enMessageType.Cross_Agency_Table_Sync_Reply:
						lastMethodExecuted = string.Format(methodName, "DataSyncReplyToZALVERO - Start");
						this.DataSyncReplyToZALVERO(xmlMessage, EnMessageType);
						lastMethodExecuted = string.Format(methodName, "DataSyncReplyToZALVERO - End"); 

						break;
				}
			}
			catch (Exception ex)
			{
				methodName = "An error occurred while processing your request.\r\n\r\n  Message Type: {0}\r\n\r\n  Error Occured at: {1}\r\n\r\n  Error Received: {2}";
				string err = string.Format(methodName, messageTypeDescription, lastMethodExecuted, ex.Message);

				logExceptions(startTime, DateTime.Now, "Exception", EnMessageType);
				// As in ProcessZALVEROMessage, the exception is logged and swallowed, so the
				// caller cannot see that the conversion failed.
				LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, string.Format("MessageProcessing.ProcessXMLMessage - Message Type: {0} - Last part processed: {1}", messageTypeDescription, lastMethodExecuted));
			}
		}

        /// <summary>
        /// Turns a message type into readable text for error logs; it is called by both dispatchers
        /// before their try blocks. It also covers mail and system types neither dispatcher
        /// handles. A value with no case falls to the default text, so an undefined numeric value
        /// such as 999 gives "Unknown Message Type - 999 - 999", because Enum.ToString of an
        /// undefined value is its number.
        /// </summary>
        public string GetMessageTypeDescription(enMessageType EnMessageType)
        {
            string messageTypeDescription = string.Empty;

            switch (EnMessageType)
            {
                // The All_* entries describe whole groups of message types rather than a single
                // message.
                case enMessageType.All_System_Level:
                    messageTypeDescription = "All System Level";
                    break;
                case enMessageType.Init_Other_Switch:
                    messageTypeDescription = "Init Other Switch";
                    break;
                case enMessageType.Init_Module:
                    messageTypeDescription = "Init Module";
                    break;
                case enMessageType.Init_Client_Connection:
                    messageTypeDescription = "Init Client";
                    break;
                case enMessageType.Client_Init_Reply:
                    messageTypeDescription = "Client Init Reply";
                    break;
                case enMessageType.Switch_ShutDown:
                    messageTypeDescription = "Switch ShutDown";
                    break;
                case enMessageType.Switch_ShutDown_Warning:
                    messageTypeDescription = "Switch ShutDown Warning";
                    break;
                case enMessageType.Client_ShutDown:
                    messageTypeDescription = "Client ShutDown";
                    break;
                case enMessageType.Log_ON_Request:
                    messageTypeDescription = "Log ON Request";
                    break;
                case enMessageType.Log_OFF_Request:
                    messageTypeDescription = "Log OFF Request";
                    break;
                case enMessageType.Module_User_List:
                    messageTypeDescription = "Module User List";
                    break;
                case enMessageType.Log_ON_Reply:
                    messageTypeDescription = "Log ON Reply";
                    break;
                case enMessageType.Error_Message:
                    messageTypeDescription = "Error Message";
                    break;
                case enMessageType.Status_Message:
                    messageTypeDescription = "Status Message";
                    break;
                case enMessageType.User_List_Request:
                    messageTypeDescription = "User List Request";
                    break;
                case enMessageType.User_List_Reply:
                    messageTypeDescription = "User List Reply";
                    break;
                case enMessageType.Switch_Pipe_Communication:
                    messageTypeDescription = "Switch/Pipe Communication";
                    break;
                case enMessageType.ZalveroCrossAgencyExchangeInitSwitch:
                    messageTypeDescription = "Hub Initialization Request to Other Server";
                    break;
                case enMessageType.ZalveroCrossAgencyExchangeInitSwitchReply:
                    messageTypeDescription = "Reply from Hub for Initialization Request";
                    break;
                case enMessageType.Switch_Init_Reply:
                    messageTypeDescription = "Switch Init Reply";
                    break;
                case enMessageType.Sync_LogOn_Data_To_Server:
                    messageTypeDescription = "Sync LogOn Data To Server";
                    break;
                case enMessageType.LogOn_Data_Sync_Reply_to_Mobile:
                    messageTypeDescription = "LogOn Data Sync Reply to Mobile";
                    break;
                case enMessageType.Sync_MsgWks_File_Data_To_Server:
                    messageTypeDescription = "Sync MsgWks File Data To Server";
                    break;
                case enMessageType.MsgWks_Data_Sync_Reply_to_Mobile:
                    messageTypeDescription = "MsgWks Data Sync Reply to Mobile";
                    break;
                case enMessageType.Update_Status:
                    messageTypeDescription = "Update Status";
                    break;
                case enMessageType.All_RMS_Messages:
                    messageTypeDescription = "All RMS Messages";
                    break;
                // The Cross_Agency_* request and response codes are labelled "(XA format)" to set
                // them apart from the paired codes further down.
                case enMessageType.Cross_Agency_Simple_Master_Names_Request:
                    messageTypeDescription = "Master Name Simple Request (XA format)";
                    break;
                case enMessageType.Cross_Agency_Simple_Master_Names_Response:
                    messageTypeDescription = "Master Name Simple Reply (XA format)";
                    break;
                case enMessageType.Cross_Agency_Detail_Master_Names_Request:
                    messageTypeDescription = "Master Name Detail Request (XA format)";
                    break;
                case enMessageType.Cross_Agency_Detail_Master_Names_Response:
                    messageTypeDescription = "Master Name Detail Reply (XA format)";
                    break;
                case enMessageType.All_Cross_Agency_Messages:
                    messageTypeDescription = "All Cross Agency Messages";
                    break;
                
                case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonDetailQuery:
					messageTypeDescription = "Cross Agency Master Names Detail Query";
					break;
				// Each newer code and its _old twin get the same text, with "(old)" added to the
				// old one, so a log line shows which of the two was received.
				case enMessageType.Cross_Agency_Master_Names_Detail_Query_old:
					messageTypeDescription = "Cross Agency Master Names Detail Query (old)";
					break;

				case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonDetailReply:
					messageTypeDescription = "Cross Agency Master Names Detail Response";
					break;
				case enMessageType.Cross_Agency_Master_Names_Detail_Response_old:
					messageTypeDescription = "Cross Agency Master Names Detail Response (old)";
					break;

				case enMessageType.Cross_Agency_Extended_Person_Request:
                    messageTypeDescription = "Cross Agency Master Extended Person Query";
                    break;
                case enMessageType.Cross_Agency_Extended_Person_Response:
                    messageTypeDescription = "Cross Agency Extended Person Response";
                    break;

                case enMessageType.ZalveroCrossAgencyExchangeSearchPersonQuery:
					messageTypeDescription = "Cross Agency Master Names Simple Query";
					break;
				case enMessageType.Cross_Agency_Master_Names_Simple_Query_old:
					messageTypeDescription = "Cross Agency Master Names Simple Query (old)";
					break;

				case enMessageType.ZalveroCrossAgencyExchangeSearchPersonReply:
					messageTypeDescription = "Cross Agency Master Names Simple Response";
					break;
				case enMessageType.Cross_Agency_Master_Names_Simple_Response_old:
					messageTypeDescription = "Cross Agency Master Names Simple Response (old)";
					break;

				// The case report and extended person types are described here even though neither
				// dispatcher has a case for them.
				case enMessageType.Cross_Agency_Case_Report_Request:
                    messageTypeDescription = "Cross Agency Case Report Request";
                    break;
                case enMessageType.Cross_Agency_Case_Report_Request_old:
                    messageTypeDescription = "Cross Agency Case Report Request (old)";
                    break;
                
                case enMessageType.Cross_Agency_Case_Report_Response:
                    messageTypeDescription = "Cross Agency Case Report Reply";
                    break;
                case enMessageType.Cross_Agency_Case_Report_Response_old:
                    messageTypeDescription = "Cross Agency Case Report Reply (old)";
                    break;

                case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonImageQuery:
					messageTypeDescription = "Cross Agency Image Request";
					break;
				case enMessageType.Cross_Agency_Image_Request_old:
					messageTypeDescription = "Cross Agency Image Request (old)";
					break;
                
				case enMessageType.ZalveroCrossAgencyExchangeSpecificPersonImageReply:
					messageTypeDescription = "Cross Agency Image Reply";
					break;
				case enMessageType.Cross_Agency_Image_Reply_old:
					messageTypeDescription = "Cross Agency Image Reply (old)";
					break;

				case enMessageType.All_Cross_Agency_Local_Processing_Messages:
                    messageTypeDescription = "All Cross Agency Local Processing Messages";
                    break;
                case enMessageType.Init_Cross_Agency_Table_Sync:
                    messageTypeDescription = "Init Cross Agency Table Sync";
                    break;
                case enMessageType.Cross_Agency_Table_Sync_Reply:
                    messageTypeDescription = "Cross Agency Table Sync Reply";
                    break;
                case enMessageType.Cross_Agency_Local_Extended_Person_Request:
                    messageTypeDescription = "Cross Agency Local Extended Person Query (local)";
                    break;
                case enMessageType.Cross_Agency_Local_Extended_Person_Response:
                    messageTypeDescription = "Cross Agency Local Extended Person Reply (local)";
                    break;
                // The DotNetMail and mail entries below are described only for logging; neither
                // dispatcher routes them.
                case enMessageType.All_DotNET_Mail_Messages:
                    messageTypeDescription = "All Dot NET Mail Messages";
                    break;
                case enMessageType.New_Mail_Message:
                    messageTypeDescription = "Send this Mail Message";
                    break;
                case enMessageType.Save_as_draft_Mail_Message:
                    messageTypeDescription = "Save this Mail Message as a draft";
                    break;
                case enMessageType.Request_list_of_Mail_Messages:
                    messageTypeDescription = "Request a list of Mail Messages in a Folder";
                    break;
                case enMessageType.List_of_Mail_Messages:
                    messageTypeDescription = "Send the list of Mail Messages";
                    break;
                case enMessageType.Request_Get_Mail_Message:
                    messageTypeDescription = "Request this Mail Message";
                    break;
                case enMessageType.Mail_Message_Mobile_Received:
                    messageTypeDescription = "This Mail Message has been received on the Mobile";
                    break;
                case enMessageType.Mail_Message_Mobile_Read:
                    messageTypeDescription = "This Mail Message has been read on the Mobile";
                    break;
                case enMessageType.Mail_Message_Mobile_New_Status:
                    messageTypeDescription = "This Mail Message now has this Status on the Mobile";
                    break;
                case enMessageType.Move_Mail_Message:
                    messageTypeDescription = "Move this Mail Message to this Folder";
                    break;
                case enMessageType.Mobile_New_Mail_Notice:
                    messageTypeDescription = "Alerts the Mobile that a new Mail Message is in their Inbox";
                    break;
                case enMessageType.DotNetMail_List_Folders:
                    messageTypeDescription = "Request a list of Mailbox Folders";
                    break;
                case enMessageType.DotNetMail_List_Folders_Response:
                    messageTypeDescription = "Sends a list of Folders";
                    break;
                case enMessageType.DotNetMail_Move_Folder_In:
                    messageTypeDescription = "Add this Folder to the Folder List";
                    break;
                case enMessageType.DotNetMail_Move_Folder_From:
                    messageTypeDescription = "Move this Folder around in the Folder List";
                    break;
                case enMessageType.DotNetMail_Rename_Folder:
                    messageTypeDescription = "Change the name of this Folder";
                    break;
                case enMessageType.DotNetMail_Empty_Trash_Folder:
                    messageTypeDescription = "Clear out the Trash Folder";
                    break;
                case enMessageType.DotNetMail_Empty_Folder:
                    messageTypeDescription = "Clear out the specified Folder";
                    break;
                case enMessageType.DotNetMail_Generic_Response:
                    messageTypeDescription = "Reply for various operations performed for the Mobile that don't have real replies";
                    break;
                case enMessageType.DotNetMail_List_Contacts:
                    messageTypeDescription = "Request a list of Contacts";
                    break;
                case enMessageType.DotNetMail_List_Contacts_Response:
                    messageTypeDescription = "Sends a list of Contacts";
                    break;
                case enMessageType.DotNetMail_Good_View_Contact:
                    messageTypeDescription = "Request information on a specific Contact";
                    break;
                case enMessageType.DotNetMail_Good_View_Contact_Response:
                    messageTypeDescription = "Send information for a specific Contact";
                    break;
                case enMessageType.DotNetMail_List_Addresses:
                    messageTypeDescription = "Request a list of Addresses";
                    break;
                case enMessageType.DotNetMail_List_Addresses_Response:
                    messageTypeDescription = "Sends a list of Addresses";
                    break;
                case enMessageType.DotNetMail_List_Groups:
                    messageTypeDescription = "Request a list of Groups";
                    break;
                case enMessageType.DotNetMail_List_Groups_Response:
                    messageTypeDescription = "Sends a list of Groups";
                    break;
                case enMessageType.DotNetMail_Get_Login:
                    messageTypeDescription = "Request the currently Logged in user";
                    break;
                case enMessageType.DotNetMail_Login_Response:
                    messageTypeDescription = "Sends the currently Logged in user";
                    break;
                case enMessageType.DotNetMail_Control_Login:
                    messageTypeDescription = "Sends the Login command to the DotNETMail GUI";
                    break;
                case enMessageType.DotNetMail_Control_Logoff:
                    messageTypeDescription = "Sends the Logoff command to the DotNETMail GUI";
                    break;
                case enMessageType.DotNetMail_Control_Shutdown:
                    messageTypeDescription = "Sends a shutdown command to the DotNETMail GUI";
                    break;
                default:
                    // The number is cast to int first, so the log shows the raw value alongside
                    // whatever name ToString produces.
                    messageTypeDescription = string.Format("Unknown Message Type - {0} - {1}", ((int)EnMessageType), EnMessageType.ToString());
                    break;
            }

            return messageTypeDescription;
        }
        
		private void processErrorMessage(string errorMessage, enMessageType msgType)
		{
		}

		private void processStatusMessage(string statusMessage, enMessageType msgType)
		{
		}

		private void DataSyncQueryToXML(ZalveroMessage zalveroMessage, enMessageType msgType)
		{
		}
		private void DataSyncQueryToZALVERO(string xmlString, enMessageType msgType)
		{
		}
		private void DataSyncReplyToXML(ZalveroMessage zalveroMessage, enMessageType msgType)
		{
		}
		private void DataSyncReplyToZALVERO(string xmlString, enMessageType msgType)
		{
		}

		/// <summary>
		/// Writes each header of the message to the console on its own line, with a direction label
		/// above and blank lines around the block. The 18 placeholders in the template match the 18
		/// header fields passed to Console.Write one for one, so adding a field means extending
		/// both.
		/// </summary>
		private void consolePrintZalveroMessage(ZalveroMessage zalveroMessage, string direction)
		{
			// Placeholders {0} to {17} are separated by single spaces, so blank or padded fields
			// make the columns uneven rather than aligned.
			string template = "{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12} {13} {14} {15} {16} {17}";

			Console.WriteLine();
			Console.WriteLine(string.Format("Message direction: {0}", direction));
			Console.WriteLine();

			// Headers print in the order the MessageHeaders collection returns its values.
			foreach (strMsgZALVEROMessageV2 sHeader in zalveroMessage.MessageHeaders.Values)
			{
				// This overload of Console.Write takes the format string followed by the
				// arguments, so no separate string.Format call is needed.
				Console.Write(template,

					sHeader.mhMSGVersion,
					sHeader.mhPriority,
					sHeader.mhMsgType,
					sHeader.mhDeliveryFlag,
					sHeader.mhAdditionalHeaders,
					sHeader.mhMsgBodyLength,
					sHeader.mhZALVERORoutingAgencyFrom,
					sHeader.mhIPConnectTypeLM,
					sHeader.mhDeviceIDFrom,
					sHeader.mhIPAddressFrom,
					sHeader.mhStateORIFrom,
					sHeader.mhMsgID,
					sHeader.mhMsgRefID,
					sHeader.mhZALVERORoutingAgencyTo,
					sHeader.mhDeviceIDTo,
					sHeader.mhUnitID,
					sHeader.mhAdditionalHub,
					sHeader.mhLogOnID);

				// Console.Write does not end the line, so this call finishes each header's line.
				Console.WriteLine();
			}

			Console.WriteLine();
		}

		/// <summary>
		/// Logs exceptions for processing time. 
		/// This has nothing to do wiht the actual messages being processed, just the amount of time used while processing.
		/// </summary>
		/// <param name="startTime"></param>
		/// <param name="endTime"></param>
		/// <param name="routine"></param>
		private void logExceptions(DateTime startTime, DateTime endTime, string routine, enMessageType msgType)
		{
		}

		private void saveXMLDocs(string xmlFileName, string xmlDocument)
		{
			// The string is parsed only when saving is on, so malformed XML throws from
			// XDocument.Parse only while SaveXMLDocuments is true.
			if (this._saveXMLDocuments == true)
			{
				XDocument sOutputDoc = XDocument.Parse(xmlDocument);
				// Delegates to the XDocument overload, which checks the flag again before writing.
				saveXMLDocs(xmlFileName, sOutputDoc);
			}
		}

		/// <summary>
		/// The file name gets ".xml" appended and is placed under xmlSaveFolder with a backslash
		/// separator. XDocument.Save replaces any existing file of the same name, so saving the
		/// same name twice keeps only the last document.
		/// </summary>
		private void saveXMLDocs(string xmlFileName, XDocument xmlDoc)
		{
			if (this._saveXMLDocuments == true)
			{
				xmlDoc.Save(string.Format(@"{0}\{1}.xml", xmlSaveFolder, xmlFileName));
			}
		}

		/// <summary>
		/// Builds the routing block for a message going to XML from one ZALVERO header. The sender
		/// endpoint uses the routing agency for both name and ID, and the receiver is this agency's
		/// endpoint. It also copies the logon ID, the originating ORI, both message IDs, the schema
		/// version and the software information. Each header field is trimmed, so a null field
		/// throws NullReferenceException.
		/// </summary>
		private XMLSchema.RoutingInformationType getIMCtoXMLRoutingInformation(strMsgZALVEROMessageV2 incomingMessage)
		{
			// The nested blocks such as EndPointFrom = { ... } have no new, so C# sets properties
			// on the objects the RoutingInformationType constructor already created. Each of those
			// sub-objects must exist after construction, or this initializer throws
			// NullReferenceException.
			XMLSchema.RoutingInformationType returnRoutingInformation = new XMLSchema.RoutingInformationType
			{
				EndPointFrom = 
				{ 
					EndPointName = incomingMessage.mhZALVERORoutingAgencyFrom.Trim(), 
					EndPointID = incomingMessage.mhZALVERORoutingAgencyFrom.Trim(), 
					EndPointType = QuaveVik.TorriRex.XMLSchema.EndPointTypeEnum.A
				},
				EndPointTo = _thirdPartyEndPoint,
				OriginatingPerson = 
				{ 
					OriginatingPersonID = 
					{ 
						IdentificationID = incomingMessage.mhLogOnID.Trim() 
					}
				}, 
				OriginatingOrganization = 
				{ 
					OrganizationAugmentation = 
					{ 
						OrganizationORIIdentification = 
						{ 
							IdentificationID = incomingMessage.mhStateORIFrom.Trim() 
						} 
					} 
				}, 
				MessageReferenceID = incomingMessage.mhMsgRefID.Trim(), 
				MessageID = incomingMessage.mhMsgID.Trim(), 
				SchemaVersion = this._schemaVersion,
				OriginatingSoftwareInformation = this.getOriginatingSoftwareInformation()
			};

			// Both message IDs are trimmed copies, so a reply built from this block refers to the
			// header's IDs without their padding.
			return returnRoutingInformation;
		}

		/// <summary>
		/// Reads the originating person from an XML message by looking at its root element name and
		/// deserializing into the matching schema type. A root name with no case returns the empty
		/// OriginatingPersonType created at the start, not null.
		/// </summary>
		private XMLSchema.OriginatingPersonType get_New_World_OriginatingPerson(string originalMessageXML)
		{
			XMLSchema.OriginatingPersonType rOriginatingPerson = new QuaveVik.TorriRex.XMLSchema.OriginatingPersonType();
			XMLSchema.RoutingInformationType rRoutingInfo = new QuaveVik.TorriRex.XMLSchema.RoutingInformationType();

			// The string is parsed once here only to find the root name; each case below
			// deserializes from the original string.
			XDocument originalMessageXDoc = XDocument.Parse(originalMessageXML);

			// gotta make sure the XML file has a header or it won't deserialize
			if (originalMessageXDoc.Declaration == null)
			{
				originalMessageXDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
			}

			// XName.ToString includes the namespace in braces when the root has one, so a root
			// that carries a namespace matches none of these unprefixed names and falls through to
			// the empty result.
			switch (originalMessageXDoc.Root.Name.ToString())
			{
				case @"ZalveroCrossAgencyExchangeSearchPersonReply":
					// If the document has no RoutingInformation, the property access after
					// deserialization throws NullReferenceException, and this method does not
					// catch it.
					XMLSchema.SearchPersonReplyType newSearchPersonReply = QuaveVik.TorriRex.HelperClasses.SerializerHelper.DeserializeObject<QuaveVik.TorriRex.XMLSchema.SearchPersonReplyType>(originalMessageXML);
					rOriginatingPerson = newSearchPersonReply.RoutingInformation.OriginatingPerson;
				break;
				case @"ZalveroCrossAgencyExchangeSpecificPersonDetailReply":
					XMLSchema.SpecificPersonDetailReplyType newSpecificPersonDetailReply = QuaveVik.TorriRex.HelperClasses.SerializerHelper.DeserializeObject<QuaveVik.TorriRex.XMLSchema.SpecificPersonDetailReplyType>(originalMessageXML);
					rOriginatingPerson = newSpecificPersonDetailReply.RoutingInformation.OriginatingPerson;
				break;
				case @"ZalveroCrossAgencyExchangeSpecificPersonImageReply":
					XMLSchema.SpecificPersonImageReplyType newSpecificPersonImageReply = QuaveVik.TorriRex.HelperClasses.SerializerHelper.DeserializeObject<XMLSchema.SpecificPersonImageReplyType>(originalMessageXML);
					rOriginatingPerson = newSpecificPersonImageReply.RoutingInformation.OriginatingPerson;
				break;

				// The query cases mirror the reply cases above, each taking OriginatingPerson from
				// the deserialized message's RoutingInformation.
				case @"ZalveroCrossAgencyExchangeSearchPersonQuery":
					XMLSchema.SearchPersonQueryType newSearchPersonQuery = QuaveVik.TorriRex.HelperClasses.SerializerHelper.DeserializeObject<XMLSchema.SearchPersonQueryType>(originalMessageXML);
					rOriginatingPerson = newSearchPersonQuery.RoutingInformation.OriginatingPerson;
				break;
				case @"ZalveroCrossAgencyExchangeSpecificPersonDetailQuery":
					XMLSchema.SpecificPersonDetailQueryType newSpecificPersonDetailQuery = QuaveVik.TorriRex.HelperClasses.SerializerHelper.DeserializeObject<XMLSchema.SpecificPersonDetailQueryType>(originalMessageXML);
					rOriginatingPerson = newSpecificPersonDetailQuery.RoutingInformation.OriginatingPerson;
				break;
				case @"ZalveroCrossAgencyExchangeSpecificPersonImageQuery":
					XMLSchema.SpecificPersonImageQueryType newSpecificPersonImageQuery = QuaveVik.TorriRex.HelperClasses.SerializerHelper.DeserializeObject<QuaveVik.TorriRex.XMLSchema.SpecificPersonImageQueryType>(originalMessageXML);
					rOriginatingPerson = newSpecificPersonImageQuery.RoutingInformation.OriginatingPerson;
				break;
			}

			return rOriginatingPerson;
		}

		/// <summary>
		/// Builds an empty list with 21 columns in fixed order: identity, description, address,
		/// flag columns, licence, originating agency, then modification date and time. Their widths
		/// add up to 16500 in the units buildDOColumn uses. The order of these calls decides the
		/// position of every column.
		/// </summary>
		private JalvoLix.DOList buildPersonList()
		{
			// The concrete DOListClass is created and used through the DOList interface type.
			JalvoLix.DOList doList = new JalvoLix.DOListClass();
			JalvoLix.DOColumn col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("SSN", 900);
			// AddExistingColumn takes the column by ref. The variable is then pointed at a newly
			// built column before each later call, so every call passes a different column object.
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Last Name", 1400);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("First Name", 1000);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("M", 300);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Qual", 500);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("DOB", 1100);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Address", 1800);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("City State", 1800);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Gender", 300);
			doList.Columns.AddExistingColumn(ref col);

			// The flag columns from "Sex Off." to "Suicidal" are kept narrow, 350 to 450 each,
			// compared with 1800 for each of Address and City State.
			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Sex Off.", 350);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Gun", 350);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("AR", 450);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("WA", 450);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("RO", 450);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Gang", 450);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Caution", 450);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Suicidal", 350);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Lic. State-Number", 1500);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Orig. Agency", 1200);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Date Mod", 1000);
			doList.Columns.AddExistingColumn(ref col);

			col = QuaveVik.TorriRex.HelperClasses.DOListHelper.buildDOColumn("Time Mod", 400);
			doList.Columns.AddExistingColumn(ref col);

			return doList;
		}

		/// <summary>
		/// Fills the software block of each routing section with fixed company and product strings,
		/// plus a four-part version taken from Application.ProductVersion.
		/// </summary>
		private XMLSchema.OriginatingSoftwareInformationType getOriginatingSoftwareInformation()
		{
			XMLSchema.OriginatingSoftwareInformationType returnOriginatingSoftwareInformation = new QuaveVik.TorriRex.XMLSchema.OriginatingSoftwareInformationType();
			returnOriginatingSoftwareInformation.CompanyName = "QuaveVik Software Systems";
			returnOriginatingSoftwareInformation.CompanyProduct = "Cross Agency Exchange Interface";

            // The Version constructor throws unless the product version has two to four numeric
            // parts, so an unusual ProductVersion makes every routing block fail to build.
            Version version = new Version(Application.ProductVersion);
            returnOriginatingSoftwareInformation.SoftwareVersion = string.Format("{0}.{1}.{2}.{3}",
                version.Major,
				version.Minor,
				version.Build,
				version.Revision).Trim();

			return returnOriginatingSoftwareInformation;
		}

		private string getYNfromBoolean(bool value)
		{
			// string.Format with no arguments returns its text as is, so the result is exactly "Y"
			// for true and "N" for false.
			return string.Format(value ? "Y" : "N");
		}

		/// <summary>
		/// Joins the date and time with one space and parses them exactly as "yyyyMMdd HHmm" in the
		/// invariant culture. It returns false, with returnDateTime left as DateTime.MinValue,
		/// whenever the parse fails. For example, a time of "1305" gives 13:05, but "930" fails
		/// because HH needs two digits. The catch also absorbs null parts, which string.Format
		/// turns into empty text.
		/// </summary>
		private bool getDateTimeFromZalveroFields(string datePortion, string timePortion, out DateTime returnDateTime)
		{
			bool returnStatus = false;
			returnDateTime = new DateTime();
			string tempDateTimeASStr = string.Format("{0} {1}", datePortion, timePortion);

			try
			{
				// ParseExact without whitespace styles rejects leading or trailing spaces, so
				// padded ZALVERO fields must be trimmed before they are passed in.
				returnDateTime = DateTime.ParseExact(tempDateTimeASStr, "yyyyMMdd HHmm", CultureInfo.InvariantCulture);
				returnStatus = true;
			}
			catch
			{
			}

			return returnStatus;
		}

		/// <summary>
		/// Date-only version of the method above. It parses "yyyyMMdd" exactly in the invariant
		/// culture and returns false with DateTime.MinValue on any failure. Because no whitespace
		/// styles are given, an eight-digit date with a trailing space also fails.
		/// </summary>
		private bool getDateFromZalveroFields(string datePortion, out DateTime returnDateTime)
		{
			bool returnStatus = false;
			returnDateTime = new DateTime();

			try
			{
				returnDateTime = DateTime.ParseExact(datePortion, "yyyyMMdd", CultureInfo.InvariantCulture);
				returnStatus = true;
			}
			catch
			{
			}

			return returnStatus;
		}

		/// <summary>
		/// Only a flag that is exactly "A" after trimming counts as active. The test is
		/// case-sensitive, so "a" is inactive, and a null flag throws NullReferenceException from
		/// Trim.
		/// </summary>
		private bool getActiveFromZalveroField(string activeFlag)
		{
			bool returnStatus = false;

			if (activeFlag.Trim() == "A")
			{
				returnStatus = true;
			}

			return returnStatus;
		}

		/// <summary>
		/// Returns 0 for null, empty, non-numeric or out-of-range text. A stored 0 therefore cannot
		/// be told apart from a value that failed to parse.
		/// </summary>
		private int tryParseIntFromString (string value)
		{
			int returnValue = 0;

			// int.TryParse already sets the out value to 0 on failure, so the reset below gives
			// the same result.
			if (int.TryParse(value, out returnValue) == false)
			{
				returnValue = 0;
			}

			return returnValue;
		}

		/// <summary>
		/// Maps an image type string onto ImageTypeEnum and falls back to MF when there is no
		/// match. The input is upper-cased first because Enum.IsDefined compares names
		/// case-sensitively. IsDefined with a string checks names only, so a numeric string such as
		/// "1" gives MF. A null input throws from ToUpper.
		/// </summary>
		private XMLSchema.ImageTypeEnum getImageTypeFromString(string imageType)
		{
			XMLSchema.ImageTypeEnum returnImageType = QuaveVik.TorriRex.XMLSchema.ImageTypeEnum.MF;
			imageType = imageType.ToUpper();

			if (Enum.IsDefined(typeof(XMLSchema.ImageTypeEnum), imageType))
			{
				// The ignoreCase argument has no effect here, because the earlier IsDefined check
				// already required an exact upper-case match.
				returnImageType = (XMLSchema.ImageTypeEnum)Enum.Parse(typeof(XMLSchema.ImageTypeEnum), imageType, true);
			}

			return returnImageType;
		}

		private string getRandomString(int length)
		{
			string returnString = string.Empty;

			// The seed is taken from a new Guid's hash code, so each call normally gets a
			// different seed, even for calls made in quick succession.
			RandomStringGenerator _myStringGenerator = new RandomStringGenerator(Guid.NewGuid().GetHashCode());
			// A new generator is built on every call, so no generator state carries over from one
			// call to the next.
			returnString = _myStringGenerator.NextString(length);

			return returnString;
		}
	}
}
