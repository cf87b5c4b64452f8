/*
 * Plain data holder for one call trigger: one string per call aspect or change kind, plus an ID
 * and a future-calls setting, with no logic of its own.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Triggers
{
    public class CallTrigger
    {
        #region Fields
        /// <summary>
        /// Public String fields with no initializer, so each is null until assigned.
        /// </summary>
        public String Created;
        public String Closed;
        public String General;
        public String CallLocation;
        public String CallParties;
        public String CallVehicles;
        public String CallNarrative;
        public String CallEMD;
        public String CallProtocols;
        public String CallLocationChanges;
        public String CallCases;
        public String CallPartyNumbers;
        public String CallCLQ;
        public String CallImages;
        public String AnyChange;
        public String CallEMSService;
        public String CallFireService;
        public String CallPoliceService;
        #endregion Fields

        #region Serializable only Fields

        public string TriggerID;
        public string IncludeFutureCalls;
        #endregion
    }
}
