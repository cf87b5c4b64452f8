using System;
using Newtonsoft.Json;
using Quavevik.Zalvero.Mps.Interface.APCO.Enums;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;

namespace Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs
{
    #region Create Apco Transcript Case Method

    /// <summary>
    /// Use this event args class, thats created for the Event 'ApcoTranscript_Completed', which 
    /// is used when you push the Apco Transcript Button to create a transcript
    /// </summary>
    public class ApcoTranscriptEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Carries a case transcript together with its service type, so one handler can tell the
        /// two PSAP types apart.
        /// </summary>
        private CaseTranscriptResponse _caseTranscriptResponse;
        private ServiceType _serviceType;

        /// <summary>
        /// The complete CaseTranscriptResponse object (i.e. the Transcript of the case)
        /// </summary>
        public CaseTranscriptResponse
            CaseTranscriptResponse
        {
            get => _caseTranscriptResponse;
            set => _caseTranscriptResponse = value;
        }

        /// <summary>
        /// PSAP type (MPS or ESChat)
        /// </summary>
        public ServiceType ServiceType
        {
            get => _serviceType;
            set => _serviceType = value;
        }

        #endregion

        /// <summary>
        /// Both values are stored as given; neither is checked for null or range here.
        /// </summary>
        public ApcoTranscriptEventArgs(
            CaseTranscriptResponse caseTranscriptResponse, ServiceType serviceType)
        {
            _caseTranscriptResponse = caseTranscriptResponse;
            _serviceType = serviceType;
        }
    }
    #endregion
}
