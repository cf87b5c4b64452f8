using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mail.IMsgMail.Enums;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    /// <summary>
    /// Loading of the legacy security records: each system's rights string of the officer (group rights merged
    /// with the officer's own) from the installation's security files, through SecurityManager.
    /// </summary>
    public partial class ZalveroLegacySecurity
    {
        /// <summary>
        /// All loads every system's record; another value loads that system's only. A system without rights
        /// keeps its cleared record, as does CT, which has no record string.
        /// </summary>
        public bool loadZalveroSecurity(string OfficerID, ZalveroSystems ForSystem)
        {
            _officerID = OfficerID;
            Dictionary<ZalveroSystems, IZalveroCommonObject> records = new Dictionary<ZalveroSystems, IZalveroCommonObject>()
            {
                { ZalveroSystems.Ams, _secAMS }, { ZalveroSystems.Att, _secAtt }, { ZalveroSystems.Avl, _secAVL },
                { ZalveroSystems.Civ, _secCIV }, { ZalveroSystems.CMgt, _secCMGT },
                { ZalveroSystems.Ems, _secEMS }, { ZalveroSystems.Fms, _secFMS }, { ZalveroSystems.Gob, _secGOB },
                { ZalveroSystems.Img, _secIMG }, { ZalveroSystems.Inv, _secINV }, { ZalveroSystems.Jms, _secJMS },
                { ZalveroSystems.Lan, _secLAN }, { ZalveroSystems.Map, _secMAP }, { ZalveroSystems.Mob, _secMOB },
                { ZalveroSystems.Mps, _secMPS }, { ZalveroSystems.Prf, _secPRF }, { ZalveroSystems.Qst, _secQST },
                { ZalveroSystems.Rep, _secREP }, { ZalveroSystems.Rms, _secRMS }, { ZalveroSystems.St, _secST }
            };
            using (SecurityManager securityManager = new SecurityManager(new QuaveVik.Zalvero.Common.QuasaLin(_quasaLin.StartingPath)))
            {
                foreach (KeyValuePair<ZalveroSystems, IZalveroCommonObject> record in records)
                {
                    if (ForSystem == ZalveroSystems.All || ForSystem == record.Key)
                    {
                        string rights = securityManager.GetSecurityRights(OfficerID, record.Key.ToString().ToUpper());
                        if (!string.IsNullOrEmpty(rights.Trim()))
                        {
                            record.Value.tRecBuffer = rights;
                        }
                    }
                }
            }
            return true;
        }
    }
}
