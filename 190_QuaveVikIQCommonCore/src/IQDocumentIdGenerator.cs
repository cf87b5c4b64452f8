using System;

namespace QuaveVik.IQ.Common.Core
{
    /// <summary>
    /// This class serves as a utility to consistently and automatically generate a unique,
    /// IQ-internal document Id value for all types of IQ documents . 
    /// This value is stored as the _id field value of each document stored within an IQ repository
    /// </summary>
    public class IQDocumentIdGenerator
    {
        /// <summary>
        /// This function serves to combine the input parameters into a single unique document id string value
        /// </summary>
        /// <param name="sourceKey"></param>
        /// <param name="agencyCode"></param>
        /// <param name="contributorCode"></param>
        /// <param name="eventType"></param>
        /// <returns></returns>
        public static string GenerateInteralIQUniqueDocumentId(string sourceKey, string agencyCode, string contributorCode, string eventType)
        {
            // A null part joins as an empty string and keeps its underscore. For example, "K1",
            // "Ag", "C9" and "Arrest" give "k1_ag_c9_arrest" after lower-casing.
            string docId = sourceKey + "_" + agencyCode + "_" + contributorCode + "_" + eventType;

            // The standard is to use all lower-case characters
            return docId.ToLower();
        }
    }
}
