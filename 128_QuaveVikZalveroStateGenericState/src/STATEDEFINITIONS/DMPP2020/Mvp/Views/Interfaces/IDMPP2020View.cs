/*
 * Mirrors the fifteen IDMPP2020Model settings with the same names and string types, so values can
 * be copied by name between view and model. It adds a write-only TransactionDetail and a read-only
 * IsDirty flag.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views.Interfaces
{
    public interface IDMPP2020View
    {
        /// <summary>
        /// The fifteen settings below follow the same order as in IDMPP2020Model.
        /// </summary>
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

        /// <summary>
        /// Sets the Transaction Detail.
        /// </summary>
        string TransactionDetail { set; }

        /// <summary>
        /// Gets the view is modified flag.
        /// </summary>
        bool IsDirty { get; }
    }
}
