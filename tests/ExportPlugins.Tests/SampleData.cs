using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>What the export plug-ins read from a sample beyond SampleBuilder's files, keyed as their DALCs' GetList.</summary>
    internal static class SampleData
    {
        /// <summary>The department's state and e-citation flag (DEPART.ZUR, read again on each use).</summary>
        public static void SetDepart(this Sample sample, string state, string useECitationYN)
        {
            DepartString depart = sample.Environment.Depart;
            depart.State = state;
            depart.UseECitationYN = useECitationYN;
            File.WriteAllText(Path.Combine(sample.Folder, "DATA", "DEPART.ZUR"), depart.tRecBuffer);
        }

        /// <summary>An RM lookup table entry with its A1 field.</summary>
        public static void AddLookup(this Sample sample, string table, string code, string a1)
        {
            using (var dalc = new RmtablesDALC(sample.Environment.DataFilePath("RMTABLES")))
            {
                var entry = new Rmtables { Table = table, KeyCode = code, A1 = a1 };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref entry));
            }
        }

        public static void AddCaseFiles(this Sample sample)
        {
            sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
            sample.AddFile<Agency, AgencyDALC>("AGENCY", "AgencyCode+PorF");
            sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq", "LastName*", "SSN*");
            sample.AddFile<Victim, VictimDALC>("VICTIM", "IncidentNum+Seq", "LastName*", "SSN*", "BusinessName*");
            sample.AddFile<Persons, PersonsDALC>("PERSONS", "Casenum+Seq", "SSN*", "LastName*");
            sample.AddFile<Rmtables, RmtablesDALC>("RMTABLES", "Table+KeyCode", "ModifiedDate+ModifiedTime*");
        }

        /// <summary>The files that the extractors open for a case's offenses, narratives, images, attachments and property.</summary>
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

        /// <summary>The files that 096's GetArrestData opens.</summary>
        public static void AddArrestFiles(this Sample sample)
        {
            sample.AddCaseFiles();
            sample.AddReportFiles();
            sample.AddFile<Search, SearchDALC>("SEARCH", "ArrestNum");
            sample.AddFile<Booking, BookingDALC>("BOOKING", "ArrestNum");
            sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum", "CourtDate*", "Dispdate*");
        }

        /// <summary>The files that 025's GetOrderData opens.</summary>
        public static void AddOrderFiles(this Sample sample)
        {
            sample.AddCaseFiles();
            sample.AddFile<Restrain, RestrainDALC>("RESTRAIN", "RestraintNum", "OrderEffectiveDate*", "Troop+Barracks+OrderEffectiveDate*", "CallNum*", "ArrestNum*", "IncidentNum*", "ServedYN*", "OrderType*");
            sample.AddFile<SvcFnl, SvcFnlDALC>("SVCFNL", "CaseNumber+CaseType", "DispositionDate+DispositionTime*");
            sample.AddReportFiles();
        }
    }
}
