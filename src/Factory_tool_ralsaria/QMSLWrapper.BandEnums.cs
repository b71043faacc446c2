/*
 * Gathers the numeric codes that QMSLWrapper methods take or return: array bounds, a status value,
 * band ids per technology built as offsets from start constants, GSM band mode ids, Bluetooth
 * packet codes and payload sizes, and small selector enums. No code runs here, and changing any
 * member's value changes the number passed wherever that member is used.
 */
namespace Factory_tool_ralsaria
{
    /// <summary>
    /// The QMSL constants and enums that the other partial files use and none of them defines.
    /// Sizes come from the struct layouts that the arrays are marshalled into; band ids from the
    /// *_START constants in QMSLWrapper.cs.
    /// </summary>
    public partial class QMSLWrapper
    {
        const int QMSL_NV_MANAGER_MAX_MEASURED_CHANNS = 16;
        const int QMSL_NV_MANAGER_MAX_PA_RANGES = 20;
        const int QMSL_NV_MANAGER_MAX_LNA_RANGES = 6;
        const int QMSL_NV_MANAGER_MAX_LNA_POWER_MODES = 4;
        const int QMSL_NV_MANAGER_MAX_RX_POWER_MODES = 4;
        const int QMSL_NV_MANAGER_MAX_RX_GAIN_RANGES = 5;

        /// <summary>
        /// Success is 1, which matches the == 1 and != 1 checks on QMSL calls in WorkProcess and
        /// CMW500.
        /// </summary>
        public enum QMSL_STATUS
        {
            QMSL_FAIL = 0,
            QMSL_SUCCESS = 1
        }

        /// <summary>
        /// Offset 1 is skipped, so MODE_3 is GSM_BAND_ENUM_START + 3 and MODE_4 is + 4.
        /// </summary>
        public enum QMSL_GSM_BAND_ENUM
        {
            FTM_GSM_MODE_0 = GSM_BAND_ENUM_START,
            FTM_GSM_MODE_2 = GSM_BAND_ENUM_START + 2,
            FTM_GSM_MODE_3,
            FTM_GSM_MODE_4
        }

        /// <summary>
        /// WCDMA band N sits at WCDMA_BAND_ENUM_START + N - 1: band 05 is + 4 and band 09 is + 8.
        /// </summary>
        public enum QMSL_WCDMA_BAND_ENUM
        {
            FTM_WCDMA_BAND_02 = WCDMA_BAND_ENUM_START + 1,
            FTM_WCDMA_BAND_03,
            FTM_WCDMA_BAND_04,
            FTM_WCDMA_BAND_05,
            FTM_WCDMA_BAND_06,
            FTM_WCDMA_BAND_08 = WCDMA_BAND_ENUM_START + 7,
            FTM_WCDMA_BAND_09,
            FTM_WCDMA_BAND_19 = WCDMA_BAND_ENUM_START + 18
        }

        public enum QMSL_CDMA_BAND_ENUM
        {
            /// <summary>
            /// Unlike the others, CDMA band N is HDR_BAND_ENUM_START + N, with no minus one.
            /// </summary>
            FTM_CDMA_BAND_01 = HDR_BAND_ENUM_START + 1,
            FTM_CDMA_BAND_06 = HDR_BAND_ENUM_START + 6,
            FTM_CDMA_BAND_10 = HDR_BAND_ENUM_START + 10
        }

        /// <summary>
        /// Each LTE band N is LTE_BAND_ENUM_START + N - 1, gaps included: band 20 is + 19 and band
        /// 41 is + 40.
        /// </summary>
        public enum QMSL_LTE_BAND_ENUM
        {
            FTM_LTE_BAND_02 = LTE_BAND_ENUM_START + 1,
            FTM_LTE_BAND_03,
            FTM_LTE_BAND_04,
            FTM_LTE_BAND_05,
            FTM_LTE_BAND_07 = LTE_BAND_ENUM_START + 6,
            FTM_LTE_BAND_08,
            FTM_LTE_BAND_12 = LTE_BAND_ENUM_START + 11,
            FTM_LTE_BAND_13,
            FTM_LTE_BAND_17 = LTE_BAND_ENUM_START + 16,
            FTM_LTE_BAND_18,
            FTM_LTE_BAND_19,
            FTM_LTE_BAND_20,
            FTM_LTE_BAND_25 = LTE_BAND_ENUM_START + 24,
            FTM_LTE_BAND_26,
            FTM_LTE_BAND_29 = LTE_BAND_ENUM_START + 28,
            FTM_LTE_BAND_30,
            FTM_LTE_BAND_38 = LTE_BAND_ENUM_START + 37,
            FTM_LTE_BAND_39,
            FTM_LTE_BAND_40,
            FTM_LTE_BAND_41
        }

        public enum QMSL_TDSCDMA_BAND_ENUM
        {
            /// <summary>
            /// TD-SCDMA band N is TDSCDMA_BAND_ENUM_START + N - 33, so band 43 is + 10.
            /// </summary>
            FTM_TDSCDMA_BAND_34 = TDSCDMA_BAND_ENUM_START + 1,
            FTM_TDSCDMA_BAND_35,
            FTM_TDSCDMA_BAND_36,
            FTM_TDSCDMA_BAND_37,
            FTM_TDSCDMA_BAND_38,
            FTM_TDSCDMA_BAND_39,
            FTM_TDSCDMA_BAND_40,
            FTM_TDSCDMA_BAND_41,
            FTM_TDSCDMA_BAND_42,
            FTM_TDSCDMA_BAND_43
        }

        /// <summary>GSM bands of the BER calls, as RF mode ids; NONE is no band.</summary>
        public enum E_Band
        {
            GSM_EGSM = 10,
            GSM_DCS = 11,
            GSM_PCS = 12,
            GSM_GSM850 = 18,
            NONE = 255
        }

        /// <summary>Bluetooth baseband packet type codes.</summary>
        public enum PacketTypeValues
        {
            BT_NULL = 0,
            BT_POLL = 1,
            BT_FHS = 2,
            BT_DM1 = 3,
            BT_DH1 = 4,
            BT_HV1 = 5,
            BT_HV2 = 6,
            BT_HV3 = 7,
            BT_HDV = 8,
            BT_AUX1 = 9,
            BT_DM3 = 10,
            BT_DH3 = 11,
            BT_DH5 = 15
        }

        /// <summary>Payload bytes of each Bluetooth packet type.</summary>
        public enum ModemByteToBitMapping
        {
            UNDEF = 0,
            BT_NULL = 0,
            BT_POLL = 0,
            BT_FHS = 18,
            BT_DM1 = 17,
            BT_DH1 = 27,
            BT_HV1 = 10,
            BT_HV2 = 20,
            BT_HV3 = 30,
            BT_HDV = 9,
            BT_AUX1 = 29,
            BT_DM3 = 121,
            BT_DH3 = 183,
            BT_DH5 = 339
        }

        public enum TransmitPatternType
        {
            ALL0,
            ALL1,
            ALT_BIT,
            ALT_NIB,
            PRBS9
        }

        /// <summary>LTE receive chain overrides: enables, then disables.</summary>
        public enum rx_chain_override
        {
            NO_ACTION,
            ENABLE_RX0_ONLY,
            ENABLE_RX1_ONLY,
            ENABLE_RX0_AND_RX1,
            NO_ACTION2,
            DISABLE_RX0_ONLY,
            DISABLE_RX1_ONLY,
            DISABLE_RX0_AND_RX1
        }

        public enum ftm_internal_device_calibration_type
        {
            ifbrx_droop_cal,
            ifbrx_rsb_cal,
            ifbrx_adc_dc_cal
        }

        public enum ftm_rfdevice_type
        {
            ftm_rfdevice_prx
        }

        public enum ftm_rffe_device_type
        {
            ftm_rffe_device_power_amp
        }
    }
}
