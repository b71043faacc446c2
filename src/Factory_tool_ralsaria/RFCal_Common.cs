using System;
using System.Collections.Generic;
using System.Linq;

namespace Factory_tool_ralsaria
{
    public partial class RFCal_Common
    {
        // #########################################
        // ################g_GSM_v4 #####################
        // #########################################  

        // maximum number of PCLs on Segment buffer
        public const ushort gsmV4_maxNumPCL = 16;
        public const uint gsmV4_minMCS = 1u;
        /// <summary>
        /// The MCS range is 1 to 9 inclusive. The index constants below (3 for GMSK, 8 for DPD)
        /// must stay inside it.
        /// </summary>
        public const uint gsmV4_maxMCS = 9u;
        public const ushort gsmV4_minNumChan = 1;
        /// <summary>
        /// A band sweep uses 1 to 3 channels. Lists sized per channel must respect this upper
        /// bound.
        /// </summary>
        public const ushort gsmV4_maxNumChan = 3;
        /// <summary>
        /// There are two modulations, so lists indexed by modulation hold at most two entries.
        /// </summary>
        public const byte gsmV4_maxNumMods = 2; // gsm, edge
        public const ushort gsmV4_max8PSK_pclIdx_LB = 9;
        public const ushort gsmV4_max8PSK_pclIdx_HB = 11;
        public const ushort gsmV4_minLowBand_PCL = 4;
        /// <summary>
        /// Low band covers PCL 4 to 19, which is 16 levels. That matches gsmV4_maxNumPCL and
        /// RFNV_PCL_NUM_ITEMS.
        /// </summary>
        public const ushort gsmV4_maxLowBand_PCL = 19;
        public const ushort gsmV4_minHighBand_PCL = 0;
        /// <summary>
        /// High band covers PCL 0 to 15, which is also 16 levels. Both bands therefore fill the
        /// same 16-entry PCL tables.
        /// </summary>
        public const ushort gsmV4_maxHighBand_PCL = 15;
        /// <summary>
        /// A PCL power read from NV may differ from its expected value by at most 0.5 dB before it
        /// is treated as out of tolerance.
        /// </summary>
        public const double gsmV4_maxPclNvPowOffset = 0.5; // tolerance on pcl offset from nv
        /// <summary>
        /// GSM850 channels run 128 to 251, which is 124 channels.
        /// </summary>
        public const uint gsmV4_g850_minChan = 128u;
        public const uint gsmV4_g850_maxChan = 251u;
        public const uint gsmV4_e900_minChan = 0u;
        /// <summary>
        /// The E-GSM900 range spans 0 to 1023. This overlaps every other band's range here, so a
        /// channel number alone cannot identify its band. Always carry the band with it.
        /// </summary>
        public const uint gsmV4_e900_maxChan = 1023u;
        public const uint gsmV4_g1800_minChan = 512u;
        /// <summary>
        /// DCS1800 runs 512 to 885 (374 channels). It shares 512..810 with PCS1900, so the band
        /// must be known to pick the limits.
        /// </summary>
        public const uint gsmV4_g1800_maxChan = 885u;
        public const uint gsmV4_g1900_minChan = 512u;
        /// <summary>
        /// PCS1900 runs 512 to 810 (299 channels). Its numbers are a subset of the 1800 range.
        /// </summary>
        public const uint gsmV4_g1900_maxChan = 810u;
        /// <summary>
        /// The LNA indexes run 0 to 3 (gsmV4_minLNA..gsmV4_maxLNA), which gives exactly 4 states.
        /// Both constants must change together.
        /// </summary>
        public const byte gsmV4_maxNumLNA = 4;
        public const uint gsmV4_minLNA = 0u;
        public const uint gsmV4_maxLNA = 3u;
        /// <summary>
        /// Rx calibration power must not exceed -20 dBm.
        /// </summary>
        public const int gsmV4_maxRxPower = -20; // dBm
        public const uint gsmV4_minRGI = 0u;
        /// <summary>
        /// RGI runs 0 to 31, which is 32 values. That equals gsmV4_maxNumDpdRgi and the 0..31 keys
        /// of GSM_DA_Cal_Sweep_Record.rgiPwr.
        /// </summary>
        public const uint gsmV4_maxRGI = 31u;
        // for DPD calibration
        public const ushort gsmV4_maxDpdGain = 93;
        /// <summary>
        /// The DPD digital gain is limited to 1..93 inclusive.
        /// </summary>
        public const ushort gsmV4_minDpdGain = 1;
        /// <summary>
        /// A DPD sweep needs between gsmV4_minNumDpdGain (4) and gsmV4_maxNumDpdGain (6) gain
        /// points. An RGI-only run needs exactly gsmV4_reqNumDpdGainRGI_Only (1).
        /// </summary>
        public const ushort gsmV4_minNumDpdGain = 4;
        public const ushort gsmV4_reqNumDpdGainRGI_Only = 1;
        /// <summary>
        /// Six digital-gain entries over 30 calibrated points gives the 180 RGI entries the note
        /// mentions (6 x 30 = 180).
        /// </summary>
        public const ushort gsmV4_maxNumDpdGain = 6; // allows 180 RGI across 30 calibrated
        /// <summary>
        /// A DPD sweep needs at least 3 RGIs and at most 32.
        /// </summary>
        public const ushort gsmV4_minNumDpdRgi = 3;
        /// <summary>
        /// The most DPD RGIs is 32, the full 0..31 RGI range.
        /// </summary>
        public const ushort gsmV4_maxNumDpdRgi = 32;
        /// <summary>
        /// MCS indexes at or below 3 are treated as GMSK. gsmV4_GMSK_MCS_Idx uses this same bound.
        /// </summary>
        public const byte gsmV4_maxGMSK_mcsIdx = 3;
        // GSMV4 DA and DPD adapat
        public const byte gsmV4_GMSK_MCS_Idx = 3;
        /// <summary>
        /// The DPD capture uses MCS index 8, which lies above the GMSK bound of 3.
        /// </summary>
        public const byte gsmV4_DPD_MCS_Idx = 8;
        /// <summary>
        /// The trigger RGI is the top of the RGI range (gsmV4_maxRGI).
        /// </summary>
        public const byte gsmV4_TriggerRGI = 31;
        public const byte gsmV4_TriggerPA = 0;
        public const byte gsmV4_TriggerDigGain = 47; // 70% dac gain 
        public const byte gsmV4_TriggerSlotIdx = 0;
        

        /// <summary>
        /// NV PCL tables hold 16 items, which is the same count as gsmV4_maxNumPCL.
        /// </summary>
        public const ushort RFNV_PCL_NUM_ITEMS = 16;
        public const ushort RFNV_ENV_GAIN_ITEMS = 16;
        /// <summary>
        /// There are 16 envelope-gain items of 64 each. The mode entries begin at index 2.
        /// </summary>
        public const ushort RFNV_ENV_GAIN_SIZE = 64;
        public const ushort RFNV_ENV_GAIN_MODE_BEGIN = 2;

        /// <summary>
        /// The item numbers run consecutively in band order 850, 900, 1800, 1900. Code that walks
        /// bands must keep this order.
        /// </summary>
        public const ushort RFNV_GSM_C0_GSM850_POWER_LEVELS_I = 25076;
        public const ushort RFNV_GSM_C0_GSM900_POWER_LEVELS_I = 25077;
        public const ushort RFNV_GSM_C0_GSM1800_POWER_LEVELS_I = 25078;
        public const ushort RFNV_GSM_C0_GSM1900_POWER_LEVELS_I = 25079;


        /// <summary>
        /// The Tx cal data items follow the same 850, 900, 1800, 1900 order and are also
        /// consecutive.
        /// </summary>
        public const ushort RFNV_GSM_C0_GSM850_TX_CAL_DATA_I = 24972;
        public const ushort RFNV_GSM_C0_GSM900_TX_CAL_DATA_I = 24973;
        public const ushort RFNV_GSM_C0_GSM1800_TX_CAL_DATA_I = 24974;
        public const ushort RFNV_GSM_C0_GSM1900_TX_CAL_DATA_I = 24975;
 
        
        
        // api timeouts
        public const int LTE_REG_TIMEOUT = 180;
        public const int LTE_CONN_TIMEOUT = 20;
        public const int LTE_DISCONN_TIMEOUT = 15;
        public const int WCDMA_REG_TIMEOUT = 300;
        public const int WCDMA_CONN_TIMEOUT = 90;
        /// <summary>
        /// The DRX connect wait for WCDMA (5) is much shorter than its normal connect wait (90).
        /// </summary>
        public const int WCDMA_DRX_CONN_TIMEOUT = 5;
        public const int WCDMA_DISCONN_TIMEOUT = 15;
        public const int CDMA_REG_TIMEOUT = 100;
        public const int CDMA_CONN_TIMEOUT = 100;
        public const int CDMA_DRX_CONN_TIMEOUT = 60;
        public const int CDMA_DISCONN_TIMEOUT = 15;
        public const int GSM_REG_TIMEOUT = 120;
        public const int GSM_CONN_TIMEOUT = 90;
        public const int GSM_DISCONN_TIMEOUT = 15;
        public const int GSM_MEAS_TIMEOUT = 10;
        public const int EDGE_REG_TIMEOUT = 90;
        public const int EDGE_CONN_TIMEOUT = 70;
        public const int EDGE_DISCONN_TIMEOUT = 15;
        public const int EDGE_MEAS_TIMEOUT = 10;
        public const int GPRS_REG_TIMEOUT = 90;
        public const int GPRS_CONN_TIMEOUT = 70;
        public const int GPRS_DISCONN_TIMEOUT = 15;
        public const int GPRS_MEAS_TIMEOUT = 10;



        /// <summary>
        /// This is a set of per-technology enable switches. Every flag defaults to false, so a
        /// technology runs only when its flag is set explicitly.
        /// </summary>
        public struct RFCal_Common_Param
        {
            public bool EnCDMA;
            public bool EnWCDMA;
            public bool EnGSMV2;
            public bool EnGSMV35;
            public bool EnGSMV4;
            public bool EnXO;
            public bool EnLTE;
            public bool EnDAC;
            public bool EnResetLTE;
            public bool SaveQCN;
            public bool CheckBlowFuse;
            public bool EnAPT;
            

        }
        /// <summary>
        /// Shared segment settings. It is a struct that holds arrays, so copying it copies the
        /// array references, and both copies then share the same RGIThreshold and Comnvmapping
        /// contents.
        /// </summary>
        public struct Common
        {
            public ushort segLen;      //Transceiver buffer segment length in U8/U16/U32 units. See Data Units Table for information on segment length units for each radio type.
            public ushort ComsegLen;        //Length in U8 units of segment's action buffer.
            public int RFsegLen;        //Length in U8 units of RF action buffer.
            public int TunsegLen;        //Length in U8 units of segment's tune buffer.
            public byte masterDev;      // Priority of devices for events. Prioritized from least significant byte to most significant byte; for example 0x00010203 = Rx0, Tx0, Tx1, Rx1
            public uint slaveDev;      //Reserved bit. See notes below.
            public ushort txBW;         //CDMA FW IS Tx Signal Bandwidth (kHz), CDMA DO FW IS Tx Signal Bandwidth (kHz), WCDMA UMTS Carrier Bandwidth (kHz), GSM Waveform Number from the following list: 0 = 270 kHz GMSK ramping, 1 = 270 kHz GMSK constant, 2 = 100 kHz 8PSK ramping, 3 = 180 kHz 16QAM, 4 = 180 kHz 32QAM, 5 = EDGE downlink 12.6 kHz, 6 = EDGE downlink 43 kHz, 7 = 6 kHz sine wave, 8 = DC offset tone, LTE uplink Bandwidth. See LTE Tx Uplink/downlink BW Indices Table for LTE Tx bandwidths
            public ushort rxBW;         //CDMA FW IS Rx Signal Bandwidth (kHz), CDMA DO FW IS Rx Signal Bandwidth (kHz), WCDMA UMTS Carrier Bandwidth (kHz), GSM Rx bandwidth is fixed at approximately 200 kHz, LTE Rx Signal Bandwidth. See LTE Tx Uplink/downlink BW Indices Table for LTE Rx bandwidths
            public ushort chanOffset;         // Unused
            public byte txWaveform;         //GSM: Samples per symbol, CDMA1x: TRUE if segment is to be transmitted, FALSE if buffer to remain in Tx Standby. CDMA1x and 1xEVDV: 0-1: All-zero data, 2-3: All-one data, 4-5: PN15 1, 6 -7 representing NV Data. 0&2: 16 sample buffer, 1&5: 32 sample buffer, 3&7: Full buffer size, 
            //LTE Number of Symbols, WCDMA 3.84 MHz Chip Rate, TDSCDMA Timeslot step size,
            public byte numRBs;         //LTE Number of RBs allocated to segment, Not used, TST_1xEVDO_DISABLED/TST_LTE_DISABLED: MIPI Write PID
            public byte startRB;         //LTE Start of RB allocation, TST_1xEVDO_DISABLED/TST_LTE_DISABLED: MIPI Write channel no.
            public byte txFlag;         //GSM Action to perform with Tx hardware. Note: The latest available values are defined in in wcdma_common_wfm.h, QPIP_UMTS_CARR_BW_1.25/3.84/5/10/15/20MHz = define tx BW in kHz, maintain PLL lock between segments, PLL programming at the start of segment, FTM_TO_SIGNAL_TYPE_1X_XPT(%d): in 1X XPT mode, send this cmd if you don't want  to send GRF Tx on (e.g. maintain PLL state for X segments while changing device state to Xpt path).
            // LTE TxFlag is unused
            public byte numLpmHdetAvg;         //LTE_HDET_2MS_REP_RATE, LTE_HDET_4MS_REP_RATE OR LTE_HDET_20MS_REP_RATE, Not used
            public byte rxPM;         //GSM burst repetition (0 = single shot, 8 = half downlink slot period, 33 = 66 downlink slot period), GSM PCL, GSM_PM_TX_ON
            public byte rxFlag;        // GSM Action to perform with Rx hardware: see MCPM_WCDMA_GSM_SPECIFIC_RF_ACTION_TYPE for LTE, MCPM_GSM_SPECIFIC_RF_ACTION_TYPE for GSM. 

            public byte txAction;         //see LTE_XPT_ACT_TYPE for LTE, WCDMA_XPT_ACT_TYPE for WCDMA
            public byte hdetFlag;         //LTE Used by FW to know if HDET_CX1_DATA_T should be returned in response to the segment, GSM TRUE = return HDET in IRAT log packet
            /// <summary>
            /// The array is null until it is assigned, so any code that reads it must check for
            /// that or fill it first.
            /// </summary>
            public ushort[] RGIThreshold;
            public byte[] Comnvmapping;

        }

        /// <summary>
        /// One calibration segment. Arrays of these are copied by value per element, and the name
        /// string is shared.
        /// </summary>
        public struct Segment_V3
        {
            public string name;
            public ushort opcode;
            public ushort subopcode;
            public ushort ulChan;
            public byte rfmode;
            public byte paState;
            public uint paBias;
            public byte rgi;
            public ushort txPurpose;
            public byte numHdetAvg;
            public ushort rxActions;
            public ushort expRxAGC;
            public byte rep;
        }

        /// <summary>
        /// The per-PA-range sweep limits use parallel arrays. Index i of StartRGI, StopRGI, PAStep,
        /// MaxLim and MinLim all describe the same PA range, so those arrays must stay the same
        /// length as PANumber.
        /// </summary>
        public struct PARange
        {
            //Complex Type = LTE_XPT_PA_RNG_DATA_FIXED

            //An array of bytes indicating if the LTE XPT calibration segment is for LPM mode or Regular Mode XPT calibration. 1st entry is for Regular Mode and 2nd entry is for LPM mode.
            public byte[] Stage;

            //LTE Indicates the number of PA ranges in the XPT calibration sweep.
            public byte PANumber;

            //The starting LTE RGI in the sweep. This is the first entry in StartRGIList.
            public byte[] StartRGI;

            //The RGI value at which this PA range stops in the LTE sweep. This is the first entry in StopRGIList.
            public byte[] StopRGI;

            //The LTE RGI step size in the RGI list. This is the first entry of PAStepList.
            public byte[] PAStep;

            //LTE Upper Limit of HDET in dBm.
            public double[] MaxLim;

            //Lower Limit of HDET in dBm.
            public double[] MinLim;
            /// <summary>
            /// The compression-point arrays are parallel to each other: CompCalPower, CompCalStage
            /// and CompCalMaxLim are indexed together.
            /// </summary>
            public double[] CompCalPower;
            public byte[] CompCalStage;
            public double[] CompCalMaxLim;
            public string ComCalRxPower;
            public double[] StartPower;
            public double[] EndPower;
            public ushort dvga;
            public ushort[] lnastages;
            public double targetpower;
            public ushort[] nvmapping;
            public ushort IndexForHDET;
            public int HDET_Max;
            public ushort[] HeadRoomPDMCountList;
            public ushort[] Ext_PDM_StepSize;
            public ushort[] upperbound;
            /// <summary>
            /// The Rx limits are signed because they may be negative dB offsets.
            /// </summary>
            public short[] RXMaxLimit;
            public short[] RXMinLimit;
            //Lin Measure Max/Min Limit
            public double[] LinMaxLow;
            public double[] LinMaxUp;
            public double[] LinMinLow;
            public double[] LinMinUp;
            public ushort[] HdetLow;
            public ushort[] HdetUp;
            public ushort[] LPMHdetLow;
            public ushort[] LPMHdetUp;
            public short LimVsFreqLow;
            public short LimVsFreqUp;
            public short RXVsFreqLow;
            public short RXVsFreqUp;
            public short ComVsFreqLow;
            public short ComVsFreqUp;

        }
        /// <summary>
        /// Everything one band's sweep needs, gathered into one value. Nested structs are copied by
        /// value, but their arrays and lists are still shared between copies.
        /// </summary>
        public struct SweepStepInfo
        {
            /// <summary>
            /// When false, this block is left out of the call, so its other fields may be left
            /// unfilled.
            /// </summary>
            public bool run; // whether EnhPowerSweepNoHDET will include this structure in the call or not
            public string band;
            public ushort RefChannel;
            public int bandnum;
            public double TargetPower;
            public ushort[] LNAState;
            public ushort[] RGIThreshold;
            public string ComCalRxPower;
            public ushort[] m_chanlist;
            public PARange m_parange;
            public Common m_common;
            public Segment_V3[] m_segments;
            public MultiLinear m_MultiLinear;
            public XPTCal m_XPTCal;
            public TxLORSB m_TxLORSB;
            public Enh_Internal_Dev_Cal_Param m_FBRX_DCCal_Param;
            public Enh_Internal_Dev_Cal_Param m_FBRX_RSBCal_Param;
            public Enh_Internal_Dev_Cal_Param m_RX_RSBCal_Param;
            public Enh_Internal_Dev_Cal_Param m_SCellRX_RSBCal_Param;
            public Intelliceiver m_Intelliceiver;
            public DualCarrier m_DualCarrier;

        }
        /// <summary>
        /// XPT calibration settings. The sweeps are stored as separate members, and each has its
        /// own run or enable switch where one is shown.
        /// </summary>
        public struct XPTCal
        {
            public bool run;
            public RFCal_Common.XPT_Common XPT_common;
            public RFCal_Common.XPT_SWP1 XPT_swp1;
            public RFCal_Common.XPT_SWP2 XPT_swp2;
            public RFCal_Common.XPT_SWP3 XPT_swp3;
            public RFCal_Common.XPT_SWP4 XPT_swp4;
            public RFCal_Common.XPT_SWP5 XPT_swp5;
            public RFCal_Common.XPT_RefCalSWP XPT_RefCal;
            public RFCal_Common.FBRX_GainCal_Param FBRX_GainCal;
            public RFCal_Common.Enh_IntCal_Param Enh_IntCal;
        }

        /// <summary>
        /// FB gain calibration inputs. The lists are used only when DoFBGainCal is true.
        /// </summary>
        public struct FBRX_GainCal_Param
        {
            public bool DoFBGainCal;
            //  only required if DoFBGainCal is true, otherwise unused
            public byte[] FBGainModeList;
            public byte[] FBGainStateList;
            public byte[] FBGainUBiasList;
            /// <summary>
            /// Each entry is 8.8 fixed point: the value divided by 256 gives the scale. For
            /// example, 0x0180 = 384 reads as 1.5, and 0x0100 reads as 1.0.
            /// </summary>
            public ushort[] FBGainRxScaleList; // UINT_16 / Rx DACStep per RGI Returns a fixed point number: 2 bytes including 8 bits of mantissa and 8 bits of fractional value.
            public ushort FBGainCompVal;
            public byte EnFBGainDebugMode;
            public byte[] FBGainBWList;
            public byte[] FBGainStartRBList;
            public byte[] FBGainNumRBList;

            /// <summary>
            /// The limits below hold dB scaled by 256, as the note after them says. For example, 3
            /// dB is stored as 768.
            /// </summary>
            public int txRsbFbGainEstMinlim;//int_32 Minimum value for TX LO to FBRx RSB Gain Estimate.
            public int txRsbFbGainEstMaxlim;//int_32 Maximum value for TX LO to FBRx RSB Gain Estimate.
            public int txRsbLseMaxlim;//int_32 Reserved for internal usage.
            /*
            Min Limit for TX to FBRx RSB Gain Estimate
            int_32 number in dB
            Careful you need to multiply it by 256
                        2048 is -8 dB
                        256 = 0 dB
                        -256 = 0 dB
                        -2048 = 8 dB
                        For example if you're thinking of -8 dB, put 2048.
 
            Max Limit for TX to FBRx RSB Gain Estimate
            int 32 nubmber in dB
            Careful you need to multiply it by 256
            */
        }
        /// <summary>
        /// Shared XPT band settings. The HDET and LPM HDET power windows are in dBm, and Min should
        /// be below Max.
        /// </summary>
        public struct XPT_Common
        {
            public ushort Band;
            public byte IndexForHDET;
            public bool HDETEnabled;//UINT_8
            public ushort RefChannel;
            public ushort UpperBound; //UINT_16 Upper bound LO value used to offset estimated power for LIM compensation vs Freq.
            public byte RFMode; //UINT_8 Priority of devices for events. Prioritized from least significant byte to most significant byte; for example 0x00010203 = Rx0, Tx0, Tx1, Rx1
            public byte EnCompressEscReq;
            public int BiasRGIZeroSeg;
            public byte EnEPTETDifferentPAstate;
            public bool EnDebugMode;
            public bool EPTRun;
            public bool ETRun;
            public bool NVOffsetRun;
            /// <summary>
            /// These are signed per-channel offsets, stored under the NV item given by
            /// LimVsFreqOffsetNVID.
            /// </summary>
            public sbyte[] LimVsFreqOffset;
            public ushort LimVsFreqOffsetNVID;
            public double MaxHDETPwr;
            public double MinHDETPwr;
            public double MaxLPMHDETPwr;
            public double MinLPMHDETPwr;
            public double LPMHDETStartPwr;
            public double MinHDETDelta;
        }


        /// <summary>
        /// First XPT sweep. The Stage, StartRGI, StopRGI and PAStep arrays are parallel per PA
        /// range, as in PARange.
        /// </summary>
        public struct XPT_SWP1
        {

            public byte WaveformType; //Value from 1-5. For 64 QAM use value 2, 
            public byte startRB;//default 0
            public byte numRBs;//default 0
            public byte txBW; //LTE Tx BW for FDD Tx
            public byte rxBW; //LTE RxBW for FDD Rx

            public byte[] txPurpose;//CX1_DATA_GEN_TX_PURPOSE_ENUM_TYPE
            /// <summary>
            /// Each entry here is one segment length, matched by index with txPurpose.
            /// </summary>
            public ushort[] segLen;//default must be 160


            public byte PAState; //typically HPM=3 or LPM=5
            public byte SweepType;// Decrease of RGI followed by Increase of RG
            public uint[] Bias;//main bias voltage
            /// <summary>
            /// The same RGI bounds must be used for every gain state in the sweep, because the
            /// matrices are computed from them.
            /// </summary>
            public byte[] RGI; //LTE_Min RGI, LTE_MAX RGI of each gainState //This should be made same for the entire sweep for all gain states as this would be used for computing the R, A and B matrix.
            //LTE_Delta RGI 3, LTE_Delta RGI 6 //Delta Rgi is the rgi between the optimal primary sweep rgi and the secondary sweep rgi
            public ushort PACurrent;  //LTE_PA_max icq0, LTE_PA_max icq1// PA Bias current at optimal bias
            public ushort IQGain;
            public ushort EnvScale;
            public ushort IQSamples;
            public byte[] DeltaRGI;//LTE_Delta RGI 3					
            public uint DeltaBias;
            public ushort DeltaIQGain;
            public ushort DeltaPACurrent;
            public ushort CapSegLen;
            public ushort DeltaSegLen;
            public double[] StartPower;
            /// <summary>
            /// This list sits alongside the StartPower array. The two are separate storage, so
            /// filling one leaves the other unchanged.
            /// </summary>
            public List<double> StartPower1;
            public double[] EndPower;

            //The following values are required for DipAlgorithm
            public double[] MaxLim; //UINT_16 LTE upper limit of expected current x 10
            public ushort ChannelList;
            public byte[] Stage;//LTE Indicates if the expected power range is for LPM mode. 1st entry is for Regular Mode and 2nd entry is for LPM mode.
            public byte PANumber;//LTE_PA Range num
            public byte[] StartRGI;
            public byte[] StopRGI;
            public byte[] PAStep;//Ext_PDM_Start, LTE_Ext_PDM_Step, Ext_PDM_Stop
            public uint[] CommonBias;
            public ushort[] CommonPACurrent;
            public ushort[] CommonIQGain;
            public ushort[] CommonEnvScale;
            /// <summary>
            /// 0xFF skips the HDET reading for that entry.
            /// </summary>
            public byte[] HdetNum;//LTE_Num Hdet Avg, LTE_Num LPM Hdet Avg. Specify 0xFF to bypass taking readings. If the wrong range is specified then use 0xFF.
            public byte[] LPMHdetNum;// Specify 0xFF to bypass taking readings. If the wrong range is specified then use 0xFF.
            public int ConfigLength;
            public int TuneLength;
            public double MinRGIDeltaPower;

        }
        /// <summary>
        /// Second XPT sweep. The EPT and ET measured powers and CalcPwr are parallel: CalcPwr[i] =
        /// EPTMeasPwr[i] - ETMeasPwr[i]. For example, 20.0 - 18.5 gives 1.5 dB.
        /// </summary>
        public struct XPT_SWP2
        {
            // All input numbers are retained as received.

            public byte WaveformType; //LTE Waveform Type
            public byte startRB;//LTE StartRB 
            public byte numRBs;//LTE NumRBs 
            public byte txBW;//LTE Tx Bandwidth 
            public byte rxBW;//LTE Rx Bandwidth 

            public byte EPTPAState;//LTE Expected Power Tracking PA State 
            public byte ETPAState;//LTE Envelope Tracking PA State 

            public byte SweepType;// Decrease of RGI followed by Increase of RG

            public double[] EPTMeasPwr;     //double Measured expected power in dBm
            public double[] ETMeasPwr;     //double Measured Envelope power in dBm
            public double[] CalcPwr;       //double Calculated arithmetic difference EPT meas power-ET meas power in dBm

            public ushort IQSamples;//  Each TX sample is represented as 2 * 16-bit least significant values
            public ushort MLineLin;
            public double MLineETComp;//The compensated power used to compute vdMin, ETM-XPT mode
            public double MLineEPTComp;//The compensated power used to compute vdMin, EPT-XPT mode
            public ushort MLineETVdMax;
            public ushort MLineEPTVdMax; //LTE Max VD allowed for computing vdMin, EPT-XPT mode
            /// <summary>
            /// 0 fits the bias curve from output power and 1 fits it from Vd.
            /// </summary>
            public byte MLineCurveFit; //0 to use Pouter to calculate bias curve, 1 to use Vd to calculate bias curve. Match what is used in DIPS flash, default = 1

            public ushort ChannelList; //UINT_16 Channel
            public ushort CapSegLen;// UINT_16 Capture segment length
            public ushort MLineCalcSegLen;// UINT_16 Multilinear Calculated segment length
            public int IQProSegLen;    //LTE_IQPro SegLen//LTE_XPT Tune Seg length
            public ushort ETVmin; //the vmin used only in ET mode (EPT_VMIN in FTM NV)
            public int ConfigLength;
            public int TuneLength;
            public byte mlineBiasOption;//defualt value is 10
            public bool EnMlineDebug;//default value is False

            /// <summary>
            /// These four byte arrays are step selectors for before, during and after the sweep.
            /// Each stays null until it is assigned.
            /// </summary>
            public byte[] PostSweepComp; //byte 
            public byte[] ComputeForSweep; //byte
            public byte[] PreSweepComp; //byte
            public byte[] ComputeFromSweep;//byte


        }
        /// <summary>
        /// Third XPT sweep. Its bias and ICQ limits are parallel min/max arrays, indexed like
        /// Stage.
        /// </summary>
        public struct XPT_SWP3
        {
            public byte WaveformType; //Value from 1-5. For 64 QAM use value 2, 
            public byte startRB;//default 0
            public byte numRBs;//default 0
            public byte txBW; //LTE Tx BW for FDD Tx
            public byte rxBW; //LTE RxBW for FDD Rx

            public byte[] txPurpose;//CX1_DATA_GEN_TX_PURPOSE_ENUM_TYPE
            public ushort[] segLen;//default must be 160


            public double[] EPTMeasPwr;     //double Measured expected power in dBm
            public double[] ETMeasPwr;     //double Measured Envelope power in dBm
            public double[] CalcPwr;       //double Calculated arithmetic difference EPT meas power-ET meas power in dBm

            /// <summary>
            /// The limits are signed ints, so each Min entry should be at most the matching Max
            /// entry.
            /// </summary>
            public int[] MaxBias; //Qty (Vcc), LTE_Bias corresponding to RGI for MIN //LTE_Bias corresponding to RGI for MAX
            public int[] MinBias; //Qty (Vcc), LTE_Bias corresponding to RGI for MIN //LTE_Bias corresponding to RGI for MAX
            public int[] MaxICQ; //mA
            public int[] MinICQ; //mA

            public byte SweepType;// Decrease of RGI followed by Increase of RG

            public byte[] Stage;    //LTE Indicates if the expected power range is for LPM mode. 1st entry is for Regular Mode and 2nd entry is for LPM mode.
            public byte PANumber;//LTE_PA Range num
            public byte[] StartRGI;
            public byte[] StopRGI;
            public byte[] PAStep;//Ext_PDM_Start, LTE_Ext_PDM_Step, Ext_PDM_Stop
            public double[] StartPower;
            public double[] EndPower;
            public double[] MaxLim;
            public ushort ChannelList;
            public uint[] CommonBias;
            public ushort[] CommonPACurrent;
            public ushort[] CommonIQGain;
            public ushort[] CommonEnvScale;
            public byte[] HdetNum;  //LTE_Num Hdet Avg
            public byte[] LPMHdetNum;   // Specify 0xFF to bypass taking readings. If the wrong range is specified then use 0xFF.
            public ushort CommonsegLen; //LTE Common SegLen length
            public int ConfigLength;
            public int TuneLength;
            public double XPTFreqMinDev;    //	Minimum Deviation between Measured and Expected Freq.
            public double XPTFreqMaxDev;    //	Maximum Deviation between Measured and Expected Freq.
            public double MinRGIDeltaPower;

            /// <summary>
            /// This is a bit mask, so each set bit selects one PIN update to apply.
            /// </summary>
            public ushort XPTSwp3ApplyPin;//	UINT_16	Bit mask of PIN Updates to be applied in SWP_3.

        }
        /// <summary>
        /// Fourth XPT sweep, covering the frequency-comp and Rx parts. The C0..C3 limit arrays are
        /// per Rx chain, each one parallel to RxLevelList.
        /// </summary>
        public struct XPT_SWP4
        {
            public byte WaveformType; //Value from 1-5. For 64 QAM use value 2, 
            public byte startRB;//default 0
            public byte numRBs;//default 0
            public byte txBW; //LTE Tx BW for FDD Tx
            public byte rxBW; //LTE RxBW for FDD Rx

            public byte[] TxDevList;
            public byte[] RxDevList;
            public byte[] txPurpose;//CX1_DATA_GEN_TX_PURPOSE_ENUM_TYPE

            public double[] EPTFreqMeasPwr;     //double Measured expected power in dBm
            public double[] ETFreqMeasPwr;     //double Measured Envelope power in dBm
            public double[] EPTCalcPwr;       //double Calculated arithmetic difference EPT meas power-ET meas power in dBm

            public byte SweepType;// Decrease of RGI followed by Increase of RG

            /// <summary>
            /// These channels pair by index with the frequency-comp power lists.
            /// </summary>
            public ushort[] ChannelList;
            public ushort[] RGIThreshold;
            public byte[] USERGIPWRList;
            public double[] FreqCompPWRList;
            public byte[] APTFreqCompOff;
            public byte[] Stage;    //LTE Indicates if the expected power range is for LPM mode. 1st entry is for Regular Mode and 2nd entry is for LPM mode.
            public byte PANumber;//LTE_PA Range num
            public byte[] RGIList;
            public uint[] CommonBias;
            public ushort[] CommonPACurrent;
            public ushort[] CommonIQGain;
            public ushort[] CommonEnvScale;
            public byte[] HdetNum;  //LTE_Num Hdet Avg
            public byte[] LPMHdetNum;   // Specify 0xFF to bypass taking readings. If the wrong range is specified then use 0xFF.
            public ushort[] segLen;
            public double[] FreqComMaxPower;
            public double[] FreqComMinPower;
            public ushort FreqComChannelList;
            public ushort FreqComUpperBoundChannelList; //RFCAL_XPT_SWP5_GENERIC_COMP_DATA_FIXED_Ctype.LTE_Channel
            public byte RXPMList;	// UINT_8 (= RFCAL_XPT_SWP4_GENERIC_DATA_FIXED_Ctype).Is RXFlag defined by LTE FW (1=LTE_MEASURE_TAKE_AGC_ACCUM_V2) .

            public ushort[] RXChannelList;    //  UINT_16 Channel
            public byte[] LNAState;
            /// <summary>
            /// Entry i of each C0..C3 Max and Min array bounds the reading for RxLevelList[i].
            /// </summary>
            public double[] RxLevelList;
            public double[] C0RXMaxLimit;
            public double[] C0RXMinLimit;
            public double[] C1RXMaxLimit;
            public double[] C1RXMinLimit;
            public double[] C2RXMaxLimit;
            public double[] C2RXMinLimit;
            public double[] C3RXMaxLimit;
            public double[] C3RXMinLimit;

            public byte RxFlag; //LTE_Action to perform with Rx hardware. 1 Measure an AGC value
            public int ConfigLength;
            public int TuneLength;
            public byte ComputeFromSweep;
            public double XPTFreqMinDev;    //	Minimum Deviation between Measured and Expected Freq.
            public double XPTFreqMaxDev;    //	Maximum Deviation between Measured and Expected Freq.
            public ushort PilotOnlyWaveform;

            /// <summary>
            /// DC and CA are independent switches. The CA fields at the end matter only when
            /// Measure_CA is true.
            /// </summary>
            public bool Measure_DC;    // Set true to measure DC, false to not measure DC
            public bool Measure_CA;    // Set true to measure CA, false to not measure CA
            public byte CAPCellRFMode;
            public byte CAPCellBand;
            public uint CAPCellChannel;
        }
        public struct XPT_SWP5
        {
            public bool run;
        }
        /// <summary>
        /// PA linearization settings. Several values are kept as strings and must be parsed before
        /// use.
        /// </summary>
        public struct LinearPAParams
        {
            public string band;
            public string[] channel;
            public string exp_power;
            public double PreDistPower;
            public string bandnum;
            public string[] paranges;
            public ushort[] NVmapping;
            public ushort SegLen;
            /// <summary>
            /// The step length is in microseconds, per the field name's unit suffix.
            /// </summary>
            public double steplenunitus;
            public string msmtlen;
            public int DAMeasStartDelay;
            public int DAMeasLen;
            public int PreDistMeasStartDelay;
            /// <summary>
            /// DA limits form a max window (DAMaxLow..DAMaxUp) and a min window
            /// (DAMinLow..DAMinUp). The PreDist limits are laid out the same way.
            /// </summary>
            public double DAMaxLow;
            public double DAMaxUp;
            public double DAMinLow;
            public double DAMinUp;
            public double PreDistMaxLow;
            public double PreDistMaxUp;
            public double PreDistMinLow;
            public double PreDistMinUp;
            public string threshold;
            public uint iDcDuration;
            public uint iEdgeDuration;
            public uint iWaveformType;
            public uint noisesamples;
            public double DADetWin;
            public ushort PreDistPARange;
            
            

        }

        // LTE sweep parameters
        public struct LTECommonChan
        {
            public double TxBW;
            public double RxBW;
            public int refchan;
            public string reffreq;
            public string[] channels;
            public string[] ul_freq;
            public string[] dl_freq;
        }
        public struct LTEComp
        {
            public double targetPower;
            public string[] freqCompExpPower;
            public string[] limVsFreqExpPower;
        }
        public struct LTEGeneral
        {
            public string band;
            public byte iTxWaveform;
            public byte inumRBsPUSCH;
            public byte inumRBsPUCCH;
            public byte iPUSCHStartRBIndex;
            public byte iTimeInterval;
            public byte iNumofHDETReadingsPerStep;
            public ushort iRsvd;
            /// <summary>
            /// This count should equal the length of LTEParams.ltePAInfo.
            /// </summary>
            public int num_PARange;
        }
        public struct LTEPAInfo
        {
            public byte PARange;
            public LTESweep PARangeSweep;
        }
        public struct LTEParams
        {
            public LTEGeneral lteGenInfo;
            public LTEPAInfo[] ltePAInfo;
            public LTECommonChan lteChannelInfo;
            public LTEComp lteCompInfo;
            public LTERX lteRXInfo;
        }
        public struct LTERX
        {
            public string[] lnaRangePower;
        }
        /// <summary>
        /// The PDM sweep runs from PDMStart to PDMStop in PDMStepSize steps. For example, 10 to 40
        /// in steps of 10 gives 4 points.
        /// </summary>
        public struct LTESweep
        {
            public int PDMStart;
            public int PDMStop;
            public ushort PDMStepSize;
            public double MaxExpPower;
            public double MinExpPower;
            public string List_Power;
        }
         
        public struct TxLORSB
        {
            public bool run;
            public byte PrxDevice;
            public byte DrxDevice;
            public byte StgOverride;
            public byte ExitRequired;
        }
       
        /// <summary>
        /// Dual-carrier Rx checks. RxMaxLim and RxMinLim hold offsets from ExpRxPower at the same
        /// index, not absolute levels.
        /// </summary>
        public struct DualCarrier
        {
            // At the moment it is decided that the 3 fields defined in this structure are  
            // inputs to this call
            // If they are not used by calibration code, these fields will be ignored                                                                    
            public bool run;
            public ushort RefChannel; // the channel used by run time code
            public double[] ExpRxPower; // expected rx power for different Rx levels
            /// <summary>
            /// For example, an ExpRxPower of -60 with RxMaxLim 2 allows readings up to -58.
            /// </summary>
            public short[] RxMaxLim; // just the offset from expected RxPower
            public short[] RxMinLim; // just the offset from expected RxPower
        }
        public struct XPT_RefCalSWP
        {
            public bool run;
            public XPT_Common RefCal_Common;
            public XPT_RefCalSweep RefCal_SWP;
        }
        /// <summary>
        /// Reference-cal sweep. Sweep types 2 and 3 need every RGI list in RGIList to have the same
        /// length.
        /// </summary>
        public struct XPT_RefCalSweep
        {
            public byte SweepType;  //  1 - GainOnly (VGA Gain or RGI), 2 - PA State (can only be selected lif number of RGI are equal), 3 - Gain and PA State sweep (Number of RGI must be equal), 4 - 2D Sweep
            public byte WaveformType;
            public byte startRB;    //  LTE_StartRB
            public byte numRBs; //  LTE_NumRBs
            public byte txBW;   //  LTE_Tx FDD BW
            public byte rxBW;   //  Depending on RefCal_Common.RxLeg, ground data will be taken for using LTE_AGC WB/NB mode
            public byte EULWaveType;    //  LTE_EUL_Waveform_Type
            public byte EnSweepMode;    //  1 - Use internal timing for DIP data collection, 2 - Supply events to use for timing (Supply MCPM event)
            public bool Measure_DC; //  Set true to measure DC, false to not measure DC
            public bool Measure_CA; //  Set true to measure CA, false to not measure CA
            public byte Meas_Tx;    //  Use the mipi waveform type
            public ushort RefChannel;    //  WCD: MeasureFDDevsPinVsPout B39 mid freq, 8075 instead of DC 10575.
            public ushort[] RXChannelList;  //  The mid-range frequency should be used when measuring pin vs TX power. Avg min/max with tolerance band will be used when measureing Prx vs pout. Mid freq addresses WB filter.
            public ushort[] TXChannelList;  //  We will use the middle frequency for pin vs pout sweeps, but use the average freq of the filter's high freq and low freq for prx vs pout sweeps. Mid freq addresses WB filter.
            public byte[] PAStateList;  //  Receiver gain state in ground data collection
            /// <summary>
            /// This is a jagged array with one RGI list per PA state, and the lists may differ in
            /// length except under sweep types 2 and 3.
            /// </summary>
            public byte[][] RGIList;  //  For TxLinear sweeps, only one RGI is allowed for 3gpp.  For EVDO and 1x an array of 16 RGIs is allowed
            public uint[] BiasList;
            public ushort[] PACurrentList;
            public ushort[] IQGainList;
            public ushort[] EnvScaleList;
            public byte[] HdetAvg;
            public byte[] LPMHdetAvg;
            public ushort[] SegLen;
            public int ConfigLen;
            public int TuneLen;
            public byte[] PurposeList;
            public byte Meas_Rx;
            public ushort PilotOnlyWaveform;
            public byte[] RXActionList;
            public byte RXPMList;
            public double[] RxLevelList;
            /// <summary>
            /// The C0..C3 limit arrays are parallel to RxLevelList, one pair per Rx chain.
            /// </summary>
            public double[] C0RXMaxLimit;
            public double[] C0RXMinLimit;
            public double[] C1RXMaxLimit;
            public double[] C1RXMinLimit;
            public double[] C2RXMaxLimit;
            public double[] C2RXMinLimit;
            public double[] C3RXMaxLimit;
            public double[] C3RXMinLimit;
            public uint[] RxSegLen;
            public double[] MinStartPwr;
            // Inputs to this struct from our API
            public double[] MaxExpPwr;
            public double[] LowEndPwr;

            //This section is specific to EVDO CalV3 Segments
            public byte[] TxDevList;
            public byte[] RxDevList;
            public byte RxFlag; //	UINT_8	Using variable name EVDO_Meas_Rx
        }
        /// <summary>
        /// Intelliceiver log-entry settings. RxMaxLim and RxMinLim bound the DVGA power at each
        /// RxPowerMode index.
        /// </summary>
        public struct Intelliceiver
        {
            /*!<
When using Intelliceiver, the targetPwr is updated to be PeakPower - 5% PAR target. Sweeps or AGC power can run at residual power. Multiple targetPwr's will adjust the other power values.
*/
            public int Channel;    //Target channel for AGC Log entry 
            public short DVGARXPower; //INT_16 Target DVGA power for AGC Log entry 
            public short JammerLevel;    //Jammer level constant at which Intelliceiver data was collected 
            public double FreqOffset;     // double of Offset of DVGA from target channel power in dB
            public byte LNARange; // Target LNA range for Log entry
            public byte[] RxPowerMode; //Index of Rx power mode for Log entry.  RFCal_DVGA_Options[] = { DVGA_rxPower_0, DVGA_rxPower_max_msmtbucket, DVGA_rxPower_min_msmtbucket };
            public short[] RxMaxLim; //INT_16 Upper bound for DVGA power specified for fixed sweeps 
            public short[] RxMinLim; //INT_16 Lower bound for DVGA power specified for fixed sweep
        }
        /// <summary>
        /// Multi-linear settings. The three arrays are parallel and are only used when run is true.
        /// </summary>
        public struct MultiLinear
        {
            public bool run;
            //  only required if run is true, otherwise unused
            public ushort[] MultiChannel;
            public ushort[] MultiUpperBound;
            public byte[] MultiPA;

        }

        /// <summary>
        /// Rx or FBRx RSB cal inputs. Rsb_Type selects which calibration runs (0 = Rx, 1 = FBRX).
        /// </summary>
        public struct Rx_FbRx_RSB_Cal
        {

            public byte Rsb_Type;  //Type of RSB cal to run. 0 = Rx RSB Cal, 1 = FBRX RSB Cal.
            public byte Signal_Source;  //Specify the signal source based on device type. RFCAL_RSB_TXLO = 0, RFCAL_RSB_SWEEP_TONE = 1, RFCAL_RSB_TWO_TONE = 2
            public ushort Waveform_Offset_in_kHz;
            /// <summary>
            /// This count should equal Rx_Gain_State_List.Count, and power_list pairs with that
            /// list by index.
            /// </summary>
            public byte Number_Of_Gain_States;
            public List<byte> Rx_Gain_State_List;
            public List<short> power_list;
            public byte IQ_Capture_Type; //Capture data type --> IQ_OFF_LOAD=0, IQ_ON_LOAD = 1, IQ_OFF_LOAD_ON_LOAD = 2
            public ushort Num_IQ_Samples;
            public byte Carrier_To_Be_Calibrated;    //Specify the (primary or secondary) Carrier ID to be calibrated for CA.
            public byte SCellMode;
            public byte PCellModeForSCell;
            public byte PCellBand;
            public uint PCellRefChannel;
            public ushort PostCalRSBLimit;
            public ushort PreCalRSBLimit;
            public ushort EfsWriteFlag;

        }



        //POWER HDET and SCAN
        public struct PathLoss
        {
            public double tx;
            public double rx;
            public double aux;
        };


        /// <summary>
        /// A matrix of floats. dataPtr must be allocated as [numRows, numCols] before use, and
        /// elemSize is 4, the size of a float.
        /// </summary>
        public struct R2MATRIX
        {
            public int elemSize; // sizeof(float)
            public uint numRows;
            public uint numCols;

            public float[,] dataPtr; //Assume that the memory will be allocated before accessing it                                   
        }



        /// <summary>
        /// One row of calibration log data. Every field is a string, so numbers must be formatted
        /// before they are stored, and unset fields are null.
        /// </summary>
        public struct CalibrationData
        {
            public string BoardNo;
            public string DataTestTime;
            public string DCN;  // unique Proj_code + WCDMA/HSPA/HSPA+ + SW Version
            public string ITEM;//BAND, XTALTYPE and MODULATION_MODE
            public string STANDARD;
            public string TestBAND;
            public string CHAN;
            public string KVCO;
            public string POWER;
            public string PA;
            public string RGI;
            public string GSM;
            public string EDGE;
            public string RANGE;
            public string RSSI;
            public string C_INDEX;
            public string SWEEP;
            public string HDET;
            public string PDM;
            public string OFFSET;
            public string C0;
            public string C1;
            public string C2;
            public string C3;
            public string t0p;
            public string FTQualInd;

            public string TrimCap;
            public string TargetPower;
            public string COMMENT;
            public string LSpec;
            public string HSpec;
            public string CompPoint;
            public string GSMPCLError;
            public string EDGEPCLError;
            // digital gain for CXM
            public string DigGain;

            // For CXM
            public string SinBefCal;
            public string CosBefCal;
            public string GainBefCal;
            public string RsbBefCal;
            public string SinAftCal;
            public string CosAftCal;
            public string GainAftCal;
            public string RsbAftCal;
            public string DCI;
            public string DCQ;
            public string FBGain;
            public string MaxMagLSE;

        }//CalibrationData

        public struct MIPI_Check_Param
        {
            public bool run;
            public string tech;
            public string band;
            public string channel;
            public byte TxBW;
            public byte RxBW;
            /// <summary>
            /// The list is null until it is created, so add entries only after calling new.
            /// </summary>
            public List<MIPI_Part_Param> MIPI_Part;
        }
        public struct MIPI_Part_Param
        {
            public bool Run;
            public string Name;
            public byte Channel;
            public byte SlaveID;
            public ushort Address;
            public byte PID;
        }
        /// <summary>
        /// XO calibration settings. The coarse DC stage and the fine stage each have their own
        /// structure.
        /// </summary>
        public struct XO_Cal_V2_Param
        {
            public string tech;
            public string band;
            public string channel;
            public byte TxBW;
            public byte RxBW;
            public XO_DC_Cal XO_DC_Param;
            public XO_Fine_Cal XO_Fine_Param;
            
        }
        public struct XO_DC_Cal
        {
            public uint freq_offset_Hz;
            public uint temp_span_ms; // Temperature DVGA drift correction. Compensation drift. How long do you want to wait to take the next measurement. The higher the time, the more accurate your measurement will be.
            /// <summary>
            /// Convergence is checked only after min_samples points have been taken. The run stops
            /// without converging at max_samples, so max_samples should not be below min_samples.
            /// </summary>
            public ushort min_samples; // Minimum number of sample points required for Xo cal to converge. Once min samples have been passed and after that if frequency < freq_accuracy and in this case our freq accuracy is 60 Hz. This means that, it could be 50, 30, etc as long as it is below 60 Hz it will converge and end.
            public ushort max_samples; // Timeout. How long before the software gives up. If convergence is not met, we will throw an exception. From wireless targets engineering.
            public ushort substage_time; //It is used when multiple QXDM devices collect samples in parallel. In this case a substage time of 250 us is used on test station.
            public ushort timeout; //If convergence not met, then firmware gives up
            public uint rx_freq_kHz;
            public ushort pdm_value;
            public ushort pa_range;
            public byte lna_state;
            public byte RFMode; // CDMA programmable RFMode
            public string powerlevel; // This is the power level you expect to receive from the DUT to set the initial state of the DVGA.
            public byte XTALType; // User can use this to select SHA or OCXO
            public ushort temp_gradient_timeout;    //  U16, Apply gradient only when waiting longer than this time


        }
        /// <summary>
        /// Settings of the fine XO stage; nothing reads them yet.
        /// </summary>
        public struct XO_Fine_Cal
        {
        }

        /// <summary>
        /// ##################################
        /// ############Calc Pathloss##########
        /// ##################################
        /// </summary>
        public struct DLFreqLossOffset
        {
            public List<double> DLFreq;
            public List<double> LossOffset;
        }

        /// <summary>
        /// UL frequency-to-loss pairs, paired by index in the same way as the DL pair.
        /// </summary>
        public struct ULFreqLossOffset
        {
            public List<double> ULFreq;
            public List<double> LossOffset;
        }

        /// <summary>
        /// XPT input tables. AMAM, AMPM and DET describe the same points and are indexed together.
        /// </summary>
        public struct XPT_InputTBL
        {
            public ushort[] AMAM;
            public ushort[] AMPM;
            public ushort[] DET;
        }

        public struct Enh_IntCal_Param
        {
            public bool DoEnhIntCal;
            public byte[] EnhIntCalTxBandwidthList;
            public byte EnhIntCalDebugModeEnable;
            public byte EnhIntCalTypeMask;
            public byte PAState;
            public byte RGI;
            public ushort Bias;
            public byte Icq;
            // Tech and Bandwidth config
            public byte[] TechBWList;
            // Device Mask
            public byte DeviceMask;
            public uint EnhSegmentLength;
                                          // FBRx DC Calibration
            public byte[] FBRxDCGainStateList;
            public ushort FBRxDCNumCaptureSamples;
            /// <summary>
            /// The limits are per gain state and signed, so each Min entry should be at most the
            /// matching Max entry.
            /// </summary>
            public int[] FBRxDCIMin_Limit;
            public int[] FBRxDCIMax_Limit;
            public int[] FBRxDCQMin_Limit;
            public int[] FBRxDCQMax_Limit;
                                           // RX RSB Calibration
            public bool DoRxRsbCal;
            public bool DoFbRxRsbCal;
            public FBRx_RsbCal_Param FBRXRSBCal;
            public FBRx_RsbCal_Param RXRSBCal;


        }

        public struct FBRx_RsbCal_Param
        {
            public uint seg_length;
            public int device_mask;
            public byte bandwidth;
            public byte dbg_level;
            public byte cal_type;
            public byte cal_alg;
            public int waveform_offset_khz;
            /// <summary>
            /// This should equal gain_state_list.Length, and dl_power_list pairs with that array by
            /// index.
            /// </summary>
            public byte num_gain_states;
            public byte[] gain_state_list;
            public double[] dl_power_list;
            public byte carrier_id;
            public byte iq_capture_type;
            public uint iq_sample_size;
            public ushort pcell_band_for_scell;
            public uint pcell_ref_chan_for_scell;
            public bool do_limit_check;
            public byte pre_cal_rsb_limit;
            public byte post_cal_rsb_limit;
        }

        /// <summary>
        /// Internal device cal settings. The nested lists in FBRx_DCCal and FbRx_RSB_Cal stay null
        /// until they are created.
        /// </summary>
        public struct Enh_Internal_Dev_Cal_Param
        {

            public bool run;
                             // Used by all internal device calibration types
            public ushort iChannel;
            public double TxBandwidth; // kHz   band based setting

            public byte iPAstate;      //  band based setting
            public byte TxGainIndex;  // RGI  band based  setting
            public ushort iBiasValue;    // mv   band based setting  (nv_volt_type)
            public byte Internal_Cal_Type_Mask;  // band based setting
            public string Technology;
            public byte iTechnology;
            public ushort iBand;
            public string Band;
            public byte is_Debug_Mode_Enabled;
            public byte FBRx_Tech_Bandwidth_Config;  // This field is required when Technology is set at TECH_DEF_FBRX_SCAN
            public byte deviceMask;
            public FbRx_DC_Cal FBRx_DCCal;
            public Rx_FbRx_RSB_Cal FbRx_RSB_Cal;
        }

        /// <summary>
        /// The min and max I/Q limit lists are parallel to Fb_Rx_Gain_State_List.
        /// </summary>
        public struct FbRx_DC_Cal
        {
            public List<byte> Fb_Rx_Gain_State_List;
            public ushort Num_IQ_Samples;
            public List<int> Min_DC_I_Limit;
            public List<int> Max_DC_I_Limit;
            public List<int> Min_DC_Q_Limit;
            public List<int> Max_DC_Q_Limit;

        }

        /// <summary>
        /// The power and PA bias lists pair by index.
        /// </summary>
        public struct APTGainTable
        {
            public byte Stage;
            public ushort Channel;
            public List<double> pwr;
            public List<uint> pabias;

        }
        public struct APT_BandTable
        {
            public string tech;
            public string band;
            public List<APTGainTable> APTGainTable;
        }
        public struct APT_CharTable
        {
            public List<APT_BandTable> APTbandTable;
        }
        /// <summary>
        /// The power, vcc and icq lists pair by index, one point per entry.
        /// </summary>
        public struct XPTGainTable
        {
            public byte Stage;
            public ushort Channel;
            public byte tx_purpose;
            public List<double> pwr;
            public List<int> vcc;
            public List<int> icq;

        }
        public struct XPT_BandTable
        {
            public byte RF_Mode;
            public byte device;
            public List<XPTGainTable> XPTGainTable;
        }
        public struct XPT_CharTable
        {
            public List<XPT_BandTable> XPTbandTable;
        }
        /// <summary>
        /// RGIList and PowerList pair by index, so the power for RGI r is PowerList at that RGI's
        /// position.
        /// </summary>
        public struct GSM_Char_DA_ByChannel
        {
            public ushort Channel;
            public byte Mod;
            public byte PA;
            public List<ushort> RGIList;
            public List<double> PowerList;

        }
        public struct GSM_Char_DA_Tbl
        {
            public byte RFMode;
            public byte Chain;
            public byte Instance;
            public List<GSM_Char_DA_ByChannel> GSM_Char_DA_Channel;

        }
        // GSMV4 Char

        public struct GSMDAChar_Band
        {
            public Dictionary<Int32, GSMDAChar_Chan> data;
        }
        // to store data by key = Channel, e.g. (Band, Channel)
        public struct GSMDAChar_Chan
        {
            public Dictionary<Int32, GSMDAChar_Mod> data;
        }
        // to store data by key = Modulation, e.g. (Band, Channel, Modulation)
        public struct GSMDAChar_Mod
        {
            public Dictionary<Int32, GSMDAChar_PA> data;
        } // to store data by key = PA Range, e.g. (Band, Channel, Modulation, PA)
        public struct GSMDAChar_PA
        {
            public Dictionary<Int32, GSMDAChar_RGI> data;
        } // to store data by key = RGI, e.g. (Band, Channel, Modulation, PA, RGI)
        public struct GSMDAChar_RGI
        {
            public Dictionary<int, Double> rgiVsPwr;

        }
        /// <summary>
        /// This is used as a dictionary key. Struct equality compares all three fields by value, so
        /// two keys with the same channel, mod and pa address the same entry.
        /// </summary>
        public struct GSMCharDATBLKey
        {
            public UInt16 channel;
            public UInt16 mod;
            public UInt16 pa;
        }
        public struct GSMCharDATable
        {
            public Dictionary<UInt16, double> rgivspwr;  // rgi -> pwr mapping of the table
        }
        // For a single band -> set of checkpts (index it using GSMCharDATBLKey)
        public struct GSMCharTBLByBand
        {
            /// <summary>
            /// The outer key is the band, and the inner key selects a channel, mod and PA
            /// combination within that band.
            /// </summary>
            public Dictionary<uint, Dictionary<GSMCharDATBLKey, GSMCharDATable>> gsmchartblbyband;
        }

        public struct GSMCharDPDPWRTBL
        {
            public bool OpPwrDataPresent;
            public bool v4DigGainDataPresent;
            public bool v3DigGainDataPresent;
            /// <summary>
            /// This holds the V4 result minus the V3 result for each key. A positive value means V4
            /// read higher.
            /// </summary>
            public Dictionary<uint, double> GSM_V4_minus_V3_Char_Delta;
        }
        public struct GSMCharDPDTBLKey
        {
            public uint band;
            public uint channel;
            public uint rgi;
        }
        public struct GSMCharDPDTable
        {
            public List<digRecord> v3Daqs;
            public List<digRecord> v4Daqs;
            public List<opPwrRecord> digGainPowerMap;
        }
        public struct digRecord
        {
            public double digGain;
            public double pwr;
        }
        public struct opPwrRecord
        {
            public double oppwr;
            public double amam;
            public double ampm;
        }
        public struct GSMRxCharTable
        {
            /// <summary>
            /// This is a two-level map ending in a double. Check that the outer key exists before
            /// indexing the inner one.
            /// </summary>
            public Dictionary<int, Dictionary<int, double>> GSMRxCharTBL;
        }

        /// <summary>
        /// CDMA results are held as strings. The array fields hold several readings per test and
        /// are null until they are assigned.
        /// </summary>
        public struct CDMA_MeasResult
        {
            public string[] AgingPower;
            public string MaxPower;
            public string Current;
            public string MinPower;
            public string Standby_OutputPower;
            public string Gated_OutputPower;
            public string[] RCPA;
            public string Time_Ref;
            public string RHO;
            public string Freq_Error;
            public string CodeDomain_Power;
            public string[] OLOP;
            public string[] OLPC_TimeResponse;
            public string SEM;
            public string OBW;
            public string[] AccessChan_Probe;
            public string REF_SENS;
            public string FER;
            public string SER;
        }
        public struct CDMA_MeasCount
        {
            public string AgingPower;
            public string MaxPower;
            public string MinPower;
            public string Standby_OutputPower;
            public string Gated_OutputPower;
            public string RCPA;
            public string Time_Ref;
            public string RHO;
            public string Freq_Error;
            public string CodeDomain_Power;
            public string OLOP;
            public string OLPC_TimeResponse;
            public string SEM;
            public string OBW;
            public string AccessChan_Probe;
            public string REF_SENS;
        }//CDMA_MeasCount

        /// <summary>
        /// On/off switches per test, held as strings, so the reader must compare their text.
        /// </summary>
        public struct CDMA_MeasONOFF
        {
            public string AgingPower;
            public string MaxPower;
            public string Current;
            public string MinPower;
            public string Standby_OutputPower;
            public string Gated_OutputPower;
            public string RCPA;
            public string Time_Ref;
            public string Quality;
            public string RHO;
            public string Freq_Error;
            public string CodeDomain_Power;
            public string OLOP;
            public string OLPC_TimeResponse;
            public string SEM;
            public string OBW;
            public string AccessChan_Probe;
            public string REF_SENS;
            public string FER;
            public string SER;
        }//CDMA_MeasONOFF
        public struct WCDMA_MeasResult
        {
            public string MaxPower;
            public string MinPower;
            public string[] ILPC;
            public string[] ILPCAllData;
            public string[] Con_Slot_ILPC;
            public string[] ILPC_Worst_Value;
            public string[] Con_Slot_ILPC_Worst_Vaule;
            public string EVM;
            public string Freq_Error;
            public string Phase_Error;
            public string Magnitude_Error;
            public string Timing_Error;
            public string Origin_Offset;
            public string[] ACLR;
            public string ACLR_Low10;
            public string ACLR_Low5;
            public string ACLR_Up10;
            public string ACLR_Up5;
            public string Smask;
            public string OBW;
            public string PCDE;
            public string BER;
            public string DRX_BER;
            public string BLER;

        }//WCDMA_MeasResult
        public struct WCDMA_MeasCount
        {
            public string MaxPower;
            public string MinPower;
            public string Freq_Error;
            public string OBW;
            public string Smask;
            public string ACLR;
            public string Mod;
            public string PCDE;
            public string ILPC;
            public string BER;
            public string BLER;


        }//WCDMA_MeasCount
        public struct WCDMA_MeasONOFF
        {
            public string MaxPower;
            public string MinPower;
            public string ILPC;
            public string EVM;
            public string Freq_Error;
            public string Phase_Error;
            public string Magnitude_Error;
            public string Timing_Error;
            public string Origin_Offset;
            public string ACLR;
            public string Smask;
            public string OBW;
            public string PCDE;
            public string BER;
            public string BLER;
            public string Mod;

        }//WCDMA_MeasONOFF
        public struct EDGE_MeasResult
        {
            public string[] MaxPower;
            public string[] PVT;
            public string[] Freq_Error;
            public string[] Peak_Phase_Error;
            public string[] RMS_Phase_Error;
            public string[] ORFSMOD;
            public string[] ORFSSW;
            public string BLER;
        }//EDGE_MeasResult
        public struct EDGE_MeasCount
        {
            public string MaxPower;
            public string PVT;
            public string MOD;
            public string Freq_Error;
            public string Peak_Phase_Error;
            public string RMS_Phase_Error;
            public string ORFSMOD;
            public string ORFSSW;
            public string BLER;
        }//EDGE_MeasCount

        public struct EDGE_MeasONOFF
        {
            public string MaxPower;
            public string MaxJdgPower;
            public string PVT;
            public string PVTJdg;
            public string Freq_Error;
            public string Peak_Phase_Error;
            public string RMS_Phase_Error;
            public string MOD;
            public string MODJdg;
            public string ORFSMOD;
            public string ORFSMODJdg;
            public string ORFSSW;
            public string ORFSSWJdg;
            public string BLER;
            public string BLERJdg;
        }//EDGE_MeasONOFF

        public struct GSM_MeasResult
        {
            public string MaxPower;
            public string PVT;
            public string Freq_Error;
            public string Peak_Phase_Error;
            public string RMS_Phase_Error;
            public string ORFSMOD;
            public string ORFSSW;
            public string ORFSMOD_Data;
            public string ORFSSW_Data;
            public string BER;
        }//GSM_MeasResult

        public struct GSM_MeasCount
        {
            public string MaxPower;
            public string PVT;
            public string MOD;
            public string Freq_Error;
            public string Peak_Phase_Error;
            public string RMS_Phase_Error;
            public string ORFSMOD;
            public string ORFSSW;
            public string BER;
        }//GSM_MeasCount

        public struct GSM_MeasONOFF
        {
            public string MaxPower;
            public string MaxJdgPower;
            public string PVT;
            public string PVTJdg;
            public string Freq_Error;
            public string Peak_Phase_Error;
            public string RMS_Phase_Error;
            public string MOD;
            public string MODJdg;
            public string ORFSMOD;
            public string ORFSMODJdg;
            public string ORFSSW;
            public string ORFSSWJdg;
            public string BER;
            public string BERJdg;
        }//GSM_MeasONOFF

        public struct LTE_MeasResult
        {

            public string[] MaxPower;
            public string[] MaxPowerRed;
            public string[] TransPower;
            public string[] MinPower;
            public string[] FreqError;
            public string[] EVM;
            public string[] EVMWithExcusion;
            public string[] Carrier_Leakage;
            public string[] In_band_Emission;
            public string[] EVM_EQ_SPectrum_Flat;
            public string[] OBW;
            public string[] SEM;
            public string[] Additional_SEM;
            /// <summary>
            /// ACLR is two-dimensional, unlike the other result arrays, so it needs two indexes.
            /// </summary>
            public string[,] ACLR;
            public string[] REF_SENS;
            public string[] Max_Input_Level;
            public string[] DRX_REF_SENS;
        }//LTE_MeasResult
        public struct LTE_MeasCount
        {
            public string[] MaxPower;
            public string[] MaxPowerRed;
            public string[] MinPower;
            public string[] EVM;
            public string[] Carrier_Leakage;
            public string[] In_band_Emission;
            public string[] EVM_EQ_SPectrum_Flat;
            public string[] SEM;
            public string[] Add_SEM;
            public string[] ACLR;
            public string[] REF_SENS;
            public string[] OBW;
        }//LTE_MeasCount
        public struct LTE_MeasONOFF
        {
            public string[] MaxPower;
            public string[] MaxPowerRed;
            public string[] MinPower;
            public string[] EVM;
            public string[] Carrier_Leakage;
            public string[] In_band_Emission;
            public string[] EVM_EQ_SPectrum_Flat;
            public string[] SEM;
            public string[] Add_SEM;
            public string[] ACLR;
            public string[] REF_SENS;
            public string[] OBW;
        }//LTE_MeasONOFF

        // for gsm v4
        public struct GSM_V4_Cal_Params
        {
            public UInt32 uiNumBands; //  number of bands
            public List<UInt32> uiBandList;       // list of bands
            public List<string> strBandList; // parallel string list for bands (printing)
            public UInt32 uiNumChan;          // number of channels
            /// <summary>
            /// There is one inner channel list per band, in the same order as uiBandList.
            /// </summary>
            public List<List<UInt32>> uiChanList;     // list of Lists of channels
            public UInt32 uiNumTxChains;      // number of Tx chains
            public UInt32 uiNumRxChains;      // number of Rx chains
            public List<UInt32> uiTxChainList;    // list of Tx chain IDs
            public List<UInt32> uiRxChainList;    // list of Rx chain IDs

            public GSM_V4_DA_Params gsmV4DAParams;   // Tx Digital Gain Params
            public GSM_V4_DPD_Params gsmV4DPDParams; // DPD params
            public GSM_V4_Rx_Params gsmV4RxParams;   // Rx RSSI Params

            public UInt32 uiNumDAFrames;               //  total number of DA frame.
            public UInt32 uiNumDPDFrames;              //  total number of DPD frame.
            /// <summary>
            /// For example, 12 DA frames and 20 DPD frames give 20 frames.
            /// </summary>
            public UInt32 uiNumFrames;                 //  total number of frame, it is equal to max(uiNumDAFrames, uiNumDPDFrames).
            public UInt32 uiNumFrames_CB;
            public UInt32 uiNumDAFramesPerChannel;     //	number of DA frame per channel.
            public UInt32 uiNumDPDFramesPerChannel;    //	number of DPD frame per channel.
            /// <summary>
            /// This is the per-channel larger value: for example, 4 DA and 6 DPD give 6.
            /// </summary>
            public UInt32 uiNumFramesPerChannel;       //	number of frame per channel, it is equal to max(uiNumDAFramesPerChannel, uiNumDPDFramesPerChannel).
            public UInt32 uiNumTxSlots;                //	indicates the number of Tx slots per frame.
            public UInt32 uiNumRxSlots;                //	indicates the number of Rx slots per frame.
            /// <summary>
            /// There is one entry per timeslot, and 1 marks a Tx slot.
            /// </summary>
            public List<Byte> ucTxSlotConfig;          //	List of indicates the Tx slot per frame.1 -> Tx slot is present in current timeslot, 0 -> Tx slot is not present in current timeslot i.e. idle slot
            public List<Byte> ucRxSlotConfig;          //	List of indicates the Rx slot per frame. 1 -> Rx slot is present in current timeslot, 0 -> Rx slot is not present in current timeslot i.e. idle slot
            public byte ucRxSlotOffset;        //	indicates the Rx slot offset
            public bool boolSkipFirstRxMeas;   //	boolean to inform the SW to wait before doing measurement e.g. In hopping mode the first measurement must be skipped. wait & skip time can be
                                               //calculated from frame and slot index information
            public List<Byte> ucTxSlotConfig_CB;       //	Tx Slot Configuration for CBL Calcuulation
            public double MeasStartDelay;            // Measurement start time in [us]
            public double TriggerOffset;             // Absolute Offset from when trigger should happen specified in [us] from beginning of a segment
            public double MeasLen;                   // Length of measurement to be started in [us].
            public double StepLen;                   // Step length in [us].
            public double CBILVL;                    //the minimum output power in dBm to calculate the CBIL value in QXDM Log Result
            public bool WriteDACharToNV;               //	a boolean variable used to determines if writing DA Char table should be done
            public bool LogNV;
        }

        /// <summary>
        /// DA calibration settings. uiModList, usModIdxList and the per-modulation PCL lists are
        /// parallel.
        /// </summary>
        public struct GSM_V4_DA_Params
        {
            // NOTE to the code: Use bands / freqs from the CalPlan unless noted by comment
            public bool boolPerformDA;       //	boolean variable to enable or disable DA OTA calibration.
            public bool boolUsePCLErrorNV;   //	boolean variable to enable or disable use of PCL error NV for determine expected power.
            public UInt32 uiNumMods;           //	number of TX modulation types (GMSK, EDGE).
            public List<UInt32> uiModList;         //	TX modulation mode list.
            public List<UInt16> usModIdxList;       //  array of EDGE mod values parallel to list of strings of mod types (TECH_GSM_V3_MODULATION)
            public double dPclNvPowOffset;   //	dPclNvPowOffset.
            public double dMaxPclPowDelta;   //	the upper limit for PCL power delta used by test[dB].
            public UInt32 uiNumPCLs;           //  number of PCLs.
            public List<List<UInt32>> uiPclList;       //  list of PCLs.
            //
            public List<List<UInt16>> usPclIdxList;     //  2D llist array of PCl Idx from GSM_Common_API.cs PCLMapInUseBand()method - parallel to uiPCLList.
            public System.Collections.Generic.Dictionary<UInt16, UInt16> usBandPCl_map;
            // DA Linearization requirements
            // Band Maximum for PCL configuration (Max PCL number for calibration), e.g. E-900 : Max = 0 normal 
            // This is put in cal plan NOT Nv dir  or execution structs
            public System.Collections.Generic.Dictionary<UInt32, UInt16> DAMaxLow;
            public System.Collections.Generic.Dictionary<UInt32, UInt16> DAMaxHigh;
        }

        /// <summary>
        /// DPD calibration settings. The RGI and digital-gain lists are per band, so their outer
        /// index follows the band order.
        /// </summary>
        public struct GSM_V4_DPD_Params
        {
            // NOTE to the code has to use bands/freqs from the cal plan even RDLs are specified differently
            public bool boolPerformDPD;         //	boolean variable to enable or disable DPD OTA calibration.
            public bool doRGIRunOnly;
            public bool useV3CharData;
            public bool boolSlopeAlignLow;    //	boolean to select the slope alignment method.
            public bool boolDoSlopeCorrection;  //	enable/disable slope correction linearization method. [not used by GSM V3]
            public bool boolDoPieceWiseLinear;  //	enable/disable piece wise linear linearization method. [not used by GSM V3]
            public bool boolDoPowerAdaptation;  //	enable/disable power adaption in DPD OTA calibration
            public bool boolDoAdaptiveMaxPwrEst;

            public bool useAdjacentRGI;
            public bool useDaAdaptation;

            public double dDacScale;
            public UInt16 usDigGainForPredistRGI; //	specifies the DPD SIN/COS dig gain used during predistorted RGI capture, only in the upper range .
            public UInt32 CalPaRange;
            public UInt16 dpdModType;
            public double dCalRGIPowerHighBand;  //  EXPECTED POWER (cal plan) specifies the power at which the DPD SIN/COS phase gain (at UsedDpdRgi) is measured for HIGH BAND (GSM1800 and GSM1900)targeted during DPD OTA calibration. 
            public double dCalRGIPowerLowBand;   //	EXPECTED POWER (cal plan) specifies the power at which the DPD SIN/COS phase gain (at UsedDpdRgi)is measured for LOW BAND (GSM850 and GSM900)  targeted during DPD OTA calibration.
            public double dMinDpdPowDelta;
            public List<List<UInt32>> uiDpdRgiList;         //	list of DPD RGIs for Power Targets   (# Bands, MAX # RGI all bands)
            /// <summary>
            /// Each inner RGI list should hold this many entries, which lie between
            /// gsmV4_minNumDpdRgi and gsmV4_maxNumDpdRgi.
            /// </summary>
            public UInt32 uiNumDpdRgi;         //	number of DPD RGIs to be used for a power target. 
            public List<List<UInt32>> uiDpdDigGainList;     //	uiDpdDigGainList per Power Target
            public UInt32 uiNumDpdDigGain;
            public List<UInt32> uiNvChanMap;           //	This is GSM_C0_CHAN_RGI in NV..
            public List<List<UInt32>> uiSlopeCorrectionDigGainList;   // 2D - bands, digGans.
            public System.Collections.Generic.Dictionary<UInt32, List<Byte>> dpdDigGainMapVec;
            public System.Collections.Generic.Dictionary<UInt32, List<Byte>> dpdRGIMapVec;
            public System.Collections.Generic.Dictionary<UInt32, UInt16> preDistCalRGIForV35;
        }

        /// <summary>
        /// Rx calibration settings. The gain-offset limit lists are two-dimensional and should
        /// match the LNA state list.
        /// </summary>
        public struct GSM_V4_Rx_Params
        {
            public bool boolPerformRxCal;
            public UInt32 uiNumRxPower;
            public List<Int32> iRxPowerList;
            public UInt32 uiNumLNAState;
            public List<UInt32> uiLNAStateList;
            public List<List<Int32>> iGainOffsetMinLimList;
            public List<List<Int32>> iGainOffsetMaxLimList;
            public bool skipFirstRxMeas;
        }

        public struct GSM_V4_DPD_Results_Band_Chan
        {
            public Dictionary<UInt32, GSM_V4_DPD_Results_Chan> band_Chan_sweepResults;
        }

        // added for creating one more band dimension for Meas loop
        public struct GSM_V4_DPD_Results_Chan
        {
            public Dictionary<UInt32, GSM_V4_DPD_Sweep_Record> Chan_sweepResults;
        }
        public struct GSM_V4_DPD_Sweep_Record
        {
            /// <summary>
            /// The sorted keys make the digital gains come out in ascending order when enumerated.
            /// </summary>
            public SortedDictionary<UInt16, GSM_DA_Cal_DigGain_Record> digGainSweep;
        }

        //	This struct contains rssi estimates per RGI per LNA state.
        // RSSI Estimates used for Rx Calibration
        // Running POutSweep and returning results
        public struct GSM_V4_Rx_RSSI_Estimates_Band_Chan
        {
            public Dictionary<UInt32, Dictionary<Int32, List<GSM_RX_MEAS_TYPE>>> estRSSI_Map;
        }

        // copy Rx NV from phone 
        public struct GSM_V4_Rx_Cx_NV_Results
        {
            public Dictionary<UInt32, QMSLWrapper.QMSL_GSM_Rx_Calibration_NV> chainNV;
        }

        // copy Tx NV from phone
        public struct GSM_V4_Tx_Cx_NV_Results
        {
            public Dictionary<UInt32, QMSLWrapper.QMSL_GSM_Tx_Calibration_NV> BandNV;
        }

        // store modified Rx NV
        public struct GSM_V4_Rx_Cx_Cal_Meas
        {
            public Dictionary<UInt32, QMSLWrapper.QMSL_GSM_Rx_Calibration_Params_and_Meas> chainMeas;
        }

        // store results of sweep
        public struct GSM_V4_Rx_Results_Band_Chan
        {
            public Dictionary<UInt32, GSM_V4_Rx_Results_Chan> rssi_Map; // store band to records
        }
        public struct GSM_V4_Rx_Results_Chan
        {
            public Dictionary<UInt32, GSM_V4_Rx_Results> chanToLNA_AvgRSSI; // mapped to the freq and respective rssi
        }
        // store the sweep results : lna, avg rssi
        public struct GSM_V4_Rx_Results
        {
            public Dictionary<UInt32, UInt32> Rx_Results;
        }
        /// <summary>
        /// A single RSSI reading together with the LNA state it was taken in.
        /// </summary>
        public struct GSM_RX_MEAS_TYPE
        {
            public Int32 m_rssi;
            public Int32 m_lna;
        }

        // For PA Power Calibration
        public struct GSMV4_SweepConfig
        {
            public UInt16 numSweeps;  // one sweep per iChannel for PCL poutsweep
            public UInt16 numBandsPerSweep;
            public UInt16 numChainsPerSweep;
            public UInt16 orgNumBand;
            public UInt16 orgNumChan;
            public UInt16 orgNumTxChain;
            public UInt16 orgNumRxChain;
            public List<UInt32> orgBandVec;
            public List<List<UInt32>> orgChanVec;
            public List<List<Int32>> orgGainOffset_MinLim_List;
            public List<List<Int32>> orgGainOffset_MaxLim_List;
            public List<List<UInt16>> orgPclIdxList;
            public List<List<UInt32>> orgDpd_RgiList;
            public List<List<UInt32>> orgDpd_DigGainList;
            public List<List<UInt32>> orgSlopeCorrectionDigGainList;  // from calplan not logic

            public List<UInt32> orgTxChainIDs;
            public List<UInt32> orgRxChainIDs;
            public bool addHoppingFrame;
            public bool segmentMultiChain;
            /// <summary>
            /// This equals uiNumFramesPerChannel. For example, 6 frames per channel gives 6 here.
            /// </summary>
            public Int32 iNumFramesPerStep_CB; // equal to uiNumFramesPerChannel, number of complete frames per step


        }
        ///// <summary>
        /// ######################################################
        /// ####### PA Power Cal structures ########
        /// ######################################################
        /// </summary>
        /// 
        public struct GSM_V4_PCL_Sweep_Record
        {
            public Dictionary<UInt16, Double> pclPwrDelta;
            public Dictionary<UInt16, Double> pclMeasPwr;
        }
        //store power control level for gsm mods
        public struct GSM_V4_PCL_Results_Channel
        {
            public Dictionary<UInt32, GSM_V4_PCL_Sweep_Record> edgePCLSweep;
            public Dictionary<UInt32, GSM_V4_PCL_Sweep_Record> gsmPCLSweep;
        }
        // Store measured pcl pwr based on mod type such as gsm and edge 

        public struct GSM_V4_PCL_Results_Band_Chan
        {
            public Dictionary<UInt32, GSM_V4_PCL_Results_Channel> bandSweepData;
            
        }
        
        // store measured rgi pwr based on a digital gain sweep such as gsmdasweep and edgedasweep, based on gsm_v4_chanVec
        public struct GSM_DA_Cal_Sweep_Record
        {
            public Dictionary<UInt16, Double> rgiPwr; // pwr measured in dBm corresponding to key from 0 to 31
        }

        public struct GSM_DA_Cal_DigGain_Record
        {
            public Dictionary<UInt16, Double> digGainPwr;
        }
        public struct GSM_DA_Cal_Results_Channel
        {
            public Dictionary<UInt16, GSM_DA_Cal_Results> channelSweepData;
            public Dictionary<UInt16, Double> chanTriggerLevel;

        }

        //storing rgi pwr from dig gain sweep observed for each rfmode
        public struct GSM_DA_Cal_Results
        {
            public Dictionary<UInt16, GSM_DA_Cal_Sweep_Record> edgeDaSweep;
            public Dictionary<UInt16, GSM_DA_Cal_Sweep_Record> gsmDaSweep;
            public Dictionary<UInt16, GSM_DA_Cal_DigGain_Record> digGainSweep;
        }
        // store meas info

        public struct GSM_V4_Meas_Info
        {
            public UInt16 numExpTxMeas;
            /// <summary>
            /// For example, a 4000 us segment with a 400 us step gives 10 buckets.
            /// </summary>
            public UInt16 numContiguousDPD_Meas; // total number of contiguous Measurements buckets (= segLen/stepLen)
            public UInt16 numContiguousDA_Meas;
            public UInt16 numTotalDPD_Meas;     //  Total number of Tx Measurements
            public UInt16 numTotalDA_Meas;      // Total number of Tx Measurements
            public UInt16 numExpRxMeas;
            public UInt16 numContiguousDPD_Meas_CB;
            public UInt16 numExpTxMeas_CB;
            // to identify 1bit per burst, now we only use 2 slots, whenever a burst is detected is a 
            // zero it is logged,
            public byte NUM_MEAS_PER_FRAME_CB;
        }

    }
}
