namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Lines of DISK.DAT the transform manager reads: the common data folder and the dispatch (MPS) data
    /// folder (QuasaLin.Disk takes the line number).
    /// </summary>
    public enum EnvDiskSpec
    {
        enterpriseemdb = 4,
        enterprisecsf = 15
    }
}

namespace QuaveVik.Zalvero.Cad2Cad.Server
{
    /// <summary>
    /// The DISK.DAT line of the folder that holds the installation's flag files (imcdown.flg ...).
    /// </summary>
    public enum enumFlagFilePaths
    {
        zalveroDAT = 1
    }
}
