using System;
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
