using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Common;

namespace Quavevik.Zalvero.Import.Peldevex.Interop
{
    [Guid("FD4ED726-765F-4655-B920-A1B7373C6A4F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class UctObjectsFactoryV2
    {
        public UCTExportV2 LoadLaws(string fullFileName)
        {
            UCTExportV2 objUctExport = null;

            using (FileHelper fileHelper = new FileHelper())
            {
                string objectXml = fileHelper.ReadFile(fullFileName);

                if (!string.IsNullOrEmpty(objectXml))
                {
                    //Updated per SingleViewEnh8698
                    objectXml = AddXmlDeclaration(objectXml);
                    objectXml = AddXmlNamespace(objectXml);

                    objUctExport = Deserialize<UCTExportV2>(objectXml);
                }
            }

            return objUctExport;
        }

        public NibrsUCTMap LoadIbrs(string fullFileName)
        {
            NibrsUCTMap objNibrsUctMap = null;

            using (FileHelper fileHelper = new FileHelper())
            {
                string objectXml = fileHelper.ReadFile(fullFileName);

                if (!string.IsNullOrEmpty(objectXml))
                {
                    //Updated per SingleViewEnh8698 as UCt tab delimited file originally did not have XMl Declaration and Namespace.
                    objectXml = AddXmlDeclaration(objectXml);
                    objectXml = AddXmlNamespace(objectXml);

                    objNibrsUctMap = Deserialize<NibrsUCTMap>(objectXml);
                }
            }

            return objNibrsUctMap;
        }

        private T Deserialize<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return default(T);

            XmlSerializer serializer = new XmlSerializer(typeof(T));

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            using (StringReader stringReader = new StringReader(xml))
            {
                using (XmlReader reader = XmlReader.Create(stringReader, readerSettings))
                {
                    if (serializer.CanDeserialize(reader))
                    {
                        return (T)serializer.Deserialize(reader);
                    }
                    else
                    {
                        return default(T);
                    }
                }
            }
        }

        //Added per SingleViewEnh8698 as UCt tab delimited file originally did not have XMl Declaration.
        private string AddXmlDeclaration(string xmlData)
        {
            XmlDocument objXmlDocument = new XmlDocument();
            objXmlDocument.XmlResolver = null;

            objXmlDocument.LoadXml(xmlData);

            foreach (XmlNode node in objXmlDocument)
            {
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    objXmlDocument.RemoveChild(node);
                    break;
                }
            }
            if (objXmlDocument.FirstChild.NodeType != XmlNodeType.XmlDeclaration)
            {
                XmlDeclaration newNode = objXmlDocument.CreateXmlDeclaration("1.0", "utf-8", "yes");
                XmlElement root = objXmlDocument.DocumentElement;
                objXmlDocument.InsertBefore(newNode, root);
            }
            return objXmlDocument.OuterXml.ToString();
        }

        //Added per SingleViewEnh8698 as UCt tab delimited file originally did not have namespace.
        private string AddXmlNamespace(string xmlData)
        {
            string strPattern = "targetNamespace(:\\w+)?=\"([^\"]+)\"" +
                              "|xmlns(:\\w+)?=\"([^\"]+)\"" +
                              "|xsi(:\\w+)?=\"([^\"]+)\"";

            xmlData = Regex.Replace(xmlData, strPattern, "");

            XmlDocument objXmlDocument = new XmlDocument();
            objXmlDocument.XmlResolver = null;

            objXmlDocument.LoadXml(xmlData);

            switch (objXmlDocument.DocumentElement.Name)
            {
                case "UCTExport":
                    //Name Space for Laws.
                    objXmlDocument.DocumentElement.SetAttribute("xmlns", "http://www.state.example/rms/1.0");
                    objXmlDocument.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    objXmlDocument.DocumentElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
                    break;
                case "NibrsUCTMap":
                    //No Name Space is required for IBRS.
                    break;
            }

            return objXmlDocument.OuterXml.ToString();
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[Serializable]
[System.Xml.Serialization.XmlType(Namespace = "http://www.state.example/rms/1.0")]
public enum enumDegree
{
    MA,
    MB,
    ME,
    MU,
    V,
    FA,
    FB,
    FU,
    FS,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[Serializable]
[System.Xml.Serialization.XmlType(Namespace = "http://www.state.example/rms/1.0")]
public enum enumInchoateDescriptor
{
    Accomplice,
    Attempt,
    Conspiracy,
    Solicitation,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[Serializable]
[System.Xml.Serialization.XmlType(Namespace = "http://www.state.example/rms/1.0")]
public enum enumVisibility
{
    C,
    E,
    X,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[Serializable()]
[System.Xml.Serialization.XmlType(Namespace = "http://www.state.example/rms/1.0")]
public enum enumYesNo
{
    Y,
    N,
}
