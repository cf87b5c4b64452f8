using System;
using System.IO;

namespace QuaveVik.Zalvero.Util.Log
{
    /// <summary>
    /// Provides basic text file logging
    /// </summary>
    public class TextLog
    {
        private string _fileName;

        public TextLog( string FileWithPath )
        {
            _fileName = FileWithPath;
        }

        public string FileWithPath
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Log the message and create the file if needed
        /// </summary>
        /// <param name="Message">The message to log</param>
        public void Log( string Message )
        {
            // File.AppendText creates the file when missing. Each call opens and closes it, so no
            // handle stays open between messages.
            StreamWriter mytw = File.AppendText( _fileName );
            try
            {
                WriteLog( Message, mytw );
            }
            finally
            {
                mytw.Dispose();
            }
        }

        private void WriteLog( string message, TextWriter tw )
        {
            // Date and time use the current culture's short-date and long-time formats, so the
            // line layout varies with regional settings.
            tw.WriteLine( "{0} {1} {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), message );
            tw.Flush();
        }
    }
}
