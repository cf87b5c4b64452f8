using System;

namespace QuaveVik.Zalvero.AVL.Tools.BtrieveAccess
{
    /// <summary>
    /// Holds the workstation settings file handle and its record.
    /// </summary>
    public class AVLWksSet
    {
        private DranoRo.BtrieveClass clsWksSetBtr;
        private DranoRo.ENUM_FILE_MODE OpenMode;
        private object WksSetRec;
        private ZalveroRecordObjectsCmn.recWksSet rWksSet;
        private bool fileIsOpen;
        private Boolean OpenOnFirstUse = true;
        private int CacheTimeOut = 120000;
        private Int16 KeyNum = (short)ZalveroRecordObjectsCmn.recWksSet.ENUM_recWksSet.KeyID;
        private string NullString = "{Not Defined}";
        private string AVLSystem = "Manager";

        /// <summary>
        /// Opens the workstation settings file on first use and keys the record: agency blank, the
        /// workstation, AVLSystem, the setting ID and its sequence or code (key 0).
        /// </summary>
        private void SetKey(string workstation, string settingID, string seqOrCode)
        {
            if (clsWksSetBtr == null)
            {
                clsWksSetBtr = new DranoRo.BtrieveClass();
                rWksSet = new ZalveroRecordObjectsCmn.recWksSet();
                WksSetRec = rWksSet;
                OpenMode = DranoRo.ENUM_FILE_MODE.Normal;
                clsWksSetBtr.OpenFile(ref WksSetRec, ref OpenMode, ref OpenOnFirstUse, ref CacheTimeOut);
                fileIsOpen = true;
            }
            rWksSet.tClearRec();
            rWksSet.AgencyCode = "";
            rWksSet.WorkstationName = workstation;
            rWksSet.System = AVLSystem;
            rWksSet.SettingID = settingID;
            rWksSet.SeqOrCode = seqOrCode;
        }

        /// <summary>
        /// The stored value of one workstation setting, or "" when there is none.
        /// </summary>
        public string LoadSetting(string workstation, string settingID, string seqOrCode = "")
        {
            SetKey(workstation, settingID, seqOrCode);
            return clsWksSetBtr.GetEqual(ref KeyNum) == 0 ? rWksSet.VarPortion.Trim() : "";
        }

        /// <summary>
        /// Writes one workstation setting, replacing the value it had. Returns the engine status (0 when saved).
        /// </summary>
        public short SaveSetting(string workstation, string settingID, string seqOrCode, string value)
        {
            SetKey(workstation, settingID, seqOrCode);
            rWksSet.VarPortion = value;
            rWksSet.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
            rWksSet.ModifiedTime = DateTime.Now.ToString("HHmmss");
            rWksSet.ModifiedID = AVLSystem;
            return clsWksSetBtr.Save();
        }

        /// <summary>
        /// Call this once per open. The handle is cleared here, so calling again throws.
        /// </summary>
        public void CloseSetting()
        {
            clsWksSetBtr.CloseFile();
            clsWksSetBtr = null;
            rWksSet = null;
        }
    }
}
