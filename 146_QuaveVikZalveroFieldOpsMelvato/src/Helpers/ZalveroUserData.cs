/*
 * Groups a SecFieldOpsString, an FFCodes record and a PorF string for one user. The constructor
 * sets nothing, so both object properties start null and PorF starts empty.
 */
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {

    public class ZalveroUserData {

        public ZalveroUserData() { }

        private SecFieldOpsString _secFieldOps;
        public SecFieldOpsString SecFieldOps {
            get { return _secFieldOps; }
            set { _secFieldOps = value; }
        }
        private FFCodes _ffCodes;
        public FFCodes FFCodesRec {
            get { return _ffCodes; }
            set { _ffCodes = value; }
        }        
        private string _porF = string.Empty;
        public string PorF {
            get { return _porF; }
            set { _porF = value; }
        }
        
    }
}
