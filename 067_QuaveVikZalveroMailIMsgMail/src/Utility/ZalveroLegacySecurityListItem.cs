/*
 * Pairs one recSecurity record with the ZalveroSystems subsystem it applies to. The single-record
 * constructor derives the subsystem from the record's SysType code through getSecuritySystem,
 * while the two-argument constructor takes it as given. The default constructor starts with a new
 * empty record and ZalveroSystems.None. LegacySecurityString reads SecString from the held record
 * on each call.
 */
using QuaveVik.Zalvero.Mail.IMsgMail.Enums;
using ZalveroRecordObjectsCmn;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    internal class ZalveroLegacySecurityListItem
    {
        private ZalveroSystems _zalveroSystem;
        private recSecurity _securityRecord;


        public ZalveroSystems ZalveroSystem
        {
            get { return _zalveroSystem; }
            set { _zalveroSystem = value; }
        }

        public recSecurity SecurityRecord
        {
            get { return _securityRecord; }
            set { _securityRecord = value; }
        }

        public string LegacySecurityString
        {
            // Reads through to whichever record is held now, so it follows any later
            // SecurityRecord assignment.
            get { return _securityRecord.SecString; }
        }

        public ZalveroLegacySecurityListItem()
        {
            // A new recSecurityClass rather than null, so LegacySecurityString also works on a
            // default item.
            _securityRecord = new recSecurityClass();
            _zalveroSystem = ZalveroSystems.None;
        }

        public ZalveroLegacySecurityListItem(recSecurity SecurityRecord)
        {
            _securityRecord = SecurityRecord;
            // SysType is read once here; changing it on the record later does not update
            // ZalveroSystem.
            _zalveroSystem = getSecuritySystem(_securityRecord.SysType);
        }

        public ZalveroLegacySecurityListItem(recSecurity SecurityRecord, ZalveroSystems zalveroSystem)
        {
            // The given system is kept even when it disagrees with the record's SysType.
            _securityRecord = SecurityRecord;
            _zalveroSystem = zalveroSystem;
        }

        private ZalveroSystems getSecuritySystem(string sysType)
        {
            ZalveroSystems zalveroSystem = ZalveroSystems.None;
            // Exact, case-sensitive match on a one-character code. For example, "E" gives Ems and
            // "T" gives Att, while "a", "A " or an unlisted letter such as "H" fall through to
            // None. Note that "M" gives Img, and Map comes from "P".
            switch (sysType)
            {
                case "~":
                    zalveroSystem = ZalveroSystems.Ct;
                    break;
                case "V":
                    zalveroSystem = ZalveroSystems.Avl;
                    break;
                case "!":
                    zalveroSystem = ZalveroSystems.Cmn;
                    break;
                case "&":
                    zalveroSystem = ZalveroSystems.Prf;
                    break;
                case "*":
                    zalveroSystem = ZalveroSystems.Gob;
                    break;
                case "A":
                    zalveroSystem = ZalveroSystems.Ams;
                    break;
                case "B":
                    zalveroSystem = ZalveroSystems.Mob;
                    break;
                case "C":
                    zalveroSystem = ZalveroSystems.Civ;
                    break;
                case "D":
                    zalveroSystem = ZalveroSystems.Mps;
                    break;
                case "E":
                    zalveroSystem = ZalveroSystems.Ems;
                    break;
                case "F":
                    zalveroSystem = ZalveroSystems.Fms;
                    break;
                case "G":
                    zalveroSystem = ZalveroSystems.CMgt;
                    break;
                case "I":
                    zalveroSystem = ZalveroSystems.Inv;
                    break;
                case "J":
                    zalveroSystem = ZalveroSystems.Jms;
                    break;
                case "L":
                    zalveroSystem = ZalveroSystems.Lan;
                    break;
                case "M":
                    zalveroSystem = ZalveroSystems.Img;
                    break;
                case "O":
                    zalveroSystem = ZalveroSystems.Rep;
                    break;
                case "P":
                    zalveroSystem = ZalveroSystems.Map;
                    break;
                case "Q":
                    zalveroSystem = ZalveroSystems.Qst;
                    break;
                case "R":
                    zalveroSystem = ZalveroSystems.Rms;
                    break;
                case "S":
                    zalveroSystem = ZalveroSystems.St;
                    break;
                case "T":
                    zalveroSystem = ZalveroSystems.Att;
                    break;
                case "X":
                    zalveroSystem = ZalveroSystems.X;
                    break;
                // Also taken for a null SysType, since a switch on a null string matches no case
                // label.
                default:
                    zalveroSystem = ZalveroSystems.None;
                    break;
            }

            return zalveroSystem;
        }

       

    

    }
}
