/*
 * Checks the conversions between strings and the fixed sbyte arrays of the MES record structs.
 * Values read back as written. Text longer than a field is cut to leave room for its NUL. A
 * shorter copy clears what a longer one left. A C string gets a trailing NUL.
 */
using DataBaseHelper;
using Factory_tool_ralsaria;
using Xunit;

namespace Tests
{
    public class ConversionTests
    {
        [Fact]
        public void MesStructFieldsRoundTripAndStopAtTheirSize()
        {
            var current = new CURRENTINFO_STRUCT("pass", "12.5", "", "", "", "", "", "", new string('x', 300), "210012");
            Assert.Equal("pass", MyConvertion.SbyteArrayToString(current.szFlag));
            Assert.Equal("12.5", MyConvertion.SbyteArrayToString(current.szPowerOn));
            // 256 bytes hold 255 characters and the NUL that ends them.
            Assert.Equal(new string('x', 255), MyConvertion.SbyteArrayToString(current.szErrMessage));
            Assert.Equal(0, current.szErrMessage[255]);
        }

        [Fact]
        public void CopyClearsWhatALongerValueLeft()
        {
            sbyte[] buffer = new sbyte[8];
            MyConvertion.CopyStringToArray("FAILED", buffer);
            // If the rest were not cleared, "ok" would overwrite only the first two bytes and read
            // back as "okILED".
            MyConvertion.CopyStringToArray("ok", buffer);
            Assert.Equal("ok", MyConvertion.SbyteArrayToString(buffer));
        }

        [Fact]
        public void CStringOfAServerNameEndsWithNul()
        {
            sbyte[] name = MyConvertion.StringToSbyteArray("mes");
            Assert.Equal(new sbyte[] { (sbyte)'m', (sbyte)'e', (sbyte)'s', 0 }, name);
            Assert.Equal("mes", MyConvertion.SbyteArrayToString(name));
        }
    }
}
