using System;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;

namespace Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs
{
    #region Create Apco Case Method

    /// <summary>
    /// Use this EventArgs class, which is created for the method "CreateCase_Completed" 
    /// thats used when you push the Create Apco Case Button
    /// </summary>
    public class ApcoCreateEventArgs : EventArgs
    {
        #region Properties

        private string _cadId;
        /// <summary>
        /// Despite its name, this field holds the request built for case creation, not a response.
        /// </summary>
        private CaseCreateRequest _caseCreateResponse;

        /// <summary>
        /// The Call Number of the call created
        /// </summary>
        public string CadId
        {
            get => _cadId;
            set => _cadId = value;
        }

        /// <summary>
        /// Complete CaseCreateRequest object
        /// </summary>
        public CaseCreateRequest CaseCreateRequest
        {
            get => _caseCreateResponse;
            set => _caseCreateResponse = value;
        }
        #endregion

        /// <summary>
        /// The call number comes first, then the built request. Both stay settable after
        /// construction.
        /// </summary>
        public ApcoCreateEventArgs(
            string cadId,
            CaseCreateRequest caseCreateResponse)
        {
            _caseCreateResponse = caseCreateResponse;
            _cadId = cadId;
        }
    }
    #endregion
}
