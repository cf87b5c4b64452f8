using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    /// <summary>
    /// An officer of the personnel file (ffcodes) as the legacy mail users are created from.
    /// </summary>
    public class Personnel
    {
        public string OfficerID { get; set; }
        public string LogonId { get; set; }
        public string PrefixName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string SuffixName { get; set; }
        public string AgencyCode { get; set; }
        public string WorkStatus { get; set; }
        public List<string> Groups { get; } = new List<string>();

        public override string ToString()
        {
            return OfficerID + "/" + LogonId + " " + LastName + ", " + FirstName + " (" + AgencyCode + ")";
        }
    }
}
