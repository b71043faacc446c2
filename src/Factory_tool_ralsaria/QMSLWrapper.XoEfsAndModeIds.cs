using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        #region enhanced_XO_Cal_V2



        public struct Calibration_Coef_v2
        {
            public int version;           // Fine XO Cal version
            public int xo_adc_intercept;  // XO ADC value at 25 Degree C
            public int c0;                // Coefficients of 4th order polynimal for xo_adc vs
            public int c1;                //     temperature. xo_adc_angle relationship
            public int c2;                // f(x) = c0 + c1x + c2x^2 + c3x^3 + c4x^4
            public int c3;
            public int c4;
            public int t0p;               // temperature at which the predicted
                                          // freq error is zero in DegreeC
            public UInt16 pred_poly_residual;// offset applied to predict_poly param
            public Byte ft_qual_ind;         // Indicates the Final trim Quality
            public Byte xo_trim;          // XO Trim used
        }

        /// <summary>
        /// version_str_buf is marshalled as a fixed 256-byte inline block. SizeConst must stay 256
        /// or every later field in the packet moves.
        /// </summary>
        public struct TCXOMGR_Cal_Info_Pkt
        {
            public int version;                 // TCXOMGR Version XO CAL INFO Packet V2
            public Byte enabled;                // This flag indicates whether TCXOMGR is used for calibration
            public Byte activation_state;       // Indicates State of TCXOMGR in which
                                                // temperature related results should be */
            public uint version_string_length;  // Actual number of ASCII-Z version string bytes
                                                // including trailing NULL = How many bytes are in version_str_buf"
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] version_str_buf;      // Build Id string version number;

            public Byte cali_type;              // Calibration type: BACKUP or FINAL
            public SignedTempPair MSM_temp;     //MSM temperature reading
            public SignedTempPair PA_temp;      // PA temperature reading
            public SignedTempPair PMIC_temp;    // PMIC temperature reading
            public TempRange temp_range;
            public Boolean temp_span_flag;      // Indicates if requested temperature span was achieved
            public Byte fail_reason;

        }
        /// <summary>
        /// Each pair is two signed 16-bit readings, so temperatures below zero are kept.
        /// </summary>
        public struct SignedTempPair
        {
            public Int16 xo;      // Temperature related to XO in Degrees Celsius
            public Int16 tsens;      // Temperature related to tsens in Degrees Celsius
        }

        public struct TempRange
        {
            public SignedTempPair min;        //Minimum Temperature reached over all the readings collected for calibration
            public SignedTempPair max;        // Maximum Temperature reached over all the readings collected for calibration 
        }

        /// <summary>
        /// This runs the sample-collection stage of the enhanced XO calibration. It returns true
        /// only when the library call succeeds and the phone reports the expected state. On
        /// failure, failreason receives the numeric fail_reason from the response.
        /// </summary>
        public bool FTMXOCollectSamplesV2(string tech, uint freq_offset_Hz, uint temp_span_ms, ushort min_samples, ushort max_samples, ushort substage_time,
          ushort timeout, uint rx_freq_kHz, UInt16 state, ref short failreason)
        {
            FTM_ENH_XO_Cal_Request enh_req = new FTM_ENH_XO_Cal_Request();
            enh_req.iReserved1 = 0;
            enh_req.iOffset = freq_offset_Hz;
            enh_req.iTemp_Span = temp_span_ms;
            enh_req.iMin_ft_samples = min_samples;
            enh_req.iMax_ft_samples = max_samples;
            enh_req.iSubstage_Time = substage_time;
            enh_req.iTimeOut = timeout;

            // Any other tech string leaves iTechnology at its default of 0, which is the same
            // value as "CDMA".
            if (tech == "CDMA") enh_req.iTechnology = 0;
            else if (tech == "WCDMA") enh_req.iTechnology = 1;
            else if (tech == "GSM") enh_req.iTechnology = 2;
            enh_req.iReserved2 = 0;
            enh_req.iReserved3 = 0;
            enh_req.iRxFreq = rx_freq_kHz;
            // The value 3 is passed on every call, so the caller cannot choose what is written to
            // NV.
            enh_req.iWrite_NV = 3; //0-No NV,1-backup,2-Final,3-Both;

            FTM_XO_Cal_Response_v2 enh_rsp = new FTM_XO_Cal_Response_v2();
            byte bqueue = QMSLWrapper.QLIB_FTM_DO_ENH_XO_FT_COLLECT_SAMPLE_V2(handle, ref enh_req, ref enh_rsp);

            // Success needs both a return byte of exactly 1 and a response state equal to the
            // caller's expected state. failreason is written only on failure, so on success the
            // caller's value is left as it was.
            if (bqueue != 1 || enh_rsp.state != state)
            {
                failreason = (short)enh_rsp.tcxomgr_cal_info_pkt.fail_reason;
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// This runs the curve-fit stage of the enhanced XO calibration and returns the fitted
        /// coefficients, trim and quality indicator. With a non-zero requested span, it also fails
        /// when the XO temperature spread is smaller than temp_span_ms. failreason is set only on
        /// failure.
        /// </summary>
        public bool FineXOCal(string tech, uint freq_offset_Hz, uint temp_span_ms, ushort min_samples, ushort max_samples, ushort substage_time,
          ushort timeout, uint rx_freq_kHz, UInt16 state, ref string failreason, ref int C0, ref int C1, ref int C2, ref int C3, ref int t0p,
            ref byte FTQualInd, ref byte TrimCap, ref double TempSpanAchievedXO)
        {
            bool validTempSpanAchived = true;
            FTM_ENH_XO_Cal_Request enh_req = new FTM_ENH_XO_Cal_Request();
            enh_req.iReserved1 = 0;
            enh_req.iOffset = freq_offset_Hz;
            enh_req.iTemp_Span = temp_span_ms;
            enh_req.iMin_ft_samples = min_samples;
            enh_req.iMax_ft_samples = max_samples;
            enh_req.iSubstage_Time = substage_time;
            enh_req.iTimeOut = timeout;

            if (tech == "CDMA") enh_req.iTechnology = 0;
            else if (tech == "WCDMA") enh_req.iTechnology = 1;
            else if (tech == "GSM") enh_req.iTechnology = 2;
            enh_req.iReserved2 = 0;
            enh_req.iReserved3 = 0;
            enh_req.iRxFreq = rx_freq_kHz;
            enh_req.iWrite_NV = 3; //0-No NV,1-backup,2-Final,3-Both;

            FTM_XO_Cal_Response_v2 enh_rsp = new FTM_XO_Cal_Response_v2();
            byte bqueue = QMSLWrapper.QLIB_FTM_DO_ENH_XO_FT_CURVE_CAL_V2(handle, ref enh_req, ref enh_rsp);
            // These outputs are copied before the status check, so they are filled even when the
            // call fails. c4 and the other response fields are not passed back.
            C0 = (int)enh_rsp.cal_coef.c0;
            C1 = (int)enh_rsp.cal_coef.c1;
            C2 = (int)enh_rsp.cal_coef.c2;
            C3 = (int)enh_rsp.cal_coef.c3;
            t0p = (int)enh_rsp.cal_coef.t0p;
            TrimCap = enh_rsp.cal_coef.xo_trim;
            FTQualInd = enh_rsp.cal_coef.ft_qual_ind;
            // A requested span of 0 skips the span check completely, and TempSpanAchievedXO keeps
            // whatever value the caller passed in.
            if (temp_span_ms != 0)
            {
                // This is the XO temperature spread over the run. For example, max.xo 60 and
                // min.xo 25 give 35. The two Int16 values are subtracted as int, so the result
                // cannot overflow.
                TempSpanAchievedXO = enh_rsp.tcxomgr_cal_info_pkt.temp_range.max.xo - enh_rsp.tcxomgr_cal_info_pkt.temp_range.min.xo;
                if (TempSpanAchievedXO < temp_span_ms)
                {
                    validTempSpanAchived = false;
                }
            }
            // A short span fails the call even when the library reported success and the state
            // matched.
            if (bqueue != 1 || enh_rsp.state != state || validTempSpanAchived == false)
            {
                failreason = enh_rsp.tcxomgr_cal_info_pkt.fail_reason.ToString();
                if (temp_span_ms != 0)
                {
                    // The result looks like "3;TempSpanAchievedXO =35". The numeric fail_reason
                    // comes first, so anything parsing this text depends on that order.
                    failreason = failreason + ";TempSpanAchievedXO =" + TempSpanAchievedXO;
                }
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region Internal_Thermistor_Cal

        /// <summary>
        /// Loads the internal therm
        /// </summary>
        /// <param name="caltemp">calibration temperature</param>
        /// <param name="HKADC">power detector compensation value at 25</param>
        /// <param name="ENHTherm">internal therm value at 25</param>
        /// <param name="dslope">compile script constant: temp vs hkadc</param>
        /// <param name="mintemp">standard mintemp</param>
        /// <param name="maxtemp">standard max temp</param>
        /// <param name="bFillNV">calculate only</param>
        /// <param name="bUseTwoSlopes">no usage now,should set to 0</param>
        /// <param name="bUseEnhTherm">no usage now,should set to 0</param>
        /// <param name="dMinTempSlope">no usage now,should set to 0</param>
        /// <param name="dMaxTempSlope">no usage now,should set to 0</param>
        /// <param name="bUseOffsetforTherm">no usage now,should set to 0</param>
        /// <param name="dOffsetForThermBin">no usage now,should set to 0</param>
        public void Int_Thermistor_Cal(char caltemp, char HKADC, uint ENHTherm, double dslope, char mintemp, char maxtemp, byte bFillNV, byte bUseTwoSlopes, byte bUseEnhTherm, double dMinTempSlope, double dMaxTempSlope, byte bUseOffsetforTherm, int[] dOffsetForThermBin)
        {
            QMSL_Internal_Thermistor_Cal_Meas_struct measdata = new QMSL_Internal_Thermistor_Cal_Meas_struct();
            QMSL_Internal_Thermistor_Cal_NV_struct nvdata = new QMSL_Internal_Thermistor_Cal_NV_struct();
            QLIB_RFCAL_Internal_Thermistor_Calibration_Results(handle, ref measdata, ref nvdata, 1);
        }



        /// <summary>
        /// The status from the library call is not checked. If the call does not write the value, 0
        /// is returned.
        /// </summary>
        public uint GetEnhTherm()
        {
            uint iEnhThermVal = 0;
            QLIB_FTM_GET_ENH_THERM(handle, ref iEnhThermVal);
            return iEnhThermVal;
        }
        #endregion
        #region EFS
        public void EFS2_SyncWithWait(StringBuilder sFilePath, uint iTimeOut_ms, ref byte piExecutionStatus)
        {
            QLIB_EFS2_SyncWithWait(handle, sFilePath, iTimeOut_ms, ref piExecutionStatus);
        }
        #endregion
        #region NV
        /// <summary>
        /// Load NV struction to Qlib
        /// </summary>
        /// <param name="sNV_Def_XML_Path">the NV xml path input</param>
        /// <param name="piNumNVDefLoaded">param returned,the NV numbers loaded</param>
        /// <param name="piResultCode">the loaded result</param>
        public void LoadNVDefn(StringBuilder sNV_Def_XML_Path, ref int piNumNVDefLoaded, ref int piResultCode)
        {
            QLIB_NV_LoadNVDefinitionFile(handle, sNV_Def_XML_Path, ref piNumNVDefLoaded, ref piResultCode);
        }
        /// <summary>
        /// Load NV Data Type to Dictionary
        /// </summary>
        /// <param name="sNV_Def_XML_Path">the fsr xml input</param>
        /// <param name="piNumNVDefLoaded">NV Numbers loaded</param>
        /// <param name="piResultCode">Result</param>
        public void LoadNVDataType(StringBuilder sNV_Def_XML_Path, ref int piNumNVDefLoaded, ref int piResultCode)
        {
            QLIB_NV_LoadNVDataTypeDictinary(handle, sNV_Def_XML_Path, ref piNumNVDefLoaded, ref piResultCode);
        }
        /// <summary>
        /// Load NV values on the mobile phone
        /// </summary>
        /// <param name="iNumOfNVItemValuesLoaded">Total values loaded</param>
        /// <param name="iResultCode">Result code</param>
        public void LoadNVfromMobile(ref int iNumOfNVItemValuesLoaded, ref int iResultCode)
        {
            QLIB_NV_LoadNVsFromMobile(handle, ref iNumOfNVItemValuesLoaded, ref iResultCode);
        }
        /// <summary>
        /// Write NV to QCN,include all NV on mobile
        /// </summary>
        /// <param name="sQCN_Path">the QCN path to be written</param>
        /// <param name="iResultCode">the result return</param>
        public void WriteNVtoQCN(string sQCN_Path, ref int iResultCode)
        {
            QLIB_NV_WriteNVsToQCN(handle, sQCN_Path, ref iResultCode);
        }
        /// <summary>
        /// This function writes all NV items from the definition file to
        /// the specified NV path using a previously set value for each item. if the item does not exist in a file, 
        /// then it will add the item to the end of the file.
        /// </summary>
        /// <param name="sNV_Src_Xml">the NV file path to be saved</param>
        /// <param name="iResultCode">the result return</param>
        public void WriteNVsToSource(string sNV_Src_Xml, ref int iResultCode)
        {
            QLIB_NV_WriteNVsToSource(handle, sNV_Src_Xml, ref iResultCode);
        }
        /// <summary>
        /// Load NV from the source
        /// </summary>
        /// <param name="sNV_Src_XML_Path">NV xml input</param>
        /// <param name="piNumOfNVItemValuesLoaded">values loaded</param>
        /// <param name="piResultCode">return value</param>
        public void LoadNVsFromSource(string sNV_Src_XML_Path, ref int piNumOfNVItemValuesLoaded, ref int piResultCode)
        {
            // The path is copied into a StringBuilder because that is the parameter type the
            // native entry point is declared with here.
            StringBuilder sb = new StringBuilder(sNV_Src_XML_Path);
            QLIB_NV_LoadNVsFromSource(handle, sb, ref piNumOfNVItemValuesLoaded, ref piResultCode);
        }
        /// <summary>
        /// Loas NV values from the QCN file
        /// </summary>
        /// <param name="sQCN_Path">the QCN path</param>
        /// <param name="iNumOfNVItemValuesLoaded">values need to be loaded</param>
        /// <param name="iResultCode">the result return</param>
        public void LoadNVsFromQCN(string sQCN_Path, ref int iNumOfNVItemValuesLoaded, ref int iResultCode)
        {
            QLIB_NV_LoadNVsFromQCN(handle, sQCN_Path, ref iNumOfNVItemValuesLoaded, ref iResultCode);
        }

        /// <summary>
        /// Write NV to the mobile phone,from the already set variables,can't revert to default value
        /// </summary>
        /// <param name="iResultCode">the result return</param>
        public void WriteNVsToMobile(ref int iResultCode)
        {
            QLIB_NV_WriteNVsToMobile(handle, ref iResultCode);
        }

        public void Efs2PutItem(string LocalFile, string piSPC_Result)
        {
            QLIB_Efs2PutItem(handle, LocalFile, piSPC_Result);
        }

        /// <summary>
        /// Write memory content to a file on the phone EFS
        /// </summary>
        /// <param name="LocalMem">the memory content</param>
        /// <param name="iSize">the content size</param>
        /// <param name="EFSFile">the EFS file path</param>
        public void EfsWriteMem(string LocalMem, uint iSize, string EFSFile)
        {
            QLIB_EfsWriteMem(handle, LocalMem, iSize, EFSFile);
        }
        #endregion
        #region DIAG
        public void WriteNV_EXT(ushort iItemID, ref byte pItemData, ushort iContextID, int iLength, ref ushort iStatus)
        {
            // pItemData is the first byte of the caller's buffer, and the library uses iLength
            // bytes starting there. The buffer must be at least that long.
            QLIB_DIAG_NV_WRITE_EXT_F(handle, iItemID, ref  pItemData, iContextID, iLength, ref iStatus);
        }
        public void ReadNV_EXT(ushort iItemID, ref byte pItemData, ushort iContextID, int iLength, ref ushort iStatus)
        {
            // The library writes up to iLength bytes starting at pItemData. A shorter caller
            // buffer would be overrun.
            QLIB_DIAG_NV_READ_EXT_F(handle, iItemID, ref  pItemData, iContextID, iLength, ref iStatus);
        }

        /// <summary>
        /// Send the SPC to the phone before diag poll
        /// </summary>
        /// <param name="iSPCResult">return value for SPC</param>
        public void Send_Diag_SPC_F(ref byte iSPCResult)
        {
            byte[] piCommandCode_SPC_Command = new byte[6] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 };
            QLIB_DIAG_SPC_F(handle, piCommandCode_SPC_Command, ref iSPCResult);
        }
        #endregion
        /// <summary>
        /// Sets the variable, host sleep counter value in milliseconds.
        /// </summary>
        /// <param name="iSleepCounter"> Counter value in milliseconds. For e.g., 10,20..60. </param>
        public void Set_QPHONEMS_Userdefined_Sleep_Counter(uint iSleepCounter)
        {
            QLIB_Set_QPHONEMS_Userdefined_Sleep_Counter(handle, iSleepCounter);
        }

        #region NV
        /// <summary>
        /// Get the NV value in string format from NVID
        /// </summary>
        /// <param name="iNVId">the NV ID input</param>
        /// <param name="iNVValueStrBuffer">the value string for NV</param>
        /// <param name="iSzOfStrBuffer">the value size</param>
        /// <param name="iMapping">enum input</param>
        /// <param name="iEncoding">enum input</param>
        /// <param name="iResultCode">return result code</param>
        public void GetNVValueStringByNVID(int iNVId, ref char iNVValueStrBuffer, ref int iSzOfStrBuffer, int iMapping, int iEncoding, ref int iResultCode)
        {
            // iNVValueStrBuffer is the first char of the caller's buffer. iSzOfStrBuffer passes
            // its size in and may come back changed.
            QLIB_NV_GetNVValueStringByNVID(handle, iNVId, ref iNVValueStrBuffer, ref iSzOfStrBuffer, iMapping, iEncoding, ref iResultCode);
        }
        /// <summary>
        /// Set the NV value for each NVID in strings
        /// </summary>
        /// <param name="iNVId">the NV ID's input</param>
        /// <param name="iNVValueStr">value</param>
        /// <param name="iMapping">input enums</param>
        /// <param name="iEncoding">input enums</param>
        /// <param name="iResultCode">return result</param>
        public void SetNVValueStringByNVID(int iNVId, StringBuilder iNVValueStr, int iMapping, int iEncoding, ref int iResultCode)
        {
            QLIB_NV_SetNVValueStringByNVID(handle, iNVId, iNVValueStr, iMapping, iEncoding, ref iResultCode);
        }

        /// <summary>
        /// Write NV item on the mobile phone by NVID
        /// </summary>
        /// <param name="iNVId">the NVID input</param>
        /// <param name="iResultCode">the return result</param>
        public void WriteNVItemToMobileByNVID(int iNVId, ref int iResultCode)
        {
            QLIB_NV_WriteNVItemToMobileByNVID(handle, iNVId, ref iResultCode);
        }
        /// <summary>
        /// Get the byte array NV value by NVID
        /// </summary>
        /// <param name="iNVId">the NVID input</param>
        /// <param name="iNVValueBuffer">the NV return value</param>
        /// <param name="iSzOfBuffer">the NV numbers</param>
        /// <param name="iResultCode">the result return code</param>
        public void GetNVValueByteStreamByNVID(int iNVId, ref byte iNVValueBuffer, ref int iSzOfBuffer, ref int iResultCode)
        {
            // The buffer is passed by its first byte, and iSzOfBuffer carries its size both ways.
            QLIB_NV_GetNVValueByteStreamByNVID(handle, iNVId, ref iNVValueBuffer, ref iSzOfBuffer, ref iResultCode);
        }
        /// <summary>
        /// Set the NV value by byte index,used for set array NV values
        /// </summary>
        /// <param name="iIndex">the index input</param>
        /// <param name="iNVValueBuffer">the NV buffer input</param>
        /// <param name="iSzOfBuffer">the size of NV buffer</param>
        /// <param name="iResultCode">return result code</param>
        public void SetNVValueByteStreamByIndex(int iIndex, ref byte iNVValueBuffer, int iSzOfBuffer, ref int iResultCode)
        {
            QLIB_NV_SetNVValueByteStreamByIndex(handle, iIndex, ref iNVValueBuffer, iSzOfBuffer, ref iResultCode);
        }

        /// <summary>
        /// Clear the NV definition in QMSL 
        /// </summary>
        public void ClearNVDefinition()
        {
            // The library's status is discarded, so callers cannot tell whether the clear
            // happened.
            byte retVal = QLIB_NV_ClearNVDefinition(handle);
        }
        public bool ChangeModeCONTROL_F(int eMode)
        {
            // A return of 1 from the library maps to true. The local name does not reflect that.
            byte failed = QLIB_DIAG_CONTROL_F(handle, eMode);
            if (failed == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Clear NV values
        /// </summary>
        public void ClearNVValues()
        {
            // The status is discarded here as well.
            byte retVal = QLIB_NV_ClearNVValues(handle);
        }
        #endregion
        /// <summary>
        /// Get the current phone operating mode.
        /// phonemode values - 0= Offline, 1=ReadingPrl, 2=ToggleReset, 3=Online
        /// </summary>
        /// <param name="phonemode">ref param for current phone mode</param>
        /// <returns></returns>
        public byte GetPhoneMode(ref UInt32 phonemode)
        {
            return QLIB_GetPhoneOperatingMode(handle, ref phonemode);
        }
        /// <summary>
        /// Configure time out value for Qlib
        /// </summary>
        /// <param name="eTimeOutId">time out timer enums</param>
        /// <param name="iNewValue_ms">new value for the time out,in milliseconds</param>
        public void ConfigureTimeout(int eTimeOutId, int iNewValue_ms)
        {
            QLIB_ConfigureTimeOut(handle, eTimeOutId, iNewValue_ms);
        }

        /// <summary>
        /// confirm that the phone is connected and ready,if not return 0
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        public byte IsPhoneConnected()
        {
            byte retVal = 0;
            try
            {
                // The phone is polled up to 3 times with 500 ms between polls, so a missing phone
                // costs about 1 s before 0 is returned. The loop stops at the first return of 1.
                for (int i = 0; i < 3; i++)
                {
                    retVal = QLIB_IsPhoneConnected(handle);
                    if (retVal == 1) break;
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return retVal;
        }
        /// <summary>
        /// Calculate uplink frequency for band and channel
        /// </summary>
        /// <param name="iBand">For wcdma - iBand; For 690-Band29</param>
        /// <param name="iChannel">Channel number to be use to calculate frequency</param>
        /// <returns></returns>
        public double FTM_CalculateULFrequency(UInt16 iBand, UInt32 iChannel)
        {
            return QLIB_Band_Helper_CalculateULFrequency(iBand, iChannel);
        }
        /// <summary>
        /// Calculate Downlink Frequency
        /// </summary>
        /// <param name="iBand">Band index</param>
        /// <param name="iChannel">Channel number to be use to calculate frequency</param>
        /// <returns>Frequenct for the Channel and Band</returns>
        public double FTM_CalculateDLFrequency(UInt16 iBand, UInt32 iChannel)
        {
            return QLIB_Band_Helper_CalculateDLFrequency(iBand, iChannel);
        }
        /// <summary>
        /// Set the 2 carrier for LTE CA,you can set 2 channels together with the function
        /// </summary>
        /// <param name="iChannel0">channel one,carrier one</param>
        /// <param name="iChannel1">channel two,carrier two</param>
        /// <returns></returns>
        public byte FTM_SET_MULTI_CHAN(UInt16 iChannel0, UInt16 iChannel1)
        {
            return QLIB_FTM_SET_MULTI_CHAN(handle, iChannel0, iChannel1);
        }
        /// <summary>
        /// Set the PA SMPS bias value
        /// </summary>
        /// <param name="iPA_Bias_Value">the bias value</param>
        /// <returns></returns>
        public byte FTM_SET_SMPS_PA_BIAS_VAL(UInt16 iPA_Bias_Value)
        {
            return QLIB_FTM_SET_SMPS_PA_BIAS_VAL(handle, iPA_Bias_Value);
        }
        /// <summary>
        /// Get the rx level in dBm
        /// </summary>
        /// <param name="RxAGC">RxAGC return</param>
        /// <param name="Rx_dBm">Rx_dBm return</param>
        /// <param name="Error_Code">Error code return</param>
        /// <returns></returns>
        public byte FTMGetRxLeveldBm(ref UInt16 RxAGC, ref UInt16 Rx_dBm, ref UInt16 Error_Code)
        {
            return QLIB_FTM_GET_RX_LEVEL_DBM(handle, ref RxAGC, ref Rx_dBm, ref Error_Code);
        }
        /// <summary>
        /// Get the RxAGC for LTE
        /// </summary>
        /// <param name="iRxChainMask">Antenna choose,0-1Rx,1-2x,2-3Rx,3-4Rx</param>
        /// <param name="piNumChains">number of the antenna</param>
        /// <param name="piRx0AGC">RxAGC of the antenna0</param>
        /// <param name="piRx0LnaState">LnaState</param>
        /// <param name="piRx1AGC">RxAGC of the antenna1</param>
        /// <param name="piRx1LnaState">LnaState</param>
        /// <param name="piRx2AGC">RxAGC of the antenna2</param>
        /// <param name="piRx2LnaState">LnaState</param>
        /// <param name="piRx3AGC">RxAGC of the antenna3</param>
        /// <param name="piRx3LnaState">LnaState of the antenna3</param>
        /// <returns></returns>
        public byte FTM_LTE_GET_RXAGC_DATA(byte iRxChainMask, ref byte piNumChains, ref Int16 piRx0AGC, ref byte piRx0LnaState, ref Int16 piRx1AGC, ref byte piRx1LnaState, ref Int16 piRx2AGC, ref byte piRx2LnaState, ref Int16 piRx3AGC, ref byte piRx3LnaState)
        {
            return QLIB_FTM_LTE_GET_RXAGC_DATA(handle, iRxChainMask, ref piNumChains, ref piRx0AGC, ref piRx0LnaState, ref piRx1AGC, ref piRx1LnaState, ref piRx2AGC, ref piRx2LnaState, ref piRx3AGC, ref piRx3LnaState);
        }
        /// <summary>
        /// Set the LNA state for Rx Burst
        /// </summary>
        /// <param name="iExpected_RX_Power_dBm">Expected Rx Power</param>
        /// <param name="Return_LNA_Range">Return value for the LNA state</param>
        /// <returns></returns>
        public byte FTMLTESetLNAStatedBm(Int16 iExpected_RX_Power_dBm, ref byte Return_LNA_Range)
        {   
            UInt16 iErrorCode = 0;            
            // The library takes tenths of a dBm. For example, -50 dBm is sent as -500. Inputs
            // beyond ±3276 dBm wrap in the Int16 cast.
            return QLIB_FTM_LTE_SET_LNA_STATE_DBM(handle, (Int16)(iExpected_RX_Power_dBm * 10), ref Return_LNA_Range, ref iErrorCode);
        }
        /// <summary>
        /// Get the rssi level
        /// </summary>
        /// <param name="RSSI">returned value for the rssi</param>
        /// <returns></returns>
        public byte FTMGSMGetRSSI(ref ulong RSSI)
        {
            return QLIB_FTM_GET_RSSI(handle, ref RSSI);
        }
        /// <summary>
        /// Change the rx diversity,choose the Rx0 or Rx1 or simultaneous Rx
        /// </summary>
        /// <param name="bSysMode">system mode</param>
        /// <param name="bChainSelection">Antenna choose</param>
        /// <returns></returns>
        public byte DIAG_CHANGE_RX_DIVERSITY(byte bSysMode, byte bChainSelection)
        {
            return QLIB_DIAG_CHANGE_RX_DIVERSITY(handle, bSysMode, bChainSelection);
        }
        /// <summary>
        /// Set the expected power for rx burst
        /// </summary>
        /// <param name="expectedPwrdBm">expected power value</param>
        /// <param name="averagecount">avrage count</param>
        /// <param name="err_code">return err code</param>
        /// <returns></returns>
        public byte FTMGSMSetLNAStateForRXBurstExpectedPowerdBm(float expectedPwrdBm, UInt16 averagecount, ref UInt16 err_code)
        {
            // The library takes the power in 1/16 dBm as a signed 16-bit value: -90 dBm is -1440.
            UInt16 ExpSQPwr = (ushort)(short)(expectedPwrdBm * 16);
            return QLIB_FTM_GSM_SETUP_RX_BURST_FOR_EXPECTED_PWR(handle,ExpSQPwr, averagecount, ref err_code);
        }
        /// <summary>
        /// Get the gsm RSSI value
        /// </summary>
        /// <param name="Rx_pwr_dBm16">return Rx_pwr_dBm16</param>
        /// <param name="RSSI_raw">return RSSI_raw</param>
        /// <param name="err_code">return err_code</param>
        /// <returns></returns>
        public byte FTMGSMGetRSSI(ref UInt16 Rx_pwr_dBm16, ref ulong RSSI_raw, ref UInt16 err_code)
        {
            byte retCode;           
            retCode = QLIB_FTM_GSM_GET_MEAS_PWR(handle, ref Rx_pwr_dBm16, ref RSSI_raw, ref err_code);
            return retCode;
        }
        /// <summary>
        /// get the band ID by tech and band,for set mode (NV value 10)
        /// </summary>
        /// <param name="tech">tech name:WCDMA,CDMA,LTE,GSM</param>
        /// <param name="band">band name:BC0,BC1,BC2,...</param>
        /// <returns></returns>
        public UInt16 GetNvModeID(string tech,string band)
        {
            // An unknown tech returns 0. A known tech with an unlisted band returns 255, so
            // callers must treat both values as "no mapping".
            UInt16 nvModeID = 0;
            switch (tech)
            {
                // "WCDMA" and "WCDMADC" give different IDs for the same band name, so the
                // dual-carrier variant must be requested by its own tech string.
                case "WCDMA":
                    switch (band)
                    {
                        case "BC1":
                            nvModeID = 9;
                            break;
                        case "BC2":
                            nvModeID = 16;
                            break;
                        case "BC3":
                            nvModeID = 25;
                            break;
                        case "BC4":
                            nvModeID = 28;
                            break;
                        case "BC5":
                            nvModeID = 22;
                            break;
                        case "BC6":
                            nvModeID =  255;
                            break;
                        case "BC8":
                            nvModeID =  29;
                            break;
                        case "BC19":
                            nvModeID =  255;
                            break;
                        default:
                            nvModeID = 255;
                            break;
                    }
                    break;
                case "WCDMADC":
                    switch (band)
                    {
                        case "BC1":
                            nvModeID = 43;
                            break;
                        case "BC2":
                            nvModeID = 78;
                            break;
                        case "BC4":
                            nvModeID = 162; 
                            break;
                        case "BC5":
                            nvModeID = 41;
                            break;
                        case "BC6":
                            nvModeID = 255;
                            break;
                        case "BC8":
                            nvModeID = 79;
                            break;
                        case "BC19":
                            nvModeID = 255;
                            break;
                        default:
                            nvModeID = 255;
                            break;
                    }
                    break;
                case "LTE":
                    switch (band)
                    {
                        case "BC1":
                            nvModeID = 34;
                            break;
                        case "BC2":
                            nvModeID = 46;
                            break;
                        case "BC3":
                            nvModeID =  47;
                            break;
                        case "BC4":
                            nvModeID =  44;
                            break;
                        case "BC5":
                            nvModeID = QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE;
                            break;
                        case "BC6":
                            nvModeID =  49;
                            break;
                        case "BC7":
                            nvModeID =  35;
                            break;
                        case "BC8":
                            nvModeID = QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH;
                            break;
                        case "BC11":
                            nvModeID =  45;
                            break;
                        case "BC12":
                            nvModeID = 53;
                            break;
                        case "BC13":
                            nvModeID = QMSL_GSM_PwrErr_PCL_PYLD_SIZE;
                            break;
                        case "BC17":
                            nvModeID = QMSL_GSM_RGI_PYLD_SIZE;
                            break;
                        case "BC18":
                            nvModeID = 57;
                            break;
                        case "BC19":
                            nvModeID =  58;
                            break;
                        case "BC20":
                            nvModeID =  59;
                            break;
                        case "BC25":
                            nvModeID =  64;
                            break;
                        case "BC26":
                            nvModeID =  65;
                            break;
                        case "BC29":
                            nvModeID =  68;
                            break;
                        case "BC30":
                            nvModeID = QMSL_GSM_PMEAS_PYLD_SIZE;
                            break;
                        case "BC41":
                            nvModeID = 80;
                            break;
                        default:
                            nvModeID = 255;
                            break;
                    }
                    break;
                case "CDMA":
                    switch (band)
                    {
                        case "BC0":
                            nvModeID = WCDMA_BAND_ENUM_START;
                            break;
                        case "BC1":
                            nvModeID =  101;
                            break;
                        case "BC6":
                            nvModeID =  106;
                            break;
                        case "BC10":
                            nvModeID=  110;
                            break;
                        default:
                            nvModeID = 255;
                            break;
                    }
                    break;
                case "GSM":
                    switch (band)
                    {
                        case "GSM850":
                            nvModeID = 18;
                            break;
                        case "EGSM":
                        case "EGSM900":
                            nvModeID = 10;
                            break;
                        case "DCS":
                        case "DCS1800":
                            nvModeID = 11;
                            break;
                        case "PCS":
                        case "PCS1900":
                            nvModeID = NUM_MAX_STG_FREQ_OFFS_FBRX_DROOP;
                            break;
                        default:
                            nvModeID = 255;
                            break;
                    }
                    break;
            }
            return nvModeID;
        }
        /// <summary>
        /// Get phone mode ID by tech and band,for set_mode the item is NV 1589
        /// </summary>
        /// <param name="tech">tech name</param>
        /// <param name="band">band name</param>
        /// <returns></returns>
        public Int16 GetPhoneModeID(string tech, string band)
        {
            // As in GetNvModeID, an unknown tech gives 0 and an unlisted band under a known tech
            // gives 255. These tables differ from GetNvModeID for several LTE bands, so the two
            // methods are not interchangeable.
            Int16 modeID = 0;
            switch (tech)
            {
                case "WCDMA":
                    switch (band)
                    {
                        case "BC1":
                            modeID = 9;
                            break;
                        case "BC2":
                            modeID = 16;
                            break;
                        case "BC4":
                            modeID = 28;
                            break;
                        case "BC5":
                            modeID = 22;
                            break;
                        case "BC6":
                            modeID =  255;
                            break;
                        case "BC8":
                            modeID = 29;
                            break;
                        case "BC19":
                            modeID = 255;
                            break;
                        default:
                            modeID = 255;
                            break;
                    }
                    break;
                case "GSM":
                    switch (band)
                    {
                        case "GSM850":
                            modeID = 18;
                            break;
                        case "EGSM":
                        case "EGSM900":
                            modeID = 10;
                            break;
                        case "DCS":
                        case "DCS1800":
                            modeID = 11;
                            break;
                        case "PCS":
                        case "PCS1900":
                            modeID = NUM_MAX_STG_FREQ_OFFS_FBRX_DROOP;
                            break;
                        default:
                            modeID = 255;
                            break;
                    }
                    break;
                case "LTE":
                    switch (band)
                    {
                        case "BC1":
                            modeID = 34;
                            break;
                        case "BC2":
                            modeID = 43;
                            break;
                        case "BC3":
                            modeID =  44;
                            break;
                        case "BC4":
                            modeID = 42;
                            break;
                        case "BC5":
                            modeID =  45;
                            break;
                        case "BC6":
                            modeID = 46;
                            break;
                        case "BC7":
                            modeID =  35;
                            break;
                        case "BC8":
                            modeID =  47;
                            break;
                        case "BC11":
                            modeID= 41;
                            break;
                        case "BC12":
                            modeID= QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH;
                            break;
                        case "BC13":
                            modeID=  QMSL_GSM_PwrErr_PCL_PYLD_SIZE;
                            break;
                        case "BC17":
                            modeID = QMSL_GSM_RGI_PYLD_SIZE;
                            break;
                        case "BC19":
                            modeID=55;
                            break;
                        case "BC20":
                            modeID=56;
                            break;
                        case "BC29":
                            modeID = 65;
                            break;
                        case "BC30":
                            modeID = 66;
                            break;
                        case "BC38":
                            modeID = 38;
                            break;
                        case "BC39":
                            modeID =  74;
                            break;
                        case "BC40":
                            modeID =  39;
                            break;
                        case "BC41":
                            modeID = 76;
                            break;
                        default:
                            modeID = 255;
                            break;
                    }
                    break;
                case "CDMA":
                    switch (band)
                    {
                        case "BC0":
                            modeID = 5;
                            break;
                        case "BC1":
                            modeID = 6;
                            break;
                        case "BC6":
                            modeID = 19;
                            break;
                        case "BC10":
                            modeID = 33;
                            break;
                        default:
                            modeID = 255;
                            break;
                    }
                    break;
                case "TDSCDMA":
                    switch (band)
                    {
                        case "BC34":
                            modeID = 90;
                            break;
                        case "BC39":
                            modeID = 91;
                            break;
                        default:
                            modeID = 255;
                            break;
                    }
                    break;
                // "SLEEP" ignores the band argument and always gives 2.
                case "SLEEP":
                    modeID=2;
                    break;
            }
            return modeID;
        }
        /// <summary>
        /// Get the tech band class ID by band index,used for the tech type select
        /// </summary>
        /// <param name="tech">tech name</param>
        /// <param name="band">band index</param>
        /// <returns></returns>
        public UInt16 GetBandClassID(string tech, string band)
        {
            // Unlike the two methods above, unmatched tech or band values return 0 here, never
            // 255.
            UInt16 iBandClassID = 0;
            switch (tech)
            {
                // "FDD" and "TDD" share one LTE table, so the tech string does not check whether a
                // band is FDD or TDD.
                case "FDD":
                case "TDD":
                    switch (band)
                    {
                        // Each band is accepted both as "BCn" and as the bare number "n". GSM
                        // accepts only the names listed.
                        case "BC1":
                        case "1":
                            iBandClassID = LTE_BAND_ENUM_START;
                            break;
                        case "BC2":
                        case "2":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_02;
                            break;
                        case "BC3":
                        case "3":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_03;
                            break;
                        case "BC4":
                        case "4":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_04;
                            break;
                        case "BC5":
                        case "5":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_05;
                            break;
                        case "BC7":
                        case "7":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_07;
                            break;
                        case "BC8":
                        case "8":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_08;
                            break;
                        case "BC12":
                        case "12":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_12;
                            break;
                        case "BC13":
                        case "13":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_13;
                             break;
                        case "BC17":
                        case "17":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_17;
                             break;
                        case "BC18":
                        case "18":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_18;
                             break;
                        case "BC19":
                        case "19":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_19;
                             break;
                        case "BC20":
                        case "20":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_20;
                             break;
                        case "BC25":
                        case "25":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_25;
                             break;
                        case "BC26":
                        case "26":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_26;
                             break;
                          case "BC29":
                        case "29":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_29;
                             break;
                        case "BC30":
                        case "30":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_30;
                            break;
                        case "BC38":
                        case "38":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_38;
                            break;
                        case "BC39":
                        case "39":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_39;
                            break;
                        case "BC40":
                        case "40":
                            iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_40;
                            break;
                          case "BC41":
                        case "41":
                             iBandClassID = (UInt16)QMSL_LTE_BAND_ENUM.FTM_LTE_BAND_41;
                             break;
                    }
                    break;
                case "WCDMA":
                    switch (band)
                    {
                        case "BC1":
                        case "1":
                            iBandClassID = WCDMA_BAND_ENUM_START;
                            break;
                        case "BC2":
                        case "2":
                            iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_02;
                            break;
                        case "BC3":
                        case "3":
                            iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_03;
                            break;
                        case "BC4":
                        case "4":
                            iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_04;
                            break;
                        case "BC5":
                        case "5":
                            iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_05;
                            break;
                        case "BC6":
                        case "6":
                             iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_06;
                             break;
                        case "BC8":
                        case "8":
                            iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_08;
                            break;
                        case "BC9":
                        case "9":
                             iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_09;
                             break;
                        case "BC19":
                        case "19":
                            iBandClassID = (UInt16)QMSL_WCDMA_BAND_ENUM.FTM_WCDMA_BAND_19;
                            break;
                    }
                    break;
                case "CDMA":
                    switch (band)
                    {
                        case "BC0":
                        case "0":
                            iBandClassID = 200;
                            break;
                        case "BC1":
                        case "1":
                            iBandClassID = (UInt16)QMSL_CDMA_BAND_ENUM.FTM_CDMA_BAND_01;
                            break;
                        case "BC6":
                        case "6":
                            iBandClassID = (UInt16)QMSL_CDMA_BAND_ENUM.FTM_CDMA_BAND_06;
                            break;
                        case "BC10":
                        case "10":
                            iBandClassID = (UInt16)QMSL_CDMA_BAND_ENUM.FTM_CDMA_BAND_10;
                            break;
                    }
                    break;
                case "GSM":
                    switch (band)
                    {
                        case "GSM850":
                            iBandClassID = (UInt16)QMSL_GSM_BAND_ENUM.FTM_GSM_MODE_4;
                            break;
                        case "EGSM":
                        case "EGSM900":
                            iBandClassID = (UInt16)QMSL_GSM_BAND_ENUM.FTM_GSM_MODE_0;
                            break;
                        case "DCS":
                        case "DCS1800":
                            iBandClassID = (UInt16)QMSL_GSM_BAND_ENUM.FTM_GSM_MODE_2;
                            break;
                        case "PCS":
                        case "PCS1900":
                            iBandClassID = (UInt16)QMSL_GSM_BAND_ENUM.FTM_GSM_MODE_3;
                            break;
                    }
                    break;
                case "TDSCDMA":
                    switch (band)
                    {
                        case "BC33":
                        case "33":
                            iBandClassID = TDSCDMA_BAND_ENUM_START;                            
                            break;
                        case "BC34":
                        case "34":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_34;
                            break;
                        case "BC35":
                        case "35":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_35;
                            break;
                        case "BC36":
                        case "36":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_36;
                            break;
                        case "BC37":
                        case "37":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_37;
                            break;
                        case "BC38":
                        case "38":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_38;
                            break;
                        case "BC39":
                        case "39":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_39;
                            break;
                        case "BC40":
                        case "40":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_40;
                            break;
                        case "BC41":
                        case "41":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_41;
                            break;
                        case "BC42":
                        case "42":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_42;
                            break;
                        case "BC43":
                        case "43":
                            iBandClassID = (UInt16)QMSL_TDSCDMA_BAND_ENUM.FTM_TDSCDMA_BAND_43;
                            break;
                    }
                    break;
            }
            return iBandClassID;
        }
        #region file operation
        /// <summary>
        /// Delect All files under the floder
        /// </summary>
        /// <param name="sFolderPath">input folder path</param>
        /// <returns></returns>
        public Boolean QLIB_EfsDelTree(StringBuilder sFolderPath)
        {
            // This and the EFS wrappers below map a library return of exactly 1 to true and any
            // other value to false.
            if (QLIB_EfsDelTree(handle, sFolderPath) == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Delete file by file name
        /// </summary>
        /// <param name="sFileName">path</param>
        /// <returns></returns>
        public Boolean QLIB_EfsDelete(StringBuilder sFileName)
        {
            if (QLIB_EfsDelete(handle, sFileName) == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Delete the folder
        /// </summary>
        /// <param name="sEFS_Folder"></param>
        /// <returns></returns>
        public Boolean QLIB_EfsRmDir(StringBuilder sEFS_Folder)
        {
            if (QLIB_EfsRmDir(handle, sEFS_Folder) == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Folder delete
        /// </summary>
        /// <param name="sEFS_Folder"></param>
        /// <returns></returns>
        public Boolean QLIB_EfsRmTree(StringBuilder sEFS_Folder)
        {
            if (QLIB_EfsRmTree(handle, sEFS_Folder) == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Create the floder
        /// </summary>
        /// <param name="sEFS_Folder"></param>
        /// <returns></returns>
        public Boolean QLIB_EfsDirectory(StringBuilder sEFS_Folder)
        {
            if (QLIB_EfsDirectory(handle, sEFS_Folder) == 1)
                return true;
            else
                return false;
        }
        #endregion
        #region Interpolate
        /// <summary>
        /// LinearInterpolation the most important,used for get freqcompensation table
        /// </summary>
        /// <param name="adRawX">rawdata X</param>
        /// <param name="aiRawY">rawdata Y</param>
        /// <param name="iNumRawData">the number of datas</param>
        /// <param name="aInputX">inputdata X</param>
        /// <param name="aOutputY">outputdata Y</param>
        /// <param name="iNumDataPoint">number of new data</param>
        /// <param name="iMinValue">valid min value</param>
        /// <param name="iMaxValue">valid max value</param>
        /// <returns></returns>
        public Boolean RFCAL_LinearInterpolation(ref double[] adRawX, ref int[] aiRawY, int iNumRawData, ref double[] aInputX, ref int[] aOutputY, int iNumDataPoint, int iMinValue, int iMaxValue)
        {
            byte queue = 0;
            // The native code receives a reference to element 0 of each array and reads or writes
            // contiguous memory from there. Every array must hold at least the counts passed, and
            // an empty array throws IndexOutOfRangeException here before the call.
            queue = QLIB_RFCAL_LinearInterpolation(handle, ref adRawX[0], ref aiRawY[0], iNumRawData, ref aInputX[0], ref aOutputY[0],
                iNumDataPoint, iMinValue, iMaxValue);
            // Only a return of 1 counts as success. Any other value gives false, and aOutputY may
            // then be partly written.
            if (queue != 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// linear interpolation,used for get the specific value by input X value
        /// </summary>
        /// <param name="InputX">The X array</param>
        /// <param name="InputY">The Y array</param>
        /// <param name="InputLen">The length of the array</param>
        /// <param name="InputX1">The input data you need to be interpolated</param>
        /// <param name="iOutLen">the number of output data, on element only</param>
        /// <param name="OutputY1">the result on element only</param>
        /// <returns></returns>
        public Boolean RFCAL_Interpolate(ref double[] InputX, ref double[] InputY, UInt16 InputLen, ref double InputX1, UInt16 iOutLen, ref double OutputY1)
        {
            byte queue = 0;
            // Only element 0 of InputX and InputY is passed by reference, so both arrays need at
            // least InputLen elements. OutputY1 is a single value, so iOutLen beyond 1 has nowhere
            // to go on this side.
            queue = QLIB_RFCal_Interpolate(handle, ref InputX[0], ref InputY[0], InputLen, ref InputX1, iOutLen, ref OutputY1);
            if (queue != 1)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
