namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Lines of the Zalvero disk array (DISK.DAT) that QuasaLin.Disk reads by name; Config is line 1, the folder
    /// where the plug-ins look for their *.Debug.on switch files.
    /// </summary>
    public enum Disk
    {
        Config = 1
    }
}
