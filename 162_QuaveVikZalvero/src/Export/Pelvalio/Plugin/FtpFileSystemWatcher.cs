/*
 * Polls an FTP directory on timers, because FTP gives no change notifications. Setting
 * EnableRaisingEvents to true starts one loop: it lists the directory with NLST through
 * GetFilesList, compares the names with the last successful listing and raises Created for each
 * new name. Setting EnableDownloading to true starts a separate loop: it lists the same directory,
 * streams each matching file to Downloaded handlers and then deletes it unless LeaveFilesOnServer
 * is set. Both loops read the path, credentials, filter pattern and interval from shared fields,
 * so those setters should run before a loop is enabled. Each loop uses a one-shot timer that is
 * re-armed after a poll finishes, and errors go out through SendNotification.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Net;
using System.Timers;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Export.Pelvalio.Plugin
{
    public class FtpFileSystemWatcher : IDisposable
    {
        /// <summary>
        /// Receives each exception caught by a poll or by StopDownloading, reported as a System
        /// failure with its full ToString text.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        public FtpFileSystemWatcher() : this(string.Empty, string.Empty, string.Empty) { }

        public FtpFileSystemWatcher(string path, string username, string password)
            : this(path, username, password, string.Empty) { }

        public FtpFileSystemWatcher(string path, string username, string password, string filter)
        {
            RemotePath = path;
            Username = username;
            Password = password;
            Filter = filter;
        }

        #region Properties

        public string RemotePath
        {
            set
            {
                _remotePath = value;

                if (!_remotePath.ToLower().StartsWith("ftp://"))
                {
                    _remotePath = "ftp://" + _remotePath;
                }
            }
        }

        public string Username
        {
            set
            {
                _username = value;
            }
        }

        public string Password
        {
            set
            {
                _password = value;
            }
        }

        public string Filter
        {
            set
            {
                _filter = value;
                // An empty filter maps to a pattern that accepts any listing line.
                if (_filter == "")
                {
                    _filterRegexPattern = @"^.*$";
                }
                else
                {
                    // Turns a wildcard mask into an anchored regex: "*.qs?" becomes "^.*\.qs.$".
                    // Backslashes are doubled first and dots are escaped before "*" is replaced,
                    // so the dot that "*" expands into is not escaped again.
                    _filterRegexPattern = @"^" + _filter.Replace(@"\", @"\\").Replace(".", @"\.").Replace("*", ".*").Replace("?", ".") + @"$";
                }
            }
        }

        /// <summary>
        /// The interval is in seconds and is read only when a poll timer is created, so changing it
        /// later does not affect a running loop; the default of 1 gives 1000 ms.
        /// </summary>
        public int PollingInterval
        {
            set
            {
                _pollingInterval = value;
            }
        }

        /// <summary>
        /// Only the download loop reads this; when it is false, each successfully downloaded file
        /// is deleted from the server.
        /// </summary>
        public bool LeaveFilesOnServer
        {
            set
            {
                _leaveFilesOnServer = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the component is enabled.
        /// </summary>
        [DefaultValue(false), IODescription("FSW_Enabled")]
        public bool EnableRaisingEvents
        {
            get
            {
                return _enableRaisingEvents;
            }
            set
            {
                _enableRaisingEvents = value;
                // Each true assignment builds a new timer and makes it the current _eventsPoller;
                // an earlier timer stops re-arming because its finally block compares itself with
                // the current one.
                if (value)
                {
                    // The interval is seconds times 1000, so a PollingInterval of 5 gives a 5000
                    // ms wait between the end of one poll and the start of the next.
                    Timer poller = new Timer(_pollingInterval * 1000);
                    _eventsPoller = poller;
                    // A one-shot timer that is re-armed in the finally block after the poll
                    // completes, so a slow FTP listing never runs two polls at once.
                    poller.AutoReset = false;
                    poller.Enabled = false;
                    poller.Elapsed += (sender, e) =>
                    {
                        List<string> fileNames = null;
                        try
                        {
                            // If the listing throws, fileNames stays null, so the finally block
                            // keeps the old baseline.
                            fileNames = GetFilesList(_remotePath, _username, _password, _filter);
                            foreach (string fileName in fileNames)
                            {
                                if (!string.IsNullOrEmpty(fileName))
                                {
                                    // The baseline starts as an empty list, so the first poll
                                    // reports every matching file. A failed poll keeps the
                                    // previous baseline.
                                    if (priorRemoteFileList != null && !priorRemoteFileList.Contains(fileName))
                                    {
                                        // Path.GetFileName strips any directory part a listing
                                        // line carries, so the event gets the bare name with
                                        // _remotePath as its directory.
                                        string fileNameOnly = Path.GetFileName(fileName);
                                        Created(this, new FileSystemEventArgs(WatcherChangeTypes.Created,
                                            _remotePath,        // directory
                                            fileNameOnly        // filename
                                            )
                                        );
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            SendNotification(NotificationEventType.Failure, ex.ToString(), NotificationCaseType.System, string.Empty, string.Empty);
                        }
                        finally
                        {
                            // Re-arms only while this timer is still the current one; after
                            // EnableRaisingEvents is set false (field cleared) or true again
                            // (field replaced), this timer stays stopped.
                            if (poller == _eventsPoller)
                            {
                                poller.Enabled = true;
                            }
                            if (fileNames != null)
                            {
                                // The baseline is replaced whenever a listing came back, even if a
                                // Created handler threw partway through the loop; a failed listing
                                // leaves it untouched.
                                priorRemoteFileList = fileNames;
                            }
                        }
                    };
                    poller.Start();
                }
                else if (_eventsPoller != null)
                {
                    // Disabling disposes the current timer and clears the field, which also keeps
                    // a poll already in progress from re-arming it.
                    _eventsPoller.Dispose();
                    _eventsPoller = null;
                }
            }
        }

        [IODescription("FSW_Created")]
        public event FileSystemEventHandler Created;

        /// <summary>
        /// True starts the download loop and false disposes its timer; each true assignment creates
        /// a new _ftpPoller.
        /// </summary>
        public bool EnableDownloading
        {
            set
            {
                switch (value)
                {
                    case true:
                        {
                            StartDownloading();
                            break;
                        }
                    case false:
                        {
                            StopDownloading();
                            break;
                        }
                }
            }
        }
        #endregion Properties

        #region Methods for monitoring started/ended directory path

        private void StartDownloading()
        {
            // Same one-shot pattern as the event loop, using the interval that is set at the
            // moment downloading is enabled.
            _ftpPoller = new Timer(_pollingInterval * 1000);
            _ftpPoller.AutoReset = false;
            _ftpPoller.Enabled = false;
            _ftpPoller.Elapsed += (sender, e) =>
            {
                try
                {
                    List<string> fileNames = GetFilesList(_remotePath, _username, _password, _filter);
                    foreach (string fileName in fileNames)
                    {

                        if (!string.IsNullOrEmpty(fileName))
                        {
                            string fileNameOnly = Path.GetFileName(fileName);
                            // A file is deleted only after DownloadFile reports that its response
                            // stream was obtained and handed to Downloaded.
                            if (DownloadFile(_remotePath, fileNameOnly, _username, _password))
                            {
                                if (!_leaveFilesOnServer)
                                {
                                    DeleteRemoteFile(Path.Combine(_remotePath, fileNameOnly).Replace(@"\", @"/"), _username, _password);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failing delete also lands here and ends this poll without visiting the
                    // remaining names; those are listed again on the next poll.
                    SendNotification(NotificationEventType.Failure, ex.ToString(), NotificationCaseType.System, string.Empty, string.Empty);
                }
                finally
                {
                    // Re-armed unconditionally, unlike the event loop, which first checks whether
                    // its timer is still current.
                    _ftpPoller.Enabled = true;
                }
            };
            _ftpPoller.Start();
        }

        private void StopDownloading()
        {
            try
            {
                _ftpPoller.Dispose();
            }
            catch (Exception ex)
            {
                SendNotification(NotificationEventType.Failure, ex.ToString(), NotificationCaseType.System, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Issues an FTP DELE for the full URI; it catches nothing, so a failure goes to the
        /// download poll's catch block.
        /// </summary>
        private void DeleteRemoteFile(string remoteFilePath, string username, string password)
        {
            // Create FtpWebRequest instance to delete a file.
            FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri(remoteFilePath));
            ftpWebRequest.Credentials = new NetworkCredential(username, password);
            ftpWebRequest.UseBinary = true;
            ftpWebRequest.Method = WebRequestMethods.Ftp.DeleteFile;
            FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse();
            response.Close();
        }

        /// <summary>
        /// Returns true once the Downloaded handlers have run on the open response stream; a
        /// WebException gives false, and any other exception propagates to the poll.
        /// </summary>
        private bool DownloadFile(string remotePath, string fileName, string username, string password)
        {
            bool returnedBool = false;
            try
            {
                FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri(Path.Combine(remotePath, fileName).Replace(@"\", @"/")));
                ftpWebRequest.Credentials = new NetworkCredential(username, password);
                ftpWebRequest.Proxy = null;
                ftpWebRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                ftpWebRequest.UseBinary = true;
                FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse();
                // The stream is disposed as soon as the handlers return, so a Downloaded handler
                // must read it before it returns.
                using (Stream stream = response.GetResponseStream())
                {
                    Downloaded(Path.Combine(remotePath, fileName).Replace(@"\", @"/"), stream);
                    returnedBool = true;
                }
            }
            catch (WebException)
            {
            }
            return returnedBool;
        }

        public delegate void DownloadedEventHandler(string fileName, Stream fileStream);
        public event DownloadedEventHandler Downloaded;

        /// <summary>
        /// Lists the directory with NLST and keeps each line that matches the pattern built by the
        /// Filter setter; the filter argument is not read here. With "*.qs?", "abc.qs1" is kept and
        /// "abc.txt" is dropped.
        /// </summary>
        public List<string> GetFilesList(string remotePath, string username, string password, string filter)
        {
            List<string> fileNameList = new List<string>();
            Regex fileFilterRegEx = new Regex(_filterRegexPattern);
            FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri(remotePath));
            ftpWebRequest.Credentials = new NetworkCredential(username, password);
            ftpWebRequest.Proxy = null;
            ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;     // NLST
            ftpWebRequest.UseBinary = true;
            using (FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse())
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                // Reads one name per line until the stream ends; an empty listing gives an empty
                // list, not null.
                while (!streamReader.EndOfStream)
                {
                    string lineInput = streamReader.ReadLine();
                    if (fileFilterRegEx.IsMatch(lineInput))
                    {
                        fileNameList.Add(lineInput);
                    }
                }
            };
            return fileNameList;
        }



        #endregion Methods for monitoring started/ended directory path

        #region IDisposable & Dispose

        private bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes both poll timers and clears their fields; calls after the first do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose managed objects
                    if (_ftpPoller != null)
                    {
                        _ftpPoller.Dispose();
                        _ftpPoller = null;
                    }
                    if (_eventsPoller != null)
                    {
                        _eventsPoller.Dispose();
                        _eventsPoller = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion IDisposable

        #region Private & Protected Members

        /// <summary>
        /// Timer for the download loop started by EnableDownloading.
        /// </summary>
        private Timer _ftpPoller;
        /// <summary>
        /// Timer for the Created-event loop; ticks also compare themselves with it to decide
        /// whether to re-arm.
        /// </summary>
        private Timer _eventsPoller;

        // Properites
        private string _remotePath = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;
        private string _filter = string.Empty;
        private string _filterRegexPattern = string.Empty;
        private int _pollingInterval = 1;
        private bool _enableRaisingEvents = false;
        private bool _leaveFilesOnServer = false;
        private List<string> priorRemoteFileList = new List<string>();


        #endregion Private & Protected Members
    }
}
