using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Coplink_Interface.Utility
{
    /// <summary>
    /// Converts a case that the RMS export wrote ([HEADER] NAME=VALUE lines, one "û" + FILE + ","
    /// + record line per record, [FOOTER]) to the generic ZALVERO XML by the XML rules file, transforms
    /// that with the compiled XSLT into the customer file (submission ID + ".xml") and hands the
    /// customer file on. The rules are read as JalraNia's ZALVERO_XMLConversion reads them: ROOTNODE
    /// and ROOTNODE.STARTOFCASE name the document and case elements, and a node named for a record
    /// or header name gives its element, its children slicing the record by Start (1-based) and
    /// Length. 142 (TorraNex) and 027 (LInX) use this class too.
    /// </summary>
    public class ZalveroXmlConversion : IDisposable
    {
        public delegate void CompleteForFTPEventHandler(string caseNumber, string fileName);
        public delegate void CompleteForWebServiceEventHandler(string caseNumber, string fileName);
        public delegate void XmlConversionErrorEventHandler(string caseNumber, string submissionId, string errorMessage);

        public event CompleteForFTPEventHandler CompleteForFTP;
        public event CompleteForWebServiceEventHandler CompleteForWebService;
        public event XmlConversionErrorEventHandler XmlConversionError;

        private const char RecordMark = '\u00fb';
        private string m_zalveroGenericFilePath = string.Empty;
        private string m_customerXMLFilePath = string.Empty;

        public string XSDFile { get; set; }
        public string XMLRulesFile { get; set; }
        public XslCompiledTransform CompiledXslt { get; set; }
        public bool DeleteFiles { get; set; }

        /// <summary>
        /// Handed to the XSLT as the parameter AgencyORI (the agency code as AgencyCode).
        /// </summary>
        public string AgencyORI { get; set; }

        public string ZALVEROGenericFilePath
        {
            get { return m_zalveroGenericFilePath; }
            set { m_zalveroGenericFilePath = WithSeparator(value); }
        }

        public string CustomerXMLFilePath
        {
            get { return m_customerXMLFilePath; }
            set { m_customerXMLFilePath = WithSeparator(value); }
        }

        /// <summary>
        /// Runs read, convert, transform and hand-off in this call. A failure at any step raises
        /// XmlConversionError with the submission ID (the export file's base name).
        /// </summary>
        public void DoConversion(string caseNumber, string fileName, string agencyCode)
        {
            string submissionId = Path.GetFileNameWithoutExtension(fileName);
            try
            {
                string genericFile = m_zalveroGenericFilePath + submissionId + ".xml";
                string customerFile = m_customerXMLFilePath + submissionId + ".xml";
                WriteGenericXml(fileName, genericFile);

                XsltArgumentList arguments = new XsltArgumentList();
                arguments.AddParam("AgencyORI", string.Empty, AgencyORI ?? string.Empty);
                arguments.AddParam("AgencyCode", string.Empty, agencyCode ?? string.Empty);
                using (XmlWriter writer = XmlWriter.Create(customerFile, CompiledXslt.OutputSettings))
                {
                    CompiledXslt.Transform(genericFile, arguments, writer);
                }

                if (!string.IsNullOrEmpty(XSDFile))
                {
                    XmlReaderSettings validation = new XmlReaderSettings();
                    validation.ValidationType = ValidationType.Schema;
                    validation.Schemas.Add(null, XSDFile);
                    using (XmlReader reader = XmlReader.Create(customerFile, validation))
                    {
                        while (reader.Read())
                        {
                        }
                    }
                }

                if (DeleteFiles)
                {
                    File.Delete(fileName);
                    File.Delete(genericFile);
                }

                CompleteForFTP?.Invoke(caseNumber, customerFile);
                CompleteForWebService?.Invoke(caseNumber, customerFile);
            }
            catch (Exception ex)
            {
                XmlConversionError?.Invoke(caseNumber, submissionId, ex.Message);
            }
        }

        private void WriteGenericXml(string exportFile, string genericFile)
        {
            XmlDocument rules = new XmlDocument();
            rules.Load(XMLRulesFile);

            // A record line's value runs on over the following lines up to the next record or section.
            List<string> lines = new List<string>();
            string caseType = string.Empty;
            foreach (string line in File.ReadAllLines(exportFile, Encoding.UTF8))
            {
                if (lines.Count > 0 && lines[lines.Count - 1][0] == RecordMark && line.Length > 0 && line[0] != RecordMark && line[0] != '[')
                {
                    lines[lines.Count - 1] += Environment.NewLine + line;
                }
                else if (line.Length > 0)
                {
                    lines.Add(line);
                }
                if (line.StartsWith("FILETYPE="))
                {
                    caseType = line.Substring(9).ToUpper();
                }
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CheckCharacters = false;
            using (XmlWriter writer = XmlWriter.Create(genericFile, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(Rule(rules, "ROOTNODE").Attributes["NodeName"].Value);
                foreach (string line in lines)
                {
                    int split = line[0] == RecordMark ? line.IndexOf(',') : line.IndexOf('=');
                    string name = (split < 0 ? line : line.Substring(0, split)).TrimStart(RecordMark).Trim('[', ']').ToUpper();
                    string value = split < 0 ? string.Empty : line.Substring(split + 1);
                    XmlNode rule = Rule(rules, name == "HEADER" ? "ROOTNODE.STARTOFCASE" : name);
                    if (rule == null)
                    {
                        continue;
                    }

                    writer.WriteStartElement(rule.Attributes["NodeName"].Value);
                    if (name == "HEADER")
                    {
                        // The case element stays open for the records that follow.
                        writer.WriteAttributeString("TypeOfCase", caseType);
                        continue;
                    }
                    if (!rule.HasChildNodes)
                    {
                        WriteValue(writer, rule, value.Trim());
                    }
                    foreach (XmlNode field in rule.ChildNodes)
                    {
                        if (field.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        int start = Convert.ToInt32(field.Attributes["Start"].Value) - 1;
                        int length = Convert.ToInt32(field.Attributes["Length"].Value);
                        string slice = start > value.Length ? string.Empty
                            : (length == 0 || start + length > value.Length) ? value.Substring(start) : value.Substring(start, length);
                        XmlAttribute includeEmpty = rule.Attributes["IncludeEmptyFields"];
                        if (slice.Trim() != string.Empty || (includeEmpty != null && includeEmpty.Value.ToUpper() == "YES"))
                        {
                            writer.WriteStartElement(field.Attributes["NodeName"].Value);
                            WriteValue(writer, field, slice.Trim());
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndDocument();
            }
        }

        private static XmlNode Rule(XmlDocument rules, string name)
        {
            foreach (XmlNode node in rules.DocumentElement.ChildNodes)
            {
                if (node.Name == name)
                {
                    return node;
                }
            }
            return null;
        }

        private static void WriteValue(XmlWriter writer, XmlNode rule, string value)
        {
            XmlAttribute nodeType = rule.Attributes["NodeType"];
            if (nodeType != null && nodeType.Value.ToUpper() == "CDATA")
            {
                writer.WriteCData(value);
            }
            else
            {
                writer.WriteString(value);
            }
        }

        private static string WithSeparator(string path)
        {
            return path.EndsWith("\\") || path.EndsWith("/") ? path : path + "\\";
        }

        public void Dispose()
        {
            CompiledXslt = null;
        }
    }
}
