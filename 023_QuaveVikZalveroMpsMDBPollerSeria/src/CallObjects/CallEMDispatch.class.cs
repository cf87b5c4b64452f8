/*
 * Holds the call EMD values as plain strings on a [Serializable] DataObject subclass. It has no
 * created or modified stamps, and its auto-properties start as null rather than empty.
 */
using System;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    [Serializable]
    public class CallEMDispatch : DataObject
    {
        public string CallNumber { get; set; }
        public string EmdDeterminant { get; set; }
        public string AbortedYN { get; set; }
        public string AbortedReason { get; set; }
        public string ChiefComplaint { get; set; }
        public string PreArrivalInstructionsYN { get; set; }
        public string LockedByID { get; set; }
        public string ComplaintCode { get; set; }
        public string PowerPDispPriority { get; set; }
        public string VarPortion { get; set; }
    }
}
