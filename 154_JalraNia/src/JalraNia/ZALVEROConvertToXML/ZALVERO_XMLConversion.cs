/*
 * Converts a flat text case file into a customer XML document in three chained stages and hands
 * the result to subscribers. DoConversion starts ReadStream, which splits the input into
 * name/value records. Its completion event makes ConvertStream write a generic XML file laid out
 * by an XML rules file, and that stage's completion event makes TransformStream apply an XSLT
 * stylesheet into the customer folder. The last handler fills placeholder elements with settings
 * and database lookups, turns narrative RTF into plain text, optionally deletes the input and
 * generic files, and raises CompleteForWebService with the customer file's path and content. Each
 * stage runs synchronously inside the previous stage's event, so one DoConversion call drives the
 * whole chain, and stage failures are reported through ApplicationError instead of being thrown.
 * The rules files and both output folders must be set through the properties before converting.
 */
using DranoRo;
using ZalveroRecordObjectsCmn;
using Microsoft.VisualBasic.CompilerServices;
using JalraNia.My;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Xsl;



namespace JalraNia.ZALVEROConvertToXML
{
    public partial class ZALVERO_XMLConversion
    {

        /// <summary>
        /// Signature of ApplicationError: the first argument names the reporting part, such as
        /// "ZALVERO_FileReader", "ZALVERO_XMLProxy", "ZALVERO_XSLTTransform" or
        /// "ZALVERO_XMLConversion", and the second carries the message text.
        /// </summary>
        public delegate void ApplicationErrorEventHandler(string ClassName, string ErrorMessage);

        /// <summary>
        /// Signature of CompleteForWebService: the case number passed to DoConversion, the full
        /// path of the customer XML file, and that file's content read back as one string with its
        /// line breaks removed.
        /// </summary>
        public delegate void CompleteForWebServiceEventHandler(string caseNumber, string Filename, string Filedata);

        /// <summary>
        /// When true, the input text file is deleted after it has been read and the generic XML
        /// file is deleted after the customer file is written, so only the customer file is left.
        /// </summary>
        private bool m_DeleteFiles;
        /// <summary>
        /// Backing fields for the three stage objects. They are assigned only through the
        /// properties below, so event handlers are attached and detached together with them.
        /// </summary>
        private ReadStream _localReader;

        private ConvertStream _localConversion;

        private TransformStream _localTransform;

        /// <summary>
        /// Source of the values that placeholder elements calling GetZENRETORInterfaceSetting are
        /// replaced with.
        /// </summary>
        private ZALVERO_Settings m_zalveroSettings;
        /// <summary>
        /// Agency code stored by DoConversion and passed to every GetLookupData call made while the
        /// customer file's placeholders are replaced, so it always belongs to the most recent
        /// conversion.
        /// </summary>
        private string m_agencyCode;
        /// <summary>
        /// Raised once per pass that gets through all three stages. Handlers run on the caller's
        /// thread before DoConversion returns.
        /// </summary>
        public event CompleteForWebServiceEventHandler CompleteForWebService;

        /// <summary>
        /// Raised for each error a stage reports and for a failed delete.
        /// </summary>
        public event ApplicationErrorEventHandler ApplicationError;

        /// <summary>
        /// Wraps the reader stage so that assigning a new reader moves this object's FileReadIsDone
        /// and FileReaderError handlers from the old instance to the new one; assigning null only
        /// detaches them.
        /// </summary>
        private ReadStream localReader
        {
            get
            {
                return _localReader;
            }
            // Synchronized locks on this instance, so two threads replacing the reader can't
            // interleave the detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {

                ReadStream.FileReadIsDoneEventHandler fileReadIsDoneEventHandler = ReadStream_FileReadIsDone;
                ReadStream.FileReaderErrorEventHandler fileReaderErrorEventHandler = ReadStream_FileReaderError;
                // The old instance is detached first; otherwise it would keep calling into this
                // object after being replaced.
                ReadStream reader = _localReader;
                if (reader != null)
                {
                    reader.FileReadIsDone -= fileReadIsDoneEventHandler;
                    reader.FileReaderError -= fileReaderErrorEventHandler;
                }
                _localReader = value;
                reader = _localReader;
                if (reader != null)
                {
                    reader.FileReadIsDone += fileReadIsDoneEventHandler;
                    reader.FileReaderError += fileReaderErrorEventHandler;
                }
            }
        }

        /// <summary>
        /// Same handler hand-over as localReader, for the conversion stage's completion and error
        /// events.
        /// </summary>
        private ConvertStream localConversion
        {
            get
            {
                return _localConversion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {

                ConvertStream.XMLConversionIsDoneEventHandler xMLConversionIsDoneEventHandler = ConvertStream_XMLConversionIsDone;
                ConvertStream.XMLProxyErrorEventHandler xMLProxyErrorEventHandler = ConvertStream_XMLProxyError;
                ConvertStream conversion = _localConversion;
                if (conversion != null)
                {
                    conversion.XMLConversionIsDone -= xMLConversionIsDoneEventHandler;
                    conversion.XMLProxyError -= xMLProxyErrorEventHandler;
                }
                _localConversion = value;
                conversion = _localConversion;
                if (conversion != null)
                {
                    conversion.XMLConversionIsDone += xMLConversionIsDoneEventHandler;
                    conversion.XMLProxyError += xMLProxyErrorEventHandler;
                }
            }
        }

        /// <summary>
        /// Same handler hand-over as localReader, for the transformation stage's completion and
        /// error events.
        /// </summary>
        private TransformStream localTransform
        {
            get
            {
                return _localTransform;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {

                TransformStream.XMLTransformationIsDoneEventHandler xMLTransformationIsDoneEventHandler = TransformStream_XMLTransformationIsDone;
                TransformStream.XMLTransformationErrorEventHandler xMLTransformationErrorEventHandler = TransformStream_XMLTransformationError;
                TransformStream transform = _localTransform;
                if (transform != null)
                {
                    transform.XMLTransformationIsDone -= xMLTransformationIsDoneEventHandler;
                    transform.XMLTransformationError -= xMLTransformationErrorEventHandler;
                }
                _localTransform = value;
                transform = _localTransform;
                if (transform != null)
                {
                    transform.XMLTransformationIsDone += xMLTransformationIsDoneEventHandler;
                    transform.XMLTransformationError += xMLTransformationErrorEventHandler;
                }
            }
        }

        public bool DeleteFiles
        {
            get
            {
                return m_DeleteFiles;
            }
            set
            {
                m_DeleteFiles = value;
            }
        }

        /// <summary>
        /// Path of the XSLT stylesheet that turns the generic XML into the customer XML. It is
        /// stored on the transform stage, which reads it each time DoTransform runs.
        /// </summary>
        public string XSLTRulesFile
        {
            get
            {
                return localTransform.m_XSLTRulesFile;
            }
            set
            {
                localTransform.m_XSLTRulesFile = value;
            }
        }

        /// <summary>
        /// Folder for the customer XML files. A backslash is appended when missing because
        /// DoTransform and the completion handler concatenate the file name directly onto it; e.g.
        /// "C:\out" is stored as "C:\out\". A null value throws from EndsWith.
        /// </summary>
        public string CustomerXMLFilePath
        {
            get
            {
                return localTransform.m_CustomerXMLFilePath;
            }
            set
            {
                if (!value.EndsWith("\\"))
                {
                    value += "\\";
                }

                localTransform.m_CustomerXMLFilePath = value;
            }
        }

        /// <summary>
        /// Path of the rules file that drives ConvertStream.DoConvert; it is loaded anew on each
        /// conversion.
        /// </summary>
        public string XMLRulesFile
        {
            get
            {
                return localConversion.m_XMLRulesFile;
            }
            set
            {
                localConversion.m_XMLRulesFile = value;
            }
        }

        /// <summary>
        /// Folder for the intermediate generic XML files, normalised to end with a backslash in the
        /// same way as CustomerXMLFilePath.
        /// </summary>
        public string ZALVEROGenericFilePath
        {
            get
            {
                return localConversion.m_ZALVEROGenericFilePath;
            }
            set
            {
                if (!value.EndsWith("\\"))
                {
                    value += "\\";
                }

                localConversion.m_ZALVEROGenericFilePath = value;
            }
        }

        public Boolean AgencyCode
        {
            get
            {
                return Conversions.ToBoolean(m_agencyCode);
            }
            set
            {
                m_agencyCode = Conversions.ToString(value);
            }
        }

        /// <summary>
        /// Creates all three stages through their properties, which wires each stage's events to
        /// the handlers below. The path and rules properties forward to these objects, so they
        /// depend on this having run.
        /// </summary>
        public ZALVERO_XMLConversion()
        {
            m_zalveroSettings = new ZALVERO_Settings();
            localReader = new ReadStream();
            localConversion = new ConvertStream();
            localTransform = new TransformStream();
        }

        /// <summary>
        /// Drops the settings and stage objects. The stages are cleared through their properties,
        /// so their handlers are detached; afterwards the forwarding properties and DoConversion
        /// throw NullReferenceException because the stages are gone.
        /// </summary>
        private void DoGarbageCollection()
        {
            if (m_zalveroSettings != null)
            {
                m_zalveroSettings = null;
            }

            if (localReader != null)
            {
                localReader = null;
            }

            if (localConversion != null)
            {
                localConversion = null;
            }

            if (localTransform != null)
            {
                localTransform = null;
            }
        }

        /// <summary>
        /// Only starts the reader. The rest of the pipeline runs from the reader's completion event
        /// and each later stage's event, all on this thread, so when this returns the customer file
        /// has been produced and CompleteForWebService raised, or the chain has stopped at a
        /// failing stage.
        /// </summary>
        public void DoConversion(string caseNumber, string filename, string agencyCodeToUse)
        {
            // Stored before reading because GetLookupData, reached much later in the chain, reads
            // this field instead of taking a parameter.
            m_agencyCode = agencyCodeToUse;
            localReader.DoRead(caseNumber, filename);
        }

        /// <summary>
        /// Runs when the reader has finished. The output name is the input's base name plus ".xml":
        /// for "C:\in\case1.txt" the last backslash is at 5 and the last dot at 11, so Substring(6,
        /// 11 - 1 - 5 = 5) is "case1" and xmlName is "case1.xml". A name without a backslash still
        /// works because LastIndexOf gives -1, but a name without a dot gives a negative length and
        /// Substring throws.
        /// </summary>
        private void ReadStream_FileReadIsDone(string caseNumber, string Filename, List<string> ReturnedList)
        {
            string xmlName = Filename.Substring(Filename.LastIndexOf("\\") + 1, Filename.LastIndexOf(".") - 1 - Filename.LastIndexOf("\\")) + ".xml";
            // The case type is read before the optional delete below, because GetCaseType opens
            // the input file again.
            string caseType = GetCaseType(Filename);
            if (m_DeleteFiles)
            {
                DoDelete(Filename);
            }

            // DoConvert receives only the bare file name and prefixes it with the generic folder
            // itself.
            localConversion.DoConvert(caseNumber, xmlName, ReturnedList, caseType);
        }

        /// <summary>
        /// The full generic path comes back from DoConvert; only its base name plus ".xml" is
        /// passed on, and DoTransform prefixes it with the customer folder, so the generic and
        /// customer files share one name in two folders.
        /// </summary>
        private void ConvertStream_XMLConversionIsDone(string caseNumber, string XMLFileName)
        {
            string filename = XMLFileName.Substring(XMLFileName.LastIndexOf("\\") + 1, XMLFileName.LastIndexOf(".") - 1 - XMLFileName.LastIndexOf("\\")) + ".xml";
            localTransform.DoTransform(caseNumber, XMLFileName, filename);
        }

        /// <summary>
        /// Final step. XMLFileName is the full customer path; its base name is used to rebuild both
        /// the customer path and the generic path, so the generic file can be deleted.
        /// </summary>
        private void TransformStream_XMLTransformationIsDone(string caseNumber, string XMLFileName)
        {
            string genericFile = XMLFileName.Substring(XMLFileName.LastIndexOf("\\") + 1, XMLFileName.LastIndexOf(".") - 1 - XMLFileName.LastIndexOf("\\")) + ".xml";
            string customerFile = localTransform.m_CustomerXMLFilePath + genericFile;
            genericFile = localConversion.m_ZALVEROGenericFilePath + genericFile;
            // Placeholders are replaced and the file saved before GetDataStream reads it, so the
            // content passed to subscribers is the rewritten document.
            ReplaceDBTags(customerFile);
            if (m_DeleteFiles)
            {
                DoDelete(genericFile);
            }

            string dataStream = GetDataStream(customerFile);
            CompleteForWebService?.Invoke(caseNumber, customerFile, dataStream);
        }

        /// <summary>
        /// The three error handlers forward stage errors unchanged to ApplicationError, keeping the
        /// sender name each stage chose.
        /// </summary>
        private void TransformStream_XMLTransformationError(string sender, string ErrorMessage)
        {
            ApplicationError?.Invoke(sender, ErrorMessage);
        }

        private void ConvertStream_XMLProxyError(string sender, string ErrorMessage)
        {
            ApplicationError?.Invoke(sender, ErrorMessage);
        }

        private void ReadStream_FileReaderError(string sender, string ErrorMessage)
        {
            ApplicationError?.Invoke(sender, ErrorMessage);
        }

        /// <summary>
        /// Scans the whole file and returns the text after "FILETYPE=" on the last line that starts
        /// with it, in upper case; e.g. "FILETYPE=Accident" gives "ACCIDENT". The prefix test is
        /// case-sensitive, so "filetype=" lines are ignored, and a file with no matching line gives
        /// an empty string.
        /// </summary>
        private string GetCaseType(string fileName)
        {
            string result;
            string line = "";
            string caseType = "";
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader streamReader = new StreamReader(fileStream, Encoding.UTF8);
            streamReader.BaseStream.Seek(0L, SeekOrigin.Begin);
            while (streamReader.Peek() > -1)
            {
                line = streamReader.ReadLine().ToString();
                if (line.StartsWith("FILETYPE="))
                {
                    // ToUpper runs before Replace, so the prefix is matched in upper case; Replace
                    // removes every occurrence of it, not only the leading one.
                    caseType = line.ToUpper().Replace("FILETYPE=", "");
                }
            }

            fileStream.Flush();
            fileStream.Close();
            streamReader.Close();
            fileStream = null;
            streamReader = null;
            if (caseType != string.Empty)
            {
                result = caseType;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Deletes the file if the name is non-empty and the file exists. A failure is reported
        /// through ApplicationError under this class's name and is not rethrown, so the pipeline
        /// carries on.
        /// </summary>
        private void DoDelete(string FileName)
        {
            try
            {
                if (FileName != "" && File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ApplicationError?.Invoke("ZALVERO_XMLConversion", ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reads the file line by line and joins the lines with no separator, so line breaks are
        /// dropped; e.g. lines "&lt;a&gt;" and "&lt;b/&gt;" give "&lt;a&gt;&lt;b/&gt;". An empty
        /// file gives an empty string.
        /// </summary>
        private string GetDataStream(string FileName)
        {
            string result;
            string fileData = "";
            FileStream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader streamReader = new StreamReader(fileStream, Encoding.UTF8);
            streamReader.BaseStream.Seek(0L, SeekOrigin.Begin);
            while (streamReader.Peek() > -1)
            {
                fileData += streamReader.ReadLine().ToString();
            }

            fileStream.Flush();
            fileStream.Close();
            streamReader.Close();
            fileStream = null;
            streamReader = null;
            if (fileData != string.Empty)
            {
                result = fileData;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Looks up one field of one record and returns its trimmed value. fileName picks the
        /// record type, tableField selects the table, keyField is the key and fieldName names the
        /// field to return. Returns "" when the lookup status is not 0 and "[ZALVERO_DB_ERROR]"
        /// when any step inside the try throws.
        /// </summary>
        private string GetLookupData(string fileName, string tableField, string keyField, string fieldName, string agencyCodeToUse)
        {
            string result = "";
            // The record manager is the managed BtrieveClass; the record objects are the managed record
            // classes of 035. Their fields are reached by late binding, so a misspelt member name
            // fails only at run time.
            Btrieve btrieve = new Btrieve();
            object recObject = new object();
            string lookupFileName = fileName;
            // Only the three file names below get a record object. For RMTABLES and MPSCODES the
            // agency-specific record and file name replace the generic ones when the matching
            // check returns true for this table and agency.
            switch (fileName)
            {
                case "RMTABLES":
                    recObject = new recRmtables();
                    if (IsUsingMultiRmtables(tableField, agencyCodeToUse))
                    {
                        recObject = new recCodesRMS();
                        lookupFileName = "CODESRMS";
                    }
                    break;
                case "MPSCODES":
                    recObject = new recMpscodes();
                    if (IsUsingMultiMpsCodes(tableField, agencyCodeToUse))
                    {
                        recObject = new recCodesMPS();
                        lookupFileName = "CODESMPS";
                    }
                    break;
                case "NIBRS":
                    recObject = new recNibrs();
                    break;
            }

            try
            {
                // Opened read-only; the mode, open flag and row are passed by reference to
                // OpenFile.
                ENUM_FILE_MODE fileMode = ENUM_FILE_MODE.enReadOnly;
                bool openFlag = false;
                int row = -1;
                btrieve.OpenFile(ref recObject, ref fileMode, ref openFlag, ref row);
                // The late-bound calls need the record object to expose members named tClearRec,
                // table or tableid, AgencyCode, keyCode, tFieldByName and tFieldValue; a missing
                // member throws and ends in the catch below.
                NewLateBinding.LateCall(recObject, null, "tClearRec", new object[0], null, null, null, true);
                // The switch uses lookupFileName, so the agency-specific files also get AgencyCode
                // set, while NIBRS sets tableid instead of table.
                switch (lookupFileName)
                {
                    case "RMTABLES":
                    case "MPSCODES":
                        NewLateBinding.LateSet(recObject, null, "table", new object[1]
                        {
                        tableField
                        }, null, null);
                        break;
                    case "CODESRMS":
                    case "CODESMPS":
                        NewLateBinding.LateSet(recObject, null, "table", new object[1]
                        {
                        tableField
                        }, null, null);
                        NewLateBinding.LateSet(recObject, null, "AgencyCode", new object[1]
                        {
                        agencyCodeToUse
                        }, null, null);
                        break;
                    case "NIBRS":
                        NewLateBinding.LateSet(recObject, null, "tableid", new object[1]
                        {
                        tableField
                        }, null, null);
                        break;
                }

                NewLateBinding.LateSet(recObject, null, "keyCode", new object[1]
                {
                keyField
                }, null, null);
                short oRowNumber = 0;
                // Only a LastStatus of 0 after GetEqual is treated as a match; any other status
                // leaves the result as an empty string.
                btrieve.GetEqual(ref oRowNumber);
                if (btrieve.LastStatus == 0)
                {
                    // tFieldByName turns the field name into the argument that tFieldValue takes;
                    // the value itself is then read late-bound.
                    object fieldIndex = NewLateBinding.LateGet(recObject, null, "tFieldByName", new object[1]
                    {
                    fieldName
                    }, null, null, null);
                    object[] valueArguments = new object[1]
                    {
                    fieldIndex
                    };
                    // valueCopyBack lets the late-bound call write a changed argument back into
                    // valueArguments; if its entry is true afterwards, that argument is stored
                    // back through tFieldByName together with the field name.
                    bool[] valueCopyBack = new bool[1]
                    {
                    true
                    };
                    object fieldValue = NewLateBinding.LateGet(recObject, null, "tFieldValue", valueArguments, null, null, valueCopyBack);
                    if (valueCopyBack[0])
                    {
                        NewLateBinding.LateSetComplex(recObject, null, "tFieldByName", new object[2]
                        {
                        fieldName,
                        valueArguments[0]
                        }, null, null, true, false);
                    }

                    // Trim is called late-bound on the field value, so a value without a Trim
                    // member throws and yields the error marker.
                    result = Conversions.ToString(NewLateBinding.LateGet(fieldValue, null, "Trim", new object[0], null, null, null));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The marker replaces the placeholder in the customer file, so a failed lookup
                // shows up in the output instead of stopping the conversion.
                result = "[ZALVERO_DB_ERROR]";
                ProjectData.ClearProjectError();
            }

            if (recObject != null)
            {
                recObject = null;
            }

            // Runs after the try/catch, so the file is closed whether the lookup succeeded or not.
            if (btrieve != null)
            {
                if (btrieve.FileIsOpen)
                {
                    btrieve.CloseFile();
                }

                btrieve = null;
            }

            // Trimmed again here, which also covers the empty and marker results.
            return result.Trim();
        }

        /// <summary>
        /// Returns the named setting trimmed; an exception from the settings object is swallowed
        /// and gives an empty string.
        /// </summary>
        private string GetZENRETORInterfaceSetting(string settingName)
        {
            string settingValue = "";
            try
            {
                settingValue = m_zalveroSettings.GetSettingByName(settingName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Do nothing.
                ProjectData.ClearProjectError();
            }

            return settingValue.Trim();
        }

        /// <summary>
        /// Rewrites the customer file in place: loads it, replaces placeholder elements, turns
        /// narrative RTF into plain text and saves it. Any exception is swallowed, so a failure
        /// before Save leaves the file as the transformation wrote it.
        /// </summary>
        private void ReplaceDBTags(string FileName)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // The form's rich-text box is the RTF-to-text converter used by
            // RemoveNarrativeRTFFormatting, so this needs that form object to exist; it is emptied
            // before each document.
            MyProject.Forms.frmContainer.RichTextBox.Rtf = string.Empty;
            try
            {
                xmlDocument.Load(FileName);
                // Both passes start at the document element and walk the whole tree recursively.
                TraverseAndReplaceNodes(xmlDocument, xmlDocument.DocumentElement);
                RemoveNarrativeRTFFormatting(xmlDocument, xmlDocument.DocumentElement);
                xmlDocument.Save(FileName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                //Do nothing
                ProjectData.ClearProjectError();
            }

            if (xmlDocument != null)
            {
                xmlDocument = null;
            }
        }

        /// <summary>
        /// Walks the tree and, for each element with the qualified name
        /// "incident:IncidentReportNarrativeText", loads its inner XML into the rich-text box as
        /// RTF and puts back the box's plain text. An exception is caught at the node where it
        /// occurs, so that node's remaining children are skipped while the parent still visits its
        /// siblings.
        /// </summary>
        private void RemoveNarrativeRTFFormatting(XmlDocument xmlDoc, XmlNode node)
        {
            try
            {
                if (node.Name == "incident:IncidentReportNarrativeText")
                {
                    MyProject.Forms.frmContainer.RichTextBox.Rtf = node.InnerXml;
                    // The plain text is capped at 64000 characters: a 70000-character text keeps
                    // characters 0 to 63999, and 64000 or fewer are kept whole.
                    if (MyProject.Forms.frmContainer.RichTextBox.TextLength > 64000)
                    {
                        node.InnerXml = MyProject.Forms.frmContainer.RichTextBox.Text.Substring(0, 64000);
                    }
                    else
                    {
                        node.InnerXml = MyProject.Forms.frmContainer.RichTextBox.Text;
                    }
                }

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    RemoveNarrativeRTFFormatting(xmlDoc, childNode);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                //Do nothing
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Walks the tree replacing placeholder elements named "û" with text nodes. functionName
        /// picks the source: "GetZENRETORInterfaceSetting" with param1 as the setting name, or
        /// "GetLookupData" with param1 to param4 as file, table, key and field name plus the stored
        /// agency code. A placeholder with an empty required param, or with another functionName,
        /// is left in place.
        /// </summary>
        private void TraverseAndReplaceNodes(XmlDocument xmlDoc, XmlNode node)
        {
            XmlAttributeCollection xmlAttributeCollection = null;
            string value = "";
            XmlNode xmlNode = null;
            try
            {
                if (node.Name == "û")
                {
                    xmlAttributeCollection = node.Attributes;
                    // A placeholder without a functionName or a needed param attribute gives a
                    // null attribute; the access throws, and the catch skips the rest of this
                    // node's subtree.
                    string functionName = xmlAttributeCollection["functionName"].Value;
                    if (functionName == "GetZENRETORInterfaceSetting")
                    {
                        if (xmlAttributeCollection["param1"].Value != "")
                        {
                            value = GetZENRETORInterfaceSetting(xmlAttributeCollection["param1"].Value);
                            xmlNode = xmlDoc.CreateTextNode(value);
                            // ReplaceChild detaches the placeholder, so the recursion below
                            // continues through the detached node's own children rather than
                            // through the new text node.
                            node.ParentNode.ReplaceChild(xmlNode, node);
                        }
                    }
                    else if (functionName == "GetLookupData")
                    {
                        if (xmlAttributeCollection["param1"].Value != "" && xmlAttributeCollection["param2"].Value != "" && xmlAttributeCollection["param3"].Value != "" && xmlAttributeCollection["param4"].Value != "")
                        {
                            value = GetLookupData(xmlAttributeCollection["param1"].Value, xmlAttributeCollection["param2"].Value, xmlAttributeCollection["param3"].Value, xmlAttributeCollection["param4"].Value, m_agencyCode);
                            xmlNode = xmlDoc.CreateTextNode(value);
                            node.ParentNode.ReplaceChild(xmlNode, node);
                        }
                    }
                }

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    TraverseAndReplaceNodes(xmlDoc, childNode);
                }

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    TraverseAndReplaceNodes(xmlDoc, childNode);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                //Do nothing
                ProjectData.ClearProjectError();
            }

            if (xmlNode != null)
            {
                xmlNode = null;
            }

            if (xmlAttributeCollection != null)
            {
                xmlAttributeCollection = null;
            }
        }

        /// <summary>
        /// Reads the input text file into a list of name + 'û' + value strings and hands it on
        /// through FileReadIsDone; errors go out through FileReaderError. The list and the open
        /// stream are kept in fields between calls.
        /// </summary>
        private class ReadStream
        {
            public delegate void FileReadIsDoneEventHandler(string caseNumber, string Filename, List<string> ReturnedList);

            public delegate void FileReaderErrorEventHandler(string sender, string ErrorMessage);

            /// <summary>
            /// Record list built by DoRead. The same object is passed to the completion handler, so
            /// DoConvert is still using it while the event runs.
            /// </summary>
            private List<string> Records;

            private Stream filesystem;

            private StreamReader strReader;

            private Regex rgx;

            private FileReadIsDoneEventHandler FileReadIsDoneEvent;
            private FileReaderErrorEventHandler FileReaderErrorEvent;
            public ReadStream()
            {
            }

            /// <summary>
            /// The custom accessors combine or remove handlers in a compare-and-swap loop instead
            /// of a lock: if another thread changed the field between the read and CompareExchange,
            /// the loop retries with the new value, so concurrent subscriptions don't overwrite
            /// each other.
            /// </summary>
            internal event FileReadIsDoneEventHandler FileReadIsDone
            {
                add
                {
                    FileReadIsDoneEventHandler currentEventHandler = FileReadIsDoneEvent;
                    FileReadIsDoneEventHandler fileReadIsDoneEventHandler;
                    do
                    {
                        fileReadIsDoneEventHandler = currentEventHandler;
                        FileReadIsDoneEventHandler combinedEventHandler = (FileReadIsDoneEventHandler)Delegate.Combine(fileReadIsDoneEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref FileReadIsDoneEvent, combinedEventHandler, fileReadIsDoneEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, fileReadIsDoneEventHandler));
                }
                remove
                {
                    FileReadIsDoneEventHandler currentEventHandler = FileReadIsDoneEvent;
                    FileReadIsDoneEventHandler fileReadIsDoneEventHandler;
                    do
                    {
                        fileReadIsDoneEventHandler = currentEventHandler;
                        FileReadIsDoneEventHandler removedEventHandler = (FileReadIsDoneEventHandler)Delegate.Remove(fileReadIsDoneEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref FileReadIsDoneEvent, removedEventHandler, fileReadIsDoneEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, fileReadIsDoneEventHandler));
                }
            }

            /// <summary>
            /// Same lock-free add/remove pattern as FileReadIsDone.
            /// </summary>
            internal event FileReaderErrorEventHandler FileReaderError
            {
                add
                {
                    FileReaderErrorEventHandler currentEventHandler = FileReaderErrorEvent;
                    FileReaderErrorEventHandler fileReaderErrorEventHandler;
                    do
                    {
                        fileReaderErrorEventHandler = currentEventHandler;
                        FileReaderErrorEventHandler combinedEventHandler = (FileReaderErrorEventHandler)Delegate.Combine(fileReaderErrorEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref FileReaderErrorEvent, combinedEventHandler, fileReaderErrorEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, fileReaderErrorEventHandler));
                }
                remove
                {
                    FileReaderErrorEventHandler currentEventHandler = FileReaderErrorEvent;
                    FileReaderErrorEventHandler fileReaderErrorEventHandler;
                    do
                    {
                        fileReaderErrorEventHandler = currentEventHandler;
                        FileReaderErrorEventHandler removedEventHandler = (FileReaderErrorEventHandler)Delegate.Remove(fileReaderErrorEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref FileReaderErrorEvent, removedEventHandler, fileReaderErrorEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, fileReaderErrorEventHandler));
                }
            }

            /// <summary>
            /// Parses the file one logical record per iteration. A line starting with 'û' is
            /// already in name,value form; any other line is upper-cased and every '=' becomes ','.
            /// Each record is split at its first comma, the name loses a leading 'û' and, if it
            /// starts with character 91, its first and last characters, and the result is stored as
            /// name + 'û' + value; e.g. "FileType=Accident" becomes "FILETYPEûACCIDENT".
            /// </summary>
            internal void DoRead(string caseNumber, string FileName)
            {
                string line = "";
                string name = "";
                string value = "";
                int position = 0;
                string imageData = "";
                string imageHeader = "";
                string pattern = "=";
                // The previous run's list is emptied first, then all fields are dropped, so
                // nothing from an earlier file carries over.
                ClearRecords();
                DoGarbageCollection();
                try
                {
                    Records = new List<string>();
                    Records.Capacity = 73000000;
                    filesystem = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    strReader = new StreamReader(filesystem, Encoding.UTF8);
                    strReader.BaseStream.Seek(0L, SeekOrigin.Begin);
                    while (strReader.Peek() > -1)
                    {
                        line = strReader.ReadLine().ToString();
                        position = line.IndexOf("û");
                        // Only a 'û' at index 0 marks a ready-made record; a 'û' later in the line
                        // sends it down the '=' path below.
                        if (position == 0)
                        {
                            position = line.IndexOf(",");
                            // A comma at index 0 or 1 leaves the line unchanged here; only names
                            // of at least two characters, 'û' included, get special handling.
                            if (position > 1)
                            {
                                name = line.Substring(0, position);
                                if (name != "")
                                {
                                    if (name == "ûIMAGEFILE")
                                    {
                                        // Here position is the comma index. For "ûIMAGEFILE," the
                                        // comma is at 10, so the four characters 11 to 14 are
                                        // skipped, 15 to 26 form the 12-character header, and the
                                        // data runs from 27 up to the last four characters, which
                                        // are dropped; the line is rebuilt with header and data
                                        // straight after the comma.
                                        imageHeader = line.Substring(position + 5, 12);
                                        imageData = line.Substring(position + 17);
                                        imageData = imageData.Substring(0, imageData.Length - 4);
                                        line = "ûIMAGEFILE," + imageHeader + imageData;
                                    }
                                    else if (strReader.Peek() != 251)
                                    {
                                        // Any other 'û' record continues over following lines
                                        // until the next line starts with character 251 or 91 or
                                        // the file ends; the lines are joined with
                                        // Environment.NewLine, so one record can hold a multi-line
                                        // value. Peek sees the first character of the next line
                                        // because ReadLine has already consumed the line break.
                                        while (strReader.Peek() != 251 && strReader.Peek() > -1)
                                        {
                                            if (strReader.Peek() == 91)
                                            {
                                                break;
                                            }

                                            line = line + Environment.NewLine + strReader.ReadLine().ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The whole line is upper-cased, value included, so values from these
                            // lines reach the XML in capitals.
                            line = line.ToUpper();
                            rgx = new Regex(pattern);
                            line = rgx.Replace(line, ",");
                            if (rgx != null)
                            {
                                rgx = null;
                            }
                        }

                        if (line != string.Empty)
                        {
                            name = DoParse(line, "Name");
                            value = DoParse(line, "Value");
                            if (name != "")
                            {
                                // A name from a 'û' line still starts with 'û'; it is removed so
                                // the record key is the bare name.
                                position = name.IndexOf(Convert.ToChar(251));
                                if (position == 0)
                                {
                                    name = name.Substring(position + 1);
                                }

                                position = name.IndexOf(Convert.ToChar(91));
                                if (position == 0)
                                {
                                    // Substring(1, Length - 2) drops the first and last
                                    // characters; an 8-character name keeps the 6 characters
                                    // between them.
                                    name = name.Substring(position + 1, name.Length - 2);
                                }

                                // DoConvert splits each entry at its first 'û', so a 'û' left
                                // inside the name would move the split.
                                Records.Add(name + Conversions.ToString(Convert.ToChar(251)) + value);
                                Records.TrimExcess();
                            }
                        }

                        line = string.Empty;
                    }

                    strReader.Close();
                    // The event runs the conversion and transformation stages before DoRead
                    // returns.
                    FileReadIsDoneEventHandler fileReadIsDoneEvent = FileReadIsDoneEvent;
                    fileReadIsDoneEvent?.Invoke(caseNumber, FileName, Records);
                }
                catch (IOException ex)
                {
                    ProjectData.SetProjectError(ex);
                    FileReaderErrorEventHandler fileReaderErrorEvent = FileReaderErrorEvent;
                    fileReaderErrorEvent?.Invoke("ZALVERO_FileReader", ex.Message);
                    ProjectData.ClearProjectError();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    FileReaderErrorEventHandler fileReaderErrorEvent = FileReaderErrorEvent;
                    fileReaderErrorEvent?.Invoke("ZALVERO_FileReader", ex.Message);
                    ProjectData.ClearProjectError();
                }
            }

            /// <summary>
            /// Splits a record line. "Name" returns the text before the first comma, or the whole
            /// line when no comma sits after index 0. "Value" returns the text after the first
            /// comma; if the next comma directly follows character 255, everything up to and
            /// including that comma is dropped too. E.g. "A,xy" + char 255 + ",z" gives name "A"
            /// and value "z", while "A,x,y" gives value "x,y". Any other NodeToParse gives "".
            /// </summary>
            private string DoParse(string StringToParse, string NodeToParse)
            {
                string result;
                string parsed = "";
                int commaIndex = 0;
                switch (NodeToParse)
                {
                    case "Name":
                        commaIndex = StringToParse.IndexOf(",");
                        if (commaIndex > 0)
                        {
                            parsed = StringToParse.Substring(0, commaIndex);
                            result = parsed;
                        }
                        else
                        {
                            result = StringToParse;
                        }

                        break;
                    case "Value":
                        commaIndex = StringToParse.IndexOf(",");
                        if (commaIndex > 0)
                        {
                            parsed = StringToParse.Substring(commaIndex + 1);
                            commaIndex = parsed.IndexOf(",");
                            // commaIndex must be above 0 so that the character before the comma
                            // exists.
                            if (commaIndex > 0 && parsed[commaIndex - 1].ToString() == Conversions.ToString(Convert.ToChar(255)))
                            {
                                parsed = parsed.Substring(commaIndex + 1);
                            }

                            result = parsed;
                        }
                        else
                        {
                            result = string.Empty;
                        }

                        break;
                    default:
                        result = string.Empty;
                        break;
                }

                return result;
            }

            /// <summary>
            /// Empties the list in place, so a list object handed to a handler in an earlier run is
            /// emptied as well.
            /// </summary>
            private void ClearRecords()
            {
                if (Records != null)
                {
                    Records.Clear();
                }
            }

            /// <summary>
            /// Drops references only; DoRead closes its reader itself after the loop.
            /// </summary>
            internal void DoGarbageCollection()
            {
                if (Records != null)
                {
                    Records = null;
                }

                if (filesystem != null)
                {
                    filesystem = null;
                }

                if (strReader != null)
                {
                    strReader = null;
                }

                if (rgx != null)
                {
                    rgx = null;
                }
            }
        }

        /// <summary>
        /// Writes a generic XML file from the records, driven by the rules document: each record
        /// key names a child element of the rules' document element, whose attributes give the
        /// output element name and type and whose own children cut fixed-width fields out of the
        /// value.
        /// </summary>
        private class ConvertStream
        {
            public delegate void XMLConversionIsDoneEventHandler(string caseNumber, string XMLFileName);

            public delegate void XMLProxyErrorEventHandler(string sender, string ErrorMessage);

            /// <summary>
            /// Rules file path, set through XMLRulesFile and loaded at the start of every
            /// DoConvert.
            /// </summary>
            internal string m_XMLRulesFile;

            /// <summary>
            /// Output folder, ending in a backslash when set through ZALVEROGenericFilePath.
            /// </summary>
            internal string m_ZALVEROGenericFilePath;

            private XmlDocument XMLParseRules;

            private XmlWriter Writer;

            private XmlWriterSettings WriterSettings;

            private Regex rgx;

            private XMLConversionIsDoneEventHandler XMLConversionIsDoneEvent;
            private XMLProxyErrorEventHandler XMLProxyErrorEvent;
            public ConvertStream()
            {
                m_XMLRulesFile = "";
                m_ZALVEROGenericFilePath = "";
            }

            internal event XMLConversionIsDoneEventHandler XMLConversionIsDone
            {
                add
                {
                    XMLConversionIsDoneEventHandler currentEventHandler = XMLConversionIsDoneEvent;
                    XMLConversionIsDoneEventHandler xMLConversionIsDoneEventHandler;
                    do
                    {
                        xMLConversionIsDoneEventHandler = currentEventHandler;
                        XMLConversionIsDoneEventHandler combinedEventHandler = (XMLConversionIsDoneEventHandler)Delegate.Combine(xMLConversionIsDoneEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLConversionIsDoneEvent, combinedEventHandler, xMLConversionIsDoneEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLConversionIsDoneEventHandler));
                }
                remove
                {
                    XMLConversionIsDoneEventHandler currentEventHandler = XMLConversionIsDoneEvent;
                    XMLConversionIsDoneEventHandler xMLConversionIsDoneEventHandler;
                    do
                    {
                        xMLConversionIsDoneEventHandler = currentEventHandler;
                        XMLConversionIsDoneEventHandler removedEventHandler = (XMLConversionIsDoneEventHandler)Delegate.Remove(xMLConversionIsDoneEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLConversionIsDoneEvent, removedEventHandler, xMLConversionIsDoneEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLConversionIsDoneEventHandler));
                }
            }

            internal event XMLProxyErrorEventHandler XMLProxyError
            {
                add
                {
                    XMLProxyErrorEventHandler currentEventHandler = XMLProxyErrorEvent;
                    XMLProxyErrorEventHandler xMLProxyErrorEventHandler;
                    do
                    {
                        xMLProxyErrorEventHandler = currentEventHandler;
                        XMLProxyErrorEventHandler combinedEventHandler = (XMLProxyErrorEventHandler)Delegate.Combine(xMLProxyErrorEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLProxyErrorEvent, combinedEventHandler, xMLProxyErrorEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLProxyErrorEventHandler));
                }
                remove
                {
                    XMLProxyErrorEventHandler currentEventHandler = XMLProxyErrorEvent;
                    XMLProxyErrorEventHandler xMLProxyErrorEventHandler;
                    do
                    {
                        xMLProxyErrorEventHandler = currentEventHandler;
                        XMLProxyErrorEventHandler removedEventHandler = (XMLProxyErrorEventHandler)Delegate.Remove(xMLProxyErrorEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLProxyErrorEvent, removedEventHandler, xMLProxyErrorEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLProxyErrorEventHandler));
                }
            }

            /// <summary>
            /// Drops references to the previous run's rules document, settings, writer and regex;
            /// the writer is not closed here.
            /// </summary>
            internal void DoGarbageCollection()
            {
                if (XMLParseRules != null)
                {
                    XMLParseRules = null;
                }

                if (WriterSettings != null)
                {
                    WriterSettings = null;
                }

                if (Writer != null)
                {
                    Writer = null;
                }

                if (rgx != null)
                {
                    rgx = null;
                }
            }

            /// <summary>
            /// Writes the XML for one case. The root element comes from ROOTNODE in the rules,
            /// HEADER opens a case element, ACTIVITY TYPE closes one, and the image keys and every
            /// other key that matches a rules element write one element each; keys without a rules
            /// element are skipped. On success the completion event gets the full output path.
            /// </summary>
            internal void DoConvert(string caseNumber, string Filename, List<string> RecordSet, string caseType)
            {
                string key = "";
                string recordValue = "";
                string fieldText = "";
                long recordIndex = 0L;
                long childIndex = 0L;
                short separatorIndex = 0;
                XmlNode xmlNode = null;
                short start = 0;
                short length = 0;
                bool closeCase = false;
                DoGarbageCollection();
                XMLParseRules = new XmlDocument();
                // The rules file is loaded and the output file created outside the try below. A
                // failure here propagates back through the FileReadIsDone event into DoRead's
                // catch, where it is reported as ZALVERO_FileReader.
                XMLParseRules.Load(m_XMLRulesFile);
                WriterSettings = new XmlWriterSettings();
                XmlWriterSettings writerSettings = WriterSettings;
                // CheckCharacters is off, so the writer does not reject invalid characters;
                // ELEMENT text goes through ReplaceControlCharacters first, while CDATA, COMMENT
                // and BASE64 text does not.
                writerSettings.CheckCharacters = false;
                // CloseOutput makes Writer.Close close the underlying file as well.
                writerSettings.CloseOutput = true;
                // NewLineHandling.None writes line breaks unchanged; they reach the output only
                // through CDATA, COMMENT and BASE64 content, since ELEMENT text has them removed.
                writerSettings.NewLineHandling = NewLineHandling.None;
                writerSettings.Indent = false;
                writerSettings.ConformanceLevel = ConformanceLevel.Auto;
                writerSettings.OmitXmlDeclaration = false;
                writerSettings.Encoding = Encoding.UTF8;
                // The file name is appended directly to the path, which the ZALVEROGenericFilePath
                // setter ends with a backslash.
                Filename = m_ZALVEROGenericFilePath + Filename;
                // XmlWriter.Create replaces any existing file of the same name.
                Writer = XmlWriter.Create(Filename, WriterSettings);
                Writer.WriteStartDocument();
                try
                {
                    if (xmlNode != null)
                    {
                        xmlNode = null;
                    }

                    // ROOTNODE must be a child of the rules' document element; without it only the
                    // XML declaration is written and the completion event is still raised.
                    xmlNode = XMLParseRules.DocumentElement.SelectSingleNode("ROOTNODE");
                    if (xmlNode != null)
                    {
                        Writer.WriteStartElement(xmlNode.Attributes["NodeName"].Value);
                        // The list is locked while its records are walked.
                        lock (RecordSet)
                        {
                            if (RecordSet.Count > 0)
                            {
                                long lastRecord = RecordSet.Count - 1;
                                recordIndex = 0L;
                                while (recordIndex <= lastRecord)
                                {
                                    // Splits at the first 'û'. An index of 0 or -1 leaves key and
                                    // recordValue as they were.
                                    separatorIndex = (short)RecordSet[(int)recordIndex].IndexOf(Convert.ToChar(251));
                                    if (separatorIndex > 0)
                                    {
                                        key = RecordSet[(int)recordIndex].Substring(0, separatorIndex);
                                        recordValue = RecordSet[(int)recordIndex].Substring(separatorIndex + 1);
                                    }

                                    // The switch compares upper-cased keys, but the default branch
                                    // looks the key up as it stands, so rules element names have
                                    // to match the record names' case.
                                    switch (key.ToUpper())
                                    {
                                        // Opens a case element named by the rules'
                                        // ROOTNODE.STARTOFCASE element and tags it with the case
                                        // type from the FILETYPE line; it stays open until an
                                        // ACTIVITY TYPE record or the final close.
                                        case "HEADER":
                                            if (xmlNode != null)
                                            {
                                                xmlNode = null;
                                            }

                                            xmlNode = XMLParseRules.DocumentElement.SelectSingleNode("ROOTNODE.STARTOFCASE");
                                            if (xmlNode != null)
                                            {
                                                Writer.WriteStartElement(xmlNode.Attributes["NodeName"].Value);
                                                Writer.WriteAttributeString("TypeOfCase", caseType);
                                                closeCase = false;
                                            }

                                            break;
                                        // These keys write nothing. Keys containing spaces have to
                                        // be caught in the switch, because the default branch
                                        // passes the key to SelectSingleNode as XPath and "END
                                        // DATA SUBMISSION" is not a valid expression there.
                                        case "FOOTER":
                                        case "NUMBEROFRECORDS":
                                        case "END DATA SUBMISSION":
                                            closeCase = false;
                                            break;
                                        case "ACTIVITY TYPE":
                                            closeCase = true;
                                            break;
                                        // Image records: the value is cut into fields by the rules
                                        // element's children. Unlike the default branch, Length 0
                                        // means "to the end of the value", every field is written
                                        // even when empty, and BASE64 fields are written without
                                        // escaping.
                                        case "IMAGEFILE":
                                        case "SIGFILE":
                                        case "ACCDIAGFILE":
                                            if (xmlNode != null)
                                            {
                                                xmlNode = null;
                                            }

                                            xmlNode = XMLParseRules.DocumentElement.SelectSingleNode(key);
                                            if (xmlNode != null)
                                            {
                                                Writer.WriteStartElement(xmlNode.Attributes["NodeName"].Value);
                                                // A rules element without field children writes only
                                                // an empty element for the record.
                                                if (xmlNode.HasChildNodes)
                                                {
                                                    long lastChild = checked(xmlNode.ChildNodes.Count - 1);
                                                    childIndex = 0L;
                                                    while (childIndex <= lastChild)
                                                    {
                                                        // Start is 1-based in the rules, hence the -1. With
                                                        // value "ABCDEFGHIJ", Start 3 and Length 4 give
                                                        // "CDEF"; Start 9 and Length 5 run past the end and
                                                        // give "IJ"; Start 12 lies beyond the value and
                                                        // gives "". A Start of 0 becomes -1 and Substring
                                                        // throws.
                                                        start = Conversions.ToShort(xmlNode.ChildNodes.Item((int)childIndex).Attributes["Start"].Value);
                                                        start = (short)(start - 1);
                                                        length = Conversions.ToShort(xmlNode.ChildNodes.Item((int)childIndex).Attributes["Length"].Value);
                                                        if (start > recordValue.Length)
                                                        {
                                                            fieldText = string.Empty;
                                                        }
                                                        else if ((short)(start + length) > recordValue.Length)
                                                        {
                                                            fieldText = recordValue.Substring(start, recordValue.Length - start);
                                                        }
                                                        else if (length == 0)
                                                        {
                                                            fieldText = recordValue.Substring(start);
                                                        }
                                                        else
                                                        {
                                                            fieldText = recordValue.Substring(start, length);
                                                        }

                                                        Writer.WriteStartElement(xmlNode.ChildNodes.Item((int)childIndex).Attributes["NodeName"].Value);
                                                        switch (xmlNode.ChildNodes.Item((int)childIndex).Attributes["NodeType"].Value.ToUpper())
                                                        {
                                                            case "ELEMENT":
                                                                fieldText = ReplaceControlCharacters(fieldText);
                                                                Writer.WriteString(fieldText.Trim());
                                                                Writer.WriteEndElement();
                                                                break;
                                                            case "CDATA":
                                                                Writer.WriteCData(fieldText.Trim());
                                                                Writer.WriteEndElement();
                                                                break;
                                                            case "COMMENT":
                                                                Writer.WriteComment(fieldText.Trim());
                                                                Writer.WriteEndElement();
                                                                break;
                                                            case "BASE64":
                                                                // WriteRaw inserts the text as it stands; base64
                                                                // text contains no characters that need escaping.
                                                                Writer.WriteRaw(fieldText.Trim());
                                                                Writer.WriteEndElement();
                                                                break;
                                                        }

                                                        childIndex++;
                                                    }
                                                }

                                                Writer.WriteEndElement();
                                                closeCase = false;
                                            }

                                            break;
                                        // Any other key is looked up as a child element of the
                                        // rules' document element. A rules element without
                                        // children writes the whole value as one element; one with
                                        // children writes a wrapper element holding one child per
                                        // fixed-width field.
                                        default:
                                            if (xmlNode != null)
                                            {
                                                xmlNode = null;
                                            }

                                            closeCase = false;
                                            // The key is used as an XPath expression, so it must
                                            // be a valid element name; otherwise SelectSingleNode
                                            // throws and the conversion ends in the catch below.
                                            xmlNode = XMLParseRules.DocumentElement.SelectSingleNode(key);
                                            if (xmlNode != null)
                                            {
                                                // A NodeType other than ELEMENT, CDATA or COMMENT
                                                // writes an empty element.
                                                if (!xmlNode.HasChildNodes)
                                                {
                                                    Writer.WriteStartElement(xmlNode.Attributes["NodeName"].Value);
                                                    switch (xmlNode.Attributes["NodeType"].Value.ToUpper())
                                                    {
                                                        case "ELEMENT":
                                                            recordValue = ReplaceControlCharacters(recordValue);
                                                            Writer.WriteString(recordValue.Trim());
                                                            break;
                                                        case "CDATA":
                                                            Writer.WriteCData(recordValue.Trim());
                                                            break;
                                                        case "COMMENT":
                                                            Writer.WriteComment(recordValue.Trim());
                                                            break;
                                                    }

                                                    Writer.WriteEndElement();
                                                }
                                                else
                                                {
                                                    Writer.WriteStartElement(xmlNode.Attributes["NodeName"].Value);
                                                    long lastChild = checked(xmlNode.ChildNodes.Count - 1);
                                                    childIndex = 0L;
                                                    while (childIndex <= lastChild)
                                                    {
                                                        start = Conversions.ToShort(xmlNode.ChildNodes.Item((int)childIndex).Attributes["Start"].Value);
                                                        start = (short)(start - 1);
                                                        length = Conversions.ToShort(xmlNode.ChildNodes.Item((int)childIndex).Attributes["Length"].Value);
                                                        // Same slicing as the image branch, except that
                                                        // Length 0 gives an empty field here; e.g. Start 3
                                                        // and Length 0 on "ABCDEFGHIJ" give "".
                                                        if (start > recordValue.Length)
                                                        {
                                                            fieldText = string.Empty;
                                                        }
                                                        else if ((short)(start + length) > recordValue.Length)
                                                        {
                                                            fieldText = recordValue.Substring(start, recordValue.Length - start);
                                                        }
                                                        else
                                                        {
                                                            fieldText = recordValue.Substring(start, length);
                                                        }

                                                        fieldText = fieldText.Trim();
                                                        // IncludeEmptyFields is read from the parent rules
                                                        // element for each field, so every rules element
                                                        // with children must carry it. "YES" in any case
                                                        // writes empty fields as empty elements; anything
                                                        // else skips fields that are empty after trimming.
                                                        if (xmlNode.Attributes["IncludeEmptyFields"].Value.ToUpper() == "YES")
                                                        {
                                                            Writer.WriteStartElement(xmlNode.ChildNodes.Item((int)childIndex).Attributes["NodeName"].Value);
                                                            switch (xmlNode.ChildNodes.Item((int)childIndex).Attributes["NodeType"].Value.ToUpper())
                                                            {
                                                                case "ELEMENT":
                                                                    fieldText = ReplaceControlCharacters(fieldText);
                                                                    Writer.WriteString(fieldText.Trim());
                                                                    break;
                                                                case "CDATA":
                                                                    Writer.WriteCData(fieldText.Trim());
                                                                    break;
                                                                case "COMMENT":
                                                                    Writer.WriteComment(fieldText.Trim());
                                                                    break;
                                                            }

                                                            Writer.WriteEndElement();
                                                        }
                                                        else if (fieldText != string.Empty)
                                                        {
                                                            Writer.WriteStartElement(xmlNode.ChildNodes.Item((int)childIndex).Attributes["NodeName"].Value);
                                                            switch (xmlNode.ChildNodes.Item((int)childIndex).Attributes["NodeType"].Value.ToUpper())
                                                            {
                                                                case "ELEMENT":
                                                                    fieldText = ReplaceControlCharacters(fieldText);
                                                                    Writer.WriteString(fieldText.Trim());
                                                                    break;
                                                                case "CDATA":
                                                                    Writer.WriteCData(fieldText.Trim());
                                                                    break;
                                                                case "COMMENT":
                                                                    Writer.WriteComment(fieldText.Trim());
                                                                    break;
                                                            }

                                                            Writer.WriteEndElement();
                                                        }

                                                        childIndex++;
                                                    }

                                                    Writer.WriteEndElement();
                                                }
                                            }

                                            break;
                                    }

                                    // closeCase is set only by an ACTIVITY TYPE record. After that
                                    // record is handled, the innermost open element is closed,
                                    // which is normally the case element opened by HEADER. Any
                                    // other record clears the flag first, so one ACTIVITY TYPE
                                    // closes exactly one element.
                                    if (closeCase)
                                    {
                                        Writer.WriteFullEndElement();
                                    }

                                    recordIndex++;
                                }
                            }
                        }

                        // Closes the innermost open element, which is the root when every case
                        // element has been closed by an ACTIVITY TYPE record.
                        Writer.WriteFullEndElement();
                    }

                    // Close also closes the file, which has to happen before the completion event
                    // because the transform stage reads it.
                    Writer.Flush();
                    Writer.Close();
                    XMLConversionIsDoneEventHandler xMLConversionIsDoneEvent = XMLConversionIsDoneEvent;
                    xMLConversionIsDoneEvent?.Invoke(caseNumber, Filename);
                    // The list is emptied only after the completion event returns, that is after
                    // the transformation and the final handler have run.
                    RecordSet.Clear();
                }
                catch (XmlException ex)
                {
                    ProjectData.SetProjectError(ex);
                    XMLProxyErrorEventHandler xMLProxyErrorEvent = XMLProxyErrorEvent;
                    // Unlike the other stages, the error text here is ex.ToString(), which
                    // includes the exception type and stack trace.
                    xMLProxyErrorEvent?.Invoke("ZALVERO_XMLProxy", ex.ToString());
                    ProjectData.ClearProjectError();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    XMLProxyErrorEventHandler xMLProxyErrorEvent = XMLProxyErrorEvent;
                    xMLProxyErrorEvent?.Invoke("ZALVERO_XMLProxy", ex.ToString());
                    ProjectData.ClearProjectError();
                }
            }

            /// <summary>
            /// Removes each character from U+0000 to U+001F, tab, line feed and carriage return
            /// included; e.g. "A\tB\r\nC" becomes "ABC".
            /// </summary>
            private string ReplaceControlCharacters(string tmpString)
            {
                string result;
                string pattern = "[\\x00\\x01\\x02\\x03\\x04\\x05\\x06\\x07\\x08\\x09\\x0A\\x0B\\x0C\\x0D\\x0E\\x0F\\x10\\x11\\x12\\x13\\x14\\x15\\x16\\x17\\x18\\x19\\x1A\\x1B\\x1C\\x1D\\x1E\\x1F]";
                rgx = new Regex(pattern);
                result = rgx.Replace(tmpString, "");
                if (rgx != null)
                {
                    rgx = null;
                }

                return result;
            }
        }

        /// <summary>
        /// Applies the XSLT stylesheet to the generic XML file, writes the customer XML file and
        /// reports completion with the customer path.
        /// </summary>
        private class TransformStream
        {
            public delegate void XMLTransformationErrorEventHandler(string sender, string ErrorMessage);

            public delegate void XMLTransformationIsDoneEventHandler(string caseNumber, string XMLFileName);

            /// <summary>
            /// Stylesheet path, set through XSLTRulesFile and loaded anew on every DoTransform.
            /// </summary>
            internal string m_XSLTRulesFile;

            /// <summary>
            /// Customer output folder, ending in a backslash when set through CustomerXMLFilePath.
            /// </summary>
            internal string m_CustomerXMLFilePath;

            private XmlWriter Writer;

            private XsltSettings XSLTSettings;

            private XslCompiledTransform XSLTTransform;

            private XMLTransformationIsDoneEventHandler XMLTransformationIsDoneEvent;
            private XMLTransformationErrorEventHandler XMLTransformationErrorEvent;
            public TransformStream()
            {
                m_XSLTRulesFile = "";
                m_CustomerXMLFilePath = "";
            }

            /// <summary>
            /// Same lock-free add/remove pattern as ReadStream.FileReadIsDone.
            /// </summary>
            internal event XMLTransformationIsDoneEventHandler XMLTransformationIsDone
            {
                add
                {
                    XMLTransformationIsDoneEventHandler currentEventHandler = XMLTransformationIsDoneEvent;
                    XMLTransformationIsDoneEventHandler xMLTransformationIsDoneEventHandler;
                    do
                    {
                        xMLTransformationIsDoneEventHandler = currentEventHandler;
                        XMLTransformationIsDoneEventHandler combinedEventHandler = (XMLTransformationIsDoneEventHandler)Delegate.Combine(xMLTransformationIsDoneEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLTransformationIsDoneEvent, combinedEventHandler, xMLTransformationIsDoneEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLTransformationIsDoneEventHandler));
                }
                remove
                {
                    XMLTransformationIsDoneEventHandler currentEventHandler = XMLTransformationIsDoneEvent;
                    XMLTransformationIsDoneEventHandler xMLTransformationIsDoneEventHandler;
                    do
                    {
                        xMLTransformationIsDoneEventHandler = currentEventHandler;
                        XMLTransformationIsDoneEventHandler removedEventHandler = (XMLTransformationIsDoneEventHandler)Delegate.Remove(xMLTransformationIsDoneEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLTransformationIsDoneEvent, removedEventHandler, xMLTransformationIsDoneEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLTransformationIsDoneEventHandler));
                }
            }

            /// <summary>
            /// Same lock-free add/remove pattern as ReadStream.FileReadIsDone.
            /// </summary>
            internal event XMLTransformationErrorEventHandler XMLTransformationError
            {
                add
                {
                    XMLTransformationErrorEventHandler currentEventHandler = XMLTransformationErrorEvent;
                    XMLTransformationErrorEventHandler xMLTransformationErrorEventHandler;
                    do
                    {
                        xMLTransformationErrorEventHandler = currentEventHandler;
                        XMLTransformationErrorEventHandler combinedEventHandler = (XMLTransformationErrorEventHandler)Delegate.Combine(xMLTransformationErrorEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLTransformationErrorEvent, combinedEventHandler, xMLTransformationErrorEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLTransformationErrorEventHandler));
                }
                remove
                {
                    XMLTransformationErrorEventHandler currentEventHandler = XMLTransformationErrorEvent;
                    XMLTransformationErrorEventHandler xMLTransformationErrorEventHandler;
                    do
                    {
                        xMLTransformationErrorEventHandler = currentEventHandler;
                        XMLTransformationErrorEventHandler removedEventHandler = (XMLTransformationErrorEventHandler)Delegate.Remove(xMLTransformationErrorEventHandler, value);
                        currentEventHandler = Interlocked.CompareExchange(ref XMLTransformationErrorEvent, removedEventHandler, xMLTransformationErrorEventHandler);
                    }
                    while (!object.ReferenceEquals(currentEventHandler, xMLTransformationErrorEventHandler));
                }
            }

            /// <summary>
            /// XMLFilename is the full path of the generic input and Filename the bare output name,
            /// which gets the customer folder in front. Each call builds a new compiled transform
            /// and loads the stylesheet again.
            /// </summary>
            internal void DoTransform(string caseNumber, string XMLFilename, string Filename)
            {
                DoGarbageCollection();
                Filename = m_CustomerXMLFilePath + Filename;
                try
                {
                    XSLTSettings = new XsltSettings();
                    XSLTTransform = new XslCompiledTransform();
                    XSLTSettings.EnableScript = true;
                    XslCompiledTransform xSLTTransform = XSLTTransform;
                    Writer = XmlWriter.Create(Filename, XSLTTransform.OutputSettings);
                    // XmlUrlResolver lets the stylesheet resolve relative references such as
                    // xsl:include and xsl:import.
                    xSLTTransform.Load(m_XSLTRulesFile, XSLTSettings, new XmlUrlResolver());
                    // Transform reads the generic file by its path and writes the result into
                    // Writer.
                    xSLTTransform.Transform(XMLFilename, Writer);
                    Writer.Flush();
                    Writer.Close();
                    // The completion handler runs inside this try. An exception from GetDataStream
                    // or from a CompleteForWebService handler is therefore reported here as an
                    // ZALVERO_XSLTTransform error.
                    XMLTransformationIsDoneEventHandler xMLTransformationIsDoneEvent = XMLTransformationIsDoneEvent;
                    xMLTransformationIsDoneEvent?.Invoke(caseNumber, Filename);
                }
                catch (XsltCompileException ex)
                {
                    // The three catches behave the same way: each reports only ex.Message under
                    // the sender name "ZALVERO_XSLTTransform".
                    ProjectData.SetProjectError(ex);
                    XMLTransformationErrorEventHandler xMLTransformationErrorEvent = XMLTransformationErrorEvent;
                    xMLTransformationErrorEvent?.Invoke("ZALVERO_XSLTTransform", ex.Message);
                    ProjectData.ClearProjectError();
                }
                catch (XsltException ex)
                {
                    ProjectData.SetProjectError(ex);
                    XMLTransformationErrorEventHandler xMLTransformationErrorEvent = XMLTransformationErrorEvent;
                    xMLTransformationErrorEvent?.Invoke("ZALVERO_XSLTTransform", ex.Message);
                    ProjectData.ClearProjectError();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    XMLTransformationErrorEventHandler xMLTransformationErrorEvent = XMLTransformationErrorEvent;
                    xMLTransformationErrorEvent?.Invoke("ZALVERO_XSLTTransform", ex.Message);
                    ProjectData.ClearProjectError();
                }
            }

            /// <summary>
            /// Drops references only; on success DoTransform has already closed Writer.
            /// </summary>
            internal void DoGarbageCollection()
            {
                if (Writer != null)
                {
                    Writer = null;
                }

                if (XSLTSettings != null)
                {
                    XSLTSettings = null;
                }

                if (XSLTTransform != null)
                {
                    XSLTTransform = null;
                }
            }
        }
    }
}
