using System;
using System.Collections;
using System.Configuration.Install;
using System.DirectoryServices;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;


using Microsoft.Win32;

using System.Security.Permissions;


using System.Configuration;
using System.Web.Configuration;
using System.Runtime.CompilerServices;

using System.ComponentModel;


namespace CustomAction
{
    [RunInstaller(true)]
    public class SetupAction : Installer
    {
        public override void Install(IDictionary stateSaver)
        {
            // Calling the base method
            base.Install(stateSaver);
            

            // -1 marks a port that was not supplied or did not parse. Later steps treat any value
            // below 1 as missing.
            Int32 requestorPort = (-1);
            Int32 cjisPort = (-1);

            //   IIS Site Target Configuration   //
            string targetSite = Context.Parameters["targetsite"];           // the targetsite path
            string targetVDir = Context.Parameters["targetvdir"];           // the virtual directory
            string targetDir = Context.Parameters["targetdir"];             // the CJISservice directory
            
            //  Incoming Data Request Settings  //
            string requestorIP = Context.Parameters["Requestor_IP"];        // the Requesting IP Address, while * for all IP addresses
            string requestorPortTemp = Context.Parameters["RequestorPort"]; // the incoming request port
            

            //  Web Service Configuration       //
            string webServiceIPState = Context.Parameters["WebService_IPState"];        // incoming current state cjisservice tcp/ip address, while * for all IP addresses
            string webServiceIPLocal = Context.Parameters["WebService_IPLocal"];        // incoming local cjisservice tcp/io address, while * for all IP addresses
            string webServicePortTemp = Context.Parameters["WebServicePort"];           // the port for the cjisservice
            string webServiceLocation = Context.Parameters["WebServiceLocation"];       // the application path of the cjisservice
            
            //  US-EACC 
            string EACCDropFilePath = Context.Parameters["EACCDropFilePath"];
            

            // Sanity check parms
            if (targetSite == null)
            {
                throw new InstallException("IIS Site Name Not Specified!");
            }
            if (targetSite.StartsWith("/LM/"))
            {
                targetSite = targetSite.Substring(4);
            }

            // port filtering to integers
            if( !Int32.TryParse(requestorPortTemp, out requestorPort ) )
            {
                // if we could not parse the port, initialize it.
                requestorPort = (-1);
            }

            if (!Int32.TryParse(webServicePortTemp, out cjisPort))
            {
                // if we could not parse the port, initialize it.
                cjisPort = (-1);
            }




            // Calling our functions
            

            // send users back to /ROOT/, then their sub-directory.
            RegisterScriptMaps(targetSite, targetVDir);



            // update the config file
            ConfigureWebConfig(targetSite, targetVDir, requestorIP, requestorPort, EACCDropFilePath);


            // configue IIS bindings
            iisBinding(targetSite, webServiceIPState, webServiceIPLocal, cjisPort );

        }

        //=== Register the script maps
        // registers the .NET engine script Maps
        private void RegisterScriptMaps(string targetSite, string targetVDir)
        {
            string systemroot = System.Environment.GetEnvironmentVariable("SystemRoot");
            
            // Create the process start info.
            ProcessStartInfo startInfo = new ProcessStartInfo();

            // Quotes are removed because the path is wrapped in quotes again in the arguments; for
            // example "W3SVC/1" and "CJISService" give "W3SVC/1/ROOT/CJISService".
            string scriptMapPath = String.Format("{0}/ROOT/{1}", targetSite, targetVDir).Replace("\"", "");

            // The path is pinned to the .NET Framework 4.0 folder under SystemRoot.
            startInfo.FileName = Path.Combine(systemroot, @"Microsoft.NET\Framework\v4.0.30319\", "aspnet_regiis.exe");
            startInfo.Arguments = String.Format("-s \"{0}\"", scriptMapPath);
            startInfo.CreateNoWindow = true;
            // CreateNoWindow only takes effect when the process is started without the shell.
            startInfo.UseShellExecute = false;

            // The install goes on without waiting for aspnet_regiis to finish, and its exit code
            // is not read.
            Process.Start(startInfo);
        }

        //=== Update the Web.Config file 
        // Writes to the application config file
        private void ConfigureWebConfig(string targetSite, string targetVDir, string requestorIP, Int32 portNumber, string eaccFilePath)
        {
            DirectoryEntry ourDirectory = new System.DirectoryServices.DirectoryEntry("IIS://LocalHost/" + targetSite);

            // ServerComment holds the site's display name, which OpenWebConfiguration takes as its
            // site argument. If the property is missing, this line throws.
            string ourPath = ourDirectory.Properties["ServerComment"].Value.ToString();
            
            // open the web config .
            Configuration ourConfiguration = WebConfigurationManager.OpenWebConfiguration("/" + targetVDir, ourPath);

            // The section name must match the applicationSettings group in the service's
            // web.config, or the cast yields null.
            ClientSettingsSection ourClientAppSection = (ClientSettingsSection)ourConfiguration.GetSection("applicationSettings/CJISService.Properties.Settings");

            // set  the IP Address .ZalveroCJISListeningIPAddress
            ourClientAppSection.Settings.Get("ZalveroCJISListeningIPAddress").Value.ValueXml.InnerText = requestorIP;

            // set  the port .ZalveroCJISListeningPort
            if (portNumber > 0)
            {
                // The port is only written when it parsed to a positive number. A failed parse
                // (-1) or 0 keeps the value already in the file.
                ourClientAppSection.Settings.Get("ZalveroCJISListeningPort").Value.ValueXml.InnerText = portNumber.ToString();
            }
            
            // A null, empty or whitespace-only path leaves the existing drop folder setting
            // unchanged.
            if (eaccFilePath != null && !String.IsNullOrEmpty(eaccFilePath.Trim()))
            {
                if (!eaccFilePath.Trim().EndsWith("\\"))
                {
                    // Ensure a trailing backslash so file names can be appended directly; for
                    // example "D:\Drop" becomes "D:\Drop\".
                    eaccFilePath = eaccFilePath.Trim() + "\\" ;
                }
                ourClientAppSection.Settings.Get("EACCDropFilePath").Value.ValueXml.InnerText = eaccFilePath;
            }
            
            // Minimal writes only the modified settings, and forceSaveAll writes the file even if
            // nothing is seen as changed.
            ourConfiguration.Save(ConfigurationSaveMode.Minimal,true);
        }


        // configure Microsoft Internet Information Service (IIS)
        // by appending additional tcp port sockets to monitor
        private void iisBinding(string targetSite, string webServiceIPAddressState, string webServiceIPAddressLocal, Int32 webServicePortNumber)
        {
            bool changedBindings = false;
            
            // if there is a problem because they didnt pass the port because of the 
            // import issues of running an installer
            if (webServicePortNumber < 1)
            {
                // A failed parse arrives as -1, so any port below 1 falls back to 6060.
                webServicePortNumber = 6060;
            }

            

            try
            {

                DirectoryEntry deVirtualSite = new DirectoryEntry("IIS://LocalHost/" + targetSite);
                PropertyValueCollection serverBindings = deVirtualSite.Properties["ServerBindings"];


                string requestedBinding = String.Format("{0}:{1}:", webServiceIPAddressState, webServicePortNumber);
                // Contains is an exact string match, so an equal entry is never added twice.
                if (!serverBindings.Contains(requestedBinding))
                {
                    serverBindings.Add(requestedBinding);
                    changedBindings = true;
                }


                // If both addresses are the same, the entry added above is already in the
                // collection and is skipped here.
                requestedBinding = String.Format("{0}:{1}:", webServiceIPAddressLocal, webServicePortNumber);
                if (!serverBindings.Contains(requestedBinding))
                {
                    serverBindings.Add(requestedBinding);
                    changedBindings = true;
                }


                if (changedBindings)
                {
                    // The whole multi-valued property is copied out and assigned back as an array
                    // before committing, so existing bindings are kept.
                    object[] bindingArray = new object[serverBindings.Count];
                    serverBindings.CopyTo(bindingArray, 0);

                    deVirtualSite.Properties["ServerBindings"].Value = bindingArray;
                    deVirtualSite.CommitChanges();
                }

            }
            catch (Exception ex)
            {
                // Binding errors are only written to the console and do not fail the install.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads the IIS major and minor version from the registry. Returns 0.0 when the key or
        /// either value is missing.
        /// </summary>
        private Version getIisVersion()
        {
            using (RegistryKey componentsKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp", false))
            {
                if (componentsKey != null)
                {
                    int MajorVersion = (int)componentsKey.GetValue("MajorVersion", -1);
                    int MinorVersion = (int)componentsKey.GetValue("MinorVersion", -1);

                    if (MajorVersion != -1 && MinorVersion != -1)
                    {
                        // return iis version.
                        return new Version(MajorVersion, MinorVersion);
                    }
                }
                // if we can't find it, clearly its very upsetting.
                return new Version(0, 0);
            }
        }


        //=== Configure Microsoft Internet Information Services (IIS)
        // Builds the port binding command line for Microsoft Internet Information Services (IIS)
        private void old_IISBindings(string targetSite, string targetVDir, string webServiceIPAddress, Int32 webServicePortNumber, string webServiceLocation)
        {
            string systemroot = System.Environment.GetEnvironmentVariable("SystemRoot");
            string systemDrive = System.Environment.GetEnvironmentVariable("SystemDrive");

            DirectoryEntry ourDirectory = new System.DirectoryServices.DirectoryEntry("IIS://LocalHost/" + targetSite);

            string ourPath = ourDirectory.Properties["ServerComment"].Value.ToString();

            Version iisver = getIisVersion();

            string newBinding = string.Empty;
            string cmdLine = string.Empty;

            // api port for IIS 7 is 6060 by default.
            if (webServicePortNumber < 1)
            {
                webServicePortNumber = 6060;
            }

            // The command file is installed by IIS and is not readily located among the Program Files.

            if (iisver.Major == 5)
            {
                // VBS File No Longer Supported For Binding Changes in IIS6/7
                // Portable, but may not function under IIS6/7
                cmdLine = String.Format(@"{0}\inetpub\adminscripts\adsutil.vbs append {1}/ServerBindings "":{2}:{3}""", systemDrive, targetSite, webServicePortNumber, webServiceIPAddress);
            }
            else if (iisver.Major == 6)
            {
                // VBS File No Longer Supported For Binding Changes in IIS6/7
                // Portable, but may not function under IIS6/7
                cmdLine = String.Format(@"{0}\inetpub\adminscripts\adsutil.vbs append {1}/ServerBindings "":{2}:{3}""", systemDrive, targetSite, webServicePortNumber, webServiceIPAddress);
            }
            else if (iisver.Major == 7)
            {
                // version 7 has issues reading the Site file result using this format
                // "http/*::port:" instead of this format
                // "*:port:""
                // the UI will still show the old format, and the new format will not
                // function.
                cmdLine = String.Format(@" set site {0} /bindings:""http/*:{1}:""", ourPath, webServicePortNumber);
            }
            else if (iisver.Major > 7)
            {
                // whatever we use for version 7 will probably work in version 8.
                cmdLine = String.Format(@" set site {0} /bindings:""http/*:{1}:""", ourPath, webServicePortNumber);
            }
            else
            {
                // This branch is reached for major versions below 5, including the 0.0 that
                // getIisVersion returns when nothing is found.
                MessageBox.Show("Can not automatically configure web site for you.....", "Unsupported IIS Version");
            }
        } // function IISBindings



    } // class 
} // namespace
