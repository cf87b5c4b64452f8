/*
 * Takes transaction XML through SOAP methods, routes it by its TransactionMessageKey, and answers
 * each call with an acknowledgement document built from the incoming header. processResponse sends
 * state-query messages on over TCP through sendResponseTCP, saves EACC and CCS messages as files
 * in configured drop folders, and rejects every other key with status -999. processEvent always
 * sends the message over TCP and then acknowledges it. Each entry point first loads logging and
 * folder settings from Properties.Settings into instance fields when the incoming log path is
 * still empty, then may append the raw message to the incoming log. Both classes keep their own
 * copies of the settings and error-log code.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml.Linq;

#endregion

namespace CJISService
{
	/// <summary>
	/// Summary description for CJISService.
	/// </summary>
	[WebService(Namespace = "http://server.service.cjis.telredex.com/"), WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ToolboxItem(false)]
	public class CJISService : System.Web.Services.WebService, ICJISServiceSoapBinding
	{
		/// <summary>
		/// Filled by getLogSettings; each flag falls back to false when its setting cannot be read.
		/// </summary>
		private bool logErrorMessages;
		private bool logIncomingMessages;
		private bool logOutgoingMessages;

		/// <summary>
		/// Paths filled by getLogSettings. While incomingLogFile stays empty, the public methods
		/// reload all settings on every call.
		/// </summary>
		private string errorFile = String.Empty;
		private string incomingLogFile = String.Empty;
		private string outgoingLogFile = String.Empty;
		/// <summary>
		/// Drop folders for EACC and CCS files. When one is empty, the matching process method
		/// writes nothing and the caller still acknowledges success.
		/// </summary>
		private string eaccFilePath = string.Empty;
		private string ccsFilePath = String.Empty;

		/// <summary>
		/// Routing result of determineMessageType. processResponse switches on it, and enitUnknown
		/// leads to a -999 acknowledgement.
		/// </summary>
		private enum enMessageType
		{
			enitEACC,
			enitStateQuery,
			enitCCS,
			enitUnknown
		};

		#region Public Functions
		#region WebMethods

		/// <summary>
		/// Sends every event to the TCP listener without checking its type, then echoes its header
		/// back with status 0. The send comes first and rethrows on failure, so a failed connection
		/// ends the call with an exception and no acknowledgement.
		/// </summary>
		[WebMethod]
		public string processEvent(string strEventArg)
		{
			// Settings load on first use. If the configured incoming log path is itself empty,
			// this reload repeats on every call.
			if (String.IsNullOrWhiteSpace(incomingLogFile))
			{
				getLogSettings();
			}

			if (logIncomingMessages)
			{
				StringBuilder logBuffer = new StringBuilder();

				logBuffer.AppendLine("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
				logBuffer.AppendLine();
				logBuffer.AppendLine(string.Format("{0:MM/dd/yyyy HH:mm:ss}  ProcessEvent was called", DateTime.Now));
				logBuffer.AppendLine();
				logBuffer.AppendLine();
				logBuffer.Append(strEventArg);
				logBuffer.AppendLine();
				logBuffer.AppendLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
				logBuffer.AppendLine();

				writeLogFile(logBuffer.ToString());
			}

			// The constructor runs the whole connect, send and close cycle, and the instance is
			// not kept.
			new sendResponseTCP(strEventArg);

			return createAcknowledgement(strEventArg);
		}


		/// <summary>
		/// Routes a response by its TransactionMessageKey. Only the default case returns early with
		/// -999. The three handled types fall through to a status 0 acknowledgement. Any exception
		/// from the TCP send or the file write propagates instead.
		/// </summary>
		public string processResponse(string strResponseArg)
		{
			if (String.IsNullOrWhiteSpace(incomingLogFile))
			{
				getLogSettings();
			}

			if (logIncomingMessages)
			{
				StringBuilder logBuffer = new StringBuilder();

				logBuffer.AppendLine("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
				logBuffer.AppendLine();
				logBuffer.AppendLine(string.Format("{0:MM/dd/yyyy HH:mm:ss}  ProcessResponse was called", DateTime.Now));
				logBuffer.AppendLine();
				logBuffer.AppendLine();
				logBuffer.Append(strResponseArg);
				logBuffer.AppendLine();
				logBuffer.AppendLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
				logBuffer.AppendLine();

				writeLogFile(logBuffer.ToString());
			}

			switch (determineMessageType(strResponseArg))
			{
				case enMessageType.enitStateQuery:
					new sendResponseTCP(strResponseArg);
					break;
				case enMessageType.enitEACC:
					{
						processEACCMessage(strResponseArg);
						break;
					}
				case enMessageType.enitCCS:
					{
						processCCSMessage(strResponseArg);
						break;
					}
				default:
					// Example: a message whose key is CIT6 is classified as enitUnknown and gets
					// status -999 with this description. Nothing is sent or written.
					return createAcknowledgement(strResponseArg, "-999", "Error unsupported TransactionMessageKey");
			}


			return createAcknowledgement(strResponseArg);
		}


		/// <summary>
		/// Liveness check. It logs the call when incoming logging is on and always returns the
		/// string true.
		/// </summary>
		public string verify()
		{
			if (String.IsNullOrWhiteSpace(incomingLogFile))
			{
				getLogSettings();
			}

			if (logIncomingMessages)
			{
				StringBuilder logBuffer = new StringBuilder();

				logBuffer.AppendLine();
				logBuffer.AppendLine();
				logBuffer.AppendLine("===========================================");
				logBuffer.AppendLine();
				logBuffer.AppendLine(string.Format("{0:MM/dd/yyyy HH:mm:ss}  Verify was called", DateTime.Now));
				logBuffer.AppendLine();
				logBuffer.AppendLine();

				writeLogFile(logBuffer.ToString());
			}

			return "true";
		}


		/// <summary>
		/// Requests are only logged. The reply is always a -999 acknowledgement that carries the
		/// request's header fields.
		/// </summary>
		public string processRequest(string strRequestArg)
		{
			if (String.IsNullOrWhiteSpace(incomingLogFile))
			{
				getLogSettings();
			}

			if (logIncomingMessages)
			{
				StringBuilder logBuffer = new StringBuilder();

				logBuffer.AppendLine("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
				logBuffer.AppendLine();
				logBuffer.AppendLine(string.Format("{0:MM/dd/yyyy HH:mm:ss}  ProcessRequest was called", DateTime.Now));
				logBuffer.AppendLine();
				logBuffer.AppendLine();
				logBuffer.Append(strRequestArg);
				logBuffer.AppendLine();
				logBuffer.AppendLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
				logBuffer.AppendLine();

				writeLogFile(logBuffer.ToString());
			}

			return createAcknowledgement(strRequestArg, "-999", "Error processing request");
		}

		#endregion

		#endregion

		#region Local Functions

		/// <summary>
		/// Copies configuration into fields, with one try per setting so that a failed read leaves
		/// the other settings intact.
		/// </summary>
		private void getLogSettings()
		{
			try
			{
				errorFile = Properties.Settings.Default.errorFilePath;
			}
			catch
			{
				// Relative fallback, resolved against the process's current directory.
				errorFile = @".\IMCCJISInterface_Error.log";
			}

			try
			{
				logErrorMessages = Properties.Settings.Default.logErrorMessages;
			}
			catch
			{
				logErrorMessages = false;
			}

			try
			{
				logIncomingMessages = Properties.Settings.Default.logIncomingMessages;
			}
			catch
			{
				logIncomingMessages = false;
			}

			try
			{
				incomingLogFile = Properties.Settings.Default.incomingLogFilePath;
			}
			catch
			{
				incomingLogFile = string.Empty;
			}

			try
			{
				logOutgoingMessages = Properties.Settings.Default.logOutgoingMessages;
			}
			catch
			{
				logOutgoingMessages = false;
			}

			try
			{
				outgoingLogFile = Properties.Settings.Default.outgoingLogFilePath;
			}
			catch
			{
				incomingLogFile = string.Empty;
			}

			//------------------------------------------------------------------

			try
			{
				// The drop folders are read again at the start of processEACCMessage and
				// processCCSMessage.
				eaccFilePath = Properties.Settings.Default.EACCDropFilePath;
			}
			catch
			{
				eaccFilePath = string.Empty;
			}

			try
			{
				ccsFilePath = Properties.Settings.Default.CCSDropFilePath;
			}
			catch
			{
				ccsFilePath = string.Empty;
			}

		}


		/// <summary>
		/// Appends one block to the incoming message log, opening and closing the file on each
		/// call. Any failure, including an empty path, is swallowed, so logging cannot interrupt
		/// message handling.
		/// </summary>
		private void writeLogFile(string logMessage)
		{
			try
			{
				FileInfo textFile = new FileInfo(incomingLogFile);
				lock (textFile)
				{
					StreamWriter textOut = textFile.AppendText();
					textOut.WriteLine(logMessage);
					textOut.Close();
				}
			}
			catch (DirectoryNotFoundException)
			{
				//Just eat this exception... can't write to the log, can't create the dirs (invalid permissions).
			}
			catch (Exception)
			{
				//Just eat all other errors
			}
		}

		#region CreateAcknowledgement Overloads

		/// <summary>
		/// Success form: status 0 with the description Success.
		/// </summary>
		private string createAcknowledgement(string originalXML)
		{
			return createAcknowledgement(originalXML, "0", "Success");
		}


		/// <summary>
		/// Builds DataExchange/Acknowledgment with an AcknowledgmentHeader and an empty
		/// AcknowledgmentBody. The header receives every child of the incoming transaction's header
		/// except its Transaction element, followed by a new Transaction element holding the status
		/// and description. Parsing is not guarded, so malformed input throws to the caller.
		/// </summary>
		private string createAcknowledgement(string originalXML, string status, string statusDescription)
		{
			XDocument xmlInDoc = XDocument.Parse(originalXML);
			if (xmlInDoc.Declaration == null)
			{
				xmlInDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
			}

			// The input lookups and the output elements both use this namespace, so incoming
			// elements in any other namespace are not found.
			XNamespace ns = "http://www.xfact.com/schemas/eopss/dcjis/1.0";

			XDocument xmlOutDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
			// The namespace is declared with a prefix rather than as the default, so the output
			// elements are written with that prefix.
			xmlOutDoc.Add(new XElement(ns + "DataExchange", new XAttribute(XNamespace.Xmlns + "talvotia", ns)));
			xmlOutDoc.Element(ns + "DataExchange").Add(new XElement(ns + "Acknowledgment"));
			xmlOutDoc.Element(ns + "DataExchange").Element(ns + "Acknowledgment").Add(new XElement(ns + "AcknowledgmentHeader"));
			xmlOutDoc.Element(ns + "DataExchange").Element(ns + "Acknowledgment").Add(new XElement(ns + "AcknowledgmentBody"));

			var ackHeader = xmlOutDoc.Element(ns + "DataExchange").Element(ns + "Acknowledgment").Element(ns + "AcknowledgmentHeader");



			IEnumerable<XElement> Sys;

			// The root's first child decides which header is copied. Only ResponseTransaction,
			// RequestTransaction or EventTransaction yield header fields. A root with no children
			// leaves Sys null, and the acknowledgement then holds only the new Transaction
			// element.
			XElement firstNode = (XElement)xmlInDoc.Root.FirstNode;

			if (firstNode != null)
			{
				switch (firstNode.Name.LocalName)
				{
					case "ResponseTransaction":
						Sys = from sysNodes in xmlInDoc.Root.Element(ns + "ResponseTransaction")
								.Element(ns + "ResponseHeader").Elements()
							  select sysNodes;
						break;
					case "RequestTransaction":
						Sys = from sysNodes in xmlInDoc.Root.Element(ns + "RequestTransaction")
								.Element(ns + "RequestHeader").Elements()
							  select sysNodes;
						break;
					case "EventTransaction":
						Sys = from sysNodes in xmlInDoc.Root.Element(ns + "EventTransaction")
								.Element(ns + "EventHeader").Elements()
							  select sysNodes;
						break;
					default:
						// For an unknown first element the error is logged and an acknowledgement
						// is still produced, carrying only the status Transaction.
						writeToErrorLog(originalXML, "Error", "CreateAcknowledgement", 0, "Unknown Transaction Type");
						Sys = null;
						break;
				}
			}
			else
			{
				Sys = null;
			}



			if (Sys != null)
			{
				foreach (XElement item in Sys)
				{
					// The incoming Transaction element is skipped, so the header ends up with
					// exactly one Transaction: the one added below.
					if (item.Name != ns + "Transaction")
					{
						ackHeader.Add(item);
					}
				}
			}

			//<!--ack status goes here: status = 0 (success); <> 0 (indicates some error, can be logically defined and expanded in the future)-->
			//<Transaction>
			//    <TransactionStatus>0</TransactionStatus>
			//    <TransactionDescription>Success</TransactionDescription>
			//</Transaction>
			//<!--ack status-->
			XElement newAckNode = new XElement(ns + "Transaction"
				  , new XElement(ns + "TransactionStatus", status)
				  , new XElement(ns + "TransactionDescription", statusDescription)
				);

			// Example: for processRequest the header ends with a Transaction whose
			// TransactionStatus is -999 and whose TransactionDescription is Error processing
			// request.
			ackHeader.Add(newAckNode);


			// XDocument.ToString leaves out the XML declaration, so the returned string starts at
			// DataExchange.
			return xmlOutDoc.ToString();
		}

		#endregion

		/// <summary>
		/// Classifies a message by the text of its TransactionMessageKey elements anywhere in the
		/// document. Every key found is checked and the last one decides. With no key, or when
		/// parsing fails, the result is enitUnknown.
		/// </summary>
		private enMessageType determineMessageType(string originalXML)
		{
			enMessageType returnValue = enMessageType.enitUnknown;
			XNamespace ns = "http://www.xfact.com/schemas/eopss/dcjis/1.0";

			try
			{
				XDocument xmlInDoc = XDocument.Parse(originalXML);
				if (xmlInDoc.Declaration == null)
				{
					xmlInDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
				}


				IEnumerable<XElement> transactionMessageKey = from transKey in xmlInDoc.Descendants(ns + "TransactionMessageKey")
															  select transKey;

				if (transactionMessageKey != null)
				{
					foreach (XElement item in transactionMessageKey)
					{
						if (item.Name == ns + "TransactionMessageKey")
						{
							// Keys are trimmed and upper-cased first, so " cit2 " matches CIT2 and
							// yields enitCCS. Any key not listed, for example ABC, is treated as a
							// state query.
							switch (item.Value.Trim().ToUpper())
							{
								case "EACC":
									returnValue = enMessageType.enitEACC;
									break;
								case "CIT1":
								case "CIT2":
								case "CIT3":
								case "CIT4":
									returnValue = enMessageType.enitCCS;
									break;
								case "CIT5":
								case "CIT6":
								case "CIT7":
								case "CIT8":
								case "CRA1":
									returnValue = enMessageType.enitUnknown; //Bad message; we don't send these responses... BAIL!
									break;
								default: // default = State Query
									returnValue = enMessageType.enitStateQuery;
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Parse failures are logged together with the raw XML and mapped to enitUnknown
				// instead of being thrown.
				writeToErrorLog(originalXML, "Error", "DetermineMessageType", 0, ex.ToString());
				returnValue = enMessageType.enitUnknown;
			}

			return returnValue;
		}

		/// <summary>
		/// Process the EACC and saves the XML message to the defined file.
		/// </summary>
		private void processEACCMessage(string originalXML)
		{
			try
			{
				// Settings are reloaded each time, so eaccFilePath starts from the configured
				// value before the separator is appended below.
				getLogSettings();

				if (!String.IsNullOrWhiteSpace(eaccFilePath.Trim()))
				{
					if (!eaccFilePath.Trim().EndsWith(Path.DirectorySeparatorChar.ToString()))
					{ eaccFilePath = eaccFilePath.Trim() + Path.DirectorySeparatorChar; }

					// The file name stem comes from the local time, down to seven
					// fractional-second digits.
					string strEACC = "EACC_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_fffffff");

					XDocument xmlInDoc = XDocument.Parse(originalXML);
					if (xmlInDoc.Declaration == null)
					{
						xmlInDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
					}

					// The document is saved with an .xml extension and then renamed to .ECC, so a
					// file with the final extension appears only after the save has completed.
					xmlInDoc.Save(eaccFilePath.Trim() + strEACC + ".xml");
					System.IO.File.Move(eaccFilePath.Trim() + strEACC + ".xml", eaccFilePath.Trim() + strEACC + ".ECC");
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown, so processResponse ends without returning
				// an acknowledgement.
				writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, ex.Message + " - CJISService.processEACCMessage");
				throw;
			}

		}


		/// <summary>
		/// Appends one fixed-width row to the error log when error logging is on. If the file is
		/// empty, a two-line column header is written first. Every failure inside is swallowed.
		/// </summary>
		private void writeToErrorLog(string logData, string strType, string strSource, int intErrorCode, string strErrorDesc)
		{
			if (!logErrorMessages)
			{
				return;
			}

			try
			{

				StringBuilder strErrorMessage = new StringBuilder();
				FileInfo textFile = new FileInfo(errorFile);
				// Padding to 150 first means the Substring below always has 150 characters to
				// take. A 10-character description becomes 150 characters, and a 200-character one
				// is cut to its first 150.
				string strTempErrorDesc = String.Format("{0,-150}", strErrorDesc);

				//
				//  Warning!! Column Widths defined here must match those created
				//            in the assignmnet of the StreamWriter.
				//
				strErrorMessage.AppendFormat("{0,-40}   ", strType);
				strErrorMessage.AppendFormat("{0:MM/dd/yyyy   HH:mm:ss}   ", DateTime.Now);
				strErrorMessage.AppendFormat("{0,-50}   ", strSource);
				strErrorMessage.AppendFormat("{0,-15}   ", System.Environment.MachineName);
				// The version string is parsed inside the try, so if it cannot be parsed the row
				// is dropped without notice.
				Version versionNumber = new Version(System.Windows.Forms.Application.ProductVersion);
				strErrorMessage.AppendFormat("{0}.{1}.{2}.{3}", versionNumber.Major, versionNumber.Minor
					, versionNumber.Build, versionNumber.Revision);
				// Example: error code -1 formats as -1 and is right-aligned in seven columns.
				strErrorMessage.AppendFormat("{0,7}   ", intErrorCode.ToString("######0"));
				strErrorMessage.AppendFormat("{0,-150}   ", strTempErrorDesc.Substring(0, 150));


				lock (textFile)
				{
					StreamWriter textOut = textFile.AppendText();
					// Header rows are written only when the file is empty and nothing has yet gone
					// through this writer.
					if (textFile.Length == 0 && textOut.BaseStream.Position == 0)
					{
						//
						//  First write any error headers for - Create a header.
						//
						textOut.Write("{0,-40}   ", "Type");
						textOut.Write("Date         Time       ");
						textOut.Write("{0,-50}   ", "Source");
						textOut.Write("{0,-15}   ", "Comp Name");
						textOut.Write("Version  ");
						textOut.Write("{0,7}   ", "Err Cd");
						textOut.Write("{0,-150}   ", "Error Description");
						textOut.WriteLine();
						textOut.Write("{0,-40}   ", "====");
						textOut.Write("====         ====       ");
						textOut.Write("{0,-50}   ", "======");
						textOut.Write("{0,-15}   ", "=========");
						textOut.Write("=======  ");
						textOut.Write("{0,7}   ", "======");
						textOut.Write("{0,-150}   ", "=================");
						textOut.WriteLine();
					}

					//
					//  Write the error row itself.
					//
					textOut.WriteLine(strErrorMessage.ToString());
					textOut.Close();
				}
			}
			catch (DirectoryNotFoundException)
			{
				//Just eat this exception... can't write to the log, can't create the dirs (invalid permissions).
			}
			catch (Exception)
			{
				//Just eat all other errors
			}
		}

		/// <summary>
		/// Same flow as processEACCMessage, for the CCS drop folder. It reloads settings, saves the
		/// message as .xml, renames it to .CCS, and on failure logs and rethrows.
		/// </summary>
		private void processCCSMessage(string originalXML)
		{
			try
			{
				getLogSettings();

				if (!String.IsNullOrWhiteSpace(ccsFilePath.Trim()))
				{
					if (!ccsFilePath.Trim().EndsWith(Path.DirectorySeparatorChar.ToString()))
					{ ccsFilePath = ccsFilePath.Trim() + Path.DirectorySeparatorChar; }

					string strCCS = "CCS_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss_fffffff");

					XDocument xmlInDoc = XDocument.Parse(originalXML);
					if (xmlInDoc.Declaration == null)
					{
						xmlInDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
					}

					xmlInDoc.Save(ccsFilePath.Trim() + strCCS + ".xml");
					System.IO.File.Move(ccsFilePath.Trim() + strCCS + ".xml", ccsFilePath.Trim() + strCCS + ".CCS");
				}
			}
			catch (Exception ex)
			{
				writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, ex.Message + " - CJISService.processCCSMessage");
				throw;
			}
		}
		#endregion

	}

	/// <summary>
	/// Sends one message to the configured TCP listener as a side effect of being constructed, and
	/// none of its members are used afterwards. Its settings and error-log code follow the service
	/// class, but with relative fallback file names.
	/// </summary>
	public class sendResponseTCP
	{
		//Reference singleton class to get the config settings
		private int CJISInitiatorPort;
		private string CJISInitiatorIPAddress = String.Empty;

		private bool logErrorMessages;
		private string errorFile = String.Empty;

		private bool logOutgoingMessages;
		private string outgoingLogFile = String.Empty;

		private bool logIncomingMessages;
		private string incomingLogFile = String.Empty;

		public sendResponseTCP(string strResponse)
		{
			//Obtain config settings
			//Load the initiator port and IP to use on the TCP connection


			//Take the input CJIS response and sent it to the NCIC initiator
			TcpClient tcpClient = new TcpClient();
			// The client is created outside the try so that the catch can close it after a failed
			// connect or write.
			try
			{
				// Log settings load before connection settings, so a failure while reading the
				// address or port can still be written to the error log.
				getLogSettings();

				getConnectionSettings();

				// IPAddress.Parse accepts only a literal address. A host name in the setting fails
				// here and is logged and rethrown.
				IPEndPoint IPe = new IPEndPoint(IPAddress.Parse(CJISInitiatorIPAddress), CJISInitiatorPort);

				tcpClient.Connect(IPe);

				//
				//  Open the TCP connection, so we can send data to and from CJIS
				//
				NetworkStream netStream = tcpClient.GetStream();

				// Frames the message between the 0x02 and 0x03 control characters.
				string strCJISMessage = Convert.ToChar(0x02) + strResponse + Convert.ToChar(0x03);
				// ASCII encoding turns any character outside 0 to 127 into a question-mark byte.
				byte[] byteMessage = Encoding.ASCII.GetBytes(strCJISMessage);

				netStream.Write(byteMessage, 0, byteMessage.Length);
				netStream.Flush();

				netStream.Close();
				tcpClient.Close();
			}
			catch (Exception ex)
			{
				// The error is logged, the socket closed, and the exception rethrown, so the
				// calling web method fails.
				writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, ex.Message + " - sendResponseTCP.sendResponseTCP");
				tcpClient.Close();
				throw;

			}

		}

		/// <summary>
		/// There is no fallback here. A failed read goes to the constructor's catch.
		/// </summary>
		private void getConnectionSettings()
		{
			CJISInitiatorPort = Properties.Settings.Default.ZalveroCJISListeningPort;
			CJISInitiatorIPAddress = Properties.Settings.Default.ZalveroCJISListeningIPAddress;
		}

		/// <summary>
		/// Same one-try-per-setting pattern as the service class, but each path falls back to a
		/// relative file name in the current directory.
		/// </summary>
		private void getLogSettings()
		{
			try
			{
				errorFile = Properties.Settings.Default.errorFilePath;
			}
			catch
			{
				errorFile = @".\IMCCJISInterface_Error.log";
			}

			try
			{
				logErrorMessages = Properties.Settings.Default.logErrorMessages;
			}
			catch
			{
				logErrorMessages = false;
			}

			//------------------------------------------------------------------
			try
			{
				outgoingLogFile = Properties.Settings.Default.outgoingLogFilePath;
			}
			catch
			{
				outgoingLogFile = @".\IMCCJISInterface_OutgoingMessage.log";
			}

			try
			{
				logOutgoingMessages = Properties.Settings.Default.logOutgoingMessages;
			}
			catch
			{
				logOutgoingMessages = false;
			}

			//------------------------------------------------------------------
			try
			{
				incomingLogFile = Properties.Settings.Default.incomingLogFilePath;
			}
			catch
			{
				incomingLogFile = @".\IMCCJISInterface_IncomingMessage.log";
			}

			try
			{
				logIncomingMessages = Properties.Settings.Default.logIncomingMessages;
			}
			catch
			{
				logIncomingMessages = false;
			}

		}


		/// <summary>
		/// Same fixed-width writer as the service class's. The row column widths must stay in step
		/// with the header widths written below.
		/// </summary>
		private void writeToErrorLog(string logData, string strType, string strSource, int intErrorCode, string strErrorDesc)
		{
			if (!logErrorMessages)
			{
				return;
			}

			try
			{

				StringBuilder strErrorMessage = new StringBuilder();
				FileInfo textFile = new FileInfo(errorFile);
				string strTempErrorDesc = String.Format("{0,-150}", strErrorDesc);

				//
				//  Warning!! Column Widths defined here must match those created
				//            in the assignmnet of the StreamWriter.
				//
				strErrorMessage.AppendFormat("{0,-40}   ", strType);
				strErrorMessage.AppendFormat("{0:MM/dd/yyyy   HH:mm:ss}   ", DateTime.Now);
				strErrorMessage.AppendFormat("{0,-50}   ", strSource);
				strErrorMessage.AppendFormat("{0,-15}   ", System.Environment.MachineName);
				Version versionNumber = new Version(Application.ProductVersion);
				strErrorMessage.AppendFormat("{0}.{1}.{2}.{3}", versionNumber.Major, versionNumber.Minor
					, versionNumber.Build, versionNumber.Revision);
				strErrorMessage.AppendFormat("{0,7}   ", intErrorCode.ToString("######0"));
				strErrorMessage.AppendFormat("{0,-150}   ", strTempErrorDesc.Substring(0, 150));


				lock (textFile)
				{
					StreamWriter textOut = textFile.AppendText();
					if (textFile.Length == 0 && textOut.BaseStream.Position == 0)
					{
						//
						//  First write any error headers for - Create a header.
						//
						textOut.Write("{0,-40}   ", "Type");
						textOut.Write("Date         Time       ");
						textOut.Write("{0,-50}   ", "Source");
						textOut.Write("{0,-15}   ", "Comp Name");
						textOut.Write("Version  ");
						textOut.Write("{0,7}   ", "Err Cd");
						textOut.Write("{0,-150}   ", "Error Description");
						textOut.WriteLine();
						textOut.Write("{0,-40}   ", "====");
						textOut.Write("====         ====       ");
						textOut.Write("{0,-50}   ", "======");
						textOut.Write("{0,-15}   ", "=========");
						textOut.Write("=======  ");
						textOut.Write("{0,7}   ", "======");
						textOut.Write("{0,-150}   ", "=================");
						textOut.WriteLine();
					}

					//
					//  Write the error row itself.
					//
					textOut.WriteLine(strErrorMessage.ToString());
					textOut.Close();
				}
			}
			catch (DirectoryNotFoundException)
			{
				//Just eat this exception... can't write to the log, can't create the dirs (invalid permissions).
			}
			catch (Exception)
			{
				//Just eat all other errors
			}
		}

		/// <summary>
		/// Formats a byte buffer for the outgoing log: a header with length and time, followed by a
		/// printable rendering of the bytes. location records the current step, so an exception can
		/// be logged with where it happened.
		/// </summary>
		private void writeLog(byte[] dataBuffer, int bufferLength)
		{
			if (!logOutgoingMessages)
			{
				return;
			}

			int j = 0;
			string location = "Start";
			try
			{
				FileInfo textFile = new FileInfo(outgoingLogFile);
				location = "check Buffer Length";
				StringBuilder columnData = new StringBuilder();

				//
				//  Start with header message.
				//        Display any special characters.
				//        Put dots in for unprintable ones.
				//
				columnData.AppendLine();
				columnData.AppendLine("====================================================================");

				location = "Header Format (1)";
				// Example: 1234 bytes show as Data Length (bytes): 1,234.
				columnData.AppendFormat("{0}          Data Length (bytes): {1:#,##0}", "Message", bufferLength);
				columnData.AppendLine();

				location = "Header Format (2)";
				columnData.AppendFormat("             Date: {0:MM/dd/yyyy HH:mm:ss}", DateTime.Now);
				columnData.AppendLine();
				columnData.AppendLine();
				//
				//  Create Hex dump portion of log entry.
				//
				j = 0;
				StringBuilder hexData = new StringBuilder();
				hexData.AppendLine("------");
				hexData.AppendLine();
				location = "Writing Bytes";
				// Twenty bytes per line. j resets once it passes 19.
				for (int i = 0; i < bufferLength; i++)
				{
					if (j > 19)
					{
						hexData.AppendLine();
						j = 0;
					}
					hexData.Append(String.Format("0x{0:X2}: ", dataBuffer[i]).ToLower());
					j++;
				}
				hexData.AppendLine();
				hexData.AppendLine();
				//
				//  Create Plain text portion of log entry.
				//
				location = "Starting Plain Text";
				StringBuilder plainText = new StringBuilder();
				StringBuilder cleanText = new StringBuilder();
				j = 0;
				plainText.AppendLine("------");
				plainText.AppendLine();
				for (int i = 0; i < bufferLength; i++)
				{
					// A new line starts once 81 characters have been placed. Setting j to 90
					// forces a break before the next character.
					if (j > 80)
					{
						plainText.AppendLine();
						j = 0;
					}

					// Bytes outside printable ASCII 32 to 126 are not copied. CR LF pairs and lone
					// LF show as <CR><LF>. The 0x02 first byte and 0x03 last byte of a framed
					// buffer are dropped without notice. Any other control byte gets its own
					// notice line.
					if (dataBuffer[i] < 32 || dataBuffer[i] > 126)
					{
						if (dataBuffer[i] == 13 && dataBuffer[i + 1] == 10)
						{
							i++;
							plainText.Append("<CR><LF>");
							j = 90;

						}
						else if (dataBuffer[i] == 10)
						{
							plainText.Append("<CR><LF>");
						}
						else if (dataBuffer[0] != 2 || dataBuffer[bufferLength - 1] != 3 || (i != 0 && i != (bufferLength - 1)))
						{
							plainText.AppendLine();
							plainText.AppendLine();
							plainText.AppendLine("***** Unprintable Character: " + String.Format("0x{0:X2}", dataBuffer[i]).ToLower());
							plainText.AppendLine();
							j = 90;
						}

					}
					else
					{
						plainText.Append((Char)dataBuffer[i]);
						cleanText.Append((Char)dataBuffer[i]);
					}
					j++;
				}
				plainText.AppendLine();
				plainText.AppendLine();
				//
				//  Build whole message for writing
				//
				location = "Building final output";
				StringBuilder dataToLog = new StringBuilder();

				dataToLog.Append(columnData.ToString());
				dataToLog.Append(plainText.ToString());
				dataToLog.Append("--------------------------------------------------------------");

				location = "Writing to File";
				if (dataToLog.Length > 0)
				{
					lock (textFile)
					{
						StreamWriter textOut = textFile.AppendText();
						textOut.WriteLine(dataToLog.ToString());
						textOut.Close();
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are logged with the step name, for example ending in - Writing to File,
				// and are not rethrown.
				writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, ex.Message + " - sendResponseTCP.sendData - " + location);

			}
		}

	}
}
