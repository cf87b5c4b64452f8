using System;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Crash;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class CrashExtractorTests
    {
        [Fact]
        public void CrashCaseIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // A Connecticut department takes the crash-system entry (CrashBasedExtractor).
                quasaLin.Depart.State = "CT";
                quasaLin.SaveDepartFile();
                File.Copy("CrashStateFields.xml", quasaLin.StartingPath + "CrashStateFields.xml");
                // The files that GetCrashData opens, with the keys of each DALC's GetList switch.
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Crash, CrashDALC>("CRASH", "CaseNum");
                sample.AddFile<Officer, OfficerDALC>("OFFICER", "CaseNum+CaseType+OfficerType+OfficerTypeRankingNumber", "OfficerID+OfficerType+OfficerTypeRankingNumber*");
                sample.AddFile<RmsLink, RmsLinkDALC>("RMSLINK", "CaseGUID+LinkedCaseGUID", "LinkedCaseGUID*", "CaseNum+CaseType*");
                sample.AddFile<CrSteDat, CrSteDatDALC>("CRSTEDAT", "CaseNum+State+StateVersionID+StateFieldID+OccurranceItemNumber");
                sample.AddFile<CrLoc, CrLocDALC>("CRLOC", "ObjectGUID+LocationReferenceType+RelativeLocationYN+RelLocRefPointCode+OrderIndex");
                sample.AddFile<CrUnit, CrUnitDALC>("CRUNIT", "CaseNum+StateFormUnitNumber");
                sample.AddFile<CrPerInv, CrPerInvDALC>("CRPERINV", "CrPersonGUID+PersonInvolvementTypeCode+CrUnitGUID", "CrUnitGUID+PersonInvolvementTypeCode*", "NonMotrStrikingCrUnitGUID*", "CaseNum*");
                sample.AddFile<CrPerson, CrPersonDALC>("CRPERSON", "CrPersonGUID");
                sample.AddFile<CrProp, CrPropDALC>("CRPROP", "CaseNum+StateFormItemNumber");
                sample.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
                sample.AddFile<AccDiag, AccDiagDALC>("ACCDIAG", "AccidentNum");

                // One crash with a pedestrian unit (unit type 5) and the pedestrian on it.
                string unitGuid = Guid.NewGuid().ToString("N").ToUpper(), personGuid = Guid.NewGuid().ToString("N").ToUpper();
                using (var dalc = new CrashDALC(quasaLin.DataFilePath("CRASH")))
                {
                    var crash = new Crash { CaseNum = "24A1-00000011-AC", Troop = "SPD", Barracks = "001", CrashDate = "20240502", CrashTime = "1415" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref crash));
                }
                using (var dalc = new CrUnitDALC(quasaLin.DataFilePath("CRUNIT")))
                {
                    var unit = new CrUnit { CaseNum = "24A1-00000011-AC", StateFormUnitNumber = "1", UnitTypeCode = "5", CrUnitGUID = unitGuid };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref unit));
                }
                using (var dalc = new CrPerInvDALC(quasaLin.DataFilePath("CRPERINV")))
                {
                    var involved = new CrPerInv { CaseNum = "24A1-00000011-AC", CrPersonGUID = personGuid, CrUnitGUID = unitGuid, PersonInvolvementTypeCode = "4" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref involved));
                }
                using (var dalc = new CrPersonDALC(quasaLin.DataFilePath("CRPERSON")))
                {
                    var person = new CrPerson { CaseNum = "24A1-00000011-AC", CrPersonGUID = personGuid, LastName = "WALKER", FirstName = "ANN" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref person));
                }

                // As the state crash-export plug-ins call it.
                CrashExportReport export;
                using (var extractor = new CrashReportExtractor(quasaLin, SubmissionType.CrashReport))
                {
                    export = new CrashExportReport(extractor.GetCrashData("24A1-00000011-AC", false, false));
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<CrashExportReport>(export);
                }
                Assert.Contains("<CaseNumber>24A1-00000011-AC</CaseNumber>", xml);
                Assert.Contains("<CrashDate>20240502</CrashDate>", xml);
                Assert.Contains("<UnitType>Pedestrian</UnitType>", xml);
                Assert.Contains("<LastName>WALKER</LastName>", xml);
            }
        }

        [Fact]
        public void InterfacedCrashFormIsExtracted()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // A New York department takes the paper-form entry (FormBasedExtractor).
                quasaLin.Depart.State = "NY";
                quasaLin.SaveDepartFile();
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
                sample.AddFile<AccDiag, AccDiagDALC>("ACCDIAG", "AccidentNum");
                sample.AddFile<ACtrl, ACtrlDALC>("ACTRL", "AccidentNum", "AccidentDate*", "Troop+Barracks+AccidentDate*");
                sample.AddFile<AcVeh, AcVehDALC>("ACVEH", "AccidentNum+UnitNum");
                sample.AddFile<AcLink, AcLinkDALC>("ACLINK", "AccidentNum+EntityType+EntityNum", "AccidentNum+EntityNum*", "AccidentNum+EntityType+EntityNum*", "AccidentNum+UnitNum+EntityType*");
                sample.AddFile<AcEntity, AcEntityDALC>("ACENTITY", "AccidentNum+EntityNum");
                using (var dalc = new ACtrlDALC(quasaLin.DataFilePath("ACTRL")))
                {
                    var control = new ACtrl { AccidentNum = "24A1-00000013-AC", Troop = "SPD", Barracks = "001", AccidentDate = "20240503", FormVersion = "1" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref control));
                }
                using (var dalc = new AcVehDALC(quasaLin.DataFilePath("ACVEH")))
                {
                    var vehicle = new AcVeh { AccidentNum = "24A1-00000013-AC", UnitNum = "1" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref vehicle));
                }
                using (var dalc = new AcLinkDALC(quasaLin.DataFilePath("ACLINK")))
                {
                    var link = new AcLink { AccidentNum = "24A1-00000013-AC", UnitNum = "1", EntityNum = "1", EntityType = "O" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref link));
                }
                using (var dalc = new AcEntityDALC(quasaLin.DataFilePath("ACENTITY")))
                {
                    var entity = new AcEntity { AccidentNum = "24A1-00000013-AC", EntityNum = "1", LastNameOrBusiness = "DRIVER", HomePhone = "5550100" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref entity));
                }

                CrashReport report;
                using (var extractor = new CrashReportExtractor(quasaLin, SubmissionType.CrashReport))
                {
                    report = extractor.GetCrashData("24A1-00000013-AC", false, false);
                }
                CrashUnit unit = Assert.Single(report.Units);
                Assert.Equal(enCrashUnitType.MotorVehicle, unit.UnitType);
                CrashPersonInvolved driver = Assert.Single(unit.Vehicle.Persons);
                Assert.Equal("0", driver.PersonInvolvementTypeCode);
                Assert.Equal("HP", Assert.Single(driver.ContactInformationList).InfoType);
            }
        }

        /// <summary>
        /// A crash's linked cases are its own RMSLINK rows only: the next crash's link, after it on key 2, is not
        /// listed with them.
        /// </summary>
        [Fact]
        public void CrashLinkedCasesAreTheCaseOwnLinksOnly()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                quasaLin.Depart.State = "CT";
                quasaLin.SaveDepartFile();
                File.Copy("CrashStateFields.xml", quasaLin.StartingPath + "CrashStateFields.xml");
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Crash, CrashDALC>("CRASH", "CaseNum");
                sample.AddFile<Officer, OfficerDALC>("OFFICER", "CaseNum+CaseType+OfficerType+OfficerTypeRankingNumber", "OfficerID+OfficerType+OfficerTypeRankingNumber*");
                sample.AddFile<RmsLink, RmsLinkDALC>("RMSLINK", "CaseGUID+LinkedCaseGUID", "LinkedCaseGUID*", "CaseNum+CaseType*");
                sample.AddFile<CrSteDat, CrSteDatDALC>("CRSTEDAT", "CaseNum+State+StateVersionID+StateFieldID+OccurranceItemNumber");
                sample.AddFile<CrLoc, CrLocDALC>("CRLOC", "ObjectGUID+LocationReferenceType+RelativeLocationYN+RelLocRefPointCode+OrderIndex");
                sample.AddFile<CrUnit, CrUnitDALC>("CRUNIT", "CaseNum+StateFormUnitNumber");
                sample.AddFile<CrPerInv, CrPerInvDALC>("CRPERINV", "CrPersonGUID+PersonInvolvementTypeCode+CrUnitGUID", "CrUnitGUID+PersonInvolvementTypeCode*", "NonMotrStrikingCrUnitGUID*", "CaseNum*");
                sample.AddFile<CrPerson, CrPersonDALC>("CRPERSON", "CrPersonGUID");
                sample.AddFile<CrProp, CrPropDALC>("CRPROP", "CaseNum+StateFormItemNumber");
                sample.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
                sample.AddFile<AccDiag, AccDiagDALC>("ACCDIAG", "AccidentNum");
                using (var dalc = new CrashDALC(quasaLin.DataFilePath("CRASH")))
                {
                    var crash = new Crash { CaseNum = "24A1-00000014-AC", Troop = "SPD", Barracks = "001", CrashDate = "20240502", CrashTime = "1415" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref crash));
                }
                // Each crash links to its call; each call has its own row.
                using (var dalc = new RmsLinkDALC(quasaLin.DataFilePath("RMSLINK")))
                {
                    foreach (string[] row in new[] { new[] { "24A1-00000014-AC", "C24-000001" }, new[] { "24A1-00000015-AC", "C24-000002" } })
                    {
                        string callGuid = Guid.NewGuid().ToString("N").ToUpper();
                        var link = new RmsLink { CaseGUID = Guid.NewGuid().ToString("N").ToUpper(), LinkedCaseGUID = callGuid, CaseNum = row[0], CaseType = ((int)CaseType.Crsh).ToString() };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref link));
                        var call = new RmsLink { CaseGUID = callGuid, CaseNum = row[1], CaseType = ((int)CaseType.Call).ToString() };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref call));
                    }
                }

                using (var extractor = new CrashReportExtractor(quasaLin, SubmissionType.CrashReport))
                {
                    CrashReport report = extractor.GetCrashData("24A1-00000014-AC", false, false);
                    Assert.Equal("C24-000001", Assert.Single(report.LinkedCases).CaseNum);
                }
            }
        }

        /// <summary>A Massachusetts unit's ACLINK entry whose person has no ACENTITY record is left out; the rest is extracted.</summary>
        [Fact]
        public void MassachusettsLinkWithoutItsEntityIsLeftOut()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                quasaLin.Depart.State = "MA";
                quasaLin.SaveDepartFile();
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
                sample.AddFile<AccDiag, AccDiagDALC>("ACCDIAG", "AccidentNum");
                sample.AddFile<ACtrl, ACtrlDALC>("ACTRL", "AccidentNum", "AccidentDate*", "Troop+Barracks+AccidentDate*");
                sample.AddFile<AcVeh, AcVehDALC>("ACVEH", "AccidentNum+UnitNum");
                sample.AddFile<AcLink, AcLinkDALC>("ACLINK", "AccidentNum+EntityType+EntityNum", "AccidentNum+EntityNum*", "AccidentNum+EntityType+EntityNum*", "AccidentNum+UnitNum+EntityType*");
                sample.AddFile<AcEntity, AcEntityDALC>("ACENTITY", "AccidentNum+EntityNum");
                sample.AddFile<AcMACtrl, AcMACtrlDALC>("ACMACTRL", "AccidentNum");
                sample.AddFile<AcMAProp, AcMAPropDALC>("ACMAPROP", "AccidentNum+OtherPropertyNum");
                sample.AddFile<AcMAUnit, AcMAUnitDALC>("ACMAUNIT", "AccidentNum+UnitNum");
                sample.AddFile<AcMATruk, AcMATrukDALC>("ACMATRUK", "AccidentNum+UnitNum");
                sample.AddFile<AcMAEnty, AcMAEntyDALC>("ACMAENTY", "AccidentNum+EntityNum");
                using (var dalc = new ACtrlDALC(quasaLin.DataFilePath("ACTRL")))
                {
                    var control = new ACtrl { AccidentNum = "24A1-00000016-AC", Troop = "SPD", Barracks = "001", AccidentDate = "20240503", FormVersion = "3" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref control));
                }
                using (var dalc = new AcMAUnitDALC(quasaLin.DataFilePath("ACMAUNIT")))
                {
                    var unit = new AcMAUnit { AccidentNum = "24A1-00000016-AC", UnitNum = "1", UnitType = "V", AlcoholSuspected = "N" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref unit));
                }
                using (var dalc = new AcLinkDALC(quasaLin.DataFilePath("ACLINK")))
                {
                    var link = new AcLink { AccidentNum = "24A1-00000016-AC", UnitNum = "1", EntityNum = "1", EntityType = "O" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref link));
                }

                CrashReport report;
                using (var extractor = new CrashReportExtractor(quasaLin, SubmissionType.CrashReport))
                {
                    report = extractor.GetCrashData("24A1-00000016-AC", false, false);
                }
                CrashUnit unitOut = Assert.Single(report.Units);
                Assert.Equal(enCrashUnitType.MotorVehicle, unitOut.UnitType);
                Assert.Empty(unitOut.Vehicle.Persons);
            }
        }

        [Fact]
        public void CrashDeleteCarriesTheDeleteTransactionWithoutReadingTheCase()
        {
            using (var sample = new Sample())
            {
                sample.AddCaseFiles();
                using (var extractor = new CrashReportExtractor(sample.Environment, SubmissionType.CrashReport))
                {
                    CrashReport report = extractor.GetCrashData("24A1-00000012-AC", true, "SPD");
                    Assert.Equal("24A1-00000012-AC", report.CaseNumber);
                    Assert.Equal("Delete", report.TransactionType);
                    Assert.Empty(report.Units);
                }
            }
        }
    }
}
