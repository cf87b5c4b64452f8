/*
 * Converts a text export into XML in two stages and reports completion or errors through events.
 * ZALVERO_XMLConversion connects three private workers. ReadStream parses the input file into a
 * list of key/value records. ConvertStream maps those records to an intermediate XML file using a
 * rules document, and TransformStream applies an XSLT stylesheet to that file to produce the final
 * output. Each stage raises an event that the outer class handles by starting the next stage, so a
 * single DoConversion call runs the whole chain on the caller's thread. The rules files and output
 * folders must be set through the public properties before converting.
 */
namespace TraCS_Data_Share.ZALVEROConvertToXML
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Xml;
    using System.Xml.Xsl;

    /// <summary>
    /// The three workers are created once in the constructor and reused for every conversion, so
    /// consecutive calls share the same workers and the paths set on them.
    /// </summary>
    public class ZALVERO_XMLConversion
    {
        /// <summary>
        /// Raised with the name of the stage that failed, such as ZALVERO_FileReader, and the error
        /// text; the stages report their failures here instead of throwing them to the caller.
        /// </summary>
        public delegate void ApplicationErrorEventHandler(string ClassName, string ErrorMessage);

        /// <summary>
        /// Raised after the final file is written. The argument is the bare intermediate name, such
        /// as AC123.xml, and not the path of the final output file.
        /// </summary>
        public delegate void CompleteEventHandler(string Filename);

        public event CompleteEventHandler Complete;

        public event ApplicationErrorEventHandler ApplicationError;

        /// <summary>
        /// When true, the input file is deleted once it has been read, and the intermediate XML
        /// file is deleted once the transform is done.
        /// </summary>
        private bool m_DeleteFiles;
        private ReadStream _localReader;
        private ConvertStream _localConversion;
        private TransformStream _localTransform;

        public ZALVERO_XMLConversion()
        {
            this.m_DeleteFiles = false;
            this.localReader = new ReadStream();
            this.localConversion = new ConvertStream();
            this.localTransform = new TransformStream();
        }

        /// <summary>
        /// The setter moves the read-done and read-error handlers from the old reader to the new
        /// one, so replacing or nulling a worker also detaches its handlers.
        /// </summary>
        private ReadStream localReader
        {
            get
            {
                return this._localReader;
            }
            set
            {
                if (this._localReader != null)
                {
                    this._localReader.FileReadIsDone -= this.ReadStream_FileReadIsDone;
                    this._localReader.FileReaderError -= this.ReadStream_FileReaderError;
                }
                this._localReader = value;
                if (this._localReader != null)
                {
                    this._localReader.FileReadIsDone += this.ReadStream_FileReadIsDone;
                    this._localReader.FileReaderError += this.ReadStream_FileReaderError;
                }
            }
        }

        /// <summary>
        /// Same handler hand-over as the reader property, for the conversion-done and
        /// conversion-error events.
        /// </summary>
        private ConvertStream localConversion
        {
            get
            {
                return this._localConversion;
            }
            set
            {
                if (this._localConversion != null)
                {
                    this._localConversion.XMLConversionIsDone -= this.ConvertStream_XMLConversionIsDone;
                    this._localConversion.XMLProxyError -= this.ConvertStream_XMLProxyError;
                }
                this._localConversion = value;
                if (this._localConversion != null)
                {
                    this._localConversion.XMLConversionIsDone += this.ConvertStream_XMLConversionIsDone;
                    this._localConversion.XMLProxyError += this.ConvertStream_XMLProxyError;
                }
            }
        }

        /// <summary>
        /// Same handler hand-over as the reader property, for the transform-done and
        /// transform-error events.
        /// </summary>
        private TransformStream localTransform
        {
            get
            {
                return this._localTransform;
            }
            set
            {
                if (this._localTransform != null)
                {
                    this._localTransform.XMLTransformationIsDone -= this.TransformStream_XMLTransformationIsDone;
                    this._localTransform.XMLTransformationError -= this.TransformStream_XMLTransformationError;
                }
                this._localTransform = value;
                if (this._localTransform != null)
                {
                    this._localTransform.XMLTransformationIsDone += this.TransformStream_XMLTransformationIsDone;
                    this._localTransform.XMLTransformationError += this.TransformStream_XMLTransformationError;
                }
            }
        }

        /// <summary>
        /// Exposed as text and converted by the Visual Basic conversion rules. The getter returns
        /// True or False, and the setter throws on text that Conversions.ToBoolean cannot parse.
        /// </summary>
        public string DeleteFiles
        {
            get
            {
                return Conversions.ToString(this.m_DeleteFiles);
            }
            set
            {
                this.m_DeleteFiles = Conversions.ToBoolean(value);
            }
        }

        /// <summary>
        /// Stylesheet for the second stage; DoTransform loads it again on every conversion.
        /// </summary>
        public string XSLTRulesFile
        {
            get
            {
                return this.localTransform.m_XSLTRulesFile;
            }
            set
            {
                this.localTransform.m_XSLTRulesFile = value;
            }
        }

        /// <summary>
        /// Folder for the final transformed file; a backslash and the output name are appended to
        /// this path.
        /// </summary>
        public string CustomerXMLFilePath
        {
            get
            {
                return this.localTransform.m_CustomerXMLFilePath;
            }
            set
            {
                this.localTransform.m_CustomerXMLFilePath = value;
            }
        }

        /// <summary>
        /// Rules document that maps record keys to XML nodes; DoConvert loads it at the start of
        /// every conversion.
        /// </summary>
        public string XMLRulesFile
        {
            get
            {
                return this.localConversion.m_XMLRulesFile;
            }
            set
            {
                this.localConversion.m_XMLRulesFile = value;
            }
        }

        /// <summary>
        /// Folder for the intermediate XML file. The path of that file is rebuilt from this folder
        /// when the file is deleted after the transform.
        /// </summary>
        public string ZALVEROGenericFilePath
        {
            get
            {
                return this.localConversion.m_ZALVEROGenericFilePath;
            }
            set
            {
                this.localConversion.m_ZALVEROGenericFilePath = value;
            }
        }

        private void DoGarbageCollection()
        {
            if (!Information.IsNothing(this.localReader))
            {
                this.localReader = null;
            }
            if (!Information.IsNothing(this.localConversion))
            {
                this.localConversion = null;
            }
            if (!Information.IsNothing(this.localTransform))
            {
                this.localTransform = null;
            }
        }

        /// <summary>
        /// Deletes the file if it exists and skips an empty name. A failure is reported through
        /// ApplicationError and does not stop the conversion.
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
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ApplicationErrorEventHandler handler = this.ApplicationError;
                if (handler != null)
                {
                    handler("ZALVERO_XMLConversion", exception.Message);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns only after the read, conversion and transform handlers have all run, or after an
        /// error has been reported.
        /// </summary>
        public void DoConversion(string Filename)
        {
            this.localReader.DoRead(Filename);
        }

        public void DoConversion(StreamReader TextStream)
        {
            this.localReader.DoRead(TextStream);
        }

        /// <summary>
        /// Builds the intermediate name from the text between the last backslash and the last dot.
        /// For C:\in\AC123.txt those indexes are 5 and 11, so Substring(6, 5) gives AC123 and the
        /// name becomes AC123.xml. The path must have a dot after its last backslash, or Substring
        /// throws and DoRead's catch reports the exception. Deleting the input at this point is
        /// possible because the records are already held in memory.
        /// </summary>
        private void ReadStream_FileReadIsDone(string Filename, List<string> ReturnedList, bool IsArrayValid)
        {
            string xmlName = Filename.Substring(Filename.LastIndexOf(@"\") + 1, Filename.LastIndexOf(".") - 1 - Filename.LastIndexOf(@"\")) + ".xml";
            if (this.m_DeleteFiles)
            {
                this.DoDelete(Filename);
            }
            this.localConversion.DoConvert(xmlName, ReturnedList);
        }

        /// <summary>
        /// Receives the full path of the intermediate file and uses it as the transform input. The
        /// same name without its folder is also passed, and DoTransform builds the output name from
        /// it.
        /// </summary>
        private void ConvertStream_XMLConversionIsDone(string XMLFileName)
        {
            string xmlName = XMLFileName.Substring(XMLFileName.LastIndexOf(@"\") + 1, XMLFileName.LastIndexOf(".") - 1 - XMLFileName.LastIndexOf(@"\")) + ".xml";
            this.localTransform.DoTransform(XMLFileName, xmlName);
        }

        /// <summary>
        /// XMLFileName is the bare name returned by DoTransform, so the path of the intermediate
        /// file is rebuilt from the generic folder before the optional delete. Complete is raised
        /// after the delete, using that bare name.
        /// </summary>
        private void TransformStream_XMLTransformationIsDone(string XMLFileName)
        {
            // The name has no backslash, so LastIndexOf returns -1, the substring starts at 0, and
            // this step only sets the extension back to .xml.
            string genericFile = XMLFileName.Substring(XMLFileName.LastIndexOf(@"\") + 1, XMLFileName.LastIndexOf(".") - 1 - XMLFileName.LastIndexOf(@"\")) + ".xml";
            genericFile = this.localConversion.m_ZALVEROGenericFilePath + @"\" + genericFile;
            if (this.m_DeleteFiles)
            {
                this.DoDelete(genericFile);
            }
            CompleteEventHandler handler = this.Complete;
            if (handler != null)
            {
                handler(XMLFileName);
            }
        }

        /// <summary>
        /// Passes transform errors on unchanged; the sender text names the stage.
        /// </summary>
        private void TransformStream_XMLTransformationError(string sender, string ErrorMessage)
        {
            ApplicationErrorEventHandler handler = this.ApplicationError;
            if (handler != null)
            {
                handler(sender, ErrorMessage);
            }
        }

        /// <summary>
        /// Passes conversion errors on unchanged.
        /// </summary>
        private void ConvertStream_XMLProxyError(string sender, string ErrorMessage)
        {
            ApplicationErrorEventHandler handler = this.ApplicationError;
            if (handler != null)
            {
                handler(sender, ErrorMessage);
            }
        }

        /// <summary>
        /// Passes reader errors on unchanged.
        /// </summary>
        private void ReadStream_FileReaderError(string sender, string ErrorMessage)
        {
            ApplicationErrorEventHandler handler = this.ApplicationError;
            if (handler != null)
            {
                handler(sender, ErrorMessage);
            }
        }

        /// <summary>
        /// Writes records as XML according to a rules document. The rules' document element holds a
        /// ROOTNODE child, a ROOTNODE.STARTOFCASE child and one child named after each record key.
        /// Each key node gives NodeName and NodeType. A key node that has children describes
        /// fixed-width fields, each with a 1-based Start and a Length.
        /// </summary>
        private class ConvertStream
        {
            internal string m_ZALVEROGenericFilePath;
            internal string m_XMLRulesFile;
            private XmlDocument XMLParseRules;
            internal delegate void XMLConversionIsDoneEventHandler(string XMLFileName);

            internal delegate void XMLProxyErrorEventHandler(string sender, string ErrorMessage);

            internal event XMLConversionIsDoneEventHandler XMLConversionIsDone;

            internal event XMLProxyErrorEventHandler XMLProxyError;

            private Regex rgx;
            private XmlWriter Writer;
            private XmlWriterSettings WriterSettings;

            public ConvertStream()
            {
                this.m_XMLRulesFile = "";
                this.m_ZALVEROGenericFilePath = "";
                this.XMLParseRules = null;
                this.Writer = null;
                this.WriterSettings = null;
                this.rgx = null;
            }

            /// <summary>
            /// Filename is the bare intermediate name. Loading the rules and creating the writer
            /// happen before the try block, so a failure there is not reported through
            /// XMLProxyError; it propagates to DoRead's catch and is reported as a reader error.
            /// </summary>
            internal void DoConvert(string Filename, List<string> RecordSet)
            {
                string key = "";
                string recordValue = "";
                string fieldText = "";
                long recordIndex = 0L;
                long childIndex = 0L;
                short separatorIndex = 0;
                XmlNode node = null;
                short startPosition = 0;
                short fieldLength = 0;
                bool closeCase = false;
                // The first two letters of the name, upper-cased, become the TypeOfCase attribute
                // on each case element; for AC123.xml that is AC. A name shorter than two
                // characters throws here.
                string caseType = Filename.Substring(0, 2).ToUpper();
                this.DoGarbageCollection();
                this.XMLParseRules = new XmlDocument();
                // With a null resolver, loading the rules does not fetch external DTDs or
                // entities.
                this.XMLParseRules.XmlResolver = null;
                this.XMLParseRules.Load(this.m_XMLRulesFile);
                this.WriterSettings = new XmlWriterSettings();
                XmlWriterSettings writerSettings = this.WriterSettings;
                // With CheckCharacters off, characters that are invalid in XML are written through
                // instead of causing an exception. CloseOutput makes Close also close the file.
                writerSettings.CheckCharacters = false;
                writerSettings.CloseOutput = true;
                writerSettings.NewLineHandling = NewLineHandling.None;
                writerSettings.Indent = false;
                writerSettings.ConformanceLevel = ConformanceLevel.Auto;
                writerSettings.OmitXmlDeclaration = false;
                writerSettings.Encoding = Encoding.UTF8;
                Filename = this.m_ZALVEROGenericFilePath + @"\" + Filename;
                // The output path is the generic folder, a backslash and the bare name;
                // XmlWriter.Create replaces any existing file with that name.
                this.Writer = XmlWriter.Create(Filename, this.WriterSettings);
                this.Writer.WriteStartDocument();
                try
                {
                    node = null;
                    node = this.XMLParseRules.DocumentElement.SelectSingleNode("ROOTNODE");
                    if (!Information.IsNothing(node))
                    {
                        // The root element is named by the NodeName attribute of ROOTNODE. Every
                        // key node also needs NodeName, and every node written directly needs
                        // NodeType.
                        this.Writer.WriteStartElement(node.Attributes["NodeName"].Value);
                        // This is the reader's own Records list. It stays locked while the records
                        // are written and is cleared after the done event returns.
                        lock (RecordSet)
                        {
                            if (RecordSet.Count > 0)
                            {
                                long lastRecord = RecordSet.Count - 1L;
                                recordIndex = 0L;
                                while (recordIndex <= lastRecord)
                                {
                                    // Each record is the key, character 251, then the value, as
                                    // ReadStream builds it. When the separator is missing or at
                                    // position 0, key and value keep the values from the previous
                                    // record.
                                    separatorIndex = (short)RecordSet[(int)recordIndex].IndexOf(Strings.Chr(251));
                                    if (separatorIndex > 0)
                                    {
                                        key = RecordSet[(int)recordIndex].Substring(0, separatorIndex);
                                        recordValue = RecordSet[(int)recordIndex].Substring(separatorIndex + 1);
                                    }
                                    // Keys are matched in upper case. Any key not listed below is
                                    // looked up by that name directly under the rules' document
                                    // element.
                                    switch (key.ToUpper())
                                    {
                                        // HEADER opens a case element named by
                                        // ROOTNODE.STARTOFCASE and leaves it open, so the records
                                        // that follow are written inside it.
                                        case "HEADER":
                                            if (!Information.IsNothing(node))
                                            {
                                                node = null;
                                            }
                                            node = this.XMLParseRules.DocumentElement.SelectSingleNode("ROOTNODE.STARTOFCASE");
                                            if (!Information.IsNothing(node))
                                            {
                                                this.Writer.WriteStartElement(node.Attributes["NodeName"].Value);
                                                this.Writer.WriteAttributeString("TypeOfCase", caseType);
                                                closeCase = false;
                                            }
                                            break;

                                        // These keys write nothing and cancel any pending close.
                                        case "FOOTER":
                                        case "NUMBEROFRECORDS":
                                        case "END DATA SUBMISSION":
                                            closeCase = false;
                                            break;

                                        // ACTIVITY TYPE writes nothing itself but sets closeCase,
                                        // so the innermost open element is closed after this
                                        // record. The flag stays set until a HEADER, one of the
                                        // keys above or a file key clears it, so each record in
                                        // between also writes a full end element.
                                        case "ACTIVITY TYPE":
                                            closeCase = true;
                                            break;

                                        // File records split their value into fixed-width fields.
                                        // In this branch a Length of 0 takes the rest of the
                                        // value, and the BASE64 type writes the text raw, without
                                        // escaping.
                                        case "IMAGEFILE":
                                        case "SIGFILE":
                                        case "ACCDIAGFILE":
                                            if (!Information.IsNothing(node))
                                            {
                                                node = null;
                                            }
                                            node = this.XMLParseRules.DocumentElement.SelectSingleNode(key);
                                            if (!Information.IsNothing(node))
                                            {
                                                this.Writer.WriteStartElement(node.Attributes["NodeName"].Value);
                                                if (node.HasChildNodes)
                                                {
                                                    long lastChild = node.ChildNodes.Count - 1L;
                                                    childIndex = 0L;
                                                    while (childIndex <= lastChild)
                                                    {
                                                        // Start is 1-based in the rules. With value
                                                        // ABCDEFGH, Start 3 and Length 4 give index 2 and
                                                        // CDEF. With value ABCDE the same field overruns, so
                                                        // the text from index 2 to the end gives CDE. A
                                                        // Start beyond the end of the value gives an empty
                                                        // field.
                                                        startPosition = (short)Conversions.ToInteger(node.ChildNodes.Item((int)childIndex).Attributes["Start"].Value);
                                                        startPosition = (short)(startPosition - 1);
                                                        fieldLength = (short)Conversions.ToInteger(node.ChildNodes.Item((int)childIndex).Attributes["Length"].Value);
                                                        if (startPosition > recordValue.Length)
                                                        {
                                                            fieldText = "";
                                                        }
                                                        else if ((startPosition + fieldLength) > recordValue.Length)
                                                        {
                                                            fieldText = recordValue.Substring(startPosition, recordValue.Length - startPosition);
                                                        }
                                                        else if (fieldLength == 0)
                                                        {
                                                            fieldText = recordValue.Substring(startPosition);
                                                        }
                                                        else
                                                        {
                                                            fieldText = recordValue.Substring(startPosition, fieldLength);
                                                        }
                                                        this.Writer.WriteStartElement(node.ChildNodes.Item((int)childIndex).Attributes["NodeName"].Value);
                                                        switch (node.ChildNodes.Item((int)childIndex).Attributes["NodeType"].Value.ToUpper())
                                                        {
                                                            // ELEMENT text has its control characters removed
                                                            // before trimming; CDATA and COMMENT text is only
                                                            // trimmed.
                                                            case "ELEMENT":
                                                                fieldText = this.ReplaceControlCharacters(fieldText);
                                                                this.Writer.WriteString(Strings.Trim(fieldText));
                                                                this.Writer.WriteEndElement();
                                                                break;

                                                            case "CDATA":
                                                                this.Writer.WriteCData(Strings.Trim(fieldText));
                                                                this.Writer.WriteEndElement();
                                                                break;

                                                            case "COMMENT":
                                                                this.Writer.WriteComment(Strings.Trim(fieldText));
                                                                this.Writer.WriteEndElement();
                                                                break;

                                                            case "BASE64":
                                                                this.Writer.WriteRaw(Strings.Trim(fieldText));
                                                                this.Writer.WriteEndElement();
                                                                break;
                                                        }
                                                        childIndex += 1L;
                                                    }
                                                }
                                                // Closes the file element and clears any pending
                                                // case close.
                                                this.Writer.WriteEndElement();
                                                closeCase = false;
                                            }
                                            break;

                                        // For any other key, a node without children writes the
                                        // whole value as one element, and a node with children
                                        // splits the value into fixed-width fields.
                                        default:
                                            if (!Information.IsNothing(node))
                                            {
                                                node = null;
                                            }
                                            node = this.XMLParseRules.DocumentElement.SelectSingleNode(key);
                                            if (!Information.IsNothing(node))
                                            {
                                                if (!node.HasChildNodes)
                                                {
                                                    this.Writer.WriteStartElement(node.Attributes["NodeName"].Value);
                                                    switch (node.Attributes["NodeType"].Value.ToUpper())
                                                    {
                                                        case "ELEMENT":
                                                            recordValue = this.ReplaceControlCharacters(recordValue);
                                                            this.Writer.WriteString(Strings.Trim(recordValue));
                                                            break;

                                                        case "CDATA":
                                                            this.Writer.WriteCData(Strings.Trim(recordValue));
                                                            break;

                                                        case "COMMENT":
                                                            this.Writer.WriteComment(Strings.Trim(recordValue));
                                                            break;
                                                    }
                                                    this.Writer.WriteEndElement();
                                                }
                                                else
                                                {
                                                    this.Writer.WriteStartElement(node.Attributes["NodeName"].Value);
                                                    // Unlike the file branch, a Length of 0 here gives
                                                    // an empty field, because Substring(start, 0) is
                                                    // taken whenever the field does not overrun.
                                                    long lastChild = node.ChildNodes.Count - 1L;
                                                    childIndex = 0L;
                                                    while (childIndex <= lastChild)
                                                    {
                                                        startPosition = (short)Conversions.ToInteger(node.ChildNodes.Item((int)childIndex).Attributes["Start"].Value);
                                                        startPosition = (short)(startPosition - 1);
                                                        fieldLength = (short)Conversions.ToInteger(node.ChildNodes.Item((int)childIndex).Attributes["Length"].Value);
                                                        if (startPosition > recordValue.Length)
                                                        {
                                                            fieldText = "";
                                                        }
                                                        else if ((startPosition + fieldLength) > recordValue.Length)
                                                        {
                                                            fieldText = recordValue.Substring(startPosition, recordValue.Length - startPosition);
                                                        }
                                                        else
                                                        {
                                                            fieldText = recordValue.Substring(startPosition, fieldLength);
                                                        }
                                                        // The field is trimmed before the empty check, so a
                                                        // field that holds only spaces counts as empty.
                                                        fieldText = Strings.Trim(fieldText);
                                                        // IncludeEmptyFields on the parent node decides
                                                        // whether empty fields still get an element. The
                                                        // attribute must exist on every node that has
                                                        // children; otherwise reading its Value fails and
                                                        // the error is reported through XMLProxyError.
                                                        if (node.Attributes["IncludeEmptyFields"].Value.ToUpper() == "YES")
                                                        {
                                                            this.Writer.WriteStartElement(node.ChildNodes.Item((int)childIndex).Attributes["NodeName"].Value);
                                                            switch (node.ChildNodes.Item((int)childIndex).Attributes["NodeType"].Value.ToUpper())
                                                            {
                                                                case "ELEMENT":
                                                                    fieldText = this.ReplaceControlCharacters(fieldText);
                                                                    this.Writer.WriteString(Strings.Trim(fieldText));
                                                                    break;

                                                                case "CDATA":
                                                                    this.Writer.WriteCData(Strings.Trim(fieldText));
                                                                    break;

                                                                case "COMMENT":
                                                                    this.Writer.WriteComment(Strings.Trim(fieldText));
                                                                    break;
                                                            }
                                                            this.Writer.WriteEndElement();
                                                        }
                                                        else if (fieldText != string.Empty)
                                                        {
                                                            this.Writer.WriteStartElement(node.ChildNodes.Item((int)childIndex).Attributes["NodeName"].Value);
                                                            switch (node.ChildNodes.Item((int)childIndex).Attributes["NodeType"].Value.ToUpper())
                                                            {
                                                                case "ELEMENT":
                                                                    fieldText = this.ReplaceControlCharacters(fieldText);
                                                                    this.Writer.WriteString(Strings.Trim(fieldText));
                                                                    break;

                                                                case "CDATA":
                                                                    this.Writer.WriteCData(Strings.Trim(fieldText));
                                                                    break;

                                                                case "COMMENT":
                                                                    this.Writer.WriteComment(Strings.Trim(fieldText));
                                                                    break;
                                                            }
                                                            this.Writer.WriteEndElement();
                                                        }
                                                        childIndex += 1L;
                                                    }
                                                    this.Writer.WriteEndElement();
                                                }
                                            }
                                            break;
                                    }
                                    // Closes whatever element is innermost at this point; after a
                                    // HEADER, that is the case element.
                                    if (closeCase)
                                    {
                                        this.Writer.WriteFullEndElement();
                                    }
                                    recordIndex += 1L;
                                }
                            }
                        }
                        // Closes the root element.
                        this.Writer.WriteFullEndElement();
                    }
                    // The file is closed before the done event so that the transform can open it
                    // for reading.
                    this.Writer.Flush();
                    this.Writer.Close();
                    XMLConversionIsDoneEventHandler conversionIsDone = this.XMLConversionIsDone;
                    if (conversionIsDone != null)
                    {
                        conversionIsDone(Filename);
                    }
                    // The handlers behind the event run synchronously, so the list is cleared only
                    // after the transform has finished.
                    RecordSet.Clear();
                }
                catch (XmlException exception)
                {
                    ProjectData.SetProjectError(exception);
                    XMLProxyErrorEventHandler proxyError = this.XMLProxyError;
                    if (proxyError != null)
                    {
                        proxyError("ZALVERO_XMLProxy", exception.ToString());
                    }
                    ProjectData.ClearProjectError();
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    XMLProxyErrorEventHandler proxyError = this.XMLProxyError;
                    if (proxyError != null)
                    {
                        proxyError("ZALVERO_XMLProxy", exception.ToString());
                    }
                    ProjectData.ClearProjectError();
                }
            }

            /// <summary>
            /// Drops the rules, writer and regex left from the previous conversion; DoConvert calls
            /// this first.
            /// </summary>
            internal void DoGarbageCollection()
            {
                if (!Information.IsNothing(this.XMLParseRules))
                {
                    this.XMLParseRules = null;
                }
                if (!Information.IsNothing(this.WriterSettings))
                {
                    this.WriterSettings = null;
                }
                if (!Information.IsNothing(this.Writer))
                {
                    this.Writer = null;
                }
                if (!Information.IsNothing(this.rgx))
                {
                    this.rgx = null;
                }
            }

            /// <summary>
            /// Removes every character from 0x00 to 0x1F, including tab, carriage return and line
            /// feed, so a multi-line value becomes one line: A, a line break, then B becomes AB.
            /// </summary>
            private string ReplaceControlCharacters(string tmpString)
            {
                string str;
                string pattern = "[\\x00\\x01\\x02\\x03\\x04\\x05\\x06\\x07\\x08\\x09\\x0A\\x0B\\x0C\\x0D\\x0E\\x0F\\x10\\x11\\x12\\x13\\x14\\x15\\x16\\x17\\x18\\x19\\x1A\\x1B\\x1C\\x1D\\x1E\\x1F]";
                this.rgx = new Regex(pattern);
                str = this.rgx.Replace(tmpString, "");
                if (!Information.IsNothing(this.rgx))
                {
                    this.rgx = null;
                }
                return str;
            }
        }

        /// <summary>
        /// Parses the input text file into a list of strings of the form key, character 251, value,
        /// with one string for each logical record.
        /// </summary>
        private class ReadStream
        {
            internal delegate void FileReadIsDoneEventHandler(string Filename, List<string> ReturnedList, bool IsArrayValid);

            internal delegate void FileReaderErrorEventHandler(string sender, string ErrorMessage);

            internal event FileReadIsDoneEventHandler FileReadIsDone;

            internal event FileReaderErrorEventHandler FileReaderError;

            private Stream filesystem;
            /// <summary>
            /// Set true once the file has been read to the end and false when reading fails; the
            /// value is passed with the done event.
            /// </summary>
            private bool IsArrayValid;
            private Regex rgx;
            private List<string> Records;
            private StreamReader strReader;

            public ReadStream()
            {
                this.Records = null;
                this.filesystem = null;
                this.strReader = null;
                this.rgx = null;
                this.IsArrayValid = false;
            }

            /// <summary>
            /// Treats each character's code as a byte, writes it as two hex digits and reads the
            /// joined digits as one number. For AB the codes 65 and 66 give 41 and 42, so
            /// &amp;H4142 is 16706. Right keeps the last two digits, so a code of 9 becomes 09.
            /// </summary>
            private long ConvertToDecimal(string sConvertStr)
            {
                long result;
                string[] hexParts = null;
                string hexText = "";
                long position = 0L;
                long index = 0L;
                position = 1L;
                long length = Strings.Len(sConvertStr);
                hexParts = new string[(int)(length + 1L)];
                long lastIndex = length - 1L;
                index = 0L;
                while (index <= lastIndex)
                {
                    hexParts[(int)index] = Strings.Right("0" + Conversion.Hex(Strings.Asc(Strings.Mid(sConvertStr, (int)position, 1))), 2);
                    hexText = hexText + hexParts[(int)index];
                    position += 1L;
                    index += 1L;
                }
                result = Conversions.ToLong("&H" + hexText);
                return result;
            }

            /// <summary>
            /// Drops the list, stream, reader and regex; DoRead calls this after ClearRecords.
            /// </summary>
            internal void DoGarbageCollection()
            {
                if (!Information.IsNothing(this.Records))
                {
                    this.Records = null;
                }
                if (!Information.IsNothing(this.filesystem))
                {
                    this.filesystem = null;
                }
                if (!Information.IsNothing(this.strReader))
                {
                    this.strReader = null;
                }
                if (!Information.IsNothing(this.rgx))
                {
                    this.rgx = null;
                }
            }

            /// <summary>
            /// Reads the file as Windows-1252 text and builds Records. The list passed to
            /// FileReadIsDone is this reader's own list.
            /// </summary>
            internal void DoRead(string FileName)
            {
                int position;
                string line = "";
                string key = "";
                string recordValue = "";
                string imageData = "";
                string lengthText = "";
                long imageLength = 0L;
                string imageHeader = "";
                int separator = 251;
                string pattern = "=";
                // ClearRecords empties the previous list before its reference is dropped.
                this.ClearRecords();
                this.DoGarbageCollection();
                try
                {
                    this.Records = new List<string>();
                    this.Records.Capacity = 73000000;
                    Thread.Sleep(0);
                    // FileShare.Read lets other readers open the file while it is being read.
                    this.filesystem = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    this.strReader = new StreamReader(this.filesystem, Encoding.GetEncoding(1252));
                    this.strReader.BaseStream.Seek(0L, SeekOrigin.Begin);
                    while (this.strReader.Peek() > -1)
                    {
                        line = this.strReader.ReadLine().ToString();
                        // A line that starts with the marker character is a structured record; any
                        // other line is handled as a key=value line.
                        position = line.IndexOf("û");
                        if (position == 0)
                        {
                            // At least two characters must come before the first comma: the marker
                            // and at least one letter.
                            position = line.IndexOf(",");
                            if (position > 1)
                            {
                                key = line.Substring(0, position);
                                if (key != "")
                                {
                                    // An image record states its data length and may span several
                                    // physical lines. After the comma, four characters are
                                    // skipped, the next ten give the length through
                                    // ConvertToDecimal, the next twelve are a header, and the data
                                    // starts 27 characters after the comma.
                                    if (key == "ûIMAGEFILE")
                                    {
                                        lengthText = line.Substring(position + 5, 10);
                                        imageLength = this.ConvertToDecimal(lengthText);
                                        imageHeader = line.Substring(position + 15, 12);
                                        imageData = line.Substring(position + 27, (int)Math.Min(imageLength, line.Length - (position + 27)));
                                        // Continuation lines are appended without line breaks
                                        // until the data reaches the stated length.
                                        while (imageData.Length != imageLength)
                                        {
                                            imageData = imageData + this.strReader.ReadLine().ToString();
                                        }
                                        line = string.Empty;
                                        // The record is rebuilt with the length as decimal text,
                                        // and the four skipped characters are left out; field
                                        // positions in the rules refer to this rebuilt form.
                                        line = "ûIMAGEFILE," + Conversions.ToString(imageLength) + imageHeader + imageData;
                                    }
                                    else if (this.strReader.Peek() != separator)
                                    {
                                        while (this.strReader.Peek() != separator && this.strReader.Peek() > -1)
                                        {
                                            if (this.strReader.Peek() == 91)
                                            {
                                                break;
                                            }
                                            line = line + Environment.NewLine + this.strReader.ReadLine().ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The whole line is upper-cased, value included, and every = becomes a
                            // comma, so Name=Value becomes NAME,VALUE for DoParse.
                            line = line.ToUpper();
                            this.rgx = new Regex(pattern);
                            line = this.rgx.Replace(line, ",");
                            if (!Information.IsNothing(this.rgx))
                            {
                                this.rgx = null;
                            }
                        }
                        if (line != string.Empty)
                        {
                            // DoParse splits at the first comma; a line without one becomes a key
                            // with an empty value.
                            key = this.DoParse(line, "Name");
                            recordValue = this.DoParse(line, "Value");
                            if (key != "")
                            {
                                // The leading marker is removed from structured keys. A key in
                                // brackets loses its first and last characters, so [ABC] becomes
                                // ABC.
                                position = key.IndexOf(Strings.Chr(separator));
                                if (position == 0)
                                {
                                    key = key.Substring(position + 1);
                                }
                                position = key.IndexOf('[');
                                if (position == 0)
                                {
                                    key = key.Substring(position + 1, key.Length - 2);
                                }
                                // The key and value are joined with character 251, the same
                                // character that ConvertStream splits on.
                                this.Records.Add(key + Conversions.ToString(Strings.Chr(separator)) + recordValue);
                                this.Records.TrimExcess();
                            }
                        }
                        line = string.Empty;
                    }
                    this.strReader.Close();
                    this.strReader.Dispose();
                    this.filesystem.Close();
                    this.filesystem.Dispose();
                    // The done event runs the remaining stages synchronously, so any exception
                    // they let escape is caught below and reported as a reader error.
                    this.IsArrayValid = true;
                    FileReadIsDoneEventHandler fileReadIsDone = this.FileReadIsDone;
                    if (fileReadIsDone != null)
                    {
                        fileReadIsDone(FileName, this.Records, this.IsArrayValid);
                    }
                }
                catch (IOException exception)
                {
                    ProjectData.SetProjectError(exception);
                    FileReaderErrorEventHandler fileReaderError = this.FileReaderError;
                    if (fileReaderError != null)
                    {
                        fileReaderError("ZALVERO_FileReader", exception.Message);
                    }
                    this.IsArrayValid = false;
                    ProjectData.ClearProjectError();
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    FileReaderErrorEventHandler fileReaderError = this.FileReaderError;
                    if (fileReaderError != null)
                    {
                        fileReaderError("ZALVERO_FileReader", exception.Message);
                    }
                    this.IsArrayValid = false;
                    ProjectData.ClearProjectError();
                }
            }

            internal void DoRead(StreamReader TextStream)
            {
            }

            /// <summary>
            /// Name returns the text before the first comma, or the whole string when no comma
            /// follows position 0. Value returns the text after the first comma; if the next comma
            /// directly follows character 255, the text up to that comma is dropped too. For K, a
            /// comma, ab, character 255, a comma and rest, the value is rest.
            /// </summary>
            private string DoParse(string StringToParse, string NodeToParse)
            {
                string parsed = "";
                int index = 0;
                switch (NodeToParse)
                {
                    case "Name":
                        index = StringToParse.IndexOf(",");
                        if (index > 0)
                        {
                            parsed = StringToParse.Substring(0, index);
                            return parsed;
                        }
                        return StringToParse;

                    case "Value":
                        index = StringToParse.IndexOf(",");
                        if (index > 0)
                        {
                            parsed = StringToParse.Substring(index + 1);
                            index = parsed.IndexOf(",");
                            if (index > 0 && parsed[index - 1].ToString() == Conversions.ToString(Strings.Chr(0xff)))
                            {
                                parsed = parsed.Substring(index + 1);
                            }
                            return parsed;
                        }
                        return string.Empty;

                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Empties the existing list in place instead of replacing it.
            /// </summary>
            private void ClearRecords()
            {
                if (!Information.IsNothing(this.Records))
                {
                    this.Records.Clear();
                }
            }
        }

        /// <summary>
        /// Applies the XSLT rules file to the intermediate XML and writes the result to the
        /// customer folder, naming the file after the case type.
        /// </summary>
        private class TransformStream
        {
            internal string m_CustomerXMLFilePath;
            internal string m_XSLTRulesFile;
            internal delegate void XMLTransformationErrorEventHandler(string sender, string ErrorMessage);

            internal delegate void XMLTransformationIsDoneEventHandler(string XMLFileName);

            internal event XMLTransformationIsDoneEventHandler XMLTransformationIsDone;

            internal event XMLTransformationErrorEventHandler XMLTransformationError;

            private XmlWriter Writer;
            private XmlWriterSettings XMLWriterSettings;
            private XsltSettings XSLTSettings;
            private XslCompiledTransform XSLTTransform;

            public TransformStream()
            {
                this.m_XSLTRulesFile = "";
                this.m_CustomerXMLFilePath = "";
                this.Writer = null;
                this.XSLTSettings = null;
                this.XSLTTransform = null;
                this.XMLWriterSettings = null;
            }

            internal void DoGarbageCollection()
            {
                if (!Information.IsNothing(this.Writer))
                {
                    this.Writer = null;
                }
                if (!Information.IsNothing(this.XSLTSettings))
                {
                    this.XSLTSettings = null;
                }
                if (!Information.IsNothing(this.XSLTTransform))
                {
                    this.XSLTTransform = null;
                }
            }

            /// <summary>
            /// XMLFilename is the full path of the intermediate file. Filename is its bare name,
            /// from which the output name is built.
            /// </summary>
            internal void DoTransform(string XMLFilename, string Filename)
            {
                string originalFilename = Filename;
                this.DoGarbageCollection();
                // AC names become accident plus the rest of the name, and CN names become ticket
                // plus the rest: AC123.xml gives accident123.xml and CN77.xml gives ticket77.xml.
                // Other prefixes keep their name. The StartsWith check keeps a name that already
                // begins with accident, which also starts with AC, from being renamed again.
                string prefix = Filename.Substring(0, 2).ToUpper();
                if (prefix == "AC")
                {
                    if (!Filename.ToLower().StartsWith("accident"))
                    {
                        Filename = "accident" + Filename.Substring(2);
                    }
                }
                else if (prefix == "CN")
                {
                    Filename = "ticket" + Filename.Substring(2);
                }
                Filename = this.m_CustomerXMLFilePath + @"\" + Filename;
                try
                {
                    this.XSLTSettings = new XsltSettings();
                    this.XSLTTransform = new XslCompiledTransform();
                    this.XMLWriterSettings = new XmlWriterSettings();
                    // EnableScript allows embedded script blocks in the stylesheet, and the
                    // XmlUrlResolver passed to Load resolves its imports and includes.
                    this.XSLTSettings.EnableScript = true;
                    // Writes UTF-8 without a byte order mark.
                    this.XMLWriterSettings.Encoding = new UTF8Encoding(false);
                    XslCompiledTransform transform = this.XSLTTransform;
                    this.Writer = XmlWriter.Create(Filename, this.XMLWriterSettings);
                    transform.Load(this.m_XSLTRulesFile, this.XSLTSettings, new XmlUrlResolver());
                    transform.Transform(XMLFilename, this.Writer);
                    this.Writer.Flush();
                    this.Writer.Close();
                    XMLTransformationIsDoneEventHandler transformationIsDone = this.XMLTransformationIsDone;
                    if (transformationIsDone != null)
                    {
                        // The bare input name is raised, not the output path; the outer handler
                        // rebuilds the intermediate file's path from it.
                        transformationIsDone(originalFilename);
                    }
                }
                catch (XsltCompileException exception)
                {
                    ProjectData.SetProjectError(exception);
                    XMLTransformationErrorEventHandler transformationError = this.XMLTransformationError;
                    if (transformationError != null)
                    {
                        transformationError("ZALVERO_XSLTTransform", exception.Message);
                    }
                    ProjectData.ClearProjectError();
                }
                catch (XsltException exception)
                {
                    ProjectData.SetProjectError(exception);
                    XMLTransformationErrorEventHandler transformationError = this.XMLTransformationError;
                    if (transformationError != null)
                    {
                        transformationError("ZALVERO_XSLTTransform", exception.Message);
                    }
                    ProjectData.ClearProjectError();
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    XMLTransformationErrorEventHandler transformationError = this.XMLTransformationError;
                    if (transformationError != null)
                    {
                        transformationError("ZALVERO_XSLTTransform", exception.Message);
                    }
                    ProjectData.ClearProjectError();
                }
            }
        }
    }
}
