/*
 * Drives whole RF runs through the form against a CMW500 call box and the phone on COM7, then
 * checks the result grid, today's report log and the results database. Each test starts from a new
 * database and an empty report folder, and the constructor's environment variables name the
 * instrument and path losses. Dispose clears those variables and the phone port, so they don't
 * carry over to the next test. Also covers cable-loss lookup from config\cableloss.xml and how
 * DeterminePassFailForSubTests judges each kind of result.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Factory_tool_ralsaria;
using Xunit;

namespace Tests
{
    /// <summary>The RF station: the CMW500 call box at GPIB0::20, the phone on COM7.</summary>
    public class RfTests : IDisposable
    {
        /// <summary>
        /// Each run writes its log here under Pass or Fail. The tests read the single file there,
        /// so the folder is deleted first.
        /// </summary>
        private readonly string report = Path.Combine(Station.Folder, "report", DateTime.Now.ToString("yyyyMMdd"));
        /// <summary>
        /// The call box sits at GPIB address 20, the same address that VISA_INSTRUMENTS names in
        /// the constructor.
        /// </summary>
        private static readonly string[] Rf = { "Config_Name=Config_RF_Test.xml", "Callbox_enable=True", "Callbox_address=20" };

        public RfTests()
        {
            Station.NewDatabase();
            if (Directory.Exists(report)) Directory.Delete(report, true);
            Station.Phone(7, "PSN1");
            Environment.SetEnvironmentVariable("VISA_INSTRUMENTS", "GPIB0::20::INSTR=CMW500");
            Environment.SetEnvironmentVariable("RF_PATH_LOSS", "0.7");
            Environment.SetEnvironmentVariable("RF_DIV_PATH_LOSS", "2.7");
        }

        public void Dispose()
        {
            foreach (string name in new[] { "QMSL_PHONE_PORT", "VISA_INSTRUMENTS", "RF_PATH_LOSS", "RF_DIV_PATH_LOSS" })
                Environment.SetEnvironmentVariable(name, null);
        }

        [Fact]
        public void EveryBlockIsMeasuredJudgedAndStored()
        {
            using (var station = new Station(Rf))
            {
                station.Run();
                string[][] rows = station.Rows();
                string log = File.ReadAllText(Directory.GetFiles(Path.Combine(report, "Pass")).Single());
                // The run's log is the assertion message, so a wrong row count shows what the run
                // did.
                Assert.True(rows.Length == 17, log);
                Assert.All(rows, r => Assert.Equal("PASS", r[4]));
                string[] power = rows.First(r => r[0] == "GSM900_TxPower");
                Assert.Equal(new[] { "31", "35", "dBm" }, new[] { power[2], power[3], power[5] });
                // The limits 31 and 35 must appear exactly, while the measured power need only
                // fall within 32.8 to 33.2.
                Assert.InRange(double.Parse(power[1]), 32.8, 33.2);
                Assert.Equal("42.00", rows.First(r => r[0] == "GPS_CNo")[1]);
                // After the WCDMA main entries, the diversity entry is heard on the diversity antenna.
                Assert.Equal("-62.00", rows.First(r => r[0] == "WCDMA_B8_Div_RxLevel")[1]);
                Assert.Equal(17, Station.Count("TestStatus = 'PASS' and BoardNo = 'PSN1' and IMEI = '351234567890125'"));
                Assert.Equal(1, Station.Count("TestName = 'LTE_B7_MaxPower' and BandNumber = '7' and ULCH = '21100' and DLCH = '3100'"));

                // The run's end turned the call box's generator off: the phone hears no tone on L1.
                var phone = new QMSLWrapper();
                ushort port = 0;
                byte status = 0;
                double cno = -1;
                uint offset = 0;
                phone.Connect(ref port, 0);
                phone.DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(0, ref status);
                phone.DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(0, 1, 1, ref cno, ref offset);
                // The run itself read 42.00 for GPS_CNo. A reading of 0 now shows the tone is
                // gone.
                Assert.Equal(0, cno);
            }
        }

        [Fact]
        public void AnItemOutOfItsLimitsStopsTheRunRed()
        {
            string sequence = File.ReadAllText(Path.Combine(Station.Folder, "config", "Config_RF_Test.xml"));
            // Raising WCDMA_B1_MaxPower's low limit from 21 to 24, in a copy of the sequence,
            // makes that item fail. The shipped file is left as it is.
            File.WriteAllText(Path.Combine(Station.Folder, "config", "Config_RF_Test_Edited.xml"),
                sequence.Replace("Name=\"WCDMA_B1_MaxPower\" LowSpec=\"21\"", "Name=\"WCDMA_B1_MaxPower\" LowSpec=\"24\""));
            // With Fail_Stop the run ends at that failure, so it is the last grid row and no LTE
            // item is stored.
            using (var station = new Station("Config_Name=Config_RF_Test_Edited.xml", "Callbox_enable=True", "Callbox_address=20", "Fail_Stop=True"))
            {
                station.Run();
                string[] last = station.Rows().Last();
                Assert.Equal(new[] { "WCDMA_B1_MaxPower", "FAIL" }, new[] { last[0], last[4] });
                // The failed row is painted red, and its name becomes the error code on the status
                // strip.
                Assert.Equal(System.Drawing.Color.Red, station.Get(() => ((ListView)station.Field("DisplayTestResult")).Items.Cast<ListViewItem>().Last().BackColor));
                Assert.Equal("WCDMA_B1_MaxPower", station.Get(() => station.Form.toolStripErrorCode.Text));
                Assert.Equal("FAIL", station.Field("TotalTestResult"));
                Assert.Equal(1, Station.Count("TestStatus = 'FAIL' and ErrorCode = 'WCDMA_B1_MaxPower'"));
                Assert.Equal(0, Station.Count("TestName like 'LTE%'"));
            }
        }

        [Fact]
        public void CableLossIsInterpolatedAndAnUnknownTableFails()
        {
            using (var station = new Station(Rf))
            {
                var box = new CMW500(station.Form);
                Assert.True(box.InitCableLoss());
                // The shipped table has five frequency points. Each call below asks for a loss at
                // a frequency and a pair of flags, and is compared to six decimals.
                Assert.Equal(5, box.CableLossFreqNumber);
                Assert.Equal(0.5, box.CableLoss(600, true, false), 6);
                Assert.Equal(0.65, box.CableLoss(850, true, true), 6);
                Assert.Equal(1.2, box.CableLoss(1800, false, false), 6);
                Assert.Equal(1.6, box.CableLoss(3500, false, true), 6);

                string path = Path.Combine(Station.Folder, "config", "cableloss.xml");
                string shipped = File.ReadAllText(path);
                try
                {
                    // Renaming the DIV table to AUX makes InitCableLoss fail, and a run started
                    // then fails before any item reaches the grid.
                    File.WriteAllText(path, shipped.Replace("Type=\"DIV\"", "Type=\"AUX\""));
                    Assert.False(new CMW500(station.Form).InitCableLoss());
                    station.Run();
                    Assert.Equal("FAIL", station.Field("TotalTestResult"));
                    Assert.Empty(station.Rows());
                }
                finally
                {
                    // The shipped table is put back even when an assertion throws, because later
                    // tests read the same file.
                    File.WriteAllText(path, shipped);
                }
            }
        }

        [Fact]
        public void JudgingFollowsTheResultKind()
        {
            using (var station = new Station("Config_Name=Config_RF_Test.xml", "Fail_Stop=True"))
            {
                // judge runs the form's judging on its own thread with fixed name, unit, error
                // code E1 and levels, and returns whether the item passed. Each call also adds a
                // grid row.
                Func<string, string, string, bool> judge = (result, low, high) => station.Get(() =>
                {
                    string name = "Item", unit = "dB", code = "E1", comment = "", standard = "GSM", olvl = "-60", ilvl = "33";
                    return station.Form.DeterminePassFailForSubTests(ref name, ref result, ref low, ref high, ref unit, ref code, ref comment, ref standard, ref olvl, ref ilvl);
                });
                // PASS and FAIL texts are judged as given and shown as P and F. A number is judged
                // against inclusive limits, so 5 within 5 to 10 passes and 10.01 fails.
                Assert.True(judge("PASS", "0", "0"));
                Assert.False(judge("FAIL", "0", "0"));
                Assert.True(judge("5", "5", "10"));
                Assert.False(judge("10.01", "5", "10"));
                // An empty result and an asterisk both fail, and each is shown and stored as
                // 999999.00.
                Assert.False(judge("", "5", "10"));
                Assert.False(judge("*", "5", "10"));
                Assert.Equal(new[] { "P", "F", "5.00", "10.01", "999999.00", "999999.00" }, station.Rows().Select(r => r[1]));
                Assert.Equal(new[] { "PASS", "FAIL", "PASS", "FAIL", "FAIL", "FAIL" }, station.Rows().Select(r => r[4]));
                Assert.Equal("E1", station.Get(() => station.Form.toolStripErrorCode.Text));

                // Text that is no number is neither shown nor stored; limits that are no number fail.
                Assert.False(judge("n/a", "5", "10"));
                Assert.False(judge("7", "low", "10"));
                Assert.Equal(6, station.Rows().Length);
                Assert.Equal(6, Station.Count("1 = 1"));

                // Fail_Stop is changed on the live settings. With it off, judge returns true even
                // for 11, which is above the high limit of 10.
                station.Form.Config_Parameter.Fail_Stop = false;
                Assert.True(judge("11", "5", "10"));
            }
        }
    }
}
