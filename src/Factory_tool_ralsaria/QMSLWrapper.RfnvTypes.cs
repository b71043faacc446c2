/*
 * Declares managed mirrors of native RF calibration and NV structures and enums, nested in the
 * partial QMSLWrapper class for marshaling by value. All but two structs use sequential layout
 * with Pack = 1, so field order and field width alone fix each byte offset. ByValArray places
 * every fixed-size array inline at its declared SizeConst. Many result structs pair fixed arrays
 * of values with a QMSL_RFCAL_NV_Item, and larger records nest one another, so a size change in a
 * shared type such as the NV item shifts every struct that embeds it. Editing any field's type,
 * order or SizeConst therefore changes the layout native code reads and writes.
 */
using System;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        /// <summary>
        /// Pairs 80 UInt16 values with five full NV items. With Pack = 1 the items start at byte
        /// offset 164 (4 + 160), and the struct spans that plus five times the size of
        /// QMSL_RFCAL_NV_Item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_Rx_Gain_Range_NV_struct
        {	/*   GSM Rx NV */
            public UInt32 iNumRxGainRange;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public UInt16[] aiRSSI_NV_Value;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public QMSL_RFCAL_NV_Item[] oNVitem;
        }
        /// <summary>
        /// Unlike the NV struct above, the counts come after the arrays. 320 bytes of UInt32 values
        /// and 40 bytes of doubles put iNumRxGainRange at offset 360 and iNumChannel at 364, for
        /// 368 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_Rx_Gain_Range_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public UInt32[] aiRSSIValue;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public double[] aiCalibrationPwr;

            public UInt32 iNumRxGainRange;
            public UInt32 iNumChannel;
        }

        /// <summary>
        /// Packs to exactly 10 bytes with no padding: a count byte at 0, three UInt16 channels at 1
        /// to 6, the signed 16-bit value at 7 and the final byte at 9.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_Tx_Cal_NV_Header_Type_Struct
        {
            public byte iChannelListSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt16[] iChannelList;
            public short iamamMaxPowerDbm100;
            public byte iPredistortionRgi;
        }

        /// <summary>
        /// Groups three nested blocks in a fixed order: the Rev0 record, the IQ predistortion
        /// ancillary data and the NV item. Reordering them changes where native code finds each
        /// block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_Tx_Calibration_NV //used by GSM_Tx
        {
            public QMSL_GSM_Tx_Cx_Cal_NV_Rev0_Type_Struct nvRev0;
            public QMSL_GSM_Tx_IQ_Predist_Cal_Ancillary_Data iqCalData;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// The 10-byte header and the variant marker come before a 5680-byte payload. That payload
        /// is carried as raw bytes and not interpreted by any code here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_Tx_Cx_Cal_NV_Rev0_Type_Struct
        {
            public QMSL_GSM_Tx_Cal_NV_Header_Type_Struct aNvHeader;
            /// <summary>
            /// This marker is QMSL_Variant_Marker_Struct, a different type from the
            /// QMSL_Variant_Marker_Type used by the ESC and FBRX records, so the two are not
            /// interchangeable.
            /// </summary>
            public QMSL_Variant_Marker_Struct aVariantMarker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5680)]
            public byte[] aPayload;
        }
        /// <summary>
        /// Three 3-element arrays of 4-byte values, 12 bytes each, make a 36-byte block with no
        /// count field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_Tx_IQ_Predist_Cal_Ancillary_Data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Single[] afreqErrEstimate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] aDelayEstimate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Single[] aMinPowerInEdgeDuration;
        }
        /// <summary>
        /// A 4-byte count, 3 channels (6 bytes), two 48-element double arrays (384 bytes each) and
        /// two 48-element UInt16 arrays (96 bytes each) put iNumMeasuredPCL at offset 970, so the
        /// struct spans 974 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_GSM_V4_PCL_Cal_Result
        { /*   GSM Tx NV for desense algo */
            public UInt32 iNumChannels;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt16[] iChannel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public double[] aiGSMTxPowerMeasErr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public double[] aiEDGETxPowerMeasErr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public UInt16[] aiGSM_pclIdx;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public UInt16[] aiEDGE_pclIdx;
            public UInt32 iNumMeasuredPCL;
        }
        /// <summary>
        /// Under CharSet.Ansi each char field here marshals as one byte, not the two a managed char
        /// uses. The struct therefore spans 68 bytes, with iEnhThermAtCalTemp at offset 2 and
        /// dSlope at offset 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Internal_Thermistor_Cal_Meas_struct
        {
            public char iCalTemp;
            public char iHKADCAtCalTemp;
            public UInt32 iEnhThermAtCalTemp; //enhanced therm
            public double dSlope;
            public char iMinTemp;
            public char iMaxTemp;
            /// <summary>
            /// These flags are bytes rather than bool, so each occupies exactly one byte; a bool
            /// field in a struct marshals as four bytes by default.
            /// </summary>
            public byte bFillNVThermBins;
            public byte bUseTwoSlopes;
            public byte bUseEnhTherm; //enhanced therm
            public double dMinTempSlope;
            public double dMaxTempSlope;
            public byte bUseOffsetsForThermBinNV; //do not use, deprecating
            /// <summary>
            /// Eight 32-bit ints, 32 bytes, ending the struct at offset 67.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public int[] dOffsetsForThermBinsNV; //do not use, deprecating
        }
        /// <summary>
        /// Four NV items laid end to end. There is no count or value array, only the raw items.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Internal_Thermistor_Cal_NV_struct
        {
            public QMSL_RFCAL_NV_Item oNV_Therm;
            public QMSL_RFCAL_NV_Item oNV_Therm_Min;
            public QMSL_RFCAL_NV_Item oNV_Therm_Max;
            public QMSL_RFCAL_NV_Item oNV_Therm_Bins;
        }
        /// <summary>
        /// The two UInt16 values occupy the first 4 bytes, and the NV item follows directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_LTE_HDET_OFFSET_SPAN_NV_struct
        { /*   LTE HDET offset and span NV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt16[] iHDET_offset_span;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// This struct and the next have no StructLayout attribute, so they use default sequential
        /// layout and packing instead of Pack = 1. Any field added here may gain alignment padding
        /// that the packed structs never get.
        /// </summary>
        public struct QMSL_LTE_Rx_LNA_NV_Result
        {	/*   LTE Rx NV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int16[] iLNAOffset;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        public struct QMSL_LTE_Rx_LNA_VS_FREQ_NV_Result
        {	/*   LTE Rx NV */
            /// <summary>
            /// Two 128-element Int16 arrays, 256 bytes each, put 512 bytes of values ahead of the
            /// NV item.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public Int16[] iLNAOffsetVsFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public Int16[] iLNAOffsetVsFreqItem;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// Each table holds 64 UInt16 values (128 bytes) and is followed at once by its own NV
        /// item, so a full QMSL_RFCAL_NV_Item separates the gain-index table from the power table.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_LTE_TxLin_BetaScaling_NV_struct
        {	/*   LTE Tx NV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aiGainIndex;
            public QMSL_RFCAL_NV_Item oGainIndexNVItem;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aiPower;
            public QMSL_RFCAL_NV_Item oPowerNVItem;

            /// <summary>
            /// A four-byte Int32 placed last, after both NV items.
            /// </summary>
            public Int32 iHasValidData;
        }
        /// <summary>
        /// Here the Int32 flag comes before the NV item, the reverse of the beta-scaling struct's
        /// order, so the two layouts differ at their tails.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_LTE_Tx_LinVsFreq_NV_struct
        {	/*   LTE Tx Lin vs freq NV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] aiTxCompValue;
            public Int32 iHasValidData;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// Values are implicit: AUTO_DETECT is 0, USE_LEGACY_NV_WRITE is 1 and USE_FTM_SEQUENCER is
        /// 2. Inserting a member ahead of the last would renumber what native code receives.
        /// </summary>
        public enum QMSL_Manager_WriteToPhone_Method
        {
            NV_Manager_WriteToPhone_AUTO_DETECT = 0,		/**<  Auto Detect method for NV Writes  */
            NV_Manager_WriteToPhone_USE_LEGACY_NV_WRITE,	/**<  Use Legacy NV Writes. Not recommended  */
            NV_Manager_WriteToPhone_USE_FTM_SEQUENCER,		/**<  Use FTM Sequencer NV Writes  */
        };
        /// <summary>
        /// Each data block is followed by the NV item that carries it, giving five block and item
        /// pairs in a fixed order. The first block alone inlines a 435462-byte payload, so
        /// marshaling one instance copies well over 435 KB.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_ESC_Calibration_NV
        {
            public QMSL_RFCAL_ESC_NV_Rev0_Type nvMultiLinv3Rev0;
            public QMSL_RFCAL_NV_Item nvMultiLinv3Item;
            public QMSL_RFCAL_LTE_TX_XPT_DELAY_NV_Type lteDelayNV;
            public QMSL_RFCAL_NV_Item lteDelayNVitem;
            public QMSL_RFCAL_WCDMA_TX_XPT_DELAY_NV_Type wcdmaDelayNV;
            public QMSL_RFCAL_NV_Item wcdmaDelayNVitem;
            public QMSL_RFCAL_TX_XPT_PIN_CAL_DATA_NV_Type txXptPinCalDataForNV;
            public QMSL_RFCAL_NV_Item txXptPinCalNVItem;
            public QMSL_RFNV_FBRX_GAIN_NV_Container fbrxgainNVdata; // fbrx gain nv. Only RevB onwards have this container
            public QMSL_RFCAL_NV_Item fbrxgainNVitem;
        }
        /// <summary>
        /// Three byte flags come first, then six 8-byte doubles, then two more byte flags and a
        /// 4-byte int: 3 + 48 + 2 + 4 = 57 bytes with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_ESC_HDET_NV_Params
        {
            public byte HDETEnabled;
            public byte HDETPAState;
            public byte HDETLPMEnabled;
            public double HDETSpanPower_dBm;
            public double HDETOffsetPower_dBm;
            public double LPMHDETStartPower_dBm;
            public double LPMHDETThresholdPower_dBm;
            public double LPMHDETSpanPower_dBm;
            public double LPMHDETOffsetPower_dBm;
            public byte useHDETV2;
            public byte useExtendedHDETNV;
            public int HDETMaxLim;
        }
        /// <summary>
        /// Holds eight nested result blocks and no count or flag of its own. The LTE offset and
        /// span block sits last, after the seven CDMA-typed blocks.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_ESC_HDET_NV_Results
        {
            public QMSL_CDMA_HDET_VS_AGC_NV_struct aHDET_vs_AGC;
            public QMSL_CDMA_HDET_VS_AGC_NV_struct aLPM_HDET_vs_AGC;
            public QMSL_CDMA_LPM_HDET_VS_AGC_V3_NV_struct aLPM_HDET_vs_AGC_V3; //1X only
            public QMSL_CDMA_HDET_OFFSET_NV_struct aHDET_offset;
            public QMSL_CDMA_HDET_SPAN_NV_struct aHDET_span;
            public QMSL_CDMA_HDET_OFFSET_NV_struct aLPM_HDET_offset;
            public QMSL_CDMA_HDET_SPAN_NV_struct aLPM_HDET_span;
            public QMSL_LTE_HDET_OFFSET_SPAN_NV_struct aHDET_offset_span;
        }
        /// <summary>
        /// All 435462 payload bytes are inlined after the variant marker. They are kept as an
        /// opaque array and are not parsed here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_ESC_NV_Rev0_Type
        {
            public QMSL_Variant_Marker_Type aVariantMarker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 435462)]
            public byte[] aPayload;
        }
        /// <summary>
        /// The layout is 1 count byte, 16 UInt16 channel bounds (32 bytes) and three 16-element
        /// Int32 delay tables (64 bytes each), 225 bytes in all. The tables keep 16 slots whatever
        /// the count byte holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_LTE_TX_XPT_DELAY_NV_Type
        {
            public byte iNumActiveEntries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] aUpperBoundChannels; //revC
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] a05MHzDelay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] a10MHzDelay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] a20MHzDelay;
        }

        /// <summary>
        /// Carries two separate payloads. aNVItemData is sized by the class constant
        /// DIAG_NV_ITEM_DATA_SIZE and counted by a byte, while aRFNVItemData is 3800 bytes and
        /// counted by a UInt16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_NV_Item //the unit used to pass data between QMSL and wrapper
        {
            public Int16 iNVenum;
               /// <summary>
               /// The name is a fixed char array, not a string, and each element is one byte under
               /// CharSet.Ansi. Callers build a string from it themselves.
               /// </summary>
               [MarshalAs(UnmanagedType.ByValArray, SizeConst = QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH)]
            public char[] sNVName; //NV Name
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIAG_NV_ITEM_DATA_SIZE)]
            public byte[] aNVItemData; //Element Array for a given NV
            /// <summary>
            /// As a byte, this count tops out at 255.
            /// </summary>
            public byte iNumOfBytes; //num of elements in aNVItemData
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3800)]
            public byte[] aRFNVItemData;
            /// <summary>
            /// UInt16 is wide enough to count the full 3800-byte buffer, unlike the byte-sized
            /// count above.
            /// </summary>
            public UInt16 iNumOfValidBytesInRFItemData; //Number of Bytes in aRFNVItemData
        }
        /// <summary>
        /// 128 signed 16-bit values, 256 bytes, with no count field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_TX_XPT_PIN_CAL_DATA_NV_Type
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public Int16[] aPinVsFreq;
        }
        /// <summary>
        /// Sixteen raw bytes followed by the NV item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_Tx_LimVsFreq_NV_Results
        { /*   Tx NV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] aiLimVsFreq;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// Same shape as the LTE delay record but with a single delay table: 1 + 32 + 64 = 97
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCAL_WCDMA_TX_XPT_DELAY_NV_Type
        {
            public byte iNumActiveEntries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] aUpperBoundChannels; //revC
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] aDelay;
        }
        /// <summary>
        /// The status array holds 1024 inline entries whatever iNumOfItemsInCache says, so the
        /// struct is 1024 times the entry size plus 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCal_WriteToPhone_Status
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public QMSL_RFCal_Write_Status[] aNVItemStatus;
            public UInt32 iNumOfItemsInCache;
        }
        /// <summary>
        /// Each entry is 2 + 2 + name length + 2 bytes. The name length is the same class constant
        /// used by QMSL_RFCAL_NV_Item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFCal_Write_Status
        {
            public UInt16 iNVenum;
            public UInt16 iStatus;
               [MarshalAs(UnmanagedType.ByValArray, SizeConst = QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH)]
            public char[] sNVName;
            public UInt16 iWriteMethod;
        }
        /// <summary>
        /// A 2-byte variant header then 16 UInt32 channels, 66 bytes. Several of the QMSL_RFNV
        /// records below also begin with iVariantHeader.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_CAL_CHANS_DATA_TYPE
        {
            public UInt16 iVariantHeader;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt32[] aTxCalChannels;
        }
        /// <summary>
        /// A 4-byte record: two index bytes then a signed 16-bit gain.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_DATA_FB_GAIN_TYPE
        {
            public byte channel_index;
            public byte gain_state_index;
            public Int16 fbrx_gain_value;
        }
        /// <summary>
        /// The V2 record widens the gain to Int32 and adds fields, for 1+1+1+4+2+1+2+2 = 14 bytes.
        /// With Pack = 1, fbrx_gain_value starts at the unaligned offset 3, so V2 bytes cannot be
        /// read as a V1 record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_DATA_FB_GAIN_TYPE_V2
        {
            public byte channel_index;
            public byte fbrx_mode_index;
            public byte gain_state_index;
            public Int32 fbrx_gain_value;
            public Int16 tx_power;
            public byte ubias;
            public UInt16 rx_scale;
            public UInt16 fbXCorrPeakIndex;
        }
        /// <summary>
        /// Values are explicit and not contiguous: 103, 113, 114 and 118 have no member. A cast
        /// from one of those numbers yields an unnamed enum value rather than an error.
        /// </summary>
        public enum QMSL_RFNV_DATA_TYPE_IDS_ENUM
        {
            QMSL_RFNV_DATA_TYPE_ID_CAL_CHANS = 100,
            QMSL_RFNV_DATA_TYPE_ID_FREQ_OFFSETS = 101,
            QMSL_RFNV_DATA_TYPE_ID_LIN_TABLE_V3 = 102, //linearizer
            QMSL_RFNV_DATA_TYPE_ID_EPT_DPD_V2 = 104,//V2 Supports plainWCDMA and HSUPA
            QMSL_RFNV_DATA_TYPE_ID_ET_DPD = 105,
            QMSL_RFNV_DATA_TYPE_ID_RGI_LIST = 106, //V2
            QMSL_RFNV_DATA_TYPE_ID_PMEAS_LIST = 107, //V2 Pin list
            QMSL_RFNV_DATA_TYPE_ID_AMAM_LIST = 108, //Defined for V2
            QMSL_RFNV_DATA_TYPE_ID_AMPM_LIST = 109, //Defined for V2
            QMSL_RFNV_DATA_TYPE_ID_TX_PWR_ERR_LIST = 110, //Defined for V2
            QMSL_RFNV_DATA_TYPE_ID_REF_LIN_TEMP_ADC = 111, //V2
            QMSL_RFNV_DATA_TYPE_ID_FB_GAIN_TYPE = 112,
            QMSL_RFNV_DATA_TYPE_RX_CAL_OFFSET_V1 = 115,//LTE
            QMSL_RFNV_DATA_TYPE_RX_OFFSET_VS_FREQ_V1 = 116,//LTE
            QMSL_RFNV_DATA_TYPE_ID_FB_GAIN_TYPE_V2 = 117,
            QMSL_RFNV_DATA_TYPE_ID_LIN_TABLE_TXRSB = 119,
        };
        /// <summary>
        /// The header and record index take 4 bytes, then 16 UInt32 aAmAm and 16 Int32 aAmPm values
        /// follow, 132 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_EPT_DPD_V2_DATA_TYPE
        {
            public UInt16 iVariantHeader;
            public UInt16 iRecordIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt32[] aAmAm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] aAmPm;
        }
        /// <summary>
        /// Adds a trailing 16-element aDetrough table to the EPT DPD V2 layout. The first 132 bytes
        /// match that record field for field, and the total is 196.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_ET_DPD_DATA_TYPE
        {
            public UInt16 iVariantHeader;
            public UInt16 iRecordIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt32[] aAmAm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int32[] aAmPm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt32[] aDetrough;
        }
        /// <summary>
        /// A 2-byte variantdatatype field precedes the nested gain data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_FBRX_GAIN_DATA
        {
            public UInt16 variantdatatype;
            public fbrx_gain_data_type fbrxgaindata;
        }
        /// <summary>
        /// A count byte and 16 UInt16 channels (33 bytes) come before the variant marker, then a
        /// 4096-byte opaque payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_FBRX_GAIN_NV_Container
        {
            public byte num_cal_channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] cal_channel_list;
            public QMSL_Variant_Marker_Type aVariantMarker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
            public byte[] aPayload;
        }

        /// <summary>
        /// Six header bytes (2 + 1 + 1 + 2) then 16 offset bytes, 22 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_FREQ_OFFSETS_DATA_TYPE
        {
            public UInt16 iVariantHeader;
            public byte iPaState;
            public byte iFcompSweepType;
            public UInt16 iFcompIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] aFreqOffsets;
        }
        /// <summary>
        /// Sums to 1042 bytes with Pack = 1. Offsets such as iTxChannel at 4, iNumDpds at 781 and
        /// aFcompIndex at 914 hold only because no padding is inserted.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_LIN_TABLE_V3_DATA_TYPE
        {
            public UInt16 iVariantHeader;
            public byte iPaState;
            public byte iWaveformState;
            public UInt32 iTxChannel;
            public UInt32 iUpperBoundTxChannel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aRgiList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Int16[] aTxPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt32[] aBias;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aPaCurrent;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aIqOffset;
            public byte iXptDpdType; //should be available starting 8960, but now also present in 8974
            /// <summary>
            /// The 64-slot index arrays are fixed, so the count fields never change the marshaled
            /// size.
            /// </summary>
            public UInt16 iNumDpds;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aDpdIndices;
            public byte iFCompType;
            public UInt16 iNumFComps;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] aFcompIndex;
        }
        /// <summary>
        /// Four bytes: the variant header and one UInt16 reading.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_RFNV_REF_LIN_TEMP_ADC_TYPE
        {
            public UInt16 iVariantHeader;
            public UInt16 iTempADC;
        }
        /// <summary>
        /// Members are numbered implicitly from 0, so QMSL_Timeout_General is 0 and
        /// QMSL_Timeout_ListSizeMax is 21, the number of members before it. Inserting or reordering
        /// members shifts every later value.
        /// </summary>
        public enum QMSL_TimeOutType_Enum
        {
            QMSL_Timeout_General,
            QMSL_Timeout_IsPhoneConnected,
            QMSL_Timeout_Connect,
            QMSL_Timeout_Nonsignaling,
            QMSL_Timeout_GSDI,
            QMSL_Timeout_CNV,
            QMSL_Timeout_CDMA_FreqSweep,
            QMSL_Timeout_WriteData,
            QMSL_Timeout_ReadData,
            QMSL_Timeout_GSDI_Event,
            QMSL_Timeout_CGPS_Event,
            QMSL_Timeout_Delay_ONLINE_FTM,
            QMSL_Timeout_Delay_ONLINE,
            QMSL_Timeout_Delay_OFFLINE,
            QMSL_Timeout_Delay_GSM_RF_Mode,
            QMSL_Timeout_Delay_MediaFLO_StatusCheck,
            QMSL_Timeout_ICI_IQ_Data,
            QMSL_Timeout_BT_HCI_Response,
            QMSL_Timeout_Runtime_Mode_Switching,
            QMSL_Timeout_Embedded_Sequencer_Execution,
            QMSL_Timeout_SoftwareDownloadActivity,
            QMSL_Timeout_ListSizeMax // Must be the last entry. Not used by code
        }
        /// <summary>
        /// The 8 reserved bytes lead the struct and shift every later field by 8. tx_cal_chan
        /// follows as 32 bytes, then four inline PA state records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Tx_Band_Cal_NV_Type
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] tx_cal_chan;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public QMSL_Tx_PA_State_Cal_Data_NV_Type[] tx_pa_state_cal_data;
        }
        /// <summary>
        /// Declares Pack = 1 without a CharSet; it has no char fields of its own, and the nested
        /// types set their own. The 192 inline linearizer tables of 514 bytes each come to 98,688
        /// bytes before the NV item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_Tx_Cal_Complete_NV_Type
        {
            public QMSL_Tx_Band_Cal_NV_Type band_cal_data;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
            public QMSL_Tx_Cal_Linearizer_Table_NV_Type[] tx_lin_data;
            public QMSL_RFCAL_NV_Item oTxCalNVItem;
        }
        /// <summary>
        /// Each row is 18 bytes: 16 signed compensation bytes and a 2-byte threshold.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Tx_Cal_Freq_Offset_Row_NV_Type
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public sbyte[] freq_comp; // size = 16
            public UInt16 rgi_threshold; // size = 2
        }
        /// <summary>
        /// 2 + 128 + 128 + 256 = 514 bytes: the channel, then 64 rgi, 64 power and 64 apt entries,
        /// the last at four bytes each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Tx_Cal_Linearizer_Table_NV_Type
        {
            public UInt16 tx_chan;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] rgi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Int16[] power;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt32[] apt;
        }
        /// <summary>
        /// Packs to 3 bytes, so in an array every second node's upper_bound_chan starts at an odd
        /// offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Tx_Cal_Multi_Linearizer_Index_Node_NV_Type
        {
            public UInt16 upper_bound_chan;
            public byte table_offset;
        }
        /// <summary>
        /// Seven UInt16 lists of 4, 16, 32, 32, 32, 256 and 256 elements give 628 values, or 1256
        /// bytes, with no counts. The two 256-element lists make up most of it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Tx_Cal_NV_Gen_Info
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] freq_comp_ref_ch_list;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] freq_comp_ch_list;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public UInt16[] freq_comp_rgi_list;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public UInt16[] freq_comp_bias_list;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public UInt16[] rgi_threshold_list;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt16[] upper_bound_chan_list;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt16[] ref_chan_list;
        }
        /// <summary>
        /// 4 + 3 Int32 coefficients (28 bytes), 3 signed shift bytes and a status byte, 32 bytes in
        /// all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct QMSL_Tx_Dpd_Poly_Coef_Type
        { //used in 1x EPT DPD
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] am;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int32[] pm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public sbyte[] pm_shift; /* represents the power of 2 to adjust for "pm" in "C". */
            public byte status;
        }
    }
}
