/*
 * Four kinds numbered 0 to 3 in order; the last line gives each a second name with the same value.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum J1XmlType
    {
        J1MESSAGE,
        UCT,
       /// <summary>
       /// NIBRS UCT
       /// </summary>
        NIBRSUCT,
        NONE,
        J1Message = J1MESSAGE, UniformChargeCode = UCT, NibrsUctMap = NIBRSUCT, Undetermined = NONE
    }
}
