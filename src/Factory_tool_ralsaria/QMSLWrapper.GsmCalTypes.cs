/*
 * Declares, inside the partial QMSLWrapper class, the fixed-layout value types that carry
 * calibration inputs, measurements and NV results to and from native code for GSM polar and
 * predistortion, DA, enhanced linear Tx, Rx gain, CDMA Tx linearizer, DC and FBRX droop work.
 * There are no methods, only layouts. Larger result and NV types embed smaller records, and many
 * records pair data with a QMSL_RFCAL_NV_Item. Most are declared with sequential layout and Pack =
 * 1, so field order and field types fix every byte offset. Every embedded array has a fixed
 * SizeConst length that callers must allocate exactly before marshaling.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        /// <summary>
        /// With Pack = 1 the fields sit back to back with no padding: chan takes 2 bytes, the
        /// int-sized enum 4, pa 2, rgi 2 and power 8. The record is therefore 18 bytes, and power
        /// starts at offset 10 rather than an aligned 16. Reordering or retyping any field shifts
        /// every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_DA_Measurement
        {
            public ushort chan;
            /// <summary>
            /// The named frequency values start at 1, so a default-constructed record carries 0
            /// here, which matches no named member.
            /// </summary>
            public QMSL_GSM_Polar_Cal_Frequency freqMapping;
            public ushort pa;
            public ushort rgi;
            public double power;
        }

        /// <summary>
        /// Bundles the smoothed sweep with eight AMAM entries, eight AMPM entries, one channel
        /// entry and one dynamic-range entry. The 512-record array must hold exactly 512 elements
        /// when marshaled, or the marshaler rejects the struct. At 24 bytes per record, the count
        /// field follows at offset 12288.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public QMSL_GSM_Polar_Cal_SweepRecord[] aPolar_Cal_Sweep_Smoothed_Result;
            public int iNumOfPoloarCalSweepRecord;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public QMSL_GSM_Polar_Cal_AMAM_NV_struct[] aAMAM_NV;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public QMSL_GSM_Polar_Cal_AMPM_NV_struct[] aAMPM_NV;
            public QMSL_GSM_Polar_Cal_AMAM_CalChannel_NV_struct aCalChannel;
            public QMSL_GSM_Polar_Cal_AMAM_DynamicRange_NV_struct aDyanmicRange;
        }

        // Polar Cal PreDistortion
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Predistortion_Cal_AMAM_NV_struct
        {
            /// <summary>
            /// The 64 unsigned AMAM entries take 128 bytes ahead of the NV item. The AMPM
            /// counterpart below has the same count but signed entries, so the two tables are not
            /// interchangeable.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] AMAM;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Predistortion_Cal_AMPM_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Int16[] AMPM;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Predistortion_Cal_RGI_NV_struct
        {
            /// <summary>
            /// A single 32-bit RGI value paired with its NV item; unlike the neighbouring table
            /// wrappers, it carries no array.
            /// </summary>
            public Int32 iPredistRGI;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// Holds two AMAM tables and two AMPM tables. The per-channel struct below embeds three of
        /// these, giving six tables of each kind per instance.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_PreDist_Cal_AMAM_AMPM_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public QMSL_GSM_Predistortion_Cal_AMAM_NV_struct[] aAMAM_NV;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public QMSL_GSM_Predistortion_Cal_AMPM_NV_struct[] aAMPM_NV;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_PreDist_Cal_NV_Chan_struct
        {
            /// <summary>
            /// All the three-element arrays in this struct share the length 3, the same count as
            /// the named values of QMSL_GSM_Polar_Cal_Frequency.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_PreDist_Cal_AMAM_AMPM_NV_struct[] aAMAM_AMPM_NV;
            public QMSL_GSM_Polar_Cal_AMAM_DynamicRange_NV_struct aDyanmicRange;
            public QMSL_GSM_Predistortion_Cal_RGI_NV_struct aCalRGI;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public float[] afreqErrEstimate; // ** new - used in rev A30
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public int[] aDelayEstimate;   // ** new - used in rev A30

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public float[] aMinPowerInEdgeDuration; // ** new - used in A40
            /// <summary>
            /// This is a 32-bit integer rather than a bool, so the native side sees exactly four
            /// bytes; the same field closes QMSL_GSM_DA_Cal_NV_Chan_struct.
            /// </summary>
            public Int32 iHasValidData;
        }
        /// <summary>
        /// The values are explicit and start at 1, so no member maps to 0. As a field in the packed
        /// structs, the enum marshals as a 4-byte int.
        /// </summary>
        public enum QMSL_GSM_Polar_Cal_Frequency
        {
            QMSL_POLAR_CAL_F1_CHANNEL = 1,
            QMSL_POLAR_CAL_F2_CHANNEL = 2,
            QMSL_POLAR_CAL_F3_CHANNEL = 3
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_AMAM_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] AMAM;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_AMPM_NV_struct
        {
            /// <summary>
            /// Thirty-two unsigned 32-bit entries occupy 128 bytes, the same span as the 64-entry
            /// 16-bit AMAM table above.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public UInt32[] AMPM;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_AMAM_CalChannel_NV_struct
        {
            public UInt16 iChannel;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// The power limits are stored here as 32-bit integers, whereas QMSL_GSM_Polar_Cal_Result
        /// carries its NV power limits as doubles.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_AMAM_DynamicRange_NV_struct
        {
            public Int32 iMaxPower;
            public Int32 iMinPower;
            public QMSL_RFCAL_NV_Item oNVitem;
        }
        /// <summary>
        /// Carries the raw sweep together with the smoothing window, channel, frequency slot and NV
        /// power limits. The 512-entry array always marshals as 12288 bytes, however many records
        /// are filled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_Result
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public QMSL_GSM_Polar_Cal_SweepRecord[] aPolar_Cal_Sweep_Result;
            public int iNumOfPoloarCalSweepRecord;

            public double dSmoothingWindowSize;
            public UInt16 iChannel;
            public QMSL_GSM_Polar_Cal_Frequency iFreqnecyLocation;
            public double dNVMaxPower;
            public double dNVMinPower;
        }

        /// <summary>
        /// Two 32-bit integers followed by two doubles make 24 bytes per record. This size sets the
        /// offset of every field placed after a 512-record array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_SweepRecord
        {
            public Int32 dac;
            public Int32 duration_counts;
            public double amp_dBm;
            public double phase_rad;
        }

        /// <summary>
        /// Contains only the sweep array and its count, the same leading fields as
        /// QMSL_GSM_Polar_Cal_Result. The first 12292 bytes of the two layouts therefore line up.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Polar_Cal_Measurement
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public QMSL_GSM_Polar_Cal_SweepRecord[] aPolar_Cal_Sweep_Result;
            public int iNumOfPoloarCalSweepRecord;

        }

        /// <summary>
        /// Each float array holds 64 × 50 × 60 = 192000 elements, which is 768000 bytes apiece. One
        /// instance therefore marshals more than 1.5 MB, and both arrays must be allocated at full
        /// length even when few samples are used.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_PreDist_Cal_Result
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_Polar_Cal_Frequency[] iFreqMapping;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64 * 50 * 60)]
            public float[] adTxPhaseArr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64 * 50 * 60)]
            public float[] adTxAmpl;
            public uint iNumChannels;
            public UInt16 iNumPredistortionWaveformSamples;
            public UInt16 iCalRgi;
            public uint iSamplingRateHz;
            public uint iDcSamples;
            public uint iEdgeSamples;
            public uint iNoiseSamples;
            public UInt16 iEDGETxGainParam; // Only E110 software using this. 
            public UInt16 iEDGETxCalScale; // Only E110 software using this. 
            public float iDCTransientPercent;
            public UInt16 iEDGETransientSymbols;
            /// <summary>
            /// This field and the Byte flags further down are single bytes in the packed layout.
            /// Turning one into a bool or an int would move every float that follows it.
            /// </summary>
            public Byte iOverRideModemConstants;
            public float dDigGainUnity;
            public float dRampUnity;
            public float dExtensionFloor;
            public float dDacScale;
            public Byte iOverrideSmooothingDefaults;
            public Byte iEnableAmAmSmoothing;
            public float dAmAmKnot;
            public float dAmPmKnot;
        }

        /// <summary>
        /// The revision-0 gain record comes first, so its full size fixes where the NV item begins.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Rx_Calibration_NV
        {
            public QMSL_GSM_Rx_Gain_Channels_NV_Rev0_Type nvRev0;

            public QMSL_RFCAL_NV_Item oNVitem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Rx_Gain_Channels_NV_Rev0_Type
        {
            /// <summary>
            /// A one-byte count precedes the 16-entry channel list, so with Pack = 1 the list
            /// starts at offset 1.
            /// </summary>
            public byte iChannelListSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] aiChannelList;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5 * 16)] // 5 gain states * 16 channels
            public Int16[] aiGSM_Rx_Gain_NV_Value;

        }

	
		/// <summary>
		/// The arrays have room for 16 channels and 5 gain ranges. The 80-entry RSSI array equals 5
		/// × 16, the same product used for the NV gain table above. Because iChainId is one byte,
		/// the following uint starts at offset 1.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_Rx_Calibration_Params_and_Meas
        {
            public byte iChainId;
            public uint iNumChannel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] aiChannelList;
            public uint iNumRxGainRange;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
			public double[] aiCalibrationPwr;


			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
			public UInt32[] aiRSSIValue;
		}

        //GSM Power Measurements per Channel Tables
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_PMEAS_List_Variant_Type
        {
            /// <summary>
            /// A 2-byte header and three single bytes precede 32 signed 16-bit entries, 69 bytes in
            /// total. QMSL_GSM_PMEAS_List_Variant_Struct further down has the identical field order
            /// and sizes.
            /// </summary>
            public UInt16 iVariantHeader;
            public Byte iModulationType;
            public Byte iChannelIndex;
            public Byte iPaState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int16[] aPmeasList;
        }

        //PA_R_MAP
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_RGI_List_Variant_Type
        {
            /// <summary>
            /// iNumValidRGI sits before a 32-byte RGI array, and the array is marshaled at full
            /// length whatever count it holds.
            /// </summary>
            public UInt16 iVariantHeader;
            public Byte iModulationType;
            public Byte iPaState;
            public Byte iNumValidRGI;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] aRgiList;
        }

        /// <summary>
        /// The RGI list and the power list each have 32 entries and each is followed by its own NV
        /// item. The RGI NV item therefore sits between the two arrays rather than at the end.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_RGI_PMeas_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] aiRGI;
            public QMSL_RFCAL_NV_Item oRGINVItem;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int16[] aiPower;
            public QMSL_RFCAL_NV_Item oPowerNVItem;
        }

        //GSM DPD AMAM per Channel Tables
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_DPD_AMAM_List_Variant_Type
        {
            /// <summary>
            /// A header and two bytes precede 128 unsigned entries, 260 bytes in total. The AMPM
            /// variant below has the same shape with signed entries.
            /// </summary>
            public UInt16 iVariantHeader;
            public Byte iTableType;
            public Byte iChannelIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public UInt16[] aDpdTable;
        }

        //GSM DPD AMPM per Channel Tables
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_DPD_AMPM_List_Variant_Type
        {
            public UInt16 iVariantHeader;
            public Byte iTableType;
            public Byte iChannelIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public Int16[] aDpdTable;
        }
        /// <summary>
        /// Three per-channel DA records are followed by a 4-byte validity field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_DA_Cal_NV_Chan_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_DA_Cal_NV_struct[] aDaCalChanNV;
            public Int32 iHasValidData;
        }
        /// <summary>
        /// Eight EDGE and eight GSM RGI/power records precede the channel number and its NV item.
        /// The order matters because the packed layout has no padding to absorb changes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_DA_Cal_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public QMSL_GSM_RGI_PMeas_NV_struct[] aEDGERgiPmeasNV;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public QMSL_GSM_RGI_PMeas_NV_struct[] aGSMRgiPmeasNV;
            public UInt16 iChannel;
            public QMSL_RFCAL_NV_Item oChanNVitem;
        }

        /// <summary>
        /// The two 768-entry double arrays take 6144 bytes each, and the two UInt16 RGI arrays take
        /// 1536 bytes each. aiTxMeasToNVMapping has 8 entries, the same as the per-mode records in
        /// QMSL_GSM_DA_Cal_NV_struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_DA_Cal_Result
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt16[] iChannel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_Polar_Cal_Frequency[] iFreqMapping;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
            public double[] aiGSMTxPowerMeas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
            public double[] aiEDGETxPowerMeas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
            public UInt16[] aiGSMTxRGI;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)]
            public UInt16[] aiEDGETxRGI;
            public uint iNumChannels;
            public uint iNumMeasuredTxGainStates;
            public UInt16 iNumTxPowerMeasurementsPerRange;
            public double iSaturationDetectionWindow;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public UInt16[] aiTxMeasToNVMapping;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_PwrErr_Per_PCL_List_Variant_Type
        {
            /// <summary>
            /// Uses the same 2-byte header and two single-byte fields as the other list variants,
            /// followed by 16 signed entries, 36 bytes in total.
            /// </summary>
            public UInt16 iVariantHeader;
            public Byte iModulationType;
            public Byte iChannelIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int16[] aPwrErrPerPcl;
        }

        /// <summary>
        /// The 3-element curve and gain-table arrays have the same length as iFreqMapping.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_EnhLinTx_Cal_Data
        {
            public uint iNumChannels;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_Polar_Cal_Frequency[] iFreqMapping;
            public UInt16 iCalRgi;
            public float dDacScale;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_EnhLinTx_Cal_CharCurve[] aCharCurves;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_EnhLinTx_Cal_DigGainTable[] aCharDigGain;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public QMSL_GSM_EnhLinTx_Cal_DigGainTable[] aDutDigGain;
        }
        /// <summary>
        /// Each table pairs 64 gain values with 64 powers, followed by iNumEntries. Both arrays are
        /// marshaled whole regardless of that count.
        /// </summary>
        public struct QMSL_GSM_EnhLinTx_Cal_DigGainTable
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt32[] iDigGain;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public float[] dPower;
            public uint iNumEntries;
        }
        public struct QMSL_GSM_EnhLinTx_Cal_CharCurve
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public float[] dCharDac;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public float[] dCharPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public float[] dCharAmpm;
        }
        /// <summary>
        /// Five UInt16 fields lead, followed by two 64-entry UInt16 arrays, the same length as the
        /// tables in QMSL_GSM_EnhLinTx_Cal_DigGainTable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_EnhLinTx_Cal_Control
        {
            public UInt16 iAlgType;
            public UInt16 bDoPiecewiseAdaptation;
            public UInt16 bDoSlopeCorrection;
            public UInt16 bDoPowerAdaptation;
            public UInt16 bSlopeCorrAlignLow;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] bSlopeCorrUseDutPoint;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] bSlopeCorrUseCharPoint;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_GSM_PMEAS_List_Variant_Struct
        {
            public UInt16 iVariantHeader;
            public Byte iModulationType;
            public Byte iChannelIndex;
            public Byte iPaState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int16[] aPmeasList;
        }

        //CDMA Cal struct
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_CDMA_TxLin_BetaScaling_struct
        {
            /// <summary>
            /// The 2048 power doubles occupy 16384 bytes and the PDM array 4096 bytes. Every fixed
            /// array, down to the 4-element ones, must be allocated at its declared length before
            /// marshaling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
            public double[] aiTxLinPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
            public UInt16[] aiTxLinPDM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public double[] adMaxPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public double[] adMinPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] aiExtrapolatedMaxPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] aiExtrapolatedMinPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public UInt16[] aiTxHDET; //HDET1 in Rel-D/E/F  HDET2 Rel-E/F
            /// <summary>
            /// This single byte sits between the two 512-entry HDET arrays, so with Pack = 1 the
            /// second array begins immediately after it.
            /// </summary>
            public Byte aiTxHDETLPMEnabled;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public UInt16[] aiTxHDETLPM; //HDET1 in Rel-D/E/F  HDET2 Rel-E/F

            public uint iNumMeasuredTxGainStates;
            /// <summary>
            /// The per-gain-state arrays here and above each have four entries, matching the four
            /// max and min power slots.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] iNumTxPowerMeasurementsPerGainState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] aiTxMeasToNVMapping;
            public UInt16 iTotalNVItems;
            public UInt16 iTxMeasIndexUsedForHDET;
            public double HDET_SpanPower_dBm;
            public double HDET_OffsetPower_dBm;
            public double LPM_HDET_Start_Power_dBm;
            public double LPM_HDET_Threshold_Power_dBm;
            public double LPM_HDET_SpanPower_dBm;
            public double LPM_HDET_OffsetPower_dBm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] aiTxSweepStepSize;
            //// W CDMA and Multimode data
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] aiHeadRoomPDMCountList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] aiExtrapolation_PDM_StepSize;

            public UInt16 iUMTS_TxAGC_PDM_Max;
            public UInt16 i_TxAGC_PDM_MinGain;
            public Int32 iNV_Resolution;
            public byte iEnh_Linearizer_0_NV;
            public byte iSkip_NonMonotonic_Items;
            public byte iDo_Not_Extrapolate_Lower_Powers;
            public byte iUse_HDET_V2;
            public byte iUse_Extended_HDET_NV;
            public Int32 iHDET_MaxLim;
            public Int32 iSortNVTxLin;
            public Int32 iSortingOrder;
            public UInt16 iTxPath;
            /// <summary>
            /// Each closing byte flag takes exactly one byte. Changing one to bool would marshal it
            /// as four bytes by default and shift the layout.
            /// </summary>
            public byte iWrite_To_V2_Tx_NV;
        }

        /// <summary>
        /// Holds four parallel 16-entry arrays. Under the layout's default ANSI character set, the
        /// char array marshals as 16 single bytes, not 32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_CDMA_Tx_LimVsFreq_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] aiLimVsFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] adTxMaxPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] aiExpectedTxAGCatMaxPower;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] aiExpectedHDETatMaxPower;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// Uses the same 16-entry char array convention, followed by a 4-byte validity flag and the
        /// NV item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_CDMA_Tx_LinVsFreq_NV_struct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] aiTxCompValue;
            public int iHasValidData;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        // working for Mulitple path; added one new structure is Tx_LinVsFreq_Cal_NV_Result
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_CDMA_Tx_LinVsFreq_Cal_NV_Result_struct
        {

            /// <summary>
            /// Two four-entry arrays of the CDMA per-frequency struct precede one LTE struct and a
            /// separate NV item.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public QMSL_CDMA_Tx_LinVsFreq_NV_struct[] aTx_FreqComp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public QMSL_CDMA_Tx_LinVsFreq_NV_struct[] aTx_2ndFreqComp;
            public QMSL_LTE_Tx_LinVsFreq_NV_struct aTx_LTEFreqComp;
            public QMSL_RFCAL_NV_Item oTx_Comp_Vs_Freq_Sec_PDM_List;
        }

        /// <summary>
        /// Five single bytes with no padding, 5 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_FTM_RSB_TXLO_PKT_TYPE
        {
            public Byte iRfMode;
            public Byte iOverrideStg;
            public Byte iPrxDevice;
            public Byte iDrxDevice;
            public Byte iExitRequired;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_DC_CAL_PER_GAIN_STATE
        {
            public Int32 dc_i;
            public Int32 dc_q;
        }

        /// <summary>
        /// The leading byte pushes the 16-entry array to offset 1, so the struct spans 1 + 16 × 8 =
        /// 129 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_DC_CAL_NV_STRUCT
        {
            public Byte reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public QMSL_DC_CAL_PER_GAIN_STATE[] DC_CAL;
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_DC_CAL_NV_RESULT
        {
            public QMSL_DC_CAL_NV_STRUCT DC_CAL_STRUCT;
            public QMSL_RFCAL_NV_Item oNVitem;
        }

        /// <summary>
        /// Two bytes precede 32 signed 32-bit coefficients, 130 bytes in total; the NV struct below
        /// adds one leading byte for 131.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_FBRX_DROOP_CAL_DATA_STRUCT
        {
            public byte group_delay;
            public byte num_filter_taps;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int32[] filter_coeffs;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_FBRX_DROOP_CAL_NV_STRUCT
        {
            public byte reserved;
            public QMSL_FBRX_DROOP_CAL_DATA_STRUCT FBRX_DROOP_CAL_DATA_STRUCT;
        }

        /// <summary>
        /// Like QMSL_DC_CAL_NV_RESULT, it places the payload first and the NV item after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct QMSL_FBRX_DROOP_CAL_NV_RESULT
        {
            public QMSL_FBRX_DROOP_CAL_NV_STRUCT FBRX_DROOP_CAL_STRUCT;
            public QMSL_RFCAL_NV_Item oNVitem;
        }


    }


}
