/*
 * Defines four message severities, None, Information, Warning and Error, valued 0 to 3 with
 * matching Description texts. None is the type's default value.
 */
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using System.ComponentModel;
using QuaveVik.Zalvero.Mps.MDBPoller.Queues;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Queues
{
    public enum MessageType
    {
        [Description("None")]
        None=0,
        [Description("Information")]
        Information=1,
        [Description("Warning")]
        Warning=2,
        [Description("Error")]
        Error=3
    }
   
}
