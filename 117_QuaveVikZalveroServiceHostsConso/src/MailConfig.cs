/*
 * Prepares the mail server's configuration files under a common folder. The server folder is
 * `<cmnFolderPath>\DotNet\Mail\Server`. `UpdateConfig` creates the server's exe.config from its
 * ".default" copy when missing and fills the connection-string placeholders from the mail database
 * in installation.config. It then copies a WCF client config into the common data path, puts the
 * mail server address into it, and registers that file under the matching Installation element of
 * installation.config. `updateMailServerEndpointsConfig` instead overwrites the
 * system.serviceModel section of an existing server config from its ".default" file and adds an
 * UpdateConfigFile flag. Most steps trace their own exceptions and carry on, but
 * `updateMailServerEndpointsConfig` rethrows after tracing.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using QuaveVik.Zalvero.InstallationConfig;
using QuaveVik.Zalvero.InstallationConfig.CmnConfig;

namespace QuaveVik.Zalvero.ServiceHosts.Console.Messaging
{
	/// <summary>
	/// Instances hold no state of their own; every method shares only the static trace source, so
	/// one instance can serve repeated calls.
	/// </summary>
	internal class MailConfig
	{
        /// <summary>
        /// The source lets every level through, so filtering to errors happens only in
        /// `WriteToTrace`; listeners attached to this source receive nothing but Error events from
        /// this class.
        /// </summary>
        private static System.Diagnostics.TraceSource TS = new System.Diagnostics.TraceSource("myTraceSrc", System.Diagnostics.SourceLevels.All);
		/// <summary>
		/// Joined in order with the common folder path and "Server" to form the mail server folder.
		/// </summary>
		private const string dotNetFolderConstant = "DotNet";
		private const string mailFolderConstant = "Mail";

        /// <summary>
        /// Writes an entry to the trace source. Only errors are traced.
        /// </summary>
        private void WriteToTrace(TraceEventType traceEventType, string summary, string details)
        {
            //only log the error if it is an error. No need to log info, warning or verbose.
            if (traceEventType == TraceEventType.Error)
            {
                // Event id is always 1; the message has the form "Summary:<summary> \n
                // Details:<details>".
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1} \n {2}:{3}", "Summary", summary, "Details", details);
            }
        }

        /// <summary>
        /// Gives the outer exception's message, or an empty string when that message is empty; it
        /// becomes the Details half of the trace entry.
        /// </summary>
        private static string GetExceptionDetails(Exception e)
        {
            string exDetail = string.Empty;

            if (!string.IsNullOrEmpty(e.Message.ToString()))
            {
                exDetail = e.Message.ToString();
            }

            return exDetail;
        }

        /// <summary>
        /// Prefers the inner exception's full text (type, message and stack trace), so for a
        /// wrapped failure the summary shows the root cause while the details show the outer
        /// message.
        /// </summary>
        private static string GetExceptionSummary(Exception e)
        {
            string exSummary = string.Empty;

            if (e.InnerException != null)
            {
                exSummary = e.InnerException.ToString();
            }
            else
            {
                exSummary = e.ToString();
            }

            return exSummary;
        }

        /// <summary>
        /// This function updates config files for mail server endpoints 
        /// This is a utiltiy function that is used to keep endpoints address in the application 
        /// </summary>
        public bool updateMailServerEndpointsConfig(string cmnFolderPath)
        {
            // The method returns true or leaves by rethrowing, so callers never see false from a
            // failure.
            bool retVal = false;
            try
            {
                // A null path fails here with a NullReferenceException, which is traced and
                // rethrown like any other error.
                if (cmnFolderPath.Trim().Length == 0)
                {
                    throw new ArgumentException("cmnFolderPath must be specified");
                }

                CmnConfig cmnConfig = new CmnConfig(cmnFolderPath);
                string mailServerFolderPath = getMailServerFolderPath(cmnFolderPath);
                string mailServerConfigFilePath = Path.Combine(mailServerFolderPath, @"QuaveVik.Zalvero.ServiceHosts.Console.Messaging.exe.config");

                //Load all Mail server endpoints
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(mailServerConfigFilePath);

                // The same file is parsed twice: the `XmlDocument` is edited and saved, while this
                // `XDocument` is only read to look for the flag key, so it reflects the file as it
                // was before any edit.
                XDocument xdoc = XDocument.Load(mailServerConfigFilePath);

                //Retrieve new endpoints from config default files
                XmlDocument xmlDocNew = new XmlDocument();
                // A missing ".default" file throws here, before anything is saved, so the live
                // config stays untouched.
                xmlDocNew.Load(mailServerConfigFilePath + ".default");

                //Select endpoint node and copy content.
                XmlNode ndMailServerEndpointDetails = xmlDoc.SelectSingleNode("configuration/system.serviceModel");

                // The default file must also contain system.serviceModel; otherwise reading its
                // InnerXml throws and the error is rethrown.
                if (ndMailServerEndpointDetails != null)
                {
                    XmlNode ndNewMailServerEndpointDetails = xmlDocNew.SelectSingleNode("configuration/system.serviceModel");
                    // The whole section is replaced, so any endpoint edits made to the live file
                    // are discarded in favour of the default file's contents.
                    ndMailServerEndpointDetails.InnerXml = ndNewMailServerEndpointDetails.InnerXml;
                }

                XmlNode ndUpdateMailconfigFile = xmlDoc.SelectSingleNode("configuration/appSettings");

                // The flag is added only when no add element has key "UpdateConfigFile"; an
                // existing entry such as `value="False"` is left as it is, because its value is
                // never checked.
                if (ndUpdateMailconfigFile != null)
                {
                    // Look for node that indicates new endpoint structure format
                    if (xdoc.Root.Element("appSettings")
                                .Elements("add")
                                .Select(arg => arg.Attribute("key"))
                                .Where(arg => arg.Value == "UpdateConfigFile").Count() == 0)
                    {
                        //Adding node
                        XmlNode setting = xmlDoc.CreateNode(XmlNodeType.Element, "add", null);
                        if (setting != null)
                        {
                            XmlAttribute key = xmlDoc.CreateAttribute("key");
                            key.Value = "UpdateConfigFile";

                            XmlAttribute value = xmlDoc.CreateAttribute("value");
                            // Convert.ToString(true) yields "True".
                            value.Value = Convert.ToString(true); ;

                            setting.Attributes.Append(key);
                            setting.Attributes.Append(value);
                            ndUpdateMailconfigFile.AppendChild(setting);
                        }
                    }
                }

                // The file is saved on every successful run, even when the section content and the
                // flag were already in place.
                xmlDoc.Save(mailServerConfigFilePath);
                retVal = true;
            }
            catch (Exception ex)
            {
                // Tracing first and then rethrowing keeps the original stack while still recording
                // the failure in the trace log.
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// This function writes mailserver config and the WCF client config based on the values in the installation.config and common.config files.
        /// </summary>
        /// <param name="overwriteWcfClientConfig">True: Overwrites the WCF Client Configuration File even if one already exists. False: Retains any existing file.</param>
		public void UpdateConfig(string cmnFolderPath, string mailServerAddress, bool overwriteWcfClientConfig)
		{
			// Every exception is traced and swallowed, so callers receive no signal that a step
			// failed.
			try
			{
                if (cmnFolderPath.Trim().Length == 0)
                {
                    throw new ArgumentException("cmnFolderPath must be specified");
                }

				CmnConfig cmnConfig = new CmnConfig(cmnFolderPath);

				string mailServerFolderPath = getMailServerFolderPath(cmnFolderPath);

				string mailServerConfigFilePath = Path.Combine(mailServerFolderPath, @"QuaveVik.Zalvero.ServiceHosts.Console.Messaging.exe.config");

				// Placeholder substitution runs only when the server config already exists or was
				// just copied from its default; either way the WCF client step below still runs.
				if (createConfigIfMissing(mailServerConfigFilePath))
				{
					// installation.config is read from the common data path, not from the folder
					// path passed in.
					Database mailDatabase = getMailDatabase(cmnConfig.CmnDataPath);

					if (mailDatabase != null)
					{
                        // Placeholders are replaced in place, so a later call finds none and
                        // leaves the file unchanged.
                        updateMailServerConfig(mailServerConfigFilePath, mailDatabase.Name, mailDatabase.Server);
					}
				}

				// Runs whether or not the server config was ready or the database lookup
				// succeeded.
				updateWcfClientConfiguration(cmnConfig.CmnDataPath, mailServerAddress, mailServerFolderPath, overwriteWcfClientConfig);
			}
			catch (Exception ex)
			{
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
			}
		}


		private string getMailServerFolderPath(string cmnFolderPath)
		{
			string mailServerFolder = string.Empty;

			try
			{
				// For example, "C:\Cmn" gives "C:\Cmn\DotNet\Mail\Server". If Path.Combine throws,
				// the error is traced and an empty string is returned.
				mailServerFolder = Path.Combine(Path.Combine(Path.Combine(cmnFolderPath, dotNetFolderConstant), mailFolderConstant), @"Server");
			}
            catch (Exception ex)
			{
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
			}

			return mailServerFolder;
		}

		/// <summary>
		/// Returns true when the config exists or the default copy succeeded, and false otherwise,
		/// including when neither file exists.
		/// </summary>
		private bool createConfigIfMissing(string configFilePath)
		{
			string defaultConfigFilePath = configFilePath + ".default";
			bool configReady = false;

			try
			{
				if (File.Exists(configFilePath))
				{
					configReady = true;
				}
				else
				{
					if(File.Exists(defaultConfigFilePath ))
					{
						try
						{
							// Overwrite is false, so if the file appears between the existence
							// check and the copy, the copy throws, the error is traced and false
							// is returned.
							File.Copy(defaultConfigFilePath, configFilePath, false);
							configReady = true;
						}
                        catch (Exception ex)
                        {
                            WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                        }
					}
				}
			}
			catch (Exception ex)
			{
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
			}

			return configReady;
		}

		/// <summary>
		/// Returns null when installation.config cannot be read; UpdateConfig then skips the
		/// substitution step.
		/// </summary>
		private Database getMailDatabase(string cmnDataPath)
		{
			Database mailDb = null;

			try
			{
				installationConfig ic = new installationConfig(cmnDataPath);
				mailDb = ic.MailDatabase;
			}
            catch (Exception ex)
			{
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
			}

			return mailDb;
		}

        /// <summary>
        /// Fills the placeholders in every connectionStrings/add entry. For example, "Data
        /// Source=[MAIL_DATABASE_SERVER_ADDRESS];Initial Catalog=[MAIL_DATABASE_NAME]" with server
        /// "sql01" and name "MailDb" becomes "Data Source=sql01;Initial Catalog=MailDb".
        /// String.Replace replaces every occurrence, and a null value removes the placeholder.
        /// </summary>
        private void updateMailServerConfig(string filePath, string mailDatabaseName, string mailDatabaseServerAddress)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);

                XmlNodeList nodes = doc.SelectNodes("configuration/connectionStrings/add");

                bool updated = false;

                foreach (XmlNode node in nodes)
                {
                    XmlAttribute attribute = null;
                    try
                    {
                        attribute = node.Attributes["connectionString"];
                    }
                    catch (Exception ex)
                    {
                        WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                    }

                    // Entries without a connectionString attribute are skipped.
                    if (attribute != null)
                    {
                        if (attribute.Value.Contains("[MAIL_DATABASE_NAME]"))
                        {
                            attribute.Value = attribute.Value.Replace("[MAIL_DATABASE_NAME]", mailDatabaseName);
                            updated = true;
                        }

                        if (attribute.Value.Contains("[MAIL_DATABASE_SERVER_ADDRESS]"))
                        {
                            attribute.Value = attribute.Value.Replace("[MAIL_DATABASE_SERVER_ADDRESS]", mailDatabaseServerAddress);
                            updated = true;
                        }
                    }
                }

                // Saving only after a replacement leaves the file untouched when it holds no
                // placeholders.
                if (updated)
                {
                    doc.Save(filePath);
                }
            }
            catch (Exception ex)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
            }
        }

		/// <summary>
		/// Copies MailWcfClient.config.default from the server folder to
		/// `&lt;cmnDataPath&gt;\WcfClientConfig\MailWcfClient.config`, substitutes the server
		/// address, and records the file in installation.config.
		/// </summary>
		private void updateWcfClientConfiguration(string cmnDataPath, string mailServerAddress, string mailServerFolderPath, bool overwrite)
		{
			string wcfClientFolder = Path.Combine(cmnDataPath, @"WcfClientConfig");

            try
            {
                if (!Directory.Exists(wcfClientFolder))
                {
                    try
                    {
                        // A failure here is traced only; the copy below then fails too and is
                        // traced as well.
                        Directory.CreateDirectory(wcfClientFolder);
                    }
                    catch (Exception ex)
                    {
                        WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                    }
                }

                string mailWcfClientFile = Path.Combine(wcfClientFolder, @"MailWcfClient.config");

                try
                {
                    // When overwrite is false and the target already exists, File.Copy throws an
                    // IOException. That exception is traced and ignored, which is how an existing
                    // file is retained, though it still logs an error on each such call.
                    File.Copy(Path.Combine(mailServerFolderPath, @"MailWcfClient.config.default"), mailWcfClientFile, overwrite);
                }
                catch (Exception ex)
                {
                    WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                }

                // Later steps run for a retained file too; its placeholders were already replaced,
                // so the substitution normally saves nothing.
                if (File.Exists(mailWcfClientFile))
                {
                    bool updatedConfigFile = false;
                    // Installation paths are compared with a trailing backslash and without regard
                    // to case. For example, data path "D:\Data" matches path="d:\data\" but not
                    // path="D:\Data".
                    string testCmnDataPath = cmnDataPath + "\\";
                    updateWcfClientConfigurationFile(mailWcfClientFile, mailServerAddress);

                    string installationConfigFile = Path.Combine(cmnDataPath, @"installation.config");

                    if (File.Exists(installationConfigFile))
                    {
                        XmlDocument installationConfigDoc = new XmlDocument();
                        installationConfigDoc.Load(installationConfigFile);

                        // The absolute XPath expects a root element named Configuration with
                        // Installation children, and XPath names are case-sensitive.
                        XmlNodeList installationNodes = installationConfigDoc.SelectNodes(@"/Configuration/Installation");

                        if (installationNodes != null)
                        {
                            foreach (XmlNode installationNode in installationNodes)
                            {
                                try
                                {
                                    // An Installation node without a path attribute throws here;
                                    // the per-node catch traces it and the loop goes on with the
                                    // remaining nodes.
                                    if (installationNode.Attributes["path"].Value.ToUpper() == testCmnDataPath.ToUpper())
                                    {
                                        XmlNode wcfClientConfigurationFilesNode = installationNode.SelectSingleNode(@"WcfClientConfigurationFiles");

                                        // The MAIL entry is added only when
                                        // WcfClientConfigurationFiles is absent. If that element
                                        // already exists, even without a MAIL child, nothing is
                                        // added.
                                        if (wcfClientConfigurationFilesNode == null)
                                        {
                                            wcfClientConfigurationFilesNode = installationConfigDoc.CreateElement(@"WcfClientConfigurationFiles");
                                            installationNode.AppendChild(wcfClientConfigurationFilesNode);

                                            XmlElement wcfClientConfigurationFileNode = installationConfigDoc.CreateElement(@"WcfClientConfigurationFile");
                                            wcfClientConfigurationFileNode.InnerText = "MAIL";

                                            XmlAttribute pathAttribute = installationConfigDoc.CreateAttribute(@"path");
                                            pathAttribute.Value = mailWcfClientFile;
                                            wcfClientConfigurationFileNode.Attributes.Append(pathAttribute);

                                            wcfClientConfigurationFilesNode.AppendChild(wcfClientConfigurationFileNode);

                                            updatedConfigFile = true;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                                }
                            }

                            // A single save after the loop covers every matching Installation
                            // node.
                            if (updatedConfigFile)
                            {
                                installationConfigDoc.Save(installationConfigFile);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
            }
		}

		private void updateWcfClientConfigurationFile(string filePath, string mailServerAddress)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(filePath);

				bool updatedConfigFile = false;

				XmlNodeList endPointNodes = doc.SelectNodes(@"configuration/system.serviceModel/client/endpoint");

				foreach (XmlNode endPointNode in endPointNodes)
				{
					XmlAttribute addressAttribute = null;
                    try
                    {
                        addressAttribute = endPointNode.Attributes[@"address"];
                    }
                    catch (Exception ex)
                    {
                        WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                    }
					
					// Endpoints with no address attribute are skipped.
					if (addressAttribute != null)
					{
						if (addressAttribute.Value.Contains("[MAIL_SERVER_ADDRESS]"))
						{
							addressAttribute.Value = addressAttribute.Value.Replace("[MAIL_SERVER_ADDRESS]", mailServerAddress);
							updatedConfigFile = true;
						}
					}
				}

				// A second pass handles the dns identity under each endpoint, so the address and
				// the identity stay in step.
				XmlNodeList dnsNodes = doc.SelectNodes(@"configuration/system.serviceModel/client/endpoint/identity/dns");

				foreach (XmlNode dnsNode in dnsNodes)
				{
					XmlAttribute valueAttribute = null;
                    try
			        {
				        valueAttribute = dnsNode.Attributes["value"];
			        }
                    catch (Exception ex)
                    {
                        WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
                    }
				
					if (valueAttribute != null)
					{
						if (valueAttribute.Value.Contains("[MAIL_SERVER_ADDRESS]"))
						{
							valueAttribute.Value = valueAttribute.Value.Replace("[MAIL_SERVER_ADDRESS]", mailServerAddress);
							updatedConfigFile = true;
						}
					}
				}

				// One save covers both passes and is skipped when neither pass replaced anything.
				if (updatedConfigFile)
				{
					doc.Save(filePath);
				}
			}
			catch (Exception ex)
			{
                WriteToTrace(TraceEventType.Error, GetExceptionSummary(ex), GetExceptionDetails(ex));
			}
		}
    }
}
