namespace Melvato.Client.Lib.Communication
{
    using Newtonsoft.Json;

    /// <summary>
    /// Reply to a wrapped request: an error (Exception text or ErrorCode) or success.
    /// </summary>
    public class MelvatoResponse
    {
        public string Exception { get; set; }
        public int ErrorCode { get; set; }

        [JsonIgnore]
        public bool HasError => Exception != null || ErrorCode != 0;

        [JsonIgnore]
        public bool IsSuccess => !HasError;

        [JsonIgnore]
        public virtual bool HasResult => false;
    }

    /// <summary>
    /// Reply that carries a result.
    /// </summary>
    public class MelvatoResponse<TResult> : MelvatoResponse
    {
        public TResult Result { get; set; }

        [JsonIgnore]
        public override bool HasResult => Result != null;
    }
}
