using QuaveVik.Zalvero.Common;
using Xunit;

namespace SharedLibraries.Tests
{
    public class StringHelperTests
    {
        [Fact]
        public void FlagsAndCaseNumberPiecesReadAsTheRecordsWriteThem()
        {
            Assert.True(StringHelper.GetBooleanValue("Y "));
            Assert.True(StringHelper.GetBooleanValue(true.ToString()));
            Assert.False(StringHelper.GetBooleanValue("N"));
            Assert.False(StringHelper.GetBooleanValue(null));
            Assert.Equal("Y", StringHelper.BoolString2YN("true"));
            Assert.Equal("N", StringHelper.SetBooleanValue(false));

            // CaseNumberManager: the dash after a 2-character prefix, the tail of a short value.
            Assert.Equal("-", StringHelper.Mid("24-00012", 2, 1));
            Assert.Equal("24", StringHelper.Left("24-00012", 2));
            Assert.Equal("24-00012", StringHelper.Right("24-00012", 20));
            Assert.Equal("", StringHelper.Mid("24", 2, 1));
            Assert.True(StringHelper.IsGuid(StringHelper.GetGUID(true)));
        }

        [Fact]
        public void ValidationRulesFollowTheValidationTypeNotes()
        {
            Assert.True(StringHelper.IsCode("AB12"));
            Assert.False(StringHelper.IsCode("AB-12"));
            Assert.True(StringHelper.IsCode("AB-12", true, false));
            Assert.False(StringHelper.IsCode("AB_12", true, false));
            Assert.True(StringHelper.IsCode("AB_1-2", true, true));
            Assert.False(StringHelper.IsAlphaNumeric("ab 1"));
            Assert.True(StringHelper.IsDecimal("12.34", 2));
            Assert.False(StringHelper.IsDecimal("12.345", 2));
            Assert.True(StringHelper.IsAgeRange("2030"));
            Assert.True(StringHelper.IsAgeRange("NB05"));
            Assert.False(StringHelper.IsAgeRange("3020"));
            Assert.True(StringHelper.isGunCaliber("9"));
            Assert.False(StringHelper.isGunCaliber("2"));
            Assert.True(StringHelper.IsPhone("555-555-0100"));
            Assert.True(StringHelper.IsSerialNumber("A1B2"));
            Assert.False(StringHelper.IsSerialNumber("ABCD"));
            Assert.True(StringHelper.IsLatitude("-42.123456"));
            Assert.False(StringHelper.IsLatitude("91.0"));
            Assert.True(StringHelper.IsSSN("123-45-6789"));
            Assert.False(StringHelper.IsSSN("987-65-4321"));

            string error = string.Empty;
            Assert.False(StringHelper.IsValidSSN("123-45-6789", ref error));
            Assert.True(StringHelper.IsValidSSN("123-45-6789", ref error, true));
            Assert.False(StringHelper.IsValidSSN("123-00-6789", ref error, true));
            Assert.NotEqual(string.Empty, error);
        }

        [Fact]
        public void NamesAddressesAndNarrativesComposeForExport()
        {
            Assert.Equal("SMITH, JOHN Q JR", StringHelper.GetPersonFullNameString("SMITH ", "JOHN", "Q", "JR"));
            Assert.Equal("JOHN", StringHelper.GetPersonFullNameString("", "JOHN", " ", ""));
            Assert.Equal("N MAIN ST", StringHelper.GetFullAddressString("", "N", "MAIN ", "ST", "", null));
            Assert.Equal("Case Type Description", StringHelper.SplitCamelCaseString("CaseTypeDescription"));
            Assert.Equal("12.345", StringHelper.RemoveNonAlphaNumerics("12.34(5)", '.'));
            Assert.Equal(5000, StringHelper.GetValueByType("5000", typeof(int)));
            Assert.Equal(0, StringHelper.GetValueByType("", typeof(int)));

            string narrative = "Officer {A} arrived.\r\nC:\\path \u00e9";
            string rtf = StringHelper.GetRTFFormattedString(narrative);
            Assert.StartsWith(@"{\rtf1", rtf);
            Assert.Same(rtf, StringHelper.GetRTFFormattedString(rtf));
            Assert.Equal(narrative, StringHelper.RemoveRTFFormatting(rtf));
            Assert.Equal("Line\r\ncaf\u00e9", StringHelper.RemoveRTFFormatting(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\*\generator x;}\f0 Line\par caf\'e9}"));
        }
    }
}
