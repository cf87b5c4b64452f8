using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Xml;
using System.Xml.Xsl;
using Pervasive.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QuabeTix
{
    // The steps of the conversion that the class list at the top of XMLConversion2.cs names and its handlers
    // call: read (DoConversion), transform, compress, FTP, and the look-ups in the working database.
    public partial class XMLConversion2
    {
        private ApplicationErrorEventHandler ApplicationErrorEvent;

        /// <summary>
        /// Reads an RMS export file (the watched file) into the generic XML file; the stage events then run
        /// the transformation and the delivery. The working database is the one of the settings.
        /// </summary>
        public void DoConversion(string Filename)
        {
            try
            {
                m_FileName = Filename;
                ConnectDB(QuabeTix.My.MySettingsProperty.Settings.ConnectionString);
                filesystem = new FileStream(Filename, FileMode.Open, FileAccess.Read);
                strReader = new StreamReader(filesystem, System.Text.Encoding.Default);
                GetCases();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ApplicationErrorEvent?.Invoke("DoConversion", ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        //Transforms the generic XML file by the XSLT rules into the customer XML file of the same name.
        private void DoTransformation(string XMLFile)
        {
            string XMLFileName = XMLFile.Substring(XMLFile.LastIndexOf(@"\") + 1, XMLFile.LastIndexOf(".") - 1 - XMLFile.LastIndexOf(@"\")) + ".xml";
            XSLTSettings = new XsltSettings(true, true);
            XSLTTransform = new XslCompiledTransform();
            XSLTTransform.Load(m_XSLTRulesFile, XSLTSettings, new XmlUrlResolver());
            XSLTTransform.Transform(m_ZALVEROGenericFilePath + "\\" + XMLFileName, m_CustomerXMLFilePath + "\\" + XMLFileName);

            XMLTransformationIsDoneEventHandler transformationDone = XMLTransformationIsDone;
            if (transformationDone != null)
            {
                transformationDone(XMLFile);
            }
        }

        //Compresses the customer XML file with GZip into a file of the same name with the extension ".gz".
        private void DoCompressFile(string Filename)
        {
            string CompressedFileName = Filename.Substring(0, Filename.LastIndexOf(".")) + ".gz";
            using (FileToCompress = File.OpenRead(Filename))
            using (CompressedFile = File.Create(CompressedFileName))
            using (CompressedZipStream = new GZipStream(CompressedFile, CompressionMode.Compress))
            {
                FileToCompress.CopyTo(CompressedZipStream);
            }
            m_OriginalBufferSize = Conversions.ToString(new FileInfo(Filename).Length);
            m_CompressedFileSize = Conversions.ToString(new FileInfo(CompressedFileName).Length);

            CompressionIsDoneEventHandler compressionDone = CompressionIsDone;
            if (compressionDone != null)
            {
                compressionDone(CompressedFileName, m_OriginalBufferSize, m_CompressedFileSize);
            }
        }

        //Sends the file to the FTP destination (an ftp:// folder address) with the given credentials.
        private void FTPUpload(string FullFileName, string DestinationPath, NetworkCredential SourceCredentials)
        {
            try
            {
                string FileOnly = Path.GetFileName(FullFileName.Replace(@"\", "/"));
                FtpWebRequest Request = (FtpWebRequest)WebRequest.Create(DestinationPath.TrimEnd('/') + "/" + FileOnly);
                Request.Method = WebRequestMethods.Ftp.UploadFile;
                Request.Credentials = SourceCredentials;
                byte[] FileData = File.ReadAllBytes(FullFileName);
                using (Stream RequestStream = Request.GetRequestStream())
                {
                    RequestStream.Write(FileData, 0, FileData.Length);
                }
                using (FtpWebResponse Response = (FtpWebResponse)Request.GetResponse())
                {
                    FTPIsCompleteEventHandler ftpDone = FTPIsComplete;
                    if (ftpDone != null)
                    {
                        ftpDone(Response.StatusDescription, FullFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ApplicationErrorEvent?.Invoke("FTPUpload", ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void DoDelete(string Filename)
        {
            if (File.Exists(Filename))
            {
                File.Delete(Filename);
            }
        }

        //Returns the text of the file.
        private string GetDataStream(string Filename)
        {
            return File.ReadAllText(Filename);
        }

        /// <summary>
        /// The SourceIDText of the rows that SQLString selects, "" when none matches or the query fails
        /// (as the GetSourceIDTextFrom... look-ups).
        /// </summary>
        private string GetSourceIDText(string SQLString)
        {
            string tempString = "";
            try
            {
                PsqlCommand DBCommand = new PsqlCommand(SQLString, DBConnection);
                PsqlDataReader DBDDataReader = DBCommand.ExecuteReader();
                while (DBDDataReader.Read())
                {
                    tempString += (DBDDataReader["SourceIDText"]).ToString().Trim();
                }
                DBDDataReader.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return string.Empty;
            }
            return tempString;
        }

        /// <summary>
        /// Whether the row of TableName whose FieldName is FieldValue was met before in this file: its
        /// Is_Repeated is set on the first meeting (the reset at connect clears it), so the first meeting gives
        /// false and every later one true.
        /// </summary>
        private bool CheckRepeatedIndicator(string TableName, string FieldName, string FieldValue)
        {
            bool isRepeated = false;
            try
            {
                string Where = " WHERE " + FieldName + " = @FieldValue";
                PsqlCommand DBCommand = WithValue(new PsqlCommand("SELECT Is_Repeated FROM " + TableName + Where, DBConnection), FieldValue);
                PsqlDataReader DBDDataReader = DBCommand.ExecuteReader();
                while (DBDDataReader.Read())
                {
                    isRepeated = isRepeated || Conversions.ToInteger(DBDDataReader["Is_Repeated"]) != 0;
                }
                DBDDataReader.Close();
                if (!isRepeated)
                {
                    WithValue(new PsqlCommand("UPDATE " + TableName + " SET Is_Repeated=1" + Where, DBConnection), FieldValue).ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return isRepeated;
        }
    
        private static PsqlCommand WithValue(PsqlCommand DBCommand, string FieldValue)
        {
            System.Data.Common.DbParameter Value = DBCommand.CreateParameter();
            Value.ParameterName = "FieldValue";
            Value.Value = FieldValue;
            DBCommand.Parameters.Add(Value);
            return DBCommand;
        }
    }
}
