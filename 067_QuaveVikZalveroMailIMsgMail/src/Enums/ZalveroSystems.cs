using System.ComponentModel;
namespace QuaveVik.Zalvero.Mail.IMsgMail.Enums
{
    /// <summary>
    /// Enum class to define all of the systems.
    /// </summary>
    public enum ZalveroSystems
    {
        #region Members (24) 

        /// <summary>
        /// Each description matches its member name except Gob, whose description is "Global".
        /// Values are explicit from 0 to 24, so default(ZalveroSystems) is All, not None.
        /// </summary>
        [Description("All")]
        All = 0
        , [Description("None")]
        None = 1
        , [Description("Ams")]
        Ams = 2
        , [Description("Att")]
        Att = 3
        , [Description("Avl")]
        Avl = 4
        , [Description("Civ")]
        Civ = 5
        , [Description("CMgt")]
        CMgt = 6
        , [Description("Cmn")]
        Cmn = 7
        , [Description("Ct")]
        Ct = 8
        , [Description("Ems")]
        Ems = 9
        , [Description("Fms")]
        Fms = 10
        , [Description("Global")]
        Gob = 11
        , [Description("Img")]
        Img = 12
        , [Description("Inv")]
        Inv = 13
        , [Description("Jms")]
        Jms = 14
        , [Description("Lan")]
        Lan = 15
        , [Description("Map")]
        Map = 16
        , [Description("Mob")]
        Mob = 17
        , [Description("Mps")]
        Mps = 18
        , [Description("Prf")]
        Prf = 19
        , [Description("Qst")]
        Qst = 20
        , [Description("Rep")]
        Rep = 21
        , [Description("Rms")]
        Rms = 22
        , [Description("St")]
        St = 23
        , [Description("X")]
        X = 24
        #endregion Members 
    } 
}
