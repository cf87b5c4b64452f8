/*
 * Holds the start and end markers of the CPI external header and the character width of each fixed
 * header field.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Constants
{
    public static class DMPP2020BufferConstants
    {
        //CPI EXTERNAL HEADER
        public const string StrSTX = "FF00AA55";
        /// <summary>
        /// StrETX is StrSTX with its byte pairs reversed; each is 8 characters, matching SizeSTX
        /// and SizeETX.
        /// </summary>
        public const string StrETX = "55AA00FF";

        public const int SizeSTX = 8;
        public const int SizeTOTALLENGTH = 8;
        public const int SizeHEADERLENGTH = 4;
        public const int SizeFUNCTIONCODE = 4;
        public const int SizeVALIDATION = 8;
        public const int SizeDATALENGTH = 8;
        public const int SizeSTATUSCODE = 4;
        public const int SizeDESTINATION = 4;
        public const int SizeETX = 8;
    }
   
}
