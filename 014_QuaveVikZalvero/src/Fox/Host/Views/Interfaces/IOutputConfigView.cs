/*
 * Exposes a view's output-connection settings as text and flags; Port, retry values and versions
 * are strings that callers must parse themselves.
 */
namespace QuaveVik.Zalvero.Fox.Host.Views.Interfaces
{
  public interface IOutputConfigView
  {
    string IPAddress { get; set; }

    string Port { get; set; }

    string RetryInterval { get; set; }

    string RetryAttempts { get; set; }

    string NextExchangeID { get; set; }

    bool UseEncryption { get; set; }

    string ClientORI { get; set; }

    string DST { get; set; }

    string MajorVersion { get; set; }

    string MinorVersion { get; set; }

    /// <summary>
    /// Has no setter here, so only the implementing view decides its value.
    /// </summary>
    bool IsDirty { get;}
  }
}
