using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

namespace Extractors.Tests
{
    internal static class CaseFiles
    {
        /// <summary>Adds the files that the case extractors of 068 and 001 open for any case, keyed as their DALCs' GetList.</summary>
        public static void AddCaseFiles(this Sample sample)
        {
            sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
            sample.AddFile<Agency, AgencyDALC>("AGENCY", "AgencyCode+PorF");
            sample.AddFile<Submit, SubmitDALC>("SUBMIT", "SubmissionId", "SubmissionType+TransactionStatus*", "SubmissionDate+SubmissionTime*", "CreatedDate+CreatedTime*", "Casenumber+CaseType+SubmissionType+TransactionType*", "Troop+Barracks+SubmissionType+TransactionStatus*", "Troop+Barracks+CreatedDate+CreatedTime*", "StateTransactionID*", "ModifiedDate+ModifiedTime*");
            sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq", "LastName*", "SSN*");
            sample.AddFile<Victim, VictimDALC>("VICTIM", "IncidentNum+Seq", "LastName*", "SSN*", "BusinessName*");
            sample.AddFile<Persons, PersonsDALC>("PERSONS", "Casenum+Seq", "SSN*", "LastName*");
        }
    }
}
