/*
 * Runs a file-based request and response exchange with an outside vendor under a root folder,
 * reached on disk or over FTP through FileSystemOrFtp. The vendor drops qsN request markers in the
 * manager subfolder. A watcher, local or the FTP poller, triggers ProcessVendorFile, which picks
 * the first unanswered request, and ReadImportFile reads its transaction folder, files a
 * submission and writes an ssN marker. DeliverPackage and SendBTXTfile look for the ssN request
 * whose record.key matches a case number, then write the data and an rsN marker that answers it.
 * OnFile.txt in the root exists while the instance is ready.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Export.Pelvalio.Plugin;

namespace QuaveVik.Zalvero.Pelvalio.Plugin
{
    public partial class ImportExportFileSystemPelvalio : IImportExportFileSystem, IDisposable
    {
        public event SendNotificationEventHandler SendNotification;

        /// <summary>
        /// Names of files inside each transaction folder, except OnFile.txt, which lives in the
        /// root folder.
        /// </summary>
        private const string _ProviderDataFilename = "b.txt";
        private const string _ProviderInitialStatusFilename = "submit.stt";
        private const string _ProviderTransactionLogFilename = "submit.log";
        private const string _RequestorServiceRequestFilename = "submit.req";
        private const string _RequestorUniqueIdFilename = "record.key";
        private const string _WorkingFileName = "OnFile.txt";

        private bool _disposed = false;
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Hides whether paths are local or FTP; every file and folder operation in this class goes
        /// through it.
        /// </summary>
        private FileSystemOrFtp _fileSystemOrFtp = null;
        private FileSystemWatcher _fileSystemWatcher = null;
        private FtpFileSystemWatcher _ftpFileSystemWatcher = null;
        private string _rootPath = string.Empty;
        private string _managerFolderPath = string.Empty;
        private string _transactFolderPath = string.Empty;
        private string _inProgressTransactions = string.Empty;
        /// <summary>
        /// Start of the 20-minute retry clock used by ProcessVendorFile; MinValue means the clock
        /// has not started yet.
        /// </summary>
        private DateTime lastRetryTime = DateTime.MinValue;
        private QuasaLin _quasaLin = null;

        #region Constructors

        /// <summary>
        /// Folders and the working file are set up, and the manager folder is scanned once before
        /// the watcher starts, so a request already waiting there is picked up without a new file
        /// event.
        /// </summary>
        public ImportExportFileSystemPelvalio(QuasaLin quasaLin, string rootPath, bool viaFTP, string ftpUsername, string ftpPassword)
        {
            _quasaLin = quasaLin;
            _rootPath = rootPath;
            _fileSystemOrFtp = new FileSystemOrFtp(viaFTP, ftpUsername, ftpPassword);
            ManagerFolderPath = GetFormattedFilePath(_rootPath, "manager");

            BeReadyForTransactions();

            ProcessVendorFile(_managerFolderPath);

            if (!viaFTP)
            {
                // The *.qs? mask matches request markers such as abc.qs1; the rs, ss and tn
                // markers this class writes do not fire it.
                _fileSystemWatcher = new FileSystemWatcher(_managerFolderPath, "*.qs?");
                _fileSystemWatcher.Created += OnFileCreated;
                _fileSystemWatcher.EnableRaisingEvents = true;
            }
            else
            {
                _ftpFileSystemWatcher = new FtpFileSystemWatcher(_managerFolderPath, ftpUsername, ftpPassword, "*.qs?");
                // Here the FTP watcher only raises Created events and downloading is never
                // enabled, so nothing is downloaded or deleted.
                _ftpFileSystemWatcher.LeaveFilesOnServer = true;
                _ftpFileSystemWatcher.Created += OnFileCreated;
                _ftpFileSystemWatcher.EnableRaisingEvents = true;
            }
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// FolderSetup always returns true, so every call writes the empty working file in the
        /// root, and the method itself always returns true.
        /// </summary>
        public bool BeReadyForTransactions()
        {
            if (FolderSetup())
            {
                _fileSystemOrFtp.WriteTextFile(GetFormattedFilePath(_rootPath, _WorkingFileName), "");
            }
            return true;
        }

        /// <summary>
        /// Deletes the working file that BeReadyForTransactions wrote; Dispose calls this first.
        /// </summary>
        public bool BeNotReadyForTransactions()
        {
            _fileSystemOrFtp.DeleteFile(GetFormattedFilePath(_rootPath, _WorkingFileName), true);
            return true;
        }

        /// <summary>
        /// Wraps the package as a getbio BTXT file with its case number. True only means no
        /// exception was thrown, because SendExportFile does not pass on whether SendBTXTfile found
        /// a matching request; exception text goes to errorMessage.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            bool result = false;
            try
            {
                ImportExportFileBTXT xf = new ImportExportFileBTXT();
                xf.FileName = package.Name;
                xf.RequestType = "getbio";
                xf.Contents = new StreamReader(package.Data).ReadToEnd();
                // SendBTXTfile compares this value with the uppercased record.key contents of each
                // pending request.
                xf.FieldData["CaseNum"] = package.PerformCaseNumber;
                SendExportFile(xf);
                result = true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.ToString();
            }
            return result;
        }

        public void SendExportFile(ImportExportFile importExportFile)
        {
            // Throws InvalidCastException for any ImportExportFile that is not an
            // ImportExportFileBTXT.
            SendBTXTfile((ImportExportFileBTXT)importExportFile);
        }

        #endregion Public Methods

        #region Class Methods

        /// <summary>
        /// ProcessVendorFile rescans the manager folder itself, so the created file's path only
        /// triggers the scan; an exception is kept in _errorMessage and reported.
        /// </summary>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                switch (e.ChangeType)
                {
                    case WatcherChangeTypes.Created:
                        {
                            ProcessVendorFile(e.FullPath);
                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.Failure, ex.ToString(), NotificationCaseType.System, string.Empty, string.Empty);
            }
        }

        private string GetFormattedFilePath(string pathName, string fileName)
        {
            string resultFilePath = string.Empty;

            if (pathName.Contains("\\"))
            {
                resultFilePath = Path.Combine(pathName, fileName);
            }
            else
            {
                var uriManager = new Uri(pathName);
                Uri fileUri = new Uri(uriManager, fileName);
                resultFilePath = fileUri.ToString();
            }
            return resultFilePath;
        }

        /// <summary>
        /// Creates the root before the manager folder, so the parent exists when the subfolder is
        /// made.
        /// </summary>
        private bool FolderSetup()
        {
            if (!_fileSystemOrFtp.FolderExists(_rootPath))
            {
                _fileSystemOrFtp.CreateFolder(_rootPath);
            }
            if (!_fileSystemOrFtp.FolderExists(_managerFolderPath))
            {
                _fileSystemOrFtp.CreateFolder(_managerFolderPath);
            }
            return true;
        }

        /// <summary>
        /// Selects at most one request per call: it walks the manager folder listing, stops at the
        /// first qsN marker that has no matching rsN response, and passes that request's tnN marker
        /// to ReadImportFile. The filePath argument is not read. When an ssN marker shows the
        /// request was already read, the transaction is logged as interrupted and an rsN marker is
        /// written before the request is read again.
        /// </summary>
        private void ProcessVendorFile(string filePath)
        {
            List<string> filesList = new List<string>();
            string vendorFile = string.Empty;
            string vendorTnFile = string.Empty;
            long retryMinutesDelay = 0;
            long retryMinutesDelayDone = 0;
            if (lastRetryTime == DateTime.MinValue) lastRetryTime = DateTime.Now;
            // A retry request waits until 20 minutes have passed on the retry clock.
            retryMinutesDelay = 20 - (long)DateTime.Now.Subtract(lastRetryTime).TotalMinutes;
            filesList = _fileSystemOrFtp.GetFileNameList(_managerFolderPath + "*.???");
            foreach (string filePathName in filesList)
            {
                // The extension test looks at the three characters before the last one, so
                // "abc.qs1" (length 7, Substring(3, 3) = ".qs") is a request marker for slot 1.
                if (filePathName.Length > 3 && filePathName.Substring(filePathName.Length - 4, 3) == ".qs")
                {
                    vendorFile = filePathName;
                    // Sibling marker names keep the text before the first dot and the last
                    // character, so "abc.qs1" becomes "abc.rs1"; a name with more dots, such as
                    // "a.b.qs1", maps to "a.rs1".
                    vendorFile = vendorFile.Split(".".ToCharArray())[0] + ".rs" + vendorFile.Substring(vendorFile.Length - 1, 1);
                    if (_fileSystemOrFtp.FileExists(GetFormattedFilePath(_managerFolderPath, vendorFile)))
                    {
                        // Skip .QS because response already exists
                        vendorFile = string.Empty;
                    }
                    else
                    {
                        // With no rsN present the request is unanswered; vendorFile stays
                        // non-empty from here on, which makes the loop stop at this file.
                        vendorFile = vendorFile.Split(".".ToCharArray())[0] + ".ss" + vendorFile.Substring(vendorFile.Length - 1, 1);
                        if (_fileSystemOrFtp.FileExists(GetFormattedFilePath(_managerFolderPath, vendorFile)))
                        {
                            // Still working on it; a .TN indicates a previous interrupted transfer of the same file
                            vendorFile = vendorFile.Split(".".ToCharArray())[0] + ".tn" + vendorFile.Substring(vendorFile.Length - 1, 1);
                            if (_fileSystemOrFtp.FileExists(GetFormattedFilePath(_managerFolderPath, vendorFile)))
                            {
                                _transactFolderPath = _fileSystemOrFtp.ReadFileLine(_managerFolderPath + @"\" + vendorFile).Trim();
                                // A line that is not a usable folder name clears the path, which
                                // skips the interrupted-transaction log below.
                                if (!IsFolderName(_transactFolderPath))
                                {
                                    _transactFolderPath = string.Empty;
                                }
                            }
                            if (!string.IsNullOrEmpty(_transactFolderPath))
                            {
                                // Builds root + base name + folder: root "C:\q\", "abc.tn1" and
                                // "transact.003" give "C:\q\abc\transact.003\"; no separator is
                                // added after the root.
                                _transactFolderPath = _rootPath + vendorFile.Split(".".ToCharArray())[0] + @"\" + _transactFolderPath + @"\";
                                _fileSystemOrFtp.WriteTextFile(_transactFolderPath + _ProviderTransactionLogFilename, "1 REJECTED" + "\n" + "[external] 1 TRANSACTION WAS INTERRUPTED");
                            }
                            // Markers named retryr99, which SendBTXTfile's retry branch writes,
                            // get no rs response here, so they stay pending.
                            if (vendorFile.Contains("retryr99"))
                            {
                                // Skip connection to this
                            }
                            else
                            {
                                // Writing the rsN response marks the interrupted request as
                                // answered, so later scans skip it at the rs check above.
                                _fileSystemOrFtp.WriteTextFile(_managerFolderPath + @"\" + vendorFile.Replace(".tn", ".rs"), "");
                            }
                        }
                    }
                }
                // The first selected request ends the scan; requests later in the listing wait for
                // another call.
                if (!string.IsNullOrEmpty(vendorFile))
                {
                    break;
                }
            }
            if (!string.IsNullOrEmpty(vendorFile))
            {
                // For a retry marker while the clock has not run out, the local counter starts at
                // 0 and so differs from a positive delay; vendorTnFile stays empty and nothing is
                // read on this pass.
                if (vendorFile.Contains("retryr99") && retryMinutesDelay > 0)
                {
                    if (retryMinutesDelayDone != retryMinutesDelay)
                    {
                        retryMinutesDelayDone = retryMinutesDelay;
                    }
                    else
                    {
                        vendorTnFile = vendorFile.Split(".".ToCharArray())[0] + ".tn" + vendorFile.Substring(vendorFile.Length - 1, 1);
                        // We'll check back later
                        lastRetryTime = DateTime.Now;
                        return;
                    }
                }
                else
                {
                    // Both "abc.tn1" and "abc.ss1" give "abc.tn1" here.
                    vendorTnFile = vendorFile.Split(".".ToCharArray())[0] + ".tn" + vendorFile.Substring(vendorFile.Length - 1, 1);
                }
                if (!string.IsNullOrEmpty(vendorTnFile))
                {
                    // Records the marker in a pipe-delimited string, for example "|abc.tn1|".
                    _inProgressTransactions += "|" + vendorTnFile + "|";
                    ReadImportFile(vendorTnFile);
                }
            }
        }

        /// <summary>
        /// Reads one request from its transaction folder and answers it. The tnN marker names the
        /// folder, with transact.000 used when that line is missing or unusable, submit.req decides
        /// the request type, and the key file or data file becomes Contents. Non-empty contents are
        /// filed as a submission for the current system. The outcome goes to submit.stt, and an
        /// empty ssN marker records that the request was read, which is what SendBTXTfile later
        /// searches for.
        /// </summary>
        private void ReadImportFile(string fileName)
        {
            string transactNumString = string.Empty;
            long contentSize = 0;
            string statusContent;
            string pathName, vendorFile;

            ImportExportFileBTXT exportFile = new ImportExportFileBTXT();
            if (_fileSystemOrFtp.FileExists(_managerFolderPath + fileName))
            {
                transactNumString = _fileSystemOrFtp.ReadFileLine(_managerFolderPath + fileName);
            }

            transactNumString = (!IsFolderName(transactNumString.Trim()) ? "transact.000" : transactNumString.Trim());
            _transactFolderPath = _rootPath + fileName.Split(".".ToCharArray())[0] + @"\" + transactNumString + @"\";
            pathName = _transactFolderPath + _RequestorServiceRequestFilename;
            if (_fileSystemOrFtp.FileExists(pathName))
            {
                transactNumString = _fileSystemOrFtp.ReadFileLine(pathName);
            }
            // Lowercased so the keywords match in any case; they are checked as (getbio), (query),
            // (handoff) in that order, and (query) is treated as getbio.
            transactNumString = transactNumString.ToLower();
            if (transactNumString.Contains("(getbio)"))
            {
                exportFile.RequestType = "getbio";
            }
            else if (transactNumString.Contains("(query)"))
            {
                exportFile.RequestType = "getbio";
            }
            else if (transactNumString.Contains("(handoff)"))
            {
                exportFile.RequestType = "handoff";
            }
            else if (_fileSystemOrFtp.FileExists(_transactFolderPath + _ProviderDataFilename))
            {
                // With no keyword, b.txt decides: if it is present the request is getbio,
                // otherwise handoff.
                exportFile.RequestType = "getbio";
            }
            else
            {
                exportFile.RequestType = "handoff";
            }
            // getbio requests read the case key from record.key; handoff requests read b.txt
            // itself.
            if (exportFile.RequestType == "getbio")
            {
                vendorFile = _transactFolderPath + _RequestorUniqueIdFilename;
            }
            else
            {
                vendorFile = _transactFolderPath + _ProviderDataFilename;
            }
            if (_fileSystemOrFtp.FileExists(vendorFile))
            {
                exportFile.Contents = _fileSystemOrFtp.ReadTextFile(vendorFile);
            }
            // A failed read is only reported, and processing goes on with whatever Contents holds.
            if (_fileSystemOrFtp.LastStatus != 0)
            {
                Status("Reading requested data..FAILED");
                Status("(Can't read from: " + vendorFile + ")");
            }
            if (vendorFile.EndsWith(_RequestorUniqueIdFilename, StringComparison.InvariantCultureIgnoreCase))
            {
                // Key files of the form KEY1="12345" are reduced to 12345 by removing every quote
                // and the KEY1= prefix.
                if (exportFile.Contents.StartsWith("KEY1="))
                {
                    exportFile.Contents = exportFile.Contents.Replace("\"", "");
                    exportFile.Contents = exportFile.Contents.Replace("KEY1=", "");
                }
                // Path points at b.txt even for getbio, so ReadImages takes the transaction folder
                // as its base.
                vendorFile = _transactFolderPath + _ProviderDataFilename;
            }
            exportFile.Path = vendorFile;
            if (!string.IsNullOrEmpty(exportFile.Contents))
            {
                // The size is the character count of Contents; empty or missing contents leave it
                // at 0, which leads to the ZERO BYTES READ rejection.
                contentSize = exportFile.Contents.Length;
                try
                {
                    if (!ReadImages(exportFile))
                    {
                        contentSize = -322;
                        contentSize = 0; // let's just accept it
                    }
                }
                catch
                {
                    contentSize = -322;
                    contentSize = 0; // Images not really required
                }
            }
            if (contentSize > 0)
            {
                statusContent = "0 ACCEPTED" + "\n" + "[external] 0 b.txt loaded/parsed";
                string submissionFileName = string.Empty;
                using (SubmissionManager subMan = new SubmissionManager(_quasaLin))
                {
                    // Rms files the contents as an Arrest request and Mps (AVL) as an Incident;
                    // other systems file nothing.
                    switch (_quasaLin.CurrentSystem)
                    {
                        case ZalveroSystem.Rms:
                            submissionFileName = subMan.CreateSubmission(QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Processing,
                                                                         QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.Fingerprint,
                                                                         QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Import,
                                                                         exportFile.Contents.Trim(),
                                                                         CaseType.Arrest);
                            break;
                        case ZalveroSystem.Mps:
                            submissionFileName = subMan.CreateSubmission(QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Processing,
                                                                         QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.Fingerprint,
                                                                         QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Import,
                                                                         exportFile.Contents.Trim(),
                                                                         CaseType.Incident);
                            break;
                    }
                }
            }
            else if (contentSize == 0)
            {
                statusContent = "1 REJECTED" + "\n" + "[external] 1 ZERO BYTES READ";
            }
            else if (contentSize == -321)
            {
                statusContent = "1 REJECTED" + "\n" + "[external] 1 CONTENT ERROR(S):" + "\n" + exportFile.ContentErrors;
            }
            else if (contentSize == -322)
            {
                statusContent = "1 REJECTED" + "\n" + "[external] 1 IMAGES ERROR(S):" + "\n" + exportFile.ContentErrors;
            }
            else
            {
                statusContent = "1 REJECTED" + "\n" + "[external] 1 ERROR" + Math.Abs(contentSize) + " DURING LOAD:" + "\n" + exportFile.ContentErrors;
            }
            // The status file's first line is 0 ACCEPTED or 1 REJECTED, followed by a reason line.
            _fileSystemOrFtp.WriteTextFile(_transactFolderPath + _ProviderInitialStatusFilename, statusContent);
            // For example "abc.tn1" becomes "abc.ss1"; this marker is written even for rejected
            // requests, and SendBTXTfile scans for ssN markers to find requests waiting for data.
            _fileSystemOrFtp.WriteTextFile(_managerFolderPath + fileName.Replace(".tn", ".ss"), "");
            exportFile = null;
        }

        /// <summary>
        /// Collects up to 99 images listed as T10_.1.ImagePath, T10_.2.ImagePath and so on,
        /// stopping at the first empty entry or at a lookup that throws. Each image read goes into
        /// the slot after the current ImageCount. Always returns true.
        /// </summary>
        private bool ReadImages(ImportExportFileBTXT exportFile)
        {
            string transactFolder = string.Empty;
            string imageFile = string.Empty;
            string imageContent = string.Empty;
            transactFolder = Path.GetDirectoryName(exportFile.Path);
            for (int idx = 1; idx <= 99; idx++)
            {
                imageFile = string.Empty;
                try
                {
                    imageFile = exportFile.FieldData["T10_." + idx + ".ImagePath"];
                }
                catch
                {
                    // No need to complain, we'll assume that we're done
                }
                if (string.IsNullOrEmpty(imageFile))
                {
                    break;
                }
                // Paths with a drive colon or a dot-only segment are skipped without ending the
                // loop.
                if (!StaysBelowFolder(imageFile))
                {
                    continue;
                }
                imageContent = _fileSystemOrFtp.ReadTextFile(transactFolder + imageFile);
                exportFile.ImageData[exportFile.ImageCount + 1] = imageContent;
            }
            if (exportFile.ImageCount >= 1)
            {
                Status("*Receiving " + exportFile.ImageCount + " images...");
            }
            return true;
        }

        /// <summary>
        /// Answers a pending request with outgoing data. It scans ssN markers, resolves each to its
        /// rsN or qsN marker and transaction folder, and stops at the first whose record.key equals
        /// CaseNum. getbio writes the data and an rsN marker; handoff DONE and handoff retry copy
        /// or clean up the folder; submit.log then gets the status. An empty FileName or no match
        /// returns false.
        /// </summary>
        private bool SendBTXTfile(ImportExportFileBTXT exportFile)
        {
            string vendorFile = string.Empty;
            string vendorTnFile = string.Empty;
            string vendorTransactTnFile = string.Empty;
            string transactNumString = string.Empty;
            long contentSize = 0;
            bool returnBool = false;
            string statusContent = "0 ACCEPTED" + "\n" + "[external] 0 OK";

            string jmsDataFileName = exportFile.FileName;
            if (!string.IsNullOrEmpty(jmsDataFileName))
            {
                // Look for the vendor file containing our RMS/AVL case number
                List<string> filesList = _fileSystemOrFtp.GetFileNameList(_managerFolderPath + "*.???");
                foreach (string filePathName in filesList)
                {
                    vendorTransactTnFile = string.Empty;
                    // Only ssN markers count, meaning requests that ReadImportFile has already
                    // read.
                    if (filePathName.Length > 3 && filePathName.Substring(filePathName.Length - 4, 3) == ".ss")
                    {
                        vendorFile = filePathName;
                        vendorFile = vendorFile.Split(".".ToCharArray())[0] + ".rs" + vendorFile.Substring(vendorFile.Length - 1, 1);
                        if (!_fileSystemOrFtp.FileExists(GetFormattedFilePath(_managerFolderPath, vendorFile)))
                        {
                            // An rsN may already exist for an answered request; otherwise the
                            // original qsN request marker is used.
                            vendorFile = vendorFile.Split(".".ToCharArray())[0] + ".qs" + vendorFile.Substring(vendorFile.Length - 1, 1);
                        }
                        if (_fileSystemOrFtp.FileExists(GetFormattedFilePath(_managerFolderPath, vendorFile)))
                        {
                            vendorTnFile = vendorFile.Split(".".ToCharArray())[0] + ".tn" + vendorFile.Substring(vendorFile.Length - 1);
                            if (_fileSystemOrFtp.FileExists(_managerFolderPath + @"\" + vendorTnFile))
                            {
                                transactNumString = _fileSystemOrFtp.ReadFileLine(_managerFolderPath + @"\" + vendorTnFile);
                            }
                            // Same fallback as ReadImportFile: an unusable tn line selects
                            // transact.000.
                            transactNumString = (!IsFolderName(transactNumString.Trim()) ? "transact.000" : transactNumString.Trim());
                            vendorTransactTnFile = _rootPath + vendorTnFile.Split(".".ToCharArray())[0] + @"\" + transactNumString + @"\";
                            vendorTnFile = string.Empty;
                            // The key is uppercased before the KEY1= check, so key1="abc" becomes
                            // ABC, and CaseNum must match that uppercase text.
                            string readConvFile = _fileSystemOrFtp.ReadTextFile(vendorTransactTnFile + _RequestorUniqueIdFilename).ToUpper().Trim();
                            if (readConvFile.StartsWith("KEY1="))
                            {
                                readConvFile = readConvFile.Replace("\"", "");
                                readConvFile = readConvFile.Replace("KEY1=", "");
                            }
                            // READ CASE NUM FROM KEY FILE
                            if (readConvFile == exportFile.FieldData["CaseNum"])
                            {
                                // Breaking keeps vendorTransactTnFile pointing at the matched
                                // transaction folder and vendorFile at its rsN or qsN marker.
                                break;
                            }
                            // Another case's request is not answered with this case's data.
                            vendorTransactTnFile = string.Empty;
                        }
                    }
                }
                if (string.IsNullOrEmpty(vendorTransactTnFile))
                {
                    // No pending request for this case.
                    return false;
                }
                if (exportFile.RequestType == "getbio")
                {
                    // The return value is treated as a size that is negative on failure; the data
                    // keeps the package name inside the transaction folder.
                    contentSize = _fileSystemOrFtp.WriteTextFile(vendorTransactTnFile + exportFile.FileName, exportFile.Contents);
                    if (_fileSystemOrFtp.LastStatus != 0)
                    {
                        Status("Sending requested data..FAILED");
                        Status("(Can't write to: " + exportFile.FileName + ")");
                    }
                    if (contentSize < 0)
                    {
                        statusContent = "1 REJECTED" + "\n" + "[external] 1 UNABLE TO WRITE OUTPUT";
                        Status("Sending requested data..FAILED");
                        Status("(Can't write to: " + exportFile.FileName + ")");
                    }
                    else
                    {
                        // vendorFile is the qsN or rsN name, and either way this writes the rsN
                        // marker that ProcessVendorFile checks to skip answered requests.
                        _fileSystemOrFtp.WriteTextFile(_managerFolderPath + @"\" + vendorFile.Replace(".qs", ".rs"), "");
                        returnBool = true;
                    }
                }
                else if (exportFile.RequestType == "handoff DONE")
                {
                    // Copy files to MostRecent, then delete qs, ss and original transactNumString folder
                    returnBool = true;
                    if (vendorTransactTnFile.Contains("retryr99"))
                    {
                        // For a retry transaction, MostRecent is emptied and refilled from the
                        // manager and transaction folders before the markers and the folder are
                        // deleted.
                        _fileSystemOrFtp.DeleteFolder(_rootPath + @"MostRecent\", true);
                        _fileSystemOrFtp.CopyFolder(_managerFolderPath, _rootPath + @"MostRecent\", true);
                        _fileSystemOrFtp.CopyFolder(vendorTransactTnFile, _rootPath + @"MostRecent\", true);
                        _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile.Replace(".tn", ".qs"), true, true);
                        _fileSystemOrFtp.DeleteFolder(vendorTransactTnFile, true, true);
                        _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile.Replace(".tn", ".rs"), true, true);
                        _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile.Replace(".tn", ".ss"), true, true);
                        _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile, true, true);
                    }
                }
                else if (exportFile.RequestType == "handoff retry")
                {
                    bool retryFolderCreated = false;
                    string subFolderTransact = string.Empty;
                    string retrySubFolder = string.Empty;
                    // retryr99 under the root holds copies of transactions queued for another
                    // attempt.
                    if (!_fileSystemOrFtp.FolderExists(_rootPath + "retryr99"))
                    {
                        _fileSystemOrFtp.CreateFolder(_rootPath + "retryr99");
                    }
                    if (!vendorTransactTnFile.Contains("retryr99"))
                    {
                        // Copy or go back
                        for (int idx = 0; idx < 999; idx++)
                        {
                            // Zero-pads the index to three digits: 7 gives "0007", whose last
                            // three characters are "007", and 42 gives "042"; the first
                            // transact.NNN folder not yet present is used.
                            subFolderTransact = "transact." + ("000" + idx).Substring(("000" + idx).Length - 3);
                            retrySubFolder = _rootPath + @"retryr99\" + subFolderTransact + @"\";
                            if (!_fileSystemOrFtp.FolderExists(retrySubFolder))
                            {
                                break;
                            }
                            retrySubFolder = string.Empty;
                        }
                        try
                        {
                            // The copy result decides whether retry markers are written; the
                            // finally block warns about a copy that failed, even if CopyFolder
                            // throws.
                            retryFolderCreated
                            = _fileSystemOrFtp.CopyFolder(vendorTransactTnFile, retrySubFolder, false, true);
                        }
                        finally
                        {
                            if (!retryFolderCreated)
                            {
                                Status("Warning: Couldn't create retry copy (see ZalveroSys.log)");
                            }
                        }
                    }
                    if (retryFolderCreated)
                    {
                        int idx = 0;
                        // Picks the first free marker slot from 0 to 7; if all are taken, idx ends
                        // at 8.
                        for (; idx < 8; idx++)
                        {
                            if (!_fileSystemOrFtp.FileExists(_managerFolderPath + @"\retryr99.tn" + idx)
                                && !_fileSystemOrFtp.FileExists(_managerFolderPath + @"\retryr99.tn" + idx))
                            {
                                break;
                            }
                        }
                        // The tnN marker holds the retry folder name, and the empty qsN marker
                        // lets ProcessVendorFile pick it up as a request, subject to the 20-minute
                        // retry clock.
                        long writeTextStatus = _fileSystemOrFtp.WriteTextFile(_managerFolderPath + @"\retryr99.tn" + idx, subFolderTransact);
                        if (writeTextStatus > -1)
                        {
                            writeTextStatus = _fileSystemOrFtp.WriteTextFile(_managerFolderPath + @"\" + @"retryr99.qs" + idx, "");
                        }
                        if (!(writeTextStatus > -1))
                        {
                            Status("Warning: Couldn't create retry copy (see ZalveroSys.log)");
                        }
                    }
                    // Transactions whose folder was created more than 7 whole days ago have their
                    // request marker, folder and tn marker deleted.
                    DateTime createFolderDate = _fileSystemOrFtp.DateCreated(vendorTransactTnFile);
                    if (Math.Abs((DateTime.Now - createFolderDate).Days) > 7)
                    {
                        _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile.Replace(".tn", ".qs"), true, true);
                        _fileSystemOrFtp.DeleteFolder(vendorTransactTnFile, false, true);
                        _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile, true, true);
                    }
                }
                else
                {
                    // Any other request type leaves returnBool false and logs a content problem.
                    statusContent = "1 REJECTED" + "\n" + "[external] 1 b.txt CONTENT PROBLEMS";
                }
                if (!string.IsNullOrEmpty(vendorTransactTnFile))
                {
                    // submit.log in the matched transaction folder gets the final status, which is
                    // 0 OK unless a branch replaced it.
                    _fileSystemOrFtp.WriteTextFile(vendorTransactTnFile + _ProviderTransactionLogFilename, statusContent);
                    if (!string.IsNullOrEmpty(vendorTnFile))
                    {
                        if (!vendorTransactTnFile.Contains("retryr99"))
                        {
                            _fileSystemOrFtp.DeleteFolder(_rootPath + @"MostRecent\", true);
                            _fileSystemOrFtp.CopyFolder(_managerFolderPath, _rootPath + @"MostRecent\", true);
                            _fileSystemOrFtp.CopyFolder(vendorTransactTnFile, _rootPath + @"MostRecent\", true);
                            returnBool = returnBool && (_fileSystemOrFtp.WriteTextFile(_managerFolderPath + vendorTnFile.Replace(".tn", ".rs"), "") >= 0);
                        }
                        else
                        {
                            returnBool = returnBool && _fileSystemOrFtp.DeleteFile(_managerFolderPath + @"\" + vendorTnFile.Replace(".tn", ".ss"), true, true);
                        }
                        returnBool = returnBool && (contentSize >= 0);
                        if (returnBool)
                        {
                            Status("..TRANSACTION COMPLETE");
                        }
                    }
                }
                Status(@"----------------------------------");
            }
            return returnBool;
        }

        /// <summary>
        /// True for a non-empty name without invalid file-name characters that is not only dots and
        /// spaces: "transact.003" passes, while "..", "" and "a/b" fail.
        /// </summary>
        private static bool IsFolderName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.Trim(' ', '.').Length > 0;
        }

        /// <summary>
        /// Rejects a relative path that has a colon or any segment made only of dots or spaces;
        /// empty segments from doubled separators pass. "img\1.jpg" passes, while "..\x" and "C:x"
        /// fail.
        /// </summary>
        private static bool StaysBelowFolder(string relativePath)
        {
            if (relativePath.IndexOf(':') >= 0)
            {
                return false;
            }
            foreach (string part in relativePath.Split(new char[] { '\\', '/' }))
            {
                if (part.Length > 0 && part.Trim(' ', '.').Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Progress lines go out as Information notifications, unlike the Failure notifications
        /// sent for caught exceptions.
        /// </summary>
        private void Status(string statusLine)
        {
            SendNotification(NotificationEventType.Information, statusLine, NotificationCaseType.System, string.Empty, string.Empty);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The working file is removed before the watchers are released; _disposed is set only on
        /// the disposing path, so a call with false changes nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose managed objects
                    BeNotReadyForTransactions();

                    if (_fileSystemWatcher != null)
                    {
                        _fileSystemWatcher.Dispose();
                    }

                    if (_ftpFileSystemWatcher != null)
                    {
                        _ftpFileSystemWatcher.Dispose();
                        _ftpFileSystemWatcher = null;
                    }

                    if (_fileSystemOrFtp != null)
                    {
                        _fileSystemOrFtp = null;
                    }

                    _rootPath = string.Empty;

                    _disposed = true;
                }
            }
        }

        private string ManagerFolderPath
        {
            set
            {
                _managerFolderPath = value;

                if (_managerFolderPath.Contains(@"\"))
                {
                    if (!_managerFolderPath.EndsWith(@"\"))
                    {
                        _managerFolderPath += @"\";
                    }
                }
                else if (_managerFolderPath.Contains(@"//"))
                {
                    if (!_managerFolderPath.EndsWith(@"//"))
                    {
                        _managerFolderPath += @"//";
                    }
                }
            }
        }

        #endregion Class Methods
    }
}
