using System;
using QuaveVik.Zalvero.Common.Objects;

namespace ZalveroRecordObjectsCmn
{
    // The record objects of the common-files record library. Each recX and strX is the record
    // class of the same layout in QuaveVik.Zalvero.Common.Objects, so it holds the same fields,
    // tRecBuffer, tFieldByName and tClearRec, and goes to a DALC as that class. recXClass is the
    // name the callers create it by. A record that callers open with DranoRo's Btrieve names its
    // data file in tFileName.
    internal static class RecordFile
    {
        /// <summary>
        /// QuasaLin leaves in the process environment the folder of the running system's DISK.DAT
        /// (ZalveroExeRunningPath) and, when the callers set the record file names themselves,
        /// ZalveroSetTfileNameManually = "True". Otherwise a record's file is the one that DISK.DAT
        /// gives its name, as FullDB maps it.
        /// </summary>
        internal static string FullName(string recordName, string nameSetByCaller)
        {
            if (Environment.GetEnvironmentVariable("ZalveroSetTfileNameManually") == "True")
            {
                return nameSetByCaller;
            }
            return new QuaveVik.Zalvero.Common.QuasaLin(Environment.GetEnvironmentVariable("ZalveroExeRunningPath")).FullDB(recordName);
        }
    }

    public interface _recFFCodes
    {
        void tClearRec();
    }

    public interface _recLOGON
    {
        void tClearRec();
    }

    public class recSecurity : Security
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("SECURITY", _tFileName); } set { _tFileName = value; } }
    }
    public class recSecurityClass : recSecurity { }
    public class recFFCodes : FFCodes, _recFFCodes
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("FFCODES", _tFileName); } set { _tFileName = value; } }
    }
    public class recLOGON : LOGON, _recLOGON
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("LOGON", _tFileName); } set { _tFileName = value; } }
    }
    public class recLogOnLog : LogOnLog
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("LOGONLOG", _tFileName); } set { _tFileName = value; } }
    }
    public class recLogOnExp : LogOnExp
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("LOGONEXP", _tFileName); } set { _tFileName = value; } }
    }
    public class strLogOnSettings : LogOnSettingsString { }
    public class recAgency : Agency
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("AGENCY", _tFileName); } set { _tFileName = value; } }
    }
    public class recDIAGDATA : DIAGDATA
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("DIAGDATA", _tFileName); } set { _tFileName = value; } }
    }
    public class recDiagSym : DiagSym
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("DIAGSYM", _tFileName); } set { _tFileName = value; } }
    }
    public class recDiagIcon : DiagIcon
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("DIAGICON", _tFileName); } set { _tFileName = value; } }
    }
    public class recDiagCSym : DiagCSym
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("DIAGCSYM", _tFileName); } set { _tFileName = value; } }
    }
    public class recDiagCIcn : DiagCIcn
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("DIAGCICN", _tFileName); } set { _tFileName = value; } }
    }
    public class recUSR2GRP : USR2GRP
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("USR2GRP", _tFileName); } set { _tFileName = value; } }
    }

    /// <summary>
    /// The key numbers below are each file's key 0, the key that its DALC reads a record by.
    /// </summary>
    public class recSettings : Settings
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("SETTINGS", _tFileName); } set { _tFileName = value; } }
        public enum ENUM_recSettings : short { KeyName = 0 }
    }
    public class recSettingsClass : recSettings { }

    public class recWksSet : WksSet
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("WKSSET", _tFileName); } set { _tFileName = value; } }
        public enum ENUM_recWksSet : short { KeyID = 0 }
    }

    public class recAVLHIST : AVLHIST
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("AVLHIST", _tFileName); } set { _tFileName = value; } }
        public enum ENUM_recAVLHIST : short { KeyVehNumDate = 0 }
    }
    public class recAVLHISTClass : recAVLHIST { }

    /// <summary>
    /// The code tables that lookups reach by late binding: tFieldValue is the value of a field
    /// number that tFieldByName gave.
    /// </summary>
    public class recRmtables : Rmtables
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("RMTABLES", _tFileName); } set { _tFileName = value; } }
        public string tFieldValue(short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    public class recCodesRMS : CodesRMS
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("CODESRMS", _tFileName); } set { _tFileName = value; } }
        public string tFieldValue(short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    public class recMpscodes : Mpscodes
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("MPSCODES", _tFileName); } set { _tFileName = value; } }
        public string tFieldValue(short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    public class recCodesMPS : CodesMPS
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("CODESMPS", _tFileName); } set { _tFileName = value; } }
        public string tFieldValue(short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    public class recNibrs : Nibrs
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("NIBRS", _tFileName); } set { _tFileName = value; } }
        public string tFieldValue(short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    /// <summary>
    /// The security strings of each module, as kept in a security record's SecString.
    /// </summary>
    public class strSecAms : SecAmsString { }
    public class strSecAmsClass : strSecAms { }
    public class strSecAtt : SecAttString { }
    public class strSecAttClass : strSecAtt { }
    public class strSecAVL : SecAVLString { }
    public class strSecAVLClass : strSecAVL { }
    public class strSecCiv : SecCivString { }
    public class strSecCivClass : strSecCiv { }
    public class strSecCMGT : SecCMGTString { }
    public class strSecCMGTClass : strSecCMGT { }
    public class strSecEms : SecEmsString { }
    public class strSecEmsClass : strSecEms { }
    public class strSecFms : SecFmsString { }
    public class strSecFmsClass : strSecFms { }
    public class strSecGob : SecGobString { }
    public class strSecGobClass : strSecGob { }
    public class strSecImg : SecImgString { }
    public class strSecImgClass : strSecImg { }
    public class strSecInv : SecInvString { }
    public class strSecInvClass : strSecInv { }
    public class strSecJms : SecJmsString { }
    public class strSecJmsClass : strSecJms { }
    public class strSecLan : SecLanString { }
    public class strSecLanClass : strSecLan { }
    public class strSecMAP : SecMAPString { }
    public class strSecMAPClass : strSecMAP { }
    public class strSecMobile : SecMobileString { }
    public class strSecMobileClass : strSecMobile { }
    public class strSecMps : SecMpsString { }
    public class strSecMpsClass : strSecMps { }
    public class strSecPrf : SecPrfString { }
    public class strSecPrfClass : strSecPrf { }
    public class strSecQst : SecQstString { }
    public class strSecQstClass : strSecQst { }
    public class strSecRep : SecRepString { }
    public class strSecRepClass : strSecRep { }
    public class strSecRms : SecRmsString { }
    public class strSecRmsClass : strSecRms { }
    public class strSecSt : SecStString { }
    public class strSecStClass : strSecSt { }

    /// <summary>
    /// No layout of this module's security string is in the code; its one caller only creates it.
    /// </summary>
    public class strsecCT { }
    public class strsecCTClass : strsecCT { }
}
