using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuaveVik.IQ.Common.Search.Structures;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master;
using Xunit;

public class SearchTermsParserTests
{
    static List<string> Parse(string text, out List<string> must, out List<string> mustNot, out string errors)
    {
        var methods = new List<IIQSupportedSearchMethod> { new IQSupportedSearchMethod { MethodName = "near" } };
        must = new List<string>(); mustNot = new List<string>(); errors = string.Empty;
        return new SearchTermsParser().ParseSearchTermsIntoCollection(text, "AND", methods, ref must, ref mustNot, ref errors)
            .Select(t => t.SearchTerm).ToList();
    }

    [Fact]
    public void SplitsTermsAndSupportedMethods()
    {
        var terms = Parse("smith near(x,y) -near(z) jones", out var must, out var mustNot, out var errors);
        Assert.Equal(new[] { "smith", "jones" }, terms);
        Assert.Equal(new[] { "near(x,y)" }, must);
        Assert.Equal(new[] { "-near(z)" }, mustNot);
        Assert.Equal("", errors);
    }

    [Theory]
    [InlineData("\"john smith\" x", new[] { "\"john smith\"", "x" })]
    [InlineData("-\"red car\" b", new[] { "-\"red car\"", "b" })]
    [InlineData("(a OR b) -(c d)", new[] { "(a OR b)", "-(c d)" })]
    [InlineData("name: \"john q\" city:x", new[] { "name:\"john q\"", "city:x" })]
    [InlineData("john a", new[] { "john", "a" })]
    public void KeepsPhrasesGroupsAndFieldsWhole(string text, string[] expected)
    {
        Assert.Equal(expected, Parse(text, out _, out _, out _));
    }

    [Theory]
    [InlineData("\"open phrase")]
    [InlineData("(a b")]
    [InlineData("")]
    public void RefusesUnbalancedText(string text)
    {
        Assert.Empty(Parse(text, out _, out _, out var errors));
        Assert.StartsWith("Search term is not properly formed", errors);
    }
}

public class SearchDocumentJsonTests
{
    [Fact]
    public void MasterNameRoundTripsUnderItsIndexNames()
    {
        var doc = new MasterName
        {
            FirstName = "John",
            DocumentReference = new DocumentReference { EventType = "incident", SourceKey = "K1" },
            Common = new Common { DocumentId = "d1" },
            Arrests = new List<MNArrest>()
        };
        string json = JsonConvert.SerializeObject(doc);
        JObject o = JObject.Parse(json);
        Assert.Equal("John", (string)o["firstname"]);
        Assert.Equal("incident", (string)o["_oreferencemastername"]["eventtype"]);
        Assert.Equal("d1", (string)o["_ocommon"]["documentid"]);
        Assert.Null(o["_oarrests"]);

        var back = JsonConvert.DeserializeObject<MasterName>(json);
        Assert.Equal("K1", back.DocumentReference.SourceKey);
        Assert.Equal("d1", back.Common.DocumentId);
    }

    [Fact]
    public void VehicleWritesExactMatchKeysFromItsFields()
    {
        var v = new Vehicle { ModelYear = "2010", MakeBrandText = "Ford", ModelText = "Focus", ColorOverallText = "Red", PlateState = "TX", PlateNumber = "ABC123" };
        JObject o = JObject.Parse(JsonConvert.SerializeObject(v));
        Assert.Equal("2010 Ford Focus Red 2010 TX ABC123", (string)o["exactmatchvehicleone"]);
        Assert.Equal("ABC123", JsonConvert.DeserializeObject<Vehicle>(o.ToString()).PlateNumber);
        Assert.Null(o["_ninvolvedpeople"]);
    }

    [Fact]
    public void EventLocationWritesFullAddressWithPOBoxAndApartment()
    {
        var l = new ExactMatchEventLocation { City = "Springfield", POBox = "12", ApartmentNumber = "3B" };
        Assert.Equal("Springfield PO Box 12 Apt 3B", (string)JObject.Parse(JsonConvert.SerializeObject(l))["exactmatchfulladdress"]);
    }
}
