/*
 * Describes the host's settings as read-write strings; every one is text, so even values such as
 * Tracing and AutoStart are held as strings, not as typed flags.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host.Interfaces
{
    public interface IHostModel
    {
        string Tracing { get; set; }

        string AutoStart { get; set; }

        string InterfaceStatus { get; set; }

        string ClientType { get; set; }

        string ClientFormat { get; set; }

        string ClientVersion { get; set; }

        string StateProtocol { get; set; }

        string StateVersion { get; set; }

        string MpsPath { get; set; }
    }
}
