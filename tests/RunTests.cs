/*
 * Runs whole sequences by clicking Start, then checks the counters, today's Pass or Fail log and
 * the flag items the run writes into the phone's COM7.nv file. The constructor gives each test a
 * new database, removes the phone and report folders, and writes a fresh phone with PSN1. Counts
 * and the single log file per folder therefore start from nothing. Nv reads one item of that file
 * back as bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Runs from the Start button, with the stand-in phone on COM7.</summary>
    public class RunTests : IDisposable
    {
        private readonly string phone = Path.Combine(Station.Folder, "phone");
        private readonly string report = Path.Combine(Station.Folder, "report", DateTime.Now.ToString("yyyyMMdd"));

        public RunTests()
        {
            Station.NewDatabase();
            if (Directory.Exists(phone)) Directory.Delete(phone, true);
            if (Directory.Exists(report)) Directory.Delete(report, true);
            Station.Phone(7, "PSN1");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("QMSL_PHONE_PORT", null);
        }

        private byte[] Nv(int item)
        {
            // Each line holds an item number, a colon and hex bytes separated by spaces. First
            // throws if the item is absent.
            string line = File.ReadAllLines(Path.Combine(phone, "COM7.nv")).First(l => l.StartsWith(item + ":"));
            return line.Substring(line.IndexOf(':') + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        [Fact]
        public void PassThenNoPhoneFails()
        {
            using (var station = new Station("Flag_Write=GSM,LTETDDTEST"))
            {
                station.Run();
                Assert.Equal("7", station.Text("PORT"));
                string log = Directory.GetFiles(Path.Combine(report, "Pass")).Single();
                // The log file's name begins with the PSN and the IMEI that the run read.
                Assert.StartsWith("PSN1_351234567890125_", Path.GetFileName(log));
                string text = File.ReadAllText(log);
                Assert.Contains("Read PSN pass", text);
                Assert.Contains("Set phone mode MODE_FTM_F pass", text);
                Assert.Contains("Sync EFS pass", text);
                // Select(station.Text) reads each named control's text on the form's thread, in
                // the order given.
                Assert.Equal(new[] { "1", "1", "0", "100.00%" }, new[] { "TotalCount", "PassedCount", "FailedCount", "TestFPY" }.Select(station.Text));
                // This test and the failing one use different Flag_Write lists, and they check
                // different bytes of item 2499.
                Assert.Equal(80, Nv(2499)[2]);
                Assert.Equal(new byte[] { 232, 3 }, Nv(6853).Skip(26).Take(2));
                Assert.Equal("PASS", station.Field("TotalTestResult"));

                // With the port variable cleared the phone can't be found. The second run fails at
                // connecting, is still counted, and halves the first-pass yield.
                Environment.SetEnvironmentVariable("QMSL_PHONE_PORT", null);
                station.Run();
                Assert.Contains("Connect phone fail", File.ReadAllText(Directory.GetFiles(Path.Combine(report, "Fail")).Single()));
                Assert.Equal(new[] { "2", "1", "1", "50.00%" }, new[] { "TotalCount", "PassedCount", "FailedCount", "TestFPY" }.Select(station.Text));
                Assert.Equal("FAIL", station.Field("TotalTestResult"));
                // Start is enabled again after a failed run, so the next Run can click it.
                Assert.True(station.Get(() => ((Button)station.Field("Start")).Enabled));

                // A call box with no work class fails the run, which is still recorded.
                station.Form.Config_Parameter.Callbox_enable = true;
                // Settings are changed on the form's live Config_Parameter between runs, without
                // rewriting Config.xml.
                station.Form.Config_Parameter.Callbox_name = "8820";
                station.Run();
                Assert.Equal(new[] { "3", "2" }, new[] { "TotalCount", "FailedCount" }.Select(station.Text));
            }
        }

        [Fact]
        public void FailingRunFlagsThePhoneFailed()
        {
            // The phone has no MEID, so reading it fails the run before the sequence.
            using (var station = new Station("Flag_Write=LTE,LTETDDTEST", "Phone_MEIDRead_enable=True"))
            {
                station.Run();
                Assert.Equal("NV-Read", station.Get(() => station.Form.toolStripErrorCode.Text));
                Assert.Equal("1", station.Text("FailedCount"));
                Assert.Equal(70, Nv(2499)[6]);
                // After a failing run, bytes 26 and 27 of item 6853 stay 0, while the passing run
                // above set them.
                Assert.Equal(new byte[] { 0, 0 }, Nv(6853).Skip(26).Take(2));
                string log = File.ReadAllText(Directory.GetFiles(Path.Combine(report, "Fail")).Single());
                Assert.DoesNotContain("CommonTest", log);
            }
        }

        [Fact]
        public void SequenceRunsEnabledStepsInOrder()
        {
            // The sequence holds one enabled and one disabled CommonTest step, a GSM block with no
            // items, then a second CommonTest block.
            File.WriteAllText(Path.Combine(Station.Folder, "config", "Config_Order_Test.xml"),
                "<SeqInfo><CommonTest><TestItem Name='SetOnline' Enable='True'/><TestItem Name='SetFTM' Enable='False'/></CommonTest>" +
                "<GSMTest TestItemNumber='0'/><CommonTest><TestItem Name='SyncEfs' Enable='True'/></CommonTest></SeqInfo>");
            using (var station = new Station("Config_Name=Config_Order_Test.xml"))
            {
                station.Run();
                string log = File.ReadAllText(Directory.GetFiles(Path.Combine(report, "Pass")).Single());
                // Steps run in file order across blocks, and the disabled SetFTM step writes
                // nothing to the log.
                Assert.True(log.IndexOf("MODE_ONLINE_F pass") < log.IndexOf("Sync EFS pass"));
                Assert.DoesNotContain("MODE_FTM_F", log);
            }
        }

        [Fact]
        public void LoopTestRebootsThePhoneAndRunsAgain()
        {
            string adbPhone = Path.Combine(Station.Folder, "adbphone");
            Directory.CreateDirectory(adbPhone);
            // Reboots are counted in .reboots in that folder. It is deleted so the count starts
            // afresh.
            File.Delete(Path.Combine(adbPhone, ".reboots"));
            Environment.SetEnvironmentVariable("ADB_PHONE", adbPhone);
            try
            {
                using (var station = new Station("LoopTest_Enable=True"))
                {
                    station.Run();
                    // Run returns once the first loop run is counted, and by then the phone has
                    // been rebooted once.
                    Assert.Equal("1", File.ReadAllText(Path.Combine(adbPhone, ".reboots")).Trim());
                    // Turning the loop off lets the run already started finish as the second
                    // count, with no further reboot.
                    station.Form.Config_Parameter.LoopTest_Enable = false;
                    station.WaitFor(() => station.Text("TotalCount") == "2", 120);
                    Assert.Equal("2", station.Text("PassedCount"));
                    Assert.Equal("1", File.ReadAllText(Path.Combine(adbPhone, ".reboots")).Trim());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADB_PHONE", null);
            }
        }
    }
}
