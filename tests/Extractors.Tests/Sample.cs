using System;
using System.IO;
using System.Reflection;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;

namespace Extractors.Tests
{
    /// <summary>
    /// A fresh sample installation in a temp folder (SampleBuilder), with the record files a test adds made the
    /// way SampleBuilder makes those of keys.txt; removed after the test.
    /// </summary>
    internal sealed class Sample : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));
        public readonly QuasaLin Environment;

        public Sample()
        {
            SampleBuilder.Build(Folder);
            Environment = new QuasaLin(Folder);
        }

        /// <summary>Creates the file that DataFilePath gives for name; keys as in keys.txt ("A+B", "*" for duplicates).</summary>
        public void AddFile<TRecord, TDalc>(string name, params string[] keys)
        {
            typeof(SampleBuilder).GetMethod("CreateFile", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Environment.DataFilePath(name), typeof(TRecord), typeof(TDalc), keys });
        }

        /// <summary>Adds the files that the case extractors of 068 and 001 open for any case, keyed as their DALCs' GetList.</summary>
        public void AddCaseFiles()
        {
            AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
            AddFile<Agency, AgencyDALC>("AGENCY", "AgencyCode+PorF");
            AddFile<Submit, SubmitDALC>("SUBMIT", "SubmissionId", "SubmissionType+TransactionStatus*", "SubmissionDate+SubmissionTime*", "CreatedDate+CreatedTime*", "Casenumber+CaseType+SubmissionType+TransactionType*", "Troop+Barracks+SubmissionType+TransactionStatus*", "Troop+Barracks+CreatedDate+CreatedTime*", "StateTransactionID*", "ModifiedDate+ModifiedTime*");
            AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq", "LastName*", "SSN*");
            AddFile<Victim, VictimDALC>("VICTIM", "IncidentNum+Seq", "LastName*", "SSN*", "BusinessName*");
            AddFile<Persons, PersonsDALC>("PERSONS", "Casenum+Seq", "SSN*", "LastName*");
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
