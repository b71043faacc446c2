/*
 * Drives the main form through the Station helper. NewDatabase makes a fresh database with the
 * given number of rows, settings are passed as "Name=Value", Get and Do read and change the form,
 * and Field, Text and Call look up members by name. The tests cover startup (compaction, record
 * count, ready state), the single-instance guard, how settings shape the band tree and result
 * grid, result rounding, how checked bands become the config arrays, and what closing leaves
 * behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Factory_tool_ralsaria;
using Xunit;

namespace Tests
{
    public class FormTests
    {
        [Fact]
        public void StartCompactsTheDatabaseCountsItsRowsAndShowsReady()
        {
            // Three rows, so RecordCount must read 3 once startup has counted them.
            Station.NewDatabase(3);
            // Leaves no tempdb.mdb before startup, because compaction refuses a target that
            // already exists; the check below expects startup to leave none either.
            File.WriteAllText(Path.Combine(Station.Folder, "database", "tempdb.mdb"), "");
            File.Delete(Path.Combine(Station.Folder, "database", "tempdb.mdb"));
            using (var station = new Station())
            {
                Assert.Equal(3, (int)station.Field("RecordCount"));
                Assert.False(File.Exists(Path.Combine(Station.Folder, "database", "tempdb.mdb")));
                Assert.StartsWith("Version = 1.0", station.Text("Version"));
                Assert.Equal("Factory_Tool_Ralsaria", station.Get(() => station.Form.Text));
                Assert.NotNull(station.Get(() => ((PictureBox)station.Field("TestStatus")).Image));
                Assert.False(station.Get(() => station.Form.treeView.Visible));
                Assert.False(station.Get(() => ((ListView)station.Field("DisplayTestResult")).Visible));
            }
        }

        [Fact]
        public void ASecondStartLeavesTheRunningOneAlone()
        {
            // Holding a mutex with the product's name makes a station look already running. Main,
            // started on a second thread, must then return within the ten seconds Join waits
            // instead of opening a form.
            using (new System.Threading.Mutex(true, "Global\\" + Application.ProductName))
            {
                // Main is not public, so it is found and invoked by reflection.
                var second = new System.Threading.Thread(() => typeof(Ralsaria).Assembly.GetType("Factory_tool_ralsaria.Program")
                    .GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null));
                // As a background thread, a Main that never returned could not keep the test
                // process alive.
                second.IsBackground = true;
                second.Start();
                Assert.True(second.Join(10000));
            }
        }

        [Fact]
        public void BandTreeAndResultGridFollowTheSettings()
        {
            Station.NewDatabase();
            // With these two settings the band tree and the result grid are expected to show,
            // where the plain startup above hides both.
            using (var station = new Station("Current_enable=True", "Config_Name=Config_RF_Test.xml"))
            {
                Assert.True(station.Get(() => station.Form.treeView.Visible));
                var grid = (ListView)station.Field("DisplayTestResult");
                Assert.True(station.Get(() => grid.Visible));
                Assert.Equal(new[] { "TestItem", "Result", "LSpec", "HSpec", "Status", "Unit" },
                    station.Get(() => grid.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray()));
            }
        }

        [Fact]
        public void RoundGivesTwoDecimalsAndLeavesTextAlone()
        {
            Station.NewDatabase();
            using (var station = new Station())
            {
                // 12.345 becomes 12.35 and -3 becomes -3.00; text that is not a number, and the
                // empty string, come back unchanged.
                Assert.Equal("12.35", station.Get(() => station.Form.Round("12.345")));
                Assert.Equal("-3.00", station.Get(() => station.Form.Round("-3")));
                Assert.Equal("P", station.Get(() => station.Form.Round("P")));
                Assert.Equal("", station.Get(() => station.Form.Round("")));
                Assert.Equal("n/a", station.Get(() => station.Form.Round("n/a")));
            }
        }

        [Fact]
        public void CheckedBandsBecomeTheConfigArrays()
        {
            Station.NewDatabase();
            using (var station = new Station("Current_enable=True"))
            {
                Config config = station.Form.Config_Parameter;
                station.Do(() =>
                {
                    TreeView tree = station.Form.treeView;
                    foreach (TreeNode root in tree.Nodes)
                        foreach (TreeNode band in root.Nodes)
                            band.Checked = false;
                    tree.Nodes[0].Nodes[0].Checked = true;   // GSM850,128,180mA
                    tree.Nodes[0].Nodes[2].Checked = true;   // DCS,512,160mA
                    tree.Nodes[2].Nodes[13].Checked = true;  // LTE BC40,39150,320mA
                });
                // SetOutputFile turns the checked nodes into the Config arrays. num counts checked
                // bands per tree group: two in the first and one in the third, matching the two
                // GSM entries and the one LTE entry.
                station.Call("SetOutputFile");
                Assert.Equal(new[] { 2, 0, 1, 0, 0 }, config.num);
                Assert.Equal(new[] { "GSM850", "DCS" }, config.gsm_band);
                Assert.Equal(new[] { 128, 512 }, config.gsm_chan);
                Assert.Equal(new[] { "180", "160" }, config.gsm_spc);
                Assert.Equal(new[] { "BC40" }, config.lte_band);
                Assert.Equal(new[] { 39150 }, config.lte_chan);
                Assert.Empty(config.wcdma_band);
                station.Do(() => { ((TextWriter)station.Field("SaveLogFile")).Close(); station.Form.SaveLogFile = null; });
            }
        }

        [Fact]
        public void ClosingClosesTheLogAndEndsItsOwnProcess()
        {
            Station.NewDatabase();
            // Deleted first, so whatever cmd.log holds afterwards comes only from this close.
            File.Delete(Path.Combine(Station.Folder, "cmd.log"));
            var station = new Station();
            // Opens the log, so there is one for disposal to close.
            station.Call("SetOutputFile");
            station.Dispose();
            Assert.Null(station.Form.SaveLogFile);
            Assert.Null(station.Field("m_DB"));
            string image = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            // cmd.log holds the arguments the close passed to cmd: a forced taskkill of this
            // process's own executable.
            Assert.Equal("/c taskkill /im " + image + " /f", File.ReadAllText(Path.Combine(Station.Folder, "cmd.log")).Trim());
        }
    }
}
