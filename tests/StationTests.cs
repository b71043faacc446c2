/*
 * Covers two features: auto start, where a diagnostic port line added to the device list starts a
 * run on that port, and the current test, where each checked band node is measured and judged
 * against its own limit. The device list is the text file named by SETUPAPI_DEVICES.
 * VISA_INSTRUMENTS puts an instrument at GPIB address 5, which the current test uses as its power
 * supply address. The constructor writes a hub-only list, so no phone is listed at first.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Auto start on the phone's diag port, and the current test of the checked bands.</summary>
    public class StationTests : IDisposable
    {
        private readonly string devices = Path.Combine(Station.Folder, "devices.txt");
        private const string Hub = "USB Root Hub|USB Root Hub\n";
        /// <summary>
        /// Each line is a name and a description separated by '|'. Only this line names a port,
        /// COM9, which matches the phone set up on port 9.
        /// </summary>
        private const string Diag = "Qualcomm HS-USB Diagnostics 9091|Qualcomm HS-USB Diagnostics 9091 (COM9)\n";

        public StationTests()
        {
            Station.NewDatabase();
            Station.Phone(9, "PSN9");
            File.WriteAllText(devices, Hub);
            Environment.SetEnvironmentVariable("SETUPAPI_DEVICES", devices);
            Environment.SetEnvironmentVariable("VISA_INSTRUMENTS", "GPIB0::5::INSTR=2306");
        }

        public void Dispose()
        {
            foreach (string name in new[] { "QMSL_PHONE_PORT", "SETUPAPI_DEVICES", "VISA_INSTRUMENTS" })
                Environment.SetEnvironmentVariable(name, null);
        }

        [Fact]
        public void PluggingThePhoneStartsARunOnItsPortAndTheNextWaitsForAnUnplug()
        {
            using (var station = new Station("Auto_Enable=True"))
            {
                // The watcher thread starts the run through the form's own thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    Thread.Sleep(2500);
                    File.AppendAllText(devices, Diag);
                    station.WaitFor(() => station.Text("TotalCount") == "1");
                    Assert.Equal("9", station.Text("PORT"));
                    Assert.Equal("PASS", station.Field("TotalTestResult"));
                    Assert.False(station.Get(() => ((Button)station.Field("Start")).Enabled));

                    // Three more seconds with the phone still listed bring no second run. A run
                    // starts only after the list drops the port and gets it back.
                    Thread.Sleep(3000);
                    Assert.Equal("1", station.Text("TotalCount"));
                    File.WriteAllText(devices, Hub);
                    Thread.Sleep(2500);
                    File.AppendAllText(devices, Diag);
                    station.WaitFor(() => station.Text("TotalCount") == "2");
                }
                finally
                {
                    // The watcher then ends, and starts one last run as it does: a second later, so
                    // that its log file's name differs from the last one's.
                    Thread.Sleep(1100);
                    // Auto start is switched off on the live settings, and Start becomes enabled
                    // again once the watcher has ended.
                    station.Form.Config_Parameter.Auto_Enable = false;
                    station.WaitFor(() => station.Get(() => ((Button)station.Field("Start")).Enabled));
                    // The check is a process-wide static, so it is set back off for the other
                    // tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
            }
        }

        [Fact]
        public void EachCheckedBandIsJudgedOnItsCurrent()
        {
            using (var station = new Station("Current_enable=True", "Config_Name=Config_RF_Test_Current.xml", "Station_name=Current", "PowerSupply_address=5"))
            {
                // check ticks exactly those band nodes whose root text and band text, joined by a
                // space, appear in names, and unticks every other node.
                Action<string[]> check = names => station.Do(() =>
                {
                    foreach (TreeNode root in station.Form.treeView.Nodes)
                        foreach (TreeNode band in root.Nodes)
                            band.Checked = names.Contains(root.Text + " " + band.Text);
                });
                // A band node's last part is the highest current that passes. GSM850 reads 170 to
                // 180 against 180mA, and DCS fails below once its node says 100mA.
                check(new[] { "GSM GSM850,128,180mA", "GSM DCS,512,160mA", "WCDMA BC1,9750,320mA", "LTE BC41,41190,320mA" });
                station.Run();
                Assert.Equal("PASS", station.Field("TotalTestResult"));
                Assert.Equal(4, station.Form.Config_Parameter.bands_run);
                Assert.Equal(new[] { "GSM_GSM850_Current", "GSM_DCS_Current", "WCDMA_BC1_Current", "LTE_BC41_Current" }, station.Rows().Select(r => r[0]));
                Assert.InRange(double.Parse(station.Rows()[0][1]), 170, 180);
                Assert.Equal(4, Station.Count("TestStation = 'Current' and Unit = 'mA' and TestStatus = 'PASS'"));
                string log = station.Text("ShowDebugMessage");
                Assert.Contains("GSM DCS 512: ", log);

                // The third band under the first root is renamed so its limit drops to 100mA
                // before it is checked again.
                station.Do(() => station.Form.treeView.Nodes[0].Nodes[2].Text = "DCS,512,100mA");
                check(new[] { "GSM DCS,512,100mA", "CDMA BC0,384,240mA" });
                station.Run();
                Assert.Equal("FAIL", station.Field("TotalTestResult"));
                Assert.Equal("Current-DCS", station.Get(() => station.Form.toolStripErrorCode.Text));
                // Only the DCS row reaches the grid, so the checked CDMA band is not measured.
                Assert.Equal(new[] { "GSM_DCS_Current" }, station.Rows().Select(r => r[0]));

                // With no band checked, the run asks for one and measures nothing.
                check(new string[0]);
                station.Run();
                Assert.Contains("Please choose the band", station.Text("ShowDebugMessage"));
                Assert.Empty(station.Rows());
            }
        }
    }
}
