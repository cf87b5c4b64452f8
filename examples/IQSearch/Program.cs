// Example caller of 004: parses a search term and writes one search document as JSON.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types;

class Program
{
    static void Main(string[] args)
    {
        string term = args.Length > 0 ? string.Join(" ", args) : "smith name: \"john q\" -\"red car\" (a OR b) near(x,y) -near(z)";
        var methods = new List<IIQSupportedSearchMethod> { new IQSupportedSearchMethod { MethodName = "near" } };
        var must = new List<string>();
        var mustNot = new List<string>();
        string errors = string.Empty;
        foreach (IParsedSearchTerms t in new SearchTermsParser().ParseSearchTermsIntoCollection(term, "AND", methods, ref must, ref mustNot, ref errors))
            Console.WriteLine("term: " + t.SearchTerm);
        must.ForEach(m => Console.WriteLine("must: " + m));
        mustNot.ForEach(m => Console.WriteLine("must not: " + m));
        if (errors.Length > 0) Console.WriteLine("errors: " + errors);
        var vehicle = new Vehicle { ModelYear = "2010", MakeBrandText = "Ford", ModelText = "Focus", ColorOverallText = "Red", PlateState = "TX", PlateNumber = "ABC123" };
        Console.WriteLine(JsonConvert.SerializeObject(vehicle, Formatting.Indented));
    }
}
