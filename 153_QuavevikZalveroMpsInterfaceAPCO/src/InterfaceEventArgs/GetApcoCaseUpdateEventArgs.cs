using System;
using Newtonsoft.Json;
using Quavevik.Zalvero.Mps.Interface.APCO.Enums;

namespace Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs
{
    #region Get Apco Case Update For CAD Method

    /// <summary>
    /// Use this event class which is created for the Event "GetApcoCaseUpdate"
    /// which is used when you create an APCO Case Update
    /// </summary>
    public class GetApcoCaseUpdateForCad : EventArgs
    {
        #region Properties

        /// <summary>
        /// Holds the case as JSON text, not as a parsed object, so handlers must deserialize it
        /// themselves.
        /// </summary>
        private string _apcoCase;
        /// <summary>
        /// A count supplied by whoever raises the event. Nothing in this class computes or checks
        /// it, so zero or negative values pass through.
        /// </summary>
        private int _caseLengthDifference;
        private ServiceType _serviceType;

        /// <summary>
        /// Gets the entire Json version of the CaseUpdateResponse Object
        /// </summary>
        public string ApcoCase
        {
            get => _apcoCase;
            set => _apcoCase = value;
        }

        /// <summary>
        /// Gets the count difference of the JSON conversion of CaseUpdateRequest
        /// </summary>
        public int CaseLengthDifference
        {
            get => _caseLengthDifference;
            set => _caseLengthDifference = value;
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
        /// Arguments are stored as given, with no validation.
        /// </summary>
        public GetApcoCaseUpdateForCad(
            string apcoCase, int caseLengthDifference,
            ServiceType serviceType)
        {
            _apcoCase = apcoCase;
            _caseLengthDifference = caseLengthDifference;
            _serviceType = serviceType;
        }
    }
    #endregion

    #region Send Apco Update To CAD Method

    /// <summary>
    /// Use this class which is created for the Event 'SendApcoCaseUpdate', which is
    /// created when you do an ApcoCaseUpdate to send call information back to the CAD
    /// </summary>
    public class SendApcoCaseUpdateToCad : EventArgs
    {
        #region Properties

        /// <summary>
        /// Stored as given; an empty string is passed on unchanged.
        /// </summary>
        private string _cadUpdate;
        private ServiceType _serviceType;

        /// <summary>
        /// The xml object returned from the xlst object this is sent to CAD in xml format
        /// </summary>
        public string CadUpdate
        {
            get => _cadUpdate;
            set => _cadUpdate = value;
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
        /// Like GetApcoCaseUpdateForCad, this carries the service type so a handler can route the
        /// update to the right PSAP type.
        /// </summary>
        public SendApcoCaseUpdateToCad(
            string cadUpdate, ServiceType serviceType)
        {
            _cadUpdate = cadUpdate;
            _serviceType = serviceType;
        }
    }
    #endregion
}
