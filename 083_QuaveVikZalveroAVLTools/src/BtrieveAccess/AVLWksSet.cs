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
