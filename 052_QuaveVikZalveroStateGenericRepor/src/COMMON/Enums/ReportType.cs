namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Enums
{
    /// <summary>
    /// What a report window searches and shows: logged requests, logged responses, or a hit printout
    /// written to file (the host's printer setup).
    /// </summary>
    public enum ReportType
    {
        Request,
        Response,
        FileReport
    }
}

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Enums
{
    /// <summary>
    /// Key numbers of the Btrieve files the report viewer reads: FFCODES key 2, by troop and barracks
    /// (then work status and last name), the key on which 182's FFCodesDALC.GetList compares troop
    /// and barracks.
    /// </summary>
    public enum btrIndexs : short
    {
        FFCodesTroopStatusLname = 2
    }
}
