/*
 * Gives one set of file operations that work either on local paths or on an FTP server, and the
 * ViaFTP flag picks the branch inside each method. Local branches call System.IO directly. FTP
 * branches build a request through InitializeFtpRequest, using the stored credentials, binary mode
 * and no keep-alive. Several FTP operations pass through a local temp file: copying downloads with
 * GetFtpFile and then uploads with PutFtpFile, an existence check downloads the file, and a text
 * write uploads a staged file. CopyFolder walks a tree recursively and uses GetFolderFilesInfo's
 * raw listing lines to tell FTP folders from files. Failures come back in one of three ways,
 * depending on the method: an exception, a false or -1 result, or LastStatusText holding the text
 * of the last caught exception.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common.Objects;
using System.IO;
using System;

namespace QuaveVik.Zalvero.Pelvalio.Plugin
{
    /// <summary>
    /// Mode, credentials and filter are instance state, so one instance serves one kind of target
    /// and one account. Changing ViaFTP between calls changes the branch that every later call
    /// takes.
    /// </summary>
    public class FileSystemOrFtp
    {
        #region field variables

        //
        //  field variables
        private bool _viaFtp = false;
        /// <summary>
        /// InitializeFtpRequest reads the credentials on every FTP request, and the local branches
        /// ignore them.
        /// </summary>
        private string _username = string.Empty;
        private string _password = string.Empty;
        /// <summary>
        /// This is the default pattern for the one-argument GetFileNameList, and an empty value
        /// matches every name.
        /// </summary>
        private string _filter = string.Empty;
        /// <summary>
        /// Only the four-argument constructor writes this value; no method updates it afterwards.
        /// </summary>
        private int _lastStatus = 0;
        private string _lastStatusText = string.Empty;

        #endregion field variables

        #region properties

        public bool ViaFTP
        {
            get { return _viaFtp; }
            set { _viaFtp = value; }
        }

        /// <summary>
        /// Write-only, so set the credentials here or through a constructor before any FTP call.
        /// </summary>
        public string Username
        {
            set { _username = value; }   //  note: the FTP protocol passes data in an unencrypted format
        }

        public string Password
        {
            set { _password = value; }   //  note: the FTP protocol passes data in an unencrypted format
        }

        /// <summary>
        /// GetFileNameList translates the value through ToRegexPattern when it runs, and only its
        /// FTP branch tests names against the result.
        /// </summary>
        public string Filter
        {
            set
            {
                //  note: uses native file name wildcard format
                //
                //  translation : ? = any one character; * = any (zero or more) characters
                //  
                //  the equivalent regular expression format is: 
                // * = .*
                // ? = .
                // . = \.
                // \ = \\
                _filter = value;
            }
        }

        //
        //  support methods for generic return status mechanism
        public int LastStatus
        {
            get { return _lastStatus; }
            private set { _lastStatus = value; }
        }

        /// <summary>
        /// CopyFolder, CreateFolder, DeleteFile and DeleteFolder set this from a caught exception's
        /// ToString(). Nothing clears it on success, so it shows the most recent failure rather
        /// than the outcome of the last call.
        /// </summary>
        public string LastStatusText
        {
            get { return _lastStatusText; }
            private set { _lastStatusText = value; }
        }

        #endregion properties

        #region instantiation

        /// <summary>
        /// Defaults to local mode, empty credentials and status 0. Every overload chains to the
        /// four-argument constructor.
        /// </summary>
        public FileSystemOrFtp()
            : this(false, string.Empty, string.Empty)
        {
        }

        public FileSystemOrFtp(string username, string password)
            : this(false, username, password)
        {
        }

        public FileSystemOrFtp(bool viaFtp, string username, string password)
            : this(viaFtp, username, password, 0)
        {
        }

        /// <summary>
        /// status seeds LastStatus, and this is the only place that value is written.
        /// </summary>
        public FileSystemOrFtp(bool viaFtp, string username, string password, int status)
        {
            _viaFtp = viaFtp;
            _username = username;
            _password = password;
            _lastStatus = status;
        }

        #endregion instantiation

        #region public methods - file system or FTP

        //  methods with a (string path) argument can handle the path as either a file or folder
        //  methods with (string sourcePath, string destinationPath)
        //      only accept a folder path for the destination

        public void CopyFile(string sourceFileName, string destFileName, bool overwrite)
        {
            if (string.IsNullOrEmpty(sourceFileName) || string.IsNullOrEmpty(destFileName))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            try
            {
                // Locally File.Copy does all the work; with overwrite false it throws when the
                // destination already exists.
                if (!_viaFtp)
                {
                    File.Copy(sourceFileName, destFileName, overwrite);
                }
                else
                {
                    string sourceFolder = System.IO.Path.GetTempPath();
                    string sourceFile = string.Empty;
                    // Example: sourceFileName 'root/in/a.txt' gives destFILTERFolder 'root/in/'
                    // and destFilter 'a.txt'. Replace removes each occurrence of the name from the
                    // string.
                    string destFILTERFolder = sourceFileName.Replace(Path.GetFileName(sourceFileName), "");
                    string destFilter = Path.GetFileName(sourceFileName);
                    // The name removed from destFileName is the source's name, and the upload
                    // below uses destFilter, so the copy keeps the source file name. When
                    // destFileName is a folder such as 'root/out/', nothing matches and the folder
                    // is used as given, which is how CopyFolder calls this method.
                    string destFolder = destFileName.Replace(destFilter, "");

                    using (FileHelper fileHelper = new FileHelper())
                    {
                        // The helper is disposed once the temp name is chosen; the download and
                        // the later delete both use that name.
                        sourceFile = fileHelper.GetRandomTempFile();
                    }
                    // GetFtpFile and PutFtpFile swallow WebException and return false, so a failed
                    // upload ends here with no exception; a failed download raises a WebException.
                    if (GetFtpFile(destFILTERFolder, Path.GetFileName(sourceFileName), sourceFolder, sourceFile))
                    {
                        // The temp file is removed only after both transfers succeed, so a failed
                        // upload leaves it on disk.
                        if (PutFtpFile(destFolder, destFilter, sourceFolder, sourceFile))
                        {
                            File.Delete(sourceFile);
                        }
                    }
                    else
                    {
                        throw new WebException("The source file could not be downloaded.");
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, so exceptions from both branches reach the caller as they
                // are.
                throw;
            }
        }

        public bool CopyFolder(string sourcePath, string destinationPath, bool overwriteFiles)
        {
            return CopyFolder(sourcePath, destinationPath, overwriteFiles, false);
        }

        public bool CopyFolder(string sourcePath, string destinationPath, bool overwriteFiles, bool ignoreErrors)
        {
            // This flag is set whenever a subfolder step fails, and the method returns its
            // negation.
            bool isFolderCreated = false;
            if (string.IsNullOrEmpty(sourcePath) || string.IsNullOrEmpty(destinationPath))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            try
            {
                // Runs in both modes so the destination exists before either branch copies into
                // it. A CreateFolder failure only sets LastStatusText, and the copy goes on.
                if (!FolderExists(destinationPath))
                {
                    CreateFolder(destinationPath);
                }

                if (!_viaFtp)
                {
                    if (overwriteFiles)
                    {
                        // DeleteFolder runs with ignoreErrors true, and Directory.Delete is not
                        // recursive. A destination that holds files therefore makes it return
                        // false quietly, and the copy continues over the existing contents.
                        DeleteFolder(destinationPath, true, true);
                    }
                    // Recreates the folder after a possible delete; CreateDirectory does nothing
                    // when the folder already exists.
                    Directory.CreateDirectory(destinationPath);
                    foreach (string file in Directory.GetFiles(sourcePath))
                    {
                        // Each file keeps its name under destinationPath. With overwriteFiles
                        // false, an existing target makes File.Copy throw, and the catch below
                        // handles it.
                        File.Copy(file, Path.Combine(destinationPath, Path.GetFileName(file)), overwriteFiles);
                    }
                    foreach (string folder in Directory.GetDirectories(sourcePath))
                    {
                        // ignoreErrors passes down the recursion, so with it true a failing
                        // subtree returns false and only sets the flag, without stopping its
                        // siblings.
                        if (!CopyFolder(folder, Path.Combine(destinationPath, Path.GetFileName(folder)), overwriteFiles, ignoreErrors))
                        {
                            isFolderCreated = true;
                        }
                    }
                    return !isFolderCreated;
                }

                // On FTP the listing holds raw detail lines. If the listing fails it is null, the
                // foreach throws, and the catch records the error and then rethrows or returns
                // false.
                Dictionary<string, string> fileDictionary = GetFolderFilesInfo(sourcePath);
                foreach (KeyValuePair<string, string> kvp in fileDictionary)
                {
                    // Each value is a raw LIST line ("drwxr-xr-x 2 owner group 4096 Oct 03 08:15 name"): the
                    // name follows the eighth field, and a folder's line starts with "d".
                    string fileName = kvp.Value.Split(new char[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries)[8];
                    // Split with a count of 9 keeps everything after the eighth field in one
                    // element, so names that contain spaces stay whole. A line with fewer than
                    // nine fields throws IndexOutOfRangeException into the catch. Lines starting
                    // with 'd' are folders; every other entry is copied as a file.
                    if (kvp.Value.StartsWith("d"))
                    {
                        // A folder name made only of slashes counts as a failure and is skipped.
                        if (fileName.Replace("/", "").Replace("\\", "") == "")
                        {
                            isFolderCreated = true;
                        }
                        else if (!CreateFolder(destinationPath + fileName))
                        {
                            isFolderCreated = true;
                        }
                        else if (!CopyFolder(sourcePath + fileName + "/", destinationPath + fileName + "/", true))
                        {
                            isFolderCreated = true;
                        }
                    }
                    else
                    {
                        // destinationPath is a folder here; CopyFile uploads the file into it
                        // under the source name.
                        CopyFile(sourcePath + fileName, destinationPath, true);
                    }
                }
                return !isFolderCreated;
            }
            catch (Exception thisException)
            {
                // ToString keeps the stack trace and any inner exceptions in the stored text.
                LastStatusText = thisException.ToString();
                if (!ignoreErrors)
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Any failure other than a missing path returns false instead of throwing, and the reason
        /// is left in LastStatusText.
        /// </summary>
        public bool CreateFolder(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            try
            {
                if (!_viaFtp)
                {
                    // CreateDirectory also creates missing parent folders and succeeds when the
                    // folder already exists.
                    Directory.CreateDirectory(path);
                }
                else
                {
                    // Only one doubled trailing slash is trimmed: 'root/a//' becomes 'root/a',
                    // while 'root/a/' is sent unchanged.
                    if (path.EndsWith("//"))
                    {
                        path = path.Substring(0, path.Length - 2);
                    }
                    FtpWebRequest request = InitializeFtpRequest(path);
                    request.Method = WebRequestMethods.Ftp.MakeDirectory;

                    // The response stream is opened and closed only to complete the exchange. A
                    // refusal from the server surfaces from GetResponse as a WebException and
                    // becomes false.
                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        Stream stream = response.GetResponseStream();
                        stream.Close();
                    }
                }
                return true;
            }
            catch (Exception thisException)
            {
                LastStatusText = thisException.ToString();
                return false;
            }
        }

        /// <summary>
        /// Both branches return only the date part, so the time of day is dropped.
        /// </summary>
        public DateTime DateCreated(string path)
        {
            DateTime ft = DateTime.MinValue;
            if (!_viaFtp)
            {
                // File.Exists is false for folders, missing files and empty paths, and those cases
                // leave DateTime.MinValue.
                if (File.Exists(path))
                {
                    ft = File.GetCreationTime(path).Date;
                }
            }
            else
            {
                FtpWebRequest request = InitializeFtpRequest(path);
                // The FTP branch reads the server's modification timestamp, not a creation time,
                // and its errors propagate to the caller.
                request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    ft = response.LastModified.Date;
                }
            }
            return ft;
        }

        public bool DeleteFile(string path, bool force)
        {
            return DeleteFile(path, force, false);
        }

        /// <summary>
        /// ignoreErrors decides whether a caught exception is rethrown or turned into false; in
        /// both cases LastStatusText records it.
        /// </summary>
        public bool DeleteFile(string path, bool force, bool ignoreErrors)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            try
            {
                if (!_viaFtp)
                {
                    // A missing local file is not an error: nothing is deleted and the method
                    // returns true.
                    if (File.Exists(path))
                    {
                        if (force)
                        {
                            // remove any existing read-only attribute
                            File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                        }
                        File.Delete(path);
                    }
                }
                else
                {
                    //  dispose disposable resources
                    FtpWebRequest request = InitializeFtpRequest(path);
                    request.Method = WebRequestMethods.Ftp.DeleteFile;

                    using (WebResponse response = request.GetResponse())
                    {
                        long size = response.ContentLength;

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        reader.ReadToEnd();

                        reader.Close();
                    }
                }
                return true;
            }
            catch (Exception thisException)
            {
                LastStatusText = thisException.ToString();
                if (!ignoreErrors)
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool DeleteFolder(string path, bool force)
        {
            return DeleteFolder(path, force, false);
        }

        public bool DeleteFolder(string path, bool force, bool ignoreErrors)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            try
            {
                if (!_viaFtp)
                {
                    // Directory.Delete without the recursive flag throws IOException for a
                    // non-empty folder, and that exception follows the ignoreErrors rule below.
                    if (Directory.Exists(path))
                    {
                        if (force)
                        {
                            // remove any existing read-only attribute
                            File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                        }
                        Directory.Delete(path);
                    }
                }
                else
                {
                    //  dispose disposable resources
                    FtpWebRequest request = InitializeFtpRequest(path);
                    // A removal refused by the server arrives as a WebException and follows the
                    // same ignoreErrors rule.
                    request.Method = WebRequestMethods.Ftp.RemoveDirectory;

                    using (WebResponse response = request.GetResponse())
                    {
                        long size = response.ContentLength;

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        reader.ReadToEnd();

                        reader.Close();
                    }
                }
                return true;
            }
            catch (Exception thisException)
            {
                LastStatusText = thisException.ToString();
                if (!ignoreErrors)
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool FileExists(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            bool fileFound = false;
            if (!_viaFtp)
            {
                fileFound = File.Exists(path);
            }
            else
            {

                // Example: path 'root/in/a.txt' gives filename 'a.txt' and folder 'root/in/'.
                string filename = System.IO.Path.GetFileName(path);
                string folder = path.Replace(filename, "");

                string tempFilename = string.Empty;
                using (FileHelper fileHelper = new FileHelper())
                {
                    tempFilename = fileHelper.GetRandomTempFile();
                }
                // Existence is tested by downloading the whole file to a temp location. GetFtpFile
                // swallows WebException, so any transfer failure reads as not found. The temp file
                // is deleted only when the file was found.
                if (GetFtpFile(folder, filename, System.IO.Path.GetTempPath(), tempFilename))
                {
                    File.Delete(tempFilename);
                    fileFound = true;
                }
            }
            return fileFound;
        }

        public bool FolderExists(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            if (!_viaFtp)
            {
                return Directory.Exists(path);
            }
            else
            {
                try
                {
                    FtpWebRequest request = InitializeFtpRequest(path);
                    // A successful directory listing is taken as proof that the folder exists.
                    request.Method = WebRequestMethods.Ftp.ListDirectory;

                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        return true;
                    }
                }
                catch (WebException ex)
                {
                    // Any WebException, including login or network failures, gives false; other
                    // exceptions are rethrown by the next catch.
                    FtpWebResponse response = (FtpWebResponse)ex.Response;
                    return false;
                }
                catch
                {
                    throw;
                }
            }
        }

        public List<string> GetFileNameList(string path)
        {
            return GetFileNameList(path, _filter);
        }

        /// <summary>
        /// Backslashes are escaped first so that the backslashes added by later replacements are
        /// not doubled. Dots are escaped before stars so that the '.' in '.*' stays a wildcard.
        /// Example: '*.txt' becomes '*\.txt', then '.*\.txt', giving '^.*\.txt$'. Other regex
        /// characters such as '+' or '[' pass through unescaped.
        /// </summary>
        private static string ToRegexPattern(string filter)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return "^.*$";
            }
            return "^" + filter.Replace(@"\", @"\\").Replace(".", @"\.").Replace("*", @".*").Replace("?", ".") + "$";
        }

        public List<string> GetFileNameList(string path, string filter)
        {
            //
            //  note: filter works a bit differently between file system (*.* == wildcard match; and FTP (*.* == regex::*.* or equivalent)
            //
            List<string> fileNames = new List<string>();
            // The regex is built in both modes, but only the FTP branch tests names against it.
            Regex regex = new Regex(ToRegexPattern(filter));
            if (!_viaFtp)
            {
                // Locally, both the folder and the wildcard come from path itself, for example
                // 'C:\in\*.txt', so the filter argument plays no part.
                string[] names = Directory.GetFiles(Path.GetDirectoryName(path), Path.GetFileName(path));
                for (int i = 0; i < names.Length; i++)
                {
                    // Only bare file names are added to the result.
                    fileNames.Add(Path.GetFileName(Path.GetFileName(names[i])));
                }
                return fileNames;
            }
            else
            {
                FtpWebRequest request = InitializeFtpRequest(path);
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                // The response is not disposed directly; disposing the reader closes its stream.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    while (!reader.EndOfStream)
                    {
                        string fileName = reader.ReadLine();
                        // The pattern is anchored with ^ and $, so a name must match it whole.
                        if (regex.IsMatch(fileName))
                        {
                            fileNames.Add(fileName);
                        }
                    }
                }
                return fileNames;
            }
        }

        public Dictionary<string, string> GetFolderFilesInfo(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            Dictionary<string, string> files = null;
            if (!_viaFtp)
            {
                files = new Dictionary<string, string>();
                // Locally the keys are zero-based indexes '0', '1', ... and the values are full
                // file paths found by the wildcard in path. On FTP the keys start at '1' and the
                // values are raw detail lines.
                string[] names = Directory.GetFiles(Path.GetDirectoryName(path), Path.GetFileName(path));
                for (int i = 0; i < names.Length; i++)
                {
                    files.Add(i.ToString(), names[i]);
                }
                return files;
            }
            else
            {
                try
                {
                    files = new Dictionary<string, string>();

                    FtpWebRequest request = InitializeFtpRequest(path);
                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        StreamReader reader = new StreamReader(response.GetResponseStream());

                        string s = reader.ReadLine();
                        int entryCount = 0;
                        while (s != null)
                        {
                            entryCount = entryCount + 1;
                            files.Add(entryCount.ToString(), s);
                            s = reader.ReadLine();
                        }
                        reader.Close();
                    }
                    return files;
                }
                catch (Exception)
                {
                    // Any FTP failure returns null rather than an empty dictionary, so callers
                    // must check for null. Local-branch exceptions propagate instead.
                    return null;
                }
            }
        }

        public bool GetFtpFile(string remotePath, string remoteFilename, string localPath, string localFilename)
        {
            bool recordWritten = false;
            try
            {
                // remotePath should end in '/', as it does for the callers here; otherwise
                // Path.Combine inserts the platform separator.
                FtpWebRequest request = InitializeFtpRequest(Path.Combine(remotePath, remoteFilename));
                request.Method = WebRequestMethods.Ftp.DownloadFile;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                Stream responseStream = response.GetResponseStream();

                // save the file
                using (FileHelper fileHelper = new FileHelper())
                {
                    fileHelper.OverwriteFile(Path.Combine(localPath, localFilename), responseStream);
                }

                // Success is judged by the local file existing after the write, not by the
                // server's reply code.
                recordWritten = File.Exists(Path.Combine(localPath, localFilename));

                responseStream.Close();
                response.Close();
            }
            catch (WebException)
            { }
            // Only WebException becomes false; errors while writing the local file still
            // propagate.
            return recordWritten;
        }

        #endregion public methods - file system or FTP

        #region private support methods

        //
        //  private support methods
        private FtpWebRequest InitializeFtpRequest(string path)
        {
            // new Uri throws UriFormatException for a relative path, so FTP mode needs absolute
            // URIs.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(path));
            // Binary mode transfers bytes unchanged. KeepAlive false closes the connection after
            // each request, so every call logs in again with the stored credentials.
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(_username, _password);
            request.KeepAlive = false;
            return request;
        }

        public bool PutFtpFile(string remotePath, string remoteFilename, string localPath, string localFilename)
        {
            bool recordWritten = false;
            try
            {
                FtpWebRequest request = InitializeFtpRequest(Path.Combine(remotePath, remoteFilename));
                request.Method = WebRequestMethods.Ftp.UploadFile;

                // The whole file is read into memory before the upload, so its size is limited by
                // available memory.
                byte[] buffer = File.ReadAllBytes(Path.Combine(localPath, localFilename));

                // ContentLength is the file's byte count.
                request.ContentLength = buffer.Length;
                Stream stream = request.GetRequestStream();
                stream.Write(buffer, 0, buffer.Length);
                stream.Close();

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                // Success is judged by the server's transfer-complete or file-action-ok reply code.
                recordWritten = response.StatusCode == FtpStatusCode.ClosingData || response.StatusCode == FtpStatusCode.FileActionOK;

                response.Close();
            }
            catch (WebException)
            { }
            // False covers both a WebException and any other reply code from the server.
            return recordWritten;
        }

        public string ReadFileLine(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            // Splits on '\n' only, so a file with Windows line endings returns its first line with
            // a trailing '\r'; for example, 'ab\r\ncd' gives 'ab\r'. The whole file is read even
            // though only one line is used.
            return ReadTextFile(path).Split("\n".ToCharArray())[0];
        }

        public string ReadTextFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            string buffer = string.Empty;
            if (!_viaFtp)
            {
                byte[] data = File.ReadAllBytes(path);
                // Local files are decoded with StreamReader's default, as in the FTP branch.
                buffer = new StreamReader(new MemoryStream(data)).ReadToEnd();
                return buffer;
            }
            else
            {
                try
                {
                    FtpWebRequest request = InitializeFtpRequest(path);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;

                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                    using (MemoryStream ms = new MemoryStream())
                    {
                        Stream responseStream = response.GetResponseStream();
                        int chunkSize = 2048;
                        byte[] streamBuffer = new byte[chunkSize];
                        int bytesRead;

                        // Reads in 2048-byte chunks until Read returns 0, which marks the end of
                        // the stream.
                        bytesRead = responseStream.Read(streamBuffer, 0, chunkSize);
                        while (bytesRead > 0)
                        {
                            ms.Write(streamBuffer, 0, bytesRead);
                            bytesRead = responseStream.Read(streamBuffer, 0, chunkSize);
                        }
                        // The rewind is required; without it, ReadToEnd would start at the end of
                        // the written data and return an empty string.
                        ms.Position = 0;
                        StreamReader reader = new StreamReader(ms);
                        buffer = reader.ReadToEnd();

                        responseStream.Close();
                    }
                    return buffer;
                }
                catch
                {
                    throw;
                }
            }
        }

        public long WriteTextFile(string path, string text)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path has not been specified.");
            }
            long bytesWritten = 0;
            if (!_viaFtp)
            {
                using (FileHelper fileHelper = new FileHelper())
                {
                    fileHelper.OverwriteFile(path, text);
                }
                // The count returned is the number of characters in text, not the number of
                // encoded bytes.
                bytesWritten = text.Length;
            }
            else
            {
                string tempFilename = string.Empty;
                string filename = System.IO.Path.GetFileName(path);
                // As in FileExists, the folder is path with the file name removed, and the upload
                // keeps that name.
                string folder = path.Replace(filename, "");

                using (FileHelper fileHelper = new FileHelper())
                {
                    tempFilename = fileHelper.GetRandomTempFile();
                    // The text is staged in a temp file because PutFtpFile uploads from disk.
                    fileHelper.OverwriteFile(tempFilename, text);
                }

                // The temp file is deleted only on a successful upload. A failed upload returns -1.
                if (PutFtpFile(folder, filename, System.IO.Path.GetTempPath(), tempFilename))
                {
                    File.Delete(tempFilename);
                    bytesWritten = text.Length;
                }
                else
                {
                    bytesWritten = -1;
                }
            }
            return bytesWritten;
        }

        #endregion private support methods
    }
}
