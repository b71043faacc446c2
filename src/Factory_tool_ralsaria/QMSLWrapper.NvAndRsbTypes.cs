/*
 * Declares enums and byte-packed structs that mirror native NV, RF calibration and operating-mode
 * data, so values can be marshalled to and from unmanaged memory. Pack = 1 removes padding, which
 * makes each field's offset the running sum of the sizes before it. Fixed-size ByValArray fields
 * give every struct a constant size. Enum members without an explicit value take the previous
 * value plus one, so their order sets their numbers.
 */
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        public enum nv_mode_id_type
        {
            NV_MODE_CDMA_800 = 5,
            NV_MODE_CDMA_1900 = 6,
            NV_MODE_WCDMA_IMT = 9,
            NV_MODE_WCDMA_1900A = 15,
            NV_MODE_WCDMA_1900B = 16,
            NV_MODE_WCDMA_800 = 22,
            NV_MODE_WCDMA_800A = 23,
            NV_MODE_WCDMA_1800 = 25,
            NV_MODE_WCDMA_BC4 = 28,
            NV_MODE_WCDMA_BC8 = 29,
            NV_MODE_BC0 = 100,
            NV_MODE_BC1 = 101,
            NV_MODE_BC2 = 102,
            NV_MODE_BC3 = 103,
            NV_MODE_BC4 = 104,
            NV_MODE_BC5 = 105,
            NV_MODE_BC6 = 106,
            NV_MODE_BC7 = 107,
            NV_MODE_BC8 = 108,
            NV_MODE_BC9 = 109,
            NV_MODE_BC10 = 110,
            NV_MODE_BC11 = 111,
            NV_MODE_BC14 = 114,
            NV_MODE_BC15 = 115,
            NV_MODE_BCX_BLOCK = 150,
            NV_MODE_BCX_BLOCK1 = 151,
            NV_MODE_GSM_850 = 18,
            NV_MODE_GSM_EGSM = 10,
            NV_MODE_GSM_DCS = 11,
            NV_MODE_GSM_1900 = 12,
            /// <summary>
            /// The members from here on have no explicit value and count up from 34: LTE_B7 is 35
            /// and LTE_B42 is 81. That stays below TDSCDMA_B34 at 90, so no values collide.
            /// Inserting or moving a member here renumbers every member after it.
            /// </summary>
            NV_MODE_LTE_B1 = 34,
            NV_MODE_LTE_B7,
            NV_MODE_LTE_B13,
            NV_MODE_LTE_B17,
            NV_MODE_LTE_B38,
            NV_MODE_LTE_B40,
            NV_MODE_WCDMA_1500,
            NV_MODE_WCDMA_DC1,
            NV_MODE_WCDMA_DC2,
            NV_MODE_WCDMA_IMT_DC,
            NV_MODE_LTE_B4,
            NV_MODE_LTE_B11,
            NV_MODE_LTE_B2,
            NV_MODE_LTE_B3,
            NV_MODE_LTE_B5,
            NV_MODE_LTE_B6,
            NV_MODE_LTE_B8,
            NV_MODE_LTE_B9,
            NV_MODE_LTE_B10,
            NV_MODE_LTE_B12,
            NV_MODE_LTE_B14,
            NV_MODE_LTE_B15,
            NV_MODE_LTE_B16,
            NV_MODE_LTE_B18,
            NV_MODE_LTE_B19,
            NV_MODE_LTE_B20,
            NV_MODE_LTE_B21,
            NV_MODE_LTE_B22,
            NV_MODE_LTE_B23,
            NV_MODE_LTE_B24,
            NV_MODE_LTE_B25,
            NV_MODE_LTE_B26,
            NV_MODE_LTE_B27,
            NV_MODE_LTE_B28,
            NV_MODE_LTE_B29,
            NV_MODE_LTE_B30,
            NV_MODE_LTE_B31,
            NV_MODE_LTE_B32,
            NV_MODE_LTE_B33,
            NV_MODE_LTE_B34,
            NV_MODE_LTE_B35,
            NV_MODE_LTE_B36,
            NV_MODE_LTE_B37,
            NV_MODE_LTE_B39,
            NV_MODE_WCDMA_1900B_DC,
            NV_MODE_WCDMA_900_DC,
            NV_MODE_LTE_B41,
            NV_MODE_LTE_B42,
            NV_MODE_TDSCDMA_B34 = 90,
            NV_MODE_TDSCDMA_B39,
            NV_MODE_TDSCDMA_B40,
            NV_MODE_TDSCDMA_B40_B,
            /// <summary>
            /// Counts up from 160 to LTE_B45 at 168. This stays clear of 150, 151 and NV_MODE_MAX
            /// at 255.
            /// </summary>
            NV_MODE_WCDMA_1500_DC = 160,
            NV_MODE_WCDMA_1800_DC,
            NV_MODE_WCDMA_B4_DC,
            NV_MODE_LTE_B40_B,
            NV_MODE_LTE_B41_B,
            NV_MODE_LTE_B41_C,
            NV_MODE_LTE_B28_B,
            NV_MODE_LTE_B39_B,
            NV_MODE_LTE_B45,
            NV_MODE_MAX = 255
        }

        /// <summary>
        /// Values run 0 to 10 by position, so NV_DONE_S is 0. Only the pad member has an explicit
        /// value.
        /// </summary>
        public enum nv_stat_enum_type
        {
            NV_DONE_S,
            NV_BUSY_S,
            NV_BADCMD_S,
            NV_FULL_S,
            NV_FAIL_S,
            NV_NOTACTIVE_S,
            NV_BADPARM_S,
            NV_READONLY_S,
            NV_BADTG_S,
            NV_NOMEM_S,
            NV_NOTALLOC_S,
            NV_STAT_ENUM_PAD = 32767
        }

        /// <summary>
        /// Numbered 0 to 9 in declared order. Reordering members changes the value each one maps
        /// to.
        /// </summary>
        public enum rfnv_read_write_status_enum
        {
            RFCOMMON_RFNV_READ_SUCCESS,
            RFCOMMON_RFNV_READ_FAILED,
            RFCOMMON_RFNV_WRITE_SUCCESS,
            RFCOMMON_RFNV_WRITE_FAILED,
            RFCOMMON_RFNV_INACTIVE,
            RFCOMMON_NV_INVALID_SIZE,
            RFCOMMON_NV_BAD_OFFSET,
            RFCOMMON_NV_FILE_OPEN_FAIL,
            RFCOMMON_NV_FILE_SEEK_FAIL,
            RFCOMMON_NV_FILE_NOT_FOUND
        }

        /// <summary>
        /// Packed size is 2 + 1024 × 3 = 3074 bytes, because each rsb_calibrated_data_type element
        /// takes 3 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rsb_cal_verfication_data_type
        {
            public ushort calibrated_elements;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public rsb_calibrated_data_type[] rsb_cal_ver;
        }

        /// <summary>
        /// Three single-byte fields with no padding, so 3 bytes per element.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rsb_calibrated_data_type
        {
            public byte band;

            public byte rfm_device;

            public byte gain_state;
        }

        /// <summary>
        /// Byte offsets with Pack = 1: rsb_type 0, rsb_cal_alg 1, offset_khz 2 to 5,
        /// num_gain_states 6, gain_states 7 to 14, iq_capture_type 15, iq_sample_size 16 to 19,
        /// carrier_id 20, pcell_band_for_scell 21 to 22, pcell_ref_chan_for_scell 23 to 26. That is
        /// 27 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rx_fbrx_rsb_instruction
        {
            public byte rsb_type;

            public byte rsb_cal_alg;

            public int offset_khz;

            public byte num_gain_states;

            /// <summary>
            /// Always marshalled as exactly 8 bytes inline, whatever num_gain_states holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] gain_states;

            public byte iq_capture_type;

            public uint iq_sample_size;

            public byte carrier_id;

            public ushort pcell_band_for_scell;

            public uint pcell_ref_chan_for_scell;
        }

        /// <summary>
        /// Fields sit back to back: 4 bytes, then 2 bytes, then rsb_resp, then the 3074-byte
        /// verification block. A change to the size of rsb_resp moves the offset of
        /// rsb_cal_ver_data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rx_fbrx_rsb_result_type
        {
            public int rsb_cal_error_code;

            public ushort rsb_cal_flag;

            public ftm_enh_internal_device_cal_rsb_result_type rsb_resp;

            public rsb_cal_verfication_data_type rsb_cal_ver_data;
        }

        /// <summary>
        /// Packed size is 2 + 2 × 4 = 10 bytes, with both payloads stored inline.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rx_meas_actions
        {
            public ushort rx_meas_action;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public rx_meas_payload[] payloads;
        }

        /// <summary>
        /// 1 + 1 + 2 = 4 bytes per payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rx_meas_payload
        {
            public byte lna_state;

            public byte power_mode;

            public ushort exp_rxagc;
        }

        /// <summary>
        /// Because NONE is -1, PWROFF is 0, FTM is 1 and MAX is 11. The two members after MAX take
        /// 12 and 13.
        /// </summary>
        public enum sys_oprt_mode_enum
        {
            SYS_OPRT_MODE_NONE = -1,
            SYS_OPRT_MODE_PWROFF,
            SYS_OPRT_MODE_FTM,
            SYS_OPRT_MODE_OFFLINE,
            SYS_OPRT_MODE_OFFLINE_AMPS,
            SYS_OPRT_MODE_OFFLINE_CDMA,
            SYS_OPRT_MODE_ONLINE,
            SYS_OPRT_MODE_LPM,
            SYS_OPRT_MODE_RESET,
            SYS_OPRT_MODE_NET_TEST_GW,
            SYS_OPRT_MODE_OFFLINE_IF_NOT_FTM,
            SYS_OPRT_MODE_PSEUDO_ONLINE,
            SYS_OPRT_MODE_MAX,
            SYS_OPRT_MODE_APQ_DIAG_ALIVE,
            SYS_OPRT_MODE_APQ_DIAG_NO_RESPONSE
        }

        /// <summary>
        /// 2 bytes of length followed by the 8-byte overlay, 10 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct var_len_opcode_type
        {
            public ushort opCodeLen;

            public var_len_opcode_type_opCodeGrp opCodeGrp;
        }

        /// <summary>
        /// Every field sits at offset 0, so they share the same memory. The struct is 8 bytes, the
        /// size of its largest field. Writing any one of the ulong fields sets all four, since they
        /// are the same storage.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct var_len_opcode_type_opCodeGrp
        {
            /// <summary>
            /// opCode overlaps only the first two bytes of the ulong fields. Setting it leaves the
            /// other six bytes unchanged, which are zero in a default-constructed value.
            /// </summary>
            [FieldOffset(0)]
            public ushort opCode;

            [FieldOffset(0)]
            public ulong opCodeGrp0;

            [FieldOffset(0)]
            public ulong opCodeGrp1;

            [FieldOffset(0)]
            public ulong opCodeGrp2;

            [FieldOffset(0)]
            public ulong opCodeGrp3;
        }
    }
}
