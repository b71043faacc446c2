/*
 * Exercises GPIBClass against the instruments VISA_INSTRUMENTS places. The constructor puts one
 * instrument at primary address 20 on board 0 and Dispose removes it, so each test sees only that
 * address. The tests cover identification, how Read and ReadWrite trim replies, failure on an
 * empty address or a bad address list, and polling a query until a wanted answer arrives or time
 * runs out.
 */
using System;
using Factory_tool_ralsaria;
using Xunit;

namespace Tests
{
    public class GpibTests : IDisposable
    {
        public GpibTests()
        {
            Environment.SetEnvironmentVariable("VISA_INSTRUMENTS", "GPIB0::20::INSTR=CMW500");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VISA_INSTRUMENTS", null);
        }

        [Fact]
        public void IdentifyNamesTheInstrumentAndRepliesLoseTheirLineFeed()
        {
            var gpib = new GPIBClass();
            Assert.True(gpib.IdentifyTestSet("20", "0"));
            Assert.Contains("CMW500", gpib.Info);
            gpib.SendCommand("*IDN?");
            // Read drops the line feed the instrument puts after each reply.
            Assert.Equal(gpib.Info.Replace("\n", ""), gpib.Read());
            gpib.SendCommand("SOUR:GPRF:GEN:RFS:LEV -60.5");
            Assert.Equal("-60.5", gpib.ReadWrite("SOUR:GPRF:GEN:RFS:LEV?"));
        }

        [Fact]
        public void IdentifyFailsWhereNoInstrumentAnswers()
        {
            var gpib = new GPIBClass();
            Assert.False(gpib.IdentifyTestSet("21", "0"));
            Assert.Contains("RSRC_NFOUND", gpib.Info);
            // more addresses than ports
            Assert.False(gpib.IdentifyTestSet("20,20", "0"));
        }

        [Fact]
        public void QueryWithTimeOutWaitsForTheFlagThenGivesUp()
        {
            var gpib = new GPIBClass();
            gpib.IdentifyTestSet("20", "0");
            gpib.SendCommand("STAT:OPER ON");
            Assert.True(gpib.QueryWithTimeOut("STAT:OPER?", 1, "ON"));
            DateTime start = DateTime.Now;
            // OFF never comes, so the call must wait at least the half second before giving up.
            Assert.False(gpib.QueryWithTimeOut("STAT:OPER?", 0.5, "OFF"));
            Assert.True((DateTime.Now - start).TotalSeconds >= 0.5);
            Assert.ThrowsAny<Exception>(() => gpib.QueryWithTimeOut2("STAT:OPER?", 0.5, 1));
        }
    }
}
