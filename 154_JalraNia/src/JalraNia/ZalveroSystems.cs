/*
 * None is zero, so it is the default when unset.
 */
namespace JalraNia
{
    public enum ZalveroSystems
    {
        None,

        Cmn,
        Rms,
        Mps,
        Qst,
        Fms,
        Inv,
        Ems,

        Ams,
        Jms,
        Civ,
        Rep
    }
}
