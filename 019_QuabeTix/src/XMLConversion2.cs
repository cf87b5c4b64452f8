using System;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Pervasive.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Text.RegularExpressions;
using System.Data;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Security.Cryptography;
using SelsaNia;
using System.Security;
using System.Web.Services;
using System.Web;
using System.Xml.Serialization;


//IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT
//List of Classes and Events

//This class encapsulates all of the conversion operations for performance data.
//Form/Class: XMLConversion2
//Sub/Function: XMLConversion2_FileReadIsDone(Filename As String, IsArrayValid As Boolean)
//Sub/Function: DoTransformation(XMLFile As String)
//Sub/Function: XMLConversion2_XMLTransformationIsDone(ByVal XMLFileName As String)
//Sub/Function: DoCompressFile(Filename As String)
//Sub/Function: XMLConversion2_CompressionIsDone(CompressedFileName As String, OriginalSize As String, CompressedSize As String)
//Sub/Function: FTPUpload(FullFileName As String, DestinationPath As String, SourceCredentials As NetworkCredential)
//Sub/Function: XMLConversion2_FTPIsComplete(Message As String, Filename As String)

//IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT***IMPORTANT

namespace QuabeTix
{
    //This class encapsulates all of the conversion operations for performance data.
    public partial class XMLConversion2
    {
        private int VPNPingCounter;
        private string m_OriginalBufferSize;

        private string m_CompressedFileSize;

        private System.IO.Stream CompressedFile;
        
        private System.IO.Compression.GZipStream CompressedZipStream;

        private System.IO.Stream FileToCompress;

        private System.Text.RegularExpressions.Regex rgx;

        /// <summary>
        /// Suspect1 sets this when it sees a SUSPECT1 line. Apart from the constructor, nothing in
        /// this file sets it back to false.
        /// </summary>
        private bool HasSuspect;

        private System.IO.FileStream filesystem;

        private System.IO.StreamReader strReader;

        private System.Xml.XmlWriter Writer;

        private System.Xml.XmlWriterSettings WriterSettings;

        private PsqlConnection DBConnection;

        private XsltSettings XSLTSettings;

        private XslCompiledTransform XSLTTransform;

        private string m_FileName;

        private bool m_DeleteFiles;

        private long m_MaximumFileSize;
        
        private bool m_DoZip;

        private bool m_DoFTP;

        private string m_FTPDestinationPath;

        private NetworkCredential m_FTPCredentials;

        private string m_XMLRulesFile;

        private string m_ZALVEROGenericFilePath;

        private string m_XSLTRulesFile;

        private string m_CustomerXMLFilePath;

        //This event is fired once the FTP upload is complete, passing the name of the uploaded file.
        public delegate void CompleteFromFTPEventHandler(string FileGoingToVPN);
        public event CompleteFromFTPEventHandler CompleteFromFTP;

        //This event is fired when the conversion has completed without FTP, passing the filename and its XML data.
        public delegate void CompleteForWebServiceEventHandler(string Filename, string XMLData);
        public event CompleteForWebServiceEventHandler CompleteForWebService;

        //This event is fired anytime there is an error that occurs in the conversion object
        public delegate void ApplicationErrorEventHandler(string ClassName, string ErrorMessage);
        public event ApplicationErrorEventHandler ApplicationError { add { ApplicationErrorEvent += value; } remove { ApplicationErrorEvent -= value; } }

        //This event is fired any time there is an operation that is completed that requires a response to the client
        //application on how the conversio interface oepration has progressed
        public delegate void ConversionProgressEventHandler(string Message);
        public event ConversionProgressEventHandler ConversionProgress;

        //This event if fired after the filename has been generated to send the file to the VPN
        public delegate void FTPFilenameEventHandler(string Filename);
        /// <summary>
        /// FTPFilename is public, but nothing in this file raises it.
        /// </summary>
        public event FTPFilenameEventHandler FTPFilename;

        //This event is fired after the file has been compessed.
        public delegate void CompressionIsDoneEventHandler(string CompressedFileName, string OriginalSize, string CompressedSize);
        /// <summary>
        /// The private events below are raised and handled only inside this class.
        /// </summary>
        private event CompressionIsDoneEventHandler CompressionIsDone;

        //This event is fired once a file has had it's data entered into the imports generic file format
        public delegate void XMLTransformationIsDoneEventHandler(string XMLFileName);
        private event XMLTransformationIsDoneEventHandler XMLTransformationIsDone;

        //This event is fired after all the data in the file has been written out to the XML document.
        public delegate void FileReadIsDoneEventHandler(string Filename, bool IsArrayValid);
        private event FileReadIsDoneEventHandler FileReadIsDone;

        //This event is fired after the file that has been compressed, has an FTP called within this class.  No
        //files are deleted until the FTP is complete!
        public delegate void FTPIsCompleteEventHandler(string Message, string Filename);
        private event FTPIsCompleteEventHandler FTPIsComplete;


        //'You send the correct path once, then strictly the filename every other time.  This is set to be the filename
        //'that's being read.
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        public bool DeleteFiles
        {
            get { return m_DeleteFiles; }
            set { m_DeleteFiles = value; }
        }

        public long MaximumFileSize
        {
            get { return m_MaximumFileSize; }
            set { m_MaximumFileSize = value; }
        }

        public bool DoZip
        {
            get { return m_DoZip; }
            set { m_DoZip = value; }
        }

        public bool DoFTP
        {
            get { return m_DoFTP; }
            set { m_DoFTP = value; }
        }

        //Holds the destination path the compressed file is sent to by FTP.
        public string FTPDestinationPath
        {
            get { return m_FTPDestinationPath; }
            set { m_FTPDestinationPath = value; }
        }

        public NetworkCredential FTPCredentials
        {
            get { return m_FTPCredentials; }
            set { m_FTPCredentials = value; }
        }

        //'You send the correct path once, then strictly the filename every other time.  Holds the file name of the XML Rules file.
        public string XMLRulesFile
        {
            get { return m_XMLRulesFile; }
            set { m_XMLRulesFile = value; }
        }

        //'You send the correct path once, then strictly the filename every other time.  Holds the file path of the generic ZALVERO file.
        public string ZALVEROGenericFilePath
        {
            get { return m_ZALVEROGenericFilePath; }
            set { m_ZALVEROGenericFilePath = value; }
        }

        //'You send the correct path once, then strictly the filename every other time.  Holds the path of the XSLT Rules file.
        public string XSLTRulesFile
        {
            get { return m_XSLTRulesFile; }
            set { m_XSLTRulesFile = value; }
        }

        //'You send the correct path once, then strictly the filename every other time.  Holds the file path of the customer xml file.
        public string CustomerXMLFilePath
        {
            get { return m_CustomerXMLFilePath; }
            set { m_CustomerXMLFilePath = value; }
        }


        /// <summary>
        /// This wires the private stage events to this class's own handlers, forming the chain of
        /// read, transform, compress and FTP. Each stage raises the next event when it finishes.
        /// </summary>
        public XMLConversion2()
        {
            FileReadIsDone += this.XMLConversion2_FileReadIsDone;
            XMLTransformationIsDone += this.XMLConversion2_XMLTransformationIsDone;
            CompressionIsDone += this.XMLConversion2_CompressionIsDone;
            FTPIsComplete += this.XMLConversion2_FTPIsComplete;
            VPNPingCounter = 0;
            m_OriginalBufferSize = string.Empty;
            m_CompressedFileSize = string.Empty;
            CompressedFile = null;
            CompressedZipStream = null;
            FileToCompress = null;
            rgx = null;
            HasSuspect = false;
            filesystem = null;
            strReader = null;
            Writer = null;
            WriterSettings = null;
            DBConnection = null;
            XSLTSettings = null;
            XSLTTransform = null;
            m_FileName = string.Empty;
            m_DeleteFiles = false;
            // This is zero by default, so if MaximumFileSize is never set, every non-empty file
            // counts as oversize.
            m_MaximumFileSize = 0;
            m_DoZip = false;
            m_DoFTP = false;
            // This starts with an empty credential rather than null.
            m_FTPCredentials = new NetworkCredential();
            m_XMLRulesFile = string.Empty;
            m_ZALVEROGenericFilePath = string.Empty;
            m_XSLTRulesFile = string.Empty;
            m_CustomerXMLFilePath = string.Empty;
        }

        //Once the source file has been read into the generic XML file, the transformation is started.
        private void XMLConversion2_FileReadIsDone(string Filename, bool IsArrayValid)
        {
            if (m_DeleteFiles)
            {
                // Filename here is the source export file, so it is removed before the
                // transformation starts.
                DoDelete(Filename);
            }

            // The delegate is copied before the null check, so a handler removed between the check
            // and the call cannot cause a call on null.
            XMLConversion2.ConversionProgressEventHandler progress = ConversionProgress;
            if (progress != null)
            {
                progress("File read successful - XML conversion done");
            }

            DoTransformation(Filename);
        }

        //Once the transformation is done, the file size decides whether the file is zipped or handed to the web service.
        private void XMLConversion2_XMLTransformationIsDone(string XMLFileName)
        {
            System.IO.FileInfo XMLFileInfo = null;

            // This strips the folder and the last extension, then adds ".xml", so
            // "C:\in\case42.txt" gives "case42.xml". The same base name is then placed under both
            // the customer folder and the generic folder.
            string XMLFile = XMLFileName.Substring(XMLFileName.LastIndexOf(@"\") + 1, XMLFileName.LastIndexOf(".") - 1 - XMLFileName.LastIndexOf(@"\")) + ".xml";

            string CustomerXMLFile = m_CustomerXMLFilePath + "\\" + XMLFile;

            XMLFile = m_ZALVEROGenericFilePath + "\\" + XMLFile;

            XMLConversion2.ConversionProgressEventHandler progress = ConversionProgress;
            if (progress != null)
            {
                progress("Transformation complete - Checking file size");
            }

            if (m_DeleteFiles)
            {
                // The generic file is only an input to the transformation. The size check below
                // uses the customer file.
                DoDelete(XMLFile);
            }

            if (m_DoZip)
            {
                XMLFileInfo = new System.IO.FileInfo(CustomerXMLFile);

                // The test is strictly greater, so a file of exactly MaximumFileSize bytes still
                // goes to the web service. With the default of 0, any non-empty file is zipped.
                if (XMLFileInfo.Length > m_MaximumFileSize)
                {
                    progress = ConversionProgress;
                    if (progress != null)
                    {
                        progress("File size over maximum size - zipping file");
                    }

                    DoCompressFile(CustomerXMLFile);
                    // Returning here keeps an oversize file from also being handed to the web
                    // service.
                    return;
                }

                string XMLData = GetDataStream(CustomerXMLFile);

                // The file text is already held in XMLData, and this call only drops field
                // references.
                DoGarbageCollection();

                XMLConversion2.CompleteForWebServiceEventHandler webServiceComplete = CompleteForWebService;
                if (webServiceComplete != null)
                {
                    webServiceComplete(CustomerXMLFile, XMLData);
                }
            }
            else
            {
                XMLFileInfo = new System.IO.FileInfo(CustomerXMLFile);

                // Without DoZip, an oversize file is only reported. Neither CompleteForWebService
                // nor any FTP step follows.
                if (XMLFileInfo.Length > m_MaximumFileSize)
                {
                    progress = ConversionProgress;
                    if (progress != null)
                    {
                        progress("File size over maximum size - it must be zipped and sent to FTP address");
                    }
                }
                else
                {
                    string XMLData = GetDataStream(CustomerXMLFile);

                    DoGarbageCollection();

                    XMLConversion2.CompleteForWebServiceEventHandler webServiceComplete = CompleteForWebService;
                    if (webServiceComplete != null)
                    {
                        webServiceComplete(CustomerXMLFile, XMLData);
                    }
                }
            }
        }

        //Once the file is compressed, it is sent to the FTP address when FTP is enabled.
        private void XMLConversion2_CompressionIsDone(string CompressedFileName, string OriginalSize, string CompressedSize)
        {
            XMLConversion2.ConversionProgressEventHandler progress = ConversionProgress;
            if (progress != null)
            {
                progress("Original size - " + OriginalSize + " : Compressed size - " + CompressedSize);
            }

            if (m_DeleteFiles)
            {
                // This replaces the last extension of the compressed name with ".xml" to name the
                // file deleted from the same folder.
                string XMLFile = CompressedFileName.Substring(0, CompressedFileName.LastIndexOf(".")) + ".xml";
                DoDelete(XMLFile);
            }

            if (m_DoFTP)
            {
                progress = ConversionProgress;
                if (progress != null)
                {
                    progress("File has been compressed - sending to FTP address");
                }

                FTPUpload(CompressedFileName, m_FTPDestinationPath, m_FTPCredentials);
            }
            else
            {
                progress = ConversionProgress;
                if (progress != null)
                {
                    progress("Done - Send To FTP is disabled");
                }
            }
        }

        //Once the FTP upload is complete, the client is told which file was sent.
        private void XMLConversion2_FTPIsComplete(string Message, string Filename)
        {
            XMLConversion2.ConversionProgressEventHandler progress = ConversionProgress;
            if (progress != null)
            {
                progress("FTP response message - " + Message);
            }

            DoGarbageCollection();

            // Only the part after the last backslash is passed on, so "C:\out\case42.gz" gives
            // "case42.gz". A name with no backslash, or with one only at index 0, is passed
            // unchanged.
            int SlashPosition = Filename.LastIndexOf(@"\");

            XMLConversion2.CompleteFromFTPEventHandler ftpComplete = CompleteFromFTP;
            if (SlashPosition > 0)
            {
                string FileOnly = Filename.Substring(SlashPosition + 1);
                if (ftpComplete != null)
                {
                    ftpComplete(FileOnly);
                }
            }
            else
            {
                if (ftpComplete != null)
                {
                    ftpComplete(Filename);
                }
            }
        }

        //This sub cleans-up memory variables/objects not needed any more
        private void DoGarbageCollection()
        {

            // This only sets fields to null. Nothing is closed or disposed here, so any stream
            // still open must be closed elsewhere.
            if (!ReferenceEquals(CompressedFile, null))
            {
                CompressedFile = null;
            }

            if (!ReferenceEquals(CompressedZipStream, null))
            {
                CompressedZipStream = null;
            }

            if (!ReferenceEquals(FileToCompress, null))
            {
                FileToCompress = null;
            }

            if (!ReferenceEquals(rgx, null))
            {
                rgx = null;
            }

            if (!ReferenceEquals(filesystem, null))
            {
                filesystem = null;
            }

            if (!ReferenceEquals(strReader, null))
            {
                strReader = null;
            }

            if (!ReferenceEquals(Writer, null))
            {
                Writer = null;
            }

            if (!ReferenceEquals(WriterSettings, null))
            {
                WriterSettings = null;
            }

            if (!ReferenceEquals(DBConnection, null))
            {
                DBConnection = null;
            }

            if (!ReferenceEquals(XSLTSettings, null))
            {
                XSLTSettings = null;
            }

            if (!ReferenceEquals(XSLTTransform, null))
            {
                XSLTTransform = null;
            }

        }

        //This is the hash function for passwords being used.
        private string GenerateHash(string SourceText)
        {

            var iIndex = 0;

            // The hash is MD5 over the ASCII bytes of SourceText, and characters outside ASCII
            // become '?' before hashing. The result is 32 uppercase hex characters, two per byte
            // via "X2".
            MD5 Md5 = MD5.Create();

            //Convert the input string to a byte array and compute the hash.
            byte[] data = Md5.ComputeHash(Encoding.ASCII.GetBytes(SourceText));

            StringBuilder sBuilder = new StringBuilder();

            //Loop through each byte of the hashed data 
            //and format each one as a hexadecimal string.
            for (iIndex = 0; iIndex <= data.Length - 1; iIndex++)
            {
                sBuilder.Append(data[iIndex].ToString("X2"));
            }

            //Return the hexadecimal string.
            return sBuilder.ToString();
        }

        private void GetCases()
        {

            // This rewinds so GetCases always reads from the start of the data. strReader must
            // already be open on a seekable stream.
            strReader.BaseStream.Seek(0, System.IO.SeekOrigin.Begin); //Set archive position at the start of the data

            string S = "";
            
            List<string> modifiableCase = new List<string>();
            
            // The root "Cases" element is opened once here, and each converted case adds one
            // "Case" child inside it.
            CreateXMLDocument();
            
            //This loop will cycle through the file
            while (strReader.Peek() > -1)
            {

                S = strReader.ReadLine().ToString(); //Read out next line of text in archive

                string TStr = S.ToUpper();

                // ToUpper makes the footer match ignore case, so "[footer]" also closes a case.
                // Lines after the last footer are never handed to ConvertCaseToXML.
                if (Operators.CompareString(TStr, "[FOOTER]", false) == 0) //Is this the footer that closes a case?

                {
                    //End of the case so convert it
                    ConvertCaseToXML(modifiableCase);

                    modifiableCase.Clear();

                }
                else if ((!S.Contains("NUMBEROFRECORDS")) & (!S.Contains("ACTIVITY TYPE")) & (Operators.CompareString(S, string.Empty, false) != 0)) //strip out extra data at the top of the file which isn't used in the conversion and empty strings
                {

                    // A line with no comma, or with a comma at position 0, has no key, so it is
                    // kept as is without the narrative check.
                    if ((S.IndexOf(",") > 0))
                    {
                        // The key runs from the start of the line to the first comma, and "ûNARR"
                        // marks a narrative. û is character 251, which is the marker the Peek
                        // checks below look for at the start of the next record.
                        if (Operators.CompareString(S.Substring(0, S.IndexOf(",")), "ûNARR", false) == 0)
                        {
                            //A narrative runs over several lines until the next line that starts with character 251
                            if (strReader.Peek() != 251)
                            {

                                // Each following line that does not start with character 251 is
                                // appended with Environment.NewLine, up to the end of the file or a
                                // footer line, so a multi-line narrative
                                // reaches ConvertCaseToXML as one list entry. The next record's
                                // first line stays unread for the outer loop.
                                bool FooterReached = false;
                                for ( ; strReader.Peek() != 251 && strReader.Peek() > -1; )
                                {
                                    string NextLine = strReader.ReadLine(); //Read out next line of text in archive
                                    if (Operators.CompareString(NextLine.ToUpper(), "[FOOTER]", false) == 0)
                                    {
                                        FooterReached = true;
                                        break;
                                    }
                                    S = S + System.Environment.NewLine + NextLine;
                                }

                                modifiableCase.Add(S);

                                if (FooterReached)
                                {
                                    //End of the case so convert it
                                    ConvertCaseToXML(modifiableCase);

                                    modifiableCase.Clear();
                                }

                            }
                            else
                            {
                                modifiableCase.Add(S);
                            }
                        }
                        else
                        {
                            modifiableCase.Add(S);

                        }

                    }
                    else
                    {
                        modifiableCase.Add(S);

                    }

                }
            }
            // The order matters here. CloseXMLDocument raises FileReadIsDone, which may delete the
            // source and starts the transformation, so the reader and the database are closed
            // first.
            strReader.Close();
            CloseDB();
            CloseXMLDocument();
        }


        //This subroutine take a list object which contains the data for one case an loops through the list
        //within this function to determine which type of case is being worked on.  After this determination has
        //been made, this function hand off to the appropriate converter function.
        private void ConvertCaseToXML(List<string> tmpCase)
        {

            if (tmpCase.Count > 0)
            {
                foreach (string temporaryRecordArray in tmpCase)
                {

                    // The first FILETYPE= line decides the case type, and break stops the search,
                    // so each case gives at most one "Case" element. The match is exact and
                    // case-sensitive, so a case with no such line writes nothing.
                    if (Operators.CompareString(temporaryRecordArray, "FILETYPE=WA", false) == 0)
                    {
                        //Writes the start element
                        Writer.WriteStartElement("Case");
                        //Writes the case type as an XML attribute
                        Writer.WriteAttributeString("TypeOfCase", "WA");
                        //Call to function to build the overage of the XML file.
                        BuildWarrant(tmpCase);

                        //Writes the end element
                        Writer.WriteEndElement();
                        break;

                    }
                    else if (Operators.CompareString(temporaryRecordArray, "FILETYPE=AR", false) == 0)
                    {
                        //Writes the start element
                        Writer.WriteStartElement("Case");
                        //Writes the case type as an XML attribute
                        Writer.WriteAttributeString("TypeOfCase", "AR");
                        //Call to function to build the overage of the XML file.
                        BuildArrest(tmpCase);
                        //Writes the end element
                        Writer.WriteEndElement();
                        break;

                    }
                    else if (Operators.CompareString(temporaryRecordArray, "FILETYPE=OF", false) == 0)
                    {
                        //Writes the start element
                        Writer.WriteStartElement("Case");
                        //Writes the case type as an XML attribute
                        Writer.WriteAttributeString("TypeOfCase", "OF");
                        //Call to function to build the overage of the XML file.
                        BuildIncident(tmpCase);
                        //Writes the end element
                        Writer.WriteEndElement();
                        break;

                    }
                    else if (Operators.CompareString(temporaryRecordArray, "FILETYPE=FI", false) == 0)
                    {
                        //Writes the start element
                        Writer.WriteStartElement("Case");
                        //Writes the case type as an XML attribute
                        Writer.WriteAttributeString("TypeOfCase", "FI");
                        //Call to function to build the overage of the XML file.
                        BuildFieldInterview(tmpCase);
                        //Writes the end element
                        Writer.WriteEndElement();
                        break;

                    }
                }
            }

        }

        //This function creates the XML document and the root element.
        private void CreateXMLDocument()
        {
            //create an XmlWriter object so the that the XML file will be built with the data points we make at execution
            WriterSettings = new XmlWriterSettings();
            XmlWriterSettings newWriterSettings = WriterSettings;

            //This creates a document with the system's default encoding.
            newWriterSettings.Indent = true;
            newWriterSettings.ConformanceLevel = ConformanceLevel.Auto;
            // CloseOutput lets Writer.Close also close the underlying file.
            newWriterSettings.CloseOutput = true;
            newWriterSettings.CheckCharacters = true;
            // Encoding.Default is the machine's ANSI code page, so the bytes written depend on
            // system settings.
            newWriterSettings.Encoding = System.Text.Encoding.Default;
            
            //The XML declaration is written at the top of the document.
            newWriterSettings.OmitXmlDeclaration = false;

            // The name is derived the same way as in XMLConversion2_XMLTransformationIsDone, so
            // m_FileName "C:\in\case42.txt" gives "case42.xml" under ZALVEROGenericFilePath. FileName
            // and m_FileName read the same field.
            string XMLFileNameToCreate = ((m_FileName.Substring(FileName.LastIndexOf(@"\") + 1, FileName.LastIndexOf(".") - 1 - FileName.LastIndexOf(@"\")))) + ".xml";

            //Adding the destination path
            XMLFileNameToCreate = this.ZALVEROGenericFilePath + "\\" + XMLFileNameToCreate;

            //Creating the document and storing in the ZALVERO directory
            Writer = XmlWriter.Create(XMLFileNameToCreate, WriterSettings);

            //Start the XML Document
            Writer.WriteStartDocument();

            //Create Qaulification Root Element
            //Writes the start element
            Writer.WriteStartElement("Cases");

        }

        //This function completes the XML document, closes the needed elements
        private void CloseXMLDocument()
        {
            //Writes the end element
            Writer.WriteEndElement();

            //Privide cleanup if needed.
            Writer.Flush();
            //Close XML Data Stream
            Writer.Close();

            // This is raised only after Close, so the generic XML file is complete on disk before
            // the next stage uses it. IsArrayValid is always true from here.
            XMLConversion2.FileReadIsDoneEventHandler fileReadDone = FileReadIsDone;
            if (fileReadDone != null)
            {
                fileReadDone(m_FileName, true);
            }
        }

        /// <summary>
        /// The key is the text between the first character and the first comma, so "ûSUSPECT1,..."
        /// gives "SUSPECT1". SUSPECT1 sets HasSuspect. SUSPECT2, SUSPECT3, ALIAS1, IMAGES,
        /// IMAGEFILE, NMS4 and NMS count as suspect lines only once it is set. A line with no
        /// comma, or with a comma first, returns false.
        /// </summary>
        private bool Suspect1(string s)
        {

            bool SuspectToReturn = false;

            int pos = s.IndexOf(",");

            if (pos > 0)
            {
                if ((((s.Length > 0)) & (Operators.CompareString(s.Substring(1, pos - 1).ToString(), "SUSPECT1", false) == 0)))
                {
                    HasSuspect = true;
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "SUSPECT2", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "SUSPECT3", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "ALIAS1", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "IMAGES", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "IMAGEFILE", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "NMS4", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else if ((((Operators.CompareString(s.Substring(1, pos - 1).ToString(), "NMS", false)) == 0) && (HasSuspect == true)))
                {
                    SuspectToReturn = true;
                }
                else
                {
                    //If new suspect, exit.
                    SuspectToReturn = false;

                }
            }

            return SuspectToReturn;
        }

        /// <summary>
        /// This uses the same key rule as Suspect1. It returns true only when the text between the
        /// first character and the first comma is exactly "VEH".
        /// </summary>
        private bool Vehicle(string s)
        {

            bool TextIsVehicle = false;

            int pos = s.IndexOf(",");

            if (pos > 0)
            {
                if ((((s.Length > 0)) & (Operators.CompareString(s.Substring(1, pos - 1).ToString(), "VEH", false) == 0)))
                {
                    TextIsVehicle = true;
                }
                else
                {
                    TextIsVehicle = false;
                }
            }

            return TextIsVehicle;
        }

        /// <summary>
        /// This uses the same key rule as Suspect1. It returns true only for the key "DRUG".
        /// </summary>
        private bool Drug(string s)
        {

            bool TextIsDrug = false;

            int pos = s.IndexOf(",");

            if (pos > 0)
            {
                if ((((s.Length > 0)) & (Operators.CompareString(s.Substring(1, pos - 1).ToString(), "DRUG", false) == 0)))
                {
                    TextIsDrug = true;
                }
                else
                {
                    TextIsDrug = false;
                }
            }

            return TextIsDrug;
        }

        /// <summary>
        /// This uses the same key rule as Suspect1. It returns true only for the key "OTHER".
        /// </summary>
        private bool Other(string s)
        {

            bool TextIsOther = false;

            int pos = s.IndexOf(",");

            if (pos > 0)
            {
                if ((((s.Length > 0)) & (Operators.CompareString(s.Substring(1, pos - 1).ToString(), "OTHER", false) == 0)))
                {
                    TextIsOther = true;
                }
                else
                {
                    TextIsOther = false;
                }
            }

            return TextIsOther;
        }
    }
}
