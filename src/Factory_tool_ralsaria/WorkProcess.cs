/*
 * Drives a phone through one station run. Initial opens the QMSL connection and then the
 * instruments through InitCallBox and InitCableLoss. Work_All reads the NV numbers, optionally
 * asks the MES about the previous station, and walks the children of SeqInfo in the named sequence
 * file, sending CommonTest blocks to CommonTest and the rest to virtual per-technology hooks; it
 * ends with CurrentTest when that is enabled. Failures log, usually show an error code on the form
 * and return false, and CloseModule disconnects the phone.
 */
using System;
using System.Text;
using System.Threading;
using System.Xml;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// One test run on the phone: connect it, read its numbers, run the blocks of the sequence
    /// file in their order, and close. The instrument work is the subclasses': the base runs the
    /// phone's own steps only.
    /// </summary>
    public class WorkProcess
    {
        /// <summary>NV items that hold the phone's numbers.</summary>
        public const ushort NV_PSN = 2497;
        /// <summary>
        /// Decoded in ReadPhoneNumbers: IMEI as packed BCD digits, MEID as a 56-bit hex number, and
        /// the PSN item as ASCII text.
        /// </summary>
        public const ushort NV_IMEI = 550;
        public const ushort NV_MEID = 1943;

        public Ralsaria m_form;
        /// <summary>
        /// Created with each WorkProcess; Initial connects it, CloseModule disconnects it, and
        /// every phone call in between goes through it.
        /// </summary>
        public QMSLWrapper m_qmsl;
        public Adb AdbControl;
        /// <summary>
        /// Zero means no phone is connected; Initial sets it on success and clears it on failure.
        /// </summary>
        public ushort port = 0;
        public string PSNNumber = "";
        public string IMEINumber = "";
        public string MEIDNumber = "";
        /// <summary>
        /// Holds the values of the current CommonTest ADB item; ADB_Error and ADB_Mess are put back
        /// to "fail" and "" after each ADB_CMD item.
        /// </summary>
        protected string ADB_CMD = "";
        protected string ADB_Mess = "";
        protected string ADB_Error = "fail";

        public WorkProcess(Ralsaria rf_form)
        {
            m_form = rf_form;
            m_qmsl = new QMSLWrapper();
            AdbControl = new Adb(rf_form);
        }

        /// <summary>
        /// Each hook defaults to a pass, so a sequence block that a subclass does not override
        /// succeeds without doing anything.
        /// </summary>
        public virtual bool InitCallBox() { return true; }
        public virtual bool InitCableLoss() { return true; }
        public virtual bool WCN_test() { return true; }
        public virtual bool Nonsignal_CDMA() { return true; }
        public virtual bool Nonsignal_WCDMA_Fake() { return true; }
        public virtual bool Nonsignal_WCDMA() { return true; }
        public virtual bool Nonsignal_LTE(string Mode) { return true; }
        public virtual bool Nonsignal_GSM() { return true; }
        public virtual bool GPS_test() { return true; }

        /// <summary>
        /// Connects the phone (QPHONEMS: on the port auto start found, else the first that answers)
        /// and readies the instruments.
        /// </summary>
        public bool Initial()
        {
            m_form.AddStringtoLog("Connect phone", MessageType.LOG_NORMAL);
            bool connected;
            uint mode = 0;
            if (m_form.AutoStartPort != 0)
            {
                // the port that auto start found the phone's diag port on
                m_qmsl.ConnectPhoneatPort(m_form.AutoStartPort);
                // A mode query that returns 1 is taken as proof that the port answers.
                connected = m_qmsl.GetPhoneMode(ref mode) == 1;
                port = connected ? m_form.AutoStartPort : (ushort)0;
            }
            else
                connected = m_qmsl.Connect(ref port, 0);
            if (!connected)
            {
                m_form.AddStringtoLog("Connect phone fail, port = " + port, MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Port-QMSL");
                port = 0;
                return false;
            }
            m_form.ShowPortNumber(port.ToString());
            m_form.AddStringtoLog("Connect phone pass, port = " + port, MessageType.LOG_NORMAL);
            // The call box comes first, then the cable loss; either returning false ends Initial,
            // and in the base both pass.
            if (!InitCallBox())
                return false;
            return InitCableLoss();
        }

        /// <summary>
        /// Reads the numbers the settings ask for, then runs each block of the sequence file in
        /// its order; the first failing block ends the run.
        /// </summary>
        public bool Work_All()
        {
            // Runs before the MES check, so an NV read failure stops the run without touching the
            // database. With PSN reading on, ShowUUTNumber is called before CheckBeforeStation
            // asks the form for the unit number.
            if (!ReadPhoneNumbers())
                return false;
            if (m_form.Config_Parameter.Database_enable && !CheckBeforeStation())
                return false;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);
            // Makes only the first WCNTest block call WCN_test; later ones pass untouched.
            bool wcnDone = false;
            // The root element must be SeqInfo, or SelectSingleNode gives null and this throws.
            // Children with other names, comments included, match no case and pass.
            foreach (XmlNode block in doc.SelectSingleNode("SeqInfo").ChildNodes)
            {
                bool pass = true;
                switch (block.Name)
                {
                    case "CommonTest": pass = CommonTest(block); break;
                    case "GSMTest": pass = Nonsignal_GSM(); break;
                    case "WCDMATest": pass = Nonsignal_WCDMA(); break;
                    case "WCDMATest_Fake": pass = Nonsignal_WCDMA_Fake(); break;
                    case "LTEFDDTest": pass = Nonsignal_LTE("FDD"); break;
                    case "LTETDDTest": pass = Nonsignal_LTE("TDD"); break;
                    case "CDMATest": pass = Nonsignal_CDMA(); break;
                    case "GPSTest": pass = GPS_test(); break;
                    case "WCNTest":
                        // WCN_test runs every WCNTest block itself.
                        if (!wcnDone)
                            pass = WCN_test();
                        wcnDone = true;
                        break;
                }
                if (!pass)
                {
                    m_form.AddStringtoLog(block.Name + " fail", MessageType.LOG_ERROR);
                    return false;
                }
            }
            // Reached only when every block passed, and it runs only if the settings enable it.
            if (m_form.Config_Parameter.Current_enable)
                return CurrentTest();
            return true;
        }

        /// <summary>
        /// The bands checked in the form's tree: for each, the phone transmits on its channel and
        /// the power supply measures the current, judged against the band's limit in mA. A band
        /// over its limit fails the run.
        /// </summary>
        public bool CurrentTest()
        {
            Config config = m_form.Config_Parameter;
            PowerSupply_2306 supply = new PowerSupply_2306();
            if (!supply.InitPowerSupply(config.PowerSupply_address, config.PowerSupply_port))
            {
                m_form.AddStringtoLog("Power supply not found: " + supply.Info, MessageType.LOG_ERROR);
                m_form.ShowErrorCode("PS-Init");
                return false;
            }
            supply.SetVoltLevel(3.8);
            supply.SetCurrentLevel(3);
            supply.SetOutputState("ON");
            // The finally turns the output off on every exit, including the early returns and any
            // exception.
            try
            {
                // FTM mode is needed before the FTMSetMode calls below.
                if (!Set_Mode_online(false))
                    return false;
                string[] techs = { "GSM", "WCDMA", "LTE", "CDMA", "TDSCDMA" };
                string[][] bands = { config.gsm_band, config.wcdma_band, config.lte_band, config.cdma_band, config.tdscdma_band };
                int[][] channels = { config.gsm_chan, config.wcdma_chan, config.lte_chan, config.cdma_chan, config.tdscdma_chan };
                string[][] limits = { config.gsm_spc, config.wcdma_spc, config.lte_spc, config.cdma_spc, config.tdscdma_spc };
                bool pass = true;
                // Counts every band attempted, whether or not it transmitted.
                config.bands_run = 0;
                for (int i = 0; i < techs.Length; i++)
                    for (int k = 0; k < config.num[i]; k++)
                    {
                        string tech = techs[i], band = bands[i][k], channel = channels[i][k].ToString();
                        double amps = 0;
                        // The chain stops at the first failing call, yet FTMSetTxOFF below still
                        // runs for every band.
                        bool transmitting = m_qmsl.FTMSetMode(tech, band) && m_qmsl.FTMSetChan(channels[i][k]) && m_qmsl.FTMSetTxON() == 1;
                        if (transmitting)
                            supply.GetCurrentMeas(ref amps);
                        m_qmsl.FTMSetTxOFF();
                        config.bands_run++;
                        // Amps become mA with one decimal, so 0.2345 A gives 234.5; a band that
                        // never transmitted reports an empty result.
                        string name = tech + "_" + band + "_Current", result = transmitting ? (amps * 1000).ToString("F1") : "";
                        string low = "0", high = limits[i][k], unit = "mA", code = "Current-" + band, comment = "", level = "";
                        m_form.AddStringtoLog(tech + " " + band + " " + channel + ": " + result + " mA, limit " + high + " mA", MessageType.LOG_NORMAL);
                        // A band over its limit only clears pass, so every band is still measured;
                        // with a limit of 250, a reading of 234.5 mA passes. A false from
                        // DeterminePassFailForSubTests below instead ends the test at once.
                        pass &= transmitting && amps * 1000 <= Convert.ToDouble(high);
                        // The same level string stands in for both the output and the input level
                        // arguments.
                        if (!m_form.DeterminePassFailForSubTests(ref name, ref result, ref low, ref high, ref unit, ref code, ref comment, ref tech, ref level, ref level, channel, band, channel))
                            return false;
                    }
                return pass;
            }
            finally
            {
                supply.SetOutputState("OFF");
            }
        }

        /// <summary>
        /// The phone's own steps, each TestItem with Enable="True": SetOnline, SetFTM, SyncEfs,
        /// Sleep (Time_ms), ADB_CMD (CMD, optional Message and Error, five tries) and ADB (CMD).
        /// </summary>
        public bool CommonTest(XmlNode block)
        {
            foreach (XmlNode item in block.SelectNodes("TestItem"))
            {
                // Enable must be exactly True; a missing attribute reads as empty and skips the
                // item.
                if (Attribute(item, "Enable") != "True")
                    continue;
                string name = Attribute(item, "Name");
                m_form.AddStringtoLog("CommonTest " + name, MessageType.LOG_NORMAL);
                switch (name)
                {
                    case "SetOnline":
                        if (!Set_Mode_online(true)) return false;
                        break;
                    case "SetFTM":
                        if (!Set_Mode_online(false)) return false;
                        break;
                    case "SyncEfs":
                        if (!Sync_EFS()) return false;
                        break;
                    case "Sleep":
                        // A missing Time_ms reads as an empty string, which Convert.ToInt32
                        // rejects with a FormatException.
                        Thread.Sleep(Convert.ToInt32(Attribute(item, "Time_ms")));
                        break;
                    case "ADB_CMD":
                        // With no Error attribute the previous value stays, and that value is
                        // "fail" after the reset below.
                        if (Attribute(item, "Error") != "") ADB_Error = Attribute(item, "Error");
                        ADB_Mess = Attribute(item, "Message");
                        ADB_CMD = Attribute(item, "CMD");
                        bool sent = false;
                        // Makes up to five attempts, stopping at the first that Send_CMD reports
                        // as sent.
                        for (int k = 0; k < 5 && !sent; k++)
                            sent = AdbControl.Send_CMD(ADB_CMD, ADB_Mess, ADB_Error);
                        ADB_Error = "fail";
                        ADB_Mess = "";
                        if (!sent)
                        {
                            m_form.ShowErrorCode("ADB-CMD");
                            return false;
                        }
                        break;
                    case "ADB":
                        ADB_CMD = Attribute(item, "CMD");
                        // The result of AdbCmd is not checked, so an ADB item never fails the
                        // block.
                        AdbControl.AdbCmd(ADB_CMD);
                        break;
                }
            }
            return true;
        }

        private static string Attribute(XmlNode item, string name)
        {
            XmlAttribute attribute = item.Attributes[name];
            return attribute == null ? "" : attribute.Value;
        }

        /// <summary>
        /// Asks the MES whether the unit passed the station before this one on its route.
        /// </summary>
        private bool CheckBeforeStation()
        {
            Config config = m_form.Config_Parameter;
            DataBaseHelper.DbHerlpClass mes = new DataBaseHelper.DbHerlpClass();
            // The station check runs only when the connection opened, and either step failing
            // gives false.
            bool passed = mes.ConnectToSql(config.m_strSever, config.m_strUser, config.m_strPassword, config.m_strDatabase)
                && mes.CheckBeforeStation(m_form.ReadUUTNumber(), 0, m_form.station);
            // The connection is released on both outcomes, but only if one was made.
            if (mes.isConnected)
                mes.ReleaseConnect();
            if (!passed)
            {
                m_form.AddStringtoLog("Check before station fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("MES-Before");
                return false;
            }
            m_form.AddStringtoLog("Check before station pass", MessageType.LOG_NORMAL);
            return true;
        }

        private bool ReadPhoneNumbers()
        {
            Config config = m_form.Config_Parameter;
            // One buffer is shared by the three reads, and ReadItem clears it before each.
            byte[] data = new byte[QMSLWrapper.DIAG_NV_ITEM_DATA_SIZE];
            if (config.Phone_PSNRead_enable)
            {
                if (!ReadItem(NV_PSN, data, "PSN"))
                    return false;
                // Takes the ASCII text up to the first NUL and trims it; a leading NUL gives an
                // empty PSN.
                PSNNumber = Encoding.ASCII.GetString(data, 0, Math.Max(0, Array.IndexOf(data, (byte)0))).Trim();
                m_form.ShowUUTNumber(PSNNumber);
            }
            if (config.Phone_IMEIRead_enable)
            {
                if (!ReadItem(NV_IMEI, data, "IMEI"))
                    return false;
                // BCD, low nibble first, after a length byte; the first nibble is the type.
                StringBuilder imei = new StringBuilder();
                // Byte 1 gives only its high nibble and bytes 2 to 8 give both, for 15 digits in
                // all. For example, data[1] 0x3A and data[2] 0x21 start the string with 3, 1, 2.
                for (int i = 1; i <= 8; i++)
                {
                    if (i > 1) imei.Append(data[i] & 0x0F);
                    imei.Append(data[i] >> 4);
                }
                IMEINumber = imei.ToString();
                m_form.ShowIMEINumber(IMEINumber);
            }
            if (config.Phone_MEIDRead_enable)
            {
                if (!ReadItem(NV_MEID, data, "MEID"))
                    return false;
                // Reads the first seven bytes as a little-endian number, masks off the top byte
                // and prints 14 upper-case hex digits; bytes 01 02 03 04 05 06 07 FF give
                // 07060504030201.
                MEIDNumber = (BitConverter.ToUInt64(data, 0) & 0x00FFFFFFFFFFFFFF).ToString("X14");
                m_form.ShowMEIDNumber(MEIDNumber);
            }
            return true;
        }

        private bool ReadItem(ushort item, byte[] data, string name)
        {
            ushort status = 0;
            Array.Clear(data, 0, data.Length);
            // ref data[0] hands the native call the start of the array; a zero return and a
            // nonzero status both count as failure.
            if (m_qmsl.ReadNV(item, ref data[0], data.Length, ref status) == 0 || status != 0)
            {
                m_form.AddStringtoLog("Read " + name + " fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("NV-Read");
                return false;
            }
            m_form.AddStringtoLog("Read " + name + " pass", MessageType.LOG_NORMAL);
            return true;
        }

        /// <summary>
        /// Online when true, FTM when false.
        /// </summary>
        public bool Set_Mode_online(bool online)
        {
            QMSLWrapper.mode_enum_type mode = online ? QMSLWrapper.mode_enum_type.MODE_ONLINE_F : QMSLWrapper.mode_enum_type.MODE_FTM_F;
            if (!m_qmsl.ChangeModeCONTROL_F((int)mode))
            {
                m_form.AddStringtoLog("Set phone mode " + mode + " fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Mode-Set");
                return false;
            }
            m_form.AddStringtoLog("Set phone mode " + mode + " pass", MessageType.LOG_NORMAL);
            return true;
        }

        public bool Sync_EFS()
        {
            // Starts at 1, so if the call leaves it unwritten the sync counts as failed. Only this
            // status is judged, and unlike the other steps no error code is shown.
            byte status = 1;
            m_qmsl.EFS2_SyncWithWait(new StringBuilder("/"), 10000, ref status);
            if (status != 0)
            {
                m_form.AddStringtoLog("Sync EFS fail", MessageType.LOG_ERROR);
                return false;
            }
            m_form.AddStringtoLog("Sync EFS pass", MessageType.LOG_NORMAL);
            return true;
        }

        public virtual bool Close()
        {
            // The base opens no instrument.
            return true;
        }

        public void CloseModule()
        {
            // Ends the QMSL session that Initial opened; Close is separate and shuts the
            // subclasses' instruments.
            m_qmsl.Disconnect();
        }
    }
}
