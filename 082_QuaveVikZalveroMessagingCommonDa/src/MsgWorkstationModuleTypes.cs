/*
 * Eight named module kinds, numbered 0 (Rms) through 7 (Mail) in declaration order.
 */
namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
  public enum MsgWorkstationModuleTypes
  {
    Rms,
    Mps,
    Inv,
    Fms,
    State,
    Ems,
    Xagency,
    Mail,
  }
}
