/*
 * Lists the Zalvero systems by short code, and gives each one a Description attribute equal to its
 * member name.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.AVL.Tools.Enums
{
    #region ZalveroSystems

    public enum ZalveroSystems
    {
        /// <summary>
        /// None is declared first, so its value is zero and it is the default value of any unset
        /// ZalveroSystems field.
        /// </summary>
        [Description("None")]
        None,
        [Description("Cmn")]
        Cmn,
        [Description("Rms")]
        Rms,
        [Description("Mps")]
        Mps,
        [Description("Qst")]
        Qst,
        [Description("Fms")]
        Fms,
        [Description("Inv")]
        Inv,
        [Description("Ems")]
        Ems,
        [Description("Ams")]
        Ams,
        [Description("Jms")]
        Jms,
        [Description("Civ")]
        Civ,
        [Description("Rep")]
        Rep
    }

    #endregion //ZalveroSystems
}
