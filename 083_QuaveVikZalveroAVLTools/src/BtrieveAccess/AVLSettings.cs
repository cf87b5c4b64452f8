using System;
using System.Collections;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using DranoRo;
using ZalveroRecordObjectsCmn;

namespace QuaveVik.Zalvero.AVL.Tools.BtrieveAccess
{
    /// <summary>
    /// Holds the settings file handle and its record.
    /// </summary>
    public class AVLSettings
    {
        private BtrieveClass clsSettingsBtr;
        private recSettingsClass rSettings;
        private Boolean OpenOnFirstUse = true;
        private int CacheTimeOut = 120000;
        private Int16 KeyNum = (short)recSettings.ENUM_recSettings.KeyName;
        private ENUM_FILE_MODE OpenMode = ENUM_FILE_MODE.Normal;
        private object SettingsRec;
        private bool fileIsOpen;
        private string NullString = "{Not Defined}";
        private string AVLSystem = "Manager";
        private string AVLUserID = "Zalvero";

        /// <summary>
        /// Opens the settings file on first use and keys the record: agency blank, AVLUserID, AVLSystem, the
        /// setting ID and its sequence or code (key 0).
        /// </summary>
        private void SetKey(string settingID, string seqOrCode)
        {
            if (clsSettingsBtr == null)
            {
                clsSettingsBtr = new BtrieveClass();
                rSettings = new recSettingsClass();
                SettingsRec = rSettings;
                clsSettingsBtr.OpenFile(ref SettingsRec, ref OpenMode, ref OpenOnFirstUse, ref CacheTimeOut);
                fileIsOpen = true;
            }
            rSettings.tClearRec();
            rSettings.AgencyCode = "";
            rSettings.UserID = AVLUserID;
            rSettings.System = AVLSystem;
            rSettings.SettingID = settingID;
            rSettings.SeqOrCode = seqOrCode;
        }

        /// <summary>
        /// The stored value of one setting, or "" when there is none.
        /// </summary>
        public string LoadSetting(string settingID, string seqOrCode)
        {
            SetKey(settingID, seqOrCode);
            return clsSettingsBtr.GetEqual(ref KeyNum) == 0 ? rSettings.VarPortion.Trim() : "";
        }

        /// <summary>
        /// Writes one setting, replacing the value it had. Returns the engine status (0 when saved).
        /// </summary>
        public short SaveSetting(string settingID, string seqOrCode, string value)
        {
            SetKey(settingID, seqOrCode);
            rSettings.VarPortion = value;
            rSettings.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
            rSettings.ModifiedTime = DateTime.Now.ToString("HHmmss");
            rSettings.ModifiedID = AVLUserID;
            return clsSettingsBtr.Save();
        }

        /// <summary>
        /// Writes one entry of a list kept under one setting ID (the server ID definitions: code, description).
        /// </summary>
        public short SaveSettingInSequence(string settingID, string seqOrCode, string value)
        {
            return SaveSetting(settingID, seqOrCode, value);
        }

        /// <summary>
        /// The AVL server IDs defined (the codes of the server ID definitions), from startCode on, in key order.
        /// </summary>
        public ArrayList GetSettingList(string startCode)
        {
            ArrayList list = new ArrayList();
            SetKey(AVLSettingConstants.AVLServerIDDefinitions, startCode);
            short status = clsSettingsBtr.GetGreaterOrEqual(ref KeyNum);
            while (status == 0 && rSettings.UserID.Trim() == AVLUserID && rSettings.System.Trim() == AVLSystem
                && rSettings.SettingID.Trim() == AVLSettingConstants.AVLServerIDDefinitions)
            {
                list.Add(rSettings.SeqOrCode.Trim());
                status = clsSettingsBtr.GetNext();
            }
            return list;
        }

        /// <summary>
        /// Call this only while the handle is set. It clears the handle, so a second call throws a
        /// NullReferenceException.
        /// </summary>
        public void CloseSetting()
        {
            clsSettingsBtr.CloseFile();
            clsSettingsBtr = null;
            rSettings = null;
        }
    }
}
