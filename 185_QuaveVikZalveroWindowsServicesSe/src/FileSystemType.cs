namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Service
{
    /// <summary>
    /// DISK.DAT slots that QuasaLin.Disk reads for the service manager: 16 the common program (work)
    /// folder, 15 the common data folder that holds the flag files.
    /// </summary>
    public enum FileSystemType
    {
        Data = 15,
        Work = 16
    }
}
