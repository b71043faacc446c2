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
        public const ushort NV_IMEI = 550;
        public const ushort NV_MEID = 1943;

        public Ralsaria m_form;
        public QMSLWrapper m_qmsl;
        public Adb AdbControl;
        public ushort port = 0;
        public string PSNNumber = "";
        public string IMEINumber = "";
        public string MEIDNumber = "";
        protected string ADB_CMD = "";
        protected string ADB_Mess = "";
        protected string ADB_Error = "fail";

        public WorkProcess(Ralsaria rf_form)
        {
            m_form = rf_form;
            m_qmsl = new QMSLWrapper();
            AdbControl = new Adb(rf_form);
        }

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
        /// Connects the phone (QPHONEMS, the port it answers on) and readies the instruments.
        /// </summary>
        public bool Initial()
        {
            m_form.AddStringtoLog("Connect phone", MessageType.LOG_NORMAL);
            if (!m_qmsl.Connect(ref port, 0))
            {
                m_form.AddStringtoLog("Connect phone fail, port = " + port, MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Port-QMSL");
                port = 0;
                return false;
            }
            m_form.ShowPortNumber(port.ToString());
            m_form.AddStringtoLog("Connect phone pass, port = " + port, MessageType.LOG_NORMAL);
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
            if (!ReadPhoneNumbers())
                return false;
            if (m_form.Config_Parameter.Database_enable && !CheckBeforeStation())
                return false;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);
            bool wcnDone = false;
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
            return true;
        }

        /// <summary>
        /// The phone's own steps, each TestItem with Enable="True": SetOnline, SetFTM, SyncEfs,
        /// Sleep (Time_ms), ADB_CMD (CMD, optional Message and Error, five tries) and ADB (CMD).
        /// </summary>
        public bool CommonTest(XmlNode block)
        {
            foreach (XmlNode item in block.SelectNodes("TestItem"))
            {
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
                        Thread.Sleep(Convert.ToInt32(Attribute(item, "Time_ms")));
                        break;
                    case "ADB_CMD":
                        if (Attribute(item, "Error") != "") ADB_Error = Attribute(item, "Error");
                        ADB_Mess = Attribute(item, "Message");
                        ADB_CMD = Attribute(item, "CMD");
                        bool sent = false;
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
            bool passed = mes.ConnectToSql(config.m_strSever, config.m_strUser, config.m_strPassword, config.m_strDatabase)
                && mes.CheckBeforeStation(m_form.ReadUUTNumber(), 0, m_form.station);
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
            byte[] data = new byte[128];
            if (config.Phone_PSNRead_enable)
            {
                if (!ReadItem(NV_PSN, data, "PSN"))
                    return false;
                PSNNumber = Encoding.ASCII.GetString(data, 0, Math.Max(0, Array.IndexOf(data, (byte)0))).Trim();
                m_form.ShowUUTNumber(PSNNumber);
            }
            if (config.Phone_IMEIRead_enable)
            {
                if (!ReadItem(NV_IMEI, data, "IMEI"))
                    return false;
                // BCD, low nibble first, after a length byte; the first nibble is the type.
                StringBuilder imei = new StringBuilder();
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
                MEIDNumber = (BitConverter.ToUInt64(data, 0) & 0x00FFFFFFFFFFFFFF).ToString("X14");
                m_form.ShowMEIDNumber(MEIDNumber);
            }
            return true;
        }

        private bool ReadItem(ushort item, byte[] data, string name)
        {
            ushort status = 0;
            Array.Clear(data, 0, data.Length);
            m_qmsl.ReadNV(item, ref data[0], data.Length, ref status);
            if (status != 0)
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

        public bool Close()
        {
            return true;
        }

        public void CloseModule()
        {
            m_qmsl.Disconnect();
        }
    }
}
