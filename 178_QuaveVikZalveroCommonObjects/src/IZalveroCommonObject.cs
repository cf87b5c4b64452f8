namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Has no members, so implementing it adds only a shared type and no behaviour.
    /// </summary>
    public interface IZalveroCommonObject
    {
    }
}
