/*
 * A plain data holder for one call in a queue, grouping its number, call data, export ids, trigger
 * details and triggering units, with no logic of its own.
 */
using System.Collections.Generic;

using QuaveVik.Zalvero.CadExchange.Host.Common.Enums;
using QuaveVik.Zalvero.Mps.MDBPoller.Enums;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// Every property is an auto-property with no initializer, so the lists and dictionary are null
    /// until a caller assigns them.
    /// </summary>
    public class CallQueueData
    {
        public string CallNumber { get; set; }

        public List<string> ExportIds { get; set; }

        public string CallData { get; set; }

        public QueueTriggerEventType TriggerEventType { get; set; }

        public QueueTrigger TriggerFound { get; set; }

        public Dictionary<string, SerMDBResponder> TriggeringUnits { get; set; }

        public List<ServiceTypes> TriggeringUnitTypes { get; set; }
    }
}
