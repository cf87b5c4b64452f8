/*
 * Turns a CaseTranscriptResponse into text by serializing it to XML and running that XML through
 * an XSLT stylesheet named in the ApcoInterface configuration section. The constructor only stores
 * the event board and flags and subscribes for trace changes. InitializeXmlManager must then run
 * to fill the reader, writer and XSLT settings and to build the stylesheet path, before
 * TransformApcoTranscriptResponse is called. The compiled stylesheet is cached in the instance and
 * reloaded only when the file's text changes. Errors are posted to the event board as error
 * traces, and the methods return an empty string instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Newtonsoft.Json.Linq;
using Quavevik.Zalvero.Mps.Interface.APCO.Helpers;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
using QuaveVik.Zalvero.Common;
using FileHelper = QuaveVik.Zalvero.Common.FileHelper;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Managers
{
    public class XmlManager : IEventBoardSubscriber, IDisposable
    {
        private EventBoard _eventBoard;
        private QuasaLin _quasaLin;
        private bool _traceOn;
        private bool _done;
        private bool _disposed;
        private bool _omitXmlDeclaration;
        private bool _omitDefaultXmlNamespace;

        /// <summary>
        /// Created once per instance and reused for every serialization of CaseTranscriptResponse.
        /// </summary>
        private XmlSerializer _xmlSerializer =
            new XmlSerializer(typeof(CaseTranscriptResponse));

        /// <summary>
        /// Holds the stylesheet last loaded and is reused across transforms until the file text
        /// differs from _xsltFile.
        /// </summary>
        private XslCompiledTransform _xsltCompiledTransform = new XslCompiledTransform();
        private XsltSettings _xsltSettings = new XsltSettings();
        private XmlReaderSettings _xmlReaderSettings = new XmlReaderSettings();
        private XmlWriterSettings _xmlWriterSettings = new XmlWriterSettings();
        private string _xsltFilePath = string.Empty;
        /// <summary>
        /// Text of the stylesheet as it was at the last successful load; empty means nothing is
        /// loaded yet or the last load failed.
        /// </summary>
        private string _xsltFile = string.Empty;

        /// <summary>
        /// Nothing is read from disk here; the settings and stylesheet path stay at their defaults
        /// until InitializeXmlManager runs.
        /// </summary>
        public XmlManager(EventBoard eventBoard, QuasaLin quasaLin, bool traceOn, bool omitXmlDeclaration, bool omitDefaultXmlNamespace)
        {
            _traceOn = traceOn;
            try
            {
                _eventBoard = eventBoard;
                _eventBoard.AddSubscriber(this);
                _quasaLin = quasaLin;
                _omitXmlDeclaration = omitXmlDeclaration;
                _omitDefaultXmlNamespace = omitDefaultXmlNamespace;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(
                    this, new TraceWriteEventArgs(
                        "XmlManager", "Constructor - Exception", exception.ToString(),
                        TraceLevel.Error));
            }
        }

        public void InitializeXmlManager()
        {
            try
            {
                // UTF-8 without a byte order mark, so the serialized bytes decoded later begin
                // with the XML itself.
                _xmlWriterSettings.Encoding = new UTF8Encoding(false);
                _xmlWriterSettings.Indent = true;
                _xmlWriterSettings.IndentChars = "\t";
                _xmlWriterSettings.NewLineChars = Environment.NewLine;
                _xmlWriterSettings.ConformanceLevel = ConformanceLevel.Document;
                // The XML declaration is omitted or kept according to the constructor flag.
                _xmlWriterSettings.OmitXmlDeclaration = _omitXmlDeclaration;
                _xmlReaderSettings.ConformanceLevel = ConformanceLevel.Document;
                // Whitespace and comments in the serialized XML are skipped when it is read back
                // for the transform.
                _xmlReaderSettings.IgnoreWhitespace = true;
                _xmlReaderSettings.IgnoreComments = true;
                // Lets script blocks in the stylesheet run when it is loaded with these settings.
                _xsltSettings.EnableScript = true;

                Helpers.ApcoInterface openConfig = Helpers.ApcoInterface.Open();
                // With the default FileName, the path is the application base directory followed
                // by Xslt\PageTemplate.xslt.
                _xsltFilePath = AppDomain.CurrentDomain.BaseDirectory +
                                 @"Xslt\" + openConfig.ApcoCaseStyleSheet.FileName;
                if ((_traceOn))
                {
                    _eventBoard.PostEvent(
                        this,
                        new TraceWriteEventArgs(
                            "XmlManager", "InitializeXmlManager", "Complete",
                            TraceLevel.Info));
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(
                    this, new TraceWriteEventArgs(
                        "XmlManager", "InitializeXmlManager - Exception", exception.ToString(),
                        TraceLevel.Error));
            }
        }

        private string SerializeObjectToXML(CaseTranscriptResponse objectToSerialize)
        {
            string result = string.Empty;
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, _xmlWriterSettings))
                {
                    if (_omitDefaultXmlNamespace)
                    {
                        XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                        // Mapping an empty prefix to an empty namespace keeps XmlSerializer from
                        // writing its default xsi and xsd namespace declarations.
                        namespaces.Add(
                            "",
                            "");
                        _xmlSerializer.Serialize(
                            xmlWriter,
                            objectToSerialize, namespaces);
                    }
                    else
                    {
                        _xmlSerializer.Serialize(
                            xmlWriter,
                            objectToSerialize);
                    }
                    // Decoded as UTF-8 to match the writer's encoding.
                    result = Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(
                    this, new TraceWriteEventArgs(
                        "XmlManager", "SerializeObjectToXML - Exception", exception.ToString(),
                        TraceLevel.Error));
            }
            // Empty on failure; the transform method treats an empty string as nothing to
            // transform.
            return result;
        }

        /// <summary>
        /// isUpdate and callNumber reach the stylesheet as the parameters ApcoUpdate and
        /// CallNumber, and default to 'NO' and an empty string.
        /// </summary>
        public string TransformApcoTranscriptResponse(
            CaseTranscriptResponse objectToSerialize, string isUpdate = "NO",
            string callNumber = "")
        {
            string result = string.Empty;
            string xml = string.Empty;
            try
            {
                xml = SerializeObjectToXML(objectToSerialize);
                if (!string.IsNullOrEmpty(xml))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        // The file is read to check that it is not empty and to see whether it
                        // changed. Load below reads it again from the path only when the contents
                        // differ from the last load, so edits to the stylesheet take effect without
                        // a restart.
                        string xsltFile = fileHelper.ReadFile(_xsltFilePath);
                        // An empty stylesheet file skips the transform, and the result stays
                        // empty.
                        if (!string.IsNullOrEmpty(xsltFile))
                        {
                            XsltArgumentList xsltArgumentList = new XsltArgumentList();
                            using (StringReader xmlToReader =
                                new StringReader(xml))
                            {
                                using (XmlReader xmlReader =
                                    XmlReader.Create(
                                        xmlToReader,
                                        _xmlReaderSettings))
                                {
                                    // Moves the reader onto its first node before it is handed to
                                    // Transform.
                                    xmlReader.Read();
                                    using (MemoryStream memoryStream =
                                        new MemoryStream())
                                    {
                                        if (xsltFile != _xsltFile)
                                        {
                                            // Cleared before loading so that if Load throws, the
                                            // next call still sees a difference and tries the load
                                            // again.
                                            _xsltFile = string.Empty;
                                            _xsltCompiledTransform.Load(
                                                _xsltFilePath, _xsltSettings,
                                                new XmlUrlResolver());
                                            _xsltFile = xsltFile;
                                        }
                                        xsltArgumentList.AddParam(
                                            "ApcoUpdate", "", isUpdate);
                                        xsltArgumentList.AddParam(
                                            "CallNumber", "", callNumber);
                                        _xsltCompiledTransform.Transform(
                                            xmlReader, xsltArgumentList, memoryStream);
                                        // Reading starts three bytes into the transform output, so
                                        // those bytes are left out of the returned string.
                                        memoryStream.Position = 3;
                                        // Encoding detection is off, so the remaining bytes are
                                        // decoded as UTF-8.
                                        result = new StreamReader(
                                            memoryStream,
                                            new UTF8Encoding(),
                                            false).ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "XmlManager", "TransformApcoTranscriptResponse - Exception",
                        exception.ToString(),
                        TraceLevel.Error));
            }
            return result;
        }

        public void EventBoard_EventPosted(
            object sender, EventArgs e)
        {
            // Only TraceOnEventArgs change state here; other events are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(
                    sender, (TraceOnEventArgs) e);
            }
        }

        protected void OnTraceOn(
            object sender, TraceOnEventArgs e)
        {
            // Decides whether InitializeXmlManager posts its info trace.
            _traceOn = e.TraceOn;
        }

        #region IDisposable Members

        /// <summary>
        /// Only sets the flags; the subscription and the cached transform are not released here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(
            bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Clean up referenced objects
                    _done = true;
                }

                _disposed = true;
            }
        }

        #endregion
    }
}
