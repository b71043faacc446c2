/*
 * Declares managed entry points into the native QMSL_MSVC10R.dll library through P/Invoke, along
 * with LoadLibrary and FreeLibrary from kernel32, and the constants that size the buffers, arrays
 * and structures passed to it. Most imports take an IntPtr context first. The connect imports
 * return such a pointer and the disconnect imports take one back, so a caller connects, passes
 * that context into the FTM, DIAG, RFCAL, NV, EFS and download calls, checks each byte result,
 * then disconnects. Nearly every import uses Cdecl with ExactSpelling, so the declared name and
 * calling convention must match the native export exactly.
 */
using System.Runtime.InteropServices;
using System.Resources;
using System.Drawing;
using System.Text;
using System.Security;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// Class that exposes QMSL APIs to the outside world
    /// </summary>
    public partial class QMSLWrapper
    {
        #region Private Defines
        // GSM Band Enums
        const int GSM_BAND_ENUM_START = 0;

        // WCDMA Band Enums
        const int WCDMA_BAND_ENUM_START = 100;
        /// <summary>
        /// Sits one below WCDMA_BAND_ENUM_START, so adding a band number lands inside the WCDMA
        /// block: 99 + 1 = 100, which is the block start, and 99 + 8 = 107. Each block spans 100
        /// values before the next start, here 100 to 199 before HDR begins at 200.
        /// </summary>
        const int WCDMA_BAND_ENUM_OFFSET = WCDMA_BAND_ENUM_START - 1;

        // HDR Band Enums
        const int HDR_BAND_ENUM_START = 200;

        // Bluetooth Band Enums
        const int BLUETOOTH_BAND_ENUM_START = 300;

        // MediaFLO Band Enums
        const int MEDIAFLO_BAND_ENUM_START = 400;

        // DVBH Band Enums
        const int DVBH_BAND_ENUM_START = 600;

        // GPS Band Enums
        const int GPS_BAND_ENUM_START = 700;

        // ISDBT Band Enums
        const int ISDBT_BAND_ENUM_START = 800;

        // LTE Band Enums, since we dont support multiple LTE bands, this is not super useful, but nice to have none the less
        const int LTE_BAND_ENUM_START = 900;
        /// <summary>
        /// Each technology owns a block of 100 values starting at its *_ENUM_START, and 500 has no
        /// block. Integer division by 100 recovers the block number: 1042 / 100 = 10 for TDSCDMA
        /// and 912 / 100 = 9 for LTE.
        /// </summary>
        const int TDSCDMA_BAND_ENUM_START = 1000;
        /// <summary>
        /// Uses the same one-below-start rule as the WCDMA offset: 1000 - 1 = 999, so 999 + 34 =
        /// 1033 stays inside the TDSCDMA block.
        /// </summary>
        const int TDSCDMA_BAND_ENUM_OFFSET = TDSCDMA_BAND_ENUM_START - 1;
        /// <summary>
        /// Declared after the TDSCDMA pair but derived from LTE_BAND_ENUM_START: 900 - 1 = 899. C#
        /// constants may refer to each other in any textual order as long as they form no cycle.
        /// </summary>
        const int LTE_BAND_ENUM_OFFSET = LTE_BAND_ENUM_START - 1;
        // FBRx GAIN STATES
        private const int QMSL_NUM_FBRx_GAIN_STATES = 4;
        /// <summary>
        /// Has the same value as the public MAX_DROOP_FILTER_LEN (32), but the two are separate
        /// constants, so changing one leaves the other at 32.
        /// </summary>
        private const int QMSL_DROOP_FILTER_COEFFS_NUM = 32;
        // Number of FBRx NV Modes
        private const int QMSL_NUM_FBRx_MODES = 4;
        // Internal Variables
        private const int QMSL_CDMA_MAX_TX_GAIN_STATES = 4;
        /// <summary>
        /// Private, so only code inside QMSLWrapper can size arrays with it. A zero-based index
        /// into a 512-element array runs from 0 to 511.
        /// </summary>
        private const int QMSL_CDMA_MAX_PDM_STEPS = 512;

        // Misc
        public const int QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH = 50;
        /// <summary>
        /// Public, unlike most sizes above, so callers outside the class can allocate byte arrays
        /// of this length. The DIAG NV imports below take a ref byte plus an explicit length and
        /// never see the array bounds, so the length passed must not exceed the array actually
        /// supplied.
        /// </summary>
        public const int DIAG_NV_ITEM_DATA_SIZE = 128;

        // For CDMA NV
        private const int QMSL_NV_MANAGER_CDMA_BETA_SCALING_NV_SIZE = 64;
        // For WCDMA Enhanced Beta Scaling cal NV
        private const int QMSL_NV_MANAGER_WCDMA_ENH_BETA_SCALING_NV_SIZE = 64;
        // For Tx Limit vs freq cal NV
        public const int QMSL_NV_MANAGER_HDET_VS_AGC_NV_SIZE = 16;

        // # RX AGC Measurements
        private const int QMSL_CDMA_MAX_CHANNELS = 16;

        // # Max Tx Lim Measurements
        private const int QMSL_CDMA_MAX_TX_LIM_MEASUREMENTS = 20;

        // Maximum number of items can be writen at once to phone
        private const int QMSL_NV_MANAGER_WRITE_TO_PHONE_MAX_ITEM = 1024;

        // For GSM Polar, EDGE and POLAR_EDGE
        private const int QMSL_NV_MANAGER_POLAR_CAL_RAW_DATA_MAX_SIZE = 512;

        /// <summary>
        /// Public so callers can declare arrays of matching length. 8 tables of 32 AMPM entries
        /// hold 256 values, and 8 tables of 64 AMAM entries hold 512, which equals
        /// QMSL_NV_MANAGER_POLAR_CAL_RAW_DATA_MAX_SIZE by value.
        /// </summary>
        public const int QMSL_NV_MANAGER_POLAR_CAL_TABLE_NUM = 8;
        public const int QMSL_NV_MANAGER_POLAR_CAL_AMPM_TABLE_SIZE = 32;
        public const int QMSL_NV_MANAGER_POLAR_CAL_AMAM_TABLE_SIZE = 64;
        /// <summary>
        /// Twice QMSL_NV_MANAGER_POLAR_CAL_AMAM_TABLE_SIZE (128 = 2 × 64). It is also equal in
        /// value to QMSL_NV_MANAGER_EDGE_DPD_TABLE_SIZE.
        /// </summary>
        public const int QMSL_GSM_NUM_DAC_AMAM_TABLE = 128;
        /// <summary>
        /// Five gain ranges across up to QMSL_GSM_RX_GAIN_RANGE_CHANNELS (16) channels gives at
        /// most 5 × 16 = 80 values when the full grid is filled.
        /// </summary>
        public const int QMSL_GSM_RX_GAIN_RANGE = 5;
        public const int QMSL_GSM_RX_GAIN_RANGE_CHANNELS = 16;

        // LNA States
        private const int QMSL_CDMA_RX_LNA_STATE_MAX = 6;
        // # Rx Power Modes
        private const int QMSL_CDMA_MAX_RX_POWER_MODES = 4;
        // # Rx DVGA LNA Offset NV
        private const int QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE = 48;

        // # FTM Frequencies
        private const int FTM_TX_RX_FREQ_MAX_FREQUENCIES = 16;
        /// <summary>
        /// Together with FTM_TX_RX_FREQ_MAX_FREQUENCIES (16), a grid that reaches both limits holds
        /// 16 × 20 = 320 cells.
        /// </summary>
        private const int FTM_TX_RX_FREQ_MAX_SEGMENTS = 20;

        // Nv Manager LTE Beta Cal NV items
        private const int QMSL_NV_MANAGER_LTE_BETA_SCALING_NV_SIZE = 64;

        // RF Constants
        /*
         * NOTE: Max RGI_STEPS for GSM is 20.  However, the FTM_GSM RF interface
         *       allows a maximum of 32 RGI steps.  Thus, to avoid having to
         *       allocate two sizes of array for NV Cal storage, allocate for
         *       maximum of 32 as defined below.
         *
         */
        public const int QMSL_GSM_MAX_RGI_STEPS = 32;
        /// <summary>
        /// Public constants are copied into every assembly that references them at compile time, so
        /// changing this value requires those assemblies to be rebuilt. QMSL_GSM_MAX_PCL_LIST_SIZE
        /// is defined from this constant and follows any change to it.
        /// </summary>
        public const int QMSL_GSM_MAX_PCL_STEPS = 16;	// 16 is recommended NV nominal, only nominal 13 are used
        /// <summary>
        /// Far larger than QMSL_GSM_MAX_NON_IQ_PREDIST_SAMPLES (512), since 64000 / 512 = 125. At 4
        /// bytes per sample, an array of this length takes 256000 bytes.
        /// </summary>
        public const int QMSL_GSM_MAX_PREDIST_SAMPLES = 64000;
        /* Non IQ Cal Related items */

        private const int QMSL_GSM_MAX_NON_IQ_PREDIST_SAMPLES = 512;
        // Max number of pre-dist Table NV lists.
        // Only 2 lists are currently defined for TX0 and TX1 chains, which are then
        // further divided by mutliple pre-dist tables. This is here for flexibilty in the future of
        // adding more chains or reorganizing the structure of NV memory.
        private const int QMSL_NV_MANAGER_PREDIST_CAL_TABLE_NUM = 2;
        /// <summary>
        /// Public so callers can size per-gain-state arrays. It shares the value 8 with
        /// QMSL_NV_MANAGER_POLAR_CAL_TABLE_NUM and MAX_NUM_PA_STATES_FOR_PIN_CAL, but each of these
        /// constants is changed on its own.
        /// </summary>
        public const int QMSL_GSM_MAX_TX_GAIN_STATES = 8;
        /// <summary>
        /// The largest GSM Tx count in this block. 325 steps across QMSL_GSM_MAX_TX_CAL_CHANNELS
        /// (3) gives 975 entries when both limits are reached.
        /// </summary>
        public const int QMSL_GSM_MAX_DA_CAL_NUM_STEPS = 325;
        /// <summary>
        /// Matches gsmV4_maxNumChan (3) by value. The two are independent constants of different
        /// types, int and UInt16.
        /// </summary>
        public const int QMSL_GSM_MAX_TX_CAL_CHANNELS = 3;

        // For GSM NV
        private const int QMSL_NV_MANAGER_PREDISTORTION_CAL_AMAM_AMPM_TABLE_SIZE = 64;
        /// <summary>
        /// Twice QMSL_NV_MANAGER_PREDISTORTION_CAL_AMAM_AMPM_TABLE_SIZE (64), and the same length
        /// as QMSL_GSM_NUM_DAC_AMAM_TABLE.
        /// </summary>
        public const int QMSL_NV_MANAGER_EDGE_DPD_TABLE_SIZE = 128;
        /// <summary>
        /// An alias rather than a separate value. It is evaluated at compile time from
        /// QMSL_GSM_MAX_PCL_STEPS, so both are 16 and they change together.
        /// </summary>
        public const int QMSL_GSM_MAX_PCL_LIST_SIZE = QMSL_GSM_MAX_PCL_STEPS;

        /// <summary>
        /// Private, and equal to QMSL_GSM_MAX_TX_GAIN_STATES and TXLIN_NUM_FREQCOMP_RGI_BIN (8) by
        /// value only.
        /// </summary>
        private const int QMSL_NV_MANAGER_THERM_CAL_OFFSETS_FOR_NV_THERM_BINS = 8;

        /// <summary>
        /// MAX_RX_RESULTS_PER_SEG (8) times RX_MEAS_MAX_NUMPAYLOADS (2) gives 16, which matches
        /// MAX_NUM_MEAS_ACTIONS by value.
        /// </summary>
        public const int MAX_RX_RESULTS_PER_SEG = 8;

        /// <summary>
        /// Has the same value as ESC_MAX_DEVICES (8), while GSM_V4_MAX_NUM_OF_DEVICES is 2.
        /// Device-indexed arrays sized from different constants therefore differ in length.
        /// </summary>
        public const int MAX_NUM_DEVICES = 8;
        /// <summary>
        /// An array sized with it is indexed from 0 to 15.
        /// </summary>
        public const int MAX_NUM_MEAS_ACTIONS = 16;

        /// <summary>
        /// Lies between GSM_V4_MAX_PACKET_SIZE (3400) and GSM_V4_TEMP_CMD_BUFF_SIZE (15500), so a
        /// buffer sized with it cannot stand in for either of them.
        /// </summary>
        public const int QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE = 3800;

        #endregion

        #region Enhanced Tx Lin 
        /// <summary>
        /// Equal to the other 64-entry table sizes in this class by value only. An array sized with
        /// it is indexed from 0 to 63.
        /// </summary>
        public const int QMSL_NV_MANAGER_ENH_CAL_DIG_GAIN_TABLE_SIZE = 64;

        /* The maximum number of array size to store all the linearizer */
        public const int TXLIN_NUM_LINEARIZERS = 4;

        /// <summary>
        /// Refers to constants declared further down, which C# allows for constants: 4 linearizers
        /// × 3 waveforms × 16 channels = 192. It multiplies by TX_LINEARIZER_NUM_WAVEFORM and not
        /// by the REV2 count of 4, which would give 4 × 4 × 16 = 256.
        /// </summary>
        public const int TXLIN_NUM_TOTAL_LINEARIZERS = (TXLIN_NUM_LINEARIZERS * TX_LINEARIZER_NUM_WAVEFORM * TXLIN_NUM_CHANNELS);
        /// <summary>
        /// With 192 linearizers of up to 64 segments each, there are 12288 segment slots when every
        /// one is filled.
        /// </summary>
        public const int TXLIN_NUM_SEGMENTS = 64;
        public const int TX_LINEARIZER_NUM_WAVEFORM = 3;
        /// <summary>
        /// One more than TX_LINEARIZER_NUM_WAVEFORM, so index 3 is valid in an array sized by this
        /// constant (0 to 3) but out of range in one sized by the other (0 to 2).
        /// </summary>
        public const int TX_LINEARIZER_NUM_WAVEFORM_REV2 = 4;
        /// <summary>
        /// Channel slots run from 0 to 15. It is also the multiplier in
        /// TXLIN_NUM_TOTAL_LINEARIZERS, so changing it changes that total too.
        /// </summary>
        public const int TXLIN_NUM_CHANNELS = 16;
        /// <summary>
        /// Eight bins, equal in value to QMSL_NV_MANAGER_THERM_CAL_OFFSETS_FOR_NV_THERM_BINS.
        /// </summary>
        public const int TXLIN_NUM_FREQCOMP_RGI_BIN = 8;
        /// <summary>
        /// A zero-based index of 7 needs an array of at least 8 elements. It lies inside the 16
        /// slots counted by TXLIN_NUM_CHANNELS.
        /// </summary>
        public const int TXLIN_DEFAULT_FREQ_INDEX = 7;
        /// <summary>
        /// The version 3 limit QMSL_TXLIN_NV_V3_SIZE_MAX (435462) is more than four times this
        /// size, so a buffer sized for this limit is too small for that one.
        /// </summary>
        public const int TXLIN_NV_SIZE_MAX = 99880;

        #endregion
        #region Others
        public const int RX_MEAS_MAX_NUMPAYLOADS = 2;      // For the NV structs
        public const int ESC_MAX_DEVICES = 8;      // For the NV structs
        public const int TXLIN_XPT_DPD_NUM_COEFF = 16;      // For the NV structs
        /// <summary>
        /// Five offsets, so an array sized with it is indexed from 0 to 4.
        /// </summary>
        public const int NUM_RX_LNA_OFFSETS = 5;
        /// <summary>
        /// Tx paths are indexed from 0 to 3. MAX_TX_PATH_GAIN_COMP (8) is twice this count.
        /// </summary>
        public const int MAX_NUM_TX_PATHS = 4;
        /// <summary>
        /// 10 packets of up to MAX_CAL_PACKET_SIZE (4096) bytes total 40960, which is more than
        /// twice MAX_CAL_RESP_BUFFER_SIZE (20000).
        /// </summary>
        public const int MAX_NUM_CAL_PACKETS = 10;
        public const int MAX_CAL_PACKET_SIZE = 4096;
        public const int MAX_CAL_RESP_BUFFER_SIZE = 20000;
        /// <summary>
        /// A count of attempts rather than a buffer size.
        /// </summary>
        public const int MAX_NUM_CAL_PKT_QUERY_RETRY = 30;
        /// <summary>
        /// Equal to QMSL_NV_MANAGER_EDGE_DPD_TABLE_SIZE and DIAG_NV_ITEM_DATA_SIZE (128) by value
        /// only.
        /// </summary>
        public const int MAX_NUM_EPDT_SIZE = 128;
        public const int MAX_NUM_PA_STATES_FOR_PIN_CAL = 8;
        /// <summary>
        /// 14 bandwidth entries across 4 NV modes and 4 gain states would make a full table of 14 ×
        /// 4 × 4 = 224 entries.
        /// </summary>
        public const int MAX_NUM_FBRX_BANDWIDTH = 14;
        /// <summary>
        /// Public twin of the private QMSL_NUM_FBRx_MODES (4). FBRX_NUM_MODES_MAX further down is
        /// 8, so the two FBRx mode limits differ.
        /// </summary>
        public const int MAX_NUM_FBRX_NV_MODES = 4;
        public const int NUM_FBRX_GAIN_STATES = 4;
        public const int NUM_RSB_GAIN_STATES = 8;
        /// <summary>
        /// 4 filters per sweep (NUM_MAX_DROOP_FILTER_PER_SWEEP) of up to 32 coefficients each
        /// (MAX_DROOP_FILTER_LEN) gives 128 coefficients per sweep.
        /// </summary>
        public const int NUM_MAX_STG_FREQ_OFFS_FBRX_DROOP = 12;
        public const int NUM_MAX_DROOP_FILTER_PER_SWEEP = 4;
        public const int MAX_DROOP_FILTER_LEN = 32;
        /// <summary>
        /// The value is 2, while NUM_FBRX_GAIN_STATES is 4, so the two cannot be swapped as array
        /// bounds.
        /// </summary>
        public const int FBRX_GAIN_STATE_MAX = 2;
        /// <summary>
        /// Matches TXLIN_NUM_CHANNELS and the private QMSL_CDMA_MAX_CHANNELS (16) by value.
        /// </summary>
        public const int FBRX_MAX_NUM_CAL_CHANNELS = 16;
        public const int FBRX_NUM_MODES_MAX = 8;
        /// <summary>
        /// Twice MAX_NUM_TX_PATHS, at 8 entries.
        /// </summary>
        public const int MAX_TX_PATH_GAIN_COMP = 8;

        // This constant needs to be byte because FTM_SEQ_MODE type is a byte.
        public const byte QMSL_FTM_SEQUENCER_MODE_EMBEDDED = 0;
        /// <summary>
        /// Because both are byte constants, EMBEDDED (0) and DESKTOP (1) can be passed straight to
        /// byte parameters such as bSequencerRunningOnPC of QLIB_FTM_SEQ_SetSequencerMode without a
        /// cast.
        /// </summary>
        public const byte QMSL_FTM_SEQUENCER_MODE_DESKTOP = 1;


        // # Intelliceiver NV values from FTM sweeps
        public const int QMSL_CDMA_INTELLICEIVER_VALUE_ARRAY = 128;

        #endregion


        /// <summary>
        /// The attribute only guides the marshaler, which treats the field as 8 elements laid out
        /// inline. It neither allocates the managed array nor sets its length, so an array assigned
        /// here should hold exactly 8 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public QMSL_Tx_Cal_Freq_Offset_Row_NV_Type[] tx_freq_offset_table_type;

        /// <summary>
        /// Follows the same pattern as the field above, with 16 inline elements, equal to
        /// TXLIN_NUM_CHANNELS by value. The attribute does not create the array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public QMSL_Tx_Cal_Multi_Linearizer_Index_Node_NV_Type[] tx_linearizer_index_type;

        /// <summary>
        /// Pointer-sized, so it is 4 bytes in a 32-bit process and 8 in a 64-bit one. This matches
        /// the IntPtr context that the connect imports return.
        /// </summary>
        private IntPtr handle;

        /// <summary>
        /// Has no bits set, so it selects none of the LOG_ flags declared at the end of the class.
        /// </summary>
        public const ushort LOG_NOTHING = 0x0000;
        /// <summary>
        /// 0x421F breaks down as 0x4000 | 0x0200 | 0x0010 | 0x0008 | 0x0004 | 0x0002 | 0x0001. That
        /// is LOG_C_HIGH_LEVEL_STOP, LOG_C_HIGH_LEVEL_START, LOG_ERR, LOG_INF, LOG_RET, LOG_FN and
        /// LOG_IO, with none of the AHDLC (0x20 to 0x100) or DEV (0x400 to 0x2000) bits set.
        /// </summary>
        public const ushort LOG_DEFAULT = 0x421F;
        /// <summary>
        /// Sets all 16 bits, including 0x8000, which no single LOG_ constant in this class names.
        /// </summary>
        public const ushort LOG_ALL = 0xFFFF;

        #region "private members"

        /// <summary>
        /// Has the same shape as QLIB_DIAG_NV_WRITE_F with an extra ushort iContextID before the
        /// length. pItemData is a ref to one byte, so callers pass the first element of a byte
        /// array, which stays pinned during the call. iLength is the only bound passed, so the
        /// array must hold at least that many bytes, and iStatus is written back through its
        /// reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte QLIB_DIAG_NV_WRITE_EXT_F(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iItemID, ref byte pItemData, [MarshalAs(UnmanagedType.U2)] ushort iContextID, [MarshalAs(UnmanagedType.I4)] int iLength, [MarshalAs(UnmanagedType.U2)] ref ushort iStatus);

        /// <summary>
        /// Read counterpart of the extended write, with the same parameter order. The native side
        /// writes through the pinned pItemData reference, so the caller's array is updated in place
        /// rather than returned.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte QLIB_DIAG_NV_READ_EXT_F(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iItemID, ref byte pItemData, [MarshalAs(UnmanagedType.U2)] ushort iContextID, [MarshalAs(UnmanagedType.I4)] int iLength, [MarshalAs(UnmanagedType.U2)] ref ushort iStatus);

        // Used to load QMSL dll so that debug messages get written to log files
        [DllImport(@"kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibrary(string lpFileName);
        /// <summary>
        /// CharSet.Auto without ExactSpelling lets the runtime resolve LoadLibrary to its
        /// wide-character export and marshal lpFileName to match. LoadLibrary returns IntPtr.Zero
        /// on failure, and each successful load raises the module's reference count, so each load
        /// needs a matching FreeLibrary before the module can unload. Neither import sets
        /// SetLastError, so Marshal.GetLastWin32Error is not captured for them.
        /// </summary>
        [DllImport(@"kernel32.dll", EntryPoint = "FreeLibrary", CharSet = CharSet.Auto)]
        static extern bool FreeLibrary(IntPtr hModule);

        #endregion

        #region QLIB library functions

        /// <summary>
        /// Takes the COM port as a 4-byte unsigned value and returns a pointer-sized context. The
        /// other imports take that pointer as hResourceContext, and QLIB_DisconnectServer accepts
        /// it back.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr QLIB_ConnectServer([MarshalAs(UnmanagedType.U4)] uint iComPort);
        /// <summary>
        /// Closes all active QPST server connections
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void QLIB_TerminateQPSTServer();
        /// <summary>
        /// Same parameter and return types as QLIB_ConnectServer, so a call site can switch between
        /// the two without changing its arguments.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr QLIB_ConnectServerWithHandShake([MarshalAs(UnmanagedType.U4)] uint iComPort);
        /// <summary>
        /// Reports the mode through pbIsFTMMode, a byte passed by reference, separately from the
        /// byte it returns. The call's own result and the mode flag are two different values to
        /// check.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_IsFTM_Mode(IntPtr hResourceContext, ref byte pbIsFTMMode);
        /// <summary>
        /// eCommandCode is sent as a 2-byte signed short. Values from an enum or int need an
        /// explicit cast, and values above 32767 cannot be represented.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_COMMAND_CODE(IntPtr hResourceContext, short eCommandCode);
        /// <summary>
        /// Both arguments are 4-byte signed ints, and nothing on the managed side checks their
        /// range before the call.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_ConfigureTimeOut(IntPtr hResourceContext, int eTimeOutId, int iNewValue_ms);
        /// <summary>
        /// Takes no context, so it is not tied to any connection. QLIB_GetLibraryCapabilities
        /// returns a pbUsingQPST byte among the flags it writes back.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void QLIB_SetLibraryMode(byte bUseQPST);
        /// <summary>
        /// The StringBuilder is marshaled as an ANSI in/out buffer sized from its Capacity. No
        /// length is passed, so the caller must give it enough capacity before the call or native
        /// writes can run past the buffer.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void QLIB_GetLibraryVersion(StringBuilder psVersion);
        /// <summary>
        /// Takes only the context, and its returned byte is the whole answer.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_IsPhoneConnected(IntPtr hResourceContext);
        /// <summary>
        /// bFTMmode is a single byte. QLIB_ChangeFTM_BootMode further down takes the same byte plus
        /// a bReset byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_ChangeFTM_ModeRuntime(IntPtr hResourceContext, byte bFTMmode);
        /// <summary>
        /// eNewMode is a 2-byte signed short, like eModeId in QLIB_FTM_SET_MODE_ID.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_MODE(IntPtr hResourceContext, short eNewMode);
        /// <summary>
        /// Channel numbers are 2-byte unsigned values, from 0 to 65535. The gsmV4 channel limits
        /// are declared as UInt32, so they need a cast to ushort before being passed here.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_CHAN(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iChannel);
        /// <summary>
        /// A single byte, so LNA ranges are limited to 0 to 255.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_LNA_RANGE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iLNArange);
        /// <summary>
        /// iExpectedRX_AGC goes in by value and the offset comes back through the ref short. Both
        /// are signed 16-bit values.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_DVGA_OFFSET(IntPtr hResourceContext, short iExpectedRX_AGC, ref short piDVGAoffset);
        /// <summary>
        /// Compared with QLIB_DIAG_NV_WRITE_EXT_F this has no iContextID, so the length and status
        /// shift one position left when a call moves between the two.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_NV_WRITE_F(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iItemID, ref byte pItemData, [MarshalAs(UnmanagedType.I4)] int iLength, [MarshalAs(UnmanagedType.U2)] ref ushort iStatus);
        /// <summary>
        /// Uses the same pinned first-element rule as the write. iLength is the only bound the
        /// native side is given.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_NV_READ_F(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iItemID, ref byte pItemData, [MarshalAs(UnmanagedType.I4)] int iLength, [MarshalAs(UnmanagedType.U2)] ref ushort iStatus);
        /// <summary>
        /// iDataSz is passed by reference, so the native side can read the buffer size and also
        /// report a different size back. pData should be at least as long as the value passed in.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_RFNV_READ(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iRFNV_ID, ref byte pData, ref ushort iDataSz, [MarshalAs(UnmanagedType.U2)] ref ushort iStatus);
        /// <summary>
        /// The port comes back as a ushort, although the connect imports take it as a uint.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_GetComPortNumber(IntPtr hResourceContext, ref ushort piPhysicalPort);
        /// <summary>
        /// iLNAindex is a ushort here, while QLIB_FTM_SET_LNA_RANGE takes its range as a byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_LNA_OFFSET(IntPtr hResourceContext, ushort iLNAindex, short iExpectedRX_AGC, ref short piLNAoffsetValue);
        /// <summary>
        /// RX AGC comes back unsigned here, while QLIB_FTM_LTE_GET_RXAGC_DATA returns a signed
        /// short for each chain.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_RX_AGC(IntPtr hResourceContext, ref ushort piRX_AGC);
        /// <summary>
        /// Array-index variant of the NV write. iArrayIndex is one byte (0 to 255) and comes before
        /// the data reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_NV_WRITE_ARRAY_F(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iItemID, [MarshalAs(UnmanagedType.U1)] byte iArrayIndex, ref byte pItemData, [MarshalAs(UnmanagedType.I4)] int iLength, [MarshalAs(UnmanagedType.U2)] ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_MODE_ID(IntPtr hResourceContext, short eModeId);
        /// <summary>
        /// A single-byte state. MarshalAs U1 on a byte has the same width as the default
        /// marshaling.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_CALIBRATION_STATE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte icalState);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_SECONDARY_CHAIN(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iMode);
        /// <summary>
        /// Three doubles are passed by reference for the native side to fill. Each is a blittable
        /// 8-byte value, so it is written straight into the caller's variable.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_AGC_RESOLUTION_TX(IntPtr hResourceContext, ref double pdMinPower, ref double pdAGCRange, ref double pdRFDynamicRange);
        /// <summary>
        /// iPowerLevel is a signed 16-bit value, so negative levels can be passed. iEnable is one
        /// byte, and the FTM error code comes back through the ref ushort.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TX_POWER_DBM(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iEnable, [MarshalAs(UnmanagedType.I2)] short iPowerLevel, ref ushort iFTM_Error_Code);
        /// <summary>
        /// User_Freq_Adjust_ppb is a C# long (8 bytes) and Centre_Freq_Hz a ulong.
        /// Enable_XO_Freq_Adjust is a C# char sent as one byte because of MarshalAs U1, and the
        /// total adjustment comes back through an 8-byte long reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_FREQ_ADJUST(IntPtr hResourceContext, long User_Freq_Adjust_ppb, ulong Centre_Freq_Hz, [MarshalAs(UnmanagedType.U1)] char Enable_XO_Freq_Adjust, ref long Total_Freq_Adjust_Hz, ref ushort iFTM_Error_Code);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TX_ON(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA_CW_WAVEFORM(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte bSelectCW);
        /// <summary>
        /// The PA range is a ushort here, while QLIB_FTM_SET_PA_STATE takes a byte state and also
        /// returns an error code.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_PA_RANGE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iPArange);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_PA_STATE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iPAState, ref ushort iFTM_Error_Code);
        /// <summary>
        /// Two ushort values, the type first and then the value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_PDM(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iPDMtype, [MarshalAs(UnmanagedType.U2)] ushort iPDMvalue);
        /// <summary>
        /// Both sweep settings are 2-byte unsigned values. The LTE variant further down takes
        /// byte-sized ones instead.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CONFIGURE_TX_SWEEP_CAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iTimeInterval, [MarshalAs(UnmanagedType.U2)] ushort iNumofHDETReadingsPerStep);
        /// <summary>
        /// Step size is a single byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TX_SWEEP_STEP_SIZE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iStepSize);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_TX_SWEEP_CAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte bOnOff);
        /// <summary>
        /// piHDETvalues is a ref to one ushort, so the caller passes the first element of an array.
        /// No count is passed, so the array must be large enough for every reading the native side
        /// writes.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_ALL_HDET_FROM_TX_SWEEP_CAL_V2(IntPtr hResourceContext, ref ushort piHDETvalues);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TX_OFF(IntPtr hResourceContext);
        /// <summary>
        /// Unlike the RFCAL imports around it, this one sets SetLastError, so the runtime saves the
        /// Win32 last error for Marshal.GetLastWin32Error. The measured and result blocks are raw
        /// IntPtr, so the caller places the data in unmanaged memory, passes the pointers, copies
        /// the results back, and frees that memory itself.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_CDMA_TxLinCal_BetaScaling_Results(IntPtr hResourceContext, ushort iNvModeId, IntPtr aTx_Measured, IntPtr aTx_Result, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// The ADC type and value are both ushort, and the reading comes back through the
        /// reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_ADC_VAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iADC_type, ref ushort piADC_value);
        /// <summary>
        /// Structs passed by ref are marshaled by their declared layout. Blittable ones are pinned
        /// and others are copied in and back out around the call, so the results land in the
        /// caller's variables either way, and the trailing flags are single bytes.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_CDMA_Tx_LinVsFreq_Results(IntPtr hResourceContext, ushort iNvModId, ref QMSLWrapper.QMSL_CDMA_TxLinVsFreq_struct aTx_Measured_Power, ref QMSLWrapper.QMSL_CDMA_MeasuredChannels_struct aTx_MeasuredChannels, ref QMSLWrapper.QMSL_CDMA_NVChannels_struct aTx_NV_Channels, int iNV_Resolution_Type, int iNV_Tx_Comp_Type, ref QMSLWrapper.QMSL_CDMA_Tx_LinVsFreq_Cal_NV_Result_struct aTx_LinVsFreq_NV_Result, [MarshalAs(UnmanagedType.U1)] byte bWriteNVChList, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// dDesiredMaxPower is an 8-byte double passed by value. The measured, channel and result
        /// structs go by reference in that order.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_CDMA_Tx_LimVsFreq_Results(IntPtr hResourceContext, ushort iNvModeId, double dDesiredMaxPower, ref QMSLWrapper.QMSL_CDMA_TxLimVsFreq_struct aTx_LimVsFreqMeasured, ref QMSLWrapper.QMSL_CDMA_MeasuredChannels_struct aTx_MeasuredChannels, ref QMSLWrapper.QMSL_CDMA_NVChannels_struct aTx_NV_Channels, ref QMSLWrapper.QMSL_CDMA_Tx_LimVsFreq_NV_struct aTx_LimVsFreq_NV_Result, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Single-reading counterpart of the all-HDET fetch: iIndex picks one value and piHDETvalue
        /// receives it.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_HDET_FROM_TX_SWEEP_CAL(IntPtr hResourceContext, ushort iIndex, ref ushort piHDETvalue);
        /// <summary>
        /// The status structure is filled through its reference. Its managed layout must match the
        /// native definition field for field.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_WriteToPhone(IntPtr hResourceContext, ref QMSLWrapper.QMSL_RFCal_WriteToPhone_Status pWriteToPhoneStatus);
        /// <summary>
        /// The count comes back as a ushort, so it cannot exceed 65535. The private
        /// QMSL_NV_MANAGER_WRITE_TO_PHONE_MAX_ITEM is 1024.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_GetNumItemInCache(IntPtr hResourceContext, ref ushort iNumOfItemInCache);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_Clear_Data(IntPtr hResourceContext);
        /// <summary>
        /// The method selector is a 4-byte int.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_WriteToPhoneMethod(IntPtr hResourceContext, int iWriteToPhoneMethod);
        /// <summary>
        /// The StringBuilder's text is copied in as an ANSI string, so the path can be set before
        /// the call. In/out marshaling also lets the native side write back up to Capacity
        /// characters.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_Create_HTML(IntPtr hResourceContext, StringBuilder sHTMLReportFile);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_Create_XML(IntPtr hResourceContext, StringBuilder sXMLReportFile);
        /// <summary>
        /// pNVItem is passed by reference. QLIB_RFCAL_NV_Manager_GetNVItem further down fills a
        /// struct of the same type.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_AddNVItem(IntPtr hResourceContext, ref QMSLWrapper.QMSL_RFCAL_NV_Item pNVItem);

        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_Create_QCN(IntPtr hResourceContext, StringBuilder sQCNPath);
        /// <summary>
        /// Two ushort arrays are passed as first-element references that share one count,
        /// iNumOfRFNVItem, so both must hold at least that many entries.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_BackupNVItems(IntPtr hResourceContext, ref ushort pRFNV_Item_List, ref ushort pFTM_RFNV_Read_Error_Code_list, ushort iNumOfRFNVItem);
        /// <summary>
        /// The number of copied items comes back as a ushort.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_Copy_RFNV_Items_From_NV_Tool(IntPtr hResourceContext, ref ushort iNumOfItemsCopied);

        /// <summary>
        /// Returns void, so there is no status to check.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void QLIB_DisconnectServer(System.IntPtr hResourceContext);
        /// <summary>
        /// The low and high channels go in by value, and each channel's result comes back through
        /// its own ushort reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_DO_TX_KV_CAL(IntPtr hResourceContext, ushort iLowChan, ushort iHiChan, ref ushort piLowChanKvco, ref ushort piHiChanKvco);
        /// <summary>
        /// numDac is the only count given. dacList and dacDuration are first-element references
        /// into two uint arrays that should each hold numDac entries.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_POLAR_TX_SWEEP_CAL(IntPtr hResourceContext, uint numDac, ref uint dacList, ref uint dacDuration);
        /// <summary>
        /// The measurement and processed arguments share one struct type, so input and output are
        /// two variables of QMSL_GSM_Polar_Cal_Measurement.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_Tx_Polar_ProcessTxSweep(IntPtr hResourceContext, ref QMSLWrapper.QMSL_GSM_Polar_Cal_Measurement aGSM_Polar_Cal_Measurement, ref QMSLWrapper.QMSL_GSM_Polar_Cal_Measurement aGSM_Polar_Cal_Processed);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_Tx_Polar_Cal_Results(IntPtr hResourceContext, ushort iNvModeId, ref QMSLWrapper.QMSL_GSM_Polar_Cal_Result aGSM_Polar_Cal, ref QMSLWrapper.QMSL_GSM_Polar_Cal_NV_struct aGSM_Polar_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Differs from QLIB_ChangeFTM_ModeRuntime only by the trailing bReset byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_ChangeFTM_BootMode(IntPtr hResourceContext, byte bFTMmode, byte bReset);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_Tx_Delay_Cal_Results(IntPtr hResourceContext, ushort iNvModeId, ushort iPolarDelayPathValue, ref QMSLWrapper.QMSL_RFCAL_NV_Item pDelay_Cal_NVItem, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// iDataSource is a signed 16-bit value, while the slot and TSC index are single bytes.
        /// iNumBursts is a 4-byte count and bIsInfiniteDuration a byte flag.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TRANSMIT_BURST(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iSlotNum, [MarshalAs(UnmanagedType.I2)] short iDataSource, [MarshalAs(UnmanagedType.U1)] byte iTSCindex, [MarshalAs(UnmanagedType.U4)] uint iNumBursts, [MarshalAs(UnmanagedType.U1)] byte bIsInfiniteDuration);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TX_FRAME_MATRIX(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iSlotNum, [MarshalAs(UnmanagedType.U1)] byte iTurnSlotOn, [MarshalAs(UnmanagedType.U2)] ushort iPwrLevel, [MarshalAs(UnmanagedType.U1)] byte iModScheme);
        /// <summary>
        /// The delay goes by reference even in a setter, so the native side can write a value back
        /// into the caller's short.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_PATH_DELAY(IntPtr hResourceContext, ref short piDelay);
        /// <summary>
        /// aiRSSI_Result is a uint[] passed directly. The runtime pins a blittable array and passes
        /// its address, so values the native side writes appear in the array, and the range bitmask
        /// is one byte, so at most 8 bits can be set.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_RX_GAIN_RANGE_CAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iRxRangeBitMask, [MarshalAs(UnmanagedType.U1)] byte iNumAverages, [MarshalAs(UnmanagedType.U1)] byte bToggleRx, uint[] aiRSSI_Result);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_RX_BURST(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iSlotNum, [MarshalAs(UnmanagedType.I2)] short iRxFunction);
        /// <summary>
        /// The ARFCN list is a first-element reference. iNumOfChannel is one byte, so at most 255
        /// channels can be described.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_CAL_ARFCN(IntPtr hResourceContext, ushort iNvModeId, ref ushort aGSM_Cal_ARFCN_List, [MarshalAs(UnmanagedType.U1)] byte iNumOfChannel, ref QMSLWrapper.QMSL_RFCAL_NV_Item pGSM_Cal_ARFCN_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_Rx_Gain_Range_Results(IntPtr hResourceContext, ushort iNvModeId, ref QMSLWrapper.QMSL_GSM_Rx_Gain_Range_struct aGSM_Rx_Gain_Range_Result, ref QMSLWrapper.QMSL_GSM_Rx_Gain_Range_NV_struct aGSM_Rx_Gain_Range_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// The declaration spans several lines but is one signature: context, mode id,
        /// parameters-and-measurements struct, NV result struct and cache flag.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_GSM_RX_CALIBRATION_GENERATE_NV(IntPtr hResourceContext, ushort iNvModeId,
                            ref QMSLWrapper.QMSL_GSM_Rx_Calibration_Params_and_Meas
                             aGSM_Rx_Calibration_Meas_n_Params,
                            ref QMSLWrapper.QMSL_GSM_Rx_Calibration_NV
                             aGSM_Rx_Gain_Range_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Both text arguments are StringBuilders, so each is marshaled as an ANSI in/out buffer.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DownloadQcnFile(IntPtr hResourceContext, StringBuilder sFileName, StringBuilder sSPC);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_StartLogging(IntPtr hResourceContext, StringBuilder sLogFile);
        /// <summary>
        /// bAlwaysUsePC_Time is a one-byte flag. The stop call that follows takes only the context.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_StartDLF_Logging(IntPtr hResourceContext, StringBuilder sLogFile, [MarshalAs(UnmanagedType.U1)] byte bAlwaysUsePC_Time);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_StopDLF_Logging(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_SetPhoneLoggingState(IntPtr hResourceContext, byte EnableLogging);
        /// <summary>
        /// The equipment id is one byte and the two log codes are 2-byte unsigned values.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_SetExtendedLogCode(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iEquipmentID, [MarshalAs(UnmanagedType.U2)] ushort iLogCode, [MarshalAs(UnmanagedType.U2)] ushort iLastItem);
        /// <summary>
        /// flag is a 4-byte unsigned value, and the ushort LOG_ constants widen to it implicitly.
        /// ORing two ushorts yields an int in C#, which converts to uint implicitly only as a
        /// constant expression, so a combination built from variables needs an explicit cast.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_SetLogFlags(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U4)] uint flag);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_StopLogging(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_ClearPhoneLogQueue(IntPtr hResourceContext);
        /// <summary>
        /// The SSID is 2 bytes and the mask 4 bytes.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_SetMessageFilter(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iSSID, [MarshalAs(UnmanagedType.U4)] uint iRT_MASK);
        /// <summary>
        /// Four flags come back through byte references. No context is taken, so the result
        /// describes the library rather than a connection.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_GetLibraryCapabilities(ref byte pbSupportsDiag, ref byte pbSupportsEFS, ref byte pbSupportsSwDownload, ref byte pbUsingQPST);
        /// <summary>
        /// The FTM error code comes back through a ushort reference, separately from the returned
        /// byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LOAD_RF_NV(IntPtr hResourceContext, ref ushort pFTM_Error_Code);
        /// <summary>
        /// dDVGAOffsetScalingFactor is a double passed by value, and iIsIntelliceiver is a plain
        /// byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_CDMA_RxCal_Results(IntPtr hResourceContext, ushort iNV_Mode_ID, byte iIsIntelliceiver, double dDVGAOffsetScalingFactor, ref QMSLWrapper.QMSL_CDMA_RxFreq_Measurement_struct aRX_Measured, ref QMSLWrapper.QMSL_CDMA_MeasuredChannels_struct aRX_MeasuredChannels, ref QMSLWrapper.QMSL_CDMA_NVChannels_struct aRX_NV_Channels, ref QMSLWrapper.QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result aRX_DVGA_LNA_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bWriteNVChList, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Takes the same struct sequence as QLIB_RFCAL_CDMA_RxCal_Results, preceded by a uint
        /// iBand. Its two trailing flags have no MarshalAs, which for byte changes nothing.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_WCDMA_MultiCarrier_RxCal_Results(IntPtr hResourceContext, uint iBand, ushort iNV_Mode_ID, byte iIsIntelliceiver, double dDVGAOffsetScalingFactor, ref QMSLWrapper.QMSL_CDMA_RxFreq_Measurement_struct aRX_Measured, ref QMSLWrapper.QMSL_CDMA_MeasuredChannels_struct aRX_MeasuredChannels, ref QMSLWrapper.QMSL_CDMA_NVChannels_struct aRX_NV_Channels, ref QMSLWrapper.QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result aRX_DVGA_LNA_Cal_NV, byte bWriteNVChList, byte bCachedByNVManager);
        /// <summary>
        /// Two uint values come back by reference, plus two StringBuilders with no sizes passed, so
        /// both builders need enough capacity set before the call.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_EXT_BUILD_ID_F(IntPtr hResourceContext, ref uint piMSM_HW_Version, ref uint piMobModel, StringBuilder sMobSwRev, StringBuilder sModelStr);
        /// <summary>
        /// One struct carries both request and response. It is passed by reference, so the results
        /// come back in the same variable.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_TX_RX_FREQ_CAL_SWEEP(IntPtr hResourceContext, ref QMSLWrapper.FTM_Tx_Rx_Freq_Cal_Sweep_Request_Response pFTM_Tx_Rx_Freq_Cal_Sweep_Request_Response);
        /// <summary>
        /// The path goes in as an ANSI buffer, and the count and result code come back through int
        /// references.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_LoadNVDefinitionFile(IntPtr hResourceContext, StringBuilder sNV_Def_XML_Path, ref int piNumNVDefLoaded, ref int piResultCode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_LoadNVDataTypeDictinary(IntPtr hResourceContext, StringBuilder sNV_Def_XML_Path, ref int piNumNVDefLoaded, ref int piResultCode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_Set_QPHONEMS_Userdefined_Sleep_Counter(IntPtr hResourceContext, uint iSleepCounter);
        /// <summary>
        /// Both the loaded count and the result code are 4-byte ints passed by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_LoadNVsFromMobile(IntPtr hResourceContext, ref int iNumOfNVItemValuesLoaded, ref int iResultCode);
        /// <summary>
        /// sQCN_Path is a string here, not a StringBuilder, so it is marshaled in only, as a
        /// null-terminated ANSI copy that the native side cannot change.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_WriteNVsToQCN(IntPtr hResourceContext, string sQCN_Path, ref int iResultCode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_WriteNVsToSource(IntPtr hResourceContext, string sNV_Src_Xml, ref int iResultCode);
        /// <summary>
        /// Unlike QLIB_NV_LoadNVsFromQCN, this import takes its path as a StringBuilder.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_LoadNVsFromSource(IntPtr hResourceContext, StringBuilder sNV_Src_XML_Path, ref int piNumOfNVItemValuesLoaded, ref int piResultCode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_LoadNVsFromQCN(IntPtr hResourceContext, string sQCN_Path, ref int iNumOfNVItemValuesLoaded, ref int iResultCode);

        /// <summary>
        /// A byte[] is blittable, so the runtime pins it and passes its address. No length is
        /// passed, and the result byte comes back by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_SPC_F(IntPtr hResourceContext, byte[] iSPC, ref byte piSPC_Result);
        /// <summary>
        /// Two strings go in, the local path first and the EFS path second, both as ANSI copies.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_Efs2PutItem(IntPtr hResourceContext, string LocalFile, string EFSFile);

        /// <summary>
        /// iSize is a 4-byte unsigned count passed beside the data string and before the EFS path.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EfsWriteMem(IntPtr hResourceContext, string LocalMem, uint iSize, string EFSFile);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_WriteNVsToMobile(IntPtr hResourceContext, ref int iResultCode);
        /// <summary>
        /// The operating mode comes back as a uint by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_GetPhoneOperatingMode(IntPtr hResourceContext, ref uint piPhoneMode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_GetNVValueStringByNVID(IntPtr hResourceContext, int iNVId, ref char iNVValueStrBuffer, ref int iSzOfStrBuffer, int iMapping, int iEncoding, ref int iResultCode);
        /// <summary>
        /// The value string goes in through a StringBuilder, and the mapping and encoding are
        /// 4-byte ints.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_SetNVValueStringByNVID(IntPtr hResourceContext, int iNVId, StringBuilder iNVValueStr, int iMapping, int iEncoding, ref int iResultCode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_WriteNVItemToMobileByNVID(IntPtr hResourceContext, int iNVId, ref int iResultCode);
        /// <summary>
        /// iSzOfBuffer is passed by reference, so it carries the buffer size in and can carry a
        /// different size out. iNVValueBuffer takes the first element of a byte array at least that
        /// long.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_GetNVValueByteStreamByNVID(IntPtr hResourceContext, int iNVId, ref byte iNVValueBuffer, ref int iSzOfBuffer, ref int iResultCode);
        /// <summary>
        /// Addressed by index rather than by NV id, with the size passed by value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_SetNVValueByteStreamByIndex(IntPtr hResourceContext, int iIndex, ref byte iNVValueBuffer, int iSzOfBuffer, ref int iResultCode);
        /// <summary>
        /// Takes no context and returns a byte, unlike QLIB_DisconnectServer, which returns
        /// nothing.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DisconnectAllServers();
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_ClearNVDefinition(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_ClearNVValues(IntPtr hResourceContext);
        /// <summary>
        /// eMode is marshaled as a 4-byte signed int.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_CONTROL_F(IntPtr hResourceContext, [MarshalAs(UnmanagedType.I4)] int eMode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_SET_TX_BANDWIDTH(IntPtr hResourceContext, byte itxChanBW);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_SET_RX_BANDWIDTH(IntPtr hResourceContext, byte irxChanBW);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_SET_NET_SIG_VALUE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iNS, [MarshalAs(UnmanagedType.U2)] ref ushort iFTM_Error_Code);
        /// <summary>
        /// Four byte arguments in order: waveform, PUSCH RB count, PUCCH RB count and PUSCH start
        /// index, each limited to 0 to 255.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_SET_TX_WAVEFORM(IntPtr hResourceContext, byte iTxWaveform, byte inumRBsPUSCH, byte inumRBsPUCCH, byte iPUSCHStartRBIndex);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TX_GAIN_INDEX(IntPtr hResourceContext, ushort iTxGainIndex);
        /// <summary>
        /// iRsvd is a ushort that comes first, and the other three settings are single bytes.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_CONFIGURE_TX_SWEEP_CAL(IntPtr hResourceContext, ushort iRsvd, [MarshalAs(UnmanagedType.U1)] byte iTimeInterval, [MarshalAs(UnmanagedType.U1)] byte iGainIndexStepSize, [MarshalAs(UnmanagedType.U1)] byte iNumofHDETReadingsPerStep);
        /// <summary>
        /// iKey is a 4-byte int and iHold a byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_HS_KEY_F(IntPtr hResourceContext, int iKey, byte iHold);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_STOP_TX_WAVEFORM(IntPtr hResourceContext);
        /// <summary>
        /// iListSize is the only count passed beside four first-element references, a ushort array
        /// followed by three byte arrays, so each array needs at least iListSize elements.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_DA_CAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iListSize, ref ushort aiSegLength, ref byte aiRgi, ref byte aiGsmMode, ref byte aiPaRange);
        /// <summary>
        /// The NV output is a raw IntPtr while the result struct goes by reference, so the NV block
        /// lives in memory that the caller allocates, reads back and frees.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_Tx_DA_Cal_Results(IntPtr hResourceContext, ushort iNvModeId, ref QMSL_GSM_DA_Cal_Result aGSM_DA_Cal, IntPtr aGSM_DA_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_GSM_LINEAR_PA_RANGE(IntPtr hResourceContext, ushort iSlotNum, ushort iPaRange);
        /// <summary>
        /// The four sweep settings are uints passed by value, and piDigScale is a single uint
        /// reference written back.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_TX_CFG2_AMAM_SWEEP_V2(IntPtr hResourceContext, uint iDcDuration, uint iEdgeDuration, uint iCalRgi, uint iWaveformType, ref uint piDigScale);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_GSM_Tx_Linear_Process_Swapped_PreDist_Cal_Results(IntPtr hResourceContext, ushort iNvModeId, IntPtr aGSM_PreDist_Cal, ref QMSLWrapper.QMSL_GSM_PreDist_Cal_NV_Chan_struct aGSM_PreDist_Cal_NV, byte bCachedByNVManager);
        /// <summary>
        /// Takes both the DA result struct and the predistortion pointer. The IQ-only variant that
        /// follows drops the DA struct and is otherwise the same.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_GSM_Tx_DA_Cal_IQ_Predist_Cal_Generate_NV(IntPtr hResourceContext, ushort iNvModeId, byte iChainId, ref QMSLWrapper.QMSL_GSM_DA_Cal_Result aGSM_DA_Cal, IntPtr aGSM_PreDist_Cal, ref QMSLWrapper.QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_GSM_Tx_IQ_Predist_Cal_Generate_NV(IntPtr hResourceContext, ushort iNvModeId, byte iChainId, IntPtr aGSM_PreDist_Cal, ref QMSLWrapper.QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// piLength and piStatus are in/out ushort references, and retType comes last.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_API_ReadEnvGainNV(IntPtr hResourceContext, ushort iItemID, ref byte pItemData, ref ushort piLength, ref ushort piStatus, ushort retType);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_RF_POWER_MODE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.I1)] byte iMode);
        /// <summary>
        /// These three XO imports share one request and one response struct type, so one pair of
        /// variables can be reused across them.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_DO_ENH_XO_DC_CAL_V2(IntPtr hResourceContext, ref QMSLWrapper.FTM_ENH_XO_Cal_Request pFTM_ENH_XO_Cal_Request, ref QMSLWrapper.FTM_XO_Cal_Response_v2 pFTM_XO_Cal_Response_v2);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_DO_ENH_XO_FT_COLLECT_SAMPLE_V2(IntPtr hResourceContext, ref QMSLWrapper.FTM_ENH_XO_Cal_Request pFTM_ENH_XO_Cal_Request, ref QMSLWrapper.FTM_XO_Cal_Response_v2 pFTM_XO_Cal_Response_v2);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_DO_ENH_XO_FT_CURVE_CAL_V2(IntPtr hResourceContext, ref QMSLWrapper.FTM_ENH_XO_Cal_Request pFTM_ENH_XO_Cal_Request, ref QMSLWrapper.FTM_XO_Cal_Response_v2 pFTM_XO_Cal_Response_v2);
        /// <summary>
        /// The command is a ushort and the version a byte, placed before the request and response
        /// structs.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_XO_CALIBRATION(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort xo_cal_command, [MarshalAs(UnmanagedType.U1)] byte xo_cal_version, ref QMSLWrapper.ftm_xo_cal_parameter_type pFTM_XO_Cal_Request, ref QMSLWrapper.FTM_XO_Cal_Response_v2 pFTM_XO_Cal_Response_v2);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_ENH_THERM(IntPtr hResourceContext, ref uint iThermValue);
        /// <summary>
        /// Adds device and RF mode bytes to QLIB_FTM_GET_ENH_THERM. Both return the reading through
        /// a uint reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_UNIFIED_ENH_THERM(IntPtr hResourceContext, byte iDevice, byte iRfMode, ref uint iThermValue);
        /// <summary>
        /// Measurement and NV structs go by reference, followed by the one-byte cache flag.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Internal_Thermistor_Calibration_Results(IntPtr hResourceContext, ref QMSLWrapper.QMSL_Internal_Thermistor_Cal_Meas_struct pInt_Therm_Cal_Meas, ref QMSLWrapper.QMSL_Internal_Thermistor_Cal_NV_struct pInt_Therm_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// piRfModeList and piKvChanCode are first-element references into caller arrays, and
        /// iNumBands is the count passed beside them.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_DO_TX_KV_CAL_V2(IntPtr hResourceContext, ushort iNumBands, ushort iNumTxCycles, ushort iNumMeas, ref ushort piRfModeList, ref ushort piKvChanCode);
        /// <summary>
        /// The status byte is passed by reference with MarshalAs U1, which matches the default
        /// width of a byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EFS2_SyncWithWait(IntPtr hResourceContext, StringBuilder sFilePath, [MarshalAs(UnmanagedType.U4)] uint iTimeOut_ms, [MarshalAs(UnmanagedType.U1)] ref byte piExecutionStatus);
        /// <summary>
        /// The four segment flags are C# bools forced to one byte each by MarshalAs U1. Without
        /// that attribute, a bool parameter is marshaled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GENERATE_OPCODE(IntPtr hResourceContext, ref QMSLWrapper.FTM_Cal_Sweep_Request sweep_req, [MarshalAs(UnmanagedType.U1)] bool rfmode_seg, [MarshalAs(UnmanagedType.U1)] bool tuning_seg, [MarshalAs(UnmanagedType.U1)] bool rx_cfg_seg, [MarshalAs(UnmanagedType.U1)] bool rx_meas_seg);
        /// <summary>
        /// sweep_req is passed by reference and num_seg as a 4-byte uint. The same struct type and
        /// count reappear in the results imports that follow.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CFG_AND_EXEC_CAL_SWEEP(IntPtr hResourceContext, ref QMSLWrapper.FTM_Cal_Sweep_Request sweep_req, [MarshalAs(UnmanagedType.U4)] uint num_seg, [MarshalAs(UnmanagedType.U1)] bool is_Last_Sweep, [MarshalAs(UnmanagedType.U1)] bool enableDbgMsgs);
        /// <summary>
        /// sweep_resp is a raw pointer, so the response area is unmanaged memory that the caller
        /// allocates.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_CAL_SWEEP_RESULTS(IntPtr hResourceContext, IntPtr sweep_resp, ref QMSLWrapper.FTM_Cal_Sweep_Request sweep_req, [MarshalAs(UnmanagedType.U4)] uint num_seg);
        /// <summary>
        /// The V2 form adds two uint error codes by reference at the end.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_CAL_SWEEP_RESULTS_V2(IntPtr hResourceContext, IntPtr sweep_resp, ref QMSLWrapper.FTM_Cal_Sweep_Request sweep_req, [MarshalAs(UnmanagedType.U4)] uint num_seg, [MarshalAs(UnmanagedType.U4)] ref uint ErroCode1, [MarshalAs(UnmanagedType.U4)] ref uint ErrorCode2);
        /// <summary>
        /// Request, response and NV blocks are raw pointers to caller-allocated memory. numLin
        /// comes back through a ushort reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Complete_TxRxCal(IntPtr hResourceContext, ushort iNvModeId, IntPtr aFTM_Request, IntPtr aFTM_Response, IntPtr aTx_NV_Structure, [MarshalAs(UnmanagedType.U2)] ushort numRecords, ref QMSLWrapper.QMSL_Tx_Cal_NV_Gen_Info aTx_Lin_Cal_NV_Info, ref ushort numLin, [MarshalAs(UnmanagedType.U2)] ushort iNVPath, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Same signature as QLIB_RFCAL_Complete_TxRxCal, so the caller chooses between them only
        /// by name.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Complete_TxRxCal_Rev2(IntPtr hResourceContext, ushort iNvModeId, IntPtr aFTM_Request, IntPtr aFTM_Response, IntPtr aTx_NV_Structure, [MarshalAs(UnmanagedType.U2)] ushort numRecords, ref QMSLWrapper.QMSL_Tx_Cal_NV_Gen_Info aTx_Lin_Cal_NV_Info, ref ushort numLin, [MarshalAs(UnmanagedType.U2)] ushort iNVPath, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Request and response sizes are signed 16-bit values, so at most 32767 bytes can be
        /// described either way. piResponseSize is by reference, so it can carry the buffer size in
        /// and the received size out, and both byte references take first elements of caller
        /// arrays.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_SendSync(IntPtr hResourceContext, short iRequestSize, ref byte piRequestBytes, ref short piResponseSize, ref byte piResponseBytes, [MarshalAs(UnmanagedType.U4)] uint iTimeout);
        /// <summary>
        /// sTestResult is an sbyte reference. The three error codes are bytes and the three
        /// measurements are ints.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_Self_Test(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte bCheckSWP1, [MarshalAs(UnmanagedType.U1)] byte bCheckSWP2, ref sbyte sTestResult, ref byte piErrorCodeNFCEE, ref byte piErrorCodeRfOsc, ref byte piErrorCodeCarrierDet, ref int piNFCEE, ref int piRfOsc, ref int piCarrierDet);
        /// <summary>
        /// The command length goes by value and the response length by reference, both as signed
        /// shorts, with first-element byte references for the data.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_NFCC_CMD_RSP(IntPtr hResourceContext, short Nfc_nfcc_cmd_len, ref byte pNfc_nfcc_cmd, ref short pNfc_nfcc_rsp_len, ref byte pNfc_nfcc_rsp);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_EnableLogs(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_GetAllNtfLogs_String(IntPtr hResourceContext, ref char sNtfLogs);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_ClearNtfLogs(IntPtr hResourceContext);
        /// <summary>
        /// The input count and address list go in, and the status, output count, addresses and
        /// values come back through byte references.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_I2C_SLAVE_READ(IntPtr hResourceContext, byte Nfc_i2c_slave_id, byte Nfc_nb_reg_reads_in, ref byte pNfc_i2c_reg_addr_in, ref byte pNfc_i2c_slave_status, ref byte pNfc_nb_reg_reads_out, ref byte pNfc_i2c_reg_addr_out, ref byte pNfc_i2c_reg_val_out);
        /// <summary>
        /// The write count is one byte, and the address and value references point at parallel
        /// caller arrays.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_I2C_SLAVE_WRITE(IntPtr hResourceContext, byte Nfc_i2c_slave_id, byte Nfc_nb_reg_writes, ref byte pNfc_i2c_reg_addr, ref byte pNfc_i2c_reg_val, ref byte pNfc_i2c_slave_status);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_NFC_SWP1_Detect(IntPtr hResourceContext, ref int iSWP1Detected, ref sbyte sSWP1Detect, ref int piErrorCode);

        /// <summary>
        /// Same signature as QLIB_SendSync, so the two can be swapped without changing the
        /// arguments.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_SendRAW(IntPtr hResourceContext, short iRequestSize, ref byte piRequestBytes, ref short piResponseSize, ref byte piResponseBytes, [MarshalAs(UnmanagedType.U4)] uint iTimeout);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_SetPacketMode(IntPtr hResourceContext, byte iPacketMode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_SET_LINEAR_RGI(IntPtr hResourceContext, ushort iSlotNum, ushort iRgiIndex, ushort iModType);
        /// <summary>
        /// The calibration type is a single byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_DO_SELF_CAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iCal_Type);
        /// <summary>
        /// iStatus is a byte reference here, unlike the ushort status used by the DIAG NV calls.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_GetNVItem(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iNVEnum, ref byte iStatus, ref QMSLWrapper.QMSL_RFCAL_NV_Item pNVItem);
        /// <summary>
        /// Answers through the returned byte alone.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_NV_Manager_IsNVItemManaged(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iNVEnum);
        /// <summary>
        /// iCount comes back as a byte, so at most 255 values can be reported through iDVGAarray, a
        /// first-element ushort reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA_API2_CALIBRATE_DVGA(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iPath, short iInputPower, ref byte iCount, ref ushort iDVGAarray);
        /// <summary>
        /// iSizeOfBLOB is a byte reference, so the reported size cannot exceed 255.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA_API2_CALIBRATE_INTELLICEIVER(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iPath, short iInputPower, ref byte iSizeOfBLOB, ref byte iCalibrationBLOC);
        /// <summary>
        /// The value struct and NV item go by reference, followed by the cache flag.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Rx_Intelliceiver_Cal_Results(IntPtr hResourceContext, ushort iNvModeId, ref QMSL_CDMA_Intelliceiver_Value aIntelliceiverValue, ref QMSL_RFCAL_NV_Item aIntelliceiver_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Takes no context: the band is a ushort and the channel a uint, and the result is
        /// returned as a double.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern double QLIB_Band_Helper_CalculateULFrequency(ushort iBand, uint iChannel);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern double QLIB_Band_Helper_CalculateDLFrequency(ushort iBand, uint iChannel);
        /// <summary>
        /// Two ushort channels, channel 0 first and then channel 1.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_MULTI_CHAN(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iChannel0, [MarshalAs(UnmanagedType.U2)] ushort iChannel1);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_SMPS_PA_BIAS_VAL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iPA_Bias_Value);
        /// <summary>
        /// Both the AGC and the dBm readings come back as ushort.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_RX_LEVEL_DBM(IntPtr hResourceContext, ref ushort piRX_AGC, ref ushort piRX_Power_dBm, ref ushort iFTM_Erroe_Code);
        /// <summary>
        /// piNumChains comes back by reference, and each of four chains has a signed short AGC and
        /// a byte LNA state reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_GET_RXAGC_DATA(IntPtr hResourceContext, byte iRxChainMask, ref byte piNumChains, ref short piRx0AGC, ref byte piRx0LnaState, ref short piRx1AGC, ref byte piRx1LnaState, ref short piRx2AGC, ref byte piRx2LnaState, ref short piRx3AGC, ref byte piRx3LnaState);
        /// <summary>
        /// The expected power is a signed short, and the chosen LNA range comes back through a byte
        /// reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_SET_LNA_STATE_DBM(IntPtr hResourceContext, short iExpected_RX_Power_dBm, ref byte iSelected_LNA_Range, ref ushort iFTM_Error_Code);
        /// <summary>
        /// RSSI comes back as an 8-byte ulong.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_RSSI(IntPtr hResourceContext, ref ulong piRssiValue);
        /// <summary>
        /// Expected power is declared ushort, so a negative value is passed as its 16-bit
        /// two's-complement pattern: unchecked((ushort)-1600) is 63936.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_SETUP_RX_BURST_FOR_EXPECTED_PWR(IntPtr hResourceContext, ushort iExpected_RX_Power_dbm16, ushort iNumber_of_Averages, ref ushort iFTM_Error_Code);
        /// <summary>
        /// The measured value is a ushort and the raw RSSI a ulong, both by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_GET_MEAS_PWR(IntPtr hResourceContext, ref ushort iMeasured_Dbm16_Value, ref ulong iRaw_RSSI, ref ushort iFTM_Error_Code);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_CHANGE_RX_DIVERSITY(IntPtr hResourceContext, byte bSysMode, byte bChainSelection);

        /// <summary>
        /// The enum is marshaled as its underlying integer type, and no context is taken.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void QLIB_SetTargetType(QLIB_TargetType_Enum iTargetType);

        // WLAN

        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_START(IntPtr hResourceContext, int wlanID);
        /// <summary>
        /// The antenna selector is a uint.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_WCN_ANTENNA_SELECT(IntPtr hResourceContext, uint Antenna);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_STOP(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_ENABLE_CHAINS(IntPtr hResourceContext, uint iChain);
        /// <summary>
        /// V2 adds channelBondingState after the channel.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_CHANNEL_V2(IntPtr hResourceContext, uint iChannel, uint channelBondingState);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_CHANNEL(IntPtr hResourceContext, uint iChannel);
        /// <summary>
        /// Frame count, spacing, rate and preamble are 8-byte ulongs, the payload size is a ushort,
        /// and the FCS flag is a byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_TX_FRAME(IntPtr hResourceContext, ulong iNumTestFrame, ushort iPayloadSize, ulong iFrameSpacing, byte iFCSCal, ulong iRate, ulong iPreamble);
        /// <summary>
        /// V2 inserts a payload type byte and a fill byte after the payload size.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_TX_FRAME_V2(IntPtr hResourceContext, ulong iNumTestFrame, ushort iPayloadSize, byte iPayloadType, byte iPayloadFillByte, ulong iFrameSpacing, byte iFCSCal, ulong iRate, ulong iPreamble);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_CLOSE_TPC_LOOP_V2(IntPtr hResourceContext, byte close);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_PKT_TX_GAIN_INDEX(IntPtr hResourceContext, byte index);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_TX_PKT_START_STOP(IntPtr hResourceContext, byte iStart);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_PWR_INDEX_SOURCE(IntPtr hResourceContext, ulong source);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_ENABLE_DPD(IntPtr hResourceContext, byte enable);
        /// <summary>
        /// The power is an 8-byte double.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WLAN_GEN6_SET_CLOSED_LOOP_POWER(IntPtr hResourceContext, double PowerIndBm);

        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_BT_HCI_Reset(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_BT_PROD_TEST_SUBCOMMAND_TEST_STOP(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_BT_Enable_Bluetooth(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_BT_SET_CHIP_ID(IntPtr hResourceContext, int bluetoothChipID);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_BT_SET_LegacyLoggingMode(IntPtr hResourceContext, int bluetoothLegacyLoggingEnable);
        /// <summary>
        /// Two byte[] arguments are pinned and passed by address with no lengths. The payload
        /// length is the only ushort, and the rest are single bytes.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX(IntPtr hResourceContext,
            byte[] ihopChannels,
            byte itransmitPattern, byte ipacketType, byte idataWhiteningEnable, byte itransitOutputPower, byte ireceiverHighGainEnable,
            byte[] itragetDeviceAddress,
            byte ihoppingEnable, [MarshalAs(UnmanagedType.U2)] ushort ipayloadLength, byte ilogicalTransportAddress);

        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_AssignBCCH(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iChannel, byte iBand);
        /// <summary>
        /// Each narrow value is annotated U1 or U2, which matches the byte and ushort widths.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_Handover_NoLoopbackConfig(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iChannel, [MarshalAs(UnmanagedType.U1)] byte iBand, [MarshalAs(UnmanagedType.U1)] byte iTSC, [MarshalAs(UnmanagedType.U1)] byte iSlot, [MarshalAs(UnmanagedType.U1)] byte iMode, [MarshalAs(UnmanagedType.U1)] byte iPowerLevel);
        /// <summary>
        /// The timeout is annotated U8, a full 8-byte ulong.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_StartSession(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U8)] ulong iTimeOut_ms);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_StopSession(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_ConfigLoopbackType(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iLoopbackType);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_ClearStatus(IntPtr hResourceContext);
        /// <summary>
        /// aiTFCS_Config is a pinned byte array passed with no length.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte eTFCS_Select,
            byte[] aiTFCS_Config);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_StartSession(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U8)] ulong iTimeOut_ms);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_StopSession(IntPtr hResourceContext);
        /// <summary>
        /// Ten positional arguments of mixed byte, uint and ushort widths, so each must be given in
        /// exactly this order.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_Handover(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iRMC_Type, [MarshalAs(UnmanagedType.U1)] byte iUL_MaxTxPwr,
            [MarshalAs(UnmanagedType.U4)] uint iUL_DPCH_ScrCode, [MarshalAs(UnmanagedType.U1)] byte iUL_PCA, [MarshalAs(UnmanagedType.U1)] byte iUL_TPC_StepSize,
            [MarshalAs(UnmanagedType.U2)] ushort iDL_PriCPICH_Scr_Code, [MarshalAs(UnmanagedType.U2)] ushort iDL_ChanCode, [MarshalAs(UnmanagedType.U1)] byte iBetaC, [MarshalAs(UnmanagedType.U1)] byte iBetaD, [MarshalAs(UnmanagedType.U2)] ushort iChannel);
        /// <summary>
        /// The status struct goes by reference, and the three counters are 4-byte unsigned values.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_DoMeasurement(IntPtr hResourceContext, ref SE_BER_Status pSE_BER_State, [MarshalAs(UnmanagedType.U4)] uint iSE_BER_Loopback_Type, [MarshalAs(UnmanagedType.U4)] uint iMeasurementCount, [MarshalAs(UnmanagedType.U4)] uint iTimeOut_ms);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_AcquirePilot(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iChannel);
        /// <summary>
        /// Takes the same leading arguments as QLIB_FTM_WCDMA_BER_Handover, then the signed short
        /// iDPCCH_PowerOffset and the five bytes n_312 to t_313, with iChannel still last.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_Handover_V2B(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iRMC_Type, [MarshalAs(UnmanagedType.U1)] byte iUL_MaxTxPwr,
            [MarshalAs(UnmanagedType.U4)] uint iUL_DPCH_ScrCode, [MarshalAs(UnmanagedType.U1)] byte iUL_PCA, [MarshalAs(UnmanagedType.U1)] byte iUL_TPC_StepSize,
            [MarshalAs(UnmanagedType.U2)] ushort iDL_PriCPICH_Scr_Code, [MarshalAs(UnmanagedType.U2)] ushort iDL_ChanCode, [MarshalAs(UnmanagedType.U1)] byte iBetaC, [MarshalAs(UnmanagedType.U1)] byte iBetaD, [MarshalAs(UnmanagedType.I2)] short iDPCCH_PowerOffset,
            [MarshalAs(UnmanagedType.U1)] byte n_312, [MarshalAs(UnmanagedType.U1)] byte n_313,
            [MarshalAs(UnmanagedType.U1)] byte n_315, [MarshalAs(UnmanagedType.U1)] byte t_312,
            [MarshalAs(UnmanagedType.U1)] byte t_313, [MarshalAs(UnmanagedType.U2)] ushort iChannel);
        /// <summary>
        /// In order: frames per log, PN sequence type, inversion byte, two acquisition ushorts, a
        /// uint loopback type and a ushort MCS.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_Start_Log(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iFramesPerLog,
            [MarshalAs(UnmanagedType.U2)] ushort iPnSeqType, [MarshalAs(UnmanagedType.U1)] byte bPnInverted, [MarshalAs(UnmanagedType.U2)] ushort iAcqThreshold, [MarshalAs(UnmanagedType.U2)] ushort iAcqLostWm,
           [MarshalAs(UnmanagedType.U4)] uint iSE_BER_Loopback_Type, [MarshalAs(UnmanagedType.U2)] ushort iMCS);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_Stop_Log(IntPtr hResourceContext);
        /// <summary>
        /// These EFS imports take paths as StringBuilders, so the text is copied in as ANSI and any
        /// native write-back is limited to Capacity.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EfsDelTree(IntPtr hResourceContext, StringBuilder sFolderPath);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EfsDelete(IntPtr hResourceContext, StringBuilder sFileName);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EfsRmDir(IntPtr hResourceContext, StringBuilder sEFS_Folder);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EfsRmTree(IntPtr hResourceContext, StringBuilder sEFS_Folder);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_EfsDirectory(IntPtr hResourceContext, StringBuilder sEFS_Folder);
        /// <summary>
        /// Two flag bytes come first, then the override data goes in while the result code and NV
        /// data come back through references.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SET_TUNER_TUNE_CODE_OVERRIDE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iOverride_Flag, [MarshalAs(UnmanagedType.U1)] byte iCommand_Version, ref byte pOverride_data, ref ushort iResultCode, ref byte pNVData);
        /// <summary>
        /// iData is a single byte reference, and iAddress is the only 2-byte argument.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_RFFE_READWRITE_CMD(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iExtMode, [MarshalAs(UnmanagedType.U1)] byte iReadWrite, [MarshalAs(UnmanagedType.U1)] byte iChannel, [MarshalAs(UnmanagedType.U1)] byte iSlave, [MarshalAs(UnmanagedType.U2)] ushort iAddress, ref byte iData, [MarshalAs(UnmanagedType.U1)] byte iHalfSpeed);
        /// <summary>
        /// Records go as a raw pointer here, unlike QLIB_FTM_CFG_AND_EXEC_CAL_SWEEP, which takes a
        /// struct by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CFG_AND_EXEC_ESC_SWEEP(IntPtr hResourceContext, IntPtr sweep_rec, uint num_seg, [MarshalAs(UnmanagedType.U1)] bool is_Last_Sweep, [MarshalAs(UnmanagedType.U1)] bool enableDbgMsgs);
        /// <summary>
        /// Returns an 8-byte error code and a ushort segment number by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_ESC_SWEEP_RESULTS(IntPtr hResourceContext, IntPtr sweep_rec, uint num_seg, ref ulong err_code, ref ushort err_seg_num);
        /// <summary>
        /// Four ushorts are followed by six IntPtr blocks, all in caller-allocated memory.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Generate_ESC_Tx_NV(IntPtr hResourceContext, ushort iNvModeId, ushort iNVPath, ushort numRecords, ushort refChan, ushort upperBoundChan, IntPtr hdetNVParams, IntPtr hdetNVRes, IntPtr limVsFreqNv, IntPtr sweep_rec, IntPtr aESC_Cal_NV, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// Three IntPtr blocks follow the four ushorts, with the cache flag last.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Generate_ESC_Rx_NV(IntPtr hResourceContext, ushort iNvModeId, ushort iNVPath, ushort numRecords, ushort refChan, IntPtr aCal_Sweep_Records, IntPtr aRX_DVGA_LNA_Cal_NV, IntPtr aRx_NV_Channels, [MarshalAs(UnmanagedType.U1)] byte bCachedByNVManager);
        /// <summary>
        /// adRawX and aiRawY are first-element references paired with iNumRawData, and aInputX and
        /// aOutputY are paired with iNumDataPoint. The min and max ints are passed by value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_LinearInterpolation(IntPtr hResourceContext, ref double adRawX, ref int aiRawY, int iNumRawData, ref double aInputX, ref int aOutputY, int iNumDataPoint, int iMinValue, int iMaxValue);
        /// <summary>
        /// X and Y pair with iInLen, while X1 and Y1 pair with iOutLen, all as first-element double
        /// references.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_Interpolate(IntPtr hResourceContext, ref double X, ref double Y, ushort iInLen, ref double X1, ushort iOutLen, ref double Y1);
        /// <summary>
        /// Same shape as QLIB_RFCal_Interpolate, with uint bias values in place of doubles on the Y
        /// side.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_Interpolate_Bias_with_Icq(IntPtr hResourceContext, ref double powerChar, ref uint icqBiasChar, ushort iInLen, ref double powerInterp, ushort iOutLen, ref uint icqBiasInterp);
        /// <summary>
        /// Writes into the record passed by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GENERATE_ESC_OPCODE(IntPtr hResourceContext, ref cal_sweep_record sweep_rec);
        /// <summary>
        /// Request and response are separate structs passed by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GET_RFFE_DEVICE_INFO(IntPtr hResourceContext, ref FTM_GET_RFFE_DEVICE_INFO_Request pFTM_GET_RFFE_DEVICE_INFO_Request, ref FTM_GET_RFFE_DEVICE_INFO_Response pFTM_GET_RFFE_DEVICE_INFO_Response);
        /// <summary>
        /// iResponse is one byte returned by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_DO_RSB_TXLO_CAL(IntPtr hResourceContext, ref QMSLWrapper.QMSL_FTM_RSB_TXLO_PKT_TYPE pQMSL_FTM_RSB_TXLO_PKT_TYPE, ref byte iResponse);
        /// <summary>
        /// C# overload: the entry point is shared with the next two declarations, and the compiler
        /// picks one by the type of the response variable passed. Each response struct is marshaled
        /// by its own layout, so the caller must use the overload whose struct matches the data the
        /// native side returns.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_ENH_INTERNAL_DEVICE_CAL(IntPtr hResourceContext, ref QMSLWrapper.common_enh_internal_device_cal enh_internal_device_cal, ref QMSLWrapper.common_enh_internal_device_resp_DC enh_internal_device_resp);
        /// <summary>
        /// Overload for the droop response struct.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_ENH_INTERNAL_DEVICE_CAL(IntPtr hResourceContext, ref QMSLWrapper.common_enh_internal_device_cal enh_internal_device_cal, ref QMSLWrapper.common_enh_internal_device_resp_Droop enh_internal_device_resp);
        /// <summary>
        /// Overload for the RSB response struct.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_ENH_INTERNAL_DEVICE_CAL(IntPtr hResourceContext, ref QMSLWrapper.common_enh_internal_device_cal enh_internal_device_cal, ref QMSLWrapper.common_enh_internal_device_resp_RSB enh_internal_device_resp);
        /// <summary>
        /// The two structs come last, after the cache flag, unlike most RFCAL imports, where the
        /// flag is the final argument.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCAL_Generate_FBRX_DC_NV(IntPtr hResourceContext, ushort iNvModeId, ushort iNVPath, byte num_Gain_States, byte tech, byte bCachedByNVManager, ref QMSLWrapper.fb_dc_resp DC_Cal_Results, ref QMSLWrapper.QMSL_DC_CAL_NV_RESULT DC_Cal_NV);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_GSM_Tx_DA_Cal_Generate_NV(IntPtr hResourceContext, ushort iNvModeId, byte iChainId, ref QMSLWrapper.QMSL_GSM_DA_Cal_Result aGSM_DA_Cal, ref QMSLWrapper.QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV, byte bCachedByNVManager);
        /// <summary>
        /// iDataSz and maxDIAGTransferSize are both ushorts, so neither can exceed 65535.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CALL_RFNV_WRITE_V2(IntPtr hResourceContext, ushort iRFNV_ID, ref byte pData, ushort iDataSz, ushort maxDIAGTransferSize, ref ushort iFTM_Error_Code);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_V4_DISABLE_PREDIST(IntPtr hResourceContext, ushort iGSM_ChainID);
        /// <summary>
        /// The command buffer is a raw pointer with a ushort length. GSM_V4_TEMP_CMD_BUFF_SIZE
        /// (15500) fits below the 65535 limit.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_V4_CAL(IntPtr hResourceContext, IntPtr aGSM_V4_Cal_CMD, ushort iGSM_V4_Cal_CMD_Len);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_V4_CAL_EXECUTE_SWEEP(IntPtr hResourceContext);
        /// <summary>
        /// Results come back through a struct passed by reference, whose layout must match the
        /// native type.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_V4_CAL_GET_RESULTS(IntPtr hResourceContext, ref QMSLWrapper.GSM_V4_FTM_CMD_Response_Type psGSM_V4_Cal_FTM_Results);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_V4_CAL_CLEANUP(IntPtr hResourceContext);
        /// <summary>
        /// iOrgPayloadSize is a 4-byte uint passed by value among the struct references.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_GSM_V4_Cal_Tx_Generate_NV(IntPtr hResourceContext, ushort iNvModeId, byte iChainId, ref QMSLWrapper.QMSL_GSM_V4_PCL_Cal_Result aGSM_V4_PCL_Cal, ref QMSLWrapper.QMSL_GSM_EnhLinTx_Cal_Control aGSM_V4_DPD_Control, ref QMSLWrapper.QMSL_GSM_EnhLinTx_Cal_Data aGSM_V4_DPD_Data, ref QMSLWrapper.QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV, uint iOrgPayloadSize, byte bCachedByNVManager);
        /// <summary>
        /// Each measurement count precedes its first-element reference: numGsmMeas pairs with
        /// gsmMeas and numEdgeMeas with edgeMeas.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_GSM_Tx_Enh_Cal_Generate_NV(IntPtr hResourceContext, ushort iNvModeId, byte iChainId, uint numGsmMeas, ref QMSLWrapper.QMSL_DA_Measurement gsmMeas, uint numEdgeMeas, ref QMSLWrapper.QMSL_DA_Measurement edgeMeas, ref QMSLWrapper.QMSL_GSM_EnhLinTx_Cal_Control aGSM_EnhLinTx_Control, ref QMSLWrapper.QMSL_GSM_EnhLinTx_Cal_Data aGSM_EnhLinTx_Data, ref QMSLWrapper.QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV, byte bCachedByNVManager);
        /// <summary>
        /// Takes the same PCL result struct as the V4 generator, without the DPD control and data
        /// structs.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_RFCal_GSM_Tx_DA_Cal_Generate_NV_PCL(IntPtr hResourceContext, ushort iNvModeId, byte iChainId, ref QMSLWrapper.QMSL_GSM_V4_PCL_Cal_Result aGSM_PCL_Cal, ref QMSLWrapper.QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV, uint iOrgPayloadSize, byte bCachedByNVManager);

        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_SetSequencerMode(IntPtr hResourceContext, byte bSequencerRunningOnPC);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_ActivateBatchMode(IntPtr hResourceContext);
        /// <summary>
        /// The new size is a ushort, so it cannot exceed 65535.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_Resize_Commnad_Buffer(IntPtr hResourceContext, ushort iNewSize);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_CLEAR_QUEUE(IntPtr hResourceContext, ref ushort iFTM_Error_Code);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SECOND_CHAIN_TEST_CALL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iMode);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_EVENT_STATUS_CLEAR_REQ(IntPtr hResourceContext, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_START_MODE_REQ(IntPtr hResourceContext, ref byte iStatus);
        /// <summary>
        /// Frequency and scrambling code are ushorts, and iPN_Pos is a 4-byte unsigned value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_ACQUIRE_REQ(IntPtr hResourceContext, byte iAcqType, byte iAcqMode, ushort iFreq, ushort iScrCode, [MarshalAs(UnmanagedType.U4)] uint iPN_Pos, ref byte iStatus);
        /// <summary>
        /// Takes the same positional order as QLIB_FTM_WCDMA_BER_Handover_V2B plus a trailing
        /// status byte reference. Byte and ushort parameters without MarshalAs keep their natural
        /// 1- and 2-byte widths.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_RMC_DCH_SETUP_REQ_V2B(IntPtr hResourceContext, byte iRMC_Type, byte iUL_MaxTxPwr, [MarshalAs(UnmanagedType.U4)] uint iUL_DPCH_ScrCode, byte iUL_PCA,
            byte iUL_TPC_StepSize, ushort iDL_PriCPICH_Scr_Code, ushort iDL_ChanCode, byte iBetaC, byte iBetaD, short iDPCCH_PowerOffset, byte n_312, byte n_313, byte n_315, byte t_312, byte t_313, ushort iChannel, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_EVENT_STATUS_REQ(IntPtr hResourceContext, byte iEventType, [MarshalAs(UnmanagedType.U4)] uint iTimeOut_MS, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_ADD_TIMING_MARKER(IntPtr hResourceContext, ref ushort iFTM_Error_Code);
        /// <summary>
        /// The wait time is a 4-byte unsigned value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_ADD_WAIT(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U4)] uint iWaitTimeInus, ref ushort iFTM_Error_Code);
        /// <summary>
        /// iUL_Pwr_dBm10 is a signed short, so negative powers can be passed.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_SET_UL_POWER(IntPtr hResourceContext, byte bOverride, short iUL_Pwr_dBm10, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_RX_LEVEL_REQ(IntPtr hResourceContext, byte iRxChain, ref ushort iStatus, ref short iRxAGC, ref short iRxPowerdBm);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_BER_RSCP(IntPtr hResourceContext, ref uint iEcIo_Rx0, ref uint iRSCP_Rx0, ref uint iEcIo_Rx1, ref uint iRSCP_Rx1, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_WCDMA_STOP_MODE_REQ(IntPtr hResourceContext, ref byte iStatus);
        /// <summary>
        /// iSequenceCompleted is a byte reference, reported separately from the error code.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_EXECUTE_QUEUE(IntPtr hResourceContext, ref ushort iFTM_Error_Code, ref byte iSequenceCompleted);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_DeactivateBatchMode(IntPtr hResourceContext);
        /// <summary>
        /// Five values come back: error code, queue item count, executing flag, next id and time
        /// reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_STATUS(IntPtr hResourceContext, ref ushort iFTM_Error_Code, ref uint iQueue_Item_Count, ref byte bIsExecuting, [MarshalAs(UnmanagedType.U4)] ref uint iNext_ID_Number, [MarshalAs(UnmanagedType.U4)] ref uint iTimeRef);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_TIMING_ERROR_INFO(IntPtr hResourceContext, ref byte iTiming_Overrun_Status, ref uint iId_Number_Timing_Overrun, ref uint iTime_Delta_Worst_Case, ref uint iId_Number_Time_Delta_Worst_Case, ref ushort iFTM_Status);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SEQ_Flush_Command_Buffer(IntPtr hResourceContext);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_CONFIGURE_REQUEST(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iPnSeqType, byte bPnInverted, [MarshalAs(UnmanagedType.U2)] ushort iAcqThreshold, [MarshalAs(UnmanagedType.U2)] ushort iAcqLostWm);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_CLEAR_SYNC_STATUS(IntPtr hResourceContext, ref ushort iStatus);
        /// <summary>
        /// Bit counts are uints and dBER is a double, all passed by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_GET_SYNC_STATUS(IntPtr hResourceContext, ref uint iTotal_Bits, ref uint iTotal_Bit_Errors, ref double dBER, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_EVENT_STATUS_CLEAR_REQ(IntPtr hResourceContext, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_EVENT_STATUS_CLEAR_REQ(IntPtr hResourceContext, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_START_MODE_REQ(IntPtr hResourceContext, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_EVENT_STATUS_REQ(IntPtr hResourceContext, byte iEventType, [MarshalAs(UnmanagedType.U4)] uint iTimeOut_MS, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_SELECT_SPECIFIC_BCCH_REQ(IntPtr hResourceContext, ushort iChannel, byte iBand, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_START_GPRS_IDLE_MODE_REQ(IntPtr hResourceContext, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_SE_BER_Configure_EDGE_Expected_MCS(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iMCS);
        /// <summary>
        /// A multi-line signature: TSC, TFI, ushort channel and band byte, then two active-flag and
        /// slot pairs, then the status reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_CONFIGURE_DL_TBF(IntPtr hResourceContext, byte iDL_TSC, byte iDL_TFI, ushort iChannel, byte iBand,
            byte bFirstSlotActive, byte iFirstSlotNum, byte bSecondSlotActive, byte iSecondSlotNum, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_CONFIGURE_UL_TBF(IntPtr hResourceContext, byte iUL_TSC, byte iUSF, byte iGama,
            byte bFirstSlotActive, byte iFirstSlotNum, byte bSecondSlotActive, byte iSecondSlotNum, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_ESTABLISH_SRB_LOOPBACK(IntPtr hResourceContext, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_BER_RX_LEVEL_REQ(IntPtr hResourceContext, ref ushort iStatus, ref uint iRSSIValue, ref short iRxPwr_in10dBm);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_RELEASE_ALL_TBF(IntPtr hResourceContext, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_GSM_STOP_GSM_MODE_REQ(IntPtr hResourceContext, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_EGPRS_BER_EVENT_STATUS_REQ(IntPtr hResourceContext, byte iEventType, [MarshalAs(UnmanagedType.U4)] uint iTimeOut_MS, ref ushort iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_START(IntPtr hResourceContext, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_TDD_CONFIG(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iSubframeAssign, [MarshalAs(UnmanagedType.U1)] byte iSpecialSubFNPatterns, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_ACQ(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iBand, [MarshalAs(UnmanagedType.U2)] ushort iEARFCN, ref uint iStatus);
        /// <summary>
        /// iBSMaxPowerLimit is an sbyte marshaled as I1, the only signed byte in this declaration,
        /// so it ranges from -128 to 127.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_START_DP(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U2)] ushort iCRNTI, [MarshalAs(UnmanagedType.U1)] byte iNetworkSigValue, [MarshalAs(UnmanagedType.I1)] sbyte iBSMaxPowerLimit,
            [MarshalAs(UnmanagedType.U1)] byte iDLLCID, [MarshalAs(UnmanagedType.U1)] byte iULLCID, ref uint iStatus);
        /// <summary>
        /// The Tx level is marshaled I2 as a signed 16-bit value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_CONFIG_UL_POWER(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iTxChain, [MarshalAs(UnmanagedType.U1)] byte iTxPwrCtrlMode, [MarshalAs(UnmanagedType.I2)] short iTxLevel, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_IS_CONNECTED(IntPtr hResourceContext, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_CONFIG_UL_WAVEFORM(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iConfigOverride, [MarshalAs(UnmanagedType.U1)] byte iTxChain, [MarshalAs(UnmanagedType.U1)] byte iStartRB, [MarshalAs(UnmanagedType.U1)] byte iNumRB, [MarshalAs(UnmanagedType.U1)] byte iMCS, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_HANDOVER(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iBand, [MarshalAs(UnmanagedType.U2)] ushort iEARFCN, ref uint pStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_GET_DL_LEVEL(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iRxChain, ref short iRxAGC, ref short iRxLeveldBm10, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_RESET_DL_BLER_REPORT(IntPtr hResourceContext, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_GET_DL_BLER_REPORT(IntPtr hResourceContext, ref uint iTotalBlockReceived, ref uint iTotalBlockError, ref uint iThroughput, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_LTE_RX_TOOL_CHAIN_COMMAND(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte iLTERxChainType);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_STOP(IntPtr hResourceContext, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_NS_IDLE(IntPtr hResourceContext, ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_RF_MODE_EXIT(IntPtr hResourceContext, ref ushort iFTM_Error_Code);
        /// <summary>
        /// The modulation type is marshaled U8 as a full 8-byte value.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_LTE_SET_TX_MODULATION_TYPE(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U8)] ulong iModulationType);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_PILOT_ACQ_V2(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U4)] uint iBand_Class, ushort iCDMA_Freq, [MarshalAs(UnmanagedType.U4)] uint iAcq_Mode, ref byte iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_DEMOD_SYNC_V2(IntPtr hResourceContext, ref byte iStatus);
        /// <summary>
        /// The radio config is a uint, the eleven byte arguments after it are positional, and
        /// iStatus is a uint reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_DEMOD_FCH_V2(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U4)] uint iRadio_Cfg, byte iWalsh, byte iQOF_Mask_ID, byte iBypass_LC, byte iFrame_Offset, byte iSubChan_Gain, byte iFFPC_Enable,
            byte iFPC_Mode, byte iInit_Setpt, byte iOLC_Params_Target_FER, byte iOLC_Params_Min_Setpt, byte iOLC_Params_Max_Setpt, [MarshalAs(UnmanagedType.U4)] ref uint iStatus);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_MOD_FCH_V2(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U4)] uint iRadio_Cfg, byte iFrame_Offset, [MarshalAs(UnmanagedType.U4)] uint iFCH_Rate, byte iEnable_RPC, [MarshalAs(UnmanagedType.U2)] ushort iNum_Preambles, [MarshalAs(UnmanagedType.U4)] uint iTX_Pattern, ref byte iStatus);
        /// <summary>
        /// The power is marshaled I8 as a signed 8-byte long.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_SET_REV_PWR(IntPtr hResourceContext, byte iPower_Type, [MarshalAs(UnmanagedType.I8)] long iRev_Pwr_indBm10);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_RX_LEVEL_REQ(IntPtr hResourceContext, byte iRxChain, ref byte iStatus, ref short iRxAGC, ref short iRxPowerdBm);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_RESET_FCH_STAT(IntPtr hResourceContext);
        /// <summary>
        /// Frame and symbol counts are uints, and the two rates are doubles.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_GET_FCH_STAT(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U4)] ref uint iNumFrame, [MarshalAs(UnmanagedType.U4)] ref uint iFrameError, ref double dFER,
            [MarshalAs(UnmanagedType.U4)] ref uint iNumSymbol, [MarshalAs(UnmanagedType.U4)] ref uint iSymbolError, ref double dSER);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_FTM_FWD_HHO_SC(IntPtr hResourceContext, uint iBand_Class, ushort iCDMA_Freq, byte iEnable_RPC);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_CMD_RELEASE_V2(IntPtr hResourceContext, ref byte iFTM_Error);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(IntPtr hResourceContext, byte iFlag, ref byte piStatus);
        /// <summary>
        /// The RF mode struct is passed by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_GPS_GEN8_PRx_Mode_Config(IntPtr hResourceContext, ref QMSLWrapper.CGPS_Gen8_Rx_RfMode_Struct_type CGPS_Gen8_Rx_RfMode);
        /// <summary>
        /// The capture size is a ushort, and the two results come back by reference as a double and
        /// a uint.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(IntPtr hResourceContext, byte iCollectMode, [MarshalAs(UnmanagedType.U2)] ushort iCaptureSize_kSamples, byte iNumberOfIntegrations, ref double pdCNoDBHz, ref uint piFreqInHz);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_NV_SetTargetSupportMultiSIM(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte bTargetSupportMultiSIM);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_NS_ClearStatus(IntPtr hResourceContext, [MarshalAs(UnmanagedType.U1)] byte bIgnore1stRDA);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_DIAG_FLUSH_BUFFER(IntPtr hResourceContext);
        /// <summary>
        /// A double constant sits between two byte arguments.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_FTM_CDMA2000_NS_Start(IntPtr hResourceContext, byte eDR_Type, double dTurnAroundConstant, [MarshalAs(UnmanagedType.U1)] byte bEnableDiversityAGCLog);
        [DllImport("QMSL_MSVC10R.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte QLIB_QPHONEMS_SwitchToEDL(IntPtr hResourceContext);

        /// <summary>
        /// Private and marked SetLastError, so Marshal.GetLastWin32Error can be read after the
        /// call. The callback delegate is marshaled as a function pointer, and the runtime does not
        /// keep it alive for native code, so the caller must hold a reference to the delegate for
        /// as long as native code may call it or the garbage collector can reclaim it.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr QLIB_QPHONEMS_ConnectServer_Sahara(uint ComPort, ref ulong version, ref ulong msmid, byte getMsmID, int mode, ulong timeout, QPHONEMSCBSWDownloadHandlerCallBack pSWDLCallBack);
        /// <summary>
        /// Returns nothing, so a disconnect through this entry reports no status.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void QLIB_DisconnectServer_Sahara(System.IntPtr hResourceContext);
        /// <summary>
        /// Takes only a port and a callback, and the same delegate lifetime rule applies.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr QLIB_QPHONEMS_ConnectServer_FireHose(uint ComPort, QPHONEMSCBSWDownloadHandlerCallBack pSWDLCallBack);
        /// <summary>
        /// Replaces the callback on an existing context, so the new delegate must also stay
        /// referenced.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void QLIB_QPHONEMS_SaharaConfigureCallback(IntPtr hResourceContext, QPHONEMSCBSWDownloadHandlerCallBack pSWDLCallBack);
        /// <summary>
        /// timeout is a uint here, but the Sahara connect takes a ulong.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern byte QLIB_QPHONEMS_Sahara_SetImageTransferMode(IntPtr hResourceContext, ref ulong version, uint timeout);
        /// <summary>
        /// The path is passed as a string, so it goes in only, as an ANSI copy.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern byte QLIB_QPHONEMS_Sahara_FlashProgrammer(IntPtr hResourceContext, string pArmPrgPath);
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void QLIB_QPHONEMS_UploadSBMultiImage_ConfigureCallBack(IntPtr handle, QPHONEMSCBSWDownloadHandlerCallBack pSWDLCallBack);
        /// <summary>
        /// No CallingConvention is given, so the platform default applies: stdcall on 32-bit
        /// Windows, unlike the Cdecl used by its neighbours. Its callback is a different delegate
        /// type from the QPHONEMS callbacks.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true)]
        private static extern byte QEMMCLib_FireHoseOpenPort(uint portNo, SWDownloadEMMCLogHandlerCallBack pSWDLEMMCCallback);
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void QLIB_QPHONEMS_FireHoseConfigureCallback(System.IntPtr handle, QPHONEMSCBSWDownloadHandlerCallBack pSWDLCallBack);
        /// <summary>
        /// Takes only the handle and returns a byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern byte QLIB_QPHONEMS_FireHoseNOP(System.IntPtr handle);
        /// <summary>
        /// The payload size and ack count travel as strings. The five bool flags have no MarshalAs,
        /// so each is marshaled as a 4-byte Win32 BOOL rather than one byte.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern byte QLIB_QPHONEMS_FireHoseConfigure(System.IntPtr handle, string MaxPayloadSizeInBytes, string memory_name, string target_name, string AckPacketNumber, bool bSpecifyMaxPayloadSizeToTargetInBytes, bool bUseSkipWriteAttr, bool bUseAlwaysValidateAttr, bool bUseVerboseAttr, bool bUseAckRawDataEveryNumPackets);
        /// <summary>
        /// The image size and throughput come back as floats by reference.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern byte QLIB_QPHONEMS_UploadEmmcImage_FireHose(System.IntPtr handle, string rawprogramfile, string patchfile, ref float imageSizeInMB, ref float throughput);

        /// <summary>
        /// Action is passed as an ANSI string.
        /// </summary>
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern byte QLIB_QPHONEMS_FireHosePower(System.IntPtr handle, string Action);
        [DllImport("QMSL_MSVC10R.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void QLIB_DisconnectServer_FireHose(IntPtr hResourceContext);

        #endregion

        #region QLIB constants

        /// <summary>
        /// QMSL_XPT_CAL_EXPANDED_PREDIST_SIZE (64) is four times QMSL_XPT_CAL_PREDIST_SIZE (16),
        /// and QMSL_XPT_CAL_EXPANDED_DET_SIZE (128) is twice that again.
        /// </summary>
        public const int QMSL_XPT_CAL_MAX_AMAM_SIZE = 256;
        public const int QMSL_XPT_CAL_EQ_FIR_COEF_SIZE = 4;
        public const int QMSL_XPT_CAL_PREDIST_SIZE = 16;
        public const int QMSL_XPT_CAL_EXPANDED_PREDIST_SIZE = 64;
        public const int QMSL_XPT_CAL_EXPANDED_DET_SIZE = 128;
        public const int QMSL_XPT_MAX_NUM_MEAS_POWERS = 10;

        public const int QMSL_FB_GAIN_MEAS_XCORR_LOG_SIZE = 32;
        /// <summary>
        /// Version 3 table counts: 1 channel table, 32 frequency, 256 linearizer, 512 DPD and 1
        /// temperature table.
        /// </summary>
        public const int QMSL_TXLIN_NV_V3_NUM_CHAN_TABLES = 1;
        public const int QMSL_TXLIN_NV_V3_MAX_FREQ_TABLES = 32;
        public const int QMSL_TXLIN_NV_V3_MAX_LIN_TABLES = 256;
        public const int QMSL_TXLIN_NV_V3_MAX_DPD_TABLES = 512;
        public const int QMSL_TXLIN_NV_V3_MAX_TEMP_TABLES = 1;
        /// <summary>
        /// The largest size in this class. A byte buffer of this length is about 425 KB (435462 /
        /// 1024).
        /// </summary>
        public const int QMSL_TXLIN_NV_V3_SIZE_MAX = 435462;
        /// <summary>
        /// Equal to MAX_CAL_PACKET_SIZE (4096) by value.
        /// </summary>
        public const int FBRX_DATA_SIZE_MAX = 4096;


        public const int QMSL_GSM_PMEAS_PYLD_SIZE = 69;
        public const int QMSL_GSM_DPD_AMAM_PYLD_SIZE = 260;
        public const int QMSL_GSM_DPD_AMPM_PYLD_SIZE = 260;
        public const int QMSL_GSM_RGI_PYLD_SIZE = 37;
        public const int QMSL_GSM_PwrErr_PCL_PYLD_SIZE = 36;
        public const int GSM_TX_CAL_NV_REV0_MAX_PAYLOAD_SIZE = 5680;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_IN_PAYLOAD_HEADER = 14;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_CHANSIZE = 1;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_CHAN = 2;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_AMAM_MAX = 2;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_RGI_PRED = 1;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_VERSION = 2;
        public const int GSM_TX_CAL_NV_REV0_NUM_BYTES_NUMELEM = 2;

        /// <summary>
        /// Each of these pairs is a 0/1 value, with NO_ as 0 and IS_ as 1.
        /// </summary>
        public const int NO_CFG_SEG = 0;
        public const int IS_CFG_SEG = 1;

        public const int NO_NOP_SEG = 0;
        public const int IS_NOP_SEG = 1;

        public const int NO_MEAS_SEG = 0;
        public const int IS_MEAS_SEG = 1;

        public const int NO_RES_EXPECT = 0;
        public const int IS_RES_EXPECT = 1;

        /// <summary>
        /// 5 device instances with up to 256 transactions each gives 1280 transaction slots in
        /// total.
        /// </summary>
        public const int RFFE_MAX_DEVICE_INSTANCES = 5;
        public const int RFFE_MAX_DEVICE_TRANSACTIONS = 256;

        /// <summary>
        /// 8 slots by 200 frames makes 1600 pairs. At GSM_V4_MAX_NUM_RESULTS_PER_SLOT (2) that is
        /// 3200.
        /// </summary>
        public const int GSM_V4_MAX_NUM_OF_SLOTS = 8;
        public const int GSM_V4_MAX_NUM_OF_FRAMES = 200;
        public const int GSM_V4_MAX_NUM_OF_DEVICES = 2;
        public const int GSM_V4_MAX_PACKET_SIZE = 3400;
        /// <summary>
        /// Follows GSM_V4_MAX_NUM_OF_FRAMES, so it is 200 and changes along with it.
        /// </summary>
        public const int GSM_V4_MAX_NUM_RESULTS = GSM_V4_MAX_NUM_OF_FRAMES;
        public const int GSM_V4_MAX_NUM_RESULTS_PER_SLOT = 2;
        /// <summary>
        /// Equal to GSM_V4_MAX_PACKET_SIZE (3400) by value, while GSM_V4_TEMP_CMD_BUFF_SIZE is more
        /// than four times larger.
        /// </summary>
        public const int GSM_V4_MAX_BUFF_SIZE = 3400;
        public const int GSM_V4_TEMP_CMD_BUFF_SIZE = 15500;      // Size of the buffer for building the command was 834, but GSM V4 requires minimum buffer of 15500
        public const int GSM_V4_TX_SLOT_SHIFT_ON_PHONE = 3;
        public const int GSM_V4_INTRA_BAND_FRAME_DELAY = 4;
        public const int GSM_V4_INTRA_BAND_SEG_DELAY = 32;
        public const int GSM_V4_SEC_CHAIN_TX_SHIFT_ON_PHONE = 4;
        /// <summary>
        /// An alias of GSM_V4_INTRA_BAND_SEG_DELAY, so both are 32.
        /// </summary>
        public const int constIntraBandSegDelay = GSM_V4_INTRA_BAND_SEG_DELAY;

        public const UInt16 QMSL_GSM_PwrErr_Per_PCL_GMSK_Type = 0x0;
        public const UInt16 QMSL_GSM_PwrErr_Per_PCL_8PSK_Type = 0x1;

        /// <summary>
        /// 16 PCLs, matching RFNV_PCL_NUM_ITEMS and the 16 levels in each band range further down.
        /// </summary>
        public const UInt16 gsmV4_maxNumPCL = 16;
        /// <summary>
        /// MCS runs from 1 to 9 inclusive, nine values. gsmV4_maxGMSK_mcsIdx (3) and
        /// gsmV4_DPD_MCS_Idx (8) fall inside that range.
        /// </summary>
        public const UInt32 gsmV4_minMCS = 1;
        public const UInt32 gsmV4_maxMCS = 9;
        public const UInt16 gsmV4_minNumChan = 1;
        /// <summary>
        /// 1 to 3 channels, matching QMSL_GSM_MAX_TX_CAL_CHANNELS (3) by value.
        /// </summary>
        public const UInt16 gsmV4_maxNumChan = 3;
        public const byte gsmV4_maxNumMods = 2;
        /// <summary>
        /// The DPD RGI count is declared max first and then min, giving 3 to 5.
        /// </summary>
        public const UInt16 gsmV4_maxNumDpdRgi = 5;
        public const UInt16 gsmV4_minNumDpdRgi = 3;
        public const UInt32 gsmV4_minRGI = 0;
        /// <summary>
        /// DPD gain runs from 1 to 93, and gsmV4_TriggerDigGain (47) lies inside that range.
        /// </summary>
        public const UInt16 gsmV4_minDpdGain = 1;
        public const UInt16 gsmV4_maxDpdGain = 93;
        public const byte gsmV4_maxGMSK_mcsIdx = 3;
        /// <summary>
        /// The 8PSK PCL index limit differs by band: 9 for low band and 11 for high band.
        /// </summary>
        public const UInt16 gsmV4_max8PSK_pclIdx_LB = 9;
        public const UInt16 gsmV4_max8PSK_pclIdx_HB = 11;

        /// <summary>
        /// Low band PCLs 4 to 19 and high band 0 to 15 each cover 16 levels, since 19 - 4 + 1 = 16.
        /// </summary>
        public const UInt16 gsmV4_minLowBand_PCL = 4;
        public const UInt16 gsmV4_maxLowBand_PCL = 19;
        public const UInt16 gsmV4_minHighBand_PCL = 0;
        public const UInt16 gsmV4_maxHighBand_PCL = 15;
        /// <summary>
        /// Half a unit, the only fractional limit in this group.
        /// </summary>
        public const double gsmV4_maxPclNvPowOffset = 0.5;
        /// <summary>
        /// The channel ranges are inclusive: g850 spans 128 to 251 (124 channels), e900 spans 0 to
        /// 1023, g1800 spans 512 to 885 (374) and g1900 spans 512 to 810 (299). Because 512 to 810
        /// lies in both g1800 and g1900, a channel number alone does not identify the band.
        /// </summary>
        public const UInt32 gsmV4_g850_minChan = 128;
        public const UInt32 gsmV4_g850_maxChan = 251;
        public const UInt32 gsmV4_e900_minChan = 0;
        public const UInt32 gsmV4_e900_maxChan = 1023;
        public const UInt32 gsmV4_g1800_minChan = 512;
        public const UInt32 gsmV4_g1800_maxChan = 885;
        public const UInt32 gsmV4_g1900_minChan = 512;
        public const UInt32 gsmV4_g1900_maxChan = 810;
        /// <summary>
        /// LNA states 0 to 3 make up the 4 counted by gsmV4_maxNumLNA.
        /// </summary>
        public const byte gsmV4_maxNumLNA = 4;
        public const UInt32 gsmV4_minLNA = 0;
        public const UInt32 gsmV4_maxLNA = 3;
        /// <summary>
        /// Signed, and the only negative limit here.
        /// </summary>
        public const Int32 gsmV4_maxRxPower = -20;
        /// <summary>
        /// RGI values 0 to 31 give 32 values, the same as QMSL_GSM_MAX_RGI_STEPS. gsmV4_TriggerRGI
        /// uses the top value, 31.
        /// </summary>
        public const UInt32 gsmV4_maxRGI = 31;
        /// <summary>
        /// The DPD gain count runs from 4 to 6.
        /// </summary>
        public const UInt16 gsmV4_minNumDpdGain = 4;
        public const UInt16 gsmV4_maxNumDpdGain = 6;
        /// <summary>
        /// Equal to gsmV4_maxGMSK_mcsIdx (3).
        /// </summary>
        public const byte gsmV4_GMSK_MCS_Idx = 3;
        public const byte gsmV4_DPD_MCS_Idx = 8;
        /// <summary>
        /// Each trigger value lies within its own limit: RGI 31 of 0 to 31, digital gain 47 of 1 to
        /// 93.
        /// </summary>
        public const byte gsmV4_TriggerRGI = 31;
        public const byte gsmV4_TriggerPA = 0;
        public const byte gsmV4_TriggerDigGain = 47;
        public const byte gsmV4_TriggerSlotIdx = 0;
        /// <summary>
        /// 16 PCL items and 16 envelope gain items, while RFNV_ENV_GAIN_SIZE is 64.
        /// </summary>
        public const UInt16 RFNV_PCL_NUM_ITEMS = 16;
        public const UInt16 RFNV_ENV_GAIN_ITEMS = 16;
        public const UInt16 RFNV_ENV_GAIN_SIZE = 64;
        public const UInt16 RFNV_ENV_GAIN_MODE_BEGIN = 2;
        /// <summary>
        /// Four consecutive ids, 25076 to 25079, in g850, g900, g1800 and g1900 order, so each is
        /// the first plus 0 to 3. All of them fit in UInt16.
        /// </summary>
        public const UInt16 RFNV_GSM_C0_GSM850_POWER_LEVELS_I = 25076;
        public const UInt16 RFNV_GSM_C0_GSM900_POWER_LEVELS_I = 25077;
        public const UInt16 RFNV_GSM_C0_GSM1800_POWER_LEVELS_I = 25078;
        public const UInt16 RFNV_GSM_C0_GSM1900_POWER_LEVELS_I = 25079;
        #endregion

        /// <summary>
        /// Both bits, 0x200 and 0x4000, are set in LOG_DEFAULT.
        /// </summary>
        public const ushort LOG_C_HIGH_LEVEL_START = 0x200;
        public const ushort LOG_C_HIGH_LEVEL_STOP = 0x4000;

        /// <summary>
        /// The base categories use bits 0x01 to 0x10, the AHDLC set uses 0x20 to 0x100 and the DEV
        /// set uses 0x400 to 0x2000. 0x200 and 0x4000 are taken by the high-level markers above,
        /// and 0x8000 is set only by LOG_ALL.
        /// </summary>
        public const ushort LOG_IO = 0x0001;
        public const ushort LOG_FN = 0x0002;
        public const ushort LOG_RET = 0x0004;
        public const ushort LOG_INF = 0x0008;
        public const ushort LOG_ASYNC = 0x0008;
        public const ushort LOG_ERR = 0x0010;
        public const ushort LOG_IO_AHDLC = 0x0020;
        public const ushort LOG_FN_AHDLC = 0x0040;
        public const ushort LOG_RET_AHDLC = 0x0080;
        public const ushort LOG_INF_AHDLC = 0x0100;
        public const ushort LOG_ERR_AHDLC = 0x0100;
        public const ushort LOG_IO_DEV = 0x0400;
        public const ushort LOG_FN_DEV = 0x0800;
        public const ushort LOG_RET_DEV = 0x1000;
        public const ushort LOG_INF_DEV = 0x2000;
        public const ushort LOG_ERR_DEV = 0x2000;

    }

}
