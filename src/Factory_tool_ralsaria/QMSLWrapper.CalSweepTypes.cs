/*
 * Declares the byte-packed value types, enums and callback delegate signatures that QMSLWrapper
 * marshals to and from native memory for RF calibration sweeps, BER status and NV data. Every
 * struct uses sequential layout with Pack = 1, so each field sits at the byte offset given by the
 * sizes of the fields before it, with no padding. Small parameter and result blocks nest into
 * larger ones: cal_sweep_data and cal_sweep_res_data gather data-processing requests and outputs,
 * and cal_sweep_record embeds them with the radio, Tx, Rx and internal-calibration blocks in one
 * contiguous layout. Fixed arrays are embedded inline through ByValArray with a set SizeConst.
 */
using System;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        /// <summary>
        /// The 48 linearizer nodes begin right after 8 rows of QMSL_Tx_Cal_Freq_Offset_Row_NV_Type,
        /// so any size change in that row type moves the second array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_Tx_PA_State_Cal_Data_NV_Type
        {
            /// <summary>
            /// ByValArray embeds the elements inline rather than as a pointer, and the managed
            /// array must hold SizeConst elements when the struct is marshaled; this holds for
            /// every ByValArray field below.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public QMSL_Tx_Cal_Freq_Offset_Row_NV_Type[] tx_freq_offsets;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public QMSL_Tx_Cal_Multi_Linearizer_Index_Node_NV_Type[] linearizer_index;
        }

        /// <summary>
        /// Four bytes, with iVersion at offset 0 and iNumElements at offset 2.
        /// QMSL_Variant_Marker_Type below has the identical layout, so bytes read as one can be
        /// reinterpreted as the other.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_Variant_Marker_Struct
        {
            public ushort iVersion;
            public ushort iNumElements;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_Variant_Marker_Type
        {
            public ushort iVersion;
            public ushort iNumElements;
        }

        /// <summary>
        /// Two 64-entry ushort tables of 128 bytes each, each followed by a QMSL_RFCAL_NV_Item,
        /// then a 4-byte int. The offset of aiPower therefore depends on the packed size of
        /// QMSL_RFCAL_NV_Item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_WCDMA_TxLin_BetaScaling_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public ushort[] aiPDM;

            public QMSL_RFCAL_NV_Item oPDMNVItem;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public ushort[] aiPower;

            public QMSL_RFCAL_NV_Item oPowerNVItem;

            public int iHasValidData;
        }

        /// <summary>
        /// Cdecl must match the native declaration because it decides who clears the stack. A
        /// delegate instance handed to native code must stay referenced for as long as native code
        /// may call it. Otherwise the garbage collector can collect it and the callback fails.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void QPHONEMSCBSWDownloadHandlerCallBack(uint handle, IntPtr msgPtr, ushort iMsgSize);

        /// <summary>
        /// Plain int enum. REF_CAL_VMAX, at 255, is the largest named value and lies well past the
        /// two versions 0 and 1.
        /// </summary>
        public enum REF_CAL_RESULT_VERSION : int
        {
            REF_CAL_V1 = 0,
            REF_CAL_V2 = 1,
            REF_CAL_VMAX = 255
        }

        /// <summary>
        /// Eight doubles, 64 bytes with no padding. The fields are private, yet the marshaler still
        /// copies them, so this block keeps its place inside SE_BER_Status even though code outside
        /// the struct cannot read the values directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SE_BER_Statistics
        {
            private double BER;
            private double BER_1a;
            private double BER_1b;
            private double BER_2;
            private double RBER_1a;
            private double RBER_1b;
            private double RBER_2;
            private double frame_erasure_ratio;
        }

        /// <summary>
        /// Eighteen uint counters fill offsets 0 to 71. They are followed by the 64-byte
        /// SE_BER_Statistics at offset 72 and the loopback-type enum at offset 136. Reordering any
        /// counter shifts everything behind it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SE_BER_Status
        {
            public uint frames_received;
            public uint frames_valid;
            public uint frames_invalid;
            public uint bad_frame_indicator_accum;
            public uint bits_counted;
            public uint errors_counted;
            public uint bits_counted_1a;
            public uint errors_counted_1a;
            public uint bits_counted_1b;
            public uint errors_counted_1b;
            public uint bits_counted_2;
            public uint errors_counted_2;
            public uint residual_bits_counted_1a;
            public uint residual_errors_counted_1a;
            public uint residual_bits_counted_1b;
            public uint residual_errors_counted_1b;
            public uint residual_bits_counted_2;
            public uint residual_errors_counted_2;
            private SE_BER_Statistics ber_stats;
            private log_FTM2_SE_BER_Loopback_Type_enum eSE_BER_Loopback_Type;
        }

        /// <summary>
        /// StdCall, unlike the Cdecl handler above. The bool return is marshaled by default as a
        /// 4-byte Win32 BOOL, so native code sees nonzero for true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate bool SWDownloadEMMCLogHandlerCallBack(IntPtr msgPtr, int MsgSize);

        /// <summary>
        /// FTM_INT_CAL_SUCCESS and FTM_RSB_TXLO_CAL_SUCCESS share the value 1, so a returned 1
        /// cannot tell them apart and ToString may print either name. The failure names are the
        /// negative values -1 to -4, and 0 is the unsupported-band case.
        /// </summary>
        public enum TxLO_RSB_failure_type : int
        {
            FTM_UNSUPPORTED_BAND = 0,
            FTM_INT_CAL_SUCCESS = 1,
            FTM_RSB_TXLO_CAL_SUCCESS = 1,
            FTM_TXLO_LM_CON_FAILURE = -1,
            FTM_TXLO_IQ_CAP_FAILURE = -2,
            FTM_RSB_LM_CON_FAILURE = -3,
            FTM_RSB_IQ_CAP_FAILURE = -4
        }

        /// <summary>
        /// COMP and DPD occupy separate bits, 1 and 2, so both together give 3. MAX, at 65535, is
        /// the all-ones 16-bit value.
        /// </summary>
        public enum XPT_CAP_RES_MASK_TYPE : int
        {
            XPT_CAP_RES_MASK_COMP = 1,
            XPT_CAP_RES_MASK_DPD = 2,
            XPT_CAP_RES_MASK_MAX = 65535
        }

        /// <summary>
        /// Values 0 to 3 are consecutive choices rather than bits, and MAX at 65535 lies outside
        /// that range.
        /// </summary>
        public enum XPT_MLINE_BIAS_OPTION_TYPE : int
        {
            XPT_MLINE_BIAS_OPTION_CALC_INTERP_BIAS = 0,
            XPT_MLINE_BIAS_OPTION_CAP_TO_VDMAX = 1,
            XPT_MLINE_BIAS_OPTION_CLOSEST_POWER_INTERP_BIAS = 2,
            XPT_MLINE_BIAS_OPTION_PWR_RET_MAX_ENTRY = 3,
            XPT_MLINE_BIAS_OPTION_MAX = 65535
        }

        /// <summary>
        /// Each value after RESULT_NO_ACTION is a distinct power of two, so several can be OR-ed
        /// together. RESULT_MLINE_TABLE | RESULT_COMPRESSION_POINTS gives 5, and all four give 15,
        /// which fits the ushort action fields of cal_sweep_get_mline_res.
        /// </summary>
        public enum XPT_MLINE_RESULTS_ACTION_TYPE : int
        {
            RESULT_NO_ACTION = 0,
            RESULT_MLINE_TABLE = 1,
            RESULT_SELECTION_SWEEP = 2,
            RESULT_COMPRESSION_POINTS = 4,
            RESULT_MLINE_SLOPE_POINTS = 8
        }

        /// <summary>
        /// The header fields are version at 0, debugMode at 1, flag at 2, tech at 4, refChan at 5,
        /// dev at 9 and dataAction at 10. The first sub-block, rgiVsPwr, therefore starts at offset
        /// 14. The sub-blocks follow in declaration order, and doDataOp comes after the last one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_data
        {
            public byte version;
            public byte debugMode;
            public ushort flag;
            public byte tech;
            public UInt32 refChan;
            public byte dev;
            public UInt32 dataAction;
            public cal_sweep_rgi_vs_pwr rgiVsPwr;
            public cal_sweep_rgi_vs_pwr_vs_state rgiVsPwrVsState;
            public cal_sweep_nom_dpd_tbl nomDPDTbl;
            public cal_sweep_m_pt_calc mptCalc;
            public cal_sweep_delay_val_proc delayValProc;
            public cal_sweep_pin_val_proc pinValProc;
            public cal_sweep_dpd_calc dpdCalc;
            public cal_sweep_load_calc_dpd loadCalcDpd;
            public cal_sweep_get_mline_res getMlineRes;
            public cal_sweep_get_xpt_cap_req xptCapReq;

            public byte doDataOp;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_data_delay_val_proc_res_type
        {
            public UInt32 delayChan;
            public UInt32 delayBw;
            public UInt32 delayVal;
        }

        /// <summary>
        /// 74 bytes in all: dpdValid at 0, xptMode at 1, rgi at 2, smpsBias at 4, paState at 6,
        /// measured at 7 and power at 8, then two 32-byte ushort arrays at offsets 10 and 42.
        /// cal_sweep_res_data holds ten of these per array, 740 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_data_dpd_proc_action_res_type
        {
            public byte dpdValid;
            public byte xptMode;
            public ushort rgi;
            public ushort smpsBias;
            public byte paState;
            public byte measured;
            public ushort power;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] amamRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] ampmRes;
        }

        /// <summary>
        /// Two single bytes, then 128 ushorts (256 bytes), for a 258-byte element.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_data_load_dpd_epdt_res_type
        {
            public byte detValid;
            public byte measured;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public ushort[] epdtTbl;
        }

        /// <summary>
        /// Ten bytes: pinChan at 0, pinCompensation at 4, pinPeakCompression at 8 and
        /// isPinCalSuccessful at 9.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_data_pin_cal_proc_res_type
        {
            public UInt32 pinChan;
            public UInt32 pinCompensation;
            public byte pinPeakCompression;
            public byte isPinCalSuccessful;
        }

        /// <summary>
        /// Two uint headers at offsets 0 and 4 come before a 100-element array at offset 8. That
        /// array occupies all 100 slots in native memory whatever xptCapNumRes holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_data_xpt_cap_res_type
        {
            public UInt32 xptCapResMask;
            public UInt32 xptCapNumRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public cal_sweep_xpt_cap_res_type[] xptRes;
        }

        /// <summary>
        /// Eleven bytes: a leading byte, upperBoundChan at offset 1, and three 16-bit offsets at 5,
        /// 7 and 9. The uint at offset 1 is unaligned, which Pack = 1 permits.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_delay_val_proc
        {
            public byte doDelayValProcOp;
            public UInt32 upperBoundChan;
            public UInt16 fiveMHzOffset;
            public UInt16 tenMHzOffset;
            public UInt16 twentyMHzOffset;
        }

        /// <summary>
        /// Four leading bytes, then two 10-entry ushort arrays at offsets 4 and 24, 44 bytes in
        /// all. The count bytes can hold up to 255, but each array has only 10 slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_dpd_calc
        {
            public byte do_dpd_calc_op;
            public byte xptMode;
            public byte numSwp2MeasPwrs;
            public byte numSwp2CalcPwrs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] measPwrSwp2DB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] calcPwrSwp2DB100;
        }

        /// <summary>
        /// The scalars up to num_sig_bandwidth fill 18 bytes: flag at 4, band at 7, ref_chan at 9
        /// and int_cal_type_mask at 13. The 14-byte bw array starts at offset 18 and dev_mask at
        /// 32, with the two instruction blocks after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_enh_int_device_cal
        {
            public byte do_Enhanced_Internal_Device_cal;
            public byte version;
            public byte res_rev;
            public byte dbg_mode_en;
            public ushort flag;
            public byte tech;
            public ushort band;
            public UInt32 ref_chan;
            public UInt32 int_cal_type_mask;
            public byte num_sig_bandwidth;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] bw;
            public ushort dev_mask;
            public fb_dc_instruction dc_instr;
            public rx_fbrx_rsb_instruction rsb_instr;
        }

        /// <summary>
        /// Eight bytes: xptMode at 0, gainComp at 1, fbGainState at 3, uBias at 4, rxScale at 5 and
        /// debugModeEn at 7.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_fb_gain_meas_params
        {
            public byte xptMode;
            public ushort gainComp;
            public byte fbGainState;
            public byte uBias;
            public ushort rxScale;
            public byte debugModeEn;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_fb_power_meas_params
        {
            public byte fbGainState;
            public byte numSamples;
        }

        /// <summary>
        /// Ten bytes of action codes and counts come first, with the two ushort actions at offsets
        /// 1 and 3. Seven 10-slot arrays totalling 160 bytes follow, 170 bytes in all. The ept half
        /// has both meas and calc power arrays while the et half has only meas, so the halves are
        /// not symmetric and the array order must stay as declared.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_get_mline_res
        {
            public byte do_get_mline_res_op;
            public ushort eptMlineResAction;
            public ushort etMlineResAction;
            public byte numEptSelSwpMeasPwrs;
            public byte numEptSelSwpCalcPwrs;
            public byte numEptCompPts;
            public byte numEtSelSwpMeasPwrs;
            public byte numEtCompPts;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] eptSelSwpMeasPwrsdB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] eptSelSwpCalcPwrsdB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] eptCompPtRgi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public UInt32[] eptCompPtBias;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] etSelSwpMeasPwrsdB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] etCompPtRgi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public UInt32[] etCompPtBias; 
        }

        /// <summary>
        /// Nine bytes: a leading byte, then two uints at offsets 1 and 5.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_get_xpt_cap_req
        {
            public byte do_xpt_cap_res_op;
            public UInt32 xptResMask;
            public UInt32 xptCapNumRes;
        }

        /// <summary>
        /// Eleven bytes of scalars: qpoetMinV at 3, qpoetMaxV at 5, etMinV at 7, and the two counts
        /// at 9 and 10. Two 10-entry ushort arrays follow at offsets 11 and 31, 51 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_load_calc_dpd
        {
            public byte do_load_calc_dpd_op;
            public byte loadAction;
            public byte xptMode;
            public ushort qpoetMinV;
            public ushort qpoetMaxV;
            public ushort etMinV;
            public byte numSwp2MeasPwrs;
            public byte numSwp2CalcPwrs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] measPwrSwp2DB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] calcPwrSwp2DB100;
        }

        /// <summary>
        /// The scalars fill 24 bytes, ending with five count bytes at offsets 19 to 23. The arrays
        /// follow: swp1pa at 24, swp1rgi at 34, 40 bytes of swp1bias at 44, measPwrSwp1DB10 at 84,
        /// and the four 20-byte ept/et power arrays at 104, 124, 144 and 164, giving 184 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_m_pt_calc
        {
            public byte doMPtCalcOp;
            public ushort linRegPct;
            public ushort compDBEpt;
            public ushort compDBEt;
            public byte paEpt;
            public byte paEt;
            public byte curveFitType;
            public UInt32 vdMaxEpt;
            public UInt32 vdMaxEt;
            /// <summary>
            /// Stored as one byte, so only enum values that fit in 0 to 255, such as 0 to 3 of
            /// XPT_MLINE_BIAS_OPTION_TYPE, can be carried here.
            /// </summary>
            public byte mlineBiasOption;
            public byte numSwp1MeasPwrs;
            public byte numSwp2EptMeasPwrs;
            public byte numSwp2EptCalcPwrs;
            public byte numSwp2EtMeasPwrs;
            public byte numSwp2EtCalcPwrs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] swp1pa;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] swp1rgi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public UInt32[] swp1bias;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] measPwrSwp1DB10;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] eptmeasPwrSwp2DB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] eptcalcPwrSwp2DB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] etmeasPwrSwp2DB100;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] etcalcPwrSwp2DB100;
        }

        /// <summary>
        /// Eleven bytes: a count byte and 10 byte-sized entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_mline_compr_pt_res_type
        {
            public byte num_compr_pt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] compr_pt_list;
        }

        /// <summary>
        /// Nine bytes per row: rgi at 0, bias_out at 1 and pow_out_db100 at 5. With no padding, the
        /// 64 rows in cal_sweep_mline_table_res_type take 576 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_mline_outputs_res_type
        {
            public byte rgi;
            public UInt32 bias_out;
            public UInt32 pow_out_db100;
        }

        /// <summary>
        /// One count byte plus 10 eight-byte entries, 81 bytes. selec_sweep_table begins at offset
        /// 1, unaligned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_mline_selec_res_type
        {
            public byte num_selec_swp_pwrs;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public cal_sweep_mline_selec_sweep_outputs_res_type[] selec_sweep_table;
        }

        /// <summary>
        /// Eight bytes: two single bytes, a 16-bit power at 2 and a uint bias at 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_mline_selec_sweep_outputs_res_type
        {
            public byte selec_swp_valid;
            public byte selec_swp_rgi;
            public UInt16 selec_swp_pwr;
            public UInt32 selec_swp_bias;
        }

        /// <summary>
        /// Six uints, 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_mline_slope_res_type
        {
            public UInt32 vout_vin_a;
            public UInt32 vout_vin_b;
            public UInt32 vout_vin_c;
            public UInt32 vcc_vin_d;
            public UInt32 vcc_vin_e;
            public UInt32 vcc_vin_f;
        }

        /// <summary>
        /// num_mline_table_rows at 0, then 64 nine-byte rows, 577 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_mline_table_res_type
        {
            public byte num_mline_table_rows;
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public cal_sweep_mline_outputs_res_type[] mline_results;
        }

        /// <summary>
        /// Each table comes right after its own count byte, so the offsets interleave: numAMAM at
        /// 2, AMAM at 3, numAMPM at 131, AMPM at 132, numDET at 260 and DET at 261, 517 bytes in
        /// total. DET has 128 slots, twice as many as the other two tables.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_nom_dpd_tbl
        {
            public byte doDPDLoadOp;
            public byte xptType;
            public byte numAMAM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] AMAM;
            public byte numAMPM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] AMPM;
            public byte numDET;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public UInt16[] DET;
        }

        /// <summary>
        /// segLen follows var_len_opcode_type directly, so its offset equals that type's packed
        /// size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_opcode
        {
            public var_len_opcode_type varLenOpcode;
            public ushort segLen;
        }

        /// <summary>
        /// One count byte, then 16 twelve-byte channel entries, 193 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_chan
        {
            public byte numChans;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public cal_sweep_params_chan_info[] chanInfo;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_chan_info
        {
            public UInt32 ulChan;
            public UInt32 txBW;
            public UInt32 rxBW;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_device
        {
            public byte masterDev;
            public byte slaveDev;
            public byte masterDevState;
            public byte slaveDevState;
        }

        /// <summary>
        /// version at 0, debugMode at 1, flag at 2, the 4-byte device at 4, tech at 8, band at 9,
        /// the 193-byte chan at 11 and the 9-byte wfm at 204, 213 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_radio_setup
        {
            public byte version;
            public byte debugMode;
            public ushort flag;
            public cal_sweep_params_device device;
            public byte tech;
            public ushort band;
            public cal_sweep_params_chan chan;
            public cal_sweep_params_wfm wfm;
        }

        /// <summary>
        /// Nine bytes: rxActions at 0, rxPM at 2, expRxAGC at 3, then four single bytes at 5 to 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_rx
        {
            public ushort rxActions;
            public byte rxPM;
            public ushort expRxAGC;
            public byte rxFlag;
            public byte fbDev;
            public byte fbComponent;
            public byte fbDevState;
        }

        /// <summary>
        /// A five-byte header, with flag at 2 and dev at 4, comes before eight rx_meas_actions
        /// entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_rx_meas
        {
            public byte version;
            public byte debug_mode;
            public ushort flag;
            public byte dev;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public rx_meas_actions[] actions;
        }

        /// <summary>
        /// Same five-byte header shape as cal_sweep_params_rx_meas, here with txDevice at offset 4,
        /// followed by eight cal_sweep_var_len_tx_params entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_tx
        {
            public byte version;
            public byte debugMode;
            public ushort flag;
            public byte txDevice;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public cal_sweep_var_len_tx_params[] txParams;
        }

        /// <summary>
        /// Thirteen fields in 15 bytes: flag at 2, pdev at 4, fbDev at 5, fbAction at 6, then seven
        /// single bytes from 8 to 14.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_tx_int_cal
        {
            public byte version;
            public byte debug_mode; 
            public ushort flag;
            public byte pdev; 
            public byte fbDev;
            public ushort fbAction;
            public byte fbEnable;
            public byte fbGainState;
            public byte rxlmXptEnable;
            public byte rxlmFbAgcEnable;
            public byte paState; 
            public byte refRGI; 
            public byte fbRxCalMode; 
        }

        /// <summary>
        /// A five-byte header ending with txMeasFlag at 4, followed by eight
        /// cal_sweep_var_len_tx_meas entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_tx_meas
        {
            public byte version;
            public byte debugMode;
            public ushort flag;
            public byte txMeasFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public cal_sweep_var_len_tx_meas[] txMeas;
        }

        /// <summary>
        /// Nine bytes: txWaveform at 0, cwOffset at 1, numRBs at 5, startRB at 6 and eulConfig at
        /// 7.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_params_wfm
        {
            public byte txWaveform;
            public UInt32 cwOffset;
            public byte numRBs;
            public byte startRB;
            public ushort eulConfig;
        }

        /// <summary>
        /// Seven bytes: two single bytes, currChannel at 2 and paState at 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_pin_val_proc
        {
            public byte doPinValProcOp;
            public byte targetCompDB10;
            public UInt32 currChannel;
            public byte paState;
        }

        /// <summary>
        /// Holds one instance of every parameter and result block, whatever kind of segment it
        /// describes, in one contiguous layout: version at 0, instance at 2, the three segment
        /// flags at 3 to 5 and opcode at 6. Each later offset is the sum of the packed sizes before
        /// it. Resizing any nested block, including the large arrays in cal_sweep_res_data, moves
        /// txPurpose, swpType and the other trailing fields off the native layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_record
        {
            public UInt16 version;
            public byte instance;

            public byte isCfgSeg;
            public byte isNopSeg;
            public byte isBWChangeSeg;

            public cal_sweep_opcode opcode;
            public cal_sweep_params_radio_setup radio_cfg;

            public cal_sweep_params_tx txParams;
            public cal_sweep_params_tx_meas txMeasParams;
            public cal_sweep_res_tx txRes;

            public cal_sweep_params_rx rxParams;
            public cal_sweep_res_rx rxRes;

            public cal_sweep_params_tx_int_cal txIntCalParams;
            public cal_sweep_res_tx_int_cal txIntCalRes;

            public cal_sweep_data data;
            public cal_sweep_res_data dataRes;

            public cal_sweep_xpt xpt;
            public cal_sweep_sync sync;

            public cal_sweep_params_rx_meas rxMeas;
            public cal_sweep_enh_int_device_cal EnhIntDevCal;

            public cal_sweep_res_fb_dc fbresDc;
            public rx_fbrx_rsb_result_type rx_fbrxRsbRes;

            public UInt16 txPurpose;
            public byte measSeg;

            public byte resExpected;

            public UInt16 swpType;
            public UInt16 subSwpType;
        }

        /// <summary>
        /// measDpdRes is at 0 (10 × 74 bytes), calcDpdRes at 740, measLoadEPDTRes at 1480 (10 ×
        /// 258), calcLoadEPDTRes at 4060, delayRes at 6640 (12 bytes) and pinCalRes at 6652 (10
        /// bytes). EptMlineAction is at 6662, EtMlineAction at 6664 and EptMlineRes at 6666. The
        /// offset of xptCapRes depends on the size of cal_sweep_xpt_mline_res_type, which appears
        /// twice.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public cal_sweep_data_dpd_proc_action_res_type[] measDpdRes; 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public cal_sweep_data_dpd_proc_action_res_type[] calcDpdRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public cal_sweep_data_load_dpd_epdt_res_type[] measLoadEPDTRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public cal_sweep_data_load_dpd_epdt_res_type[] calcLoadEPDTRes;
            public cal_sweep_data_delay_val_proc_res_type delayRes;
            public cal_sweep_data_pin_cal_proc_res_type pinCalRes;
            public UInt16 EptMlineAction;
            public UInt16 EtMlineAction;
            public cal_sweep_xpt_mline_res_type EptMlineRes;
            public cal_sweep_xpt_mline_res_type EtMlineRes;
            public cal_sweep_data_xpt_cap_res_type xptCapRes;
        }

        /// <summary>
        /// cmd is at 0, subsys at 1, mode at 2, ftm_cmd at 4, req_len at 6, resp_len at 8, tech at
        /// 10, band at 11 and the 14-byte bw at 13. cal_type_error_mask follows at 27,
        /// cal_status_error_code at 31, cal_res_len at 35, ic_bit at 36, fbrx_res_len at 40 and the
        /// per-calibration union at 42.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_enh_int_device_cal
        {
            public byte cmd;
            public byte subsys;
            public ushort mode;
            public ushort ftm_cmd;
            public ushort req_len;
            public ushort resp_len;
            public byte tech;
            public ushort band;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] bw;
            public UInt32 cal_type_error_mask;
            /// <summary>
            /// Signed, unlike the other numeric fields here, so negative codes keep their sign
            /// through marshaling.
            /// </summary>
            public Int32 cal_status_error_code;
            public byte cal_res_len;
            public UInt32 ic_bit;
            public UInt16 fbrx_res_len;
            public cal_sweep_res_individual_int_device_cal individual_res_int_device_cal;
        }

        /// <summary>
        /// num_gain_states follows fb_dc_resp directly, so its offset equals that type's packed
        /// size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_fb_dc
        {
            public fb_dc_resp dc_resp;
            public byte num_gain_states;
        }

        /// <summary>
        /// The scalars fill 21 bytes: fbGainRes at 3, fbLOFTRes at 5, fbRSBRes at 9, fbGainImbRes
        /// at 13, fbPhaseImbRes at 15 and fbLSError at 17. The 32 ushorts of fbXCorrLog start at
        /// 21, 85 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_fb_gain_meas_res
        {
            public byte fbGainState;
            public byte fbrxMode;
            public byte fbErrType;
            public ushort fbGainRes;
            public UInt32 fbLOFTRes;
            public UInt32 fbRSBRes;
            public ushort fbGainImbRes;
            public ushort fbPhaseImbRes;
            public UInt32 fbLSError;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] fbXCorrLog;
        }

        /// <summary>
        /// Explicit layout with a single field at offset 0 makes this a one-member union whose size
        /// is four cal_sweep_res_fb_dc blocks. Any member added at offset 0 would overlay the same
        /// bytes. The runtime refuses to load a type where a reference field such as this array
        /// overlaps a non-reference field.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct cal_sweep_res_individual_int_device_cal
        {
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public cal_sweep_res_fb_dc[] fbdc_res;
        }

        /// <summary>
        /// 128 ushorts (256 bytes), then iqrms at 256 and fbstate at 258, 259 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_rx
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public ushort[] lnaOffset;
            public ushort iqrms;
            public byte fbstate;
        }

        /// <summary>
        /// txPower at 0, the 256-byte hdet at 2, the 85-byte fbGainMeas at 258 and fbPower at 343,
        /// 345 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_tx
        {
            public ushort txPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public ushort[] hdet;
            public cal_sweep_res_fb_gain_meas_res fbGainMeas;
            public ushort fbPower;
        }

        /// <summary>
        /// Eleven bytes: three ushorts at 0, 2 and 4, refMeasurement at 6, then fbiqrms at 7 and
        /// fbpathgain at 9.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_res_tx_int_cal
        {
            public ushort fbAGC;
            public ushort refTxPower;
            public ushort offset;
            public byte refMeasurement;
            public ushort fbiqrms;
            public ushort fbpathgain;
        }
    }
}
