/*
 * Builds the mail business-layer objects from the installation configuration. The constructor
 * reads a common config from a folder three levels above the current working directory, then reads
 * the installation config from that config's data path. It composes one connection string from the
 * mail database's server and name, and opens one instance of each repository on it. The
 * repositories, one SecurityBL and one AddressBookBL are then shared by every object the New...
 * methods return, so all of them use the same repository instances.
 */
using System;
using System.Data.Common;
using QuaveVik.Zalvero.InstallationConfig;
using QuaveVik.Zalvero.InstallationConfig.CmnConfig;
using QuaveVik.Zalvero.Mail.Data;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    public class FactoryBL : IDisposable
    {
        private ContactRepository _contactRepository;
        private FolderRepository _folderRepository;
        private MailboxRepository _mailboxRepository;
        private MailMessageRepository _mailMessageRepository;
        private MailUserRepository _mailUserRepository;
        private SecurityBL _securityBL;
        private AddressBookBL _addressBookBL;
        private installationConfig _installConfig;

        /// <summary>
        /// Constructor for the external mail application
        /// </summary>
        public FactoryBL()
        {
            CmnConfig mailEe_cmnCfg = new CmnConfig(getCmnFolderPath());
            _installConfig = new installationConfig(mailEe_cmnCfg.CmnDataPath);
            // The host and DSN come from the MailDatabase section of the installation config,
            // while the user id is fixed in code, so only the server and database name vary by
            // installation.
            string connectionString = "Host=" + _installConfig.MailDatabase.Server
                                    + ";ServerDSN=" + _installConfig.MailDatabase.Name
                                    + ";User ID=software;Password=<DB_PASSWORD>;";

            _contactRepository = new ContactRepository(connectionString);
            _folderRepository = new FolderRepository(connectionString);
            _mailboxRepository = new MailboxRepository(connectionString);
            _mailMessageRepository = new MailMessageRepository(connectionString);
            _mailUserRepository = new MailUserRepository(connectionString);

            // SecurityBL has to exist before AddressBookBL, because AddressBookBL takes it as a
            // constructor argument; both receive the same repository instances created above.
            _securityBL = new SecurityBL(_mailUserRepository, _contactRepository, _installConfig);
            _addressBookBL = new AddressBookBL(_securityBL, _contactRepository, _mailUserRepository);
        }

        /// <summary>
        /// constructor for a new AddressBookBL object
        /// </summary>
        /// <returns></returns>
        public AddressBookBL NewAddressBookBL()
        {
            // Each call returns a new AddressBookBL, but it shares this factory's SecurityBL and
            // repositories; it is a separate object from the _addressBookBL field that NewMailBL
            // passes on.
            return new AddressBookBL(_securityBL, _contactRepository, _mailUserRepository);
        }

        /// <summary>
        /// constructor for a new MailBL object
        /// </summary>
        /// <returns></returns>
        public MailBL NewMailBL()
        {
            // Every MailBL from this factory gets the single AddressBookBL built in the
            // constructor, not a fresh one from NewAddressBookBL.
            return new MailBL(_addressBookBL, _securityBL, _mailboxRepository, _folderRepository, _mailMessageRepository,
                _contactRepository, _mailUserRepository, _installConfig);
        }

        /// <summary>
        /// constructor for a new SecurityBL object
        /// </summary>
        /// <returns></returns>
        public SecurityBL NewSecurityBL()
        {
            return new SecurityBL(_mailUserRepository, _contactRepository, _installConfig);
        }

        /// <summary>
        /// GetDirectoryName is applied three times, so a working directory of C:\a\b\c\d yields
        /// C:\a.
        /// </summary>
        private string getCmnFolderPath()
        {
            //cmn config path
            //return the folder three levels up from the current directory
            return System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(System.Environment.CurrentDirectory)));
        }

        /// <summary>
        /// Only the references are cleared: the repositories are not disposed here, _installConfig
        /// is left set, and objects already returned by the New... methods keep their own
        /// references.
        /// </summary>
        public void Dispose()
        {
            _contactRepository = null;
            _folderRepository = null;
            _mailboxRepository = null;
            _mailMessageRepository = null;
            _mailUserRepository = null;
            _securityBL = null;
            _addressBookBL = null;
        }
    }
}
