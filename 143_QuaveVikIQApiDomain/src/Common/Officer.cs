using QuaveVik.IQ.Api.Domain.Enums;

namespace QuaveVik.IQ.Api.Domain.Common
{
    public class Officer
    {
        //
        // Summary:
        //     The officer ID or LDAP login credentials - ‘OfficerCode’ or ‘user-name@domain’.
        //
        // Remarks:
        //     OPTIONAL JMS
        public string OfficerCode { get; set; }

        //
        // Summary:
        //     The officer's full name.
        //
        // Remarks:
        //     OPTIONAL JMS
        public string OfficerName { get; set; }
        //
        // Summary:
        //     The type of officer (Primary, Operator, Staffed with, Medical Provider, OBO, Additional Officer)
        //
        // Remarks:
        //     OPTIONAL RMS
        public EnumInvolvedOfficer InvolvedDiscriminator { get; set; }
    }
}
