namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of FlCanadaCaqString, 0 to 5 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum FirelinkCanadaCaqStringFieldName : short
    {
        MsgKey = 0,
        SenderOri = 1,
        SerialNumber = 2,
        ArticleType = 3,
        Reason = 4,
        PersonPropertyInSight = 5
    }
}
