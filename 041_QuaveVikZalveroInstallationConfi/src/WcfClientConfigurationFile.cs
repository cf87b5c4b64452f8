/*
 * Describes one WCF client configuration file entry: its kind, the computer it belongs to and its
 * file path. installationConfig sets the last two from the entry's attributes after construction.
 */
using System;

namespace QuaveVik.Zalvero.InstallationConfig
{
    public class WcfClientConfigurationFile
    {
        private WcfClientConfigurationFileType _type;
        private string _computer;
        private string _filePath;

        public WcfClientConfigurationFile(WcfClientConfigurationFileType type)
        {
            _type = type;
        }

        public WcfClientConfigurationFileType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Computer
        {
            get { return _computer; }
            set { _computer = value; }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
    }
}
