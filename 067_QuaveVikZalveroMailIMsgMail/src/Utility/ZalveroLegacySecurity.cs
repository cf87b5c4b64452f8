/*
 * Holds one officer's legacy security settings as one record object per subsystem, each reachable
 * through a get/set property. Construction only captures the QuasaLin environment and the
 * IRepository. The one-argument and parameterless loadZalveroSecurity overloads both forward to
 * the two-argument form with ZalveroSystems.All, and the parameterless one takes the officer ID
 * from the stored QuasaLin.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalveroRecordObjectsCmn;
using QuaveVik.Zalvero.Mail.IMsgMail.Enums;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;
using QuaveVik.Zalvero.Common.Data;



namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    public partial class ZalveroLegacySecurity
    {
        #region Variables
        /// <summary>
        /// Read at each parameterless load rather than copied in the constructor, so the officer ID
        /// it holds at call time is the one used.
        /// </summary>
        private QuasaLin _quasaLin;
        private IRepository _securityRepository;
        private string _officerID = string.Empty;
        /// <summary>
        /// Each item pairs a recSecurity with the ZalveroSystems value it belongs to; the list
        /// starts empty.
        /// </summary>
        private List<ZalveroLegacySecurityListItem> securityList = new List<ZalveroLegacySecurityListItem>();
        /// <summary>
        /// Each per-system field starts as a new instance of its matching Class type. The
        /// properties below therefore return an object, not null, unless a setter assigns null.
        /// </summary>
        private strSecAms _secAMS = new strSecAmsClass();
        private strSecAtt _secAtt = new strSecAttClass();
        private strSecAVL _secAVL = new strSecAVLClass();
        private strSecCiv _secCIV = new strSecCivClass();
        private strSecCMGT _secCMGT = new strSecCMGTClass();
        private strsecCT _secCT = new strsecCTClass();
        private strSecEms _secEMS = new strSecEmsClass();
        private strSecFms _secFMS = new strSecFmsClass();
        private strSecGob _secGOB = new strSecGobClass();
        private strSecImg _secIMG = new strSecImgClass();
        private strSecInv _secINV = new strSecInvClass();
        private strSecJms _secJMS = new strSecJmsClass();
        private strSecLan _secLAN = new strSecLanClass();
        private strSecMAP _secMAP = new strSecMAPClass();
        private strSecMobile _secMOB = new strSecMobileClass();
        private strSecMps _secMPS = new strSecMpsClass();
        private strSecPrf _secPRF = new strSecPrfClass();
        private strSecQst _secQST = new strSecQstClass();
        private strSecRep _secREP = new strSecRepClass();
        private strSecRms _secRMS = new strSecRmsClass();
        /// <summary>
        /// Cmn and X, which ZalveroLegacySecurityListItem.getSecuritySystem can return, have no
        /// field of their own in this list.
        /// </summary>
        private strSecSt _secST = new strSecStClass();
        #endregion

        #region Properties

        //AMS
        public strSecAms SecAMS
        {
            // Every getter hands out the stored reference, so a caller that changes the returned
            // record changes the one held here. Every setter replaces the whole object.
            get { return _secAMS; }
            set { _secAMS = value; }
        }

        //ATT
        public strSecAtt SecAtt
        {
            get { return _secAtt; }
            set { _secAtt = value; }
        }

        //AVL
        public strSecAVL SecAVL
        {
            get { return _secAVL; }
            set { _secAVL = value; }
        }

        //CIV
        public strSecCiv SecCIV
        {
            get { return _secCIV; }
            set { _secCIV = value; }
        }

        //CMgt
        public strSecCMGT SecCMGT
        {
            get { return _secCMGT; }
            set { _secCMGT = value; }
        }

        //CT
        public strsecCT SecCT
        {
            get { return _secCT; }
            set { _secCT = value; }
        }

        //EMS
        public strSecEms SecEMS
        {
            get { return _secEMS; }
            set { _secEMS = value; }
        }

        //FMS
        public strSecFms SecFMS
        {
            get { return _secFMS; }
            set { _secFMS = value; }
        }

        //GOB
        public strSecGob SecGOB
        {
            get { return _secGOB; }
            set { _secGOB = value; }
        }

        //IMG
        public strSecImg SecIMG
        {
            get { return _secIMG; }
            set { _secIMG = value; }
        }

        //INV
        public strSecInv SecINV
        {
            get { return _secINV; }
            set { _secINV = value; }
        }

        //JMS
        public strSecJms SecJMS
        {
            get { return _secJMS; }
            set { _secJMS = value; }
        }

        //LAN
        public strSecLan SecLAN
        {
            get { return _secLAN; }
            set { _secLAN = value; }
        }

        //MAP
        public strSecMAP SecMAP
        {
            get { return _secMAP; }
            set { _secMAP = value; }
        }

        //MOB
        public strSecMobile SecMOB
        {
            get { return _secMOB; }
            set { _secMOB = value; }
        }

        //MPS
        public strSecMps SecMPS
        {
            get { return _secMPS; }
            set { _secMPS = value; }
        }

        //PRF
        public strSecPrf SecPRF
        {
            get { return _secPRF; }
            set { _secPRF = value; }
        }

        //QST
        public strSecQst SecQST
        {
            get { return _secQST; }
            set { _secQST = value; }
        }

        //REP
        public strSecRep SecREP
        {
            get { return _secREP; }
            set { _secREP = value; }
        }
        
        //RMS
        public strSecRms SecRMS
        {
            get { return _secRMS; }
            set { _secRMS = value; }
        }

        //ST
        public strSecSt SecST
        {
            get { return _secST; }
            set { _secST = value; }
        }

        #endregion
       
        /// <summary>
        /// Only stores the environment and repository. No security data is read here, so the
        /// properties hold default records until a loadZalveroSecurity overload runs.
        /// </summary>
        public ZalveroLegacySecurity(QuasaLin quasaLin, IRepository SecurityRepository)
        {
            _quasaLin = quasaLin;
            _securityRepository = SecurityRepository;
        }

        
        /// <summary>
        /// Returns whatever the two-argument overload returns, for all systems and the officer
        /// currently set on _quasaLin.
        /// </summary>
        public bool loadZalveroSecurity()
        {
            return loadZalveroSecurity(_quasaLin.OfficerID, ZalveroSystems.All);
        }

        /// <summary>
        /// Passes OfficerID through unchanged, so the stored QuasaLin officer is not consulted on
        /// this path.
        /// </summary>
        public bool loadZalveroSecurity(string OfficerID)
        {
            return loadZalveroSecurity(OfficerID, ZalveroSystems.All);
        }


        private string getDiskPath(ZalveroSystems ForSystem)
        {
            string diskPath = string.Empty;

            switch (ForSystem)
            {
                case ZalveroSystems.Ams:
                    break;
                case ZalveroSystems.Att:
                    break;
                case ZalveroSystems.Avl:
                    break;
                case ZalveroSystems.Civ:
                    break;
                case ZalveroSystems.CMgt:
                    break;
                case ZalveroSystems.Cmn:
                    break;
                case ZalveroSystems.Ct:
                    break;
                case ZalveroSystems.Ems:
                    break;
                case ZalveroSystems.Fms:
                    break;
                case ZalveroSystems.Jms:
                    break;
                case ZalveroSystems.Mps:
                    break;
            }

            return diskPath;
        }
    }
}
