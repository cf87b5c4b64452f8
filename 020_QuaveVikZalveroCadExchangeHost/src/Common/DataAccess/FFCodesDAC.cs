using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.Helpers;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.CadExchange.Host.Common.DataAccess
{
    /// <summary>
    /// Officer (FFCODES) lookups of the outgoing messages.
    /// </summary>
    public class FFCodesDAC
    {
        private readonly Utils _utils;

        public FFCodesDAC(Utils utils, EventBoard eventBoard)
        {
            _utils = utils;
        }

        /// <summary>
        /// "LAST FIRST MIDDLE" of the officer, or "" when there is none.
        /// </summary>
        public string GetPersonName(string ID)
        {
            using (LookupDataManager mgr = new LookupDataManager(_utils.QuasaLin))
            using (FFCodes ffCodes = mgr.GetOfficerRecordByID(ID))
            {
                if (ffCodes == null)
                {
                    return String.Empty;
                }
                ffCodes.AutoTrimFields = true;
                return String.Format("{0} {1} {2}", ffCodes.LastName, ffCodes.FirstName, ffCodes.MiddleName).Trim().ToUpper();
            }
        }
    }
}
