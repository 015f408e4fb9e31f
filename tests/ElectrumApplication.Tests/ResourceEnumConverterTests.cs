/*
 * Checks the converter that TypeDescriptor gives SecurityType, and the static helpers of
 * ResourceEnumConverter, against the resource texts of the enums.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ElectrumApplication.Models;
using Xunit;

namespace ElectrumApplication.Tests
{
    public class ResourceEnumConverterTests
    {
        private static readonly TypeConverter Converter = TypeDescriptor.GetConverter(typeof(SecurityType));

        [Fact]
        public void ValuesShowAsTheirResourceTextOrTheirNumber()
        {
            // The registered converter is expected to be LocalizedEnumConverter, not
            // ResourceEnumConverter.
            Assert.IsType<LocalizedEnumConverter>(Converter);
            Assert.Equal("Currency", Converter.ConvertToString(SecurityType.Ccy));
            // 99 is no member of the enum, so it is expected to show as its number.
            Assert.Equal("99", Converter.ConvertToString((SecurityType)99));
        }

        [Fact]
        public void ResourceTextsAndMemberNamesConvertBack()
        {
            Assert.Equal(SecurityType.Ccy, Converter.ConvertFromString("Currency"));
            Assert.Equal(SecurityType.Interest_Rate, Converter.ConvertFromString("Interest_Rate"));
            // A text that is neither a resource text nor a member name must throw.
            Assert.ThrowsAny<Exception>(() => Converter.ConvertFromString("Bogus"));
        }

        [Fact]
        public void GetValuesFollowsTheEnumsOrder()
        {
            var values = ResourceEnumConverter.GetValues(typeof(CityName));
            Assert.Equal(Enum.GetValues(typeof(CityName)).Cast<Enum>(), values.Select(v => v.Key));
            Assert.Equal("New York", values[0].Value);
            // Index 6 is the seventh member in the enum's declared order, and its text keeps the
            // ø.
            Assert.Equal("Troms\u00f8", values[6].Value);
        }

        [Fact]
        public void GetCultureValueTextGivesNothingForAKeyWithoutText()
        {
            // A null culture makes ResourceManager use the current UI culture.
            Assert.Equal("Short Name", ResourceEnumConverter.GetCultureValueText(null, "Short_Name"));
            // Unlike conversion, GetCultureValueText has no fallback, so a key without text gives
            // null rather than the key.
            Assert.Null(ResourceEnumConverter.GetCultureValueText(null, "Sec_Id"));
        }
    }
}
