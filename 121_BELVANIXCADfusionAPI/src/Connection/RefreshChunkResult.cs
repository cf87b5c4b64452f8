namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// The outcome of sending one refresh chunk.
    /// </summary>
    public struct RefreshChunkResult
    {
        public bool Success;
        public int NumberOfMessagesSent;
    }
}
