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

        /// <summary>Adds the files that the same extractors open for a case's offenses, narratives, images, attachments and property.</summary>
        public static void AddReportFiles(this Sample sample)
        {
            sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
            sample.AddFile<NarrHead, NarrHeadDALC>("NARRHEAD", "CaseNum+ID+Seq");
            sample.AddFile<Narr, NarrDALC>("NARR", "CaseNum+ID+Seq");
            sample.AddFile<Images, ImagesDALC>("IMAGES", "Number+ORI+FileName", "Number*", "RecType*", "ImageType*", "FileName*", "ImageType+ActiveYN*", "ImageID*");
            sample.AddFile<AttLinks, AttLinksDALC>("ATTLINKS", "CaseType+CaseNumber+AttachmentGUID", "AttachmentGUID*");
            sample.AddFile<Attachmt, AttachmtDALC>("ATTACHMT", "AttachmentGUID");
            sample.AddFile<Veh, VehDALC>("VEH", "Casenum+Seq", "NIBRSPropertyCode*", "OriginalCaseNum+OriginalCaseSeq*", "Casenum+LinkedToOffense*", "Casenum+LinkedToPersonType+LinkedToPerson*", "Troop+Barracks+EnteredDate*", "RegState+RegNum+PlateType*", "VehYr+Make+Style*");
            sample.AddFile<Drug, DrugDALC>("DRUG", "Casenum+Seq", "PropertyCode*", "OriginalCaseNum+OriginalCaseSeq*", "Casenum+LinkedToOffenseNum*", "Casenum+LinkedToPersonType+LinkedToPersonNum*", "Troop+Barracks+EnteredDate*", "PropertyNum*");
            sample.AddFile<Other, OtherDALC>("OTHER", "Casenum+Seq", "PropertyCode*", "OrgCaseNum+OrgCaseSeq*", "Casenum+LinkedToOffenseNum*", "Casenum+LinkedToPersonType+LinkedToPersonNum*", "Troop+Barracks+EnteredDate*");
        }
    }
}
