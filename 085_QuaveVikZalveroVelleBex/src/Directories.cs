namespace QuaveVik.Zalvero.VelleBex
{
    /// <summary>
    /// Places in the Zalvero disk array that the queue reads: the common data folder is its
    /// sixteenth entry (disk[15]), as the FoxTalk manager reads it.
    /// </summary>
    internal enum Directories
    {
        CmnData = 15
    }
}
