namespace QuaveVik.IQ.Api.Domain.Common
{
    public class Beat
    {
        //
        // Summary:
        //     Agency specific code characterizing the beat
        //
        // Remarks:
        //     OPTIONAL JMS
        public string BeatCode { get; set; }
        //
        // Summary:
        //     Defines the beat name
        //
        // Remarks:
        //     OPTIONAL JMS
        public string BeatName { get; set; }
    }
}
