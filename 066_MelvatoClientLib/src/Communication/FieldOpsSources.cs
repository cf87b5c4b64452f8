namespace Melvato.Client.Lib.Communication
{
    /// <summary>
    /// The side an exception or payload came from.
    /// </summary>
    public enum FieldOpsSources
    {
        Melvato,
        Connector,
        Client
    }

    /// <summary>
    /// A payload that tells which side sent it.
    /// </summary>
    public interface ISourcedPayload
    {
        FieldOpsSources PayloadSource { get; }
    }
}
