/*
 * Runs GPS, Bluetooth and Wi-Fi checks from an XML sequence file. It uses an IQ-series RF tester
 * through the IQmeasure native library, and sends device-side commands through m_qmsl. WCN_test is
 * the entry point: it counts the blocks under SeqInfo, then streams through each WCNTest element,
 * reading the block's attributes into the technology fields and its TestItem children into
 * parallel spec arrays. It then runs the matching device and tester routines and hands each
 * enabled item to the form's pass/fail check. For Bluetooth and Wi-Fi the device transmits and the
 * tester captures, analyses and fills Result; for GPS the tester sends a CW tone and the device
 * reports what it received. The counters time, GPStime, BTtime and Wifitime make some setup steps
 * run only once.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Threading;
namespace Factory_tool_ralsaria
{

    /// <summary>
    /// Overrides InitCallBox and WCN_test from WorkProcess; the XML parser and the measurement
    /// routines exchange all their data through the protected fields below rather than through
    /// parameters.
    /// </summary>
    class IQ2010 : WorkProcess
    {
        
        /// <summary>
        /// Tester family passed to LP_Init and LP_InitTester; only IQ, whose value is 0, is used
        /// here.
        /// </summary>
        public enum IQtype
        {
           IQ,
           IQXel
        }

        /// <summary>
        /// Trigger source for the GPS CW generator; IQ_GPS_CW_Send always asks for the internal
        /// trigger.
        /// </summary>
        public enum IQV_GPS_TRIGGER_STATE
        {
            IQV_TRIGGER_STATE_INT = 0,
            IQV_TRIGGER_STATE_EXT
        }

        /// <summary>
        /// Values for the nonBlockingState argument of LP_VsaDataCapture; every capture in this
        /// class leaves it at the default BLOCKING.
        /// </summary>
        public enum IQMEASURE_CAPTURE_NONBLOCKING_STATES
        {
            BLOCKING = 0,          // blocking (no nonblocking), default
            ARM_TRIGGER,       // arm the trigger
            CHECK_DATA         // check if data is captured
        }

        /// <summary>
        /// Error codes numbered consecutively from ERR_OK = 0; the code below only tells zero
        /// (success) apart from any non-zero value, so member order must follow the native
        /// numbering if these are ever used to decode a failure.
        /// </summary>
        public enum IQMEASURE_ERROR_CODES
        {
            ERR_OK = 0,
            ERR_NO_CONNECTION,
            ERR_NOT_INITIALIZED,
            ERR_SAVE_WAVE_FAILED,
            ERR_LOAD_WAVE_FAILED,
            ERR_SET_TX_FAILED,
            ERR_SET_WAVE_FAILED,
            ERR_SET_RX_FAILED,
            ERR_CAPTURE_FAILED,
            ERR_NO_CAPTURE_DATA,
            ERR_VSA_NUM_OUT_OF_RANGE,
            ERR_ANALYSIS_FAILED,
            ERR_NO_VALID_ANALYSIS,
            ERR_VSG_PORT_IS_OFF,
            ERR_NO_MOD_FILE_LOADED,
            ERR_NO_CONT_FOR_MULTI_SEGMENT,
            ERR_MEASUREMENT_NAME_NOT_FOUND,
            ERR_INVALID_ANALYSIS_TYPE,
            ERR_NO_ANALYSIS_RESULT_AVAILABLE,
            ERR_NO_MEASUREMENT_RESULT,
            ERR_INVALID_IP_ADDRESS,
            ERR_GENERAL_ERR,
            ERR_TX_NOT_DONE,
            ERR_SET_TOKEN_FAILED,
            ERR_TOKEN_RETRIEVAL_TIMEDOUT,
            ERR_INVALID_CAPTURE_INDEX,
            ERR_VSG_POWER_EXCEED_LIMIT,
            ERR_ANALYSIS_NULL_POINTER,
            ERR_ANALYSIS_UNSUPPORTED_PARAM_NAME,
            ERR_ANALYSIS_INVALID_PARAM_VALUE,
            ERR_INVALID_DATA_CAPTURE_RANGE,
            ERR_DATARATE_DOES_NOT_EXIST,
            ERR_BUFFER_OVERFLOW,
            ERR_SET_PATH_NOT_DONE,
            ERR_FM_NOT_INITIALIZED,
            ERR_FM_SET_TX_FAILED,
            ERR_FM_GET_TX_FAILED,
            ERR_FM_SET_AUDIO_TONE_FAILED,
            ERR_FM_GET_AUDIO_TONE_FAILED,
            ERR_FM_NO_CAPTURE_DATA,
            ERR_FM_VSA_CAPTURE_FAILED,
            ERR_FM_SET_RX_FAILED,
            ERR_FM_GET_RX_FAILED,
            ERR_FM_ANALYSIS_FAILED,
            ERR_FM_CAPTURE_AUDIO_FAILED,
            ERR_FM_GENERATE_AUDIO_FAILED,
            ERR_FM_QUERY_AIM_FAILED,
            ERR_FM_SAVE_WAV_AUDIO_FAILED,
            ERR_FM_PLAY_AUDIO_FAILED,
            ERR_FM_LOAD_AUDIO_FAILED,
            ERR_FM_STOP_AUDIO_PLAY_FAILED,
            ERR_GPS,
            ERR_SET_MULTI_THREAD_FAILED,
            ERR_UNKNOWN_TESTER_TYPE,
            ERR_INVALID_TESTER_CONTROL,
            ERR_NO_RESPONSE_FROM_TESTER,
            ERR_MPTA_NOT_ENABLE,
            ERR_MPTA_NOT_DISENABLE,
            ERR_MPTA_SET_TXRX,
            ERR_MPTA_CAPTURE_FAILED,
            ERR_INVALID_TEST_TYPE,
            ERR_INVALID_SEQUENCE_NUM,
            ERR_TX_RX_FREQ_NOT_EQUAL,
            ERR_INVALID_RF_PORT_SETTING,
            ERR_INVALID_PACKET_COUNT,
            ERR_NOT_SUPPORTED_RF_MODE,
            ERR_EMPTY_WAVEFORM_NAME,
            ERR_ZERO_WAVEFROM_SIZE,
            ERR_NOT_DEFINED_CHANGE_DIRECTION_TIME,
            ERR_WRONG_EXEC_PARAM_SIZE,
            ERR_INVALID_PACKET_TYPE,
            ERR_INVALID_MODULATION,
            ERR_NOT_ENOUGH_RETURN_ACK,
            ERR_INVALID_PARAM_SETTING,
            ERR_UNKNOWN,
            ERR_FUNCTION_NOT_SUPPROTED,
            ERR_VSG_TRANSMIT_PKT_NOT_FINISHED,
            ERR_SET_VSG_POWER_STATE_FAILED,
            ERR_VSG_PLAY_WAVE_FAILED,
            ERR_WAVEFORM_NOT_EXISTED_IN_TESTER,
            ERR_INVALID_HANDLE,
            ERR_CANNOT_FIND_TESTER_FOLDER,
            ERR_WAVEFORM_NOT_FOUND,
            ERR_SET_VSA_VSG_SEPARATION_FAILED,
            ERR_NO_VALUE_DEFINED,
            ERR_WRONG_SCPI_RETURN_SIZE,
            ERR_GPS_ACTIVATE_FAILED,
            ERR_GPS_DEACTIVATE_FAILED,
            ERR_GPS_SET_CONTINUE_WAVE_FAILED,
            ERR_INVALID_FREQ_BAND
        }
        //////////////////////////////////////////////////////////////
        //              LOAD MATLAB runtime                         //
        //////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);
        /// <summary>
        /// kernel32 imports for loading a native module by file name and releasing it by the
        /// returned handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern bool FreeLibrary(IntPtr hModule);
        /// <summary>
        /// Prepares the IQmeasure library for the given tester type and returns 0 on success. The
        /// leading backslash makes the DLL path rooted at the current drive, not relative to the
        /// executable folder.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("\\dll\\IQmeasure.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_Init(int IQtype, int testerControlMethod = 0);
        /// <summary>
        /// Connects to the tester at ipAddress, which is marshalled as a native character buffer; 0
        /// means connected.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_InitTester(StringBuilder ipAddress, int IQxelConnectionType = 0);
        /// <summary>
        /// Fills buffer with version text of at most buf_size characters and returns true on
        /// success; callers size the StringBuilder to the same 8000 they pass as buf_size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern bool LP_GetVersion(StringBuilder buffer, int buf_size);
        //////////////////////////////////////////////////////////////
        //                  GPS test                                //
        //////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_GPS_SetActivate();
        /// <summary>
        /// Starts a continuous GPS wave at powerDbm, with the path loss and trigger source given as
        /// separate arguments; freqOffset defaults to 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_GPS_ContinueWave(double powerDbm, double pathlossDb, IQV_GPS_TRIGGER_STATE triggerState, int freqOffset = 0);
        /// <summary>
        /// Turns the GPS generator off; called both before each fresh CW and at the end of a GPS
        /// block without OneTimeCW.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_GPS_SetDeactivate();
        //////////////////////////////////////////////////////////////
        //                  common function                         //
        //////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern double LP_GetScalarMeasurement(StringBuilder measurement, int index = 0);
        //////////////////////////////////////////////////////////////
        //                   BT function                            //
        //////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_AnalyzeBluetooth(double data_rate, StringBuilder analysis_type);
        /// <summary>
        /// Tunes the analyser for Bluetooth at rfFreqHz with expected level rfAmplDb on the given
        /// port; IQ_BT_read omits the last two arguments, so the -25 dB trigger level and 10 µs
        /// pre-trigger defaults apply.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_SetVsaBluetooth(double rfFreqHz, double rfAmplDb, int port, double triggerLevelDb = (-25.0), double triggerPreTime = 0.00001);
        
        /// <summary>
        /// Captures samplingTimeSecs of signal; both readers keep trigger type 6 and blocking mode
        /// but pass 80 MHz in place of the 160 MHz default sample rate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_VsaDataCapture(double samplingTimeSecs, int triggerType = 6, double sampleFreqHz = 160000000, int ht40Mode = 0, IQMEASURE_CAPTURE_NONBLOCKING_STATES nonBlockingState = IQMEASURE_CAPTURE_NONBLOCKING_STATES.BLOCKING);
        /// <summary>
        /// Analyser setup used for Wi-Fi; unlike the Bluetooth variant it also takes an external
        /// attenuation and a frequency shift.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_SetVsa(double rfFreqHz, double rfAmplDb, int port, double extAttenDb = (0.0), double triggerLevelDb = (-25.0), double triggerPreTime = 0.00001, double dFreqShiftHz = 0);
        //////////////////////////////////////////////////////////////
        //                  Wi-Fi test                              //
        //////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_Analyze80211ag(int ph_corr_mode = 2, int ch_estimate = 1, int sym_tim_corr = 2, int freq_sync = 2, int ampl_track = 1, double prePowStartSec = 0.0000088, double prePowStopSec = 0.0000152);
        /// <summary>
        /// IQ_Wifi_read overrides only the first three arguments, with 7, 0 and 2, so the preamble
        /// power window stays at its defaults.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_Analyze80211b(int eq_taps = 1, int DCremove11b_flag = 0, int method_11b = 1, double prePowStartSec = 0.0000088, double prePowStopSec = 0.0000152);
        /// <summary>
        /// Analyses an 802.11n capture; type, mode and referenceFile go over as character buffers,
        /// and the caller passes a single space as the reference name.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"\dll\IQmeasure.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int LP_Analyze80211n(StringBuilder type, StringBuilder mode, int enablePhaseCorr, int enableSymTimingCorr, int enableAmplitudeTracking, int decodePSDU, int enableFullPacketChannelEst, StringBuilder referenceFile, int packetFormat = 0, int frequencyCorr = 2, double prePowStartSec = 0.0000088, double prePowStopSec = 0.0000152);

        
      

        /// <summary>
        /// Pause in milliseconds from the Delay_ms attribute of whichever block was read last; GPS,
        /// Wi-Fi and Bluetooth routines all sleep on it, so each block's value replaces the
        /// previous one.
        /// </summary>
        protected int Delay;
        /// <summary>
        /// Counts successful Bluetooth setups; once it is above 0, QC_BT_Ini skips its reset and
        /// enable sequence for this instance.
        /// </summary>
        protected int BTtime = 0;
        /// <summary>
        /// Becomes 1 after the first successful FTM start in QC_Wifi_TX, so later Wi-Fi blocks on
        /// the same instance skip the start and its retries.
        /// </summary>
        protected int Wifitime = 0;
        /// <summary>
        /// Static, so one successful InitCallBox anywhere in the process makes every later call, on
        /// any instance, skip initialisation.
        /// </summary>
        protected static int time = 0;
        /// <summary>
        /// Static counter read by IQ_GPS_CW_Send; it stays at 1 only when OneTimeCW is set, which
        /// keeps the first CW running for later GPS blocks instead of sending it again.
        /// </summary>
        protected static int GPStime = 0;


        /// <summary>
        /// Technology attribute of the current WCNTest block; it picks the branch in WCN_test and
        /// is handed by reference to the pass/fail check.
        /// </summary>
        protected string Technology;
        /// <summary>
        /// Forward-only reader over the sequence file; WCN_test opens it and its finally block
        /// closes it on every exit path.
        /// </summary>
        protected XmlTextReader x_reader = null;
        
        /// <summary>
        /// Number of TestItem children declared by the current block; it sizes the arrays below and
        /// bounds every per-item loop.
        /// </summary>
        protected int TestItemNumber;
        /// <summary>
        /// TestName through Result are parallel arrays: index i of each describes the same
        /// TestItem, in file order. They are allocated again for every GPS, Wi-Fi or Bluetooth
        /// block, so nothing carries over between blocks.
        /// </summary>
        protected string[] TestName = null;
        protected string[] Lowspc = null;
        protected string[] Highspc = null;
        protected string[] Unit = null;
        protected string[] Errorcode = null;
        protected bool[] Enable = null;
        /// <summary>
        /// Measured value per item as text; an item whose name matches no measurement keyword keeps
        /// null.
        /// </summary>
        protected string[] Result = null;

        /// <summary>
        /// CW output level in dBm from RxLevel_dbm; it is also turned into text and passed as the
        /// level to the pass/fail check.
        /// </summary>
        protected double GPS_OLVL;
        protected double GPS_Loss;
        /// <summary>
        /// Becomes true when a GPS block has OneTimeCW="True"; nothing in this class sets it back
        /// to false, so it stays true for this instance's later GPS blocks.
        /// </summary>
        protected bool GPS_OneTimeCW = false;
        /// <summary>
        /// Value of the Offset_KHz attribute, forwarded unchanged as freqOffset to
        /// LP_GPS_ContinueWave.
        /// </summary>
        protected int GPS_Offset;
        /// <summary>
        /// Written by reference on every read in QC_GPS_Control; the last read is what ends up in
        /// Result[0] and Result[1].
        /// </summary>
        protected double pCNoValue = 0;
        protected uint pFreqOffset = 0;

        /// <summary>
        /// Bluetooth block settings kept as read from the XML; the string ones are converted at the
        /// point of use, so a non-numeric value raises an exception that WCN_test catches.
        /// </summary>
        protected string BT_Channel;
        protected double BT_Loss;
        protected string BT_port;
        protected string BT_PacketType;
        protected string BT_TransmitPattern;
        protected string BT_PowerLevel;
        protected double BT_Capture_time;


        /// <summary>
        /// Wi-Fi block settings; Wifi_Channel is a channel number from which both the tuning
        /// frequency and the frequency-error scaling are derived.
        /// </summary>
        protected string Wifi_Channel;
        protected double Wifi_Loss;
        protected string Wifi_port;
        protected string Wifi_PowerLevel;
        protected string Wifi_PowerMode;
        protected double Wifi_Capture_time;
        protected string Wifi_Mode;
        protected string Wifi_Rate;
        protected string Wifi_Size;

        protected bool Wifi_OneTimeIni = false;

        /// <summary>
        /// The form is handed to WorkProcess; logging and error display below all go through
        /// m_form.
        /// </summary>
        public IQ2010(Ralsaria rf_form): base(rf_form)
        { }
        //*********************************************
        ///////////////init matlab and iq//////////////
        //*********************************************
        public override bool InitCallBox()
        {
            int test = 0;
            // Once time is non-zero, the method returns true at once without touching the tester.
            if (time > 0)
            {
                m_form.AddStringtoLog("Skip IQ initial from the second time", MessageType.LOG_NORMAL);
                return true;
            }
            else
            {
                // Initialises the library for tester type IQ (0); any non-zero return stops here
                // with error code IQ-MatL.
                test = LP_Init((int)IQtype.IQ);
                if (test != 0)
                {
                    m_form.AddStringtoLog("MATLAB initialized error", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("IQ-MatL");
                    return false;
                }
                else
                {
                    m_form.AddStringtoLog("MATLAB initialized pass.\r\nStart to initial now..........", MessageType.LOG_NORMAL);
                    // The tester address comes from the form's WCN_IP setting and is wrapped in a
                    // StringBuilder for marshalling.
                    StringBuilder ipAddress = new StringBuilder(m_form.Config_Parameter.WCN_IP);
                    // The second argument is the connection type; IQtype.IQ supplies 0, the same
                    // value as the default.
                    test = LP_InitTester(ipAddress, (int)IQtype.IQ);
                    if (test != 0)
                    {
                        m_form.AddStringtoLog("IQinitialized error", MessageType.LOG_ERROR);
                        m_form.ShowErrorCode("IQ-IP");
                        return false;
                    }
                    else
                    {
                        m_form.AddStringtoLog("IQ initialized pass", MessageType.LOG_NORMAL);
                        // time is counted only after both steps pass, so a failed attempt is tried
                        // again on the next call.
                        time++;
                        return true;
                    }
                }
            }
        }
        /// <summary>
        /// Generates the GPS CW test signal on the tester: deactivate, read the version, activate,
        /// then start the tone at GPS_OLVL with GPS_Loss. Each failure logs, shows its own error
        /// code and returns false. QC_GPS_Control runs on the device side afterwards.
        /// </summary>
        protected bool IQ_GPS_CW_Send()
        {
            int test = 0;
            
            // Skips everything while a one-shot CW from an earlier block is still running; GPStime
            // is static, so this holds across instances.
            if (GPStime > 0)
            {
                m_form.AddStringtoLog("Skip CW sending from the second time", MessageType.LOG_NORMAL);
                return true;
            }
            // Deactivating first puts the generator in a known state before it is activated again
            // below.
            test = LP_GPS_SetDeactivate();
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ deactive fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Deactive");
                return false;
            }

            m_form.AddStringtoLog("IQ deactive pass", MessageType.LOG_NORMAL);
            // The version text is only logged; it does not affect the signal.
            StringBuilder version = new StringBuilder(8000);
            if (LP_GetVersion(version, 8000) != true)
            {
                m_form.AddStringtoLog("get version error", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Ver");
                return false;
            }
            else
            {
                m_form.AddStringtoLog("get IQ version pass"+"\r\nVersion = "+version, MessageType.LOG_NORMAL);
            }


            test = LP_GPS_SetActivate();
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ active fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Act");
                return false;
            }

            m_form.AddStringtoLog("IQ active pass", MessageType.LOG_NORMAL);
            // Uses the internal trigger and the configured offset; GPS_OLVL and GPS_Loss were read
            // from the GPS block just before this call.
            test = LP_GPS_ContinueWave(GPS_OLVL, GPS_Loss, IQV_GPS_TRIGGER_STATE.IQV_TRIGGER_STATE_INT, GPS_Offset);
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ send  CW fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-CW");
                return false;
            }
            m_form.AddStringtoLog("IQ send  CW pass", MessageType.LOG_NORMAL);
            // Net effect on GPStime: with OneTimeCW true it goes from 0 to 1 and later calls skip;
            // with it false the increment is undone. For example, two GPS blocks with
            // OneTimeCW=False both run the full sequence.
            GPStime++;
            if (GPS_OneTimeCW == false)
            {
                GPStime--;
            }
            return true;
        }
       
        /// <summary>
        /// Measures the Bluetooth signal that QC_BT_TX started: tune the analyser, capture, analyse
        /// everything, read one scalar per enabled item into Result, then stop the device's test
        /// transmission and reset its HCI. The LP_ calls succeed on 0, the m_qmsl calls on 1.
        /// </summary>
        protected bool IQ_BT_read()
        {
            int test;
            byte qc_test; 
            StringBuilder version = new StringBuilder(8000);
            if (LP_GetVersion(version, 8000) != true)
            {
                m_form.AddStringtoLog("get version error", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Ver");
                return false;
            }
            else
            {
                m_form.AddStringtoLog("get IQ version pass", MessageType.LOG_NORMAL);
            }
            // Frequency is 2402 MHz plus the channel number in MHz; for example, channel 39 gives
            // 2 441 000 000 Hz. The expected level is PowerLevel minus the loss, so a level of 10
            // with 1.5 dB loss gives 8.5.
            test = LP_SetVsaBluetooth((Convert.ToDouble(BT_Channel) + 2402) * 1000000, Convert.ToDouble(BT_PowerLevel) - BT_Loss, Convert.ToInt32(BT_port));
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ2010 set vsa dect fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Vsa");
                return false;
            }
            m_form.AddStringtoLog("IQ2010 set vsa dect  pass", MessageType.LOG_NORMAL);
            // Trigger type 6 and an 80 MHz sample rate; BT_Capture_time is already a double, so
            // the conversion returns it unchanged.
            test = LP_VsaDataCapture(Convert.ToDouble(BT_Capture_time),6,80000000);
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ2010 Data capture fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Data");
                return false;
            }
            m_form.AddStringtoLog("IQ2010 Data capture  pass", MessageType.LOG_NORMAL);
            StringBuilder measureType = new StringBuilder("ALL");
            // Analysis type "ALL" runs once here, and every scalar read in the loop below comes
            // from this single analysis.
            test = LP_AnalyzeBluetooth(0.0, measureType);
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ2010 analyse type fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-AnaT");
                return false;
            }
            m_form.AddStringtoLog("IQ2010 analyse type pass", MessageType.LOG_NORMAL);
            // Waits Delay ms between the analysis and reading its results.
            Thread.Sleep(Delay);
            
            StringBuilder BTmeasure = null;

            // Names are matched by substring and every keyword is tested, so one name can match
            // several keywords, and the last match sets Result. For example, a name containing
            // both "Power" and "DeltaF1Average" ends with the deltaF1Average value.
            for (int i = 0; i < TestName.Length; i++)
            {
                if (Enable[i] == false)
                {
                    continue;
                }
                if (TestName[i].Contains("Power"))
                {
                    BTmeasure = new StringBuilder("P_av_no_gap_all_dBm");
                    // The path loss is added back; for example, 7.2 measured with 1.5 dB loss is
                    // reported as 8.7.
                    Result[i] = Convert.ToString(LP_GetScalarMeasurement(BTmeasure) + BT_Loss);
                }
                if (TestName[i].Contains("FreqDe"))
                {
                    BTmeasure = new StringBuilder("freq_estHeader");
                    // Frequency-type values are scaled by 0.001; for example, a raw 25000 is
                    // stored as 25.
                    Result[i] = Convert.ToString((LP_GetScalarMeasurement(BTmeasure)) * 0.001);
                }
                if (TestName[i].Contains("DeltaF2Max"))
                {
                    BTmeasure = new StringBuilder("deltaF2MaxAccess");
                    Result[i] = Convert.ToString((LP_GetScalarMeasurement(BTmeasure)) * 0.001);
                }
                if (TestName[i].Contains("FrequencyDrift"))
                {
                    BTmeasure = new StringBuilder("maxfreqDriftRate");
                    Result[i] = Convert.ToString((LP_GetScalarMeasurement(BTmeasure)) * 0.001);
                }
                if (TestName[i].Contains("DeltaF1Average"))
                {
                    BTmeasure = new StringBuilder("deltaF1Average");
                    Result[i] = Convert.ToString((LP_GetScalarMeasurement(BTmeasure)) * 0.001);
                }
                // Logs even when no keyword matched, in which case Result[i] is null and nothing
                // follows the equals sign.
                m_form.AddStringtoLog(TestName[i] + " = " + Result[i], MessageType.LOG_NORMAL);
            }
            // Stops the test transmission started in QC_BT_TX; 1 means success.
            qc_test = m_qmsl.FTM_BT_PROD_TEST_SUBCOMMAND_TEST_STOP();
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("stop BT_TEST_TX fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("BT-TX");
                return false;
            }
            m_form.AddStringtoLog("stop BT_TX command pass", MessageType.LOG_NORMAL);
            // If the stop or this reset fails, Result is already filled but false is returned,
            // which ends WCN_test before the pass/fail check.
            qc_test = m_qmsl.FTM_BT_HCI_Reset();
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send FTM_BT_HCI_Reset command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("BT-RST");
                return false;
            }
            m_form.AddStringtoLog("send FTM_BT_HCI_Reset command pass", MessageType.LOG_NORMAL);
            return true;
            
        }
        /// <summary>
        /// Measures the Wi-Fi signal started by QC_Wifi_TX. It tunes and captures, runs the
        /// analysis that matches Wifi_Mode, reads that mode's measurement names into Result and
        /// stops the device's packets. A mode other than 11b, 11n or 11ag returns false without
        /// logging.
        /// </summary>
        protected bool IQ_Wifi_read()
        {
            int test;
            byte qc_test=0;
            StringBuilder version = new StringBuilder(8000);
            if (LP_GetVersion(version, 8000) != true)
            {
                m_form.AddStringtoLog("get version error", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Ver");
                return false;
            }
            else
            {
                m_form.AddStringtoLog("get IQ version pass" + version, MessageType.LOG_NORMAL);
            }

            // Waits Delay ms after QC_Wifi_TX started transmitting before the analyser is tuned.
            Thread.Sleep(Delay);
            // The frequency is 2407 + 5 × channel MHz; for example, channel 6 gives 2 437 000 000
            // Hz. Wifi_Loss is subtracted from the expected level and is also passed as the
            // external attenuation. The trigger level, pre-time and shift repeat the defaults.
            test = LP_SetVsa((Convert.ToDouble(Wifi_Channel) * 5 + 2407) * 1000000, Convert.ToDouble(Wifi_PowerLevel) - Wifi_Loss, Convert.ToInt16(Wifi_port), Wifi_Loss, -25, 0.00001, 0);
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ2010 set vsa dect fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Vsa");
                return false;
            }
            m_form.AddStringtoLog("IQ2010 set vsa dect  pass", MessageType.LOG_NORMAL);
            test = LP_VsaDataCapture(Convert.ToDouble(Wifi_Capture_time), 6, 80000000);
            if (test != 0)
            {
                m_form.AddStringtoLog("IQ2010 Data capture fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-Data");
                return false;
            }
            m_form.AddStringtoLog("IQ2010 Data capture  pass", MessageType.LOG_NORMAL);
            // The analysis is chosen by Wifi_Mode, and each branch stores its int result in
            // qc_test so that one check below covers all three.
            switch (Wifi_Mode)
            {
                case "11b":
                    // Equaliser taps 7, DC removal off and 11b method 2.
                    qc_test = (byte)LP_Analyze80211b(7, 0, 2);
                    break;
                case "11n":
                    StringBuilder measureType = new StringBuilder("EWC");
                    StringBuilder nn = new StringBuilder("nxn");
                    StringBuilder refPic = new StringBuilder(" ");
                    // EWC type and nxn mode; phase, timing and amplitude tracking on; PSDU
                    // decoding off; full-packet channel estimation on.
                    qc_test = (byte)LP_Analyze80211n(measureType, nn, 1, 1, 1, 0, 1, refPic);
                    break;
                case "11ag":
                    // Phase correction, channel estimate, symbol timing, frequency sync and
                    // amplitude tracking are set to 1, 1, 1, 3 and 2.
                    qc_test = (byte)LP_Analyze80211ag(1, 1, 1, 3, 2);
                    break;
                default: return false;
            }
          
            if (qc_test != 0)
            {
                m_form.AddStringtoLog("IQ2010 analyse type fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("IQ-AnaT");
                return false;
            }
            m_form.AddStringtoLog("IQ2010 analyse type pass", MessageType.LOG_NORMAL);
            // A second Delay ms pause before reading results.
            Thread.Sleep(Delay);
            StringBuilder WifiMeasure = null;

            // The 11n analysis reports under different measurement names, so the keyword loop is
            // repeated with that mode's names; the keywords and their order are the same in both
            // loops.
            switch (Wifi_Mode)
            {
                case "11b":
                case "11ag":
                    for (int i = 0; i < TestName.Length; i++)
                    {
                        if (Enable[i] == false)
                        {
                            continue;
                        }
                        if (TestName[i].Contains("Power"))
                        {
                            WifiMeasure = new StringBuilder("rmsPowerNoGap");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure) + Wifi_Loss);
                        }
                        if (TestName[i].Contains("AmplERR"))
                        {
                            WifiMeasure = new StringBuilder("ampErr");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        if (TestName[i].Contains("FreqError"))
                        {
                            WifiMeasure = new StringBuilder("freqErr");
                            // The error is divided by the carrier in MHz; for example, 12185 on
                            // channel 6 (2437 MHz) gives 5, which is parts per million for a value
                            // in Hz.
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure) / (2407 + 5 * Convert.ToDouble(Wifi_Channel)));
                        }
                        if (TestName[i].Contains("PhaseError"))
                        {
                            WifiMeasure = new StringBuilder("rmsPhaseNoise");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        if (TestName[i].Contains("EVM"))
                        {
                            WifiMeasure = new StringBuilder("evmAll");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        if (TestName[i].Contains("ClockError"))
                        {
                            WifiMeasure = new StringBuilder("clockErr");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        m_form.AddStringtoLog(TestName[i] + " = " + Result[i], MessageType.LOG_NORMAL);
                    }
                    break;
                case "11n":
                    for (int i = 0; i < TestName.Length; i++)
                    {
                        if (Enable[i] == false)
                        {
                            continue;
                        }
                        if (TestName[i].Contains("Power"))
                        {
                            WifiMeasure = new StringBuilder("rxRmsPowerDb");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure) + Wifi_Loss);
                        }
                        if (TestName[i].Contains("AmplERR"))
                        {
                            WifiMeasure = new StringBuilder("IQImbal_amplDb");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        if (TestName[i].Contains("FreqError"))
                        {
                            WifiMeasure = new StringBuilder("freqErrorHz");
                            // Same carrier scaling as the 11b/11ag loop, applied to the 11n error
                            // in Hz.
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure) / (2407 + 5 * Convert.ToDouble(Wifi_Channel)));
                        }
                        if (TestName[i].Contains("PhaseError"))
                        {
                            WifiMeasure = new StringBuilder("PhaseNoiseDeg_RmsAll");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        if (TestName[i].Contains("EVM"))
                        {
                            WifiMeasure = new StringBuilder("evmAvgAll");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        if (TestName[i].Contains("ClockError"))
                        {
                            WifiMeasure = new StringBuilder("symClockErrorPpm");
                            Result[i] = Convert.ToString(LP_GetScalarMeasurement(WifiMeasure));
                        }
                        m_form.AddStringtoLog(TestName[i] + " = " + Result[i], MessageType.LOG_NORMAL);
                    }

                    break;
                default: return false;
            }

            // Stops the packet stream that QC_Wifi_TX started with START_STOP(1); a failure here
            // returns false even though Result is already filled.
            qc_test = m_qmsl.FTM_WLAN_GEN6_TX_PKT_START_STOP(0);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("Wifi  stop TX  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Wifi-Stop");
                return false;
            }
            m_form.AddStringtoLog("Wifi stop TX pass", MessageType.LOG_NORMAL);
            return true;
            
        }

        //*********************************************
        /////////////Xml file reading and check /////////////
        //*********************************************		
        public override bool WCN_test()
        {
            // Runs the whole sequence. The file is first loaded as a DOM only to count the
            // children of SeqInfo, and that count bounds the streaming loop. Each pass then reads
            // the next WCNTest element and its TestItem children through x_reader. The first
            // failing step returns false, and the remaining blocks do not run.
            int blockCount;
            #region find mode and set mode TA
            blockCount = 0;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by the file are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);
            // blockCount counts every child node of SeqInfo; the loop below expects one WCNTest
            // element for each counted child.
            XmlNodeList blocks = doc.SelectSingleNode("SeqInfo").ChildNodes;
            foreach (XmlNode block in blocks)
            { blockCount++; }
            #endregion
           
            // The loaded document is written back to the same path before the streaming reader
            // opens it.
            doc.Save(Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);
            
            try
            {
                // A second pass over the same file; the reader only moves forward, so blocks are
                // handled strictly in file order.
                x_reader = new XmlTextReader(Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);
                x_reader.XmlResolver = null;
                for (int j = 0; j <blockCount ; j++)
                {
                    // Jumps to the next WCNTest element anywhere ahead, which also passes over any
                    // TestItem elements a skipped block left unread.
                    x_reader.ReadToFollowing("WCNTest");

                    // If a named attribute is missing, MoveToAttribute leaves the reader where it
                    // was, so Value still holds the previous text; every attribute read here is
                    // expected to be present.
                    x_reader.MoveToAttribute("TestItemNumber");
                    TestItemNumber = Convert.ToInt16(x_reader.Value);
                    x_reader.MoveToAttribute("Technology");
                    Technology = x_reader.Value;
                    // A block with zero items is skipped entirely, including its device setup.
                    if (TestItemNumber == 0)
                        continue;

                    switch (Technology)
                    {
                        case "CommonTest":
                            // CommonTest items are actions, not measurements; only items with
                            // Enable="True" run, and names the switch does not list are ignored.
                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                x_reader.ReadToFollowing("TestItem");
                                x_reader.MoveToAttribute("Enable");
                                if (x_reader.Value != "True")
                                    continue;
                                x_reader.MoveToAttribute("Name");

                                switch (x_reader.Value)
                                {
                                    case "SetOnline":
                                        // SetOnline and SetFTM both call Set_Mode_online, with
                                        // true and false respectively.
                                        if (!Set_Mode_online(true))
                                            return false;
                                        break;
                                    case "SetFTM":
                                        if (!Set_Mode_online(false))
                                        { return false; }
                                        break;

                                    case "SyncEfs":

                                        if (!Sync_EFS())
                                        { return false; }
                                        break;

                                    case "Sleep":
                                        x_reader.MoveToAttribute("Time_ms");
                                        // Time_ms sleeps of one millisecond each; each one waits
                                        // at least 1 ms, so Time_ms 500 gives at least 500 ms.
                                        for (int k = 0; k < Convert.ToInt64(x_reader.Value); k++)
                                        {
                                            Thread.Sleep(1);
                                        }
                                        break;
                                    case "ADB_CMD":

                                        // Error and Message are optional. With five or more
                                        // attributes Error is read, and only a non-empty value
                                        // replaces the current one; with four or more, Message is
                                        // read. Otherwise the values left by the last successful
                                        // ADB_CMD stay in effect.
                                        if (x_reader.AttributeCount >= 5)
                                        {
                                            x_reader.MoveToAttribute("Error");
                                            if (x_reader.Value != "") ADB_Error = x_reader.Value;

                                        }
                                        if (x_reader.AttributeCount >= 4)
                                        {
                                            x_reader.MoveToAttribute("Message");
                                            ADB_Mess = x_reader.Value;
                                        }

                                        x_reader.MoveToAttribute("CMD");

                                        ADB_CMD = x_reader.Value;
                                        // Up to five attempts one second apart; after the fifth
                                        // failure the sequence stops with ADB-CMD.
                                        for (int k = 0; k < 5; k++)
                                        {

                                            if (AdbControl.Send_CMD(ADB_CMD, ADB_Mess, ADB_Error) == true)
                                            {
                                                // After success the fields are reset, with ADB_Error
                                                // back to "fail", so the next ADB_CMD item starts
                                                // from these defaults.
                                                ADB_Error = "fail";
                                                ADB_Mess = "";
                                                ADB_CMD = "";
                                                break;
                                            }
                                            else
                                            {
                                                Thread.Sleep(1000);
                                                if (k == 4)
                                                {
                                                    m_form.ShowErrorCode("ADB-CMD");
                                                    return false;
                                                }

                                            }
                                        }
                                        break;
                                    // Plain ADB items send the command once; no result is checked
                                    // and no retry is made.
                                    case "ADB":
                                        x_reader.MoveToAttribute("CMD");
                                        ADB_CMD = x_reader.Value;
                                        AdbControl.AdbCmd(ADB_CMD);
                                        break;
                                    default: break;


                                }
                            }
                            break;

                        case "GPS":
                            // QC_GPS_Control writes C/No to Result[0] and the frequency offset to
                            // Result[1] and checks them against specs 0 and 1. A GPS block
                            // therefore needs at least two items, and those two must come first.
                            x_reader.MoveToAttribute("RxLevel_dbm");
                            GPS_OLVL = Convert.ToDouble(x_reader.Value);
                            x_reader.MoveToAttribute("Loss_db");
                            GPS_Loss = Convert.ToDouble(x_reader.Value);
                            x_reader.MoveToAttribute("OneTimeCW");
                            // Only "True" changes GPS_OneTimeCW; any other value leaves the
                            // current setting.
                            if (x_reader.Value == "True") GPS_OneTimeCW = true;
                            x_reader.MoveToAttribute("Delay_ms");
                            Delay = Convert.ToInt32(x_reader.Value);
                            x_reader.MoveToAttribute("Offset_KHz");
                            GPS_Offset = Convert.ToInt16(x_reader.Value);

                            // New arrays for each block, so no item from the previous block
                            // survives.
                            TestName = new string[TestItemNumber];
                            Lowspc = new string[TestItemNumber];
                            Highspc = new string[TestItemNumber];
                            Unit = new string[TestItemNumber];
                            Errorcode = new string[TestItemNumber];
                            Enable = new bool[TestItemNumber];
                            Result = new string[TestItemNumber];

                            // Each TestItem is read in document order into the same index of every
                            // array; here Run, not Enable, decides whether the item is judged.
                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                x_reader.ReadToFollowing("TestItem");

                                x_reader.MoveToAttribute("Name");
                                TestName[i] = x_reader.Value;

                                x_reader.MoveToAttribute("HighSpec");
                                Highspc[i] = x_reader.Value;

                                x_reader.MoveToAttribute("LowSpec");
                                Lowspc[i] = x_reader.Value;

                                x_reader.MoveToAttribute("Unit");
                                Unit[i] = x_reader.Value;

                                x_reader.MoveToAttribute("ErrorCode");
                                Errorcode[i] = x_reader.Value;

                                x_reader.MoveToAttribute("Run");
                                if (x_reader.Value == "True") Enable[i] = true;
                                else Enable[i] = false;

                            }
                            // The tester's CW is started before the device is switched into GPS
                            // mode and asked for C/No.
                            if (!IQ_GPS_CW_Send())
                                return false;
                            if (!QC_GPS_Control())
                                return false;
                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                if (Enable[i] == false)
                                {
                                    continue;
                                }
                                // The argument order differs from the Wi-Fi and BT calls: here the
                                // GPS level text comes before the second PowerMode, and the
                                // channel argument is "0".
                                string PowerMode = "000";
                                string powerlevel = GPS_OLVL.ToString();
                                // The first enabled item that fails its limits shows that item's
                                // ErrorCode and stops the whole sequence.
                                if (m_form.DeterminePassFailForSubTests(ref TestName[i], ref Result[i], ref Lowspc[i], ref Highspc[i], ref Unit[i], ref Errorcode[i], ref PowerMode, ref Technology, ref powerlevel, ref PowerMode, "0", "0", "0") == false)
                                {
                                    m_form.ShowErrorCode(Errorcode[i]);
                                    return false;
                                }
                            }
                            // Without OneTimeCW, the tone is switched off after every GPS block;
                            // with it, the tester keeps transmitting for later blocks.
                            if (GPS_OneTimeCW == false)
                            {
                                int deactivated = LP_GPS_SetDeactivate();
                                if (deactivated != 0)
                                {
                                    m_form.AddStringtoLog("IQ deactive fail", MessageType.LOG_ERROR);
                                    m_form.ShowErrorCode("IQ-Deactive");
                                    return false;
                                }
                                m_form.AddStringtoLog("IQ deactive pass", MessageType.LOG_NORMAL);
                            }
                            break;
                        case "Wifi":
                            // All nine Wi-Fi attributes must be present; Loss_db, Delay_ms and
                            // Capture_time_s are converted here, and the rest stay as text until
                            // they are used.
                            x_reader.MoveToAttribute("Channel");
                            Wifi_Channel = x_reader.Value;
                            x_reader.MoveToAttribute("Loss_db");
                            Wifi_Loss = Convert.ToDouble(x_reader.Value);
                            x_reader.MoveToAttribute("Port");
                            Wifi_port = x_reader.Value;
                            x_reader.MoveToAttribute("Delay_ms");
                            Delay = Convert.ToInt32(x_reader.Value);
                            x_reader.MoveToAttribute("PowerLevel");
                            Wifi_PowerLevel = x_reader.Value;
                            x_reader.MoveToAttribute("PowerMode");
                            Wifi_PowerMode = x_reader.Value;
                            x_reader.MoveToAttribute("Mode");
                            Wifi_Mode = x_reader.Value;
                            x_reader.MoveToAttribute("Capture_time_s");
                            Wifi_Capture_time = Convert.ToDouble(x_reader.Value);
                            x_reader.MoveToAttribute("Rate");
                            Wifi_Rate = x_reader.Value;
                            x_reader.MoveToAttribute("PayLoadSize");
                            Wifi_Size = x_reader.Value;

                            TestName = new string[TestItemNumber];
                            Lowspc = new string[TestItemNumber];
                            Highspc = new string[TestItemNumber];
                            Unit = new string[TestItemNumber];
                            Errorcode = new string[TestItemNumber];
                            Enable = new bool[TestItemNumber];
                            Result = new string[TestItemNumber];

                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                x_reader.ReadToFollowing("TestItem");

                                x_reader.MoveToAttribute("Name");
                                TestName[i] = x_reader.Value;

                                x_reader.MoveToAttribute("HighSpec");
                                Highspc[i] = x_reader.Value;

                                x_reader.MoveToAttribute("LowSpec");
                                Lowspc[i] = x_reader.Value;

                                x_reader.MoveToAttribute("Unit");
                                Unit[i] = x_reader.Value;

                                x_reader.MoveToAttribute("ErrorCode");
                                Errorcode[i] = x_reader.Value;

                                x_reader.MoveToAttribute("Run");
                                if (x_reader.Value == "True") Enable[i] = true;
                                else Enable[i] = false;

                            }
                            // The device starts transmitting before the tester captures, and
                            // IQ_Wifi_read stops it again at the end.
                            if (!QC_Wifi_TX())
                                return false;
                            if (!IQ_Wifi_read())
                                return false;

                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                if (Enable[i] == false)
                                {
                                    continue;
                                }
                                string PowerMode = "000";
                                // The Wi-Fi level and channel are passed to the check, while
                                // PowerMode is the fixed "000" rather than Wifi_PowerMode.
                                if (m_form.DeterminePassFailForSubTests(ref TestName[i], ref Result[i], ref Lowspc[i], ref Highspc[i], ref Unit[i], ref Errorcode[i], ref PowerMode, ref Technology, ref PowerMode, ref Wifi_PowerLevel, Wifi_Channel, "0", "0") == false)
                                {
                                    m_form.ShowErrorCode(Errorcode[i]);
                                    return false;
                                }
                            }
                            break;
                        case "BT":

                            // Same pattern as Wi-Fi: block settings, item arrays, device setup and
                            // transmit, tester read, then pass/fail.
                            x_reader.MoveToAttribute("Loss_db");
                            BT_Loss = Convert.ToDouble(x_reader.Value);
                            x_reader.MoveToAttribute("Channel");
                            BT_Channel = x_reader.Value;
                            x_reader.MoveToAttribute("Port");
                            BT_port = x_reader.Value;
                            x_reader.MoveToAttribute("Delay_ms");
                            Delay = Convert.ToInt32(x_reader.Value);
                            x_reader.MoveToAttribute("PacketType");
                            BT_PacketType = x_reader.Value;
                            x_reader.MoveToAttribute("TransmitPattern");
                            BT_TransmitPattern = x_reader.Value;
                            x_reader.MoveToAttribute("PowerLevel");
                            BT_PowerLevel = x_reader.Value;
                            x_reader.MoveToAttribute("Capture_time_s");
                            BT_Capture_time = Convert.ToDouble(x_reader.Value);


                            TestName = new string[TestItemNumber];
                            Lowspc = new string[TestItemNumber];
                            Highspc = new string[TestItemNumber];
                            Unit = new string[TestItemNumber];
                            Errorcode = new string[TestItemNumber];
                            Enable = new bool[TestItemNumber];
                            Result = new string[TestItemNumber];

                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                x_reader.ReadToFollowing("TestItem");

                                x_reader.MoveToAttribute("Name");
                                TestName[i] = x_reader.Value;

                                x_reader.MoveToAttribute("HighSpec");
                                Highspc[i] = x_reader.Value;

                                x_reader.MoveToAttribute("LowSpec");
                                Lowspc[i] = x_reader.Value;

                                x_reader.MoveToAttribute("Unit");
                                Unit[i] = x_reader.Value;

                                x_reader.MoveToAttribute("ErrorCode");
                                Errorcode[i] = x_reader.Value;

                                x_reader.MoveToAttribute("Run");
                                if (x_reader.Value == "True") Enable[i] = true;
                                else Enable[i] = false;

                            }
                            // QC_BT_Ini does its reset and enable only for the first successful BT
                            // block on this instance, while QC_BT_TX runs for every block with the
                            // current channel and level.
                            if (!QC_BT_Ini())
                                return false;
                            if (!QC_BT_TX())
                                return false;
                            if (!IQ_BT_read())
                                return false;

                            for (int i = 0; i < TestItemNumber; i++)
                            {
                                if (Enable[i] == false)
                                {
                                    continue;
                                }
                                string PowerMode = "000";
                                if (m_form.DeterminePassFailForSubTests(ref TestName[i], ref Result[i], ref Lowspc[i], ref Highspc[i], ref Unit[i], ref Errorcode[i], ref PowerMode, ref Technology, ref PowerMode, ref BT_PowerLevel, BT_Channel, "0", "0") == false)
                                {
                                    m_form.ShowErrorCode(Errorcode[i]);
                                    return false;
                                }
                            }

                            break;
                        default:
                            // Any other Technology value stops the run with WCN-Conf.
                            m_form.AddStringtoLog("Error,never support this technology. It can only support CommonTest,GPS,BT,Wifi", MessageType.LOG_ERROR);
                            m_form.ShowErrorCode("WCN-Conf");
                            return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Conversion errors, a missing file and XML errors all end here; the exception is
                // logged to the form and the console, and false is returned.
                m_form.AddStringtoLog(e.ToString(), MessageType.LOG_ERROR);
                System.Console.WriteLine("Error WCN test: \r\n" + e.Message + "\r\n\r\n" + e.StackTrace);
                if (x_reader != null) x_reader.Close();
                return false;
            }
            finally
            {
                // Runs on every exit from the try, including each early return false inside the
                // loop.
                if (x_reader != null) x_reader.Close();
            }
            return true;
        }
        /// <summary>
        /// Puts the device's Bluetooth into test mode once per instance: two HCI resets separated
        /// by Delay, legacy logging mode 0, Bluetooth enable, then chip ID 0. Only the last three
        /// results are checked, because each reset result is overwritten before any check.
        /// </summary>
        protected bool QC_BT_Ini()
        {
            if (BTtime > 0)
            {
                m_form.AddStringtoLog("Skip BT mode enable from the second time", MessageType.LOG_NORMAL);
                return true;
            }
            byte qc_test = m_qmsl.FTM_BT_HCI_Reset();
            Thread.Sleep(Delay);
            qc_test = m_qmsl.FTM_BT_HCI_Reset();
            qc_test = m_qmsl.FTM_BT_SET_LegacyLoggingMode(0);
            if (qc_test != 1) //FTM_BT_SET_LegacyLoggingMode
            {
                m_form.AddStringtoLog("send FTM_BT_SET_LegacyLoggingMode fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("BT-LLog");
                return false;
            }
            m_form.AddStringtoLog("send FTM_BT_SET_LegacyLoggingMode command pass", MessageType.LOG_NORMAL);
            qc_test = m_qmsl.FTM_BT_Enable_Bluetooth();
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send QLIB_FTM_BT_Enable_Bluetooth fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("BT-Enab");
                return false;
            }
            m_form.AddStringtoLog("send QLIB_FTM_BT_Enable_Bluetooth command pass", MessageType.LOG_NORMAL);
            qc_test = m_qmsl.FTM_BT_SET_CHIP_ID(0);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send FTM_BT_SET_CHIP_ID fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("BT-Chip");
                return false;
            }
            m_form.AddStringtoLog("send FTM_BT_SET_CHIP_ID pass", MessageType.LOG_NORMAL);
            // BTtime is counted only after every step passes, so a failed setup is tried again by
            // the next BT block.
            BTtime++;
            return true;
        }
        /// <summary>
        /// Starts the device's Bluetooth test transmission, which IQ_BT_read later measures and
        /// stops.
        /// </summary>
        protected bool QC_BT_TX()
        {
            byte qc_test = 0;
            // The same channel fills all five entries; Convert.ToByte throws for text outside
            // 0–255 or non-numeric text, and WCN_test catches the exception.
            byte[] ChannelLo = new byte[5]  { Convert.ToByte(BT_Channel),
                                                      Convert.ToByte(BT_Channel),
                                                      Convert.ToByte(BT_Channel),
                                                      Convert.ToByte(BT_Channel),
                                                      Convert.ToByte(BT_Channel)
                                                    };
            byte[] Pattern = new byte[6] { 0xBD, 0x35, 0x9C, 0xBD, 0x35, 0x9C };
            // Transmit pattern and packet type are passed as the XML text, while the power level
            // is converted to a byte.
            qc_test = m_qmsl.FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX(ChannelLo, BT_TransmitPattern, BT_PacketType, 0x00, Convert.ToByte(BT_PowerLevel), 0x01, Pattern, 0x00, 0x00);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("BT-TX");
                return false;
            }
            m_form.AddStringtoLog("send FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX command pass", MessageType.LOG_NORMAL);
            
            return true;
        }

        /// <summary>
        /// Sets up and starts continuous Wi-Fi transmission on the device: one-time FTM start, then
        /// channel, chains, frame format, closed-loop power control, target power and packet start.
        /// Each step is checked for 1, except the 11n and 11ag frame calls.
        /// </summary>
        protected bool QC_Wifi_TX()
        {
            byte qc_test = 0;
            if (Wifitime == 0)
            {
                // Up to five start attempts with one second between failures, and qc_test keeps
                // the last attempt's result. For example, failing twice and passing on the third
                // attempt takes about 2 s and succeeds.
                for (int i = 0; i < 5; i++)
                {
                    qc_test = m_qmsl.FTM_WLAN_GEN6_START(3620);
                    if (qc_test == 1)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                    m_form.AddStringtoLog("Wifi FTM start  fail, retry", MessageType.LOG_NORMAL);
                }
                if (qc_test != 1)
                {
                    m_form.AddStringtoLog("Wifi FTM start  fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("Wifi-start");
                    return false;
                }
                m_form.AddStringtoLog("Wifi FTM start pass", MessageType.LOG_NORMAL);
                Wifitime++;
            }
            // The channel number is given to the device as in the XML, for example 6, which the
            // tester side tunes as 2437 MHz.
            qc_test = m_qmsl.FTM_WLAN_GEN6_SET_CHANNEL(Convert.ToUInt32(Wifi_Channel));
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("Wifi set channel  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Wifi-Chan");
                return false;
            }
            m_form.AddStringtoLog("Wifi set channel  pass", MessageType.LOG_NORMAL);
            qc_test = m_qmsl.FTM_WLAN_GEN6_ENABLE_CHAINS(6);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("Wifi TX Enable fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Wifi-TXEn");
                return false;
            }
            m_form.AddStringtoLog("Wifi TX Enable pass", MessageType.LOG_NORMAL);
            // The frame format depends on Wifi_Mode; any other value returns false before
            // transmission starts and without logging.
            switch (Wifi_Mode)
            {
                case "11b":
                    // 11b uses the frame call without the two extra arguments, 2 and 165, that the
                    // V2 call takes.
                    qc_test = m_qmsl.FTM_WLAN_GEN6_SET_TX_FRAME(Wifi_Mode, 0, Convert.ToUInt16(Wifi_Size), 200, 1, Wifi_Rate);
                    if (qc_test != 1)
                    {
                        m_form.AddStringtoLog("Wifi TX frame set fail", MessageType.LOG_ERROR);
                        m_form.ShowErrorCode("Wifi-fram");
                        return false;
                    }
                    m_form.AddStringtoLog("Wifi TX frame set pass", MessageType.LOG_NORMAL);
                    break;
                case "11n":
                    // The V2 frame call is issued twice, and its result is replaced by the TPC
                    // call below before any check.
                    qc_test = m_qmsl.FTM_WLAN_GEN6_SET_TX_FRAME_V2(Wifi_Mode, 0, Convert.ToUInt16(Wifi_Size), 2, 165, 200, 1, Wifi_Rate);
                    qc_test = m_qmsl.FTM_WLAN_GEN6_SET_TX_FRAME_V2(Wifi_Mode, 0, Convert.ToUInt16(Wifi_Size), 2, 165, 200, 1, Wifi_Rate);
                    break;
                case "11ag":
                    qc_test = m_qmsl.FTM_WLAN_GEN6_SET_TX_FRAME_V2(Wifi_Mode, 0, Convert.ToUInt16(Wifi_Size), 2, 165, 200, 1, Wifi_Rate);
                    qc_test = m_qmsl.FTM_WLAN_GEN6_SET_TX_FRAME_V2(Wifi_Mode, 0, Convert.ToUInt16(Wifi_Size), 2, 165, 200, 1, Wifi_Rate);
                    break;
                default: return false;
            }
            // Waits Delay ms after the frame is set, before power control.
            Thread.Sleep(Delay);
            qc_test = m_qmsl.FTM_WLAN_GEN6_CLOSE_TPC_LOOP_V2(Wifi_PowerMode);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("Wifi TX TPC set fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Wifi-TPC");
                // On failure the TPC call is sent once more, but the method returns false whatever
                // that second call returns.
                qc_test = m_qmsl.FTM_WLAN_GEN6_CLOSE_TPC_LOOP_V2(Wifi_PowerMode);
                return false;
            }
            m_form.AddStringtoLog("Wifi TX TPC set pass", MessageType.LOG_NORMAL);
            // Target power from the block's PowerLevel text; for example, "15" becomes 15.0.
            qc_test = m_qmsl.FTM_WLAN_GEN6_SET_CLOSED_LOOP_POWER(Convert.ToDouble(Wifi_PowerLevel));
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("Wifi TX Power level set fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Wifi-PowL");
                return false;
            }
            m_form.AddStringtoLog("Wifi TX Power level set pass", MessageType.LOG_NORMAL);
            // Packets start last, after channel, frame and power are set; IQ_Wifi_read sends the
            // matching stop.
            qc_test = m_qmsl.FTM_WLAN_GEN6_TX_PKT_START_STOP(1);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("Wifi TX  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Wifi-TX");
                return false;
            }
            m_form.AddStringtoLog("Wifi TX pass", MessageType.LOG_NORMAL);
            return true;
        }
        /// <summary>
        /// Reads how the device receives the tester's CW. It switches into RF verification mode,
        /// configures the primary receive path and polls C/No and frequency offset, then switches
        /// the mode back. Polling ends when both values are inside the specs of items 0 and 1 or
        /// after five reads, and Result[0] and Result[1] hold the last read.
        /// </summary>
        public bool QC_GPS_Control()
        {
            byte qc_test = 0;
            byte block_status = 0;
            // A default-initialised mode struct passed by reference to the configuration call.
            QMSLWrapper.CGPS_Gen8_Rx_RfMode_Struct_type gpsinfo = new QMSLWrapper.CGPS_Gen8_Rx_RfMode_Struct_type();
            // Mode argument 0 before measuring and 1 afterwards; block_status is filled by
            // reference but not inspected.
            qc_test = m_qmsl.DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(0, ref block_status);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GPS-Mode");
                return false;
            }

            m_form.AddStringtoLog("send DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait command pass", MessageType.LOG_NORMAL);
            // Set GPS Rx Mode Cmd
            qc_test = m_qmsl.GPS_GEN8_PRx_Mode_Config(ref gpsinfo);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send GPS_GEN8_PRx_Mode_Config command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GPS-Conf");
                return false;
            }
            m_form.AddStringtoLog("send GPS_GEN8_PRx_Mode_Config command pass", MessageType.LOG_NORMAL);
            int waits=0;
            // The offset limits are multiplied by 1000 to compare with the raw offset; for
            // example, HighSpec "5" allows up to 5000. The loop stops at the first read inside all
            // four limits, otherwise after the fifth, leaving that out-of-range result for the
            // pass/fail check.
            do
            {
                // Each read is preceded by Delay ms, so five reads take at least five delays; for
                // example, 5 s with Delay_ms 1000.
                waits++;
                Thread.Sleep(Delay);
                qc_test = m_qmsl.DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(1, 32,10, ref pCNoValue, ref pFreqOffset);
                if (qc_test != 1)
                {
                    m_form.AddStringtoLog("send DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON command fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("GPS-Read");
                    return false;
                }

                Result[0] = Convert.ToString(pCNoValue);
                // The stored offset is the raw value times 0.001, so a raw 2500 becomes 2.5, while
                // the log line below shows the raw value.
                Result[1] = Convert.ToString(pFreqOffset*0.001);

                m_form.AddStringtoLog("C/No Value: " + Result[0], MessageType.LOG_NORMAL);
                m_form.AddStringtoLog("FreqOffset: " + Convert.ToString(pFreqOffset), MessageType.LOG_NORMAL);
            } while (( (pFreqOffset > Convert.ToDouble(Highspc[1]) * 1000) || (pFreqOffset < Convert.ToDouble(Lowspc[1]) * 1000) || (pCNoValue>Convert.ToDouble(Highspc[0])) || (pCNoValue < Convert.ToDouble(Lowspc[0])))&&waits<5);
            // Switches back with mode 1 after polling; a failure here shows GPS-Mode and returns
            // false even though Result is already filled.
            qc_test = m_qmsl.DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(1, ref block_status);
            if (qc_test != 1)
            {
                m_form.AddStringtoLog("send GPS_GEN8_PRx_Mode_Config command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GPS-Mode");
                return false;
            }

            return true;
        }
       
        
    }
}
