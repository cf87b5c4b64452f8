/*
 * Plain data holder for one responder trigger: one string per status event, three service filters
 * and an ID.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Triggers
{
    /// <summary>
    /// The ResponderTrigger Serializer kernel
    /// </summary>
    public class ResponderTrigger
    {
        #region Fields
        public String Dispatch;
        public String Enroute;
        public String Arrive;
        public String Clear;
        public String ArriveAtHospital;
        public String ClearHospital;
        public String InQuarters;
        public String BackInService;
        public String AnyChange;
        /// <summary>
        /// MDBServer treats exactly "Y" here or in IncludeFire as fire/EMS interest and "Y" in
        /// IncludePolice as police interest; any other value counts as no.
        /// </summary>
        public String IncludeEMS;
        public String IncludeFire;
        public String IncludePolice;
        #endregion Fields

        #region Serializable only Fields

        public string TriggerID;
        #endregion
    }
}
