/*
 * Declares the fixed-layout structures and numeric code sets the wrapper marshals to and from
 * native memory for RF calibration and test: phone modes, WCDMA BER settings, XO calibration, GSM
 * V4 frame, slot and result payloads, and CDMA NV result blocks. The structures use sequential or
 * explicit layout with Pack=1, so each field's byte offset is the sum of the sizes before it, with
 * no padding. ByValArray fields are stored inline at their SizeConst length. Several types nest: a
 * GSM V4 response holds result payloads, each payload holds results, and each result holds an
 * overlapping union. Where enum members have explicit numbers, those numbers define them, not
 * their position in the list.
 */
namespace Factory_tool_ralsaria
{
    using System.Runtime.InteropServices;

    public partial class QMSLWrapper
    {
        /// <summary>
        /// Values are neither dense nor in numeric order. CDMA_1800 = 8 comes before WCDMA_IMT = 9,
        /// and no member has 0, 7, 0x14, 0x15 or 0x18, so default(FTM_RF_Mode_Enum) and such casts
        /// give values that Enum.IsDefined rejects. Match modes by their assigned number, never by
        /// their place in this list.
        /// </summary>
        private enum FTM_RF_Mode_Enum
        {
            PHONE_MODE_FM = 1,
            PHONE_MODE_SLEEP = 2,
            PHONE_MODE_GPS = 3,
            PHONE_MODE_GPS_SINAD = 4,
            PHONE_MODE_CDMA_800 = 5,
            PHONE_MODE_CDMA_1900 = 6,
            PHONE_MODE_CDMA_1800 = 8,
            PHONE_MODE_J_CDMA = 14,
            PHONE_MODE_CDMA_450 = 0x11,
            PHONE_MODE_CDMA_IMT = 0x13,
            PHONE_MODE_CDMA_1900_EXT = 0x1a,
            PHONE_MODE_CDMA_450_EXT = 0x1b,
            PHONE_MODE_CDMA_800_SEC = 0x21,
            PHONE_MODE_WCDMA_IMT = 9,
            PHONE_MODE_GSM_900 = 10,
            PHONE_MODE_GSM_1800 = 11,
            PHONE_MODE_GSM_1900 = 12,
            PHONE_MODE_BLUETOOTH = 13,
            PHONE_MODE_WCDMA_1900A = 15,
            PHONE_MODE_WCDMA_1900B = 0x10,
            PHONE_MODE_GSM_850 = 0x12,
            PHONE_MODE_WCDMA_800 = 0x16,
            PHONE_MODE_WCDMA_800A = 0x17,
            PHONE_MODE_WCDMA_1800 = 0x19,
            PHONE_MODE_WCDMA_BC4 = 0x1c,
            PHONE_MODE_WCDMA_BC8 = 0x1d,
            PHONE_MODE_MF_700 = 30,
            PHONE_MODE_WCDMA_BC9 = 0x1f,
            PHONE_MODE_CDMA_BC15 = 0x20,
            PHONE_MODE_LTE_BC1 = 0x22,
            PHONE_MODE_LTE_BC7 = 0x23,
            PHONE_MODE_LTE_BC4 = 0x2a,
            PHONE_MODE_LTE_BC11 = 0x29,
            PHONE_MODE_LTE_BC13 = 0x24,
            PHONE_MODE_LTE_BC17 = 0x25,
            PHONE_MODE_LTE_BC38 = 0x26,
            PHONE_MODE_LTE_BC40 = 0x27,
            PHONE_MODE_WCDMA_1500 = 40,
            PHONE_MODE_LTE_B2 = 0x2b,
            PHONE_MODE_LTE_B3 = 0x2c,
            PHONE_MODE_LTE_B5 = 0x2d,
            PHONE_MODE_LTE_B6 = 0x2e,
            PHONE_MODE_LTE_B8 = 0x2f,
            PHONE_MODE_LTE_B9 = 0x30,
            PHONE_MODE_LTE_B10 = 0x31,
            PHONE_MODE_LTE_B12 = 50,
            PHONE_MODE_LTE_B14 = 0x33,
            PHONE_MODE_LTE_B15 = 0x34,
            PHONE_MODE_LTE_B16 = 0x35,
            PHONE_MODE_LTE_B18 = 0x36,
            PHONE_MODE_LTE_B19 = 0x37,
            PHONE_MODE_LTE_B20 = 0x38,
            PHONE_MODE_LTE_B21 = 0x39,
            PHONE_MODE_LTE_B22 = 0x3a,
            PHONE_MODE_LTE_B23 = 0x3b,
            PHONE_MODE_LTE_B24 = 60,
            PHONE_MODE_LTE_B25 = 0x3d,
            PHONE_MODE_LTE_B26 = 0x3e,
            PHONE_MODE_LTE_B27 = 0x3f,
            PHONE_MODE_LTE_B28 = 0x40,
            PHONE_MODE_LTE_B29 = 0x41,
            PHONE_MODE_LTE_B30 = 0x42,
            PHONE_MODE_LTE_B31 = 0x43,
            PHONE_MODE_LTE_B32 = 0x44,
            PHONE_MODE_LTE_B33 = 0x45,
            PHONE_MODE_LTE_B34 = 70,
            PHONE_MODE_LTE_B35 = 0x47,
            PHONE_MODE_LTE_B36 = 0x48,
            PHONE_MODE_LTE_B37 = 0x49,
            PHONE_MODE_LTE_B39 = 0x4a,
            PHONE_MODE_WCDMA_BC19 = 0x4b,
            PHONE_MODE_LTE_B41 = 0x4c,
            PHONE_MODE_LTE_B42 = 0x4d,
            /// <summary>
            /// This is 0x4e, separate from PHONE_MODE_LTE_B39 at 0x4a, so the two never compare
            /// equal.
            /// </summary>
            PHONE_MODE_LTE_B39_B = 0x4e,
            PHONE_MODE_LTE_B45 = 0x4f,
            PHONE_MODE_TDSCDMA_B34 = 90,
            PHONE_MODE_TDSCDMA_B39 = 0x5b,
            PHONE_MODE_TDSCDMA_B40 = 0x5c,
            PHONE_MODE_WLAN_2G = 100,
            PHONE_MODE_WLAN_5G = 0x65,
            PHONE_MODE_NFC = 110,
            /// <summary>
            /// 0xff lies far above the highest real mode (110), so a range check against this
            /// member still lets through the unassigned gaps.
            /// </summary>
            PHONE_MODE_MAX = 0xff
        }

        /// <summary>
        /// Members carry implicit values 0 to 5 in declaration order, so inserting or reordering a
        /// member renumbers every member after it.
        /// </summary>
        public enum FTM_WCDMA_BER_EVENT_STATUS_Enum
        {
            FTM_WCDMA_BER_START_WCDMA_MODE_CNF,
            FTM_WCDMA_BER_STOP_WCDMA_MODE_CNF,
            FTM_WCDMA_BER_IDLE_MODE_CNF,
            FTM_WCDMA_BER_ACQ_CNF,
            FTM_WCDMA_BER_CPHY_SETUP_CNF,
            FTM_WCDMA_PHYCHAN_ESTABLISHED_IND
        }

        public enum FTM_WCDMA_BER_PCA_Size_Enum
        {
            FTM_WCDMA_BER_PCA_Size_1dB,
            FTM_WCDMA_BER_PCA_Size_2dB
        }

        public enum FTM_WCDMA_BER_PCA_Type_Enum
        {
            FTM_WCDMA_BER_PCA_Type_Alg1,
            FTM_WCDMA_BER_PCA_Type_Alg2
        }

        /// <summary>
        /// The symmetric variants take 3 to 5, each its base rate plus 3; for example, Type64kbps =
        /// 1 and Type64kbps_Symmetric = 4.
        /// </summary>
        public enum FTM_WCDMA_BER_RMC_Type_Enum
        {
            FTM_WCDMA_BER_RMC_Type12_2kpbs,
            FTM_WCDMA_BER_RMC_Type64kbps,
            FTM_WCDMA_BER_RMC_Type384kpbs,
            FTM_WCDMA_BER_RMC_Type12_2kpbs_Symmetric,
            FTM_WCDMA_BER_RMC_Type64kbps_Symmetric,
            FTM_WCDMA_BER_RMC_Type384kbps_Symmetric
        }

        /// <summary>
        /// With Pack=1 the native block is 1479 bytes: a 6-byte header, 32 bytes of channels, 40 of
        /// PDM, 40 of expected AGC, four 20-byte byte lists, two 640-byte result arrays and one
        /// trailing byte. Every array must be allocated before marshaling, because a shorter array
        /// than its SizeConst makes marshaling to native memory fail.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct FTM_Tx_Rx_Freq_Cal_Sweep_Request_Response
        {
            public ushort iRxChain;
            /// <summary>
            /// iNumFreqs and iNumSteps are bytes that can hold up to 255, but the inline arrays
            /// only have room for 16 channels and 20 steps.
            /// </summary>
            public byte iNumFreqs;
            public byte iNumSteps;
            public ushort iStepLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public ushort[] aiChannelList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
            public ushort[] aiTxPDM_List;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
            public short[] aiExpectedRxAGC_ValList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
            public byte[] aiPA_RangeList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
            public byte[] aiReadHDET_List;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
            public byte[] aiRxActionList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
            public byte[] aiRxPowerMode;
            /// <summary>
            /// 320 is 16 × 20, the channel-list length times the per-step list length; the HDET
            /// result array below has the same size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=320)]
            public ushort[] aiRxResults;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=320)]
            public ushort[] aiHDET_Results;
            /// <summary>
            /// This flag sits at byte offset 1478, after both result arrays, so changing any array
            /// size moves it.
            /// </summary>
            public byte bIsExtendedFormat;
        }

        /// <summary>
        /// The request packs into 26 bytes. Because of Pack=1, iOffset starts at offset 2 rather
        /// than 4, and iWrite_NV sits at offset 22; removing the packing would shift every field
        /// after iReserved.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct FTM_XO_Cal_Request
        {
            public ushort iReserved;
            public uint iOffset;
            public uint iTemp_Span;
            public ushort iMin_ft_samples;
            public ushort iMax_ft_samples;
            public ushort iSubstage_Time;
            public ushort iPdm_value;
            public ushort iPA_range;
            public ushort iTimeOut;
            public uint iWrite_NV;
        }

        /// <summary>
        /// The leading fields form a 12-byte header: cmd at 0, subsys at 1, then five ushorts at 2
        /// to 10. nom_coef begins at offset 12. The reserved ushorts between the coefficient blocks
        /// hold later fields at their positions, so deleting one shifts cal_coef and the info
        /// block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct FTM_XO_Cal_Response_v2
        {
            public byte cmd;
            public byte subsys;
            public ushort mode;
            public ushort ftm_cmd;
            public ushort req_len;
            public ushort resp_len;
            public ushort state;
            public ftm_tcxomgr_cal_fac_data_type nom_coef;
            public ushort reserved;
            public ftm_tcxomgr_cal_fac_data_type cal_coef;
            public ushort reserved1;
            public ftm_tcxomgr_cal_info_type_v2 tcxomgr_cal_info_pkt;
        }

        /// <summary>
        /// NOPT is 0xff rather than 0, so a zero-initialised field or default(FTM_xptType_Enum)
        /// reads as XPT_TYPE_APT, not as "no type".
        /// </summary>
        public enum FTM_xptType_Enum
        {
            XPT_TYPE_NOPT = 0xff,
            XPT_TYPE_APT = 0,
            XPT_TYPE_EPT = 1,
            XPT_TYPE_ET = 2,
            XPT_TYPE_INVALID = 3
        }

        /// <summary>
        /// Packs into 10 bytes: two ushort counts, two inline device-id bytes at offsets 4 and 5,
        /// and a uint at offset 6. a_devId holds two entries no matter what numChains says.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_Cal_Config_Header
        {
            public ushort numFrames;
            public ushort numChains;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] a_devId;
            public uint reserved;
        }

        /// <summary>
        /// Each payload element is 25 bytes, so the 400 inline elements plus the 2-byte count make
        /// a 10002-byte native block. payload must be allocated with 400 elements before marshaling
        /// this struct into native memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_FTM_CMD_Response_Type
        {
            public ushort numPayload;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x190)]
            public GSM_V4_Result_Payload_Type[] payload;
        }

        /// <summary>
        /// Four bytes in all. Pack=1 places the ushort channel at the odd offset 1, between the two
        /// single bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_Frame_Header
        {
            public byte band;
            public ushort channel;
            public byte numSlotsInPayload;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_PCL_Payload
        {
            public byte modType;
            public byte PCL_Index;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_RGI_Payload
        {
            public byte modType;
            public byte paState;
            public byte RGI;
            public byte envScale;
        }

        /// <summary>
        /// Three bytes: the channel at 0 and lnaState at 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_RSSI_Payload
        {
            public ushort channel;
            public byte lnaState;
        }

        /// <summary>
        /// Four bytes, the same size as the RGI payload, which makes these two the largest members
        /// of the slot-payload union.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_RX_DBM_Payload
        {
            public ushort channel;
            public short expPwr;
        }

        /// <summary>
        /// Nine bytes: channel at 0, lnaState at 2, the uint rssiMeasResult at the unaligned offset
        /// 3, and rxPwr_dBm16 at 7.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_RX_RSSI_RESULT_TYPE
        {
            public ushort channel;
            public byte lnaState;
            public uint rssiMeasResult;
            public short rxPwr_dBm16;
        }

        /// <summary>
        /// Five header bytes plus two 10-byte results give 25 bytes per element. That element size
        /// is what GSM_V4_FTM_CMD_Response_Type multiplies by its 400 entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_Result_Payload_Type
        {
            public ushort frameID;
            public byte devID;
            public byte slotNum;
            public byte numResults;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
            public GSM_V4_Result_Type[] result;
        }

        /// <summary>
        /// Ten bytes: opID at offset 0, then the 9-byte union at offset 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_Result_Type
        {
            public byte opID;
            public GSM_V4_Result_opResult opResult;
        }

        /// <summary>
        /// An explicit-layout union with a single member at offset 0, so its size equals that
        /// member's 9 bytes. Adding another FieldOffset(0) member overlays the same bytes and grows
        /// the union to the largest member.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack=1)]
        public struct GSM_V4_Result_opResult
        {
            [FieldOffset(0)]
            public QMSLWrapper.GSM_V4_RX_RSSI_RESULT_TYPE rssiResult;
        }

        /// <summary>
        /// Implicit values 0 to 5 in declaration order, so reordering these members changes the
        /// number each one carries.
        /// </summary>
        public enum GSM_V4_Slot_Operation_Type
        {
            Tx_PCL_Meas_Op,
            Tx_RGI_Meas_Op,
            Rx_RSSI_Meas_Op,
            Rx_DBM_Meas_Op,
            Tx_DBM_Meas_OP,
            Rx_RSSI_Meas_HiLin_Op
        }

        /// <summary>
        /// Seven bytes: three id bytes, then the 4-byte union at offset 3.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_Slot_Payload
        {
            public byte devID;
            public byte slotNum;
            public byte slotOpID;
            public GSM_V4_slotPayload slotPayload;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct GSM_V4_TX_DBM_Payload
        {
            public byte mcs;
            public short pwr_dBm100;
        }

        /// <summary>
        /// Every member starts at offset 0 and shares the same bytes, so the union is 4 bytes, the
        /// size of the RGI and Rx dBm payloads. Writing a smaller member, such as the 2-byte PCL
        /// payload, overwrites only its own bytes; the rest keep what an earlier member left there.
        /// Nothing in the union records which member is in use.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack=1)]
        public struct GSM_V4_slotPayload
        {
            [FieldOffset(0)]
            public QMSLWrapper.GSM_V4_PCL_Payload pclPayload;
            [FieldOffset(0)]
            public QMSLWrapper.GSM_V4_RGI_Payload rgiPayload;
            [FieldOffset(0)]
            public QMSLWrapper.GSM_V4_RSSI_Payload rssiPayload;
            [FieldOffset(0)]
            public QMSLWrapper.GSM_V4_RX_DBM_Payload rxDBmPayload;
            [FieldOffset(0)]
            public QMSLWrapper.GSM_V4_TX_DBM_Payload txDBmPayload;
        }

        /// <summary>
        /// LOAD_UNITY is 0, so a default or zero-filled value selects it. MAX = 0xff leaves 3 to
        /// 254 unnamed.
        /// </summary>
        public enum LOAD_CALC_DPD_ACTION_TYPE
        {
            LOAD_CALC_DPD_ACTION_LOAD_UNITY,
            LOAD_CALC_DPD_ACTION_LOAD_ISC,
            LOAD_CALC_DPD_ACTION_LOAD_SC,
            LOAD_CALC_DPD_ACTION_MAX = 0xff
        }

        /// <summary>
        /// Values 0 to 7 follow a pattern in which 1, 2 and 3 name RX0, RX1 and both for enabling,
        /// and adding 4 names the same chains for disabling. For example, 6 = 4 + 2 is
        /// DISABLE_RX1_ONLY, and 4 is a second no-action value.
        /// </summary>
        public enum LTE_RX_CHAN_TYPE
        {
            LTE_RX_CHAIN_TYPE_NO_ACTION,
            LTE_RX_CHAIN_TYPE_ENABLE_RX0_ONLY,
            LTE_RX_CHAIN_TYPE_ENABLE_RX1_ONLY,
            LTE_RX_CHAIN_TYPE_ENABLE_RX0_AND_RX1,
            LTE_RX_CHAIN_TYPE_NO_ACTION2,
            LTE_RX_CHAIN_TYPE_DISABLE_RX0_ONLY,
            LTE_RX_CHAIN_TYPE_DISABLE_RX1_ONLY,
            LTE_RX_CHAIN_TYPE_DISABLE_RX0_AND_RX1
        }

        /// <summary>
        /// Explicit, sparse values: RADIO_CFG = 8 is declared last but falls between RXCFG = 5 and
        /// TX_OVERRIDE = 9, and 6, 7, 10 and 12 have no member.
        /// </summary>
        public enum OpcodeType
        {
            OPCODE_RXCFG = 5,
            OPCODE_TX_OVERRIDE = 9,
            OPCODE_DATA = 11,
            OPCODE_XPT = 13,
            OPCODE_RXMEAS = 14,
            OPCODE_TXMEAS = 15,
            OPCODE_RADIO_CFG = 8
        }

        /// <summary>
        /// MAX_INVALID takes the implicit value 2, one past the last valid target, so it also
        /// equals the number of valid targets.
        /// </summary>
        public enum QLIB_TargetType_Enum
        {
            QLIB_TARGET_TYPE_MSM_MDM,
            QLIB_TARGET_TYPE_APQ,
            QLIB_TARGET_TYPE_MAX_INVALID
        }

        /// <summary>
        /// The 2-byte offset comes first, so the nested NV item starts at offset 2 with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_HDET_OFFSET_NV_struct
        {
            public ushort iHDET_offset;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_HDET_SPAN_NV_struct
        {
            public ushort iHDET_span;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// Two parallel 16-entry arrays. Under Pack=1 the doubles begin at byte 32, right after the
        /// 16 ushorts, and the NV item follows at byte 160.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_HDET_VS_AGC_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public ushort[] aHDET_vs_AGC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public double[] adTxPowerLevel;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// A 128-byte inline buffer followed by a separate int length at offset 128. Only the
        /// length field tells how much of the buffer is filled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_Intelliceiver_Value
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x80)]
            public byte[] aiIntelliceiverValue;
            public int iSizeOfIntelliceiverValue;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_LPM_HDET_VS_AGC_V2_NV_struct
        {
            public ushort iLPM_HDET_START_Power;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public ushort[] aLPM_HDET_vs_AGC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public double[] adTxPowerLevel;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_LPM_HDET_VS_AGC_V3_NV_struct
        {
            /// <summary>
            /// Because iEnable is a single byte, the three ushorts land at the odd offsets 1, 3 and
            /// 5, and the 16-entry array starts at offset 7.
            /// </summary>
            public byte iEnable;
            public ushort iLPM_HDET_Offset;
            public ushort iLPM_HDET_Span;
            public ushort iLPM_HDET_Threshold;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public ushort[] aLPM_HDET_vs_AGC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public double[] adTxPowerLevel;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// Sixteen channels take bytes 0 to 31, the uint count sits at 32 and the reference channel
        /// at 36. The count is separate, so trailing array entries can be left unused.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_MeasuredChannels_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public ushort[] aiMeasuredChannels;
            public uint iNumMeasuredChannels;
            public ushort iRefChannel;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_NVChannels_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public ushort[] aiNVChannels;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_RxFreq_Measurement_struct
        {
            /// <summary>
            /// 0x180 is 384, which is 6 × 64. That matches the six LNA states below times the 64
            /// entries of the DVGA array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x180)]
            public short[] aiLNA_Measured;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public short[] aiDVGA_Measured;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
            public ushort[] aiLNA_States;
            public uint iNumMeasured_LNA_States;
            public uint iNumMeasuredPowerModes;
            public ushort iPath;
            public ushort iCAenabled;
        }

        /// <summary>
        /// The two LNA arrays have six entries each, the same as aiLNA_States above, while
        /// iNumOfLNAstates is a separate int at the end of the block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result
        {
            public QMSLWrapper.QMSL_CDMA_Rx_DVGA_NV_Result aDVGA;
            public QMSLWrapper.QMSL_CDMA_Rx_DVGA_VS_FREQ_NV_Result aDVGAvsFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
            public QMSLWrapper.QMSL_CDMA_Rx_LNA_NV_Result[] aLNA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
            public QMSLWrapper.QMSL_CDMA_Rx_LNA_VS_FREQ_NV_Result[] aLNAvsFreq;
            public QMSLWrapper.QMSL_LTE_Rx_LNA_NV_Result aLTELNAOffset;
            public QMSLWrapper.QMSL_LTE_Rx_LNA_VS_FREQ_NV_Result aLTELNAOffsetvsFreq;
            public int iNumOfLNAstates;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_Rx_DVGA_NV_Result
        {
            public short iDVGAOffset;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_Rx_DVGA_VS_FREQ_NV_Result
        {
            /// <summary>
            /// No CharSet is given, so the layout's default Ansi char set applies and each char
            /// element marshals as one byte. These 0x30 chars take 48 native bytes, not 96.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x30)]
            public char[] iDVGAOffsetVsFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public short[] iDVGAOffsetVsFreqItem;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_Rx_LNA_NV_Result
        {
            public short iLNAOffset;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_Rx_LNA_VS_FREQ_NV_Result
        {
            /// <summary>
            /// Both char arrays marshal as one byte per element under the default Ansi char set,
            /// giving 48 and 64 native bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x30)]
            public char[] iLNAOffsetVsFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public char[] iLNAOffsetVsFreqItem;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// Three 512-entry arrays: 2048 bytes of ints and 4096 bytes of doubles each, plus the
        /// 4-byte count, for 10244 bytes. iNumMeasurement is a separate field, so it can be smaller
        /// than the 512 slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_TxLimVsFreq_RefChan_Measurement_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x200)]
            public int[] aiTxMeasuredHDET;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x200)]
            public double[] aiTxMeasuredPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x200)]
            public double[] aiTxAGC;
            public int iNumMeasurement;
        }

        /// <summary>
        /// The 320-entry arrays again equal 16 × 20, and iNumOfTxLimMeasurement holds 16 counts,
        /// one per group of 20. The 10244-byte reference-channel block is embedded inline after
        /// them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_TxLimVsFreq_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=320)]
            public short[] aiTxMeasuredPDM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=320)]
            public double[] aiTxMeasuredPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=320)]
            public uint[] aiTxMeasuredHDET;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10)]
            public int[] iNumOfTxLimMeasurement;
            public QMSLWrapper.QMSL_CDMA_TxLimVsFreq_RefChan_Measurement_struct oRefChMeas;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_TxLinVsFreq_struct
        {
            /// <summary>
            /// Sixty-four doubles, the same length as both secondary-compensation arrays at the end
            /// of this struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public double[] aiTxMeasuredPower;
            /// <summary>
            /// This four-entry array matches the four-entry a2ndTxCompHasMeas and a2ndTxCompPDM
            /// arrays below.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public short[] aiTxMeasToNVMapping;
            public short iNumMeasuredTxGainStates;
            public short iTxCompType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public ushort[] a2ndTxCompHasMeas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public ushort[] a2ndTxCompPDM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public double[] aiTx_sec_comp_meas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public double[] aiTx_sec_comp_meas_next;
        }

        /// <summary>
        /// Two 64-entry arrays, each followed by its own NV item. The PDM NV item therefore starts
        /// at byte 128, and the power array begins right after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_TxLin_BetaScaling_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public ushort[] aiPDM;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oPDMNVItem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public short[] aiPower;
            public QMSLWrapper.QMSL_RFCAL_NV_Item oPowerNVItem;
            public int iHasValidData;
        }

        /// <summary>
        /// Each of the three four-element arrays holds structs that carry their own inline arrays.
        /// Before marshaling, every element's nested arrays must also be allocated at their
        /// declared lengths; for example, each aTx_GainState entry needs 64-entry aiPDM and aiPower
        /// arrays.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct QMSL_CDMA_TxLin_BetaScaling_Result_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public QMSLWrapper.QMSL_CDMA_TxLin_BetaScaling_NV_struct[] aTx_GainState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public QMSLWrapper.QMSL_WCDMA_TxLin_BetaScaling_NV_struct[] aWCDMA_TxLin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public QMSLWrapper.QMSL_LTE_TxLin_BetaScaling_NV_struct[] aLTE_TxLin;
            public QMSLWrapper.QMSL_CDMA_HDET_VS_AGC_NV_struct aHDET_vs_AGC;
            public QMSLWrapper.QMSL_CDMA_HDET_VS_AGC_NV_struct aLPM_HDET_vs_AGC;
            public QMSLWrapper.QMSL_CDMA_LPM_HDET_VS_AGC_V2_NV_struct aLPM_HDET_vs_AGC_V2;
            public QMSLWrapper.QMSL_CDMA_LPM_HDET_VS_AGC_V3_NV_struct aLPM_HDET_vs_AGC_V3;
            public QMSLWrapper.QMSL_CDMA_HDET_OFFSET_NV_struct aHDET_offset;
            public QMSLWrapper.QMSL_CDMA_HDET_SPAN_NV_struct aHDET_span;
            public QMSLWrapper.QMSL_CDMA_HDET_OFFSET_NV_struct aLPM_HDET_offset;
            public QMSLWrapper.QMSL_CDMA_HDET_SPAN_NV_struct aLPM_HDET_span;
            public QMSLWrapper.QMSL_LTE_HDET_OFFSET_SPAN_NV_struct aHDET_offset_span;
        }
    }
}
