/*
 * Runs the MES database helper against a local SQLite MES. Each test rebuilds mes.db from the
 * schema and seed scripts, adds a host row naming this machine on line L07, and points MES_DIR at
 * that folder. The tests cover connecting, order lists and their software versions, host and line
 * lookup, password checks, and result records with their station gate and statistics. A full
 * station run lists orders and writes its result, then fails once MES_DIR points where no database
 * exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataBaseHelper;
using Factory_tool_ralsaria;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
    /// <summary>The MES: the seeded database of the SqlServerDll stand-in on this machine.</summary>
    public class MesTests : IDisposable
    {
        /// <summary>
        /// The scripts are four folders above the test output folder, under stubs/sqlserver.
        /// </summary>
        private static readonly string Stubs = Path.Combine(Station.Folder, "..", "..", "..", "..", "stubs", "sqlserver");
        private readonly string mes = Path.Combine(Station.Folder, "mes");
        private readonly DbHerlpClass db = new DbHerlpClass();

        public MesTests()
        {
            Directory.CreateDirectory(mes);
            // Deleted first, so the scripts below build on an empty database instead of adding to
            // the last test's rows.
            File.Delete(Path.Combine(mes, "mes.db"));
            Sql(File.ReadAllText(Path.Combine(Stubs, "mes.sql")) + File.ReadAllText(Path.Combine(Stubs, "seed.sql")));
            // Registers this machine as a GSM host on line L07, which GetHostName and
            // GetLineNumber read back.
            Sql("insert into hosts values ('" + Environment.MachineName + "', 'GSM', 'L07')");
            // The helper finds its database through MES_DIR, as the run test below shows by
            // pointing it at a missing folder.
            Environment.SetEnvironmentVariable("MES_DIR", mes);
        }

        public void Dispose()
        {
            // Only tests that connected have a connection to release.
            if (db.isConnected)
                db.ReleaseConnect();
            Environment.SetEnvironmentVariable("MES_DIR", null);
        }

        private object Sql(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(mes, "mes.db")))
            {
                connection.Open();
                // Returns the first column of the first row the script yields, which the
                // assertions compare; the setup scripts' results are ignored.
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        private bool Connect()
        {
            // Host, user, password and database name the seeded MES accepts; the test below
            // changes each one in turn and expects the connect to fail.
            return db.ConnectToSql("localhost", "station", "station", "mes");
        }

        [Fact]
        public void ConnectsOnlyToThisMachineWithAUser()
        {
            Assert.False(db.ConnectToSql("mes.elsewhere", "station", "station", "mes"));
            Assert.False(db.ConnectToSql("localhost", "station", "wrong", "mes"));
            Assert.False(db.ConnectToSql("localhost", "station", "station", "nomes"));
            Assert.True(Connect());
            Assert.True(db.isConnected);
        }

        [Fact]
        public void OrdersListAndReadTheirSoftwareVersion()
        {
            Assert.True(Connect());
            // Names come back each followed by a comma, with work orders and FP orders in separate
            // lists.
            Assert.Equal("WO2026120001,WO2026120002,", db.GetOrederNameFromServer());
            Assert.Equal("FP2026120001,", db.GetFpOrederNameFromServer());
            string version = null;
            // The software version comes back through the ref argument.
            db.GetOrederItemsFromServer("WO2026120002", ref version);
            Assert.Equal("RALSARIA_SW_V1.2.4", version);
            db.GetFpOrederItemsFromServer("FP2026120001", ref version);
            Assert.Equal("RALSARIA_SW_V1.2.3", version);
            // An unknown order sets the version to empty instead of leaving the one from before.
            db.GetFpOrederItemsFromServer("NOSUCH", ref version);
            Assert.Equal("", version);
        }

        [Fact]
        public void LineAndHostComeFromTheHostTable()
        {
            Assert.True(Connect());
            Assert.Equal(Environment.MachineName, db.GetHostName());
            Assert.Equal("L07", db.GetLineNumber());
            // Looks up another host's line in the seeded host table.
            Assert.Equal("L01", db.GetHostName_Ass("station-pc"));
        }

        [Fact]
        public void UsersAreCheckedByPassword()
        {
            Assert.True(Connect());
            int level = 0;
            // On success the level comes back through the ref argument and IsUserOK is set.
            Assert.True(db.CheckUserPSW("admin", "admin123", ref level));
            Assert.Equal(9, level);
            Assert.True(db.IsUserOK);
            // A wrong password and an unknown user both return false.
            Assert.False(db.CheckUserPSW("admin", "admin", ref level));
            Assert.False(db.CheckUserPSW("nobody", "", ref level));
        }

        [Fact]
        public void ResultRecordsAreStoredAndCountedAndGateTheNextStation()
        {
            Assert.True(Connect());
            string version = null;
            // Chooses the order first, so the result row below is stored under WO2026120001.
            db.GetOrederItemsFromServer("WO2026120001", ref version);
            var result = new CFTRESULT_STRUCT();
            result.Clear();
            MyConvertion.CopyStringToArray("pass", result.gsmpassfail);
            MyConvertion.CopyStringToArray("E-12", result.szErrorCode);
            // A 255-character message fills the field up to its NUL and is stored whole, as the
            // length(detail) of 255 shows.
            MyConvertion.CopyStringToArray(new string('m', 255), result.szErrMessage);
            Assert.True(db.WriteCftStruct("SN1", result, "L07"));
            // The row joins sn, station number 5, the GSM verdict, error code, detail length, line
            // and the chosen order.
            Assert.Equal("SN1|5|pass|E-12|255|L07|WO2026120001",
                Sql("select sn || '|' || station || '|' || passfail || '|' || error_code || '|' || length(detail) || '|' || line || '|' || work_order from results where sn = 'SN1'"));

            // GSMTEST (5) follows WRITESN (4) on the route, WCDMATEST (7) follows GSMTEST.
            Assert.True(db.CheckBeforeStation("PSN20261213001", 0, ONLINE_STATION.GSMTEST));
            // SN1 is refused at GSMTEST yet admitted to WCDMATEST, whose gate is the GSMTEST pass
            // just written.
            Assert.False(db.CheckBeforeStation("SN1", 0, ONLINE_STATION.GSMTEST));
            Assert.True(db.CheckBeforeStation("SN1", 0, ONLINE_STATION.WCDMATEST));
            MyConvertion.CopyStringToArray("fail", result.gsmpassfail);
            Assert.True(db.WriteCftStruct("SN1", result, "L07"));
            // A newer fail record for station 5 now shuts WCDMATEST, so the gate goes by the
            // latest result.
            Assert.False(db.CheckBeforeStation("SN1", 0, ONLINE_STATION.WCDMATEST));

            // Statistics rows are written apart from results: a fail for SN1, then, after the
            // verdict turns to pass, a pass for SN2.
            Assert.True(db.WriteCftStructStatistic("SN1", result, "L07"));
            MyConvertion.CopyStringToArray("pass", result.gsmpassfail);
            Assert.True(db.WriteCftStructStatistic("SN2", result, "L07"));
            long total = 0, passed = 0;
            string begin = DateTime.Now.AddHours(-1).ToString(), end = DateTime.Now.AddHours(1).ToString();
            // The one-hour window on either side of now covers the rows just written. With only
            // the first flag set, they count as total 2 and passed 1; with only the third flag
            // set, none are found.
            db.GetCftStatic(Environment.MachineName, "L07", "WO2026120001", begin, end, new[] { true, false, false, false, false }, ref total, ref passed);
            Assert.Equal(new long[] { 2, 1 }, new[] { total, passed });
            db.GetCftStatic(Environment.MachineName, "L07", "WO2026120001", begin, end, new[] { false, false, true, false, false }, ref total, ref passed);
            Assert.Equal(0, total);

            MyConvertion.CopyStringToArray("pass", result.wcdmapassfail);
            // The coupling write adds SN3 with a WCDMA pass, and the wireless count below finds
            // two records, both passed.
            Assert.True(db.WriteCftStruct_coupling("SN3", result, "L07"));
            db.GetWirelessStatic(Environment.MachineName, "L07", "WO2026120001", begin, end, new[] { true, false, true, false, false }, ref total, ref passed);
            Assert.Equal(new long[] { 2, 2 }, new[] { total, passed });

            var gps = new WBGFRESULT_STRUCT();
            gps.Clear();
            // A cleared GPS struct is refused; once its verdict reads pass, it is stored.
            Assert.False(db.WriteCftStruct_GPS("SN4", gps));
            MyConvertion.CopyStringToArray("pass", gps.gpspassfail);
            Assert.True(db.WriteCftStruct_GPS("SN4", gps));
            var current = new CURRENTINFO_STRUCT("fail", "120", "", "", "", "", "", "", "Check Charger current fail", "210012");
            Assert.True(db.WriteCftStruct_Current("SN5", "fail", current, "L07"));
            // SN4 is stored as station 27 with no error code, and SN5 as station 24 with error
            // code 210012. nullif drops the lone separator when the error code is empty.
            Assert.Equal("27:pass,24:fail:210012", Sql("select group_concat(station || ':' || passfail || coalesce(nullif(':' || error_code, ':'), '')) from results where sn in ('SN4', 'SN5')"));
        }

        [Fact]
        public void TheStationListsOrdersAndRecordsItsRun()
        {
            // The serial given to Phone is the one the seed already admits to GSMTEST, as the gate
            // check above shows.
            Station.NewDatabase();
            Station.Phone(7, "PSN20261213001");
            try
            {
                using (var station = new Station("Database_enable=True", "Station_name=GSM"))
                {
                    var orders = (ComboBox)station.Field("OrderName");
                    // With the MES on and station GSM, the order box lists the work orders, and
                    // Start is disabled while none is chosen.
                    Assert.Equal(new[] { "WO2026120001", "WO2026120002" }, station.Get(() => orders.Items.Cast<string>().ToArray()));
                    Assert.False(station.Get(() => ((Button)station.Field("Start")).Enabled));
                    // Choosing an order shows its software version and this machine's line in the
                    // debug pane.
                    station.Do(() => orders.Text = "WO2026120001");
                    Assert.Contains("SW version = RALSARIA_SW_V1.2.3", station.Text("ShowDebugMessage"));
                    Assert.Contains("line = L07", station.Text("ShowDebugMessage"));
                    station.Do(() => orders.Text = "WO2026120002");
                    Assert.Contains("SW version = RALSARIA_SW_V1.2.4", station.Text("ShowDebugMessage"));
                    // The run's GSM result is then found in the MES as station 5.
                    station.Run();
                    Assert.Equal("PASS", station.Field("TotalTestResult"));
                    Assert.Equal("pass", Sql("select passfail from results where sn = 'PSN20261213001' and station = 5"));

                    // The MES gone, the result can't be written and the run fails.
                    Environment.SetEnvironmentVariable("MES_DIR", Path.Combine(mes, "gone"));
                    station.Run();
                    Assert.Equal("FAIL", station.Field("TotalTestResult"));
                    Assert.Equal("MES-End", station.Get(() => station.Form.toolStripErrorCode.Text));
                    Environment.SetEnvironmentVariable("MES_DIR", mes);
                }
                // A GPS station lists the FP orders instead.
                using (var station = new Station("Database_enable=True", "Station_name=GPS"))
                    Assert.Equal(new[] { "FP2026120001" }, station.Get(() => ((ComboBox)station.Field("OrderName")).Items.Cast<string>().ToArray()));
                // Without the MES an order typed in is only kept.
                using (var station = new Station())
                {
                    station.Do(() => ((ComboBox)station.Field("OrderName")).Text = "WO1");
                    Assert.Equal("WO1", station.Form.Config_Parameter.Station_ordername);
                }
            }
            finally
            {
                // Cleared in every case, so later tests do not see the port left over from this
                // run.
                Environment.SetEnvironmentVariable("QMSL_PHONE_PORT", null);
            }
        }
    }
}
