/*
 * Holds two node-name constants. Its readXML does nothing and writeXML always returns an empty
 * string.
 */
namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class ImportFileSettings
    {
        private const string ImportDeliveryNode = "ImportDelivery";
        private const string FileSettingsNodeConstant = "ImportFileSettings";

        public ImportFileSettings()
        { }

        private void readXML(string xml)
        {
        }

        public string writeXML()
        {
            return string.Empty;
        }
    }
}
