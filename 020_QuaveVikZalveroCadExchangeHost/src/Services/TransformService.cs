using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    /// <summary>
    /// Reads and writes the PageTemplate element (ID, FilePath of the XSLT) of an export.
    /// </summary>
    public class TransformService : ITransformService
    {
        private EventBoard _eventBoard;
        public TransformService(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
        }

        /// <summary>
        /// "" when there is no template element.
        /// </summary>
        public string GetPageTemplate(string key, XElement configFile)
        {
            return configFile == null ? string.Empty : configFile.Attribute(key).Value;
        }

        public void SavePageTemplate(TransformModel transformModel, ConfigurationManager configManager, XElement templateSettings, string exportID)
        {
            templateSettings.Attribute("FilePath").Value = transformModel.PageTemplate;
            configManager.SetPageTemplates(templateSettings, exportID);
        }
    }
}
