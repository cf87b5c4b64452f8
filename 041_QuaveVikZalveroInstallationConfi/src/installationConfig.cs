/*
 * Loads installation.config from a given folder and exposes the databases, agency modules and WCF
 * client configuration files listed under the Installation element that matches that folder. The
 * constructor maps the path to UNC form and parses the XML into three lists with readXMLFile. It
 * then runs loadSystemDatabases, which needs both the database and system lists already filled, to
 * attach each agency module's own and pool databases to its ZalveroSystem. Later lookups such as
 * CommonDatabase or MPSInstalled scan those lists in file order. Any failure during construction
 * is rethrown as a plain Exception wrapping the original.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Linq;

namespace QuaveVik.Zalvero.InstallationConfig
{
    public class installationConfig
    {
        public const string DefaultFileNameConstant = "installation.config";

        private List<ZalveroSystem> _systems;
        private List<Database> _databases;
        private List<WcfClientConfigurationFile> _wcfClientConfigurationFiles;

        public installationConfig(string path)
        {
            _databases = new List<Database>();
            _systems = new List<ZalveroSystem>();
            _wcfClientConfigurationFiles = new List<WcfClientConfigurationFile>();

            string fileName = System.IO.Path.Combine(path, DefaultFileNameConstant);

            try
            {
                // The UNC form matters beyond opening the file: readXMLFile compares this file's
                // directory against each Installation path attribute, so a drive-letter path would
                // not match entries written in UNC form.
                readXMLFile( MappedDriveResolver.GetUNCPath(fileName) );
                // Must run after readXMLFile, because it pairs entries of _systems with entries of
                // _databases.
                loadSystemDatabases();
            }
            catch (Exception eX)
            {
                // The message repeats the inner exception's full text, and the inner exception is
                // kept as well.
                throw new Exception("Failed to read installation.config file. " + eX.ToString() , eX);
            }
        }
        public List<ZalveroSystem> Systems
        {
            get
            {
                return _systems;
            }
        }

        public List<Database> Databases
        {
            get
            {
                return _databases;
            }
        }

        /// <summary>
        /// Never null: with no Common database, getDatabaseByType returns a fresh Unknown
        /// placeholder.
        /// </summary>
        public Database CommonDatabase
        {
            get
            {
                return getDatabaseByType(DatabaseTypes.Common);
            }

        }

        /// <summary>
        /// Same placeholder rule as CommonDatabase, for the first Mail database.
        /// </summary>
        public Database MailDatabase
        {
            get
            {
                return getDatabaseByType(DatabaseTypes.Mail);
            }

        }

        /// <summary>
        /// True when any parsed database, of any type, has a system attribute equal to MPS ignoring
        /// case; agency modules' SystemCode values are not checked.
        /// </summary>
        public bool MPSInstalled
        {
            get
            {
                return SystemExists("MPS");
            }
        }

        public List<WcfClientConfigurationFile> WcfClientConfigurationFiles
        {
            get
            {
                return _wcfClientConfigurationFiles;
            }
        }

        /// <summary>
        /// Collects databases, agency modules and WCF files from every Installation element whose
        /// path attribute equals this file's directory. The comparison is upper-case and accepts
        /// the path with or without a trailing backslash. Within each Installation, databases are
        /// read before agency modules, so each module file can be linked to a database by data
        /// path. Entries from several matching Installation elements accumulate in the same lists.
        /// </summary>
        private void readXMLFile(string xmlPath)
        {
            string pathWithoutBackslash;
            string pathWithBackslash;

            XDocument xDoc = XDocument.Load(xmlPath);
            // Example: \\srv\share\app\installation.config gives \\SRV\SHARE\APP, while for
            // C:\installation.config GetDirectoryName gives C:\, which the next step trims to C:.
            pathWithoutBackslash = Path.GetDirectoryName(xmlPath).ToUpper();

            if( pathWithoutBackslash.EndsWith( @"\" ) )
            {
                pathWithoutBackslash = pathWithoutBackslash.Substring( 0, ( pathWithoutBackslash.Length - 1 ) );
            }

            // Both forms are compared so the attribute may be written either way; \\SRV\SHARE\APP
            // and \\SRV\SHARE\APP\ both match.
            pathWithBackslash = pathWithoutBackslash + @"\";

            // An empty directory makes every Installation match. Reading
            // el.Attribute("path").Value throws when an Installation element has no path
            // attribute, because that comparison runs first.
            var installation = from el in xDoc.Descendants("Installation")
                               where el.Attribute("path").Value.ToUpper() == pathWithBackslash
                               || el.Attribute("path").Value.ToUpper() == pathWithoutBackslash
                               || pathWithoutBackslash == ""
                               select el;
            foreach( var el in installation )
            {
                // Get the databases in the cfg file
                var databaseQuery = from db in el.Descendants( "Database" )
                                    select db;
                foreach( var db in databaseQuery )
                {
                    // A missing type attribute casts to null, which getDatabaseType turns into
                    // Unknown, so such elements are skipped along with unrecognised types.
                    DatabaseTypes databaseType = getDatabaseType( (string)db.Attribute( "type" ) );
                    if (databaseType != DatabaseTypes.Unknown )
                    {
                        Database database = new Database( databaseType );
                        // The element's text is the database name that loadSystemDatabases
                        // compares against an agency module's AgencyDatabase value.
                        database.Name =  db.Value;
                        database.Server = (string) db.Attribute( "server" );
                        database.Provider = (string)db.Attribute( "provider" );
                        database.DataPath = (string)db.Attribute( "datapath" );
                        // Mail databases never receive the system attribute, even when it is
                        // present.
                        if (database.Type != DatabaseTypes.Mail)
                            database.System = (string)db.Attribute("system");
                        _databases.Add(database);
                    }
                }

                // Get the systems in the cfg file
                var systemQuery = from sys in el.Descendants( "AgencyModule" )
                                  select sys;
                foreach( var sys in systemQuery )
                {
                    // The module's path attribute becomes ExePath, and each element cast below
                    // gives null when that element is missing.
                    ZalveroSystem system = new ZalveroSystem( (string)sys.Attribute( "path" ) );
                    system.System = (string)sys.Element( "SystemCode" );
                    system.AgencyName = (string)sys.Element( "AgencyName" );
                    system.AgencyCode = (string)sys.Element( "AgencyCode" );
                    system.Database = (string)sys.Element( "AgencyDatabase" );
                    // Unlike the casts above, this throws when AgencyDatabase is absent, because
                    // Attribute is called on a null element.
                    system.Server = (string)sys.Element( "AgencyDatabase" ).Attribute( "server" );

                    // There only will ever be one PrimaryDataFolder node in the config file
                    var primaryPathQuery = from prim in sys.Descendants( "PrimaryDataFolder" )
                                           select prim;
                    foreach( var prim in primaryPathQuery )
                    {
                        // Lower-cased like file paths, although loadSystemDatabases compares both
                        // upper-cased anyway.
                        system.DataPath = prim.Value.ToLower();
                        break; // Cannot contain more than one
                    }

                    var systemFileQuery = from f in sys.Descendants( "File" )
                                          select f;
                    foreach( var f in systemFileQuery )
                    {
                        // The element text is the file name, and its path attribute is required
                        // and stored lower-case. A file whose path matches no database parsed so
                        // far gets an Unknown placeholder, since the lookup sees only databases
                        // already read.
                        ZalveroFile file = new ZalveroFile( f.Value.Trim(), f.Attribute( "path" ).Value.ToLower() );
                        // Find the correct database object by datapath
                        file.Database = getDatabaseByPath(file.Path);

                        // Set the system specific database file paths
                        switch ( getFileType(file.Name) )
                        {
                            // Names are matched ignoring case and surrounding spaces, so "
                            // Security " gives Security. When two files map to the same kind, the
                            // later path wins, and unrecognised names go only into SystemFiles.
                            case ZalveroFileTypes.Admin:
                                system.AdminPath = file.Path.ToLower();
                                break;
                            case ZalveroFileTypes.LegacyMail:
                                system.LegacyMailPath = file.Path.ToLower();
                                break;
                            case ZalveroFileTypes.Personnel:
                                system.PersonnelPath = file.Path.ToLower();
                                break;
                            case ZalveroFileTypes.Security:
                                system.SecurityPath = file.Path.ToLower();
                                break;
                        }
                        system.SystemFiles.Add( file );
                    }

                    _systems.Add( system );
                }

                // Get the WCF Client Configuration files in the cfg file
                var wcfClientConfigurationFilesQuery = from sys in el.Descendants( "WcfClientConfigurationFile" )
                                  select sys;
                foreach( var sys in wcfClientConfigurationFilesQuery )
                {
                    // sys.Value is the element text; a trimmed, case-insensitive MAIL is the only
                    // value kept, and anything else is dropped.
                    WcfClientConfigurationFileType wcfClientConfigurationFileType = getWcfClientConfigurationFileType( sys.Value );
                    if (wcfClientConfigurationFileType != WcfClientConfigurationFileType.Unknown )
                    {
                        WcfClientConfigurationFile wcfClientConfigurationFile = new WcfClientConfigurationFile( wcfClientConfigurationFileType );
                        // Either attribute may be missing, which leaves the property null.
                        wcfClientConfigurationFile.FilePath =  (string)sys.Attribute( "path" );
                        wcfClientConfigurationFile.Computer = (string)sys.Attribute( "computer" ); ;

                        _wcfClientConfigurationFiles.Add( wcfClientConfigurationFile );
                    }
                }
            }
        }

        /// <summary>
        /// Maps a type attribute to DatabaseTypes, ignoring case and surrounding spaces; " common "
        /// gives Common. Null or unrecognised text gives Unknown.
        /// </summary>
        private DatabaseTypes getDatabaseType(string databaseNodeValue)
        {
            DatabaseTypes type = DatabaseTypes.Unknown;
            if (databaseNodeValue != null)
            {
                switch (databaseNodeValue.Trim().ToUpper())
                {
                    case "MAIL":
                        type = DatabaseTypes.Mail;
                        break;
                    case "COMMON":
                        type = DatabaseTypes.Common;
                        break;
                    case "SYSTEM":
                        type = DatabaseTypes.System;
                        break;
                    default:
                        type = DatabaseTypes.Unknown;
                        break;
                }

            }
            return type;
        }

        /// <summary>
        /// Matches the names found in the Description attributes of ZalveroFileTypes, but through
        /// separate literals; any other name gives Unknown.
        /// </summary>
        private ZalveroFileTypes getFileType(string fileName)
        {
            ZalveroFileTypes fileType = ZalveroFileTypes.Unknown;
            switch( fileName.Trim().ToUpper() )
            {
                case "FFCODES":
                    fileType = ZalveroFileTypes.Personnel;
                    break;
                case "SECURITY":
                    fileType = ZalveroFileTypes.Security;
                    break;
                case "MAIL":
                    fileType = ZalveroFileTypes.LegacyMail;
                    break;
                case "ADMIN":
                    fileType = ZalveroFileTypes.Admin;
                    break;
            }
            return fileType;
        }

        /// <summary>
        /// Returns the first database in file order whose DataPath equals dataPath ignoring case,
        /// whatever its type. With no match it returns a new Unknown Database rather than null, so
        /// callers always get an object, but not necessarily one held in _databases.
        /// </summary>
        private Database getDatabaseByPath(string dataPath)
        {
            Database database = new Database(DatabaseTypes.Unknown);

            foreach( Database db in _databases )
            {
                if( dataPath.ToUpper() == db.DataPath.ToUpper() )
                {
                  database = db;
                  break;
                }
            }
            return database;
        }

        /// <summary>
        /// Returns the first database of the requested type in file order, or a new Unknown
        /// placeholder when none exists.
        /// </summary>
        private Database getDatabaseByType(DatabaseTypes type)
        {
            Database database = new Database(DatabaseTypes.Unknown);

            foreach (Database db in _databases)
            {
                if (db.Type == type)
                {
                    database = db;
                    break;
                }
            }
            return database;
        }

        /// <summary>
        /// Case-insensitive scan of the system attribute of every database, stopping at the first
        /// hit.
        /// </summary>
        private bool SystemExists(string system)
        {
            bool systemFound = false;
            foreach(Database db in _databases)
            {
                if (db.System.ToUpper() == system.ToUpper())
                {
                    systemFound = true;
                    break;
                }
            }
            return systemFound;
        }

        /// <summary>
        /// For each agency module, first adds the first database whose server and name equal the
        /// module's Server and Database exactly, case-sensitive. It then adds pool databases:
        /// System-type databases whose data path matches one of the module's file paths outside its
        /// primary data folder. A pool database is skipped when sys.Databases already holds one
        /// with the same data path, so each path appears once.
        /// </summary>
        private void loadSystemDatabases()
        {
            foreach (ZalveroSystem sys in _systems)
            {
                foreach (Database db in _databases)
                {
                    if (db.Server == sys.Server && db.Name == sys.Database)
                    {
                        sys.Databases.Add(db);
                        break;
                    }
                }

                // Have to make sure that pool databases are added.
                foreach (ZalveroFile file in sys.SystemFiles)
                {
                    // Example: with DataPath c:\data\a, file path c:\data\b and a System database
                    // whose datapath is C:\DATA\B, the paths differ and the database matches
                    // ignoring case. It is added unless one with datapath c:\data\b is already
                    // present.
                    if (file.Path.ToUpper() != sys.DataPath.ToUpper())
                    {
                        foreach (Database db in _databases)
                        {
                            if (file.Path.ToUpper() == db.DataPath.ToUpper() && db.Type == DatabaseTypes.System)
                            {
                                if( sys.Databases.Find( delegate( Database d ) { return d.DataPath.ToUpper() == file.Path.ToUpper(); } ) == null )
                                {
                                    sys.Databases.Add(db);
                                }
                                // Only the first System database with that path is considered,
                                // whether or not it was added.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a trimmed, case-insensitive MAIL maps to Mail; every other value gives Unknown.
        /// </summary>
        private WcfClientConfigurationFileType getWcfClientConfigurationFileType(string nodeValue)
        {
            WcfClientConfigurationFileType wcfClientConfigurationFileType;
            string nodeValueTrimmedToUpperCase = nodeValue.Trim().ToUpper();
            if (nodeValueTrimmedToUpperCase == "MAIL")
            {
                wcfClientConfigurationFileType = WcfClientConfigurationFileType.Mail;
            }
            else
            {
                wcfClientConfigurationFileType = WcfClientConfigurationFileType.Unknown;
            }

            return wcfClientConfigurationFileType;

        }
    }
}
