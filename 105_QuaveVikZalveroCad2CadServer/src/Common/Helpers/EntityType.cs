namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    /// <summary>
    /// What a CadExLink row or an exchanged entity stands for; EntityHelper maps it to and from the one-letter
    /// database codes.
    /// </summary>
    public enum EntityType
    {
        None,
        API,
        Call,
        CallParty,
        InvolvedParty,
        BothCallerAndInvolved,
        Witness,
        Victim,
        Responder,
        Vehicle,
        VehicleOperator,
        VehicleOwner
    }
}
