using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MSWinsockLib;

namespace DorriTor
{
	public partial class frmOBSANOInt : Form
	{
		// ================================================================================
		// This is the NCIC interface to the ZALVERO Message Server


		#region "==== LogTime ===="
		private void AddToTimeLog(string HeadingText, string BodyText, bool bForNCIC, bool bForNA, bool bForWanted, bool bForDMV, bool bForCPUUsage)
		{
			BinaryWriter bwTime;

			try
			{
				if ((!(bLogNCICTime || bLogNATime || bLogDMVTime || bLogWantedTime || bLogCPUUsageTime)))
					return;

				bool bLockTaken = false;
				try
				{
					bLockTaken = Monitor.TryEnter(FileLogTimeLockMon, TimeSpan.FromMilliseconds(25));
					if (!bLockTaken)
						return;

					{
						var withBlock = new FileStream("OBSANOTimeLog.txt", FileMode.Append);

						BinaryWriter tempBwTime = new BinaryWriter(withBlock);
						bwTime = tempBwTime;
						try
						{
							if (bLogNCICTime & bForNCIC)
							{
								{
									HeadingText = "<NCIC Time Log> " + HeadingText;
									ShowText(HeadingText + "-" + BodyText);
								}
							}

							if (bLogNATime & bForNA)
							{
								{
									HeadingText = "<Nothing Available Time Log> " + HeadingText;
									ShowText(HeadingText + "-" + BodyText);
								}
							}

							if (bLogWantedTime & bForWanted)
							{
								{
									HeadingText = "<Wanted Time Log> " + HeadingText;
									ShowText(HeadingText + "-" + BodyText);
								}
							}

							if (bLogDMVTime & bForDMV)
							{
								{
									HeadingText = "<DMV Time Log> " + HeadingText;
									ShowText(HeadingText + "-" + BodyText);
								}
							}

							if (bLogCPUUsageTime & bForCPUUsage)
							{
								{
									HeadingText = "<CPU Utilization Log> " + HeadingText;
									ShowText(HeadingText + "-" + BodyText);
								}
							}

							bwTime.Write(("\r\n\r\n==== " + GetDateTime() + " ====\r\n").ToCharArray());
							bwTime.Write(("============================ " + HeadingText + " ===========================\r\n").ToCharArray());
							BodyText += "\r\n";
							bwTime.Write(BodyText.ToCharArray());
							bwTime.Write("=============================================================================\r\n".ToCharArray());
						}
						catch (Exception ex)
						{
							{
								ProjectData.SetProjectError(ex);
								ProjectData.ClearProjectError();
							}
						}
						finally
						{
							withBlock.Close();
						}
					}

				}
				catch (Exception ex)
				{
					var temp_Catch1 = ex;
					{
						ProjectData.SetProjectError(temp_Catch1);
						Exception e = temp_Catch1;
						AddToErrorLog("frmOBSANOInt.AddToTimeLog", "Threading Error-" + e.Message.ToString());
						ProjectData.ClearProjectError();
					}
				}
				finally
				{
					if (bLockTaken)
						Monitor.Exit(FileLogTimeLockMon);
				}
			}
			catch (Exception ex2)
			{
				var _Catch2 = ex2;
				{
					ProjectData.SetProjectError(_Catch2);
					Exception fe = _Catch2;
					AddToErrorLog("frmOBSANOInt.AddtoTimeLog", fe.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}
		}

		#endregion
		//--------------------------


		#region "==== LogError ===="
		private void AddToErrorLog(string HeadingText, string BodyText)
		{
			BinaryWriter bwError;

			try
			{
				bool bLockTaken = false;
				try
				{
					bLockTaken = Monitor.TryEnter(FileLogErrorLockMon, TimeSpan.FromMilliseconds(25));
					if (!bLockTaken)
						return;
					{
						var withBlock = new FileStream("OBSANOErrorLog.txt", FileMode.Append);

						BinaryWriter tempBwError = new BinaryWriter(withBlock);
						bwError = tempBwError;
						try
						{
							{
								HeadingText = "<ERROR> " + HeadingText;
								ShowText(HeadingText + "-" + BodyText);
								bwError.Write(("\r\n\r\n==== " + GetDateTime() + " ====\r\n").ToCharArray());
								bwError.Write(("============================ " + HeadingText + " ===========================\r\n").ToCharArray());
								BodyText += "\r\n";
								bwError.Write(BodyText.ToCharArray());
								bwError.Write("=============================================================================\r\n".ToCharArray());
							}
						}
						catch (Exception ex)
						{
							{
								ProjectData.SetProjectError(ex);
								ProjectData.ClearProjectError();
							}
						}
						finally
						{
							withBlock.Close();
						}
					}

				}
				catch (Exception ex)
				{
					var temp_Catch1 = ex;
					{
						ProjectData.SetProjectError(temp_Catch1);
						Exception e = temp_Catch1;
						ShowText("AddToLog Threading Error-" + e.Message.ToString());
						ProjectData.ClearProjectError();
					}
				}
				finally
				{
					if (bLockTaken)
						Monitor.Exit(FileLogErrorLockMon);
				}
			}
			catch (Exception ex2)
			{
				var _Catch2 = ex2;
				{
					ProjectData.SetProjectError(_Catch2);
					Exception fe = _Catch2;
					ShowText("AddToLog Error-" + fe.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}
		}
		#endregion
		//----------------------------------


		#region "==== DateTime ===="
		private string GetDateTime()
		{
			return Strings.Replace(Strings.Replace(Strings.Format(DateAndTime.Now, "yyyy-MM-dd~HH#mm#sszzz"), "~", "T", 1, -1, CompareMethod.Binary), "#", ":", 1, -1, CompareMethod.Binary);

		}

		#endregion
		//--------------------------

		#region "==== TransactionSource ===="
		private string GetTransactionSource()
		{
			return IPAddress.ToString() + "/" + Strings.Trim(AgencyCode) + "(ZALVERO)";

		}
		#endregion

		#region "==== MessageIdentifier ===="
		private string GetMessageIdentifier()
		{
			string GetMessageIdentifierRet = default;
			try
			{
				Monitor.Enter(mMessageIdentifierInit);
				try
				{
					if ((mMessageIdentifierInit.State == 0))
					{
						mMessageIdentifierInit.State = 2;
						mlLastTransactionStart = "";
					}
					else if ((mMessageIdentifierInit.State == 2))
					{
						throw new IncompleteInitialization();
					}
				}
				finally
				{
					mMessageIdentifierInit.State = 1;
					Monitor.Exit(mMessageIdentifierInit);
				}


				TimeSpan t = DateAndTime.Now - DateTime.Parse("2000-01-01T00:00:00.00");
				string _tempString = Strings.Format(t.Ticks, "0000000000000");


				// If this is the same transaction time
				// then we need to increment the sequence number
				if ((Strings.StrComp(_tempString, mlLastTransactionStart, Constants.vbBinaryCompare) == 0)) {
					mlRequestCount += 1;
				} else
				{
					mlRequestCount = 1;
				}

				mlLastTransactionStart = _tempString;

				GetMessageIdentifierRet = IPAddress.ToString() + "/" + _tempString + "." + Conversion.Str(mlRequestCount).Trim();

				return GetMessageIdentifierRet;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				AddToErrorLog("frmOBSANOInt.GetMessageIdentifier", "Error-" + e.Message.ToString());
				GetMessageIdentifierRet = "Error";
				ProjectData.ClearProjectError();
			}

			return GetMessageIdentifierRet;

		}

		#endregion
		//----------------------


		#region "==== GetUUID ===="
		private string GetUUID(string BaseUUID = "", string DeviceORI = "")
		{
			
			Monitor.Enter(mUUIDInit);
			try 
			{
				if ((mUUIDInit.State == 0)) 
				{
					mUUIDInit.State = 2;
					mlLastUUIDStart = "";
				} 
				else if ((mUUIDInit.State == 2)) 
				{
					throw new IncompleteInitialization();
				}
			} 
			finally 
			{
				mUUIDInit.State = 1;
				Monitor.Exit(mUUIDInit);
			}


			// Get total milliseconds
			string _tempLastUIIDStart = DeviceORI + "/" + Strings.Format((DateAndTime.Now - DateTime.Parse("2000-01-01T00:00:00.00")).TotalMilliseconds, "0000000000000");


			// If this is the same transaction time
			// then we need to increment the sequence number
			if ((Strings.StrComp(_tempLastUIIDStart, mlLastUUIDStart, Constants.vbBinaryCompare) == 0)) 
			{
				mlUUIDCount += 1;
			} 
			else 
			{
				mlUUIDCount = 1;
			}

			mlLastUUIDStart = _tempLastUIIDStart;

			return (IPAddress.ToString() + "/" + _tempLastUIIDStart + "." + Conversion.Str(mlUUIDCount).Trim() + Interaction.IIf(Strings.StrComp(BaseUUID, "", Constants.vbBinaryCompare) != 0, "(" + BaseUUID + ")", ""));

		}

		#endregion

		#region "==== NACurrentTime ===="
		private void ProcessNAStatus(int CurrentElapsedSec)
		{
			try
			{
				if (CurrentElapsedSec<NAMinTime) {
					NAMinTime = CurrentElapsedSec;
				}
				if (CurrentElapsedSec>NAMaxTime) {
					NAMaxTime = CurrentElapsedSec;
				}
				NACurrentTime = CurrentElapsedSec;
				UpdateNAStatus();
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				AddToErrorLog("frmOBSANOInt.ProcessNAStatus", "Error-" + e.Message.ToString());
				ProjectData.ClearProjectError();
			}
		}

		#endregion

		#region "==== NCICCurrentTime ===="
		private void ProcessNCICStatus(int CurrentElapsedSec)
		{
			try
			{
				if (CurrentElapsedSec<NCICMinTime) {
					NCICMinTime = CurrentElapsedSec;
				}
				if (CurrentElapsedSec>NCICMaxTime) {
					NCICMaxTime = CurrentElapsedSec;
				}
				NCICCurrentTime = CurrentElapsedSec;
				UpdateNCICStatus();
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				AddToErrorLog("frmOBSANOInt.ProcessNCICStatus", "Error-" + e.Message.ToString());
				ProjectData.ClearProjectError();
			}
		}

		#endregion

		#region "==== ProcessDMVStatus ===="
		private void ProcessDMVStatus(int CurrentElapsedSec)
		{
			try
			{
				if (CurrentElapsedSec<DMVMinTime) {
					DMVMinTime = CurrentElapsedSec;
				}
				if (CurrentElapsedSec>DMVMaxTime) {
					DMVMaxTime = CurrentElapsedSec;
				}
				DMVCurrentTime = CurrentElapsedSec;
				UpdateDMVStatus();
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				AddToErrorLog("frmOBSANOInt.ProcessDMVStatus", "Error-" + e.Message.ToString());
				ProjectData.ClearProjectError();
			}
		}
		#endregion

		#region "==== ProcessWantedStatus ===="
		private void ProcessWantedStatus(int CurrentElapsedSec)
		{
			try
			{
				if (CurrentElapsedSec<WantedMinTime) {
					WantedMinTime = CurrentElapsedSec;
				}
				if (CurrentElapsedSec>WantedMaxTime) {
					WantedMaxTime = CurrentElapsedSec;
				}
				WantedCurrentTime = CurrentElapsedSec;
				UpdateWantedStatus();
				return;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				AddToErrorLog("frmOBSANOInt.ProcessWantedStatus", "Error-" + e.Message.ToString());
				ProjectData.ClearProjectError();
			}
		}
		#endregion


		#region "==== UpdatePerfCount ===="
		private void UpdatePerfCount()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeUpdatePerfCount);
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.UpdatePerfCount", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					lblCPUUsage.Text = Conversions.ToString(PerfMon.GetCPUUsage);
					lblCPUThreadTotal.Text = Conversions.ToString(PerfMon.GetNumberOfThreads);
					lblCPUThreadIdle.Text = Conversions.ToString(PerfMon.GetNumberOfIdleThreads);
				}

			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.UpdatePerfCount", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}

		#endregion

		#region "==== UpdatePollInterval ===="
		private void UpdatePollInterval()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeUpdatePollInterval);
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.UpdatePollInterval", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					txtPollInterval.Text = Conversions.ToString(PollInterval);
				}

			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.UpdatePollInterval", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}

		#endregion


		#region "==== UpdateNAStatus ===="
		private void UpdateNAStatus()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeUpdateNAStatus);
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.UpdateNAStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					lblNACurrentTime.Text = NACurrentTime.ToString();
					lblNAMinTime.Text = NAMinTime.ToString();
					lblNAMaxTime.Text = NAMaxTime.ToString();
				}

			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.UpdateNAStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}


		#endregion

		#region "==== UpdateNCICStatus ===="
		private void UpdateNCICStatus()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeUpdateNCICStatus);
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.UpdateNCICStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					lblNCICCurrent.Text = NCICCurrentTime.ToString();
					lblNCICMin.Text = NCICMinTime.ToString();
					lblNCICMax.Text = NCICMaxTime.ToString();
				}

			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.UpdateNCICStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}
		#endregion

		#region "==== UpdateWantedStatus ===="
		private void UpdateWantedStatus()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeUpdateWantedStatus);
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.UpdateWantedStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					lblWantedCurrent.Text = WantedCurrentTime.ToString();
					lblWantedMin.Text = WantedMinTime.ToString();
					lblWantedMax.Text = WantedMaxTime.ToString();
				}
			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.UpdateWantedStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}
		#endregion

		#region "==== UpdateDMVStatus ===="
		private void UpdateDMVStatus()
		{
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeUpdateDMVStatus);
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.UpdateDMVStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					lblDMVCurrent.Text = DMVCurrentTime.ToString();
					lblDMVMin.Text = DMVMinTime.ToString();
					lblDMVMax.Text = DMVMaxTime.ToString();
				}

			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.UpdateDMVStatus", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}
		#endregion

		#region "==== ZALVERO Thread Safe Calls ===="
		private void ShowText(string Text)
		{

			string OutString = "";
			try
			{
				if (InvokeRequired)
				{
					Invoke(ThreadSafeShowTextDelegate, new object[] {Text});
					return;
				}
			}
			catch (Exception ex)
			{
				{
					ProjectData.SetProjectError(ex);
					Exception e = ex;
					AddToErrorLog("frmOBSANOInt.Show Text", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
					return;
				}
			}

			try
			{
				{
					Console.Write("_@1_");

					if (bMultiLineDisplay)
					{
						OutString = Text + Constants.vbCrLf + TextBox1.Text;
						if (OutString.Length > 65535)
						{
							{
								TextBox1.Text = OutString.Substring(0, 25000);
							}

						}
						else
						{
							{
								TextBox1.Text = OutString;
							}
						}
					}
					else
					{
						{
							TextBox1.Text = Text;
						}
					}
					TextBox1.Refresh();

				}

			}
			catch (Exception ex)
			{
				var temp_Catch1 = ex;
				{
					ProjectData.SetProjectError(temp_Catch1);
					Exception e = temp_Catch1;
					AddToErrorLog("frmOBSANOInt.Show Text", "Error-" + e.Message.ToString());
					ProjectData.ClearProjectError();
				}
			}

		}
		#endregion

		#region "==== EnqueueStatusResult ===="
		private void EnqueueStatusResult(string StatusSummary, string StatusDetails, string OriginalXML)
		{
			if ((Strings.Asc(OriginalXML + "\0") == 0))
			{
				OriginalXML = "<?xml version=\"1.0\" ?><cjx:CJISRequestTransaction xmlns:cjx=\"http://www.xfact.com/schemas/obsano/cjis/1.0\" xmlns:j=\"http://www.it.ojp.gov/jxdm/3.0\">" +
				  "  <cjx:CJISRequestHeader>" +
				  "    <cjx:UUID>Any</cjx:UUID>" +
				  "    <cjx:CreateDateTime>" + GetDateTime() + "</cjx:CreateDateTime>" +
				  "    <cjx:TransactionSource>" + GetTransactionSource() + "</cjx:TransactionSource>" +
				  "    <cjx:MessageIdentifier>" + GetMessageIdentifier() + "</cjx:MessageIdentifier>" +
				  "    <cjx:UserID>" + Environment.MachineName + "</cjx:UserID>" +
				  "    <j:OrganizationORIID>" +
				  "      <j:ID>" + AgencyORI + "</j:ID>" +
				  "    </j:OrganizationORIID>" +
				  "    <cjx:UserContexts></cjx:UserContexts>" +
				  "    <cjx:TimeToLive>unlimited</cjx:TimeToLive>" +
				  "    <cjx:SchemaVersion>1.0</cjx:SchemaVersion>" +
				  "    <cjx:ApplicationVersion>1.0</cjx:ApplicationVersion>" +
				  "    <cjx:ResponseMechanism>Wait</cjx:ResponseMechanism>" +
				  "    <cjx:CJISUserID>" +
				  "      <j:ID>sampleuser</j:ID>" +
				  "    </cjx:CJISUserID>" +
				  "    <cjx:CJISUserPassword>YOUR_PASSWORD</cjx:CJISUserPassword>" +
				  "    <cjx:CJISQueryAuthorizer>" +
				  "      <j:PersonFullName>sampleuser</j:PersonFullName>" +
				  "    </cjx:CJISQueryAuthorizer>" +
				  "    <cjx:CJISQueryOperator>" +
				  "      <j:PersonFullName>sampleuser</j:PersonFullName>" +
				  "    </cjx:CJISQueryOperator>" +
				  "    <cjx:CJISQueryRequester>" +
				  "      <j:PersonFullName>sampleuser</j:PersonFullName>" +
				  "    </cjx:CJISQueryRequester>" +
				  "    <cjx:CJISQueryPurposeCode>c</cjx:CJISQueryPurposeCode>" +
				  "  </cjx:CJISRequestHeader>" +
				  "</cjx:CJISRequestTransaction>";

			}

			Queue tempQueue = ResultsQueue;
			tempQueue.Enqueue("<?xml version=\"1.0\"?>" +
					"<zalvero:StateStatus xmlns:zalvero=\"http://www.msgserver.example/schemas/StateInt/0\" xmlns:cjx=\"http://www.xfact.com/schemas/obsano/cjis/1.0\">" +
					"    <cjx:CJISResponseHeader>" +
					"        <cjx:UserContexts>" + Strings.Split(OriginalXML + "cjx:UserContexts></", "cjx:UserContexts>", -1, CompareMethod.Text)[1] + "cjx:UserContexts>" +
					"        <cjx:Transaction>" +
					"            <cjx:TransactionStatus>ZALVERO</cjx:TransactionStatus>" +
					"            <cjx:TransactionDescription>" + StatusSummary + "</cjx:TransactionDescription>" +
					"        </cjx:Transaction>" +
					"    </cjx:CJISResponseHeader>" +
					"    <zalvero:StateStatusDetails>" +
					"        <![CDATA[" + StatusDetails + "]]>" +
					"    </zalvero:StateStatusDetails>" +
					"    <zalvero:StateStatusOriginalXML>" +
					"        <![CDATA[" + OriginalXML + "]]>" +
					"    </zalvero:StateStatusOriginalXML>" +
					"</zalvero:StateStatus>");
		}

		#endregion

		#region "==== MessageServer Connect ===="

		private void wskZALVEROConnect_SendComplete(object sender, EventArgs e)
		{
			UpdateZALVEROConnectionLabel("Send Complete");
		}
		#endregion

		#region "==== MenuItem Click ===="
		private void mnuFileDisconnect_Click(object sender, EventArgs e)
		{
			if ((Strings.StrComp(mnuFileDisconnect.Text, "&Disconnect from ZALVEROStateInt", Constants.vbTextCompare) == 0))
			{
				CloseWinsock();
				WebRequestTimer.Stop();
				ResponseTimer.Stop();
				ReplyTimer.Stop();
				WebSendTimer.Stop();
				mnuFileDisconnect.Text = "&Reconnect to ZalveroStateInt";
				mnuFileDisconnect.Enabled = true;
			}
			else
			{
				ShowText("Waiting for Connection from ZALVERO Message Server...");
				SetUpWinsockToListen("From File Connect");
				mnuFileDisconnect.Text = "&Disconnect from ZalveroStateInt";
			}
		}


		private void mnuFileCloseConnections_Click(object sender, EventArgs e)
		{
			ResponseTimer.Stop();

			WebRequestTimer.Stop();
			WebSendTimer.Stop();
			WinsockResponseTimer.Stop();
			ReplyTimer.Stop();
			HeartBeatTimer.Stop();
			CloseWinsock();
			Dispose();
		}

		private void mnuTShootRefreshQueues_Click(object sender, EventArgs e)
		{
			UpdateStatusDisplay();

		}

		private void mnuTShootActivateTracing_Click(object sender, EventArgs e)
		{
			bLogAll = ! bLogAll;
			mnuTShootTraceAll.Checked = bLogAll;
		}

		private void mnuOptions_Click(object sender, EventArgs e)
		{
			mnuOptionsValXML.Checked = bValidateXML;
		}

		private void mnuTroubleShoot_Click(object sender, EventArgs e)
		{
			mnuTShootTraceAll.Checked = bLogAll;
		}

		private void mnuHelpAbout_Click(object sender, EventArgs e)
		{
			var withBlock = new frmAbout();
			withBlock.StartPosition = FormStartPosition.Manual;
			withBlock.Location = Location;
			withBlock.Show();
			withBlock = null;
		}


		private void mnuOptionsValXML_Click(object sender, EventArgs e)
		{
			bValidateXML = ! bValidateXML;
			mnuOptionsValXML.Checked = bValidateXML;
		}
		#endregion

		#region "==== Timer Events ===="

		public frmOBSANOInt()
		{
			Load += new EventHandler(frmOBSANOInt_Load);
			PollInterval = 2;
			// default value
			mZalveroTrailer = Conversions.ToString(Convert.ToChar(0X3));
			mZalveroStart = Conversions.ToString(Convert.ToChar(0X2));
			bLogAll = false;
			bLogXML = false;
			bLogWinsock = false;
			bLogTime = false;
			bMultiLineDisplay = true;
			bValidateXML = false;
			bLogNCICTime = false;
			bLogNATime = false;
			bLogWantedTime = false;
			bLogDMVTime = false;
			bLogCPUUsageTime = false;
			bShuttingDown = false;
			bFirstConnect = false;
			bCJISAvailable = false;
			bZALVEROStateIntConnected = false;
			NextWebRequestInterval = 0;
			NAMinTime = 999;
			NCICMinTime = 999;
			WantedMinTime = 999;
			DMVMinTime = 999;
			LastPurgeTime = DateAndTime.Now;
			mStaticLocalInit = new StaticLocalInitFlag();
			mMessageIdentifierInit = new StaticLocalInitFlag();
			mUUIDInit = new StaticLocalInitFlag();
			InitializeComponent();

			//Initialize the queues

			// Initialize a Queue for Incoming Queries
			QueryQueue = new Queue();
			// Initialize a Queue for the CHS Requests
			RequestQueue = new Queue();
			// Initialize a Queue for the ZALVERO Responses
			ResponseQueue = new Queue();
			// Initialize a Queue for query results
			ResultsQueue = new Queue();



			// Create the locks
			QueryQueueLockMon = new object();
			RequestQueueLockMon = new object();
			ResponseQueueLockMon = new object();
			ResultsQueueLockMon = new object();
			FileLogTimeLockMon = new object();
			FileLogXMLLockMon = new object();
			FileLogWSockLockMon = new object();
			FileLogErrorLockMon = new object();


			// Note that we need to instantiate all timers
			ResponseTimer = new System.Timers.Timer(10);
			ResponseTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnResponseTimerEvent);
			ResponseTimer.Enabled = false;


			ReplyTimer = new System.Timers.Timer(10);
			ReplyTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnReplyTimerEvent);
			ReplyTimer.Enabled = false;


			WinsockResponseTimer = new System.Timers.Timer(10);
			WinsockResponseTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnWinsockResponseTimerEvent);
			WinsockResponseTimer.Enabled = true;


			WebRequestTimer = new System.Timers.Timer(10);
			WebRequestTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnWebRequestTimerEvent);
			WebRequestTimer.Enabled = false;

			WebSendTimer = new System.Timers.Timer(10);
			WebSendTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnWebSendTimerEvent);
			WebSendTimer.Enabled = false;

			HeartBeatTimer = new System.Timers.Timer(1000 * 40);
			HeartBeatTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnHeartBeatTimerEvent);
			HeartBeatTimer.Enabled = false;

		}


		public void OnHeartBeatTimerEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				HeartBeatTimer.Enabled = false;

				if (((wskZALVEROConnect.CtlState != (short)StateConstants.sckListening)) & !bShuttingDown)
				{
					CloseWinsock();
					SetUpWinsockToListen("HBTimer");
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e2 = ex;
				AddToErrorLog("frmOBSANOInt.OnHeartBeatTimerEvent", "Error-" + e2.Message.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				HeartBeatTimer.Enabled = true;
			}
		}
		#endregion

		#region "==== ProcessRequests to CHS ===="

		public void OnWebSendTimerEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			// Check for requests to process and pass them to the Web Service
			try
			{
				WebSendTimer.Enabled = false;

				ProcessRequestQueue();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e2 = ex;
				AddToErrorLog("frmOBSANOInt.OnWebSendTimerEvent", "Error-" + e2.Message.ToString());
				ProjectData.ClearProjectError();
			}
			finally
			{
				// Disabling the timer at the start and reenabling it here means that the next request
				//   will not be processed until this routine completes and returns.

				if (bZALVEROStateIntConnected)
				{
					WebSendTimer.Enabled = true;
				}
			}
		}
		#endregion
	}
}
