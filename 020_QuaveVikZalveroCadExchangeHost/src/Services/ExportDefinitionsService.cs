/*
 * Reads and saves export definitions, each an XML element whose attributes hold its ID, type and
 * boolean options, with child Folders, PageTemplates and Agencies sections. SaveExportSettings
 * copies the model onto that element, links newly listed agencies to a folder and page template
 * ID, and prunes agencies the model no longer lists. It then hands the element to the
 * ConfigurationManager, and removal is delegated to the manager too. Unlike the other services it
 * has no event board and no exception handling, so missing attributes or sections throw to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common.Enumerations;
using QuaveVik.Zalvero.CadExchange.Host.Common.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Common.InterfaceObjects;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Managers.InterfaceEmd;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    public class ExportDefinitionsService : IExportDefinitionsService
    {
        public bool GetExportTrigger(string key, XElement configFile)
        {
            // The attribute named by key must exist and hold a bool; a missing attribute or other
            // text throws.
            return Boolean.Parse(configFile.Attribute(key).Value);
        }
        public string GetConfigID(string key, XElement configFile)
        {
            return configFile.Attribute(key).Value;
        }
        public string GetConfigType(string key, XElement configFile)
        {
            return configFile.Attribute(key).Value;
        }
        public void SaveExportSettings(ExportDefinitionsModel exportDefinitionsModel, ConfigurationManager configManager, XElement curSetting, bool isNew)
        {
            curSetting.Attribute("ID").Value = exportDefinitionsModel.ConfigID;
            curSetting.Attribute("Type").Value = exportDefinitionsModel.ConfigType;
            // bool.ToString writes "True" or "False", which GetExportTrigger reads back because
            // Boolean.Parse ignores case.
            curSetting.Attribute("IsActive").Value = exportDefinitionsModel.IsActive.ToString();
            curSetting.Attribute("IncludePOLICEResponders").Value = exportDefinitionsModel.IncludePoliceResponders.ToString();
            curSetting.Attribute("IncludeFIREResponders").Value = exportDefinitionsModel.IncludeFireResponders.ToString();
            curSetting.Attribute("IncludeEMSResponders").Value = exportDefinitionsModel.IncludeEMSResponders.ToString();
            curSetting.Attribute("IncludeNarratives").Value = exportDefinitionsModel.IncludeNarratives.ToString();
            curSetting.Attribute("IncludeVehicles").Value = exportDefinitionsModel.IncludeVehicles.ToString();
            // Becomes the ID for agencies added below: empty unless the Folder or the PageTemplate
            // has a non-blank FilePath, in which case it is the config ID. Each section with a
            // path also gets that ID.
            string id = "";
            // SingleOrDefault gives null when a section or its entry is missing, which throws on
            // the next member access; more than one match throws at once.
            if (curSetting.Descendants("Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("FilePath").Value.Trim() != "")
            {
                id = exportDefinitionsModel.ConfigID;
                curSetting.Descendants("Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("ID").Value = id;
            }

            if (curSetting.Descendants("PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("FilePath").Value.Trim() != "")
            {
                id = exportDefinitionsModel.ConfigID;
                curSetting.Descendants("PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("ID").Value = id;
            }

            // AgencyID is comma separated: "A,,B" gives "A", "", "B", and the empty entry is
            // skipped. Entries are trimmed, so " B" and "B" are the same ID.
            string[] usedNameList = exportDefinitionsModel.AgencyID.Split(',').Select(a => a.Trim()).ToArray();
            foreach (string agency in usedNameList)
            {
                if (agency != "")
                {
                    if (curSetting.Descendants("Agency").Where(cNode => cNode.Attribute("ID").Value == agency).FirstOrDefault() == null)
                    {
                        // Only agencies not already present are added, each placed first under
                        // Agencies and pointing at the ID chosen above. Existing agencies keep
                        // their own PageTemplateID and FolderID. With AgencyID "A, B", A is added
                        // first and B then goes before it.
                        curSetting.Element("Agencies").AddFirst(new XElement("Agency", new XAttribute("ID", agency), new XAttribute("PageTemplateID", id), new XAttribute("FolderID", id)));
                    }
                }
            }
            // The snapshot from ToList lets nodes be removed while looping. Stored IDs are trimmed
            // before comparing, as list entries are.
            foreach (XElement node in curSetting.Descendants("Agency").ToList())
            {
                // Agencies with a blank ID, or whose trimmed ID is not in the model's list, are
                // removed. With AgencyID "A, B", an existing agency C is dropped while A and B
                // stay.
                if (node.Attribute("ID").Value.Trim() == "")
                {
                    node.Remove();
                }
                else if (!usedNameList.Contains(node.Attribute("ID").Value.Trim()))
                {
                    node.Remove();
                }
            }
            // Runs only after all attributes and agencies above are updated, so the manager
            // receives the finished element.
            configManager.SetExportSettings(curSetting, isNew);
        }

        public bool RemoveExportSetting(ExportDefinitionsModel exportDefinitionsModel, ConfigurationManager configManager, XElement curSetting)
        {
            // The model argument is not read; the result is whatever the manager returns for the
            // element.
            return configManager.RemoveExportSetting(curSetting);
        }
    }
}
