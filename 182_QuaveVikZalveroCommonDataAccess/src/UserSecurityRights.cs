using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///     Manages security rights for all the application secplus files. 
    /// </summary>
    public class UserSecurityRights
    {
        #region Member Variables

        /// <summary>
        ///     Flag indicating whether this object has been disposed.
        /// </summary>
        private Boolean _disposed;

        /// <summary>
        ///     Main loader class for working with secplus (security rights) files.
        /// </summary>
        private DBHelper _dbHelper;

        /// <summary>
        ///     AMS security rights, album editor security.
        /// </summary>
        private SecAmsString _secAMS;

        /// <summary>
        ///     ATT security rights.  
        /// </summary>
        private SecAttString _secATT;

        /// <summary>
        ///     Case Management Security Rights.
        /// </summary>
        private SecCMGTString _secCaseManagement;

        /// <summary>
        ///     CIV security rights, citizen security.
        /// </summary>
        private SecCivString _secCIV;

        /// <summary>
        ///     EMS security rights, mapbook editor security.
        /// </summary>
        private SecEmsString _secEMS;

        /// <summary>
        ///     FMS security rights, General Rights for FMS / AMS, status change rights.
        /// </summary>
        private SecFmsString _secFMS;

        /// <summary>
        ///     GOB security rights, global objects bar security.
        /// </summary>
        private SecGobString _secGOB;

        /// <summary>
        ///     IMG security rights, map image security.        
        /// </summary>
        private SecImgString _secIMG;

        /// <summary>
        ///     INV security rights, email security.      
        /// </summary>
        private SecInvString _secINV;

        /// <summary>
        /// Loaded from code "J" in LoadSecurity and disposed with the other holders.
        /// </summary>
        private SecJmsString _secJMS;

        /// <summary>
        ///     LAN security rights, language editor security.
        /// </summary>
        private SecLanString _secLAN;

        /// <summary>
        ///     Maps (GeoMaps).
        /// </summary>
        private SecMAPString _secMap;

        /// <summary>
        ///     MVD security rights, MVD rights applicable to the owning mobile.
        /// </summary>
        private SecMobileString _secMobile;

        /// <summary>
        ///     MPS security rights, MPS rights applicable to the owning personnel. 
        /// </summary>
        private SecMpsString _secMPS;

        /// <summary>
        ///     QST security rights, questionaire security.
        /// </summary>
        private SecQstString _secQST;

        /// <summary>
        ///     Reporting security rights.
        /// </summary>
        private SecRepString _secREP;

        /// <summary>
        ///     Report Management Security rights.
        /// </summary>
        private SecRmsString _secRMS;

        /// <summary>
        ///     STA security rights, rights for the state machine.
        /// </summary>
        private SecStString _secState;

        /// <summary>
        ///     Field Ops security rights, allows users to see the Field Operations menu item.
        /// </summary>
        private SecFieldOpsString _secFieldOps;

        #endregion

        #region Public Properties
        
        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecAmsString SecAMS { get { return _secAMS; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecAttString SecATT { get { return _secATT; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecCMGTString SecCaseManagement { get { return _secCaseManagement; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecCivString SecCIV { get { return _secCIV; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecEmsString SecEMS { get { return _secEMS; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecFmsString SecFMS { get { return _secFMS; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecGobString SecGOB { get { return _secGOB; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecImgString SecIMG { get { return _secIMG; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecInvString SecINV { get { return _secINV; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecJmsString SecJMS { get { return _secJMS; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecLanString SecLAN { get { return _secLAN; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecMAPString SecMap { get { return _secMap; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecMobileString SecMobile { get { return _secMobile; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecMpsString SecMPS { get { return _secMPS; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecQstString SecQST { get { return _secQST; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecRepString SecREP { get { return _secREP; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecRmsString SecRMS { get { return _secRMS; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecStString SecState { get { return _secState; } }

        /// <summary>
        ///     Public read-only property.
        /// </summary>
        public SecFieldOpsString SecFieldOps { get { return _secFieldOps; } }

        #endregion
        
        #region Constructors

        /// <summary>
        ///     Constructor.  
        ///     Always read information into memory when object is constructed.
        ///     Pass any requests to refresh data from files back through object here.
        /// </summary>
        /// <param name="quasaLin">An <see cref="QuasaLin"/> enum value.</param>
        public UserSecurityRights(QuasaLin quasaLin)
        {
            _dbHelper = new DBHelper(quasaLin);

            // Every holder is created here, so the properties are never null before LoadSecurity.
            // The constructor loads nothing, so until a successful LoadSecurity each holder has
            // only default-constructed contents.
            _secAMS = new SecAmsString();
            _secATT = new SecAttString();
            _secCaseManagement = new SecCMGTString();
            _secCIV = new SecCivString();
            _secEMS = new SecEmsString();
            _secFMS = new SecFmsString();
            _secGOB = new SecGobString();
            _secIMG = new SecImgString();
            _secINV = new SecInvString();
            _secJMS = new SecJmsString();
            _secLAN = new SecLanString();
            _secMap = new SecMAPString();
            _secMobile = new SecMobileString();
            _secMPS = new SecMpsString();
            _secQST = new SecQstString();
            _secREP = new SecRepString();
            _secRMS = new SecRmsString();
            _secState = new SecStString();
            _secFieldOps = new SecFieldOpsString();
        }

        #endregion

        #region Member Methods
        /// <summary>
        ///     This method must be called either by the constructor or prior to any potential dereferencing of object(s).
        ///     Gets all security right for the passed in personnelID.
        /// </summary>
        /// <param name="personnelID">Current FMS Personnel ID.</param>
        /// <param name="bForFire">Whether these rights are for fire or not. Defaults to false</param>
        /// <param name="fireID">Fire ID if these are for it.</param>
        /// <returns>True if the security files were opened and the rights loaded, otherwise false.</returns>
        public Boolean LoadSecurity(string personnelID, bool bForFire = false, string fireID = "")
        {
            var success = false;
            // If the security files cannot be opened, no holder is touched. They keep what the
            // constructor or an earlier load left in them, and false is returned.
            if (_dbHelper.OpenSecurityFiles(personnelID, bForFire, fireID))
            {
                // Each module reads its rights by its own one-character code. A holder given the
                // wrong code receives another module's rights without any error.
                _secAMS.tRecBuffer = _dbHelper.GetSecurityRights("A");
                _secATT.tRecBuffer = _dbHelper.GetSecurityRights("T");
                _secCaseManagement.tRecBuffer = _dbHelper.GetSecurityRights("G");
                _secCIV.tRecBuffer = _dbHelper.GetSecurityRights("C");
                _secEMS.tRecBuffer = _dbHelper.GetSecurityRights("E");
                _secFMS.tRecBuffer = _dbHelper.GetSecurityRights("F");
                _secGOB.tRecBuffer = _dbHelper.GetSecurityRights("*");  //--GOB is stored as a wildcard  					
                _secIMG.tRecBuffer = _dbHelper.GetSecurityRights("M");
                _secINV.tRecBuffer = _dbHelper.GetSecurityRights("I");
                _secJMS.tRecBuffer = _dbHelper.GetSecurityRights("J");
                _secLAN.tRecBuffer = _dbHelper.GetSecurityRights("L");
                _secMap.tRecBuffer = _dbHelper.GetSecurityRights("P");

                // The merge happens only when both conditions hold. With bForFire set but fireID
                // empty, the else branch loads group rights only.
                if (bForFire && !string.IsNullOrEmpty(fireID))
                {
                    // These two temporaries only carry the buffers into the merge. They are
                    // disposed once the merged buffer has been assigned to _secMobile.
                    using (var Rights = new SecMobileString())
                    {
                        using (var IndividualRights = new SecMobileString())
                        {
                            Rights.tRecBuffer = _dbHelper.GetSecurityRights("B");
                            // The overload that takes personnelID reads rights for that person, as
                            // opposed to the one-argument form used for the group rights above.
                            IndividualRights.tRecBuffer = _dbHelper.GetSecurityRights(personnelID, "B");

                            _secMobile.tRecBuffer =_dbHelper.GetMergedSecurityRights(Rights.tRecBuffer,
                                IndividualRights.tRecBuffer);
                        }
                    }
                }
                else
                {
                    _secMobile.tRecBuffer = _dbHelper.GetSecurityRights("B");
                }

                // Unlike the mobile rights, this depends on bForFire alone. Fire loads are
                // personnel-specific even when fireID is empty.
                if (bForFire)
                {
                    _secMPS.tRecBuffer = _dbHelper.GetSecurityRights(personnelID, "D");
                }
                else
                {
                    _secMPS.tRecBuffer = _dbHelper.GetSecurityRights("D");
                }
                _secQST.tRecBuffer = _dbHelper.GetSecurityRights("Q");
                _secREP.tRecBuffer = _dbHelper.GetSecurityRights("O");
                // The property returns the _secRMS field itself, so this sets the same holder the
                // other lines set through fields.
                SecRMS.tRecBuffer = _dbHelper.GetSecurityRights("R");
                _secState.tRecBuffer = _dbHelper.GetSecurityRights("S");
                _secFieldOps.tRecBuffer = _dbHelper.GetSecurityRights("U");
                // Success is set once every read has run. The result of each GetSecurityRights
                // call is not checked.
                success = true;
            } 
            return success;
        }

        #endregion

        #region IDispose Methods

        /// <summary>
        ///     Disposes of all objects associated with within this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Disposes of all objects associated with within this object.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            // Only the disposing path releases anything. Dispose(false) leaves every holder as it
            // is.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_secAMS != null)
                    {
                        _secAMS.Dispose();
                        // Each field is set to null after disposal, so the matching property
                        // returns null from then on, and a second Dispose skips it.
                        _secAMS = null;
                    }
                    if (_secATT != null)
                    {
                        _secATT.Dispose();
                        _secATT = null;
                    }
                    if (_secCaseManagement != null)
                    {
                        _secCaseManagement.Dispose();
                        _secCaseManagement = null;
                    }
                    if (_secCIV != null)
                    {
                        _secCIV.Dispose();
                        _secCIV = null;
                    }
                    if (_secEMS != null)
                    {
                        _secEMS.Dispose();
                        _secEMS = null;
                    }
                    if (_secFMS != null)
                    {
                        _secFMS.Dispose();
                        _secFMS = null;
                    }
                    if (_secGOB != null)
                    {
                        _secGOB.Dispose();
                        _secGOB = null;
                    }
                    if (_secIMG != null)
                    {
                        _secIMG.Dispose();
                        _secIMG = null;
                    }
                    if (_secINV != null)
                    {
                        _secINV.Dispose();
                        _secINV = null;
                    }
                    if (_secJMS != null)
                    {
                        _secJMS.Dispose();
                        _secJMS = null;
                    }
                    if (_secLAN != null)
                    {
                        _secLAN.Dispose();
                        _secLAN = null;
                    }
                    if (_secMap != null)
                    {
                        _secMap.Dispose();
                        _secMap = null;
                    }
                    if (_secMobile != null)
                    {
                        _secMobile.Dispose();
                        _secMobile = null;
                    }
                    if (_secMPS != null)
                    {
                        _secMPS.Dispose();
                        _secMPS = null;
                    }
                    if (_secQST != null)
                    {
                        _secQST.Dispose();
                        _secQST = null;
                    }
                    if (_secREP != null)
                    {
                        _secREP.Dispose();
                        _secREP = null;
                    }
                    if (_secRMS != null)
                    {
                        _secRMS.Dispose();
                        _secRMS = null;
                    }
                    if (_secState != null)
                    {
                        _secState.Dispose();
                        _secState = null;
                    }
                    if (_secFieldOps != null)
                    {
                        _secFieldOps.Dispose();
                        _secFieldOps = null;
                    }
                }
            }
        }
        #endregion
    }
}
