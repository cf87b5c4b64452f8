/*
 * Installer custom action that configures and cleans up the CLQWeb IIS application. Install writes
 * the MPSDIR setup parameter into the MPSPath application setting of the /CLQWeb web
 * configuration. Uninstall finds the IIS site named by the targetsite parameter, removes each
 * /CLQWeb application from it and deletes the files in that application's App_Data folder.
 * Uninstall failures go to the Application event log under the source registered in the
 * constructor. Both overrides call the base implementation last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.DirectoryServices;
using System.Diagnostics;
using System.Configuration;
using Microsoft.Web.Administration;
using System.Web.Configuration;

namespace CLQCustomAction
{
    [RunInstaller(true)]
	public class SetupAction : Installer
    {
        private IContainer components;
        EventLog el = new EventLog("Application");
        string eventSource = "CLQ Web";

        public SetupAction() : base()
        {
            // The source is created only on the first run. It must exist and be assigned before
            // Uninstall calls WriteEntry.
            if (!EventLog.SourceExists(eventSource))
            {
                EventLog.CreateEventSource(eventSource, "Application");
            }

            el.Source = eventSource;
           
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            string MPPPath = Context.Parameters["MPSDIR"];
            // Ensures a trailing separator, so "C:\MPS" is stored as "C:\MPS\".
            if (!MPPPath.EndsWith("\\"))
                MPPPath = MPPPath + "\\";

            System.Configuration.Configuration config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/CLQWeb");
            ClientSettingsSection appSection = (ClientSettingsSection)config.GetSection("applicationSettings/QuaveVik.Zalvero.Clq.Properties.Settings");
            // The setting's value is held as XML, so its inner text is replaced directly.
            appSection.Settings.Get("MPSPath").Value.ValueXml.InnerText = MPPPath;
            // forceSaveAll is true, so the file is written even when no change is detected.
            config.Save(ConfigurationSaveMode.Minimal, true);

            base.Install(stateSaver);
        }

        public override void Uninstall(IDictionary savedState)
        {
            try
            {
                ServerManager sm = new ServerManager();
                string targetsitepath = Context.Parameters["targetsite"];

                if (targetsitepath.StartsWith("/LM/"))
                    targetsitepath = targetsitepath.Substring(4);

                DirectoryEntry directoryEntry = new DirectoryEntry("IIS://LocalHost/" + targetsitepath);

                String siteProperty = directoryEntry.Properties["ServerComment"].Value.ToString();

                var webs = new List<Microsoft.Web.Administration.Application>();

                // Matches are collected first, so the collection is not changed while it is being
                // looped over.
                for (int i = 0; i < sm.Sites[siteProperty].Applications.Count; i++)
                {
                    if (sm.Sites[siteProperty].Applications[i].Path == "/CLQWeb")
                        webs.Add(sm.Sites[siteProperty].Applications[i]);
                }

                foreach (var p in webs)
                {
                    sm.Sites[siteProperty].Applications.Remove(p);
                    sm.CommitChanges();

                    // The removed application object still supplies its physical path. Only files
                    // at the top level of App_Data are deleted; subfolders are left.
                    if (Directory.Exists(p.VirtualDirectories["/"].PhysicalPath) && Directory.Exists(p.VirtualDirectories["/"].PhysicalPath + "\\App_Data"))
                    {
                        foreach (string file in Directory.EnumerateFiles(p.VirtualDirectories["/"].PhysicalPath + "\\App_Data"))
                        {
                            el.WriteEntry("delete file = " + file, EventLogEntryType.Information);
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                el.WriteEntry("Uninstall Error " + e.Message, EventLogEntryType.Error);
            }
            finally
            {
                // Runs even when cleanup fails, so the base uninstall always proceeds.
                base.Uninstall(savedState);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
