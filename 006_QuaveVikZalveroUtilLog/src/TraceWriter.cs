using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;


namespace QuaveVik.Zalvero.Util.Log
{
    /// <summary>
    /// Writes one record per call and rotates the log into numbered copies once it passes
    /// cMaxLogFileSizeUnattended. It holds no open file between calls, so Dispose only sets a flag.
    /// </summary>
    public class TraceWriter : IDisposable
    {
        //// ********** CLASS CONSTANTS AND DEFINITIONS **********
        public const long cOneMegabyte = 1048576;
        public const long cMaxLogFileSize = 1048576;
        /// <summary>
        /// Ten megabytes (10 × 1048576). A file is rotated only once it is strictly larger than
        /// this.
        /// </summary>
        public const long cMaxLogFileSizeUnattended = 10485760;
        /// <summary>
        /// Highest numbered copy that is shifted up on rotation, so numbered copies run from .INT.1
        /// to .INT.11.
        /// </summary>
        public const long cMaxNumberOfLogFiles = 10;

        //// ********** CLASS MEMBER DATA **********
        private bool _disposed = false;             // IDisposable pattern support
        private bool _debugMode = false;            // whether or not we're in debug mode

        //// ********** PUBLIC PROPERTIES **********

        public bool DebugMode
        {
            // Write-only. While true, records go to a DEBUG_-prefixed file in a multi-line layout.
            set { _debugMode = value; }
        }


        //// ********** CONSTRUCTOR(S) **********
        /// <summary>
        /// Constructor for the trace writer preserves all behavior, without setting logFileName, logFilePath, or system
        /// </summary>
        /// <param name="executableName"></param>
        /// <param name="executableVersion"></param>
        public TraceWriter( string executableName, string executableVersion )
            :   this( executableName, executableVersion, string.Empty, string.Empty, string.Empty )
        {
        }

        private string _executableName = string.Empty;         // name of the executable (max 20 chars)
        private string _executableVersion = string.Empty;      // version of the executable (max 10 chars)
        private string _system = string.Empty;                 // 'system type' currently for us this would be M or S
        private string _logFilePath = string.Empty;            // path to the log file directory
        private string _logFileName = string.Empty;            // log file name (including extension)

        /// <summary>
        /// Constructor for the trace writer
        /// </summary>
        /// <param name="executableName"></param>
        /// <param name="executableVersion"></param>
        /// <param name="system"></param>
        /// <param name="logFilePath"></param>
        /// <param name="logFileName"></param>
        public TraceWriter( string executableName, string executableVersion, string system, string logFilePath, string logFileName )
        {
            // Only names over 20 characters that contain a dot are cut to the text after the last
            // dot, e.g. "A.B.SomeVeryLongProgramName" gives "SomeVeryLongProgramName". A null name
            // throws here.
            if ( executableName.Length > 20 && executableName.Contains( "." ) )
            {
                _executableName = executableName.Substring( executableName.LastIndexOf( "." ) + 1 );
            }
            else
            {
                _executableName = executableName;
            }

            _executableVersion = executableVersion;
            _system = system;
            _logFilePath = logFilePath;
            _logFileName = logFileName;
        }

        #region IDisposable methods

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        private void Dispose( bool disposing )
        {
            if ( !_disposed )
            {
                if ( disposing )
                {
                    _disposed = true;
                }
            }
        }
        #endregion  // IDisposable methods


        /// <summary>
        /// Uses the system, path and file name given at construction. After the two-argument
        /// constructor these are empty, and the system is uppercased before the write.
        /// </summary>
        public void WriteToLogFile( TraceEventType messageType, string messageText )
        {
            WriteToLogFile(messageType, messageText, _system, _logFilePath, _logFileName, string.Empty);
        }


        public void WriteToLogFile( TraceEventType messageType, string messageText, string system, string logFilePath, string logFileName )
        {
            WriteToLogFile(messageType, messageText, system, logFilePath, logFileName, string.Empty);
        }

        /// <summary>
        /// messageText and system must not be null (Trim, ToUpper). logFilePath is joined to
        /// logFileName without a separator, so it must end with one.
        /// </summary>
        public void WriteToLogFile( TraceEventType messageType, string messageText, string system, string logFilePath, string logFileName, string applicationName  )
        {
            string pipe = "  ";                                                           // default pipe-delimeter (flat: short msgs)
            string typecode = "";                                                         // defined by the message type
            string tstampDate = DateTime.Now.ToString( "MM/dd/yy" );                      // timestamp date
            string tstampTime = DateTime.Now.ToString( "HHmm" );                          // timestamp time

            // just padding stuff/static info (from the error log spec)
            string flagged    = new string( ' ', 50 );
            string formpaged  = new string( ' ', 8 );
            string srvusespaged = new string( ' ', 3 );
            string phoneNum   = new string( ' ', 10 );

            // Pads then cuts to exactly 150 characters, e.g. "abc" becomes "abc" plus 147 spaces,
            // which keeps the fixed-width columns aligned.
            string message  = messageText.Trim().PadRight( 150 ).Substring( 0, 150 );    // msg text (max 150 chars)
            string execname = string.Empty;

            // A non-empty applicationName replaces the stored executable name in the record.
            if ( string.IsNullOrEmpty( applicationName ) )
            {
                execname = _executableName.PadRight( 20 ).Substring( 0, 20 );             // executable name (max 20 chars)
            }
            else
            {
                execname = applicationName.PadRight( 20 ).Substring( 0, 20 );              // executable name (max 20 chars)
            }

            string execver  = _executableVersion.PadRight( 10 ).Substring( 0, 10 );       // executable version (max 10 chars)

            string hostname = Dns.GetHostName();                                          // host name (assumed to be device acquiring hostname)

            string logMsg = "";

            // find the proper typecode
            switch( messageType )
            {
                // mapping to errors
                case TraceEventType.Critical:
                    // All error-like types map to RUN. Types not listed, such as Suspend and
                    // Resume, leave typecode empty.
                    typecode = "RUN";
                    break;

                case TraceEventType.Warning:
                    typecode = "RUN";
                    break;

                case TraceEventType.Error:
                    typecode = "RUN";
                    break;

                // mapping to messages
                case TraceEventType.Transfer:
                    typecode = "MSG";
                    break;

                case TraceEventType.Start:
                    typecode = "MSG";
                    break;

                case TraceEventType.Stop:
                    typecode = "MSG";
                    break;

                case TraceEventType.Information:
                    typecode = "MSG";
                    break;

                case TraceEventType.Verbose:
                    typecode = "MSG";
                    break;
            };

            // handle debug mode (a lot more verbose information)
            if ( _debugMode )
            {
                // Debug records go to their own file, which is rotated and given a header
                // independently of the normal log.
                logFileName = "DEBUG_" + logFileName;                            // prepend 'DEBUG_' to the log file name for debug mode
            
                pipe = " | ";
                tstampDate = DateTime.Now.ToString( "MM/dd/yyyy H:mm:ss" );
    
                // Debug output keeps the full message and the unpadded name and version.
                // applicationName is ignored in this layout.
                message = messageText.Trim();
    
                execname = _executableName;
    
                execver = _executableVersion;

                StringBuilder sb = new StringBuilder();

                sb.AppendLine( new string( '-', 160 ) );
                sb.AppendLine( "Timestamp: " + tstampDate + pipe + "Message Type: " + messageType.ToString() + pipe + "Machine: " + hostname + pipe + "System: " + system.ToUpper() + pipe + "Version: " + execver + pipe + "Executable: " + execname );
                sb.AppendLine( "Message: " + message );
                sb.AppendLine( new string( '-', 160 ) );

                logMsg = sb.ToString();
            }
            else
            {
                // passing along 'System' in place of source code
                logMsg = typecode + pipe + system.ToUpper() + pipe + tstampDate + pipe + tstampTime + pipe + flagged + pipe + formpaged + pipe + srvusespaged + pipe + phoneNum + pipe + message + pipe + execname + pipe + execver + pipe + hostname;

                // one-off: if we have a longer error message, append the entire thing
                if( messageText.Length > 150 )
                {
                    string extraneous = new string( ' ', 260 );

                    // The record keeps its 150-character column, then 260 spaces and the full
                    // untruncated text on the same line.
                    logMsg = logMsg + extraneous + "| Full ERR-DESC: " + messageText;
                }
            }

            // file-flipping: transparent to the caller (also simple size comparison: 'csv' style log files work for this)
            FlipLogFilesIfLarge( logFilePath, logFileName );

            // write the message
            try
            {
                // Runs after any rotation, so a triggering record lands below the new header. If
                // the file is missing, append mode creates it without a header.
                using( StreamWriter sw = new StreamWriter( logFilePath + logFileName, true, Encoding.UTF8 ) )
                {
                    sw.WriteLine( logMsg );
                }
            }
            catch
            {
                // Write failures reach the caller, unlike rotation failures, which are swallowed.
                throw;
            }
        }


        // check to see if the file is large enough to flip
        private void FlipLogFilesIfLarge( string logFilePath, string logFileName )
        {
            try
            {
                // Errors are ignored so logging continues into the same file. The size check
                // repeats on the next write.
                if ( File.Exists( logFilePath + logFileName ) && new FileInfo( logFilePath + logFileName ).Length > TraceWriter.cMaxLogFileSizeUnattended )
                {
                    ShuffleFilesUnattended( logFilePath, logFileName );
                }
            }
            catch( Exception )
            {
            }
        }


        // generic log-flipping subroutine
        private void ShuffleFilesUnattended( string logFilePath, string logFileName )
        {
            try
            {
                string fileWithPath = logFilePath + logFileName;
                string sourceFile   = string.Empty;
                string destFile     = string.Empty;

                // Keeps a copy of the first file ever rotated; it is never overwritten afterwards.
                if ( !File.Exists( fileWithPath + ".INT.FIRST" ) )
                {
                    File.Copy( fileWithPath, fileWithPath + ".INT.FIRST" );
                }

                // Shifts from the highest number down so each copy is moved before it is
                // overwritten: .INT.10→.INT.11, .INT.9→.INT.10 … .INT.1→.INT.2. Files are copied,
                // not moved.
                for( long a = cMaxNumberOfLogFiles; a >= 1; a-- )
                {
                    sourceFile = fileWithPath + ".INT." + a.ToString();
                    destFile   = fileWithPath + ".INT." + ( a + 1 ).ToString();

                    if ( File.Exists( sourceFile ) )
                    {
                        File.Copy( sourceFile, destFile, true );
                    }
                }

                sourceFile = fileWithPath;
                destFile   = fileWithPath + ".INT.1";

                // The current file becomes .INT.1 before being replaced by a header-only file.
                File.Copy( sourceFile, destFile, true );

                // now we just need to create a default log file (so subsequent loggings succeed)
                CreateBaseLogFile( logFilePath, logFileName );
            }
            catch( Exception )
            {
            }
        }


        // generic subroutine to create a base log file
        private void CreateBaseLogFile( string logFilePath, string logFileName )
        {
            try
            {
                // NOTE: don't forget to make this line up with the logging routine (otherwise the file will be useless for large datasets)
                string sourceLine = "TYP  SYS DATE      TIME CODE-SOURCE                                         DATABASE OP   ERR - CODE    ERR - DESC                                                                                                                                                EXE VER         COMP - NAME        OFFICER AGENCY    ERR - SOURCE                                                                                                                                              M - ACTIVE - FORM    M - ACTIVE - CTRL    MIX S-ACTIVE - FORM    S - ACTIVE - CTRL    SIX SPECIAL-MSG";

                // Overwrites (append false) with just the header line. The header's column widths
                // must match the fixed-width record built in WriteToLogFile.
                using( StreamWriter sw = new StreamWriter( logFilePath + logFileName, false, Encoding.UTF8 ) )
                {
                    sw.WriteLine( sourceLine );
                }
            }
            catch( Exception )
            {
            }

        }
    }
}
