using System;
using System.IO;
using System.Text;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    class TextLog
    {
        private String _logFilePath = null;

        public TextLog(String logFilePath)
        {
            _logFilePath = logFilePath;
        }

        public String LogFilePath
        {
            get { return _logFilePath; }
        }

        public Boolean WriteLine(String text)
        {
            Boolean success = false;

            try
            {
                if (text.EndsWith("\r\n") == false)
                {
                    text += "\r\n";
                }

                File.AppendAllText(_logFilePath, text, Encoding.ASCII);
            }
            catch
            {
                success = true;
            }

            return !success;
        }
    }
}
