namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field numbers of the AMS state-hit record strings.
    /// </summary>
    public static class ZalveroAmsEnumerations
    {
        /// <summary>
        /// Field numbers of StateHitString in record order.
        /// </summary>
        public enum StateHitEnum : short
        {
            HitCode = 0,
            ActivatedYN = 1,
            Descriptor = 2
        }

        /// <summary>
        /// Field numbers of StateHitDefinitionString in record order.
        /// </summary>
        public enum StateHitDefinitionEnum : short
        {
            EnableStateHitYN = 0,
            FullName = 1,
            Sex = 2,
            Race = 3,
            FullDOB = 4,
            DOBMMYYYY = 5,
            Filler = 6
        }

        /// <summary>
        /// Field numbers of StateRequestString in record order.
        /// </summary>
        public enum StateRequestEnum : short
        {
            CaseNumber = 0,
            CaseType = 1,
            Filler = 2,
            VarPortion = 3
        }
    }
}
