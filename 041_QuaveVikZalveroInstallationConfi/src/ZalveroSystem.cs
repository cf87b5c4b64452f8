/*
 * Holds one agency module's settings read from installation.config: executable path, system code,
 * agency details, data folder, per-kind file paths, and the files and databases linked to it.
 * installationConfig fills the plain properties while parsing and later adds entries to Databases.
 * The LegacyMail, Personnel, Security and Admin database properties then look up those entries by
 * the matching path. All string fields start empty rather than null, and both lists start empty.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.InstallationConfig
{
    public class ZalveroSystem
    {
        private string _exePath = string.Empty;
        private string _legacyMailPath = string.Empty;
        private string _personnelPath = string.Empty;
        private string _securityPath = string.Empty;
        private string _adminPath = string.Empty;
        private string _dataPath = string.Empty;
        private string _zalveroSystem = string.Empty;
        private string _agencyName = string.Empty;
        private string _agencyCode = string.Empty;
        private string _database = string.Empty;
        private string _server = string.Empty;
        private List<ZalveroFile> _systemFiles;
        private List<Database> _databases;

        /// <summary>
        /// Path is the module's path attribute and is null when that attribute is missing.
        /// </summary>
        public ZalveroSystem(string Path)
        {
            _exePath = Path;
            _systemFiles = new List<ZalveroFile>();
            _databases = new List<Database>();
        }

        public string ExePath
        {
            get { return _exePath; }
            set { _exePath = value; }
        }

        public string LegacyMailPath
        {
            get { return _legacyMailPath; }
            set { _legacyMailPath = value; }
        }

        public string PersonnelPath
        {
            get { return _personnelPath; }
            set { _personnelPath = value; }
        }

        public string SecurityPath
        {
            get { return _securityPath; }
            set { _securityPath = value; }
        }

        public string AdminPath
        {
            get { return _adminPath; }
            set { _adminPath = value; }
        }

        public string DataPath
        {
            get { return _dataPath; }
            set { _dataPath = value; }
        }

        /// <summary>
        /// Holds the SystemCode element value.
        /// </summary>
        public string System
        {
            get { return _zalveroSystem; }
            set { _zalveroSystem = value; }
        }

        public string AgencyName
        {
            get { return _agencyName; }
            set { _agencyName = value; }
        }

        public string AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }

        /// <summary>
        /// Name of the agency database. installationConfig matches it, together with Server,
        /// against database names to fill Databases.
        /// </summary>
        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public List<ZalveroFile> SystemFiles
        {
            get { return _systemFiles; }
            set { _systemFiles = value; }
        }

        /// <summary>
        /// Filled by installationConfig.loadSystemDatabases; the database properties below see only
        /// what has been added here.
        /// </summary>
        public List<Database> Databases
        {
            get { return _databases; }
            set { _databases = value; }
        }

        /// <summary>
        /// Recomputed on each read from the current LegacyMailPath and Databases.
        /// </summary>
        public Database LegacyMailDatabase
        {
            get
            {
                return GetDatabaseByPath(_legacyMailPath);
            }
        }

        public Database PersonnelDatabase
        {
            get
            {
                return GetDatabaseByPath(_personnelPath);
            }
        }

        public Database SecurityDatabase
        {
            get
            {
                return GetDatabaseByPath(_securityPath);
            }
        }

        public Database AdminDatabase
        {
            get
            {
                return GetDatabaseByPath(_adminPath);
            }
        }

        /// <summary>
        /// Returns the first System-type database in Databases whose DataPath equals dataPath
        /// ignoring case. When none matches, it returns a new System-type Database that belongs to
        /// no list. Callers therefore never get null, but they must not assume the result is one of
        /// the parsed databases.
        /// </summary>
        private Database GetDatabaseByPath(string dataPath)
        {
            Database database = new Database(DatabaseTypes.System);

            foreach (Database db in _databases)
            {
                if (db.Type == DatabaseTypes.System && dataPath.ToLower() == db.DataPath.ToLower())
                {
                    database = db;
                    break;
                }
            }
            return database;
        }

    }
}
