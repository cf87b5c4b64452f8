using QuaveVik.Zalvero.Common.Objects;

namespace ZalveroRecordObjectsRms
{
    /// <summary>
    /// The record objects of the RMS record library, each the record class of the same layout in
    /// QuaveVik.Zalvero.Common.Objects (see ZalveroRecordObjectsCmn).
    /// </summary>
    public class recIncident : Incident { }
    public class recArrest : Arrest { }

    /// <summary>
    /// The interface settings, kept as one setting's VarPortion. Callers look a field up by name
    /// with the by-reference forms of tFieldByName and tFieldValue.
    /// </summary>
    public class strCoplinkInterface : CoplinkInterfaceString
    {
        public short tFieldByName(ref string fieldName) { return tFieldByName(fieldName); }
        public string get_tFieldValue(ref short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    public class strZENRETORInterface : ZENRETORInterfaceString
    {
        public short tFieldByName(ref string fieldName) { return tFieldByName(fieldName); }
        public string get_tFieldValue(ref short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }

    public class strLInXInterface : LInXInterfaceString
    {
        public short tFieldByName(ref string fieldName) { return tFieldByName(fieldName); }
        public string get_tFieldValue(ref short fieldNumber) { return tGetFieldValue(fieldNumber); }
    }
}
