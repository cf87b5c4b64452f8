using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 177 HazardCheck: the officer-safety hazards of the people on a call, from NMS and NMS1.
    public class HazardCheckTests
    {
        [Fact]
        public void PeopleWithAMarkerAreListedAndOthersLeftOut()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                sample.AddFile<Nms1, Nms1DALC>("NMS1", "SSN+PersonType*");
                sample.AddFile<NmsCautn, NmsCautnDALC>("NMSCAUTN", "SSN+CautionType*");
                sample.AddFile<NmsAddr, NmsAddrDALC>("NMSADDR", "SSN+Seq");
                using (var people = new NmsDALC(sample.Environment.DataFilePath("NMS")))
                using (var markers = new Nms1DALC(sample.Environment.DataFilePath("NMS1")))
                {
                    foreach (var p in new[] { new[] { "111", "SMITH", "N" }, new[] { "222", "JONES", "Y" }, new[] { "333", "BROWN", "N" }, new[] { "555", "GREEN", "N" } })
                    {
                        var person = new Nms { SSN = p[0], LastName = p[1], CautionYN = p[2] };
                        Assert.Equal(BtrStatus.OK, people.Insert(ref person));
                    }
                    foreach (var m in new[] { new[] { "111", "Q", "" }, new[] { "333", "J", "CLOSED" }, new[] { "555", "Y", "open" } })
                    {
                        var marker = new Nms1 { SSN = m[0], PersonType = m[1], CaseStatus = m[2] };
                        Assert.Equal(BtrStatus.OK, markers.Insert(ref marker));
                    }
                }

                using (var check = new HazardCheck(sample.Environment))
                {
                    var ssns = new Dictionary<string, string> { { "111", "Caller" }, { "222", "Suspect" }, { "333", "Witness" }, { "444", "Unknown" }, { "555", "Victim" } };
                    var list = check.AddPersonHazardsToList(ssns).Item2;

                    Assert.Equal(new[] { "111", "222", "555" }, new List<string>(list.Keys).ToArray());
                    Assert.Equal("A", list["111"].Arrest);
                    Assert.Equal("C", list["222"].Caution);
                    // An open restraining order (J/Y with an open or pending case) shows in the warrant column.
                    Assert.Equal("W", list["555"].Warrant);
                    Assert.Equal("Victim", list["555"].AlternateListTitle);
                }
            }
        }

        // The street search over the people's addresses (NMSADDR) lists the person at the address with a marker, not
        // the neighbour without one.
        [Fact]
        public void AnAddressSearchListsOnlyThePeopleThereWithAMarker()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                sample.AddFile<Nms1, Nms1DALC>("NMS1", "SSN+PersonType*");
                sample.AddFile<NmsCautn, NmsCautnDALC>("NMSCAUTN", "SSN+CautionType*");
                sample.AddFile<NmsAddr, NmsAddrDALC>("NMSADDR", "SSN+Seq", "Jur*", "StreetName*", "Jur+StreetPreDir+StreetName+StreetNum*");
                using (var people = new NmsDALC(sample.Environment.DataFilePath("NMS")))
                using (var markers = new Nms1DALC(sample.Environment.DataFilePath("NMS1")))
                using (var addresses = new NmsAddrDALC(sample.Environment.DataFilePath("NMSADDR")))
                {
                    foreach (var p in new[] { new[] { "111", "SMITH" }, new[] { "222", "JONES" } })
                    {
                        var person = new Nms { SSN = p[0], LastName = p[1], CautionYN = "N" };
                        Assert.Equal(BtrStatus.OK, people.Insert(ref person));
                        var address = new NmsAddr { SSN = p[0], Seq = "1", Jur = "J1", StreetNum = "12", StreetName = "MAIN", StreetSuf = "ST" };
                        Assert.Equal(BtrStatus.OK, addresses.Insert(ref address));
                    }
                    var marker = new Nms1 { SSN = "111", PersonType = "Q", CaseStatus = "" };
                    Assert.Equal(BtrStatus.OK, markers.Insert(ref marker));
                }

                using (var check = new HazardCheck(sample.Environment) { TxtJur = "J1", TxtStreetNum = "12", TxtStreetName = "MAIN", TxtStreetSuf = "ST" })
                {
                    var list = check.CreateList(0, false, true).Item2;

                    Assert.Equal(new[] { "111" }, new List<string>(list.Keys).ToArray());
                    Assert.Equal("A", list["111"].Arrest);
                }
            }
        }
    }
}
