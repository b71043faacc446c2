using System;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    #region QMSLWrapper(勿动)
    public partial class QMSLWrapper    //DLL，与移动应用(MFTA)交互
    {
        #region Helper

        #region 

        #region Enum
        /// <summary>
        /// These values are numeric ids exchanged with the handset, not ordinals. Gaps are
        /// intentional, and a value must never be renumbered.
        /// </summary>
        private enum FTM_MODE_ID
        {
            FTM_MODE_ID_CDMA_1X = 0,                    /* CDMA 1x*/
            FTM_MODE_ID_WCDMA = 1,                      /* UMTS */
            FTM_MODE_ID_GSM = 2,                        /* GSM/GPRS/EGPRS */
            FTM_MODE_ID_CDMA_1X_RX1 = 3,                /* CDMA 1x diversity */
            FTM_MODE_ID_BLUETOOTH = 4,                  /* Bluetooth */
            FTM_MODE_ID_CDMA_1X_CALL = 7,               /* CDMA 1x call */
            FTM_MODE_ID_HDR_C = 8,                      /* CDMA 1x EVDO DOrA */
            FTM_MODE_ID_LOGGING = 9,                    /* Diagnostic */
            FTM_MODE_ID_AGPS = 10,                     /* GPS */
            FTM_MODE_ID_PMIC = 11,                     /* PMIC */
            FTM_MODE_GSM_BER = 13,                    /* GSM/EDGE */
            FTM_MODE_ID_AUDIO = 14,                     /* AUDIO */
            FTM_MODE_ID_CAMERA = 15,                     /* CAMERA */
            FTM_MODE_WCDMA_BER = 16,                    /* UMTS */
            FTM_MODE_ID_GSM_EXTENDED_C = 17,            /* GSM ext */
            FTM_MODE_CDMA_API_V2 = 18,                 /* CDMA API V2 */
            FTM_MODE_ID_MF_C = 19,                     /* Media FLO */
            FTM_MODE_RF_COMMON = 20,                     /* RF COMMON */
            FTM_MODE_WCDMA_RX1 = 21,                    /* UMTS diversity */
            FTM_MODE_WLAN = 22,                    /* WLAN */
            FTM_MODE_QFUSE = 24,                    /* FTM QFUSE */
            FTM_MODE_ID_MF_NS = 26,                    /* Media FLO NS */
            /// <summary>
            /// GPS and FMRDS share the value 28. Enum.ToString on 28 may return either name, and a
            /// switch cannot have a case for both.
            /// </summary>
            FTM_MODE_GPS = 28,                    /* GPS */
            FTM_MODE_FMRDS = 28,                    /* FMRDS*/
            FTM_MODE_ID_LTE = 29,                    /* LTE */
            FTM_MODE_LTE_NS = 30,                    /* LTE */
            FTM_MODE_ID_CDMA_1X_C2 = 32,               /* CDMA2000 Second 1xC DO */
            FTM_MODE_IRAT = 33,
            /// <summary>
            /// DVBH and ISDBT share 240. The same ToString and switch ambiguity applies here.
            /// </summary>
            FTM_MODE_ID_DVBH = 240,                    /* DVBH */
            FTM_MODE_ID_ISDBT = 240,                    /* ISDBT */
            FTM_MODE_ID_MBP = 241,                    /* DVBH */
            /// <summary>
            /// Out of numeric order. Its value 27 lies between MF_NS (26) and GPS (28).
            /// </summary>
            FTM_MODE_SE_BER = 27,                    /* GSM/EDGE */
            FTM_MODE_GNSS_RF = 34,
            FTM_MODE_LTE_RX1 = 35,                    /* LTE diversity */
            FTM_MODE_RFNV = 36,
            FTM_MODE_SEQUENCER = 37,
            FTM_MODE_SV = 38,
            FTM_MODE_RFM_C = 39,
            FTM_MODE_ID_1X_C3_C = 40,                    /*CDMA Third carrier*/
            FTM_MODE_ID_RFCA_MAL_C = 41,
            FTM_MODE_ID_TDSCDMA = 42,                    /* TDSCDMA */
            FTM_MODE_ID_TDSCDMA_RX1 = 43,                    /* TDSCDMA RX1 */
            FTM_MODE_ID_TDSCDMA_BER = 44,                    /* TDSCDMA BER */
            FTM_MODE_ID_1X_C4_C = 45,                    /*CDMA Fourth carrier*/
            FTM_MODE_ID_LTE_C3 = 47,                    /* LTE Continuous Mode 3 */
            FTM_MODE_ID_LTE_C4 = 48,                    /* LTE Continuous Mode 4 */
            FTM_MODE_ID_GSM_C2 = 49,                    /* GSM C2*/
            FTM_MODE_ID_GSM_EXTENDED_C2 = 50,           /* GSM C2 ext */
            FTM_MODE_ID_GSM_BER_C2 = 51,                /* GSM C2 BER */
            FTM_MODE_ID_FTM_AP = 52,                    /* FTM AP */
            FTM_MODE_ID_FFBM = 53,                      /* FTM FFBM */
            FTM_MODE_ID_NFC = 55,
            FTM_MODE_WCDMA_RX3 = 56,                    /* UMTS receiver 3 */
            FTM_MODE_WCDMA_RX4 = 57,                    /* UMTS receiver 4 */
            FTM_MODE_ID_ANT = 94,
            /// <summary>
            /// These two ids exceed a byte, unlike every other entry, so they need a field at least
            /// 16 bits wide.
            /// </summary>
            FTM_MODE_ID_PRODUCTION = 0x8000,            /* Production */
            FTM_MODE_ID_LTM = 0x8001                /* Logical Test Interface */
        };

/* MDSP DATA LOAD OPERATIONS
  DATA_OPCODE_ACTION_RGI_PWR_TBL  */
        public  enum DATA_OPCODE_ACTION_TYPE {
            DATA_OPCODE_ACTION_RGI_PWR_TBL           = 0x0001,
            DATA_OPCODE_ACTION_LOAD_DPD              = 0x0002,
            DATA_OPCODE_ACTION_MLINE_CALC            = 0x0004,
            DATA_OPCODE_ACTION_DELAY_PROC            = 0x0008,
            DATA_OPCODE_ACTION_DPD_PROC              = 0x0010,
            DATA_OPCODE_ACTION_LOAD_CALC_DPD         = 0x0020,
            DATA_OPCODE_ACTION_RETURN_MLINE_RESULTS  = 0x0040,
            DATA_OPCODE_ACTION_XPT_CAP_RES           = 0x0080,
            DATA_OPCODE_ACTION_PROCESS_PIN           = 0x0100
} ;

/// <summary>
/// These values are bit positions, not masks. Entries 0 to 4 shifted left give the
/// ESC_ENH_INT_DEV_CAL_TYPE masks: RSB = 4 gives 1 &lt;&lt; 4 = 0x0010.
/// </summary>
public enum ENH_INTERNAL_DEVICE_CAL_BIT_TYPE {
                    ENH_INTERNAL_DEVICE_CAL_FBDROOP           = 0x00,
                    ENH_INTERNAL_DEVICE_CAL_GROUP_DELAY       = 0x01,
                    ENH_INTERNAL_DEVICE_CAL_IP2               = 0x02,
                    ENH_INTERNAL_DEVICE_CAL_DC                = 0x03,
                    ENH_INTERNAL_DEVICE_CAL_RSB               = 0x04,
                    /// <summary>
                    /// At bit 5 this gives 1 &lt;&lt; 5 = 0x20, which differs from
                    /// ENH_INT_DEV_CAL_RSB_GET_RESULT (0x0100). Do not derive one from the other.
                    /// </summary>
                    ENH_INTERNAL_DEVICE_CAL_RETURN_RSB_RESULTS= 0x05,
                    /// <summary>
                    /// Sentinel one past the last position, for range checks. It is not a
                    /// calibration step.
                    /// </summary>
                    MAX_ENH_INTERNAL_DEVICE_CAL_MAX           = 0x06
} ;

/// <summary>
/// Each value n is the bit index of the DATA_OPCODE_ACTION_TYPE flag 1 &lt;&lt; n. For example,
/// PROCESS_PIN = 8 maps to 0x0100, and XPT_CAP_RESULTS = 7 maps to 0x0080.
/// </summary>
public enum ESC_DATA_RES_ACTION_TYPE {
	ESC_DATA_RES_ACTION_RGI_PWR_TBL                  = 0,
	ESC_DATA_RES_ACTION_PUSH_DPD_TBL                 = 1, /* SW interpolation, push DM and load DPD NVs*/
	ESC_DATA_RES_ACTION_PROCESS_MLINE                = 2,
	ESC_DATA_RES_ACTION_PROCESS_DELAY                = 3,
	ESC_DATA_RES_ACTION_PROCESS_DPD                  = 4,
	ESC_DATA_RES_ACTION_LOAD_CALC_DPD                = 5, /* SW interpolation, load DPD NVs. */
	ESC_DATA_RES_ACTION_GET_MLINE_RESULTS            = 6,
	ESC_DATA_RES_ACTION_XPT_CAP_RESULTS              = 7,
	ESC_DATA_RES_ACTION_PROCESS_PIN                  = 8,
	/// <summary>
	/// Sentinel only. 1 &lt;&lt; 9 has no matching DATA_OPCODE_ACTION_TYPE.
	/// </summary>
	ESC_DATA_RES_ACTION_MAX                          = 9
} ;

/// <summary>
/// Masks that combine with OR. There is a jump from 0x0010 to 0x0100 for GET_RESULT, so bits 0x0020
/// to 0x0080 carry no name here.
/// </summary>
public enum ESC_ENH_INT_DEV_CAL_TYPE {
	ENH_INT_DEV_CAL_FBDROOP                          = 0x0001,
	ENH_INT_DEV_CAL_TX_GROUP_DELAY                   = 0x0002,
	ENH_INT_DEV_CAL_IIP2                             = 0x0004,
	ENH_INT_DEV_CAL_FBDC                             = 0x0008,
	ENH_INT_DEV_CAL_RSB                              = 0x0010,
	ENH_INT_DEV_CAL_RSB_GET_RESULT                   = 0x0100,
	/// <summary>
	/// The 0xFFFF sentinels here and in later enums mark the end of the range and fill every bit of
	/// a 16-bit field. They are not selectable options.
	/// </summary>
	MAX_ENH_INT_DEV_CAL_MAX                          = 0xFFFF
} ;

/// <summary>
/// SKIP is 0 and the other actions are single bits. A combination of setup actions is an OR of
/// these values.
/// </summary>
public enum ESC_FEEDBACK_SETUP_ACTION_TYPE {
	ESC_FEEDBACK_SETUP_ACTION_SKIP                   = 0,
	ESC_FEEDBACK_SETUP_ACTION_CONFIG_WTR             = 1,
	ESC_FEEDBACK_SETUP_ACTION_CONFIG_RXLM_FOR_XPT    = 2,
	ESC_FEEDBACK_SETUP_ACTION_CONFIG_RXLM_FOR_FBAGC  = 4,
	ESC_FEEDBACK_SETUP_ACTION_CONFIGURE_FBRX_FOR_IQRMS = 8,
	ESC_FEEDBACK_SETUP_ACTION_MAX                    = 0xFFFF
} ;

public enum ESC_INT_CAL_FB_RX_CAL_MODE {
	/// <summary>
	/// Value 0 keeps the earlier default behaviour when no mode is set.
	/// </summary>
	FBRX_AGC_GAIN                                    = 0, /* backward compatible*/
	FBRX_IQ_GAIN                                     = 1,
	FBRX_UKERNEL_GAIN                                = 2,
	/// <summary>
	/// The 0xFF maxima in these enums keep the values within one byte.
	/// </summary>
	FBRX_GAIN_MAX                                    = 0xFF
} ;



public enum ESC_RES_VER_NUM {
	ESC_RES_VER_0                                    = 0,
	ESC_RES_VER_1                                    = 1,
	ESC_RES_VER_MAX                                  = 0xFFFF
} ;

public enum ESC_RX_CAL_TYPE {
	ESC_RX_CAL_TYPE_SC                               = 0,
	ESC_RX_CAL_TYPE_DC                               = 1,
	ESC_RX_CAL_TYPE_3C                                = 2,
	ESC_RX_CAL_TYPE_INTER_CA                         = 3,
	ESC_RX_CAL_TYPE_INTRA_CA                         = 4,
	ESC_RX_CAL_TYPE_INVALID                          = 0xFF
} ;

/// <summary>
/// Single-bit masks, and the rxActions field is a UInt16 that can carry several at once.
/// </summary>
public enum ESC_RX_MEAS_ACTION_TYPE {
	ESC_RX_MEAS_ACTION_MEAS_LNA_OFFSET = 0x0001, /*Measure LNA Offset*/
	ESC_RX_MEAS_ACTION_MEAS_DC_LNA_OFFSET = 0x0002, /*Measure DC LNA Offset*/
	ESC_RX_MEAS_ACTION_MEAS_RX_AGC = 0x0004, /*Measure Rx AGC*/
	ESC_RX_MEAS_ACTION_3C_LNA_OFFSET = 0x0008, /*3 Carrier LNA Offset*/
	ESC_RX_MEAS_ACTION_MEAS_IQ_RMS = 0x0010, /*Measure IQ RMS*/
	ESC_RX_MEAS_ACTION_MAX = 0xFFFF
} ;

public enum ESC_SUB_SWEEP_TYPE {
	ESC_SUB_SWEEP_DEFAULT                            = 0,
	ESC_SUB_SWEEP_XPT_ALIGNMENT                      = 1,
	ESC_SUB_SWEEP_RGI_DELTA                          = 2,
	ESC_SUB_SWEEP_DPD_CONSTRUCT                      = 3,
	ESC_SUB_SWEEP_APPLY_DPD                          = 4,
	ESC_SUB_SWEEP_THERM_READ                         = 5,
	ESC_SUB_SWEEP_DELAY_PROC                         = 6,
	ESC_SUB_SWEEP_DELAY_CAPTURE                      = 7,
	ESC_SUB_SWEEP_PIN_CAPTURE                        = 8,
	ESC_SUB_SWEEP_PIN_PROC                           = 9,
	ESC_SUB_SWEEP_APT_CA                             = 10,
	ESC_SUB_SWEEP_TX_RSB                             = 11,
	ESC_SUB_SWEEP_MAX                                = 0xFFFF
} ;

	/// <summary>
	/// Values below 100 are the ordinary sweeps. REF_CAL and the internal-calibration sweeps start
	/// at 100, so the two groups can be told apart by range.
	/// </summary>
	public enum ESC_SWEEP_TYPE {
  MAX_BIAS_LINEARIZER                              =      0,
  APT_LINEARIZER                                   =      1,
  XPT_SWP1                                         =      2,
  MAX_BIAS_FREQCOMP                                =      3,
  APT_FREQCOMP                                     =      4,
  MULTI_CHAN_LINEARIZER                            =      5,
  XPT_SWP2                                         =      6,
  XPT_SWP3                                         =      7,
  XPT_FREQCOMP                                     =      8,
  XPT_DELAY                                        =      9,
  APT_FREQCOMP_STAGGER_RXTX                        =     10,
  XPT_FREQCOMP_STAGGER_RXTX                        =     11,
  XPT_FREQCOMP_SERIAL_TX                           =     12,
  XPT_FREQCOMP_SERIAL_RX                           =     13,
  INTRACA_FCOMP                                    =     14,
  /// <summary>
  /// A jump from 14 to 100. Values 15 to 99 carry no name.
  /// </summary>
  REF_CAL                                          =    100,
  INT_CAL_MAX_BIAS_LINEARIZER                      =    101,
  INT_CAL_APT_LINEARIZER                           =    102,
  INT_CAL_MAX_BIAS_FREQCOMP                        =    103,
  INT_CAL_APT_FREQCOMP                             =    104,
  MULTI_TECH_MULTI_BAND_REF_CAL                    =    105,
  INT_CAL_XPT_SWP1                                 =    106,
  INT_CAL_XPT_SWP2                                 =    107,
  INT_CAL_XPT_SWP3                                 =    108,
  INT_CAL_XPT_FREQCOMP                             =    109,
  MULTI_BAND_RX_CHARACTERIZED_CAL                  =    110,
  COMBINED_IQ_AGC_REF_CAL                          =    111,
  RX_RSB_CAL                                       =    112,
  MAX_SWEEP_TYPE                                   = 0xFFFF
};

/// <summary>
/// Only one real event is defined, and MAX is a sentinel.
/// </summary>
public enum ESC_SYNC_EVENT_TYPE {
	ESC_SYNC_EVENT_SYNC_WITH_SYS_TX_BDRY = 0,
	ESC_SYNC_EVENT_MAX                               = 0xFFFF
} ;

/// <summary>
/// NORMAL is 0, meaning no bits set. DPD and LOW_RGI are separate bits that can be OR-ed.
/// </summary>
public enum ESC_TX_MASK_TYPE {
	TX_OVERRIDE_NORMAL_MASK                          = 0x0000,
	TX_OVERRIDE_DPD_MASK                             = 0x0001,
	TX_OVERRIDE_LOW_RGI_MASK                         = 0x0002
} ;

/// <summary>
/// Single-bit masks for the byte-wide txFlag. For example, HDET_MEAS | THERM_READ = 0x05.
/// </summary>
public enum ESC_TX_MEAS_ACTION_TYPE {
	ESC_TX_MEAS_ACTION_NO_ACTION                     = 0x00,
	ESC_TX_MEAS_ACTION_HDET_MEAS                     = 0x01,
	ESC_TX_MEAS_ACTION_LPM_HDET_MEAS                 = 0x02,
	ESC_TX_MEAS_ACTION_THERM_READ                    = 0x04,
	ESC_TX_MEAS_ACTION_FB_GAIN_MEAS                  = 0x08,
	ESC_TX_MEAS_ACTION_FB_POWER_MEAS                 = 0x10,
	ESC_TX_MEAS_ACTION_MAX                           = 0xFF
} ;

	/// <summary>
	/// Ordinary values, not bits. The shape of the numbers does not allow the actions to be
	/// combined.
	/// </summary>
	public enum ESC_TX_OVERRIDE_ACTION_TYPE {
	ESC_TX_OVERRIDE_ACTION_SKIP                 = 0x00,    /* skip all overrides for this sweep */
	ESC_TX_OVERRIDE_ACTION_USE_VAL              = 0x01,    /* this is the normal and default case - use the override values as specified in the QCN files*/
	ESC_TX_OVERRIDE_ACTION_SW_DEF               = 0x02,
	ESC_TX_OVERRIDE_ACTION_FROM_STATIC_NV       = 0x03,
	ESC_TX_OVERRIDE_ACTION_USE_COMPUTED_VAL     = 0x04,
	ESC_TX_OVERRIDE_ACTION_MAX                  = 0xFFFF
} ;

public enum ESC_TX_OVERRIDE_MASK_TYPE {
	ESC_TX_OVERRIDE_MASK_POWER                       = 1,
	ESC_TX_OVERRIDE_MASK_DPD                         = 2,
	ESC_TX_OVERRIDE_MASK_MAX                         = 0xFFFF
} ;

/// <summary>
/// Each override is its own bit, so a mask can name several. For example, PA_STATE | RGI | BIAS =
/// 0x07.
/// </summary>
public enum ESC_TX_OVERRIDE_TYPE {
	ESC_TX_OVERRIDE_PA_STATE                         = 0x01,
	ESC_TX_OVERRIDE_RGI                              = 0x02,
	ESC_TX_OVERRIDE_BIAS                             = 0x04,
	ESC_TX_OVERRIDE_IQ_GAIN                          = 0x08,
	ESC_TX_OVERRIDE_ENV_SCALE                        = 0x10,
	ESC_TX_OVERRIDE_PA_CURRENT                       = 0x20,
	ESC_TX_OVERRIDE_DELAY                            = 0x40,
	ESC_TX_OVERRIDE_MAX                              = 0xFFFF
} ;

public enum ESC_TX_PWR_OVERRIDE_TYPE {
	ESC_TX_PWR_OVERRIDE_PARAMS                       = 1,
	ESC_TX_PWR_OVERRIDE_ABS_PWR                      = 2,
	ESC_TX_PWR_OVERRIDE_MAX                          = 0xFFFF
} ;

public enum ESC_XPT_ACTION_TYPE {
	ESC_XPT_ACTION_NONE                              = 0,
	ESC_XPT_ACTION_CAL_CFG                           = 1,
	ESC_XPT_ACTION_IQ_CAP                            = 2,
	ESC_XPT_ACTION_MAX                               = 0xFF
} ;

public enum ESC_XPT_CAP_PROC_TYPE {
	ESC_XPT_CAP_PROC_NO_PROC                         = 0,
	ESC_XPT_CAP_PROC_SWP1                            = 1,
	ESC_XPT_CAP_PROC_SWP2                            = 2,
	ESC_XPT_CAP_PROC_SWP3                            = 3,
	ESC_XPT_CAP_PROC_MAX                             = 0xFF
} ;

public enum ESC_XPT_CAP_TYPE {
	ESC_XPT_CAP_EPT                                  = 0,
	ESC_XPT_CAP_ET                                   = 1,
	ESC_XPT_CAP_DELAY                                = 2,
	ESC_XPT_CAP_LEAKAGE                              = 3,
	ESC_XPT_CAP_PIN                                  = 4,
	ESC_XPT_CAP_MAX                                  = 0xFF
} ;

/// <summary>
/// No value 2 is defined, and LTE is 3.
/// </summary>
public enum ESC_XPT_TECH_TYPE {
	ESC_XPT_CDMA                                     = 0,
	ESC_XPT_WCDMA                                    = 1,
	ESC_XPT_LTE                                      = 3,
	ESC_XPT_MAX                                      = 0xFF
} ;

/// <summary>
/// The four FCH rates are consecutive from 0 (full) to 3 (1/8).
/// </summary>
public enum FCH_Rate {
  FTM_CDMA2000_NS_REV_FCH_FULL_RATE                 = 0x0000,   /* Selects Full Rate operation on the Reverse FCH Channel */
  FTM_CDMA2000_NS_REV_FCH_HALF_RATE                 = 0x0001,   /* Selects Half Rate operation on the Reverse FCH Channel */
  FTM_CDMA2000_NS_REV_FCH_QTR_RATE                  = 0x0002,   /* Selects Quarter Rate operation on the Reverse FCH Channel */
  FTM_CDMA2000_NS_REV_FCH_8TH_RATE                  = 0x0003    /* Selects 1/8 Rate operation on the Reverse FCH Channel */
} ;

         public enum FTM_Cal_Sweep_Tx_Purpose_Type
        {
            FTM_Tx_Purpose_Linearizer_Voice = 0x0001,           // APT_LIN for CDMA for non-calls
            FTM_Tx_Purpose_Linearizer_Single_Carrier   = 0x0002,// For IQ gain LUT NV
            FTM_Tx_Purpose_Linearizer_Multi_Carrier           = 0x0003,// For IQ gain LUT NV
            FTM_Tx_Purpose_FreqComp_Lin_vs_Freq                = 0x0004,
            FTM_Tx_Purpose_FreqComp_Lim_vs_Freq               = 0x0005,
            FTM_Tx_Purpose_FreqComp_ILPC                      = 0x0006,
            FTM_Tx_Purpose_FreqComp_Secondary                 = 0x0007,
            FTM_Tx_Purpose_Linearizer_EPT                     = 0x0008,
            /// <summary>
            /// Available_Max equals Linearizer_EPT (0x0008), so ToString on 8 may return either
            /// name. It marks the highest usable purpose.
            /// </summary>
            FTM_Tx_Purpose_Available_Max                      = 0x0008,
            FTM_Tx_Purpose_Max                                = 0xFFFF
        };

/// <summary>
/// No explicit values, so these are 0 to 3 in declaration order. Inserting or reordering entries
/// changes the numbers.
/// </summary>
public enum FTM_EGRPS_BER_EVENT_STATUS_Enum
{
    FTM_EGPRS_BER_UL_TBF_ESTABLISHED_SYNC_STATUS, /**< Uplink TBF established synch status ID*/
      
    FTM_EGPRS_BER_UL_TBF_RELEASED_SYNC_STATUS, /**< Uplink TBF released synch status ID*/
      
    FTM_EGPRS_BER_DL_TBF_ESTABLISHED_SYNC_STATUS, /**< Downlink TBF established synch status ID*/
      
    FTM_EGPRS_BER_DL_TBF_RELEASED_SYNC_STATUS  /**< Downlink TBF released synch status ID*/
      
} ;

/// <summary>
/// Implicit values 0 to 6 in declaration order, from START_GSM_MODE (0) to SACCH (6).
/// </summary>
public enum FTM_GSM_BER_EVENT_STATUS_Enum
{
    FTM_GSM_BER_START_GSM_MODE_SYNC_STATUS,
    FTM_GSM_BER_SELECT_SPECIFIC_BCCH_CNF_SYNC_STATUS,
    FTM_GSM_BER_START_IDLE_MODE_SYNC_STATUS,
    FTM_GSM_BER_CHANNEL_ASSIGN_SYNC_STATUS,
    FTM_GSM_BER_CHANNEL_RELEASE_SYNC_STATUS,
    FTM_GSM_BER_STOP_GSM_MODE_SYNC_STATUS,
    FTM_GSM_BER_SACCH_SYNC_STATUS
} ;

public enum FTM_LoadDpdXptType_Enum
{
  LOAD_DPD_XPT_TYPE_EPT    = 0,
  LOAD_DPD_XPT_TYPE_ET     = 1,
  /// <summary>
  /// Implicitly 2, one past ET.
  /// </summary>
  LOAD_DPD_XPT_TYPE_INVALID
} ;

        #endregion

        #region Struct

        /* val:   EPT request packet structures   */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_Cal_Sweep_Request  //QPA
    {

        /// <summary>
        /// The struct is packed to 1 byte, so there is no padding. Field order and field widths
        /// alone fix the byte layout sent to the handset. Reordering, retyping or inserting a field
        /// shifts every later offset.
        /// </summary>
        public UInt16 opcode; 
        public UInt16 segLen;
        
        public Byte masterDev;
        /// <summary>
        /// Because of Pack = 1, this UInt32 sits at offset 5 (2 + 2 + 1), not on a 4-byte boundary.
        /// </summary>
        public UInt32 slaveDev;

        // FTM_Tx_Sweep_Params_Type 
        // Tx action params 
        // specify transmit parameters
        public Byte rfmode;
        /// <summary>
        /// This field starts at offset 10, after opcode, segLen, masterDev, slaveDev and rfmode (2
        /// + 2 + 1 + 4 + 1).
        /// </summary>
        public UInt16 ulChan;
        public UInt16 txBW;
        public UInt16 rxBW;
        public Byte txWaveform;

        /// <summary>
        /// This is stored as UInt16, so FTM_Cal_Sweep_Tx_Purpose_Type values must be cast down. Any
        /// value above 0xFFFF would not fit.
        /// </summary>
        public UInt16 /* FTM_Tx_Purpose_Type */ txPurpose;

        public Byte numRBs;
        public Byte startRB;

        //FTM_Action_Params_Type 
        public Byte txAction; // specify the Tx parameters {e.g. Pa state starting RGI, etc)
        public Byte paState;
        public Byte rgi;
        /// <summary>
        /// paBias ends at offset 28. Summing the fields above it: 24 bytes up to and including rgi,
        /// plus these 4.
        /// </summary>
        public UInt32 paBias;

        /// <summary>
        /// Holds ESC_TX_MEAS_ACTION_TYPE bits, which are defined within one byte (MAX is 0xFF).
        /// </summary>
        public Byte txFlag; //<  FTM_Tx_Meas_Action_Flags_Type  //Specify the Tx data capture flags 
        public Byte numHdetAvg;
        public Byte numLpmHdetAvg;
        public Byte hdetFlag; // < FTM_Tx_Meas_Type_Flags_Type

        //Specify the Rx action flags 
        public UInt16 rxActions;  //FTM_Rx_Meas_Action_Flags_Type
        public Byte rxPM; //< FTM_Rx_Power_Mgmt_Type
        public UInt16 expRxAGC;
        public Byte rxFlag;// < FTM_Rx_Meas_Type_Flags_Type

        // FTM_Tx_Meas_Params_Type
        // specify the channel sense  
        public UInt16 chanOffset;

        // EPT request for X-PT state dependent cal (version 0x0003 and above)
        public ept_request ept_req; /* EPT request struct */

    }


    /// <summary>
    /// Packed response layout: three 64-element ushort arrays (3 × 64 × 2 = 384 bytes), then three
    /// ushorts (6 bytes), so aiEpt starts at offset 390.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FTM_Cal_Sweep_Response   //QPB
    {

        /// <summary>
        /// ByValArray makes the array inline with a fixed length of 64. When this struct is
        /// marshaled to native memory, a null or shorter array will not marshal.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 64)]
        public ushort[] aiRxResults;
 
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 64)]
        public ushort[] aiRxResultsLPM;
 
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 64)]
        public ushort[] aiMCRxResults;
        
        public ushort aiHDETResults;
 
        public ushort aiLPMHDETResults;
 
        public ushort aiTxPower; /**< Tx Power in dBm */
 
        /// <summary>
        /// This field has no access modifier, so it is private to the struct. It still occupies its
        /// place in the marshaled layout.
        /// </summary>
        QMSL_Tx_Dpd_Poly_Coef_Type aiEpt; /**< DPD Poly Coefficient */

    }

    /// <summary>
    /// Four single-byte fields, so the request payload is exactly 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_COMMON_FBRX_SINGLE_TRIGGER_Request_Payload
    {
        /**< Indicates the Tx device to be setup for the Feedback Rx capture 
             */
        public byte tx_device_id;

        /**< Feedback Rx Gain State to be captured */
        public byte fbrx_gain_state;

        /**< Ubias to be captured */
        public byte ubias;

        /**< Feedback Rx Scale to be captured */

        public byte scale_rx;
        
    } 

    /// <summary>
    /// Packed layout: status (1) + gain (2) + ls_err (4) + xcorr_log (32 × 2 = 64) = 71 bytes. gain
    /// sits at the unaligned offset 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_COMMON_FBRX_SINGLE_TRIGGER_Response_Payload
    {
        /**< Trigger status */
        public byte status;

        /**< dB10 normalized XCorr gain number: 0.1*dBm, maximum 65535, 
             N/A for other cals */
        public Int16 gain;

        /**< Squared LS error*/
        public UInt32 ls_err;

        /**< XCorr logs */
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
        public ushort[] xcorr_log;

    } 

/// <summary>
/// Three single-byte fields, so the request is exactly 3 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FTM_GET_RFFE_DEVICE_INFO_Request
{
    public byte rf_mode; /*RF Mode*/
    public byte rfm_device; /*RF Device*/
    public byte rffe_device_type; /*RFFE Device*/
    
} 

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FTM_GET_RFFE_DEVICE_INFO_Response
{
    /// <summary>
    /// cmd, subsys, mode, ftm_cmd and status take 8 bytes ahead of the ID arrays. Each of the three
    /// 5-element ushort arrays adds 10 bytes, for 38 bytes in total.
    /// </summary>
    public byte cmd;
    public byte subsys;
    public ushort mode;
    public ushort ftm_cmd; /*2 byte : FTM command*/
    public ushort status; /*2 byte : status*/
    /// <summary>
    /// Each ID array must hold exactly 5 elements to marshal, matching SizeConst.
    /// </summary>
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5)]
    public ushort[] mfg_id; /*Manufacturer ID*/
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5)]
    public ushort[] prd_id; /*Product ID*/
    [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5)]  
    public ushort[] rev_id; /*Revision ID*/
} 

        /*===========================================================================

                                  FTM XO CAL Enum

        ===========================================================================*/

        /* -----------------------------------------------------------------------
        ** Request structure
        ** ----------------------------------------------------------------------- */
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct FTM_ENH_XO_Cal_Request
        {
            /// <summary>
            /// Packed offsets: iOffset at 2, iTemp_Span at 6, the four ushorts at 10 to 17,
            /// iTechnology at 18, iRxFreq at 22, iWrite_NV at 26. The struct is 30 bytes in total.
            /// </summary>
            public ushort iReserved1;
            /* DIAG is 8 bytes, make next field be DWORD aligned */
            public UInt32 iOffset; /* Offset DAC value. Starts at 0.
                                         * Will be adjusted as per defines
                                         * above. 17 bit magnitude, and sign
                                         * Max 0x0001FFFF */
            public UInt32 iTemp_Span; /* temperature span in celsius */

            /// <summary>
            /// The min and max sample counts bound the samples per substage, so iMin_ft_samples is
            /// expected not to exceed iMax_ft_samples.
            /// </summary>
            public ushort iMin_ft_samples; /* minimum number of temperature
                                                 * compensated internal thermister
                                                 * samples to be taken per
                                                 * subset rather than 1 ft sample.
                                                 * Used to filter out the effect of
                                                 * the 7bit ADC readings on the
                                                 * prediction errors  */
            public ushort iMax_ft_samples; /* maximum number of ft samples to collect
                                                 * per substage. */
            
            public ushort iSubstage_Time; /* Minimun time, in ms, between consecutive
                                                 * FT samples */
            public ushort iTimeOut;
            /// <summary>
            /// Only one byte wide, so a mode id from FTM_MODE_ID must fit in 0 to 255. The 0x8000
            /// and 0x8001 ids do not fit.
            /// </summary>
            public byte iTechnology; /* Returns the mode id of the called tech*/

            /// <summary>
            /// The reserved fields hold the offsets of iRxFreq and iWrite_NV in place. Removing
            /// them would shift those fields.
            /// </summary>
            public Byte iReserved2;
            public UInt16 iReserved3;

            public UInt32 iRxFreq;
            public UInt32 iWrite_NV;
    
        }

    #endregion    

        #endregion

        #endregion

        #region Done

        #region FTM/

        #region Enum

        /// <summary>
        /// Packed to exactly 4 bytes: one mode byte followed by three reserved bytes that keep the
        /// size fixed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CGPS_Gen8_Rx_RfMode_Struct_type
        {
            public Byte Rf_Mode;
            public Byte b_Reserved1;
            public Byte b_Reserved2;
            public Byte b_Reserved3;
        };

        #endregion

        #endregion

        #region Rf_Driver/CDMA/

        #region Enum
        /// <summary>
        /// Each technology has its own block of hundreds (GSM 0, WCDMA 100, CDMA 200, Bluetooth
        /// 300, MediaFLO 400, DVBH 600, GPS 700, ISDB-T 800, LTE 900, TD-SCDMA 1000). Each
        /// *_END_OF_BANDS is one past that block's last band and can be used as an exclusive upper
        /// bound.
        /// </summary>
        public enum BAND_CLASS_ENUM
        {

            BH_GSM_BAND_E_GSM = 0,                  /* Extended GSM */
            BH_GSM_BAND_P_GSM = 1,
            BH_GSM_BAND_DCS = 2,                  /* 1800 MHz band */
            BH_GSM_BAND_PCS = 3,                  /* 1900 MHz band */
            BH_GSM_BAND_850 = 4,                  /* CLASS 8 - 850 MHz band */
            /// <summary>
            /// GSM_END_OF_BANDS is 5, so a range check against it excludes FM_BAND_800 (6).
            /// </summary>
            BH_GSM_END_OF_BANDS = 5,
            BH_FM_BAND_800 = 6,
            /// <summary>
            /// WCDMA band n is 99 + n. For example, band VIII = 99 + 8 = 107.
            /// </summary>
            BH_WCDMA_BAND_I = 100,                /* IMT 2000, UARFCN Set #1 */
            BH_WCDMA_BAND_II = 101,               /* PCS, UARFCN Set #2 */
            BH_WCDMA_BAND_III = 102,              /* DCS, UARFCN Set #3 */
            BH_WCDMA_BAND_IV = 103,                /* AWS, UARFCN Set #4 */
            BH_WCDMA_BAND_V = 104,                /* UARFCN Set #5 */
            BH_WCDMA_BAND_VI = 105,               /* UARFCN Set #6 */
            BH_WCDMA_BAND_VII = 106,                /* IMT Ext, UARFCN Set #7 */
            BH_WCDMA_BAND_VIII = 107,                /* EGSM, UARFCN Set #8 */
            BH_WCDMA_BAND_IX = 108,       // WCDMA 1700
            BH_WCDMA_BAND_X = 109,        // WCDMA 1700(3-4) or IMT Ext(9-10)
            BH_WCDMA_BAND_XI = 110,       // WCDMA 1500
            BH_WCDMA_BAND_XII = 111,      // WCDMA 700( US700 )
            BH_WCDMA_BAND_XIII = 112,     // WCDMA 700( US746 )
            BH_WCDMA_BAND_XIV = 113,      // WCDMA 700 compatible with US Public Safety band
            BH_WCDMA_BAND_XV = 114,      // WCDMA 1900
            BH_WCDMA_BAND_XVI = 115,      // WCDMA 1800
            BH_WCDMA_BAND_XVII = 116,      // WCDMA 850
            BH_WCDMA_BAND_XVIII = 117,      // WCDMA 800
            BH_WCDMA_BAND_XIX = 118,      // WCDMA 800 (Used in japan)
            BH_WCDMA_END_OF_BANDS = 119,                /* End of UARFCN Sets */

            /// <summary>
            /// CDMA band class n is 200 + n. For example, class 10 = 210.
            /// </summary>
            BH_CDMA_BAND_CLASS_0 = 200,             /* CP's CDMA Band Class 0 and Rx1 master */
            BH_CDMA_BAND_CLASS_1 = 201,             /* CP's CDMA Band Class 1 and Rx1 master */
            BH_CDMA_BAND_CLASS_2 = 202,             /* CP's CDMA Band Class 2 and Rx1 master */
            BH_CDMA_BAND_CLASS_3 = 203,             /* CP's CDMA Band Class 3 and Rx1 master */
            BH_CDMA_BAND_CLASS_4 = 204,             /* CP's CDMA Band Class 4 and Rx1 master */
            BH_CDMA_BAND_CLASS_5 = 205,             /* CP's CDMA Band Class 5 and Rx1 master */
            BH_CDMA_BAND_CLASS_6 = 206,             /* CP's CDMA Band Class 6 and Rx1 master */
            BH_CDMA_BAND_CLASS_7 = 207,             /* CP's CDMA Band Class 7 and Rx1 master */
            BH_CDMA_BAND_CLASS_8 = 208,             /* CP's CDMA Band Class 8 and Rx1 master */
            BH_CDMA_BAND_CLASS_9 = 209,             /* CP's CDMA Band Class 9 and Rx1 master */
            BH_CDMA_BAND_CLASS_10 = 210,             /* CP's CDMA Band Class 10 and Rx1 master */
            BH_CDMA_BAND_CLASS_11 = 211,             /* CP's CDMA Band Class 11 and Rx1 master */
            BH_CDMA_BAND_CLASS_12 = 212,             /* CP's CDMA Band Class 12 and Rx1 master */
            BH_CDMA_BAND_CLASS_13 = 213,             /* CP's CDMA Band Class 13 and Rx1 master */
            BH_CDMA_BAND_CLASS_14 = 214,             /* CP's CDMA Band Class 14 and Rx1 master */
            BH_CDMA_BAND_CLASS_15 = 215,             /* CP's CDMA Band Class 15 and Rx1 master */
            BH_CDMA_END_OF_BANDS = 216,

            BH_BLUETOOTH_BAND_ISM = 300,                /* Bluetooth - ISM  */
            BH_BLUETOOTH_END_OF_BANDS = 301,                          /* Bluetooth - Marker for end of bands enums; ISM is greater than ISM  */

            BH_MEDIAFLO_BAND_US = 400,
            BH_MEDIAFLO_BAND_VHF = 401,                       /* Mediaflow - VHF    */
            BH_MEDIAFLO_BAND_UHF = 402,                       /* Mediaflow - UHF    */
            BH_MEDIAFLO_BAND_L = 403,                       /* Mediaflow - L      */
            BH_MEDIAFLO_END_OF_BANDS = 404,                 /* Mediaflow - Marker for end of bands enums; L is greater than US, VHF and UHF.   */

            BH_DVBH_BAND_UHF_BW8_N0 = 600,                  /* DVBH UHF  band, BW 8 MHz,  hierarchical alpha      none */
            BH_DVBH_BAND_UHF_BW8_N1 = 601,                  /* DVBH UHF  band, BW 8 MHz,  hierarchical alpha      1 */
            BH_DVBH_BAND_UHF_BW8_N2 = 602,                  /* DVBH UHF  band, BW 8 MHz,  hierarchical alpha      2 */
            BH_DVBH_BAND_UHF_BW7_N0 = 603,                  /* DVBH UHF  band, BW 7 MHz,  hierarchical alpha      none */
            BH_DVBH_BAND_UHF_BW7_N1 = 604,                  /* DVBH UHF  band, BW 7 MHz,  hierarchical alpha      1 */
            BH_DVBH_BAND_UHF_BW7_N2 = 605,                  /* DVBH UHF  band, BW 7 MHz,  hierarchical alpha      2 */
            BH_DVBH_BAND_UHF_BW6_N0 = 606,                  /* DVBH UHF  band, BW 6 MHz,  hierarchical alpha      none */
            BH_DVBH_BAND_UHF_BW6_N1 = 607,                  /* DVBH UHF  band, BW 6 MHz,  hierarchical alpha      1 */
            BH_DVBH_BAND_UHF_BW6_N2 = 608,                  /* DVBH UHF  band, BW 6 MHz,  hierarchical alpha      2 */
            BH_DVBH_BAND_UHF_BW5_N0 = 609,                  /* DVBH UHF  band, BW 5 MHz,  hierarchical alpha      none */
            BH_DVBH_BAND_UHF_BW5_N1 = 610,                  /* DVBH UHF  band, BW 5 MHz,  hierarchical alpha      1 */
            BH_DVBH_BAND_UHF_BW5_N2 = 611,                  /* DVBH UHF  band, BW 5 MHz,  hierarchical alpha      2 */
            BH_DVBH_END_OF_BANDS = 612,                 /* DVBH - Marker for end of bands enums */

            BH_GPS_BAND_L1 = 700,                /* GPS L1 */
            BH_GPS_END_OF_BANDS = 701,

            BH_ISDBT_BAND_BW6_JAPAN = 800,                      /* ISDB-T included  6 MHz bandwidth, default is "demod_invert = false" */
            BH_ISDBT_BAND_BW6_BRAZIL = 801,                      /* ISDB-T included  6 MHz bandwidth, default is "demod_invert = true" */
            BH_ISDBT_END_OF_BANDS = 802,     /* ISDBT - Marker for end of band enums */


            // start 900 for LTE

            BH_LTE_BAND_1 = 900,
            BH_LTE_BAND_2 = 901,
            BH_LTE_BAND_3 = 902,
            BH_LTE_BAND_4 = 903,
            BH_LTE_BAND_5 = 904,
            BH_LTE_BAND_6 = 905,
            BH_LTE_BAND_7 = 906,
            BH_LTE_BAND_8 = 907,
            BH_LTE_BAND_9 = 908,
            BH_LTE_BAND_10 = 909,
            BH_LTE_BAND_11 = 910,
            BH_LTE_BAND_12 = 911,
            BH_LTE_BAND_13 = 912,
            BH_LTE_BAND_14 = 913,
            BH_LTE_BAND_15 = 914,
            BH_LTE_BAND_16 = 915,
            BH_LTE_BAND_17 = 916,
            BH_LTE_BAND_18 = 917,
            BH_LTE_BAND_19 = 918,
            BH_LTE_BAND_20 = 919,
            BH_LTE_BAND_21 = 920,
            BH_LTE_BAND_22 = 921,
            BH_LTE_BAND_23 = 922,
            BH_LTE_BAND_24 = 923,
            BH_LTE_BAND_25 = 924,
            BH_LTE_BAND_26 = 925,
            BH_LTE_BAND_27 = 926,
            BH_LTE_BAND_28 = 927,
            BH_LTE_BAND_29 = 928,
            BH_LTE_BAND_30 = 929,
            BH_LTE_BAND_31 = 930,
            /// <summary>
            /// No value 931 is defined because band 32 is absent, yet 899 + n still holds here:
            /// band 33 = 932.
            /// </summary>
            BH_LTE_BAND_33 = 932,
            BH_LTE_BAND_34 = 933,
            BH_LTE_BAND_35 = 934,
            BH_LTE_BAND_36 = 935,
            BH_LTE_BAND_37 = 936,
            BH_LTE_BAND_38 = 937,
            BH_LTE_BAND_39 = 938,
            BH_LTE_BAND_40 = 939,
            BH_LTE_BAND_41 = 940,
            BH_LTE_BAND_42 = 941,
            /// <summary>
            /// Band 45 breaks the 899 + n rule. It takes 942, the next free value, not 944.
            /// </summary>
            BH_LTE_BAND_45 = 942,
            BH_LTE_END_OF_BANDS = 943,

            // start 1000 for TDSCDMA

            BH_TDSCDMA_BAND_B33 = 1000,
            BH_TDSCDMA_BAND_B34 = 1001,
            BH_TDSCDMA_BAND_B35 = 1002,
            BH_TDSCDMA_BAND_B36 = 1003,
            BH_TDSCDMA_BAND_B37 = 1004,
            BH_TDSCDMA_BAND_B38 = 1005,
            BH_TDSCDMA_BAND_B39 = 1006,
            BH_TDSCDMA_BAND_B40 = 1007,
            BH_TDSCDMA_BAND_B41 = 1008,
            BH_TDSCDMA_BAND_B42 = 1009,
            BH_TDSCDMA_BAND_B43 = 1010,
            BH_TDSCDMA_END_OF_BANDS = 1011

        }
        #endregion

        #endregion

        #endregion
    }
    #endregion
}
