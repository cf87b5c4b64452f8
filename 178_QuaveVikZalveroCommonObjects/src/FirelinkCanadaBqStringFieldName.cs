namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of FlCanadaBQString, 0 to 10 in record order, the numbers that its tField methods
    /// switch on.
    /// </summary>
    public enum FirelinkCanadaBqStringFieldName : short
    {
        MsgKey = 0,
        SenderOri = 1,
        Destination = 2,
        LicNumber = 3,
        BoatHullNumber = 4,
        RegistrationNumber = 5,
        BoatName = 6,
        SerialNumber = 7,
        Reason = 8,
        PersonPropertyInSight = 9,
        MotorType = 10
    }
}
