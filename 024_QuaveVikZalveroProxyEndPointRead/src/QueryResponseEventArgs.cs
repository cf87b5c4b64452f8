/*
 * Event data that carries a TTMBResponse together with DeviceORI, PersonnelId, SystemName,
 * TenantName and UnitId strings; every property can be set publicly.
 */
using System;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.ProxyEndPointReader
{
    public class QueryResponseEventArgs : EventArgs
    {
        public TTMBResponse TTMBResponse { get; set; }
        public string DeviceORI { get; set; }
        public string PersonnelId { get; set; }
        public string SystemName { get; set; }
        public string TenantName { get; set; }
        public string UnitId { get; set; }
    }
}
