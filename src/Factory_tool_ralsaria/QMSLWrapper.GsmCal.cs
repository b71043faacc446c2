/*
 * Wraps the native QLIB calibration and factory-test calls in managed methods, and every call uses
 * the class's handle field. The GSM methods share one path. GetNvModeID turns the tech and band
 * strings into a mode ID. The method then fills a measurement struct with fixed-size arrays, fixed
 * modem constants and sample counts derived from durations. It passes that struct to a native
 * processing call, either by ref or through an unmanaged buffer that a finally block frees.
 * Finally it copies selected results into the caller's ref arrays and turns the native status byte
 * into a bool. The three predistortion methods also map the mode ID to a settings item and read
 * the EDGE envelope gain from it before processing. The remaining methods pass calls straight
 * through for logging, version queries, NFC tests, NV reload, self-calibration and LTE bandwidth
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        //GSM
        public bool GSMRxGainRangeResults(string tech, string band, uint numChannel, uint numGainRange, double[] calibpower, ref uint[][] rssival)
        {
            // Turns Rx gain-range RSSI measurements into NV values and writes them back in place.
            // On success, each rssival[i] row with i below numGainRange gets numChannel converted
            // values, so the same jagged array is both input and output. The method returns false
            // if the native call returns 0 or throws. An exception raised before the try block,
            // such as from oversized input, reaches the caller.
            byte RXReturnValue = 0;
            UInt16 iModeList = GetNvModeID(tech, band);

            QMSL_GSM_Rx_Gain_Range_struct pMeasResult = new QMSL_GSM_Rx_Gain_Range_struct();
            // The struct holds at most 5 calibration powers. CopyTo throws ArgumentException if
            // calibpower has more than 5, and a shorter array leaves the remaining slots at 0.
            pMeasResult.aiCalibrationPwr = new double[5];
            calibpower.CopyTo(pMeasResult.aiCalibrationPwr, 0);
            // RSSI values use 5 gain ranges of 16 channel slots each, and row x starts at offset
            // x*16. With 3 rows, the values land at offsets 0, 16 and 32, and the rest stays 0. A
            // row that does not fit in the 80 slots from its offset makes CopyTo throw.
            pMeasResult.aiRSSIValue = new uint[80];//16*5
            for (int x = 0; x < rssival.Length; x++)
            {
                rssival[x].CopyTo(pMeasResult.aiRSSIValue, x * 16);
            }
           
            pMeasResult.iNumChannel = numChannel;
            pMeasResult.iNumRxGainRange = numGainRange;


            int i;
            QMSL_GSM_Rx_Gain_Range_NV_struct pNVOut = new QMSL_GSM_Rx_Gain_Range_NV_struct();
            // The output struct gets its arrays before the call, sized to match the input: 80 RSSI
            // slots and 5 NV item records, each with its own data and name buffer.
            pNVOut.aiRSSI_NV_Value = new UInt16[80];
            pNVOut.iNumRxGainRange = 0;
            pNVOut.oNVitem = new QMSL_RFCAL_NV_Item[5];
            for (i = 0; i < 5; i++)
            {
                pNVOut.oNVitem[i].aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                pNVOut.oNVitem[i].sNVName = new char[QMSLWrapper.QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                pNVOut.oNVitem[i].iNumOfBytes = 0;
                pNVOut.oNVitem[i].iNVenum = 0;
            }
            byte mVersion = 1;
            try
            {
                RXReturnValue = QLIB_RFCAL_GSM_Rx_Gain_Range_Results(handle, iModeList, ref pMeasResult, ref pNVOut, mVersion);
                // A failure returns before the copy-back loop, so rssival still holds the caller's
                // measurements.
                if (RXReturnValue == 0)//failed
                {
                   return false;
                }             
            }
            catch
            {                 
                return false;
            }
            // The copy-back mirrors the input layout: range i is read from offset i*16. For
            // example, numChannel 4 copies slots 16 to 19 into rssival[1][0..3]. rssival needs at
            // least numGainRange rows of at least numChannel elements each.
            for (i = 0; i < numGainRange; i++)
            {
                Array.Copy(pNVOut.aiRSSI_NV_Value, i * 16, rssival[i], 0, numChannel);
            }
            return true;
        }
        //2G Tx DA-----------------------------------
        public byte GSM_FTM_DA_Cal(UInt16 iListSize, UInt16[] aiSegLength, byte[] aiRgi, byte[] aiGsmMode, byte[] aiPaRange)
        {
            // Each array is passed as a ref to its first element, so the native side receives the
            // start of each buffer. Every array needs at least one element, or the indexing throws
            // before the call. The native status byte is returned unchanged.
            return QLIB_FTM_DA_CAL(handle, iListSize, ref aiSegLength[0], ref aiRgi[0], ref aiGsmMode[0], ref aiPaRange[0]);
        }
        public bool GSM_LinearPA_DA_Cal_Results(string tech, string band, double[] EDGETxMeas, UInt16[] EDGE_RGI, double[] GSMTxMeas, UInt16[] GSM_RGI, UInt16[] NVmapping, string[] channels,uint gainstates)
        {
            // Builds the DA calibration result from the caller's measurement and RGI arrays and
            // runs the native DA processing. The arrays are assigned by reference, not copied.
            // Only the status is reported: the output struct is marshalled into an unmanaged
            // buffer, and that buffer is freed without being read back.
            byte RXReturnValue = 0;
            UInt16 iModeList = GetNvModeID(tech, band);

            QMSL_GSM_DA_Cal_Result pMeasResult = new QMSL_GSM_DA_Cal_Result();
            pMeasResult.aiEDGETxPowerMeas = EDGETxMeas;
            pMeasResult.aiEDGETxRGI = EDGE_RGI;
            pMeasResult.aiGSMTxPowerMeas = GSMTxMeas;
            pMeasResult.aiGSMTxRGI = GSM_RGI;
            pMeasResult.aiTxMeasToNVMapping = NVmapping;
            pMeasResult.iChannel = new UInt16[channels.Length];
            for (int i = 0; i < channels.Length; i++)
            {
                // Channel strings are parsed with Convert.ToUInt16. A non-numeric or out-of-range
                // string throws before the try block, so the exception reaches the caller instead
                // of producing false.
                pMeasResult.iChannel[i] = Convert.ToUInt16(channels[i]);
            }
            // The three frequency slots map to F1, F2 and F3 whatever the number of channels.
            pMeasResult.iFreqMapping = new QMSL_GSM_Polar_Cal_Frequency[3];
            pMeasResult.iFreqMapping[0] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F1_CHANNEL;
            pMeasResult.iFreqMapping[1] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F2_CHANNEL;
            pMeasResult.iFreqMapping[2] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F3_CHANNEL;
            pMeasResult.iNumChannels = (uint)channels.Length;
            pMeasResult.iNumMeasuredTxGainStates = gainstates;
            // The count of 32 measurements per range and the saturation window of 0 are fixed
            // here. GSM_TX_Generate_NV_V2 takes the saturation window from its caller instead.
            pMeasResult.iNumTxPowerMeasurementsPerRange = 32;
            pMeasResult.iSaturationDetectionWindow = 0;
           

            QMSL_GSM_DA_Cal_NV_Chan_struct pNVOut = new QMSL_GSM_DA_Cal_NV_Chan_struct();
            IntPtr pNVOutPtr = new IntPtr();
            try
            {
                // The buffer is sized with Marshal.SizeOf of the output struct. The finally block
                // frees it on every exit, including the returns inside the try block.
                pNVOutPtr = Marshal.AllocHGlobal(Marshal.SizeOf(pNVOut));
                Marshal.StructureToPtr(pNVOut, pNVOutPtr, true);

                RXReturnValue = QLIB_RFCAL_GSM_Tx_DA_Cal_Results(handle, iModeList, ref pMeasResult, pNVOutPtr, 1);
                if (RXReturnValue == 0)//failed
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (pNVOutPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pNVOutPtr);
                }
            }
        }

        /// <summary>
        /// FTMSetGSMLinRGI, FTMSetGSMLinPARange and GSM_KVCO_V2 discard the native return value, so
        /// a failed call is not reported to the caller.
        /// </summary>
        public void FTMSetGSMLinRGI(UInt16 iSlotNum, UInt16 iRGIIndex, UInt16 iModType)
        {
            QLIB_FTM_GSM_SET_LINEAR_RGI(handle, iSlotNum, iRGIIndex, iModType);
        }
        public void FTMSetGSMLinPARange(UInt16 iSlotNum, UInt16 iPaRange)
        {
            QLIB_FTM_SET_GSM_LINEAR_PA_RANGE(handle, iSlotNum, iPaRange);
        }
        public void GSM_KVCO_V2(UInt16 iNumBands, UInt16 iNumTxCycles, UInt16 iNumMeas,ref UInt16 piRfModeList,ref UInt16 piKvChanCode)
        {
            // piRfModeList and piKvChanCode are passed by ref. A caller that passes the first
            // element of an array therefore hands the native side the start of that array.
            QLIB_FTM_GSM_DO_TX_KV_CAL_V2(handle,iNumBands,iNumTxCycles,iNumMeas,ref piRfModeList,ref piKvChanCode);
        }
        public bool RFCal_GSM_Tx_IQ_Predist_Cal_Generate_NV(string tech, string band, uint numChan, ushort calRGI,uint noisesamples,ushort numPreDist,float[] amp, float[] phase, int dcDuration, int edgeDuration,ushort EDGETxCalScale,ref int PreDisDyMaxpower,ref double[] PreDisMinpower)
        {
            // Generates Tx IQ predistortion calibration NV. It reads the EDGE envelope gain for
            // the mode, fills the predistortion result with the caller's amplitude and phase sweep
            // and fixed modem constants, and runs the native generator. It returns the max-power
            // figure and the per-channel min-power figures through the ref parameters.
            UInt16 iModeList = GetNvModeID(tech,band);
            byte iRFCalVer = 0;
            byte boDevice = 1;

            // Sample counts use a 10 MHz sampling rate and a symbol rate of 270833 per second,
            // which is about 36.923 samples per symbol.
            double sampledFreq = 10000000;
            double symbolRate = 270833;
            UInt16 rnv = 0;

            // The mode ID selects the settings item that holds the envelope gain. Any other mode
            // has none, and the generation fails.
            switch (iModeList)
            {
                case 10:
                    rnv = 5478;
                    break;
                case 11:
                    rnv = 6476;
                    break;
                case 12:
                    rnv = 6477;
                    break;
                case 18:
                    rnv = 6475;
                    break;
                default:
                    break;
            }

            // The read asks for 2 bytes into a 128-byte buffer, and only the first two bytes are
            // used afterwards.
            byte[] Rf_NVItemData = new byte[128];
            ushort Rf_NVItemSize = 0;
            ushort Rf_NVBufferSize = 128;
            ushort Rf_NVItemSizeReq = 2;
            // Without the gain the generated calibration would be wrong, so a failed read fails.
            byte opRet = QLIB_FTM_GSM_API_ReadEnvGainNV(handle, rnv, ref Rf_NVItemData[0], ref Rf_NVBufferSize, ref Rf_NVItemSize, Rf_NVItemSizeReq);
            if (rnv == 0 || opRet != 1)
                return false;
            // The two bytes combine low byte first: bytes 0x34 and 0x12 give 0x1234, which is
            // 4660.
            ushort iEDGETxGain_PreDist = (ushort)((Rf_NVItemData[1] << 8) | Rf_NVItemData[0]);

            QMSL_GSM_PreDist_Cal_Result pMeasResult = new QMSL_GSM_PreDist_Cal_Result();
            pMeasResult.iFreqMapping = new QMSL_GSM_Polar_Cal_Frequency[3];
            pMeasResult.iFreqMapping[0] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F1_CHANNEL;
            pMeasResult.iFreqMapping[1] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F2_CHANNEL;
            pMeasResult.iFreqMapping[2] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F3_CHANNEL;
            pMeasResult.iNumChannels = numChan;
            pMeasResult.iCalRgi = calRGI;
            pMeasResult.adTxAmpl = amp;
            pMeasResult.adTxPhaseArr = phase;
            pMeasResult.iNumPredistortionWaveformSamples = numPreDist;
            pMeasResult.iSamplingRateHz = (uint)sampledFreq;
            // dcDuration / 4 is integer division, done before the scaling. dcDuration 100 gives 25
            // * 36.923, about 923.08, which the cast truncates to 923. dcDuration 10 gives 2, not
            // 2.5, then 2 * 36.923, about 73.8, truncated to 73. edgeDuration follows the same
            // rule.
            pMeasResult.iDcSamples = (uint)((dcDuration / 4) * (sampledFreq / symbolRate));
            pMeasResult.iEdgeSamples = (uint)((edgeDuration / 4) * (sampledFreq / symbolRate));
            pMeasResult.iNoiseSamples = noisesamples;
            pMeasResult.iDCTransientPercent = 60f;
            // This method and GSM_TX_Generate_NV_V2 use 90 EDGE transient symbols, while
            // GSMProcessPreDistResults uses 20.
            pMeasResult.iEDGETransientSymbols = 90;
            pMeasResult.iOverrideSmooothingDefaults = 1;
            pMeasResult.iEnableAmAmSmoothing = 0;
            pMeasResult.dAmAmKnot = 2f;
            pMeasResult.dAmPmKnot = 2f;
            

            pMeasResult.iEDGETxGainParam = iEDGETxGain_PreDist;
            pMeasResult.iEDGETxCalScale =EDGETxCalScale;


            pMeasResult.iOverRideModemConstants = 1;
            pMeasResult.dDigGainUnity = 64f;
            pMeasResult.dRampUnity = 8192f;
            pMeasResult.dExtensionFloor = 5200f;
            pMeasResult.dDacScale = 4f;

            QMSL_GSM_Tx_Calibration_NV pNVOut = new QMSL_GSM_Tx_Calibration_NV();

            IntPtr pNVOutPtr = new IntPtr();
            try
            {
                // Despite its name, pNVOutPtr carries the measurement struct into native code, and
                // the results come back in pNVOut by ref. StructureToPtr copies the struct, so
                // later changes to pMeasResult would not reach the call.
                pNVOutPtr = Marshal.AllocHGlobal(Marshal.SizeOf(pMeasResult));
                Marshal.StructureToPtr(pMeasResult, pNVOutPtr, true);

                opRet = QLIB_RFCal_GSM_Tx_IQ_Predist_Cal_Generate_NV(handle, iModeList, iRFCalVer, pNVOutPtr, ref pNVOut, boDevice);
                // The ref outputs are filled before the status test, so the caller gets whatever
                // pNVOut holds even when false is returned. PreDisMinpower is read up to its own
                // length. If it is longer than aMinPowerInEdgeDuration, the loop throws, earlier
                // elements stay written, and the catch returns false.
                PreDisDyMaxpower= pNVOut.nvRev0.aNvHeader.iamamMaxPowerDbm100;
                for (int i = 0; i < PreDisMinpower.Length; i++)
                {
                    PreDisMinpower[i] = pNVOut.iqCalData.aMinPowerInEdgeDuration[i];
                }
                // Here only exactly 1 counts as success, while other methods in this file treat
                // any nonzero status as success.
                if (opRet != 1)//failed
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;

            }
            finally
            {
                if (pNVOutPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pNVOutPtr);
                }
            }
        }
        public bool GSMProcessPreDistResults(string tech, string band, uint noisesamples, ushort numPreDist, uint numChan, ushort calRGI, float[] amp, float[] phase, int dcDuration, int edgeDuration, ushort EDGETxCalScale, ref int PreDisDyMaxpower, ref double[] PreDisMinpower)
        {
            // Runs the swapped predistortion processing with RF cal version 1. Unlike
            // RFCal_GSM_Tx_IQ_Predist_Cal_Generate_NV, it reads the envelope gain with
            // QLIB_DIAG_NV_READ_F and uses 20 EDGE transient symbols. It also receives a
            // per-channel output struct whose nested arrays are allocated here first.
            UInt16 iModeList = GetNvModeID(tech, band);
            byte iRFCalVer =1;
            double sampledFreq = 10000000;
            double symbolRate = 270833;

            QMSL_GSM_PreDist_Cal_Result pMeasResult = new QMSL_GSM_PreDist_Cal_Result();
            pMeasResult.iFreqMapping = new QMSL_GSM_Polar_Cal_Frequency[3];
            pMeasResult.iFreqMapping[0] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F1_CHANNEL;
            pMeasResult.iFreqMapping[1] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F2_CHANNEL;
            pMeasResult.iFreqMapping[2] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F3_CHANNEL;
            pMeasResult.iNumChannels = numChan;
            pMeasResult.iCalRgi = calRGI;
            pMeasResult.adTxAmpl = amp;
            pMeasResult.adTxPhaseArr = phase;
            pMeasResult.iNumPredistortionWaveformSamples = numPreDist;
            pMeasResult.iSamplingRateHz = (uint)sampledFreq;
            pMeasResult.iDcSamples = (uint)((dcDuration /4) * (sampledFreq / symbolRate));
            pMeasResult.iEdgeSamples = (uint)((edgeDuration /4) * (sampledFreq / symbolRate));
            pMeasResult.iNoiseSamples = noisesamples;
            pMeasResult.iDCTransientPercent = 60f;
            pMeasResult.iEDGETransientSymbols = 20;

            pMeasResult.iOverrideSmooothingDefaults = 1;
            pMeasResult.iEnableAmAmSmoothing = 0;
            pMeasResult.dAmAmKnot = 2f;
            pMeasResult.dAmPmKnot = 2f;

            UInt16 rnv =0;

            switch (iModeList)
            {
                case 10:
                    rnv = 5478;
                    break;
                case 11:
                    rnv = 6476;
                    break;
                case 12:
                    rnv = 6477;
                    break;
                case 18:
                    rnv = 6475;
                    break;
                default:
                    break;
            }

            byte[] Rf_NVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            ushort Rf_NVItemSize = 0;
            byte opRet = QLIB_DIAG_NV_READ_F(handle, rnv, ref Rf_NVItemData[0], DIAG_NV_ITEM_DATA_SIZE, ref Rf_NVItemSize);
            // The gain is built from bytes 0 and 1, low byte first, as in the other predistortion
            // methods.
            pMeasResult.iEDGETxGainParam = (ushort)((Rf_NVItemData[1] << 8) | Rf_NVItemData[0]);

            pMeasResult.iEDGETxCalScale = EDGETxCalScale;
            pMeasResult.iOverRideModemConstants = 1;
            pMeasResult.dDigGainUnity =64f;
            pMeasResult.dRampUnity = 8192f;
            pMeasResult.dExtensionFloor = 5200f;
            pMeasResult.dDacScale = 4f;

            QMSL_GSM_PreDist_Cal_NV_Chan_struct pNVOut = new QMSL_GSM_PreDist_Cal_NV_Chan_struct();

            // The output arrays are sized for 3 frequencies. Each frequency has 2 AM-AM tables of
            // 64 unsigned entries and 2 AM-PM tables of 64 signed entries, and each table has an
            // NV item record with its own data and name buffers.
            pNVOut.aAMAM_AMPM_NV = new QMSL_GSM_PreDist_Cal_AMAM_AMPM_NV_struct[3];
            pNVOut.aDyanmicRange = new QMSL_GSM_Polar_Cal_AMAM_DynamicRange_NV_struct();
            pNVOut.aDyanmicRange.oNVitem = new QMSL_RFCAL_NV_Item();
            pNVOut.aDyanmicRange.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            pNVOut.aDyanmicRange.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            

            pNVOut.aCalRGI = new QMSL_GSM_Predistortion_Cal_RGI_NV_struct();
            pNVOut.aCalRGI.oNVitem = new QMSL_RFCAL_NV_Item();
            pNVOut.aCalRGI.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            pNVOut.aCalRGI.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            

            pNVOut.afreqErrEstimate = new float[3];
            pNVOut.aDelayEstimate = new int[3];
            pNVOut.aMinPowerInEdgeDuration = new float[3];


            for (int i= 0; i < 3; i++)
            {
                pNVOut.aAMAM_AMPM_NV[i].aAMAM_NV = new QMSL_GSM_Predistortion_Cal_AMAM_NV_struct[2];
                pNVOut.aAMAM_AMPM_NV[i].aAMPM_NV = new QMSL_GSM_Predistortion_Cal_AMPM_NV_struct[2];
                for (int j = 0; j < 2; j++)
                {

                    pNVOut.aAMAM_AMPM_NV[i].aAMAM_NV[j].AMAM = new UInt16[64];
                    pNVOut.aAMAM_AMPM_NV[i].aAMAM_NV[j].oNVitem = new QMSL_RFCAL_NV_Item();
                    pNVOut.aAMAM_AMPM_NV[i].aAMAM_NV[j].oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                    pNVOut.aAMAM_AMPM_NV[i].aAMAM_NV[j].oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];


                    pNVOut.aAMAM_AMPM_NV[i].aAMPM_NV[j].AMPM = new short[64];
                    pNVOut.aAMAM_AMPM_NV[i].aAMPM_NV[j].oNVitem = new QMSL_RFCAL_NV_Item();
                    pNVOut.aAMAM_AMPM_NV[i].aAMPM_NV[j].oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
                    pNVOut.aAMAM_AMPM_NV[i].aAMPM_NV[j].oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                }

            }


            IntPtr pNVOutPtr = new IntPtr();
            try
            {
                pNVOutPtr = Marshal.AllocHGlobal(Marshal.SizeOf(pMeasResult));
                Marshal.StructureToPtr(pMeasResult, pNVOutPtr, true);

                // Only an exception returns early here. The status is tested after the buffer is
                // freed and the outputs are copied.
                opRet = QLIB_RFCAL_GSM_Tx_Linear_Process_Swapped_PreDist_Cal_Results(handle, iModeList, pNVOutPtr, ref pNVOut, iRFCalVer);
            }
            catch
            {
                return false;

            }
            finally
            {
                if (pNVOutPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pNVOutPtr);
                }
            }

            // As in the other generators, the outputs are written before the status check. This
            // loop is outside the try block, so an index beyond aMinPowerInEdgeDuration throws to
            // the caller instead of returning false.
            PreDisDyMaxpower = pNVOut.aDyanmicRange.iMaxPower;
            for (int i = 0; i < PreDisMinpower.Length; i++)
            {
                PreDisMinpower[i] = pNVOut.aMinPowerInEdgeDuration[i];
            }

            // Here only 0 counts as failure.
            if (opRet == 0)//failed
            {
                return false;
            }
            return true;
        }
        public byte FTM_TX_AMAM_SWEEP_V2(UInt32 iDcDuration, UInt32 iEdgeDuration, UInt32 iCalRgi, UInt32 iWaveformType, ref UInt32 piDigScale)
         {
             // This is a pass-through: the native status comes back as the return value, and
             // piDigScale is passed by ref for the native side to write.
             return QLIB_FTM_TX_CFG2_AMAM_SWEEP_V2(handle, iDcDuration, iEdgeDuration, iCalRgi, iWaveformType,ref piDigScale);
         }
        public bool GSM_TX_Generate_NV_V2(string tech, string band, double[] EDGETxMeas, UInt16[] EDGE_RGI, double[] GSMTxMeas, UInt16[] GSM_RGI, UInt16[] NVmapping, string[] channels, uint gainstates, uint noisesamples, ushort numPreDist, uint numChan, ushort calRGI, float[] amp, float[] phase, int dcDuration, int edgeDuration, ushort EDGETxCalScale, double DADetWin,ref int PreDisDyMaxpower,ref double[] PreDisMinpower)
        {
            // Combines DA calibration and IQ predistortion in one native NV generation. Part 1
            // builds the DA result, and part 2 builds the predistortion result with the envelope
            // gain. Part 3 passes the DA result by ref and the predistortion result through an
            // unmanaged buffer, with linear mode 0.
            UInt16 iModeList = GetNvModeID(tech,band);

            double sampledFreq = 10000000;
            double symbolRate = 270833;
            /*--------------------------------------------------------------*/
            //1
            QMSL_GSM_DA_Cal_Result pMeasResult = new QMSL_GSM_DA_Cal_Result();
            pMeasResult.aiEDGETxPowerMeas = EDGETxMeas;
            pMeasResult.aiEDGETxRGI = EDGE_RGI;
            pMeasResult.aiGSMTxPowerMeas = GSMTxMeas;
            pMeasResult.aiGSMTxRGI = GSM_RGI;
            // NVmapping is copied into a fixed array of 8 slots and channels into 3 slots. More
            // than 8 mappings or more than 3 channels throw before the try block, and fewer leave
            // zeros in the unused slots.
            pMeasResult.aiTxMeasToNVMapping = new UInt16[8];
            Array.Copy(NVmapping, pMeasResult.aiTxMeasToNVMapping, NVmapping.Length);
            pMeasResult.iChannel = new UInt16[3];
            for (int i = 0; i < channels.Length; i++)
            {
                pMeasResult.iChannel[i] = Convert.ToUInt16(channels[i]);
            }
            pMeasResult.iFreqMapping = new QMSL_GSM_Polar_Cal_Frequency[3];
            pMeasResult.iFreqMapping[0] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F1_CHANNEL;
            pMeasResult.iFreqMapping[1] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F2_CHANNEL;
            pMeasResult.iFreqMapping[2] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F3_CHANNEL;
            pMeasResult.iNumChannels = (uint)channels.Length;
            pMeasResult.iNumMeasuredTxGainStates = gainstates;
            pMeasResult.iNumTxPowerMeasurementsPerRange = 32;
            // The saturation detection window comes from DADetWin here, while
            // GSM_LinearPA_DA_Cal_Results fixes it at 0.
            pMeasResult.iSaturationDetectionWindow = DADetWin;

            /*--------------------------------------------------------------*/
            /*--------------------------------------------------------------*/
            //2
            QMSL_GSM_PreDist_Cal_Result pDigScale = new QMSL_GSM_PreDist_Cal_Result();
            pDigScale.iFreqMapping = new QMSL_GSM_Polar_Cal_Frequency[3];
            pDigScale.iFreqMapping[0] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F1_CHANNEL;
            pDigScale.iFreqMapping[1] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F2_CHANNEL;
            pDigScale.iFreqMapping[2] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F3_CHANNEL;
            pDigScale.iNumChannels = numChan;
            pDigScale.iCalRgi = calRGI;
            pDigScale.adTxAmpl = amp;
            pDigScale.adTxPhaseArr = phase;
            pDigScale.iNumPredistortionWaveformSamples = numPreDist;
            pDigScale.iSamplingRateHz = (uint)sampledFreq;
            pDigScale.iDcSamples = (uint)((dcDuration /4) * (sampledFreq / symbolRate));
            pDigScale.iEdgeSamples = (uint)((edgeDuration /4) * (sampledFreq / symbolRate));
            pDigScale.iNoiseSamples = noisesamples;
            pDigScale.iDCTransientPercent = 60f;
            pDigScale.iEDGETransientSymbols = 90;

            pDigScale.iOverrideSmooothingDefaults = 1;
            pDigScale.iEnableAmAmSmoothing = 0;
            pDigScale.dAmAmKnot = 2f;
            pDigScale.dAmPmKnot = 2f;




            UInt16 rnv = 0;
            switch (iModeList)
            {
                case 10:
                    rnv = 5478;
                    break;
                case 11:
                    rnv = 6476;
                    break;
                case 12:
                    rnv = 6477;
                    break;
                case 18:
                    rnv = 6475;
                    break;
                default:
                    break;
            }
            byte[] Rf_NVItemData = new byte[128];
            ushort Rf_NVItemSize = 0;
            ushort Rf_NVBufferSize = 128;
            ushort Rf_NVItemSizeReq = 2;
             byte opRet = QLIB_FTM_GSM_API_ReadEnvGainNV(handle, rnv, ref Rf_NVItemData[0], ref Rf_NVBufferSize, ref Rf_NVItemSize, Rf_NVItemSizeReq);
            // Byte 0 is the low byte and byte 1 the high byte, as in the other two predistortion
            // methods.
            ushort iEDGETxGain_PreDist = (ushort)((Rf_NVItemData[1] << 8) | Rf_NVItemData[0]);

            //fill the pDigScale
            pDigScale.iEDGETxGainParam = iEDGETxGain_PreDist;
            pDigScale.iEDGETxCalScale = EDGETxCalScale;
            pDigScale.iOverRideModemConstants = 1;
            pDigScale.dDigGainUnity = 64f;
            pDigScale.dRampUnity = 8192f;
            pDigScale.dExtensionFloor = 5200f;
            pDigScale.dDacScale = 4f;

            /*------------------------------------------------------------*/

            /*------------------------------------------------------------*/
            //3

            byte linarMode = 0;

            IntPtr pDigScalePtr = new IntPtr();
            QMSL_GSM_Tx_Calibration_NV pNVOut = new QMSL_GSM_Tx_Calibration_NV();


            try
            {
                pDigScalePtr = Marshal.AllocHGlobal(Marshal.SizeOf(pDigScale));
                Marshal.StructureToPtr(pDigScale, pDigScalePtr, true);

                // The DA result crosses by ref, while pDigScale crosses as the unmanaged copy made
                // just above.
                opRet = QLIB_RFCal_GSM_Tx_DA_Cal_IQ_Predist_Cal_Generate_NV(handle, iModeList, linarMode, ref pMeasResult, pDigScalePtr, ref pNVOut, 1);

                // The max-power and min-power outputs are filled before the status is checked. An
                // overlong PreDisMinpower ends in the catch and returns false, with the earlier
                // elements already written.
                PreDisDyMaxpower = pNVOut.nvRev0.aNvHeader.iamamMaxPowerDbm100;
                for (int i = 0; i < PreDisMinpower.Length; i++)
                {
                    PreDisMinpower[i] = pNVOut.iqCalData.aMinPowerInEdgeDuration[i];
                }

                if (opRet == 0)//failed
                {
                    return false;
                }
                else
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (pDigScalePtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pDigScalePtr);
                }
            }
        }
        
        public bool DownloadQCN()
        {
            // Sets library mode 1 and queries the library capabilities, but the four returned
            // flags are not used. It then downloads the file named gsmrx.qcn with the fixed key
            // string, and any nonzero status counts as success.
            QLIB_SetLibraryMode(1);
            System.Text.StringBuilder sPath = new System.Text.StringBuilder("gsmrx.qcn");
            System.Text.StringBuilder SKLASKey = new System.Text.StringBuilder("000000");
            byte allowed_gobi = 0, allowed_gsm = 0, allowed_1x = 0, allowed_1x_16 = 0;
            QLIB_GetLibraryCapabilities(ref allowed_gobi, ref allowed_gsm, ref allowed_1x, ref allowed_1x_16);
            
            byte status = QLIB_DownloadQcnFile(handle, sPath, SKLASKey);
            return status != 0;
        }

        public byte SendSync(short iRequestSize, ref byte piRequestBytes, ref short piResponseSize, ref byte piResponseBytes, uint iTimeout)
        {
            // This is a raw pass-through. Request and response buffers are passed as refs to their
            // first elements, so callers hand over the start of each array, and the status byte is
            // returned unchanged.
            return QLIB_SendSync(handle, iRequestSize, ref piRequestBytes, ref piResponseSize, ref piResponseBytes, iTimeout);
        }

        public void StartLogging(System.Text.StringBuilder filename)
        {
            // StartLogging, DIAG_SetPhoneLoggingState and StopLogging forward to the native
            // logging calls on the same handle and return nothing to the caller.
            QLIB_StartLogging(handle, filename);
        }

        public void DIAG_SetPhoneLoggingState(byte EnableLogging)
        {
            QLIB_DIAG_SetPhoneLoggingState(handle, EnableLogging);
        }
        public void StopLogging()
        {
            QLIB_StopLogging(handle);
        }
        private void CheckLibraryCapability()
        {
            // Repeats the mode and capability setup from DownloadQCN. The queried flags are locals
            // and are dropped when the method returns.
            QLIB_SetLibraryMode(1);
            byte allowed_gobi = 0, allowed_gsm = 0, allowed_1x = 0, allowed_1x_16 = 0;
            QLIB_GetLibraryCapabilities(ref allowed_gobi, ref allowed_gsm, ref allowed_1x, ref allowed_1x_16);
        }
        public void ReloadNV()
        {
            ushort errorCode = 0;
            // errorCode is passed by ref for the native call but is not returned, so the caller
            // learns nothing about the outcome.
            QLIB_FTM_LOAD_RF_NV(handle, ref errorCode);
        }

        public byte FTM_NFC_Self_Test(byte bCheckSWP1, byte bCheckSWP2, ref sbyte sTestResult, ref byte piErrorCodeNFCEE, ref byte piErrorCodeRfOsc, ref byte piErrorCodeCarrierDet, ref int piNFCEE, ref int piRfOsc, ref int piCarrierDet)
        {
            // The NFC methods forward to native calls on the shared handle and return the status
            // byte unchanged. Each ref argument is a slot the native side can write. For buffers,
            // the caller passes the first element of an array.
            return QLIB_FTM_NFC_Self_Test(handle, bCheckSWP1, bCheckSWP2, ref sTestResult, ref piErrorCodeNFCEE, ref piErrorCodeRfOsc, ref piErrorCodeCarrierDet, ref piNFCEE, ref piRfOsc, ref piCarrierDet);
        }

        public byte FTM_NFC_NFCC_CMD_RSP(short Nfc_nfcc_cmd_len, ref byte pNfc_nfcc_cmd, ref short pNfc_nfcc_rsp_len, ref byte pNfc_nfcc_rsp)
        {
            return QLIB_FTM_NFC_NFCC_CMD_RSP(handle, Nfc_nfcc_cmd_len, ref pNfc_nfcc_cmd, ref pNfc_nfcc_rsp_len, ref pNfc_nfcc_rsp);
        }

        public byte FTM_NFC_SWP1_Detect(ref int iSWP1Detected, ref sbyte sSWP1Detect, ref int piErrorCode)
        {
            return QLIB_FTM_NFC_SWP1_Detect(handle, ref iSWP1Detected, ref sSWP1Detect, ref piErrorCode);
        }

        public byte FTM_NFC_EnableLogs()
        {
            return QLIB_FTM_NFC_EnableLogs(handle);
        }

        public byte FTM_NFC_GetAllNtfLogs_String(ref char sNtfLogs)
        {
            return QLIB_FTM_NFC_GetAllNtfLogs_String(handle, ref sNtfLogs);
        }

        public byte FTM_NFC_ClearNtfLogs()
        {
            return QLIB_FTM_NFC_ClearNtfLogs(handle);
        }

        public byte FTM_NFC_I2C_SLAVE_WRITE(byte Nfc_i2c_slave_id, byte Nfc_nb_reg_writes, ref byte pNfc_i2c_reg_addr, ref byte pNfc_i2c_reg_val, ref byte pNfc_i2c_slave_status)
        {
            return QLIB_FTM_NFC_I2C_SLAVE_WRITE(handle, Nfc_i2c_slave_id, Nfc_nb_reg_writes, ref pNfc_i2c_reg_addr, ref pNfc_i2c_reg_val, ref pNfc_i2c_slave_status);
        }

        public byte FTM_NFC_I2C_SLAVE_READ(byte Nfc_i2c_slave_id, byte Nfc_nb_reg_reads_in, ref byte pNfc_i2c_reg_addr_in, ref byte pNfc_i2c_slave_status, ref byte pNfc_nb_reg_reads_out, ref byte pNfc_i2c_reg_addr_out, ref byte pNfc_i2c_reg_val_out)
        {
            return QLIB_FTM_NFC_I2C_SLAVE_READ(handle, Nfc_i2c_slave_id, Nfc_nb_reg_reads_in, ref pNfc_i2c_reg_addr_in, ref pNfc_i2c_slave_status, ref pNfc_nb_reg_reads_out, ref pNfc_i2c_reg_addr_out, ref pNfc_i2c_reg_val_out);
        }

        
        public bool DoSelfCal()
        {
            // Only a native result of exactly 1 counts as success, and 0 or any other value gives
            // false.
            if (QLIB_FTM_DO_SELF_CAL(handle, 0) == 1)
                return true;
            else
                return false;
        }
        public  string VerReq()
        {
            // Queries the build ID into two buffers of 512 characters. The model number, hardware
            // ID and software revision are formatted into one labelled line, and pszModelId is
            // filled but not included.
            UInt32 iModelNumber = 0;   
            UInt32 iHWId = 0;   
            System.Text.StringBuilder swNumber = new System.Text.StringBuilder(512);
            System.Text.StringBuilder pszModelId = new System.Text.StringBuilder(512);
            QLIB_DIAG_EXT_BUILD_ID_F(handle, ref iModelNumber, ref iHWId, swNumber, pszModelId);    
            string info = "HW Version: " + iModelNumber + ", Manufacturer Mobile Model: " + iHWId + ", SW Revision: " + swNumber;
            return info;     
        }
        public string GetHWSWVersion(ref string HWVersion, ref string SWVersion)
        {
            // Runs the same query and builds the same text as VerReq. It also returns the model
            // number as HWVersion and the software revision as SWVersion.
            UInt32 iModelNumber = 0;
            UInt32 iHWId = 0;
            System.Text.StringBuilder swNumber = new System.Text.StringBuilder(512);
            System.Text.StringBuilder pszModelId = new System.Text.StringBuilder(512);
            QLIB_DIAG_EXT_BUILD_ID_F(handle, ref iModelNumber, ref iHWId, swNumber, pszModelId);
            string info = "HW Version: " + iModelNumber + ", Manufacturer Mobile Model: " + iHWId + ", SW Revision: " + swNumber;
            HWVersion = iModelNumber.ToString();
            SWVersion = swNumber.ToString();
            return info;
        }


        public byte LTE_SetBW(Double bw, int tx_rx)
        {
            // Maps a bandwidth in MHz to an index, from 1.4 as 0 up to 20 as 5; for example, bw
            // 10.0 gives 3. Any other value returns 0 without calling native code. The comparisons
            // are exact, so bw must equal one of these literals.
            byte band=0;
            if (bw == 1.4)
                band = 0;
            else if (bw == 3.0)
                band = 1;               
            else if (bw == 5.0)
                band = 2;
            else if (bw == 10.0)
                band = 3;
            else if (bw == 15.0)
                band = 4;
            else if (bw == 20.0)
                band = 5;            
            else
                return 0;
            // tx_rx 0 sets the Tx bandwidth and 1 sets the Rx bandwidth. Any other value returns 0
            // and sets nothing.
            if (tx_rx == 0)
            {
                return QLIB_FTM_LTE_SET_TX_BANDWIDTH(handle, band);
            }
            else if (tx_rx == 1)
            {
                return QLIB_FTM_LTE_SET_RX_BANDWIDTH(handle, band);
            }
            return 0;
        }
      
    }

}
