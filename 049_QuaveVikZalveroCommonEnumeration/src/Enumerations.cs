/*
 * Two code lists, juvenile dispositions and law types, whose members each carry a
 * PerformEnumeration attribute with a one-letter code and a description; values count from zero in
 * declaration order.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum JuvenileDispositionType
    {
        [PerformEnumeration("H","Handled within department", "","")] HandledWithinDepartment,
        [PerformEnumeration("R", "Referred", "", "")] Referred,
        [PerformEnumeration("W", "Welfare agency", "", "")] WelfareAgency,
        [PerformEnumeration("A", "Adult court", "", "")] AdultCourt,
        [PerformEnumeration("P", "Other police agency", "", "")] OtherPoliceAgency,
        [PerformEnumeration("J", "Juvenile court or probation", "", "")] JuvenileCourtOrProbation, 
    }

    public enum LawType
    {
        /// <summary>
        /// As the zero member, None is the default of any unset LawType field.
        /// </summary>
        [PerformEnumeration("N", "None", "", "")] None,
        [PerformEnumeration("S", "State Law", "", "")] StateLaw,
        [PerformEnumeration("L", "Local Law", "", "")] LocalLaw,
    }

}
