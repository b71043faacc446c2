using System;
using System.Globalization;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// The CMW500 call box: the RFtest placeholders over its SCPI. For each band and channel the
    /// generator sends OLVL on the downlink and the analyzer expects ILVL on the uplink, both
    /// through the cable loss tables; the phone is handed over to that channel; then each enabled
    /// item is judged on the measurement that its name names.
    /// </summary>
    class CMW500 : RFtest
    {
        private GPIBClass CallBox = new GPIBClass();

        public CMW500(Ralsaria rf_form)
            : base(rf_form)
        {
        }

        public override bool InitCallBox()
        {
            if (!CallBox.IdentifyTestSet(m_form.Config_Parameter.Callbox_address, m_form.Config_Parameter.Callbox_port))
            {
                m_form.AddStringtoLog("Call box not found: " + CallBox.Info, MessageType.LOG_ERROR);
                m_form.ShowErrorCode("CB-Init");
                return false;
            }
            m_form.AddStringtoLog("Call box: " + CallBox.Info.Trim(), MessageType.LOG_NORMAL);
            CallBox.SendCommand("*RST");
            CallBox.SendCommand("*CLS");
            return true;
        }

        /// <summary>
        /// The generator off and the call box's session closed.
        /// </summary>
        public override bool Close()
        {
            CallBox.SendCommand("SOUR:GPRF:GEN:STAT OFF");
            CallBox.Close();
            return true;
        }

        /// <summary>
        /// The loss at freq (MHz) from the MAIN or DIV table, TX or RX column: linear between the
        /// two rows around it, the end row's value beyond the table.
        /// </summary>
        public double CableLoss(double freq, bool main, bool rx)
        {
            double[] freqs = main ? Main_Cable_Freq : Div_Cable_Freq;
            double[] losses = main ? (rx ? Main_Cable_Loss_RX : Main_Cable_Loss) : (rx ? Div_Cable_Loss_RX : Div_Cable_Loss);
            int last = CableLossFreqNumber - 1;
            if (last < 0)
                return 0;
            if (freq <= freqs[0])
                return losses[0];
            for (int i = 0; i < last; i++)
                if (freq <= freqs[i + 1])
                    return losses[i] + (losses[i + 1] - losses[i]) * (freq - freqs[i]) / (freqs[i + 1] - freqs[i]);
            return losses[last];
        }

        private static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The generator on at mhz, level dBm at the phone through a cable of loss dB.
        /// </summary>
        private void Generate(double mhz, string loss, string level)
        {
            CallBox.SendCommand("SOUR:GPRF:GEN:RFS:FREQ " + Number(mhz * 1e6));
            CallBox.SendCommand("SOUR:GPRF:GEN:RFS:EATT " + loss);
            CallBox.SendCommand("SOUR:GPRF:GEN:RFS:LEV " + level);
            CallBox.SendCommand("SOUR:GPRF:GEN:STAT ON");
        }

        /// <summary>
        /// Generator on the downlink at OLVL and analyzer on the uplink expecting ILVL, each with
        /// the loss at its frequency.
        /// </summary>
        private bool SetUp(string tech, string scpiTech, bool main)
        {
            try
            {
                double dl = Convert.ToDouble(GetFreqFromChannel(tech, BC, Channel, false));
                double ul = Convert.ToDouble(GetFreqFromChannel(tech, BC, Channel, true));
                Generate(dl, Number(CableLoss(dl, main, true)), OLVL);
                CallBox.SendCommand("CONF:" + scpiTech + ":MEAS:RFS:FREQ " + Number(ul * 1e6));
                CallBox.SendCommand("CONF:" + scpiTech + ":MEAS:RFS:EATT " + Number(CableLoss(ul, main, false)));
                CallBox.SendCommand("CONF:" + scpiTech + ":MEAS:RFS:ENP " + ILVL);
                m_form.AddStringtoLog(scpiTech + " call box set: DL " + dl + " MHz " + OLVL + " dBm, UL " + ul + " MHz " + ILVL + " dBm", MessageType.LOG_NORMAL);
                return true;
            }
            catch (Exception ex)
            {
                m_form.AddStringtoLog(ex.Message, MessageType.LOG_ERROR);
                m_form.ShowErrorCode("CB-Set");
                return false;
            }
        }

        /// <summary>
        /// Measures the uplink, then judges each enabled item: a name with Power, Freq, EVM or
        /// Phase takes that analyzer value; one with Rx takes the level the phone reports. Each
        /// item's error code is its name.
        /// </summary>
        private bool Judge(string tech, string scpiTech, string rxLevel)
        {
            CallBox.SendCommand("INIT:" + scpiTech + ":MEAS:MEV");
            string[] measurement = CallBox.ReadWrite("FETC:" + scpiTech + ":MEAS:MEV?").Split(',');
            m_form.AddStringtoLog(scpiTech + " measured " + string.Join(",", measurement) + ", Rx " + rxLevel, MessageType.LOG_NORMAL);
            string dlch = GETDL(tech, Convert.ToUInt16(Channel), BC).ToString();
            for (int j = 0; j < TestName.Length; j++)
            {
                if (!Enable[j])
                    continue;
                string name = TestName[j].ToUpperInvariant();
                string result = "";
                if (name.Contains("POWER")) result = measurement[1];
                else if (name.Contains("FREQ")) result = measurement[2];
                else if (name.Contains("EVM") || name.Contains("PHASE")) result = measurement[3];
                else if (name.Contains("RX")) result = rxLevel;
                ErrorCode = TestName[j];
                string comment = "";
                if (!m_form.DeterminePassFailForSubTests(ref TestName[j], ref result, ref Lowspc[j], ref Highspc[j], ref Unit[j], ref ErrorCode,
                    ref comment, ref Technology, ref OLVL, ref ILVL, Channel, BC, dlch))
                {
                    m_form.ShowErrorCode(ErrorCode);
                    return false;
                }
            }
            return true;
        }

        public override bool CallBox_GSM_Ini() { return SetUp("GSM", "GSM", true); }

        public override bool QC_GSM_HandOver()
        {
            if (m_qmsl.FTM_GSM_BER_Handover_NoLoopbackConfig(Convert.ToUInt16(Channel), BC, 0, 3, 0, Convert.ToByte(PCL)) != 1)
            {
                m_form.AddStringtoLog("GSM handover fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GSM-HO");
                return false;
            }
            m_form.AddStringtoLog("GSM handover pass: " + BC + " " + Channel + " PCL " + PCL, MessageType.LOG_NORMAL);
            return true;
        }

        public override bool CallBox_GSM_Read()
        {
            ushort status = 0;
            uint rssi = 0;
            short rx = 0;
            m_qmsl.FTM_GSM_BER_RX_LEVEL_REQ(ref status, ref rssi, ref rx);
            return Judge("GSM", "GSM", status == 0 ? Number(rx / 10.0) : "");
        }

        public override bool CallBox_WCDMA_Ini(bool Main) { return SetUp("WCDMA", "WCDMA", Main); }

        public override bool CallBox_WCDMA_Fake_Ini(bool Main) { return SetUp("WCDMA", "WCDMA", Main); }

        /// <summary>
        /// Hands the phone over to the downlink of Channel; ILVL is its uplink power.
        /// </summary>
        public override bool QC_WCDMA_HandOver()
        {
            ushort status = 0;
            ushort dl = GETDL("WCDMA", Convert.ToUInt16(Channel), BC);
            if (m_qmsl.FTM_WCDMA_BER_Handover(0, 24, 0, 0, 1, 0, 3, 8, 15, dl) != 1
                || m_qmsl.FTM_WCDMA_BER_SET_UL_POWER(1, (short)(Convert.ToDouble(ILVL, CultureInfo.InvariantCulture) * 10), ref status) != 1 || status != 0)
            {
                m_form.AddStringtoLog("WCDMA handover fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("WCDMA-HO");
                return false;
            }
            m_form.AddStringtoLog("WCDMA handover pass: DL " + dl, MessageType.LOG_NORMAL);
            return true;
        }

        public override bool CallBox_WCDMA_Read()
        {
            ushort status = 0;
            short agc = 0, rx = 0;
            m_qmsl.FTM_WCDMA_BER_RX_LEVEL_REQ(0, ref status, ref agc, ref rx);
            return Judge("WCDMA", "WCDMA", status == 0 ? rx.ToString() : "");
        }

        public override bool CallBox_LTE_Ini(string Mode, bool Main) { return SetUp(Mode, "LTE", Main); }

        /// <summary>
        /// Moves the phone to the downlink of Channel and sets its uplink to ILVL dBm.
        /// </summary>
        public override bool QC_LTE_HandOver(string Mode)
        {
            m_qmsl.FTM_LTE_NS_HANDOVER((byte)(Convert.ToByte(BC) - 1), GETDL(Mode, Convert.ToUInt16(Channel), BC), ref bReturnStatus);
            if (bReturnStatus == 0)
                m_qmsl.FTM_LTE_NS_CONFIG_UL_POWER(0, 2, (short)Convert.ToDouble(ILVL, CultureInfo.InvariantCulture), ref bReturnStatus);
            if (bReturnStatus != 0)
            {
                m_form.AddStringtoLog("LTE handover fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-HO");
                return false;
            }
            m_form.AddStringtoLog("LTE handover pass: " + BC + " " + Channel, MessageType.LOG_NORMAL);
            return true;
        }

        public override bool CallBox_LTE_Read(string Mode)
        {
            short agc = 0, rx = 0;
            uint status = 0;
            m_qmsl.FTM_LTE_NS_GET_DL_LEVEL(0, ref agc, ref rx, ref status);
            return Judge(Mode, "LTE", status == 0 ? Number(rx / 10.0) : "");
        }

        /// <summary>
        /// A tone GPS_Offset MHz above L1 at GPS_OLVL dBm, with the GPS block's own loss.
        /// </summary>
        public override bool GPS_CW_Send()
        {
            Generate(1575.42 + GPS_Offset, GPS_Loss, Number(GPS_OLVL));
            m_form.AddStringtoLog("GPS CW sent: " + GPS_OLVL + " dBm", MessageType.LOG_NORMAL);
            return true;
        }
    }
}
