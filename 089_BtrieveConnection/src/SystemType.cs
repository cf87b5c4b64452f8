/// <summary>
/// Numbers each system code, from NONE at zero to REP at eleven.
/// </summary>
public enum SystemType : int
{
    NONE = 0,
    CMN = 1,
    RMS = 2,
    MPS = 3,
    QST = 4,
    FMS = 5,
    INV = 6,
    EMS = 7,
    AMS = 8,
    JMS = 9,
    CIV = 10,
    REP = 11,
}
