/*
 * Turns RF calibration measurements into NV item data and forwards factory test mode and NV
 * manager commands, all on the class's shared handle. Each result method copies the caller's
 * arrays into fixed-size library structures and preallocates every output buffer. It then calls
 * one library result generator, copies selected outputs back into caller-supplied arrays and maps
 * the status byte to a bool, where zero means failure. Tech and band strings become library IDs
 * through GetNvModeID and GetBandClassID. The NV manager methods act on a cache that the library
 * keeps per handle: items are added to it, then written to the phone, exported to HTML, XML or
 * QCN, or cleared.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;// List<>
using System.Text;
using System.IO;


 

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {

        #region -----Qualcomm RF Calibration-----CDMA LTE WCDMA 20110129
        /// <summary>
        /// Generates the Tx LimVsFreq NV data from the measured Tx power, PDM and HDET values.
        /// </summary>
        /// <returns>true if QLIB_RFCAL_CDMA_Tx_LimVsFreq_Results succeeded</returns>
        public bool LTELimVsFreqResults(string tech, string band, double maxpower, ushort[] chanlist, ushort refchannel, 
            double[][] TxPower, short[][] PDM, uint[][] HDET, int iNumOfTxLimMeas, int[] RefTxMeasHDET, double[] RefTxMeas,
            double[] RefPDM, int RefMeasNumber, ref double[] TxMaxPower, ref short[] HDETatMaxPower, ref short[] TxAGCatMaxPower, ref byte[] LimVsFreq)
        {
            #region Initializing the QMSL structures
            // The NV mode ID is derived from the tech and band strings and tells the library which
            // NV items to produce.
            ushort nvMode = GetNvModeID(tech, band);
        
            // Measured channels: iNumOfTxLimMeasurement varies, this information is not available in the IQView files...
            QMSL_CDMA_TxLimVsFreq_struct TxLimVsFreqMeasurement = new QMSL_CDMA_TxLimVsFreq_struct();

            // These arrays are flat, and each channel owns a slot of QMSL_NV_MANAGER_MAX_PA_RANGES
            // entries. Channel k's values start at k * QMSL_NV_MANAGER_MAX_PA_RANGES, so with P
            // ranges channel 2 fills offsets 2P up to 3P-1.
            TxLimVsFreqMeasurement.aiTxMeasuredPDM = new short[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_PA_RANGES];
            TxLimVsFreqMeasurement.aiTxMeasuredPower = new double[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_PA_RANGES];
            TxLimVsFreqMeasurement.aiTxMeasuredHDET = new uint[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_PA_RANGES];
            TxLimVsFreqMeasurement.iNumOfTxLimMeasurement = new int[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];

            // Loop to fill the TxMeasurement values
            for (int k = 0; k < chanlist.Length; k++)
            {
                // This code is outside the try block, so an exception from CopyTo reaches the
                // caller instead of returning false. That happens when a row is longer than the
                // room left in the array, or when TxPower, HDET or PDM has fewer rows than
                // chanlist.
                TxPower[k].CopyTo(TxLimVsFreqMeasurement.aiTxMeasuredPower, (k * QMSL_NV_MANAGER_MAX_PA_RANGES));
                HDET[k].CopyTo(TxLimVsFreqMeasurement.aiTxMeasuredHDET, (k * QMSL_NV_MANAGER_MAX_PA_RANGES));
                PDM[k].CopyTo(TxLimVsFreqMeasurement.aiTxMeasuredPDM, (k * QMSL_NV_MANAGER_MAX_PA_RANGES));
                // Every channel is given the same measurement count.
                TxLimVsFreqMeasurement.iNumOfTxLimMeasurement[k] = iNumOfTxLimMeas;
            }



            QMSL_CDMA_TxLimVsFreq_RefChan_Measurement_struct RefChMeasStruct = new QMSL_CDMA_TxLimVsFreq_RefChan_Measurement_struct(); 
            // The reference-channel buffers hold a fixed 512 entries. RefMeasNumber above 512, or
            // input arrays shorter than RefMeasNumber, throws in the loop below, also outside the
            // try.
            RefChMeasStruct.aiTxAGC = new double[512];
            RefChMeasStruct.aiTxMeasuredHDET = new int[512];
            RefChMeasStruct.aiTxMeasuredPower = new double[512];
            RefChMeasStruct.iNumMeasurement = 0;
           
            for (int i = 0; i < RefMeasNumber; ++i)
            {
                  // The PDM values are widened to double and stored as the reference channel's Tx
                  // AGC values.
                  RefChMeasStruct.aiTxAGC[i] = RefPDM[i];
                  RefChMeasStruct.aiTxMeasuredHDET[i] = RefTxMeasHDET[i];
                  RefChMeasStruct.aiTxMeasuredPower[i] = RefTxMeas[i];
            }

            RefChMeasStruct.iNumMeasurement = RefMeasNumber;
            TxLimVsFreqMeasurement.oRefChMeas = RefChMeasStruct;                 

                                     
            QMSL_CDMA_MeasuredChannels_struct TxLimVsFreqMeasurementMeasuredChannels = new QMSL_CDMA_MeasuredChannels_struct();
            // The caller's chanlist array is assigned directly rather than copied into a
            // max-length array, so this array has exactly chanlist.Length entries.
            TxLimVsFreqMeasurementMeasuredChannels.aiMeasuredChannels = chanlist;
            TxLimVsFreqMeasurementMeasuredChannels.iNumMeasuredChannels = (uint)chanlist.Length;
            TxLimVsFreqMeasurementMeasuredChannels.iRefChannel = refchannel;

            // NVChannels uses the value of this measured channels! QLIB_RFCAL_CalculateNVChannsTxLimVsFreq could be used as well. For this example just copy measured channels struct items
            QMSL_CDMA_NVChannels_struct TxLimVsFreqMeasurementNVChannels = new QMSL_CDMA_NVChannels_struct();
            // The NV channels are the measured channels themselves, so the generated items are
            // indexed by the same channel list.
            TxLimVsFreqMeasurementNVChannels.aiNVChannels = chanlist;

            // Initializing structure that will hold the Tx LimVsFreq NV data       

            QMSL_CDMA_Tx_LimVsFreq_NV_struct TxLimVsFreqNV = new QMSL_CDMA_Tx_LimVsFreq_NV_struct();

            // Every output array is allocated at full size before the call so that the library has
            // buffers to write into.
            TxLimVsFreqNV.adTxMaxPower = new double[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            TxLimVsFreqNV.aiExpectedHDETatMaxPower = new short[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            TxLimVsFreqNV.aiExpectedTxAGCatMaxPower = new short[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            TxLimVsFreqNV.aiLimVsFreq = new char[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            TxLimVsFreqNV.oNVitem = new QMSL_RFCAL_NV_Item();
            TxLimVsFreqNV.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            TxLimVsFreqNV.oNVitem.iNumOfBytes = 0;
            TxLimVsFreqNV.oNVitem.iNVenum = 0;
            TxLimVsFreqNV.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];

            // This stays 0 if the library call throws. The value returned is the library's status,
            // and zero is treated as failure.
            byte ReturnNVItemsCompressed = 0;
            #endregion

            // cal results
            try
            {
                ReturnNVItemsCompressed = QLIB_RFCAL_CDMA_Tx_LimVsFreq_Results(handle, nvMode , maxpower,
                    ref TxLimVsFreqMeasurement, ref TxLimVsFreqMeasurementMeasuredChannels, ref TxLimVsFreqMeasurementNVChannels, ref TxLimVsFreqNV, 0x01);

                // The whole QMSL_NV_MANAGER_MAX_MEASURED_CHANNS-length arrays are copied, so
                // TxMaxPower, HDETatMaxPower and TxAGCatMaxPower must each be at least that long.
                // A shorter array throws, which the catch turns into false.
                TxLimVsFreqNV.adTxMaxPower.CopyTo(TxMaxPower, 0);

                TxLimVsFreqNV.aiExpectedHDETatMaxPower.CopyTo(HDETatMaxPower, 0);

                TxLimVsFreqNV.aiExpectedTxAGCatMaxPower.CopyTo(TxAGCatMaxPower, 0);

                // Only the iNumOfBytes bytes that the library reported are copied, so LimVsFreq
                // needs at least that many elements.
                Array.Copy(TxLimVsFreqNV.oNVitem.aNVItemData, LimVsFreq, TxLimVsFreqNV.oNVitem.iNumOfBytes);
                        
            }
            catch
            {
                return false;
            }

             // Any nonzero status from the generator counts as success.
             if (ReturnNVItemsCompressed == 0) return false;
             else return true;
                         
                       
        }

        /// <summary>
        /// Generates the Rx DVGA/LNA offset NV items from the measured Rx results.
        /// </summary>
        /// <returns>true if QLIB_RFCAL_CDMA_RxCal_Results succeeded</returns>
        public bool LTERXNVitems(string tech, string band, ushort iPath, uint numPowerMode, ushort refchan, short[] dvgarxresult, short[] dvgaLPMrxresult, 
            short[][] rxresult, short[][] rxLPMresult, ushort[] lnaStates, ushort[] chanlist, byte iIsIntelliceiver, double dDVGAOffsetScalingFactor,
            ref Int16[] RXNVResult, ref byte[][] RxVsFreq, UInt16 iCAenabled = 0)
        {
                       
            #region Initializing the QMSL structures
            // Both counts come from array lengths, so the caller sizes the measurement through
            // lnaStates and chanlist.
            uint numLNAStates = (uint)lnaStates.Length;
            uint iNumberMeasuredChannels = (uint)chanlist.Length;
           
            ushort Rx_nvMode = GetNvModeID(tech, band);

            QMSL_CDMA_RxFreq_Measurement_struct RxFreqCalMeasurement = new QMSL_CDMA_RxFreq_Measurement_struct();

            // The LNA measurements are stored flat, with a literal stride of 24 per channel and 4
            // per LNA state. The normal power mode value goes at offset 0 of its slot and the low
            // power mode value at offset 1. For example, channel 1 with LNA state 2 lands at 24 +
            // 8 = 32, and its low power mode value at 33.
            RxFreqCalMeasurement.aiLNA_Measured = new short[QMSL_NV_MANAGER_MAX_LNA_RANGES * QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_LNA_POWER_MODES];
            // The loop runs over all QMSL_NV_MANAGER_MAX_MEASURED_CHANNS channels no matter how
            // long chanlist is. So rxresult and rxLPMresult must have that many rows, each with at
            // least numLNAStates entries. There is no try here, so index errors reach the caller.
            for (int i = 0; i < QMSL_NV_MANAGER_MAX_MEASURED_CHANNS; i++)
            {
                for (int j = 0; j < numLNAStates; j++)
                {
                    RxFreqCalMeasurement.aiLNA_Measured[(i * 24) + (j * 4)] = ((short[][])rxresult)[i][j];
                    RxFreqCalMeasurement.aiLNA_Measured[(i * 24) + (j * 4) + 1] = ((short[][])rxLPMresult)[i][j];
                }
            }
            RxFreqCalMeasurement.aiDVGA_Measured = new short[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_RX_POWER_MODES];
            for (int i = 0; i < QMSL_NV_MANAGER_MAX_MEASURED_CHANNS; i++)
            {
                // The DVGA values use a stride of 4 per channel, with the normal mode at offset 0
                // and low power mode at offset 1. Channel 3, for example, writes indices 12 and
                // 13. Both DVGA arrays need an entry for every possible channel.
                RxFreqCalMeasurement.aiDVGA_Measured[(i * 4)] = ((short[])dvgarxresult)[i];
                RxFreqCalMeasurement.aiDVGA_Measured[(i * 4) + 1] = ((short[])dvgaLPMrxresult)[i];
            }
            RxFreqCalMeasurement.aiLNA_States = new ushort[QMSL_NV_MANAGER_MAX_LNA_RANGES];
            // If lnaStates is longer than QMSL_NV_MANAGER_MAX_LNA_RANGES, this call throws outside
            // the try block.
            lnaStates.CopyTo(RxFreqCalMeasurement.aiLNA_States, 0);

            RxFreqCalMeasurement.iNumMeasured_LNA_States = numLNAStates;
            RxFreqCalMeasurement.iNumMeasuredPowerModes = numPowerMode;
            RxFreqCalMeasurement.iPath = iPath;
            RxFreqCalMeasurement.iCAenabled = iCAenabled;

            QMSL_CDMA_MeasuredChannels_struct RxFreqCalMeasuredChannels = new QMSL_CDMA_MeasuredChannels_struct();
            // Channels are copied into max-length arrays, and unused slots stay 0. The library
            // learns the real count from iNumMeasuredChannels.
            RxFreqCalMeasuredChannels.aiMeasuredChannels = new ushort[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            chanlist.CopyTo(RxFreqCalMeasuredChannels.aiMeasuredChannels, 0);
            RxFreqCalMeasuredChannels.iNumMeasuredChannels = iNumberMeasuredChannels;
            RxFreqCalMeasuredChannels.iRefChannel = refchan;

            QMSL_CDMA_NVChannels_struct RxFreqCalNVChannels = new QMSL_CDMA_NVChannels_struct();
            RxFreqCalNVChannels.aiNVChannels = new ushort[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            chanlist.CopyTo(RxFreqCalNVChannels.aiNVChannels, 0);

            // Every nested NV item in the result needs its own data, name and compressed-data
            // buffers before the call. This includes each element of aLNA and aLNAvsFreq and the
            // LTE offset items.
            QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result DVGALNACalNVResult = new QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result();
            DVGALNACalNVResult.aDVGA = new QMSL_CDMA_Rx_DVGA_NV_Result();
            DVGALNACalNVResult.aDVGA.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aDVGA.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aDVGA.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aDVGAvsFreq = new QMSL_CDMA_Rx_DVGA_VS_FREQ_NV_Result();
            DVGALNACalNVResult.aDVGAvsFreq.iDVGAOffsetVsFreq = new char[QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE];
            DVGALNACalNVResult.aDVGAvsFreq.iDVGAOffsetVsFreqItem = new short[64];
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];
            DVGALNACalNVResult.aLNA = new QMSL_CDMA_Rx_LNA_NV_Result[QMSL_NV_MANAGER_MAX_LNA_RANGES];
            for (int i = 0; i < QMSL_NV_MANAGER_MAX_LNA_RANGES; i++)
            {
                DVGALNACalNVResult.aLNA[i].oNVitem = new QMSL_RFCAL_NV_Item();
                DVGALNACalNVResult.aLNA[i].oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                DVGALNACalNVResult.aLNA[i].oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                DVGALNACalNVResult.aLNA[i].oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];
                
            }

            DVGALNACalNVResult.aLNAvsFreq = new QMSL_CDMA_Rx_LNA_VS_FREQ_NV_Result[QMSL_NV_MANAGER_MAX_LNA_RANGES];
            for (int i = 0; i < QMSL_NV_MANAGER_MAX_LNA_RANGES; i++)
            {
                DVGALNACalNVResult.aLNAvsFreq[i].iLNAOffsetVsFreq = new char[QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE];
                DVGALNACalNVResult.aLNAvsFreq[i].iLNAOffsetVsFreqItem = new char[64];
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem = new QMSL_RFCAL_NV_Item();
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];                
            }

            // Only 16 LTE LNA offsets are allocated. The copy-out below reads RXNVResult.Length of
            // them for LTE, or RXNVResult.Length - 1 for CDMA and WCDMA, so a longer RXNVResult
            // throws inside the try and the method returns false.
            DVGALNACalNVResult.aLTELNAOffset.iLNAOffset = new short[16];
            DVGALNACalNVResult.aLTELNAOffset.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aLTELNAOffset.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aLTELNAOffset.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aLTELNAOffset.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];

            DVGALNACalNVResult.aLTELNAOffsetvsFreq.iLNAOffsetVsFreq = new short[128];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.iLNAOffsetVsFreqItem = new short[128];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];
                       
            // The cal type and compression flags are passed straight to the library, and the
            // status is kept in DVGALNACalNV_return.
            byte CalType_RxDVGALNA        = 1;
            byte ReturnNVItemsCompressed  = 1;
            byte DVGALNACalNV_return = 0;
            #endregion
            try
            {                
                 DVGALNACalNV_return = QLIB_RFCAL_CDMA_RxCal_Results(handle, Rx_nvMode, iIsIntelliceiver, dDVGAOffsetScalingFactor, 
                    ref RxFreqCalMeasurement, ref RxFreqCalMeasuredChannels, ref RxFreqCalNVChannels, 
                    ref DVGALNACalNVResult, CalType_RxDVGALNA, ReturnNVItemsCompressed);

                // Results are copied out by an exact, case-sensitive match on tech. Any other tech
                // string leaves RXNVResult and RxVsFreq untouched but still returns the library
                // status.
                if (tech == "WCDMA" || tech == "CDMA")
                {
                    for (int i = 0; i < RXNVResult.Length; i++)
                    {
                        // For CDMA and WCDMA, slot 0 carries the DVGA offset and the DVGA vs
                        // frequency item, and slot i (i ≥ 1) carries LNA offset i-1 and LNA vs
                        // frequency item i-1. For example, with RXNVResult of length 5, [0] gets
                        // the DVGA offset and [1..4] get iLNAOffset[0..3], while RxVsFreq[1..4]
                        // get aLNAvsFreq[0..3].
                        if (i == 0)
                        {
                            RXNVResult[0] = DVGALNACalNVResult.aDVGA.iDVGAOffset;
                            // Each RxVsFreq row is filled up to its own Length. A row longer than
                            // DIAG_NV_ITEM_DATA_SIZE, or fewer rows than RXNVResult has, throws,
                            // and the catch turns that into false.
                            Array.Copy(DVGALNACalNVResult.aDVGAvsFreq.oNVitem.aNVItemData, RxVsFreq[i], RxVsFreq[i].Length);
                        }
                        else
                        {
                            RXNVResult[i] = DVGALNACalNVResult.aLTELNAOffset.iLNAOffset[i - 1];
                            Array.Copy(DVGALNACalNVResult.aLNAvsFreq[i - 1].oNVitem.aNVItemData, RxVsFreq[i], RxVsFreq[i].Length);
                        }
                     }
                 }
                else if (tech == "LTE")
                { 
                    // LTE has no DVGA slot, so RXNVResult[i] takes LNA offset i directly. Only
                    // RxVsFreq[0] is filled, from the single LTE offset vs frequency item.
                    for (int i = 0; i < RXNVResult.Length; i++)
                     {
                        RXNVResult[i] = DVGALNACalNVResult.aLTELNAOffset.iLNAOffset[i];
                    }
                    Array.Copy(DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.aNVItemData, RxVsFreq[0], RxVsFreq[0].Length);
                }

            }
            catch 
            {
                return false;
            }

            // The return value reflects only the library status; how much was copied out does not
            // affect it.
            if (DVGALNACalNV_return == 0) return false;
            else return true;

        }

        /// <summary>
        /// Builds a measurement for a single channel, NV_Channel, and reports only whether the
        /// multi-carrier generator succeeded. The filled DVGALNACalNVResult is not copied back to
        /// the caller.
        /// </summary>
        public bool WCDMAMultiCarrierRXNVitems(string tech, string band, ushort iPath, uint numPowerMode, ushort refchan, short dvgarxresult, short[] rxresult, 
                                               ushort[] lnaStates, ushort NV_Channel, byte iIsIntelliceiver, double dDVGAOffsetScalingFactor)
        {

            #region Initializing the QMSL structures 
            
            uint numLNAStates = (uint)lnaStates.Length;
            // The band class comes from the given tech, but the NV mode is always looked up with
            // the fixed tech string "WCDMADC", whatever tech holds.
            ushort bandClassID = GetBandClassID(tech, band);
            ushort WCDMANVmodeID = GetNvModeID("WCDMADC", band);

            QMSL_CDMA_RxFreq_Measurement_struct RxFreqCalMeasurement = new QMSL_CDMA_RxFreq_Measurement_struct();

            RxFreqCalMeasurement.aiLNA_Measured = new short[QMSL_NV_MANAGER_MAX_LNA_RANGES * QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_LNA_POWER_MODES];
            // Only channel 0's normal power mode slots are filled, using the same stride of 4 per
            // LNA state, so state 2 goes to index 8. The low power mode slots stay 0.
            for (int j = 0; j < numLNAStates; j++)
            {
                RxFreqCalMeasurement.aiLNA_Measured[(j * 4)] = rxresult[j];
            }
            RxFreqCalMeasurement.aiDVGA_Measured = new short[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_RX_POWER_MODES];
            // The single DVGA reading goes in the first slot, which is channel 0, normal mode.
            RxFreqCalMeasurement.aiDVGA_Measured[0] = dvgarxresult;

            RxFreqCalMeasurement.aiLNA_States = new ushort[QMSL_NV_MANAGER_MAX_LNA_RANGES];
            lnaStates.CopyTo(RxFreqCalMeasurement.aiLNA_States, 0);

            RxFreqCalMeasurement.iNumMeasured_LNA_States = numLNAStates;
            RxFreqCalMeasurement.iNumMeasuredPowerModes = numPowerMode;
            RxFreqCalMeasurement.iPath = iPath;

            QMSL_CDMA_MeasuredChannels_struct RxFreqCalMeasuredChannels = new QMSL_CDMA_MeasuredChannels_struct();
            RxFreqCalMeasuredChannels.aiMeasuredChannels = new ushort[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            // The measured channel and the NV channel are both NV_Channel with a count of 1.
            // refchan is passed separately and is not checked against NV_Channel.
            RxFreqCalMeasuredChannels.aiMeasuredChannels[0] = NV_Channel;
            RxFreqCalMeasuredChannels.iNumMeasuredChannels = 1;
            RxFreqCalMeasuredChannels.iRefChannel = refchan;

            QMSL_CDMA_NVChannels_struct RxFreqCalNVChannels = new QMSL_CDMA_NVChannels_struct();
            RxFreqCalNVChannels.aiNVChannels = new ushort[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            RxFreqCalNVChannels.aiNVChannels[0] = NV_Channel;

            // The result structure is laid out exactly as in LTERXNVitems so that the library has
            // every buffer it writes.
            QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result DVGALNACalNVResult = new QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result();
            DVGALNACalNVResult.aDVGA = new QMSL_CDMA_Rx_DVGA_NV_Result();
            DVGALNACalNVResult.aDVGA.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aDVGA.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aDVGA.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aDVGAvsFreq = new QMSL_CDMA_Rx_DVGA_VS_FREQ_NV_Result();
            DVGALNACalNVResult.aDVGAvsFreq.iDVGAOffsetVsFreq = new char[QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE];
            DVGALNACalNVResult.aDVGAvsFreq.iDVGAOffsetVsFreqItem = new short[64];
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aDVGAvsFreq.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];
            DVGALNACalNVResult.aLNA = new QMSL_CDMA_Rx_LNA_NV_Result[QMSL_NV_MANAGER_MAX_LNA_RANGES];
            for (int i = 0; i < QMSL_NV_MANAGER_MAX_LNA_RANGES; i++)
            {
                DVGALNACalNVResult.aLNA[i].oNVitem = new QMSL_RFCAL_NV_Item();
                DVGALNACalNVResult.aLNA[i].oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                DVGALNACalNVResult.aLNA[i].oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                DVGALNACalNVResult.aLNA[i].oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];

            }

            DVGALNACalNVResult.aLNAvsFreq = new QMSL_CDMA_Rx_LNA_VS_FREQ_NV_Result[QMSL_NV_MANAGER_MAX_LNA_RANGES];
            for (int i = 0; i < QMSL_NV_MANAGER_MAX_LNA_RANGES; i++)
            {
                DVGALNACalNVResult.aLNAvsFreq[i].iLNAOffsetVsFreq = new char[QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE];
                DVGALNACalNVResult.aLNAvsFreq[i].iLNAOffsetVsFreqItem = new char[64];
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem = new QMSL_RFCAL_NV_Item();
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                DVGALNACalNVResult.aLNAvsFreq[i].oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];
            }

            DVGALNACalNVResult.aLTELNAOffset.iLNAOffset = new short[16];
            DVGALNACalNVResult.aLTELNAOffset.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aLTELNAOffset.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aLTELNAOffset.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aLTELNAOffset.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];

            DVGALNACalNVResult.aLTELNAOffsetvsFreq.iLNAOffsetVsFreq = new short[128];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.iLNAOffsetVsFreqItem = new short[128];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem = new QMSL_RFCAL_NV_Item();
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            DVGALNACalNVResult.aLTELNAOffsetvsFreq.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];

            byte CalType_RxDVGALNA = 1;
            byte ReturnNVItemsCompressed = 1;
            byte DVGALNACalNV_return = 0;            
            #endregion
          
            try
            {
                // Only the library call is guarded. Exceptions from the copies above, such as
                // lnaStates being too long, reach the caller.
                DVGALNACalNV_return = QLIB_RFCAL_WCDMA_MultiCarrier_RxCal_Results(handle, bandClassID, WCDMANVmodeID, 
                    iIsIntelliceiver, dDVGAOffsetScalingFactor,
                    ref RxFreqCalMeasurement, ref RxFreqCalMeasuredChannels, ref RxFreqCalNVChannels,
                    ref DVGALNACalNVResult, CalType_RxDVGALNA, ReturnNVItemsCompressed);
                
            }
            catch
            {
                return false;
            }

            if (DVGALNACalNV_return == 0) return false;
            else return true;
        }
        #endregion
                    
        public byte FTMSetTxOFF()
        {
            // The library status byte is returned unchanged.
            return QLIB_FTM_SET_TX_OFF(handle);
        }
        public void FTMGetADCValue(ref ushort piADC_value, ushort iADCtype)
        {
            // The ADC reading is written into piADC_value through the ref parameter.
            QLIB_FTM_GET_ADC_VAL(handle, iADCtype, ref piADC_value);
        }
                          
        #region ----- RF Calibration NV Manager OpenCal AutoPCal -----
        public byte IsNVItemManaged(ushort iNVEnum)
        {
            // The library's answer is returned as a byte.
            return QLIB_RFCAL_NV_Manager_IsNVItemManaged(handle, iNVEnum);            
        }
        
        public byte GetNVItemFromNVManager(ushort iNVEnum, ref byte iStatus, ref QMSL_RFCAL_NV_Item pNVItem)
        {
            // The library fills both iStatus and pNVItem for the given NV enum.
            return QLIB_RFCAL_NV_Manager_GetNVItem(handle, iNVEnum, ref iStatus, ref pNVItem);
        }

        public byte RFCAL_NV_Manager_AddNVItem(ref QMSL_RFCAL_NV_Item pNVItem)
        {
            // The item is added to the NV manager cache held by the library for this handle.
            return QLIB_RFCAL_NV_Manager_AddNVItem(handle, ref pNVItem);
        }
               
        public byte WriteNVManagertoPhone()
        {
            
            // The status array is sized to QMSL_NV_MANAGER_WRITE_TO_PHONE_MAX_ITEM so that the
            // library can report on each item.
            QMSL_RFCal_Write_Status[] NVItemStatus = new QMSL_RFCal_Write_Status[QMSL_NV_MANAGER_WRITE_TO_PHONE_MAX_ITEM];
            QMSL_RFCal_WriteToPhone_Status WriteToPhoneStatus = new QMSL_RFCal_WriteToPhone_Status();
            WriteToPhoneStatus.aNVItemStatus = NVItemStatus;
            // The write method is set to 2 before writing. Only the WriteToPhone status is
            // returned, and the per-item statuses are not examined.
            QLIB_RFCAL_NV_Manager_WriteToPhoneMethod(handle, 2);
            return QLIB_RFCAL_NV_Manager_WriteToPhone(handle, ref WriteToPhoneStatus);

        }
        
        /// <summary>
        /// Writes the cache with write method 0 and returns 1 only if the count query, the method
        /// selection and the write each return 1, and every cached item reports status 0x2. Any
        /// other result gives 0.
        /// </summary>
        public byte WriteNVManagertoPhoneAuto()
        {
            byte NV_return = 0;
            // The item count is read before the write, so the loop below checks the items that
            // were cached at that moment.
            ushort iNumOfNVItemsInCache = 0;
            NV_return = QLIB_RFCAL_NV_Manager_GetNumItemInCache(handle, ref iNumOfNVItemsInCache);
            if (NV_return != 1 || iNumOfNVItemsInCache < 0)
            {
                return 0;
            }


            QMSL_RFCal_Write_Status[] NVItemStatus = new QMSL_RFCal_Write_Status[QMSL_NV_MANAGER_WRITE_TO_PHONE_MAX_ITEM];
            QMSL_RFCal_WriteToPhone_Status WriteToPhoneStatus = new QMSL_RFCal_WriteToPhone_Status();
            WriteToPhoneStatus.aNVItemStatus = NVItemStatus;
            // Unlike WriteNVManagertoPhone, this method checks the result of setting the write
            // method.
            NV_return = QLIB_RFCAL_NV_Manager_WriteToPhoneMethod(handle, 0);
            if (NV_return != 1)
            {
                return 0;
            }
            NV_return = QLIB_RFCAL_NV_Manager_WriteToPhone(handle, ref WriteToPhoneStatus);
            if (NV_return != 1)
            {
                return 0;
            }

            // With an empty cache the loop does not run, and a successful write returns 1.
            for (int i = 0; i < iNumOfNVItemsInCache; i++)
            {
                if (WriteToPhoneStatus.aNVItemStatus[i].iStatus != 0x2)
                {
                    return 0;
                }
            }

            return 1;
        }


        public void WriteNVtoHTML(StringBuilder file_name)
        {
            // The StringBuilder carries the output path, and the export covers whatever the NV
            // manager cache holds at the time of the call.
            QLIB_RFCAL_NV_Manager_Create_HTML(handle, file_name);      
        }

        public void WriteNVtoXML(StringBuilder file_name)
        {
            QLIB_RFCAL_NV_Manager_Create_XML(handle, file_name);       
        }

        public void WriteNVtoQCN(StringBuilder sQCNPath)
        {
            QLIB_RFCAL_NV_Manager_Create_QCN(handle, sQCNPath);
           
        }

        public void Copy_RFNV_Items_From_NV_Tool(ref UInt16 iNumOfItemsCopied)
        {
            // The number of items the library copied comes back through iNumOfItemsCopied.
            QLIB_RFCAL_NV_Manager_Copy_RFNV_Items_From_NV_Tool(handle, ref iNumOfItemsCopied);
        }

        public void ClearNVManager()
        {
            // Empties the cache, so later adds, writes and exports start from nothing.
            QLIB_RFCAL_NV_Manager_Clear_Data(handle);
        }

        public void AddtoNVManager(byte[] data, Int16 nv_id, char[] nv_name)
        {
            QMSL_RFCAL_NV_Item pNVItem = new QMSL_RFCAL_NV_Item();
            // The data buffer is a fixed DIAG_NV_ITEM_DATA_SIZE bytes, so a longer data array
            // makes CopyTo throw.
            pNVItem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];

            data.CopyTo(pNVItem.aNVItemData, 0);
            // The length is stored as a byte, so Convert.ToByte throws OverflowException when data
            // has more than 255 bytes.
            pNVItem.iNumOfBytes = Convert.ToByte(data.Length);

            pNVItem.iNVenum = nv_id;
            pNVItem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];

            // nv_name must fit in QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH chars. Any chars left
            // unwritten stay '\0'.
            nv_name.CopyTo(pNVItem.sNVName, 0);

            byte Rtn2 = QLIB_RFCAL_NV_Manager_AddNVItem(handle, ref pNVItem);

        }

        #endregion

        #region Qualcomm RF Calibration GSM
        /// <summary>
        /// QLIB_FTM_GSM_DO_TX_KV_CAL
        /// </summary>
        /// <param name="LowChan"></param>
        /// <param name="HiChan"></param>
        /// <param name="LowKVCO"></param>
        /// <param name="HiKVCO"></param>
        public void KVCOCal(ushort LowChan, ushort HiChan, ref ushort LowKVCO, ref ushort HiKVCO)
        {
            // The KVCO results for the low and high channels come back through the ref parameters.
            QLIB_FTM_GSM_DO_TX_KV_CAL(handle, LowChan, HiChan, ref LowKVCO, ref HiKVCO);
        }

        public void FTMSetCommandCode(short code)
        {
            QLIB_FTM_SET_COMMAND_CODE(handle, code);
        }

        #region //--- polar cal & EPT ---
        /// <summary>
        /// sweep
        /// </summary>
        /// <param name="numDac"></param>
        /// <param name="dacList"></param>
        /// <param name="dacDuration"></param>
        public void GSMPolarSweepCal(uint numDac, ref uint dacList, ref uint dacDuration)
        {
            // The DAC list and durations are passed by reference to the sweep command.
            Byte returns = QLIB_FTM_GSM_POLAR_TX_SWEEP_CAL(handle, numDac, ref dacList, ref dacDuration); 
        }

        /// <summary>
        /// Copies sweep points into a fixed 512-record input, lets the library process them, and
        /// returns its 512-record output. Only the first len records of that output hold results.
        /// </summary>
        private QMSL_GSM_Polar_Cal_SweepRecord[] GSMPolarProcessTxSweep(Int32[] dacv, Int32[] dac_dur, double[] amp, double[] phase, int numrecords, ref int len)
        {
            QMSL_GSM_Polar_Cal_Measurement iPolar_Input = new QMSL_GSM_Polar_Cal_Measurement();
            iPolar_Input.aPolar_Cal_Sweep_Result = new QMSL_GSM_Polar_Cal_SweepRecord[512];

            // dacv's length drives the loop, so dac_dur, amp and phase need at least that many
            // entries, and dacv may have no more than 512.
            for (int i = 0; i < dacv.Length; i++ )
            {
                iPolar_Input.aPolar_Cal_Sweep_Result[i].amp_dBm = amp[i];
                iPolar_Input.aPolar_Cal_Sweep_Result[i].dac = dacv[i];
                iPolar_Input.aPolar_Cal_Sweep_Result[i].duration_counts = dac_dur[i];
                iPolar_Input.aPolar_Cal_Sweep_Result[i].phase_rad = phase[i];
            }
                           
            // The record count is passed separately from the arrays, so the library works on
            // numrecords records even if this differs from dacv.Length.
            iPolar_Input.iNumOfPoloarCalSweepRecord = numrecords;

            QMSL_GSM_Polar_Cal_Measurement iPolar_result = new QMSL_GSM_Polar_Cal_Measurement();
            // The output array is preallocated so that the library can write the processed records
            // into it.
            iPolar_result.aPolar_Cal_Sweep_Result = new QMSL_GSM_Polar_Cal_SweepRecord[512];

            QLIB_RFCAL_GSM_Tx_Polar_ProcessTxSweep(handle, ref iPolar_Input, ref iPolar_result);


            // Gets the number of retained dac values
            len = iPolar_result.iNumOfPoloarCalSweepRecord;
           // The whole 512-record array is returned. Callers should read only the first len
           // records.
           return iPolar_result.aPolar_Cal_Sweep_Result; 
        }
        #endregion //--- polar cal & EPT ---

        #region //--- internal GSM ---
        public bool GSMSetTransmitBurst(byte iSlotNum, short iDataSource, byte iTSCindex,
            uint iNumBursts, byte bIsInfiniteDuration)
        {
            Byte rtn = QLIB_FTM_SET_TRANSMIT_BURST(handle, iSlotNum, iDataSource, iTSCindex,
                iNumBursts, bIsInfiniteDuration);
            // Only a status of exactly 1 counts as success.
            if ( rtn != 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="iSlotNum"></param>
        /// <param name="iTurnSlotOn"></param>
        /// <param name="iPwrLevel"></param>
        /// <param name="iModScheme"></param>
        public void GSMSetTxFrameMatrix(byte iSlotNum, byte iTurnSlotOn,
            ushort iPwrLevel, byte iModScheme)
        {
            // The slot, on/off flag, power level and modulation scheme are passed straight to the
            // frame matrix command.
            QLIB_FTM_SET_TX_FRAME_MATRIX(handle, iSlotNum, iTurnSlotOn,
            iPwrLevel, iModScheme);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="piDelay"></param>
        public void GSMSetPathDelay(ref short piDelay)
        {
            QLIB_FTM_SET_PATH_DELAY(handle, ref piDelay);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="iRxRangeBitMask"></param>
        /// <param name="iNumAverages"></param>
        /// <param name="bToggleRx"></param>
        /// <param name="aiRSSI_Result"></param>
        public byte GSMRxGainRangeCal(byte iRxRangeBitMask, byte iNumAverages, 
            byte bToggleRx, UInt32[] aiRSSI_Result)
        {
            // The library fills aiRSSI_Result, so the caller must size it for the gain ranges
            // selected in iRxRangeBitMask.
            byte rtr = QLIB_FTM_RX_GAIN_RANGE_CAL(handle, iRxRangeBitMask, iNumAverages,
                bToggleRx, aiRSSI_Result);
            return rtr; 
        }

        public void GSMSetRxBurst(byte iSlotNum, short iRxFunction) 
        { 
            QLIB_FTM_SET_RX_BURST(handle, iSlotNum, iRxFunction); 
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aGSM_Cal_ARFCN_List"></param>
        /// <param name="iNumOfChannel"></param>
        /// <returns></returns>
        public byte GSMCalARFCN(string tech, string band, ref UInt16 aGSM_Cal_ARFCN_List,
            byte iNumOfChannel)
        {
            // The channel list is passed by reference to the library with iNumOfChannel.
            ushort GSM_nvMode = GetNvModeID(tech, band);

            QMSL_RFCAL_NV_Item GSM_CalARFCNData = new QMSL_RFCAL_NV_Item();
            // The NV item built here is a local, so only the library status is returned and the
            // generated item data is not passed back.
            GSM_CalARFCNData.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            GSM_CalARFCNData.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            byte ReturnNVItemsCompressed = 0x01;


            return QLIB_RFCAL_GSM_CAL_ARFCN(handle, GSM_nvMode, ref aGSM_Cal_ARFCN_List,
            iNumOfChannel, ref GSM_CalARFCNData, ReturnNVItemsCompressed);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="channelList"></param>
        /// <param name="rssival"></param>
        /// <returns></returns>
        public bool GSMRxGainRangeResults_V2(string tech, string band, uint numChannel, uint numGainRange,
            Double[] calibpower, ushort[] channelList, ref UInt32[][] rssival)
        {          
            // rssival is both the input, holding raw RSSI per gain range and channel, and the
            // output, which is overwritten with the generated gain NV values on success.
            byte operationStatus = 0;            
            ushort gsm_nvModeid = GetNvModeID(tech, band);

            /* Initializing the QMSL structures */
            QMSL_GSM_Rx_Calibration_Params_and_Meas rssimeas = new QMSL_GSM_Rx_Calibration_Params_and_Meas();
            // The chain is fixed at 0.
            rssimeas.iChainId = 0;
            rssimeas.iNumChannel = numChannel;

            rssimeas.aiChannelList = new ushort[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS];
            // channelList and calibpower must fit their max-length arrays. These copies are
            // outside the try, so an oversized input throws to the caller.
            channelList.CopyTo(rssimeas.aiChannelList, 0);
            rssimeas.iNumRxGainRange = numGainRange;

            rssimeas.aiCalibrationPwr = new Double[QMSL_NV_MANAGER_MAX_RX_GAIN_RANGES];
            calibpower.CopyTo(rssimeas.aiCalibrationPwr, 0);

            rssimeas.aiRSSIValue = new UInt32[QMSL_NV_MANAGER_MAX_MEASURED_CHANNS * QMSL_NV_MANAGER_MAX_RX_GAIN_RANGES];

            for (int i = 0; i < rssival.Length; i++)
            {
                // Row i of rssival, one per gain range, starts at i *
                // QMSL_NV_MANAGER_MAX_MEASURED_CHANNS. With M as that constant, row 1's channel 3
                // goes to index M + 3.
                rssival[i].CopyTo(rssimeas.aiRSSIValue, i * QMSL_NV_MANAGER_MAX_MEASURED_CHANNS);
            }
            
            QMSL_GSM_Rx_Calibration_NV rxcaloutput = new QMSL_GSM_Rx_Calibration_NV();
            byte ReturnNVItemsCompressed = 1;
            try
            {
                operationStatus = QLIB_GSM_RX_CALIBRATION_GENERATE_NV(handle, gsm_nvModeid, ref rssimeas, ref rxcaloutput, ReturnNVItemsCompressed);
            }
            catch (Exception e)
            {
                // On an exception, the message is appended to a timestamped file in an ErrLog
                // folder under the current working directory, and the method returns false.
                if (!System.IO.Directory.Exists("ErrLog")) { System.IO.Directory.CreateDirectory("ErrLog"); }
                string errName = "ErrLog\\QLIB_GSM_RX_CALIBRATION_GENERATE_NV_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".err";
                using (StreamWriter errLogFile = new StreamWriter(errName, true))
                {
                    errLogFile.WriteLine(e.Message);
                    errLogFile.Close();
                }

                return false;
            }

            // A nonzero status means the generator succeeded.
            if (operationStatus != 0)
            {
                short[][] RxGains = new short[numGainRange][]; 
                for(int i=0;i<numGainRange;i++)
                {
                    RxGains[i]=new short[numChannel];
                    // The gain values are read with a literal stride of 16 per gain range. For
                    // example, gain range 2 with numChannel 3 copies elements 32, 33 and 34.
                    Array.Copy(rxcaloutput.nvRev0.aiGSM_Rx_Gain_NV_Value, (long)i * 16, RxGains[i], 0,(long)numChannel);
                    
                    for (int j = 0; j < numChannel; j++)
                    {
                        // Convert.ToUInt32 throws OverflowException for a negative gain value, and
                        // this runs outside the try. rssival needs numGainRange rows, each at
                        // least numChannel long.
                        rssival[i][j] = Convert.ToUInt32(RxGains[i][j]);
                    }
                }
                return true;
            }
            // On a zero status rssival keeps its input RSSI values.
            return false;
        }
        #endregion //--- internal GSM ---
        #endregion        
    }
}
