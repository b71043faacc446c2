/*
 * Runs the WCN sequence against an IQ2010 tester and a phone reached both on COM7 and through an
 * adb folder. It then checks the GPS, Wi-Fi and Bluetooth rows in the grid and the database. The
 * adb folder holds a build.prop whose ro.build.type is user, and a .reboots file that each test
 * deletes. The adb helper's reply matching, output joining and pulling are also checked on their
 * own.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Factory_tool_ralsaria;
using Xunit;

namespace Tests
{
    /// <summary>The WCN station: the IQ2010 tester at 127.0.0.1, the phone on COM7 and on adb.</summary>
    public class WcnTests : IDisposable
    {
        private readonly string report = Path.Combine(Station.Folder, "report", DateTime.Now.ToString("yyyyMMdd"));
        private readonly string adbPhone = Path.Combine(Station.Folder, "adbphone");
        /// <summary>
        /// WCN_IP matches the IQ_TESTER address set in the constructor. A later test appends
        /// another address to make the start fail.
        /// </summary>
        private static readonly string[] Wcn = { "Config_Name=Config_WCN_Test.xml", "WCN_enable=True", "WCN_IP=127.0.0.1", "Station_name=GPS" };

        public WcnTests()
        {
            Station.NewDatabase();
            if (Directory.Exists(report)) Directory.Delete(report, true);
            Station.Phone(7, "PSN1");
            Directory.CreateDirectory(adbPhone);
            File.WriteAllText(Path.Combine(adbPhone, "build.prop"), "ro.build.type=user\n");
            File.Delete(Path.Combine(adbPhone, ".reboots"));
            Environment.SetEnvironmentVariable("IQ_TESTER", "127.0.0.1");
            Environment.SetEnvironmentVariable("ADB_PHONE", adbPhone);
            Environment.SetEnvironmentVariable("RF_PATH_LOSS", "1");
            // The tester is started once per process; each test starts as a new process would.
            typeof(IQ2010).GetField("time", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        }

        public void Dispose()
        {
            foreach (string name in new[] { "QMSL_PHONE_PORT", "IQ_TESTER", "ADB_PHONE", "RF_PATH_LOSS" })
                Environment.SetEnvironmentVariable(name, null);
        }

        [Fact]
        public void EveryBlockRunsThroughTheTester()
        {
            using (var station = new Station(Wcn))
            {
                station.Run();
                string log = File.ReadAllText(Directory.GetFiles(Path.Combine(report, "Pass")).Single());
                // The adb step's reply is the build type read from build.prop.
                Assert.Contains("Send command pass. return = user", log);
                string[][] rows = station.Rows();
                // Rows come in sequence order: GPS first, then Wi-Fi channel 6, then Bluetooth
                // channel 39.
                Assert.Equal(new[] { "GPS_CNo", "GPS_FreqOffset", "Wifi_CH6_Power", "Wifi_CH6_EVM", "Wifi_CH6_FreqError", "BT_CH39_Power", "BT_CH39_FreqDev", "BT_CH39_DeltaF1Average" },
                    rows.Select(r => r[0]));
                Assert.All(rows, r => Assert.Equal("PASS", r[4]));
                Assert.Equal("42.00", rows[0][1]);
                Assert.Equal("16.00", rows[2][1]);
                // All eight rows are stored under the station name GPS taken from the settings.
                Assert.Equal(8, Station.Count("TestStation = 'GPS' and TestStatus = 'PASS'"));
            }
        }

        [Fact]
        public void NoTesterAtTheAddressFailsTheStart()
        {
            using (var station = new Station(Wcn.Concat(new[] { "WCN_IP=127.0.0.2" }).ToArray()))
            {
                station.Run();
                Assert.Equal("IQ-IP", station.Get(() => station.Form.toolStripErrorCode.Text));
                Assert.Equal("FAIL", station.Field("TotalTestResult"));
            }
        }

        [Fact]
        public void WithoutAnAdbPhoneTheAdbStepFails()
        {
            // With no ADB_PHONE nothing answers the adb command and it times out, so Run is given
            // 180 seconds.
            Environment.SetEnvironmentVariable("ADB_PHONE", null);
            using (var station = new Station(Wcn))
            {
                station.Run(180);
                Assert.Equal("FAIL", station.Field("TotalTestResult"));
                string log = File.ReadAllText(Directory.GetFiles(Path.Combine(report, "Fail")).Single());
                Assert.Contains("Send command overtime", log);
                Assert.Equal("ADB-CMD", station.Get(() => station.Form.toolStripErrorCode.Text));
                // The run fails at the adb step, before any item reaches the grid.
                Assert.Empty(station.Rows());
            }
        }

        [Fact]
        public void AdbRepliesAreMatchedLowerCase()
        {
            using (var station = new Station(Wcn))
            {
                var adb = new Adb(station.Form);
                Assert.True(adb.FindADBDevice(1));
                Assert.True(adb.Send_CMD("shell getprop ro.build.type", "user", "fail"));
                // The lower-cased reply "failed" holds the fail text, so the call returns false
                // even though the expected text is empty.
                Assert.False(adb.Send_CMD("shell echo FAILED", "", "fail"));
                // The reply is lower-cased, so an upper-case message never matches and times out.
                Assert.False(adb.Send_CMD("shell getprop ro.build.type", "USER", "fail"));
                string output = null;
                // Output lines are joined with nothing between them, so a then b reads ab.
                Assert.True(adb.Send_CMD_Output("shell echo a; echo b", ref output));
                Assert.Equal("ab", output);
                File.Delete(Path.Combine(Station.Folder, "build.copy"));
                // The pulled file lands in the station folder, which Station makes the working
                // folder.
                Assert.True(adb.AdbPull("build.prop", "build.copy"));
                Assert.True(File.Exists(Path.Combine(Station.Folder, "build.copy")));
                // Pulling a file the phone doesn't have returns false.
                Assert.False(adb.AdbPull("no.such", "build.copy"));
            }
        }
    }
}
