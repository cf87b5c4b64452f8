using System;
using Newtonsoft.Json;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;

namespace Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs
{
    #region Create Apco Update Case Method

    /// <summary>
    /// Use this EventArgs class, which is created for the method "CaseUpdate_Completed",
    /// that's used when you push the Create APCO Case Update Button
    /// </summary>
    public class ApcoCreateUpdateEventArgs : EventArgs
    {
        #region Properties

        private string _caseId;
        /// <summary>
        /// Holds the update request, whatever the field name says.
        /// </summary>
        private CaseUpdateRequest _caseUpdateResponse;

        /// <summary>
        /// The Case Number/IV Num of the call that was updated
        /// </summary>
        public string CaseId
        {
            get => _caseId;
            set => _caseId = value;
        }

        /// <summary>
        /// Complete CaseUpdateRequest object
        /// </summary>
        public CaseUpdateRequest CaseUpdateRequest
        {
            get => _caseUpdateResponse;
            set => _caseUpdateResponse = value;
        }
        #endregion

        /// <summary>
        /// The case identifier comes first, then the update request. Both remain settable after
        /// construction, so a handler can replace either one.
        /// </summary>
        public ApcoCreateUpdateEventArgs(
            string caseId,
            CaseUpdateRequest caseUpdateeResponse)
        {
            _caseUpdateResponse = caseUpdateeResponse;
            _caseId = caseId;
        }
    }
    #endregion
}
