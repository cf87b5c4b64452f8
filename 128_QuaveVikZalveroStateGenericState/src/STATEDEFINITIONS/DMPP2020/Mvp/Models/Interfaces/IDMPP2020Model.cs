/*
 * Holds the fifteen DMPP2020 settings, ports, delay and flags included, all as strings. Whoever
 * reads a numeric or flag value must convert it, and IDMPP2020View repeats the same fifteen
 * properties.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Models.Interfaces
{
    public interface IDMPP2020Model
    {
        string NextCorrelationID { get; set; }

        string RemoteIP { get; set; }

        string RemotePort { get; set; }

        string YearsQueryStored { get; set; }

        string LocalPort { get; set; }

        string DeviceID { get; set; }

        string DelayTime { get; set; }

        string RequestAck { get; set; }

        string ActivateQueue { get; set; }

        string ProtocolType { get; set; }

        string AutoDriverLookup { get; set; }

        string TDAC { get; set; }

        string AutoImageLookup { get; set; }

        string RelatedSearchHit { get; set; }

        string ExtendedDoBSearch { get; set; }
    }
}
