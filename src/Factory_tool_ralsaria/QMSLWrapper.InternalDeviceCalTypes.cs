/*
 * Declares the packed interop layouts and enums that the QMSLWrapper partial class marshals to and
 * from unmanaged memory for calibration sweeps, internal device calibration (DC, droop, RSB), XO
 * calibration and related commands. Every struct uses Pack = 1, so fields sit back to back with no
 * alignment padding and declaration order is the byte order. Sequential structs embed their nested
 * structs inline. The Explicit structs overlay alternative views at offset 0, so one block of
 * response bytes can be read as different result types. ByValArray fields are embedded inline with
 * a fixed element count, so each array must be allocated with exactly that many elements before a
 * struct is marshaled out.
 */
using System;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {

        /// <summary>
        /// With Pack = 1 the marshaled size is 1 + 1 + 64 + 64 × 2 = 194 bytes: two single-byte
        /// fields, then 64 one-byte rgi entries, then 64 two-byte pwr entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_rgi_vs_pwr
        {
            public byte doRgiVsPwrOp;
            public byte numRGIDeltas;
            /// <summary>
            /// Both arrays are inlined as exactly 64 elements. Marshaling an array of any other
            /// length out to native memory throws ArgumentException, so use new byte[64] and new
            /// UInt16[64].
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] rgi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] pwr;
        }

        /// <summary>
        /// Same shape as cal_sweep_rgi_vs_pwr, but paState and xptMode come before the arrays. That
        /// moves rgi to offset 4 and makes the struct 196 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_rgi_vs_pwr_vs_state
        {
            public byte doRgiVsPwrVsStateOp;
            public byte numRGIDeltas;
            public byte paState;
            public byte xptMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] rgi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] pwr;
        }

        /// <summary>
        /// Seven bytes in total: two bytes, flag at offsets 2–3, syncEvent at 4–5, and device at
        /// offset 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_sync
        {
            public byte version;
            public byte debugMode;
            public UInt16 flag;
            public UInt16 syncEvent;
            public byte device;
        }

        /// <summary>
        /// The two nested parameter structs are stored inline from offset 2, directly after the two
        /// byte counters, not as references.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_tx_meas
        {
            public byte numHdetAvg;
            public byte numLpmHdetAvg;
            public cal_sweep_fb_gain_meas_params fbGainParams;
            public cal_sweep_fb_power_meas_params fbPowerMeasParams;
        }

        /// <summary>
        /// txMeasAction takes the first two bytes, and the whole cal_sweep_tx_meas follows inline
        /// at offset 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_var_len_tx_meas
        {
            public UInt16 txMeasAction;
            public cal_sweep_tx_meas txMeasPayload;
        }

        /// <summary>
        /// Both fields sit at offset 0, so the struct is one byte long and the two names refer to
        /// the same byte. Writing one overwrites the other.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct cal_sweep_var_len_tx_meas_txMeasPayload
        {
            [FieldOffset(0)]
            public byte numHdetAvg;
            [FieldOffset(0)]
            public byte numLpmHdetAvg;
        }

        /// <summary>
        /// Byte and UInt32 fields are packed without padding, giving 43 bytes. For example,
        /// txOverrideMask starts at offset 1 and pwrParamMask at offset 6, where default alignment
        /// would place them at 4 and 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_var_len_tx_params
        {
            public byte xptMode;
            public UInt32 txOverrideMask;
            public byte pwrOverrideType;
            public UInt32 pwrParamMask;
            public byte paState;
            public byte rgi;
            public UInt32 bias;
            public byte iqGainAction;
            public UInt32 iqGain;
            public byte envScaleAction;
            public UInt32 envScale;
            public UInt32 quiescentCurrent;
            public byte delayAction;
            public UInt32 delay;
            public UInt16 expPwr;
            public UInt32 refChan;
            public UInt16 dpdIndex;
        }

        /// <summary>
        /// version and debugMode take bytes 0–1, flag takes 2–3 and xptAction 4–7. The 3-byte cfg
        /// (8–10) and 8-byte capture block (11–18) follow inline, 19 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt
        {
            public byte version;
            public byte debugMode;
            public UInt16 flag;
            public UInt32 xptAction;
            public cal_sweep_xpt_cfg xpt_cfg;
            public cal_sweep_xpt_capture_iq xptCaptureIQ;
        }

        /// <summary>
        /// 19 bytes. The single paState byte at offset 6 leaves icq starting at the unaligned
        /// offset 7, which only Pack = 1 allows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_cap_common_res_type
        {
            public byte dpdValid;
            public byte xptMode;
            public UInt16 rgi;
            public UInt16 smpsBias;
            public byte paState;
            public UInt32 icq;
            public UInt32 iqGain;
            public UInt32 envSc;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_cap_comp_res_type
        {
            public UInt16 compression;
        }

        /// <summary>
        /// Two inline tables of 16 UInt16 values each, 64 bytes in total; ampmRes begins at byte
        /// 32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_cap_dpd_res_type
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] amamRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] ampmRes;
        }

        /// <summary>
        /// The parts follow in declaration order: the 19-byte common block, the 2-byte compression
        /// value at offset 19, and the 64-byte tables at offset 21. That makes 85 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_cap_res_type
        {
            public cal_sweep_xpt_cap_common_res_type xptCapCommonRes;
            public cal_sweep_xpt_cap_comp_res_type xptCapCompRes;
            public cal_sweep_xpt_cap_dpd_res_type xptCalDpdRes;
        }

        /// <summary>
        /// numSamples is the only multi-byte field, at offsets 3–4. The struct is 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_capture_iq
        {
            public byte dev;
            public byte fbDev;
            public byte capType;
            public UInt16 numSamples;
            public byte firstTrig;
            public byte lastTrig;
            public byte procFlag;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_cfg
        {
            public byte dev;
            public byte fbDev;
            public byte xptMode;
        }

        /// <summary>
        /// The five nested result blocks are stored inline in declaration order, with
        /// mline_debug_mask as the last four bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cal_sweep_xpt_mline_res_type
        {
            public cal_sweep_mline_table_res_type mline_table_res;
            public cal_sweep_mline_selec_res_type selec_swp_meas_res;
            public cal_sweep_mline_selec_res_type selec_swp_calc_res;
            public cal_sweep_mline_compr_pt_res_type compr_pt_res;
            public cal_sweep_mline_slope_res_type mline_slope_res;
            public UInt32 mline_debug_mask;
        }

        /// <summary>
        /// The request header is followed inline by the droop, DC and RSB instruction blocks in
        /// that order. All three blocks are part of the layout whatever int_cal_type_mask holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_enh_internal_device_cal
        {
            public common_header_request common_header;
            public fb_droop_instruction droop_instr;
            public fb_dc_instruction dc_instr;
            public rx_fbrx_rsb_instruction rsb_instr;
        }

        /// <summary>
        /// Header, then one overlaid individual payload, then the RSB verification data, all
        /// inline.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_enh_internal_device_resp
        {
            public common_enh_internal_device_resp_Header rsp_common_header;
            public enh_internal_device_cal_individual_payload rsp_individual;
            public rsb_cal_verfication_data_type rsb_cal_ver_data;
        }

        /// <summary>
        /// Pairs the shared response header with a payload that can only be read as DC results.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_enh_internal_device_resp_DC
        {
            public common_enh_internal_device_resp_Header rsp_common_header;
            public enh_internal_device_cal_individual_payload_DC rsp_individual;
        }

        /// <summary>
        /// Pairs the shared response header with a payload that can only be read as droop results.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_enh_internal_device_resp_Droop
        {
            public common_enh_internal_device_resp_Header rsp_common_header;
            public enh_internal_device_cal_individual_payload_Droop rsp_individual;
        }

        /// <summary>
        /// 30 bytes with no padding. For instance, band occupies offsets 11–12 and
        /// cal_type_error_mask 14–17. cal_status_error_code is the only signed field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_enh_internal_device_resp_Header
        {
            public byte cmd;
            public byte subsys;
            public UInt16 mode;
            public UInt16 ftm_cmd;
            public UInt16 req_len;
            public UInt16 resp_len;
            public byte tech;
            public UInt16 band;
            public byte bw;
            public UInt32 cal_type_error_mask;
            public int cal_status_error_code;
            public UInt16 cal_res_len;
            public UInt32 ic_bit;
            public UInt16 fbrx_res_len;
        }

        /// <summary>
        /// Pairs the shared response header with a payload that can only be read as RSB results.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_enh_internal_device_resp_RSB
        {
            public common_enh_internal_device_resp_Header rsp_common_header;
            public enh_internal_device_cal_individual_payload_RSB rsp_individual;
        }

        /// <summary>
        /// 32 bytes. The first six fields have the same sizes as the response header's first six
        /// and fill offsets 0–9 in both. Here tech and bw come before band, whereas the response
        /// header puts band between tech and bw.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct common_header_request
        {
            public byte cmd;
            public byte sub_sys;
            public UInt16 mode;
            public UInt16 ftm_cmd_id;
            public UInt16 req_len;
            public UInt16 resp_len;
            public byte res_rev;
            public byte dbg_mode_en;
            public UInt16 flag;
            public UInt32 tot_instr_len;
            public UInt32 int_cal_type_mask;
            public byte tech;
            public byte bw;
            public UInt16 band;
            public UInt32 ref_chan;
            public UInt16 dev_mask;
        }

        /// <summary>
        /// The three result views all start at offset 0, so the same payload bytes can be read as
        /// droop, RSB or DC results. Only one interpretation is meaningful for a given response.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct enh_internal_device_cal_individual_payload
        {
            [FieldOffset(0)]
            public ftm_enh_internal_device_cal_fb_droop_result_type droop_rsp_payload;
            [FieldOffset(0)]
            public ftm_enh_internal_device_cal_rsb_result_type rsb_rsp_payload;
            [FieldOffset(0)]
            public fb_dc_resp dc_resp;
        }
        /// <summary>
        /// Single-view form of the overlaid payload; its bytes match the dc_resp view of
        /// enh_internal_device_cal_individual_payload.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct enh_internal_device_cal_individual_payload_DC
        {
            [FieldOffset(0)]
            public fb_dc_resp dc_resp;
        }
        /// <summary>
        /// Single-view form holding only the droop result at offset 0.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct enh_internal_device_cal_individual_payload_Droop
        {
            [FieldOffset(0)]
            public ftm_enh_internal_device_cal_fb_droop_result_type droop_rsp_payload;
        }
        /// <summary>
        /// Single-view form holding only the RSB result at offset 0.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct enh_internal_device_cal_individual_payload_RSB
        {
            [FieldOffset(0)]
            public ftm_enh_internal_device_cal_rsb_result_type rsb_rsp_payload;
        }

       /// <summary>
       /// This layout is Sequential, so the Type byte is followed by all three typed responses one
       /// after another, not overlaid. Each takes its own space in the marshaled block.
       /// </summary>
       [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct enh_internal_device_resp
        {
            public byte Type;
            public common_enh_internal_device_resp_DC resp_DC;
            public common_enh_internal_device_resp_Droop resp_Droop;
            public common_enh_internal_device_resp_RSB resp_RSB;
        }

        /// <summary>
        /// The unsafe modifier is required by the fixed buffer below. The layout is 58 bytes: four
        /// UInt16 values at 0–7, the signed ept_cmd at 8, three UInt32 values at 9–20, tx_component
        /// at 21, tx_comp_mask at 22–23, the buffer at 24–55 and sub_opcode at 56–57.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct ept_request
        {
            public UInt16 dpd_index;
            public UInt16 first_trigger;
            public UInt16 last_trigger;
            public UInt16 num_samples;
            public sbyte ept_cmd;
            public UInt32 fb_component;
            public UInt32 fb_device;
            public UInt32 fb_component_state;
            public Byte tx_component;
            public UInt16 tx_comp_mask;
            /// <summary>
            /// A fixed buffer of eight UInt32 values, 32 bytes, stored directly inside the struct.
            /// It can only be indexed in an unsafe context, and indices must stay within 0–7
            /// because fixed-buffer access is not bounds-checked.
            /// </summary>
            public fixed UInt32 tx_path_gain[8];
            public UInt16 sub_opcode;
        }

        /// <summary>
        /// Seven bytes: the count at offset 0, four fbrx_gain_state bytes at 1–4, and
        /// num_iq_samples at 5–6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct fb_dc_instruction
        {
            public byte num_Gain_States;

            /// <summary>
            /// Always four inline bytes, independent of the value stored in num_Gain_States.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] fbrx_gain_state;

            public UInt16 num_iq_samples;
        }

        /// <summary>
        /// 40 bytes: fbrx_mode_nv at 0–3, four gain-state bytes at 4–7, and eight signed 32-bit
        /// dcval entries from offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct fb_dc_resp
        {
            public UInt32 fbrx_mode_nv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] fbrx_gain_state;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Int32[] dcval;
        }

        /// <summary>
        /// 55 bytes: four single bytes, then twelve Int32 offsets at 4–51, num_iq_samples at 52–53
        /// and do_processing at 54.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct fb_droop_instruction
        {
            public byte fb_droop_method;
            public byte tx_device;
            public byte fbrx_gain_state;
            public byte num_Captures;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] stg_freq_offset_list_khz;
            public UInt16 num_iq_samples;
            public byte do_processing;
        }

        /// <summary>
        /// The v1 and v2 gain data overlay each other at offset 0, so the same bytes can be read
        /// through either version's layout.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct fbrx_gain_data_type
        {
            [FieldOffset(0)]
            public QMSL_RFNV_DATA_FB_GAIN_TYPE fbrx_gain_data_v1;
            [FieldOffset(0)]
            public QMSL_RFNV_DATA_FB_GAIN_TYPE_V2 fbrx_gain_data_v2;
        }
        /// <summary>
        /// Codes 0 to 30 are consecutive. MAX_NUM is 32, and no member has the value 31.
        /// </summary>
        public enum ftm_calibration_segment_error_code_mask
        {

            FTM_CAL_SEG_ERR_SEG_DURATION_OVERRUN = 0,
            FTM_CAL_SEG_ERR_INVALID_RFM_MODE = 1,
            FTM_CAL_SEG_ERR_CFG_RADIO_FAILURE = 2,

            FTM_CAL_SEG_ERR_CFG_RADIO_NULL_CB = 3,
            FTM_CAL_SEG_ERR_CFG_TX_WF_FAILURE = 4,
            FTM_CAL_SEG_ERR_CFG_TX_WF_NULL_CB = 5,
            FTM_CAL_SEG_ERR_RETUNE_RADIO_FAILURE = 6,
            FTM_CAL_SEG_ERR_RETUNE_RADIO_NULL_CB = 7,
            FTM_CAL_SEG_ERR_CFG_TX_FAILURE = 8,
            FTM_CAL_SEG_ERR_CFG_TX_NULL_CB = 9,
            FTM_CAL_SEG_ERR_MEAS_HDET_FAILURE = 10,
            FTM_CAL_SEG_ERR_MEAS_HDET_NULL_CB = 11,
            FTM_CAL_SEG_ERR_CFG_RX_FAILURE = 12,
            FTM_CAL_SEG_ERR_CFG_RX_NULL_CB = 13,
            FTM_CAL_SEG_ERR_MEAS_RX_FAILURE = 14,
            FTM_CAL_SEG_ERR_MEAS_RX_NULL_CB = 15,
            FTM_CAL_SEG_ERR_TEAR_RADIO_FAILURE = 16,
            FTM_CAL_SEG_ERR_TEAR_RADIO_NULL_CB = 17,
            FTM_CAL_SEG_ERR_TX_MEAS_NUM_MISMATCH = 18,
            FTM_CAL_SEG_ERR_RX_MEAS_NUM_MISMATCH = 19,
            FTM_CAL_SEG_ERR_TX_MEAS_DATA_OVERFLOW = 20,
            FTM_CAL_SEG_ERR_RX_MEAS_DATA_OVERFLOW = 21,
            FTM_CAL_SEG_ERR_PUSH_RESULT_FAILURE = 22,
            FTM_CAL_SEG_ERR_TIMER_UPDATE = 23,
            FTM_CAL_SEG_ERR_XPT_FAILURE = 24,
            FTM_CAL_SEG_ERR_POLLING_FAILURE = 25,
            FTM_CAL_SEG_ERR_RADIO_SETUP_FAILURE = 26,
            FTM_CAL_SEG_ERR_TX_OVERRIDE_FAILURE = 27,
            FTM_CAL_SEG_ERR_RX_MEASURE_FAILURE  = 28,
            FTM_CAL_SEG_ERR_TX_MEASURE_FAILURE  = 29,
            FTM_CAL_SEG_ERR_DATA_FAILURE = 30,
            FTM_CAL_SEG_ERR_MAX_NUM = 32
        }

        /// <summary>
        /// Two bytes followed by four inline ftm_fbrx_droop_result_data_type entries of 134 bytes
        /// each: 2 + 4 × 134 = 538 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_enh_internal_device_cal_fb_droop_result_type
        {
            public byte fbrx_gain_state;
            public byte num_filters;
            /// <summary>
            /// An inline array of structs. It needs exactly four elements, and each element's own
            /// filter_coeffs array needs exactly 32 entries for marshaling out to succeed.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] 
            public ftm_fbrx_droop_result_data_type[] fbrx_droop_res;
        }

        /// <summary>
        /// Implicit numbering gives CALLBOX = 0, STG = 1 and TX = 2, so MAX = 3 equals the number
        /// of real members.
        /// </summary>
        public enum ftm_enh_internal_device_cal_rsb_alg
        {
            FTM_ENH_INTERNAL_DEVICE_CAL_RSB_ALG_CALLBOX=0,
            FTM_ENH_INTERNAL_DEVICE_CAL_RSB_ALG_STG,
            FTM_ENH_INTERNAL_DEVICE_CAL_RSB_ALG_TX,
            FTM_ENH_INTERNAL_DEVICE_CAL_RSB_ALG_MAX
        }

        /// <summary>
        /// 1 + 1 + 8 + 40 × 15 = 610 bytes: two counts, eight gain-state bytes, then forty 15-byte
        /// result entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_enh_internal_device_cal_rsb_result_type
        {
            public byte device_mask;
            public byte num_gain_states;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] 
            public byte[] gain_states;
            /// <summary>
            /// 5 × 8 = 40 elements. Five is the number of members before ..._RSB_RES_MAX in
            /// ftm_enh_internal_device_cal_rsb_rxpath, and eight is the length of gain_states.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (5 * 8))] 
            public ftm_rsb_result_data_type[] rsb_res;
        }

        /// <summary>
        /// PRX1 = 0 through FBRX = 4, so MAX = 5.
        /// </summary>
        public enum ftm_enh_internal_device_cal_rsb_rxpath
        {
            FTM_ENH_INTERNAL_DEVICE_CAL_RXRSB_RES_PRX1=0,
            FTM_ENH_INTERNAL_DEVICE_CAL_RXRSB_RES_DRX1,
            FTM_ENH_INTERNAL_DEVICE_CAL_RXRSB_RES_PRX2,
            FTM_ENH_INTERNAL_DEVICE_CAL_RXRSB_RES_DRX2,
            FTM_ENH_INTERNAL_DEVICE_CAL_RSB_RES_FBRX,
            FTM_ENH_INTERNAL_DEVICE_CAL_RSB_RES_MAX
        }

        public enum ftm_enh_internal_device_cal_rsb_type
        {
            /// <summary>
            /// RX_RSB = 0 and FB_RSB = 1, so RSBTYPE_MAX = 2.
            /// </summary>
            FTM_ENH_INTERNAL_DEVICE_CAL_RX_RSB=0,
            FTM_ENH_INTERNAL_DEVICE_CAL_FB_RSB,
            FTM_ENH_INTERNAL_DEVICE_CAL_RSBTYPE_MAX
        }

        /// <summary>
        /// 134 bytes: fbrx_tech_bw_type at 0–3, two bytes at 4–5, then 32 Int32 coefficients from
        /// offset 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_fbrx_droop_result_data_type
        {
            public UInt32 fbrx_tech_bw_type;
            public byte filter_group_delay;
            public byte filter_taps_num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] 
            public int[] filter_coeffs;
        }

        /// <summary>
        /// 15 bytes. nv_active at offset 0 puts the six shorts at the odd offsets 1, 3, 5, 7, 9 and
        /// 11; the two signed bytes sit at 13 and 14.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_rsb_result_data_type
        {
            public byte nv_active;
            public short sin_theta_final;
            public short cos_theta_final;
            public short gain_inv_final;
            public short sin_theta_after_cal;
            public short cos_theta_after_cal;
            public short gain_inv_after_cal;
            public sbyte rsb_before_cal;
            public sbyte rsb_after_cal;
        }

        /// <summary>
        /// 30 bytes: seven UInt32 values at 0–27, then the two single-byte fields at 28 and 29.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_tcxomgr_cal_fac_data_type
        {
            public UInt32 c3;
            public UInt32 c2;
            public UInt32 c1;
            public UInt32 c0;
            public UInt32 t0;
            public UInt32 t0p;
            public UInt32 p;
            public byte ft_qual_ind;
            public byte xo_trim;
        }

        /// <summary>
        /// Implicit numbering runs from NONE = 0 to UNKNOWN_ERROR = 19. Used as a struct field, the
        /// enum marshals as its underlying int, four bytes.
        /// </summary>
        public enum ftm_tcxomgr_cal_failure_enum_type
        {
            TCXOMGR_CAL_FAIL_NONE=0,
            TCXOMGR_ERR_EST_FAIL_UNSUPPORTED_TECH,
            TCXOMGR_ERR_EST_FAIL_DC_OFFSET_FAR,
            TCXOMGR_ERR_EST_FAIL_SAMPLE_XO_TEMP,
            TCXOMGR_ERR_EST_FAIL_SAMPLE_PMIC_TEMP,
            TCXOMGR_ERR_EST_FAIL_SAMPLE_ROTATOR,
            TCXOMGR_CAL_FAIL_TRIM_SATURATED,
            TCXOMGR_CAL_FAIL_TEMP_SPAN,
            TCXOMGR_CAL_FAIL_TEMP_LESS_THAN_MIN,
            TCXOMGR_CAL_FAIL_TEMP_MORE_THAN_MAX,
            TCXOMGR_ERR_EST_FAIL_NOISY_IQ,
            TCXOMGR_ERR_EST_FAIL_PHASE_JUMPS,
            TCXOMGR_ERR_EST_FAIL_MSGR_INIT,
            TCXOMGR_ERR_EST_FAIL_MSGR_SEND,
            TCXOMGR_ERR_EST_FAIL_MSGR_RECV,
            TCXOMGR_ERR_EST_FAIL_FATAL_ERROR,
            TCXOMGR_CAL_FAIL_TEMP_SPAN_TIMEOUT,
            TCXOMGR_CAL_FAIL_TEMP_MAX_SAMPLES,
            TCXOMGR_CAL_FAIL_TEMP_SPAN_TOO_SMALL,
            TCXOMGR_CAL_FAIL_UNKNOWN_ERROR
        }

        /// <summary>
        /// 80 bytes: four trim bytes, six UInt32 values (4–27), two 12-byte temperature sets
        /// (28–51), the 24-byte range (52–75), and fail_reason as a 4-byte int at 76–79.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_tcxomgr_cal_info_type_v2
        {
            public byte init_xo_trim;
            public byte dc_xo_trim;
            public byte fin_xo_trim;
            public byte final_xo_trim;
            public UInt32 init_xo_freqerr;
            public UInt32 dc_xo_freqerr;
            public UInt32 fin_xo_freqerr;
            public UInt32 final_xo_freqerr;
            public UInt32 s_ram_cap_cnt;
            public UInt32 freq_est_calc_cnt;
            public ftm_tcxomgr_temp_set_type init_temp;
            public ftm_tcxomgr_temp_set_type final_temp;
            public ftm_tcxomgr_cal_temp_range_type temp_range;
            public ftm_tcxomgr_cal_failure_enum_type fail_reason;
        }

        /// <summary>
        /// min then max, each a 12-byte temperature set, 24 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_tcxomgr_cal_temp_range_type
        {
            public ftm_tcxomgr_temp_set_type min;
            public ftm_tcxomgr_temp_set_type max;
        }

        /// <summary>
        /// Three UInt32 readings, 12 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_tcxomgr_temp_set_type
        {
            public UInt32 xo;
            public UInt32 pmic;
            public UInt32 pa;
        }

        /// <summary>
        /// LNA0 to LNA4 take the values 0 to 4, DVGA is 100 and NOTHING is 255, so every value fits
        /// in one byte. The enum is private to QMSLWrapper.
        /// </summary>
        private enum ftm_tx_rx_freq_cal_sweep_rx_action_enum
        {
            FTM_TX_RX_FREQ_RX_ACTION_LNA0 = 0,
            FTM_TX_RX_FREQ_RX_ACTION_LNA1 = 1,
            FTM_TX_RX_FREQ_RX_ACTION_LNA2 = 2,
            FTM_TX_RX_FREQ_RX_ACTION_LNA3 = 3,
            FTM_TX_RX_FREQ_RX_ACTION_LNA4 = 4,
            FTM_TX_RX_FREQ_RX_ACTION_DVGA = 100,
            FTM_TX_RX_FREQ_RX_ACTION_NOTHING = 255
        }

        /// <summary>
        /// The members are numbered implicitly from 0 to 7. The number in each name is not its
        /// value: FTM_WCDMA_BER_N312_s50 is 1.
        /// </summary>
        public enum ftm_wcdma_ber_n312_type
        {
            FTM_WCDMA_BER_N312_s1
            , FTM_WCDMA_BER_N312_s50
            , FTM_WCDMA_BER_N312_s100
            , FTM_WCDMA_BER_N312_s200
            , FTM_WCDMA_BER_N312_s400
            , FTM_WCDMA_BER_N312_s600
            , FTM_WCDMA_BER_N312_s800
            , FTM_WCDMA_BER_N312_s1000
        }
        /// <summary>
        /// A semicolon after a type declaration is permitted in C# and has no effect.
        /// </summary>
        ;
        public enum ftm_wcdma_ber_n313_type
        {
            /// <summary>
            /// Implicit values 0 to 7; for example, FTM_WCDMA_BER_N313_s10 is 3.
            /// </summary>
            FTM_WCDMA_BER_N313_s1
            , FTM_WCDMA_BER_N313_s2
            , FTM_WCDMA_BER_N313_s4
            , FTM_WCDMA_BER_N313_s10
            , FTM_WCDMA_BER_N313_s20
            , FTM_WCDMA_BER_N313_s50
            , FTM_WCDMA_BER_N313_s100
            , FTM_WCDMA_BER_N313_s200
        }
        ;
        public enum ftm_wcdma_ber_n315_type
        {
            /// <summary>
            /// Implicit values 0 to 7; for example, FTM_WCDMA_BER_N315_s1000 is 7.
            /// </summary>
            FTM_WCDMA_BER_N315_s1
            , FTM_WCDMA_BER_N315_s50
            , FTM_WCDMA_BER_N315_s100
            , FTM_WCDMA_BER_N315_s200
            , FTM_WCDMA_BER_N315_s400
            , FTM_WCDMA_BER_N315_s600
            , FTM_WCDMA_BER_N315_s800
            , FTM_WCDMA_BER_N315_s1000
        }
        ;

        /// <summary>
        /// Values start at 1 and no member is 0. default(ftm_xo_cal_command_type) is therefore 0,
        /// which matches no named command.
        /// </summary>
        public enum ftm_xo_cal_command_type
        {
            XO_DC_COARSE_CAL = 1,
            XO_COLLECT_SAMPLES = 2,
            XO_FT_CURVE_CAL = 3
        }

        /// <summary>
        /// 27 bytes with no padding. For example, rx_freq_khz sits at offsets 1–4, and the trailing
        /// xtal byte is at offset 26.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ftm_xo_cal_parameter_type
        {
            public byte technology;
            public UInt32 rx_freq_khz;
            public UInt32 offset;
            public UInt32 temp_span;
            public UInt16 min_ft_samples;
            public UInt16 max_ft_samples;
            public UInt16 substage_time;
            public UInt16 timeout_time;
            public byte update_nv;
            public UInt16 wb_id;
            public UInt16 temp_grad_timeout;
            public byte xtal;
        }
        /// <summary>
        /// RC1 to RC4 are numbered explicitly from 1 to 4. No member is 0.
        /// </summary>
        public enum iRadio_cfg
        {
            FTM_REV_RC1 = 1,
            FTM_REV_RC2 = 2,
            FTM_REV_RC3 = 3,
            FTM_REV_RC4 = 4
        }  // End iRadio_cfg

        /// <summary>
        /// Private, numbered implicitly from 0 (WCDMA_RMC122K) to 12 (EGPRS_SRB_4), so MAX = 13
        /// equals the member count before it.
        /// </summary>
        private enum log_FTM2_SE_BER_Loopback_Type_enum
        {
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_WCDMA_RMC122K = 0,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_WCDMA_RMC64K,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_GSM_C,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_EGPRS_SRB_5_6,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_EGPRS_SRB_7_9,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_GSM_A,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_GSM_B,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_WCDMA_RMC384K,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_TDSCDMA_RMC12p2K,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_TDSCDMA_RMC64K,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_TDSCDMA_RMC144K,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_TDSCDMA_RMC384K,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_EGPRS_SRB_4,
            LOG_FTM2_FTM_LOG_SE_BER_LB_TYPE_MAX
        }

        /// <summary>
        /// Explicit values 0 to 7. MODE_MAX_F = 7 is one past MODE_POWER_OFF_F.
        /// </summary>
        public enum mode_enum_type
        {
            MODE_OFFLINE_A_F = 0,
            MODE_OFFLINE_D_F = 1,
            MODE_RESET_F = 2,
            MODE_FTM_F = 3,
            MODE_ONLINE_F = 4,
            MODE_LPM_F = 5,
            MODE_POWER_OFF_F = 6,
            MODE_MAX_F = 7
        }

    }
}
