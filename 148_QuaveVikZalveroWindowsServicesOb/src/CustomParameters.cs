/*
 * Reads three install-time settings (username, password, system path) either from an installer
 * context's parameters or from a saved-state dictionary, and exposes them as read-only properties.
 * Both sources are read with the same names from the nested Keys class.
 */
using System.Collections;
using System.Configuration.Install;

namespace QuaveVik.Zalvero.WindowsServices.Objects
{
    public class CustomParameters
    {
        private string _username;
        private string _password;
        private string _systemPath;

        public string Username
        {
            get { return _username; }
        }

        public string Password
        {
            get { return _password; }
        }

        public string SystemPath
        {
            get { return _systemPath; }
        }

        /// <summary>
        /// InstallContext.Parameters is a StringDictionary, so a parameter that was not supplied
        /// leaves its field null rather than throwing.
        /// </summary>
        public CustomParameters(InstallContext installContext)
        {
            _username = installContext.Parameters[Keys.Username];
            _password = installContext.Parameters[Keys.Password];
            _systemPath = installContext.Parameters[Keys.SystemPath];
        }

        /// <summary>
        /// A key that is absent leaves its field null. A value that is present but not a string
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public CustomParameters(IDictionary savedState)
        {
            if (savedState.Contains(Keys.Username))
            {
                _username = (string) savedState[Keys.Username];
            }
            if (savedState.Contains(Keys.Password))
            {
                _password = (string) savedState[Keys.Password];
            }
            if (savedState.Contains(Keys.SystemPath))
            {
                _systemPath = (string) savedState[Keys.SystemPath];
            }
        }

        /// <summary>
        /// The constructors share these names, so anything that writes saved state must use the
        /// same keys for it to be read back.
        /// </summary>
        public class Keys
        {
            public const string Username = "username";
            public const string Password = "password";
            public const string SystemPath = "systempath";
        }
    }
}
