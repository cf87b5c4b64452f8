namespace QuaveVik.Zalvero.State.Interfaces.API.Enums
{
    /// <summary>
    /// Places in the Zalvero disk array (DISK.DAT lines) that the FoxTalk screens read, the same
    /// entries that ProtocolFoxTalk.InitSession takes by number.
    /// </summary>
    internal enum DiskIndexes
    {
        ExeDataDirectory = 1,
        ExeDirectory = 2,
        CmnDataDirectory = 15
    }
}
