/*
 * Checks QMSLWrapper's lookups from a technology and band name to a numeric band-class id, and
 * from a GSM band name to an E_Band byte. A name a lookup doesn't know gives 0 or NONE.
 */
using Factory_tool_ralsaria;
using Xunit;

namespace Tests
{
    public class QmslTests
    {
        [Theory]
        [InlineData("FDD", "BC1", 900)]
        [InlineData("TDD", "41", 940)]
        [InlineData("FDD", "BC20", 919)]
        [InlineData("WCDMA", "BC1", 100)]
        [InlineData("WCDMA", "BC8", 107)]
        [InlineData("CDMA", "BC0", 200)]
        [InlineData("CDMA", "BC10", 210)]
        [InlineData("GSM", "DCS", 2)]
        [InlineData("GSM", "GSM850", 4)]
        [InlineData("TDSCDMA", "BC34", 1001)]
        [InlineData("GSM", "BC1", 0)]
        public void BandClassIdsFollowTheBandEnums(string tech, string band, int id)
        {
            Assert.Equal(id, new QMSLWrapper().GetBandClassID(tech, band));
        }

        [Fact]
        public void GsmBerBandsAreKnownByName()
        {
            var qmsl = new QMSLWrapper();
            Assert.Equal((byte)QMSLWrapper.E_Band.GSM_DCS, qmsl.GetBand("DCS1800"));
            // GetBand knows the full name DCS1800 but not the short DCS that the other lookups
            // accept.
            Assert.Equal((byte)QMSLWrapper.E_Band.NONE, qmsl.GetBand("DCS"));
            Assert.Equal(0, qmsl.FTM_GSM_BER_AssignBCCH(512, "DCS"));
        }
    }
}
