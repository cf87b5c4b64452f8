using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using Xunit;

namespace Data.Tests
{
    public class HelperTests
    {
        [Fact]
        public void EnumAttributesGiveTheCodesThatExportsWrite()
        {
            Assert.Equal("AR", EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, CaseType.Arrest));
            Assert.Equal("RESTRAIN", EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.SecondaryCode, CaseType.Restraint));
            Assert.Equal("RMS", EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.SystemAbbreviation, ZalveroSystem.Rms));
            Assert.Equal(CaseType.Warrant, EnumExtensions.GetValue<CaseType>(PerformEnumerationAttributeField.Code, "WA"));
            // No match gives the member with value 0; of several members with the code, the first wins.
            Assert.Equal(CaseType.None, EnumExtensions.GetValue<CaseType>(PerformEnumerationAttributeField.Code, "ZZ"));
            Assert.Equal(CaseType.Trespass, EnumExtensions.GetValue<CaseType>(PerformEnumerationAttributeField.SecondaryCode, "NMS"));
        }

        [Fact]
        public void ZalveroDatesAndTimesConvertBothWays()
        {
            Assert.Equal(new DateTime(2019, 2, 15, 14, 5, 9), DateTimeHelper.ConvertZalveroDate("20190215", "140509"));
            Assert.Equal(new DateTime(2019, 2, 28), DateTimeHelper.ConvertZalveroDate("201902--"));
            Assert.Equal(new DateTime(2019, 12, 31), DateTimeHelper.ConvertZalveroDate("2019----"));
            Assert.Equal(default(DateTime), DateTimeHelper.ConvertZalveroDate("2019AB01"));
            Assert.Equal(new DateTime(1753, 1, 1), DateTimeHelper.ConvertZalveroSqlDate("        "));
            Assert.Equal("20200305140709", DateTimeHelper.ConvertToZalveroDateTime(new DateTime(2020, 3, 5, 14, 7, 9)));
            Assert.Equal("20200305", DateTimeHelper.ConvertToZalveroDate("03/05/2020", "MM/dd/yyyy"));
            Assert.Equal("", DateTimeHelper.ConvertToZalveroDate("2020-03-05", "MM/dd/yyyy"));
            Assert.True(DateTimeHelper.IsMilitaryTime("2359"));
            Assert.False(DateTimeHelper.IsMilitaryTime("2400"));
            Assert.True(DateTimeHelper.IsTime("03:40pm"));
            Assert.False(DateTimeHelper.IsTime("13:00 PM"));
        }

        [Fact]
        public void AssemblyInfoReportsItsOwnAssembly()
        {
            var core = new AssemblyInfo(typeof(object).Assembly);
            new AssemblyInfo(typeof(Uri).Assembly);

            Assert.Equal("mscorlib.dll", core.Title);
            Assert.Equal(typeof(object).Assembly.GetName().Version.ToString(), core.Version);
        }

        [Fact]
        public void ConvertHelperReadsLooseValues()
        {
            Assert.True(ConvertHelper.Convert2Bool("TRUE"));
            Assert.False(ConvertHelper.Convert2Bool("0"));
            Assert.Null(ConvertHelper.Convert2Bool("2"));
            Assert.True(ConvertHelper.Convert2Bool(true));   // a database bit value, boxed
            Assert.Equal(new DateTime(2020, 3, 5, 14, 7, 9), ConvertHelper.Convert2DateTime("2020-03-05 14:07:09"));
            Assert.Equal(new DateTime(2020, 1, 1), ConvertHelper.Convert2DateTime("2020"));
            Assert.Null(ConvertHelper.Convert2DateTime("not a date"));
            Assert.Null(ConvertHelper.Convert2Guid(Guid.Empty.ToString()));
            Assert.Null(ConvertHelper.Convert2Int32Nullable("x"));

            string degrees, minutes, seconds;
            Assert.True(ConvertHelper.ConvertDecimalToSexagesimal("-12.5", out degrees, out minutes, out seconds));
            Assert.Equal("-12 30 0", degrees + " " + minutes + " " + seconds);
            Assert.True(ConvertHelper.ConvertDecimalToSexagesimal("-0.5", out degrees, out minutes, out seconds));
            Assert.Equal("-0 30 0", degrees + " " + minutes + " " + seconds);
            Assert.Equal(-40.5m, ConvertHelper.ConvertLatitudeDMSToDecimal(40, 30, 0, "s"));
            Assert.Equal(-73.25m, ConvertHelper.ConvertLongitudeDMSToDecimal(-73, 15));
            Assert.Throws<ArgumentException>(() => ConvertHelper.ConvertLatitudeDMSToDecimal(40, 0, 0, "E"));
        }
    }
}
