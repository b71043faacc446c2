/*
 * Wraps a phone-test library session held in the shared handle field and exposes it as connection,
 * flash download, factory test mode (FTM), WLAN test and NV read/write calls. The constructor
 * leaves handle at IntPtr.Zero until one of the connect methods assigns it. Every other method
 * passes that handle to a QLIB_ call and either turns its byte status into a Boolean or returns it
 * unchanged. The FireHose and Sahara operations register the shared progress callback again before
 * each operation. LTEBetaScaling builds large input and output structures, marshals them to
 * unmanaged memory, runs the calibration call and copies HDET-vs-AGC tables back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper:IDisposable
    {
        /// <summary>
        /// Public disposal entry, also reached through Clean. Calling it more than once is harmless
        /// because the inner overload checks disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only clears handle and marks the object disposed, without any QLIB_ call. An open
        /// session is closed only through Disconnect, DisconnectAll or the FireHose and Sahara
        /// disconnect methods. The disposing argument is not consulted.
        /// </summary>
        void Dispose(Boolean disposing)
        {
            if (!disposed)
            {
                handle = IntPtr.Zero;
                disposed = true;
            }
        }

        /// <summary>
        /// Progress callback passed to every FireHose and Sahara call in this class. It starts as
        /// null. The connect methods pass its value at connect time, and the download operations
        /// register it again before each step.
        /// </summary>
        private QPHONEMSCBSWDownloadHandlerCallBack qphoneDwonloadHandlerCallBack_delegate = null;
        private bool disposed = false;

        /// <summary>
        /// Starts with no session: handle stays IntPtr.Zero until a connect method assigns it.
        /// </summary>
        public QMSLWrapper()
        {
            handle = IntPtr.Zero;
        }

        #region Command Line Initialization functions

        /// <summary>
        /// Returns the library's byte status unchanged, and bFTMmode is forwarded as given.
        /// </summary>
        public byte ChangeMode(byte bFTMmode)
        {
            return QLIB_ChangeFTM_ModeRuntime(handle, bFTMmode);
        }

        public void TerminateQPSTServer()
        {
            QLIB_TerminateQPSTServer();
        }




        #endregion

        #region Download functions


        /// <summary>
        /// Closes the session opened by ConnectToServer_FireHose, but handle itself keeps its
        /// value.
        /// </summary>
        public void DisconnectServer_FireHose()
        {
            QLIB_DisconnectServer_FireHose(handle);
        }

        /// <summary>
        /// Returns true only when the library hands back a non-zero handle. With IsQMSLLib false no
        /// connect call is made, so handle stays zero and the result is false.
        /// </summary>
        public Boolean ConnectToServer_FireHose(UInt32 comPort, Boolean IsQMSLLib)
        {


            // Cleared first so that a failed or skipped connect cannot leave an earlier session's
            // handle behind and make the method report success.
            handle = (IntPtr)0;
            if (IsQMSLLib)
            {



                // Switches the library to mode 0, then waits one second before the FireHose
                // connect is attempted.
                QLIB_SetLibraryMode(0);

                System.Threading.Thread.Sleep(1000);


                handle = QLIB_QPHONEMS_ConnectServer_FireHose(comPort, qphoneDwonloadHandlerCallBack_delegate);
            }
            else
            {

            }


            if ((IntPtr)handle == (IntPtr)0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Registers the callback again, then sends a FireHose NOP. Only a status of exactly 1
        /// counts as success, so any other non-zero value such as 2 still returns false.
        /// </summary>
        public Boolean QPHONEMS_FireHoseNOP()
        {
            byte bRet = 0;

            QLIB_QPHONEMS_FireHoseConfigureCallback(handle, qphoneDwonloadHandlerCallBack_delegate);

            bRet = QLIB_QPHONEMS_FireHoseNOP(handle);
            if (bRet != 1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// The string and flag arguments go to the configure call unchanged. As in the other
        /// FireHose operations, the callback is registered first and only status 1 returns true.
        /// </summary>
        public Boolean QPHONEMS_FireHoseConfigure(String MaxPayloadSizeInBytes, String memory_name, String target_name, String AckPacketNumber, Boolean bUseSpecifiedMaxPayloadSizeInBytes, Boolean bUseSkipWriteAttr, Boolean bUseAlwaysValidateAttr, Boolean bUseVerboseAttr, Boolean bUseAckRawDataEveryNumPackets)
        {
            byte bRet = 0;
            QLIB_QPHONEMS_FireHoseConfigureCallback(handle, qphoneDwonloadHandlerCallBack_delegate);

            bRet = QLIB_QPHONEMS_FireHoseConfigure(handle, MaxPayloadSizeInBytes, memory_name, target_name, AckPacketNumber, bUseSpecifiedMaxPayloadSizeInBytes, bUseSkipWriteAttr, bUseAlwaysValidateAttr, bUseVerboseAttr, bUseAckRawDataEveryNumPackets);
            if (bRet != 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// imageSizeInMB and throughput are passed by ref so the upload call can write results into
        /// them. Success again means status 1.
        /// </summary>
        public Boolean QPHONEMS_UploadEmmcImage_FireHose(String rawprogramfile, String patchfile, ref float imageSizeInMB, ref float throughput)
        {

            byte bRet = 0;

            QLIB_QPHONEMS_FireHoseConfigureCallback(handle, qphoneDwonloadHandlerCallBack_delegate);

            bRet = QLIB_QPHONEMS_UploadEmmcImage_FireHose(handle, rawprogramfile, patchfile, ref imageSizeInMB, ref throughput);
            if (bRet != 1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Action is forwarded as given without any check in this wrapper.
        /// </summary>
        public Boolean QPHONEMS_FireHosePower(String Action)
        {
            byte bRet = 0;

            QLIB_QPHONEMS_FireHoseConfigureCallback(handle, qphoneDwonloadHandlerCallBack_delegate);

            bRet = QLIB_QPHONEMS_FireHosePower(handle, Action);
            if (bRet != 1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Follows the same order as the FireHose connect: clear handle, set library mode 0, wait
        /// one second, then connect. version and msmid are passed by ref so the connect call can
        /// fill them, while mode and timeout pass through unchanged.
        /// </summary>
        public Boolean ConnectToServer_Sahara(UInt32 comPort, ref UInt64 version, ref UInt64 msmid, int mode, UInt64 timeout)
        {


            handle = (IntPtr)0;

            QLIB_SetLibraryMode(0);

            System.Threading.Thread.Sleep(1000);


            handle = QLIB_QPHONEMS_ConnectServer_Sahara(comPort, ref version, ref msmid,1, mode, timeout, qphoneDwonloadHandlerCallBack_delegate);


            if ((IntPtr)handle == (IntPtr)0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Registers the callback with the Sahara layer and returns true in every case, independent
        /// of what the registration call does.
        /// </summary>
        public Boolean QPHONEMS_Sahara_SetImageTransferMode(ref UInt64 version)
        {

            byte bRet = 0;

            QLIB_QPHONEMS_SaharaConfigureCallback(handle, qphoneDwonloadHandlerCallBack_delegate);
            return true;

        }

        /// <summary>
        /// Registers the callback through the multi-image upload hook rather than the Sahara one,
        /// then sends the programmer file named by sFileName. Status 1 means success.
        /// </summary>
        public Boolean QPHONEMS_SaharaArmPrgDownload(String sFileName)
        {
            byte bRet = 0;
            QLIB_QPHONEMS_UploadSBMultiImage_ConfigureCallBack(handle, qphoneDwonloadHandlerCallBack_delegate);
            bRet = QLIB_QPHONEMS_Sahara_FlashProgrammer(handle, sFileName);
            if (bRet != 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Ends the Sahara session on the current handle, which keeps its value afterwards.
        /// </summary>
        public void DisconnectServer_Sahara()
        {
            QLIB_DisconnectServer_Sahara(handle);
        }


        #endregion

        #region common functions
        /// <summary>
        /// Connects in the given library mode and checks that the phone answers. If devport comes
        /// back 0 the result is false. Otherwise the operating-mode query must return 1 or the
        /// result is false, and only then is the timeout configured and true returned. On a false
        /// result handle still holds whatever ConnectServer returned.
        /// </summary>
        public Boolean Connect(ref UInt16 devport, Byte ConnectMode)
        {
            QLIB_SetLibraryMode(ConnectMode);

            System.Text.StringBuilder sVersion = new System.Text.StringBuilder(25);

            QLIB_GetLibraryVersion(sVersion);

            // Passes 0xFFFF instead of a concrete port, then reads the port number the session
            // actually uses back into devport.
            handle = QLIB_ConnectServer(0xFFFF);

            QLIB_GetComPortNumber(handle, ref devport);

            if (devport == 0)
            {
                return false;
            }
            else
            {
                UInt32 currpowerMode = 999; // arbitrary value 

                byte ret = QLIB_GetPhoneOperatingMode(handle, ref currpowerMode);
                if (ret != 1)
                {
                    return false;
                }
                // Runs only after the operating-mode query succeeds, so a failed check leaves this
                // timeout unconfigured.
                QLIB_ConfigureTimeOut(handle, 18, 5000);
            }
            return true;
        }

        /// <summary>
        /// Works like Connect without the version read, mode query or timeout setup. No success
        /// flag is returned, so callers judge the outcome from the port value written back.
        /// </summary>
        public void ConnectPhone(ref UInt16 port, Byte ConnectMode)
        {

            QLIB_SetLibraryMode(ConnectMode);

            handle = QLIB_ConnectServer(0xFFFF);

            QLIB_GetComPortNumber(handle, ref port);
        }

        /// <summary>
        /// Opens a session on the given port number. Unlike ConnectPhone, it does not call
        /// QLIB_SetLibraryMode first.
        /// </summary>
        public void ConnectPhoneatPort(UInt32 port)
        {
            handle = QLIB_ConnectServer(port);

        }

        /// <summary>
        /// Raw packet exchange passed straight through. The byte parameters are refs to the first
        /// bytes of caller buffers, so callers pass the first element of arrays big enough for the
        /// request and the expected response. piResponseSize comes back through ref, and the call's
        /// status is discarded.
        /// </summary>
        public void SendRAW(short iRequestSize, ref byte piRequestBytes, ref short piResponseSize, ref byte piResponseBytes, UInt32 iTimeout)
        {
            QLIB_SendRAW(handle, iRequestSize, ref  piRequestBytes, ref  piResponseSize, ref  piResponseBytes, iTimeout);
        }

        public void SetPacketModeAT()
        {
            QLIB_SetPacketMode(handle, 2);
        }

        /// <summary>
        /// Closes the current session but leaves handle set.
        /// </summary>
        public void Disconnect()
        {
            QLIB_DisconnectServer(handle);
        }

        /// <summary>
        /// Does not use handle, so it does not depend on this object's session.
        /// </summary>
        public void DisconnectAll()
        {
            QLIB_DisconnectAllServers();
        }
        /// <summary>
        /// Alias for Dispose.
        /// </summary>
        public void Clean()
        {
            Dispose();
        }

        #endregion common functions

        #region FTM routines

        /// <summary>
        /// GetPhoneModeID turns tech and band into a mode number. Any non-zero status counts as
        /// success, unlike the download methods, which require exactly 1.
        /// </summary>
        public Boolean FTMSetMode(String tech, String band)
        {
            Int16 mode = GetPhoneModeID(tech, band);

            if (QLIB_FTM_SET_MODE(handle, mode) != 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Uses the same success rule, with the caller supplying the mode number directly.
        /// </summary>
        public Boolean FTMSetMode(Int16 eNewMode)
        {

            if (QLIB_FTM_SET_MODE(handle, eNewMode) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps a technology name to a mode ID and applies it. Matching is exact and
        /// case-sensitive: "LTEDIV" gives 35, but "lte" matches nothing. An unmatched name leaves
        /// mode at 0, the same ID "CDMA" selects, so the call is still sent.
        /// </summary>
        public Boolean FTMSetModeID(String tech)
        {
            Int16 mode = 0;

            switch (tech)
            {
                case "WCDMA":
                    mode = 1;
                    break;
                case "WCDMADIV":
                    mode = 21;
                    break;
                case "GSM":
                    mode = 2;
                    break;
                case "GSMBER":
                    mode = 13;
                    break;
                case "GSMExt":
                    mode = 17;
                    break;
                case "LTE":
                    mode = 29;
                    break;
                case "LTEDIV":
                    mode = 35;
                    break;
                case "CDMA":
                    mode = 0;
                    break;
                case "CDMA_DRX":
                    mode = 3;
                    break;
                case "LTEPCELL":
                    mode = 47;
                    break;
                case "LTESCELL":
                    mode = 48;
                    break;
                case "TDSCDMA":
                    mode = 42;
                    break;
            }



            if (QLIB_FTM_SET_MODE_ID(handle, mode) != 0)
                return true;
            else
                return false;
        }



        /// <summary>
        /// Waits half a second before every channel change. The int is cast to ushort, so
        /// out-of-range values wrap: 70000 becomes 4464 and -1 becomes 65535.
        /// </summary>
        public Boolean FTMSetChan(int channel)
        {

            System.Threading.Thread.Sleep(500);

            if (QLIB_FTM_SET_CHAN(handle, (ushort)channel) != 0)
                return true;
            else
                return false;
        }

        public Boolean FTMSetLNA(byte iLNArange)
        {
            if (QLIB_FTM_SET_LNA_RANGE(handle, iLNArange) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the offset filled by the library when the call reports non-zero, otherwise 0. A
        /// failed call and a genuine zero offset therefore look the same to callers.
        /// </summary>
        public short FTMGetDVGAOffset(short iExpectedRX_AGC)
        {
            short iDVGAOffset = 0;
            byte piRetError = QLIB_FTM_GET_DVGA_OFFSET(handle, iExpectedRX_AGC, ref iDVGAOffset);
            if (piRetError != 0)
                return iDVGAOffset;
            else
                return 0;
        }
        #endregion FTM routines

        #region NV helper


        /// <summary>
        /// No handle is passed; the target type is set on the library directly.
        /// </summary>
        public void SetTargetType(QLIB_TargetType_Enum iTargetType)
        {
            QLIB_SetTargetType(iTargetType);
        }
        #endregion

        #region Wifi

        /// <summary>
        /// This wrapper and the WLAN wrappers below return the library status byte unchanged unless
        /// their own argument mapping rejects the input.
        /// </summary>
        public byte FTM_WLAN_GEN6_START(int wlanID)
        {
            return QLIB_FTM_WLAN_GEN6_START(handle, wlanID);
        }

        public byte FTM_WLAN_WCN_ANTENNA_SELECT(UInt32 Antenna)
        {
            return QLIB_FTM_WLAN_WCN_ANTENNA_SELECT(handle, Antenna);
        }

        public byte FTM_WLAN_GEN6_STOP()
        {
            return QLIB_FTM_WLAN_GEN6_STOP(handle);
        }

        public byte FTM_WLAN_GEN6_ENABLE_CHAINS(UInt32 iChain)
        {
            return QLIB_FTM_WLAN_GEN6_ENABLE_CHAINS(handle, iChain);
        }

        public byte FTM_WLAN_GEN6_SET_CHANNEL_V2(UInt32 iChannel, UInt32 channelBondingState)
        {
            return QLIB_FTM_WLAN_GEN6_SET_CHANNEL_V2(handle, iChannel, channelBondingState);
        }

        public byte FTM_WLAN_GEN6_SET_CHANNEL(UInt32 iChannel)
        {
            return QLIB_FTM_WLAN_GEN6_SET_CHANNEL(handle, iChannel);
        }
        /// <summary>
        /// Translates Mode and iRate into a preamble type and rate select before sending the frame
        /// setup. Only three pairs are accepted: "11b" with RATE_11B_LONG_11_MBPS gives 3 and 4,
        /// "11n" with RATE_MCS_1NSS_65_MBPS gives 30 and 2, and "11ag" with RATE_11A_54_MBPS gives
        /// 14 and 0. Any other mode or rate returns 0 without a library call, which callers cannot
        /// tell apart from a status 0 returned by the library.
        /// </summary>
        public byte FTM_WLAN_GEN6_SET_TX_FRAME(String Mode, UInt64 iNumTestFrame, ushort iPayloadSize, UInt64 iFrameSpacing, byte iFCSCal, string iRate)
        {
            UInt64 iPreambleType = 0;
            UInt64 iRateSelect = 0;

            switch (Mode)
            {
                case "11b":
                    switch (iRate)
                    {
                        case "RATE_11B_LONG_11_MBPS":
                            iPreambleType = (UInt64)3;
                            iRateSelect = (UInt64)4;
                            break;
                        default:
                            return 0;
                    }
                    break;
                case "11n":
                    switch (iRate)
                    {
                        case "RATE_MCS_1NSS_65_MBPS":
                            iPreambleType = (UInt64)30;
                            iRateSelect = (UInt64)2;
                            break;
                        default:
                            return 0;
                    }
                    break;
                case "11ag":
                    switch (iRate)
                    {
                        case "RATE_11A_54_MBPS":
                            iPreambleType = (UInt64)14;
                            iRateSelect = (UInt64)0;
                            break;
                        default:
                            return 0;
                    }
                    break;
                default:
                    return 0;
            }


            return QLIB_FTM_WLAN_GEN6_SET_TX_FRAME(handle, iNumTestFrame, iPayloadSize, iFrameSpacing, iFCSCal, iPreambleType, iRateSelect);
        }

        /// <summary>
        /// Uses the same Mode and iRate table as FTM_WLAN_GEN6_SET_TX_FRAME and also forwards
        /// payload type and fill byte to the V2 call. Unsupported pairs again return 0 before any
        /// library call.
        /// </summary>
        public byte FTM_WLAN_GEN6_SET_TX_FRAME_V2(String Mode, UInt64 iNumTestFrame, ushort iPayloadSize, byte iPayloadType, byte iPayloadFillByte, UInt64 iFrameSpacing, byte iFCSCal, string iRate)
        {
            UInt64 iPreambleType = 0;
            UInt64 iRateSelect = 0;

            switch (Mode)
            {
                case "11b":
                    switch (iRate)
                    {
                        case "RATE_11B_LONG_11_MBPS":
                            iPreambleType = (UInt64)3;
                            iRateSelect = (UInt64)4;
                            break;
                        default:
                            return 0;
                    }
                    break;
                case "11n":
                    switch (iRate)
                    {
                        case "RATE_MCS_1NSS_65_MBPS":
                            iPreambleType = 30;
                            iRateSelect = 2;
                            break;
                        default:
                            return 0;
                    }
                    break;
                case "11ag":
                    switch (iRate)
                    {
                        case "RATE_11A_54_MBPS":
                            iPreambleType = 14;
                            iRateSelect = 0;
                            break;
                        default:
                            return 0;
                    }
                    break;
                default:
                    return 0;
            }
            return QLIB_FTM_WLAN_GEN6_SET_TX_FRAME_V2(handle, iNumTestFrame, iPayloadSize, iPayloadType, iPayloadFillByte, iFrameSpacing, iFCSCal, iPreambleType, iRateSelect);
        }

        /// <summary>
        /// Maps "OPEN", "SCPC" and "CLPC" to 0, 1 and 2. Any other string, null included, returns 0
        /// and sends nothing, so the initial 5 is never passed on.
        /// </summary>
        public byte FTM_WLAN_GEN6_CLOSE_TPC_LOOP_V2(String TPC)
        {
            byte TPCLoopMode = 5;//No value is provided

            switch (TPC)
            {
                case "OPEN":
                    TPCLoopMode = 0;
                    break;
                case "SCPC":
                    TPCLoopMode = 1;
                    break;
                case "CLPC":
                    TPCLoopMode = 2;
                    break;
                default:
                    {
                        return (0);
                    }
            }

            return QLIB_FTM_WLAN_GEN6_CLOSE_TPC_LOOP_V2(handle, TPCLoopMode);
        }

        public byte FTM_WLAN_GEN6_SET_PKT_TX_GAIN_INDEX(byte index)
        {

            return QLIB_FTM_WLAN_GEN6_SET_PKT_TX_GAIN_INDEX(handle, index);
        }

        public byte FTM_WLAN_GEN6_TX_PKT_START_STOP(byte iStart)
        {

            return QLIB_FTM_WLAN_GEN6_TX_PKT_START_STOP(handle, iStart);
        }

        public byte FTM_WLAN_GEN6_ENABLE_DPD(byte enable)
        {

            return QLIB_FTM_WLAN_GEN6_ENABLE_DPD(handle, enable);
        }

        public byte FTM_WLAN_GEN6_SET_PWR_INDEX_SOURCE(UInt64 source)
        {
            return QLIB_FTM_WLAN_GEN6_SET_PWR_INDEX_SOURCE(handle, source);
        }

        public byte FTM_WLAN_GEN6_SET_CLOSED_LOOP_POWER(double PowerIndBm)
        {
            return QLIB_FTM_WLAN_GEN6_SET_CLOSED_LOOP_POWER(handle, PowerIndBm);
        }
        #endregion

        #region NV Read and Write Routines

        /// <summary>
        /// pItemData is a ref to the first byte of a caller buffer of at least iLength bytes.
        /// iStatus carries the item status back alongside the returned byte.
        /// </summary>
        public byte ReadNV(ushort iItemID, ref byte pItemData, int iLength, ref ushort iStatus)
        {
            return QLIB_DIAG_NV_READ_F(handle, iItemID, ref pItemData, iLength, ref iStatus);
        }

        /// <summary>
        /// Unlike ReadNV, iLength is passed by ref so the call can update it.
        /// </summary>
        public byte FTM_RFNV_READ(ushort iItemID, ref byte pItemData, ref ushort iLength, ref ushort iStatus)
        {
            return QLIB_FTM_RFNV_READ(handle, iItemID, ref pItemData, ref iLength, ref iStatus);
        }

        /// <summary>
        /// Write counterpart of ReadNV, using the same buffer convention.
        /// </summary>
        public byte WriteNV(UInt16 iItemID, ref byte pItemData, int iLength, ref UInt16 iStatus)
        {
            return QLIB_DIAG_NV_WRITE_F(handle, iItemID, ref pItemData, iLength, ref iStatus);
        }

        /// <summary>
        /// Writes the NV item element selected by iArrayIndex. The call's status byte is dropped,
        /// so only iStatus reports the outcome.
        /// </summary>
        public void WriteNVArray(UInt16 iItemID, byte iArrayIndex, ref byte pItemData, int iLength, ref ushort iStatus)
        {
            QLIB_DIAG_NV_WRITE_ARRAY_F(handle, iItemID, iArrayIndex, ref pItemData, iLength, ref iStatus);
        }


        /// <summary>
        /// The call's status is not inspected; the result is whatever the call wrote into
        /// iLNAOffset, which starts at 0.
        /// </summary>
        public Int16 FTMGetLNAOffset(ushort index, Int16 power)
        {
            Int16 iLNAOffset = 0;
            QLIB_FTM_GET_LNA_OFFSET(handle, index, power, ref iLNAOffset);
            return iLNAOffset;
        }

        /// <summary>
        /// Follows the same pattern: returns the value the call wrote, or the initial 0.
        /// </summary>
        public UInt16 GetRxAGC()
        {
            UInt16 iRx_AGC_peak_pwr = 0;
            QLIB_FTM_GET_RX_AGC(handle, ref iRx_AGC_peak_pwr);
            return iRx_AGC_peak_pwr;
        }

        /// <summary>
        /// PhoneMode is written back through ref, and the returned byte is the library status.
        /// </summary>
        public Byte IsFTM_Mode(ref byte PhoneMode)
        {
            return QLIB_IsFTM_Mode(handle, ref PhoneMode);
        }

        public Byte FTMSetCalibState(byte icalState)
        {
            return QLIB_FTM_SET_CALIBRATION_STATE(handle, icalState);
        }

        public Byte FTMSetSecondaryChain(byte iMode)
        {
            return QLIB_FTM_SET_SECONDARY_CHAIN(handle, iMode);
        }

        public Byte FTM_GET_AGC_RESOLUTION_TX(ref double pdMinPower, ref double pdAGCRange, ref double pdRFDynamicRange)
        {
            return QLIB_FTM_GET_AGC_RESOLUTION_TX(handle, ref pdMinPower, ref pdAGCRange, ref pdRFDynamicRange);
        }

        public Byte FTM_SET_TX_POWER_DBM(Byte iEnable, Int16 iPowerLevel, ref UInt16 iFTM_Error_Code)
        {
            return QLIB_FTM_SET_TX_POWER_DBM(handle, iEnable, iPowerLevel, ref iFTM_Error_Code);
        }

        public Byte FTM_SET_FREQ_ADJUST(Int64 User_Freq_Adjust_ppb, UInt64 Centre_Freq_Hz, char Enable_XO_Freq_Adjust, ref Int64 Total_Freq_Adjust_Hz, ref UInt16 iFTM_Error_Code)
        {
            return QLIB_FTM_SET_FREQ_ADJUST(handle, User_Freq_Adjust_ppb, Centre_Freq_Hz, Enable_XO_Freq_Adjust, ref Total_Freq_Adjust_Hz, ref iFTM_Error_Code);
        }

        public Byte FTMSetTxON()
        {
            return QLIB_FTM_SET_TX_ON(handle);
        }

        public void FTMCDMAWaveform(Byte bSelectCW)
        {
            QLIB_FTM_CDMA_CW_WAVEFORM(handle, bSelectCW);
        }

        public void FTMSetPARange(Byte iPArange)
        {
            QLIB_FTM_SET_PA_RANGE(handle, iPArange);
        }

        public Byte FTMSetPAState(Byte iPAState, ref UInt16 iFTM_Error_Code)
        {
            return QLIB_FTM_SET_PA_STATE(handle, iPAState, ref iFTM_Error_Code);
        }

        /// <summary>
        /// Picks the PDM ID from the technology name: WCDMA, CDMA and TDSCDMA use 2, and GSM uses
        /// 0. Any other name, or a different letter case, also ends with 0, so it is sent with the
        /// same ID as GSM.
        /// </summary>
        public void FTMSetPDM(String tech, UInt16 iPDMvalue)
        {
            UInt16 iPDM_ID = 0;
            //WCDMA
            if (tech == "WCDMA" || tech == "CDMA" || tech == "TDSCDMA")
                iPDM_ID = 2;
            else if (tech == "GSM")
                iPDM_ID = 0;

            QLIB_FTM_SET_PDM(handle, iPDM_ID, iPDMvalue);
        }

        /// <summary>
        /// LTE Beta Scaling calibration
        /// </summary>
        public bool LTEBetaScaling(String tech, String band, double[][] Lin_Tx_Power, ushort[][] Lin_Tx_PDM, ushort[] HDET, ushort[] LPMHDET, int num_gain_states, ushort[] PDMstepsize, ushort[] NVMapping, ushort IndexForHDET, int HDET_Max,
                 ushort[] HeadRoomPDMCountList, ushort[] Ext_PDM_StepSize, ref ushort[] HdetVsAGC, ref ushort[] LPMHdetVsAGC)
        {

            // GetNvModeID derives the mode number for the result call from tech and band.
            ushort iMode = GetNvModeID(tech, band);

            QMSL_CDMA_TxLin_BetaScaling_struct BetaScalingInputParams = new QMSL_CDMA_TxLin_BetaScaling_struct();
            // Power and PDM sweeps are packed into flat 2048-entry buffers with 512 slots per gain
            // state; state i starts at i*512, so state 2 starts at 1024. A state longer than 512
            // points runs into the next state's slots, and past the buffer's end CopyTo throws.
            // This happens before the try block, so the exception reaches the caller instead of a
            // false result.
            BetaScalingInputParams.aiTxLinPower = new Double[2048];


            for (int i = 0; i < num_gain_states; i++)
            {
                Lin_Tx_Power[i].CopyTo(BetaScalingInputParams.aiTxLinPower, i * 512);

            }

            BetaScalingInputParams.aiTxLinPDM = new ushort[2048];

            for (int i = 0; i < num_gain_states; i++)
            {
                Lin_Tx_PDM[i].CopyTo(BetaScalingInputParams.aiTxLinPDM, i * 512);
            }

            BetaScalingInputParams.adMaxPower = new double[4];
            BetaScalingInputParams.adMinPower = new double[4];
            BetaScalingInputParams.aiTxHDET = new ushort[512];
            // HDET is copied into a 512-slot buffer, so a longer HDET array throws here.
            HDET.CopyTo(BetaScalingInputParams.aiTxHDET, 0);

            BetaScalingInputParams.aiTxHDETLPM = new ushort[512];

            // Per-state measurement counts come from each power array's length, and the PDM arrays
            // are described by the same counts. More than four gain states throws on the four-slot
            // count array.
            BetaScalingInputParams.iNumMeasuredTxGainStates = (uint)num_gain_states;
            BetaScalingInputParams.iNumTxPowerMeasurementsPerGainState = new ushort[4];
            for (int i = 0; i < num_gain_states; i++)
            {
                BetaScalingInputParams.iNumTxPowerMeasurementsPerGainState[i] = (ushort)Lin_Tx_Power[i].Length;
            }
            // NVMapping, HeadRoomPDMCountList and Ext_PDM_StepSize are assigned as given, not
            // copied into new buffers.
            BetaScalingInputParams.aiTxMeasToNVMapping = NVMapping;
            BetaScalingInputParams.iTxMeasIndexUsedForHDET = IndexForHDET;
            BetaScalingInputParams.HDET_SpanPower_dBm = 26d;
            // Check if LPM HDET is valid
            BetaScalingInputParams.HDET_OffsetPower_dBm = 18d;
            // LPM HDET is enabled only when its first entry is positive. An empty LPMHDET throws
            // here, and with LPM off aiTxHDETLPM stays all zeros and the LPM power settings stay
            // unset.
            if (LPMHDET[0] > 0)
            {
                BetaScalingInputParams.aiTxHDETLPMEnabled = 1;
                LPMHDET.CopyTo(BetaScalingInputParams.aiTxHDETLPM, 0);
                BetaScalingInputParams.LPM_HDET_OffsetPower_dBm = 18d;
                BetaScalingInputParams.LPM_HDET_SpanPower_dBm = 26d;
                BetaScalingInputParams.LPM_HDET_Start_Power_dBm = 16d;
                BetaScalingInputParams.LPM_HDET_Threshold_Power_dBm = 17.5d;
            }

            // Copies one step size for each measured state into a four-slot array, so PDMstepsize
            // needs at least num_gain_states entries.
            BetaScalingInputParams.aiTxSweepStepSize = new ushort[4];
            for (int i = 0; i < num_gain_states; i++)
                BetaScalingInputParams.aiTxSweepStepSize[i] = PDMstepsize[i];


            BetaScalingInputParams.aiHeadRoomPDMCountList = HeadRoomPDMCountList; ;

            BetaScalingInputParams.aiExtrapolation_PDM_StepSize = Ext_PDM_StepSize;

            // These calculation settings are the same on every call; among the tuning limits, only
            // HDET_Max comes from the caller.
            BetaScalingInputParams.iUMTS_TxAGC_PDM_Max = 128;
            BetaScalingInputParams.i_TxAGC_PDM_MinGain = 0;
            BetaScalingInputParams.iNV_Resolution = 10;
            BetaScalingInputParams.iSkip_NonMonotonic_Items = 1;
            BetaScalingInputParams.iDo_Not_Extrapolate_Lower_Powers = 0;
            BetaScalingInputParams.iHDET_MaxLim = HDET_Max;
            BetaScalingInputParams.iSortNVTxLin = 0;
            BetaScalingInputParams.iSortingOrder = 0;
            BetaScalingInputParams.iWrite_To_V2_Tx_NV = 1;


            // Tx Lin NV EFS items

            QMSL_CDMA_TxLin_BetaScaling_NV_struct[] CDMA_NV_items = new QMSL_CDMA_TxLin_BetaScaling_NV_struct[4];

            QMSL_WCDMA_TxLin_BetaScaling_NV_struct[] WCDMA_NV_items = new QMSL_WCDMA_TxLin_BetaScaling_NV_struct[4];

            // Preallocates output storage for four gain states in both the CDMA and WCDMA layouts,
            // with 128-byte NV data, 64-entry tables and name buffers, so every array field has
            // storage before marshaling.
            for (int i = 0; i < CDMA_NV_items.Length; i++)
            {
                CDMA_NV_items[i].oPDMNVItem = new QMSL_RFCAL_NV_Item();
                CDMA_NV_items[i].oPDMNVItem.aNVItemData = new Byte[128];
                CDMA_NV_items[i].oPDMNVItem.iNVenum = 0;
                CDMA_NV_items[i].oPDMNVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                CDMA_NV_items[i].oPowerNVItem = new QMSL_RFCAL_NV_Item();
                CDMA_NV_items[i].oPowerNVItem.aNVItemData = new Byte[128];
                CDMA_NV_items[i].oPowerNVItem.iNVenum = 0;
                CDMA_NV_items[i].oPowerNVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                CDMA_NV_items[i].aiPDM = new ushort[64];
                CDMA_NV_items[i].aiPower = new short[64];

                WCDMA_NV_items[i].oPDMNVItem = new QMSL_RFCAL_NV_Item();
                WCDMA_NV_items[i].oPDMNVItem.aNVItemData = new Byte[128];
                WCDMA_NV_items[i].oPDMNVItem.iNVenum = 0;
                WCDMA_NV_items[i].oPDMNVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                WCDMA_NV_items[i].oPowerNVItem = new QMSL_RFCAL_NV_Item();
                WCDMA_NV_items[i].oPowerNVItem.aNVItemData = new Byte[128];
                WCDMA_NV_items[i].oPowerNVItem.iNVenum = 0;
                WCDMA_NV_items[i].oPowerNVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                WCDMA_NV_items[i].aiPDM = new ushort[64];
                WCDMA_NV_items[i].aiPower = new ushort[64];



            }

            //Hdet Vs Agc NV item
            QMSL_RFCAL_NV_Item oHdetAgc_NVItem = new QMSL_RFCAL_NV_Item();
            oHdetAgc_NVItem.aNVItemData = new Byte[128];
            oHdetAgc_NVItem.iNVenum = 0;
            oHdetAgc_NVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];

            QMSL_CDMA_HDET_VS_AGC_NV_struct QMSL_HDET_Vs_AGC_NV = new QMSL_CDMA_HDET_VS_AGC_NV_struct();
            QMSL_HDET_Vs_AGC_NV.aHDET_vs_AGC = new ushort[16];
            QMSL_HDET_Vs_AGC_NV.adTxPowerLevel = new double[16];
            QMSL_HDET_Vs_AGC_NV.oNVitem = oHdetAgc_NVItem;

            QMSL_RFCAL_NV_Item oHDETOffset_NVItem = new QMSL_RFCAL_NV_Item();
            oHDETOffset_NVItem.aNVItemData = new Byte[128];
            oHDETOffset_NVItem.iNVenum = 0;
            oHDETOffset_NVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];

            QMSL_CDMA_HDET_OFFSET_NV_struct HDET_Offset_NV = new QMSL_CDMA_HDET_OFFSET_NV_struct();
            HDET_Offset_NV.oNVitem = oHDETOffset_NVItem;

            QMSL_RFCAL_NV_Item oHDETSpan_NVItem = new QMSL_RFCAL_NV_Item();
            oHDETSpan_NVItem.aNVItemData = new Byte[128];
            oHDETSpan_NVItem.iNVenum = 0;
            oHDETSpan_NVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];

            QMSL_CDMA_HDET_SPAN_NV_struct HDET_Span_NV = new QMSL_CDMA_HDET_SPAN_NV_struct();
            HDET_Span_NV.oNVitem = oHDETSpan_NVItem;

            // Wires the output structure to the preallocated items. The LTE linearizer tables get
            // the same four-state, 64-entry layout.
            QMSL_CDMA_TxLin_BetaScaling_Result_struct BetaScalingOutputParams = new QMSL_CDMA_TxLin_BetaScaling_Result_struct();
            BetaScalingOutputParams.aTx_GainState = CDMA_NV_items;
            BetaScalingOutputParams.aWCDMA_TxLin = WCDMA_NV_items;
            BetaScalingOutputParams.aHDET_vs_AGC = QMSL_HDET_Vs_AGC_NV;
            BetaScalingOutputParams.aHDET_offset = HDET_Offset_NV;
            BetaScalingOutputParams.aHDET_span = HDET_Span_NV;
            BetaScalingOutputParams.aHDET_offset_span = new QMSL_LTE_HDET_OFFSET_SPAN_NV_struct();
            BetaScalingOutputParams.aHDET_offset_span.iHDET_offset_span = new ushort[2]; ;
            BetaScalingOutputParams.aHDET_offset_span.oNVitem = new QMSL_RFCAL_NV_Item();
            BetaScalingOutputParams.aHDET_offset_span.oNVitem.aNVItemData = new Byte[128];
            BetaScalingOutputParams.aHDET_offset_span.oNVitem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            BetaScalingOutputParams.aLPM_HDET_vs_AGC = new QMSL_CDMA_HDET_VS_AGC_NV_struct();
            BetaScalingOutputParams.aLPM_HDET_vs_AGC.adTxPowerLevel = new double[16];
            BetaScalingOutputParams.aLPM_HDET_vs_AGC.aHDET_vs_AGC = new ushort[16];
            BetaScalingOutputParams.aLPM_HDET_vs_AGC.oNVitem = new QMSL_RFCAL_NV_Item();
            BetaScalingOutputParams.aLPM_HDET_vs_AGC.oNVitem.aNVItemData = new Byte[128];
            BetaScalingOutputParams.aLPM_HDET_vs_AGC.oNVitem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            BetaScalingOutputParams.aLTE_TxLin = new QMSL_LTE_TxLin_BetaScaling_NV_struct[4];
            for (int i = 0; i < 4; i++)
            {
                BetaScalingOutputParams.aLTE_TxLin[i].aiGainIndex = new ushort[64];
                BetaScalingOutputParams.aLTE_TxLin[i].oGainIndexNVItem = new QMSL_RFCAL_NV_Item();
                BetaScalingOutputParams.aLTE_TxLin[i].oGainIndexNVItem.aNVItemData = new Byte[128];
                BetaScalingOutputParams.aLTE_TxLin[i].oGainIndexNVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
                BetaScalingOutputParams.aLTE_TxLin[i].aiPower = new ushort[64];
                BetaScalingOutputParams.aLTE_TxLin[i].oPowerNVItem = new QMSL_RFCAL_NV_Item();
                BetaScalingOutputParams.aLTE_TxLin[i].oPowerNVItem.aNVItemData = new Byte[128];
                BetaScalingOutputParams.aLTE_TxLin[i].oPowerNVItem.sNVName = new Char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            }

            // Non-LTE techs turn on HDET V2, the enhanced linearizer NV and extended HDET NV. LTE
            // turns the first two off and leaves extended HDET at 0 from the new struct.
            if (tech != "LTE")
            {
                BetaScalingInputParams.iUse_HDET_V2 = 1;
                BetaScalingInputParams.iEnh_Linearizer_0_NV = 1;
                BetaScalingInputParams.iUse_HDET_V2 = 1;
                BetaScalingInputParams.iUse_Extended_HDET_NV = 1;
            }
            else
            {
                BetaScalingInputParams.iEnh_Linearizer_0_NV = 0;
                BetaScalingInputParams.iUse_HDET_V2 = 0;
            }

            byte bRet = 0;

            // Anything thrown by marshaling, the calibration call or the final copies makes the
            // method return false. Exceptions from the input packing above are not caught here.
            try
            {
                int fInfo_size = Marshal.SizeOf(BetaScalingInputParams);
                // Both structures are copied into unmanaged blocks for the call.
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(BetaScalingInputParams));
                Marshal.StructureToPtr(BetaScalingInputParams, ptr, true);

                IntPtr ptr_Lin_Write_out = Marshal.AllocHGlobal(Marshal.SizeOf(BetaScalingOutputParams));
                Marshal.StructureToPtr(BetaScalingOutputParams, ptr_Lin_Write_out, true);

                bRet = QLIB_RFCAL_CDMA_TxLinCal_BetaScaling_Results(handle, iMode, ptr, ptr_Lin_Write_out, 1);//iWrite to V2 = 1               

                // Reading the output back has to come before FreeHGlobal, because the block cannot
                // be read once freed.
                BetaScalingOutputParams = (QMSL_CDMA_TxLin_BetaScaling_Result_struct)Marshal.PtrToStructure(ptr_Lin_Write_out, typeof(QMSL_CDMA_TxLin_BetaScaling_Result_struct));
                Marshal.FreeHGlobal(ptr);
                Marshal.FreeHGlobal(ptr_Lin_Write_out);

                // Copies the returned tables into the caller's ref arrays. These must be large
                // enough to hold them, or CopyTo throws and the method returns false.
                BetaScalingOutputParams.aHDET_vs_AGC.aHDET_vs_AGC.CopyTo(HdetVsAGC, 0);
                BetaScalingOutputParams.aLPM_HDET_vs_AGC.aHDET_vs_AGC.CopyTo(LPMHdetVsAGC, 0);


            }
            catch
            {
                return false;
            }



            // A zero status from the calibration call means failure, and any other value means
            // success.
            if (bRet == 0)
                return false;
            else
                return true;

        }

        #endregion

    }
}
