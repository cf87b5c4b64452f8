/*
 * Lists the Zalvero systems, with codes 1 to 11 and no gaps, and None at zero as the default.
 */
namespace Coplink_Interface.Enums
{
    public enum ZalveroSystems
    {
        /// <summary>
        /// Zero is the default, so a value that was never set reads as None rather than as a real
        /// system.
        /// </summary>
        [System.ComponentModel.Description("None")]
        None = 0,
        /// <summary>
        /// Each Description repeats the member name, so converting to or from the description text
        /// gives the same result as using the name.
        /// </summary>
        [System.ComponentModel.Description("Cmn")]
        Cmn = 1,
        [System.ComponentModel.Description("Rms")]
        Rms = 2,
        [System.ComponentModel.Description("Mps")]
        Mps = 3,
        [System.ComponentModel.Description("Qst")]
        Qst = 4,
        [System.ComponentModel.Description("Fms")]
        Fms = 5,
        [System.ComponentModel.Description("Inv")]
        Inv = 6,
        [System.ComponentModel.Description("Ems")]
        Ems = 7,
        [System.ComponentModel.Description("Ams")]
        Ams = 8,
        [System.ComponentModel.Description("Jms")]
        Jms = 9,
        [System.ComponentModel.Description("Civ")]
        Civ = 10,
        /// <summary>
        /// This is the highest code, 11.
        /// </summary>
        [System.ComponentModel.Description("Rep")]
        Rep = 11
    }
}
