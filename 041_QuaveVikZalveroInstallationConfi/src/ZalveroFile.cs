/*
 * Pairs a file's name and path with an optional Database description, all held as plain settable
 * values.
 */
namespace QuaveVik.Zalvero.InstallationConfig
{
    public class ZalveroFile
    {
        private string _name;
        private string _path;
        private Database _database;

        #region Properties
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        public Database Database
        {
            get { return _database; }
            set { _database = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Database stays null until it is assigned through its property.
        /// </summary>
        public ZalveroFile(string Name, string Path)
        {
            _name = Name;
            _path = Path;
        }
        #endregion
    }

}
