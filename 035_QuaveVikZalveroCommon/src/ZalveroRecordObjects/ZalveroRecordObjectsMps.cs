using QuaveVik.Zalvero.Common.Objects;
using ZalveroRecordObjectsCmn;

namespace ZalveroRecordObjectsMps
{
    /// <summary>
    /// The record objects of the dispatch (MPS) record library, each the record class of the same
    /// layout in QuaveVik.Zalvero.Common.Objects (see ZalveroRecordObjectsCmn). The E911 records name
    /// their data files in tFileName.
    /// </summary>
    public class recOpenCall : OpenCall { }
    public class recOpenCallClass : recOpenCall { }
    public class recDispatch : Dispatch { }
    public class recDispatchClass : recDispatch { }
    public class recCallEMD : CallEMD { }
    public class recCallEMDClass : recCallEMD { }
    public class recCallProt : CallProt { }
    public class recCallProtClass : recCallProt { }
    public class recPoudisp : Poudisp { }
    public class recPoudispClass : recPoudisp { }
    public class recCalllink : Calllink { }
    public class recCalllinkClass : recCalllink { }
    public class recCallloc : Callloc { }
    public class recCalllocClass : recCallloc { }
    public class recCallnarr : Callnarr { }
    public class recCallnarrClass : recCallnarr { }
    public class recCallprty : Callprty { }
    public class recCallprtyClass : recCallprty { }
    public class recCallveh : Callveh { }
    public class recCallvehClass : recCallveh { }
    public class recMPSCont : MPSCont { }
    public class recMPSContClass : recMPSCont { }
    public class recCurinfo : Curinfo { }
    public class recCurinfoClass : recCurinfo { }
    public class recFireinfo : Fireinfo { }
    public class recFireinfoClass : recFireinfo { }
    public class recE911Class : E911
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("E911", _tFileName); } set { _tFileName = value; } }
    }
    public class recE911CallClass : E911Call
    {
        private string _tFileName;
        public string tFileName { get { return RecordFile.FullName("E911CALL", _tFileName); } set { _tFileName = value; } }
    }

    /// <summary>
    /// The same values as ServiceTypes and ResponderTable of QuaveVik.Zalvero.Common.Enumerations,
    /// whose captions carry these member names.
    /// </summary>
    public enum ENUM_SERVICE_TYPES
    {
        enstPolice = 0x01,
        enstFire = 0x02,
        enstEms = 0x04,
        enstTow = 0x08
    }

    public enum ENUM_RESPONDER_TABLE
    {
        enrrtCurInfo = 0x01,
        enrrtFireInfo = 0x02
    }
}
