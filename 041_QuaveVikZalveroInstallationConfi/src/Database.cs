/*
 * Describes one database by its type, name, server, provider, data path and system, all held as
 * plain values that can be set without checks.
 */
using System;

namespace QuaveVik.Zalvero.InstallationConfig
{
    public class Database
    {
        private DatabaseTypes _type;
        private string _name;
        private string _server;
        private string _provider;
        private string _dataPath;
        private string _system;

        /// <summary>
        /// The type is fixed here but can be changed later; System starts as an empty string, while
        /// Name, Server, Provider and DataPath start null.
        /// </summary>
        public Database(DatabaseTypes type)
        {
            _type = type;
            _system = String.Empty;
        }
        
        public DatabaseTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        public string Provider
        {
            get { return _provider; }
            set { _provider = value; }
        }
        public string DataPath
        {
            get { return _dataPath; }
            set { _dataPath = value; }
        }
        public string System
        {
            get { return _system; }
            set { _system = value; }
        }
    }
}
