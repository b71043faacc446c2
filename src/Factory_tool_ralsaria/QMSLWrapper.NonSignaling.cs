/*
 * Wraps radio test-mode, sequencer, bit-error-rate, GPS, Bluetooth and diagnostic library calls as
 * instance methods of the partial QMSLWrapper class. Each method forwards its arguments to the
 * matching QLIB_ function and inserts the instance's handle field as the first argument, so every
 * call shares whatever connection that one handle represents. Most methods are pure pass-throughs:
 * they return the library's byte result unchanged and let ref parameters carry status codes and
 * measurements back to the caller. A few first translate caller-facing strings into enum bytes (RX
 * chain override, GSM band, Bluetooth pattern and packet type), and when a string is not
 * recognised they return 0 without calling the library. The WCDMA TFCS method builds an index
 * table chosen by a Boolean flag, and two public static fields hold buffer sizes computed from
 * marshalled struct sizes.
 */
using System;
using System.Runtime.InteropServices;

using Factory_tool_ralsaria;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        #region WCDMA Core Functions

        /// <summary>
        /// Sets the WCDMA BER uplink power
        /// </summary>
        public byte FTM_WCDMA_BER_SET_UL_POWER(byte     bOverride,
                                               Int16    iUL_Pwr_dBm10,
                                           ref UInt16   iStatus)
        {
            // Forwards the override flag and the Int16 uplink power, in the unit its name gives,
            // together with the shared handle. iStatus is passed by ref so the status the library
            // writes reaches the caller. The library's byte result is returned without
            // interpretation.
            return QLIB_FTM_WCDMA_BER_SET_UL_POWER(handle,
                                                   bOverride,
                                                   iUL_Pwr_dBm10,
                                               ref iStatus);
        }

        /// <summary>
        /// Gets the WCDMA BER receive level
        /// </summary>
        public byte FTM_WCDMA_BER_RX_LEVEL_REQ(Byte   iRxChain,
                                           ref UInt16 iStatus,
                                           ref Int16  iRxAGC,
                                           ref Int16  iRxPowerdBm)
        {
            // iRxChain selects the receive chain. The library writes iStatus, iRxAGC and
            // iRxPowerdBm through the ref parameters, so callers should read them only after this
            // returns. No scaling or conversion of the AGC or power values happens here.
            return QLIB_FTM_WCDMA_BER_RX_LEVEL_REQ(handle,
                                                   iRxChain,
                                               ref iStatus,
                                               ref iRxAGC,
                                               ref iRxPowerdBm);
        }

        /// <summary>
        /// The get RSCP command
        /// </summary>
        public byte FTM_WCDMA_BER_RSCP(ref UInt32 iEcIo_Rx0,
                                       ref UInt32 iRSCP_Rx0,
                                       ref UInt32 iEcIo_Rx1,
                                       ref UInt32 iRSCP_Rx1,
                                       ref UInt16 iStatus)
        {
            // Reads four values in one call, an Ec/Io and RSCP pair for each of the two receive
            // chains (Rx0 and Rx1), all written back through ref UInt32 parameters, with the
            // status in iStatus. The raw numbers are passed on exactly as the library supplies
            // them.
            return QLIB_FTM_WCDMA_BER_RSCP(handle,
                                       ref iEcIo_Rx0,
                                       ref iRSCP_Rx0,
                                       ref iEcIo_Rx1,
                                       ref iRSCP_Rx1,
                                       ref iStatus);
        }

        /// <summary>
        /// The stop WCDMA mode command
        /// </summary>
        public byte FTM_WCDMA_STOP_MODE_REQ(ref Byte iStatus)
        {
            // Unlike the other WCDMA calls in this region, the status here is a Byte rather than a
            // UInt16, matching the library call it forwards to. A caller moving between these
            // methods has to declare the status variable with the right width.
            return QLIB_FTM_WCDMA_STOP_MODE_REQ(handle,
                                            ref iStatus);
        }
        #endregion

        #region Sequencer Helper Functions

        /// <summary>
        /// The sequencer execution command
        /// </summary>
        public byte FTM_SEQ_EXECUTE_QUEUE(ref UInt16   iFTM_Error_Code,
                                          ref Byte     iSequenceCompleted)
        {
            // Executes the queued sequencer commands. The library reports an FTM error code and a
            // completion flag through the two ref parameters. This wrapper adds no waiting or
            // polling, so checking iSequenceCompleted, or following up with FTM_SEQ_STATUS, is
            // left to the caller.
            return QLIB_FTM_SEQ_EXECUTE_QUEUE(handle,
                                         ref iFTM_Error_Code,
                                         ref iSequenceCompleted);
        }

        /// <summary>
        /// The sequencer deactivate batch mode command
        /// </summary>
        public byte FTM_SEQ_DeactivateBatchMode()
        {
            // Takes only the shared handle and has no ref outputs, so the byte return is the only
            // outcome the caller sees.
            return QLIB_FTM_SEQ_DeactivateBatchMode(handle);
        }

        /// <summary>
        /// The sequencer status command
        /// </summary>
        public byte FTM_SEQ_STATUS(ref UInt16 iFTM_Error_Code,
                                   ref UInt32 iQueue_Item_Count,
                                   ref Byte   bIsExecuting,
                                   ref UInt32 iNext_ID_Number,
                                   ref UInt32 iTimeRef)
        {
            // Reports the whole sequencer state in one call: error code, queued item count, an
            // executing flag, the next ID number and a time reference. Each value arrives through
            // its own ref parameter with the width shown in the signature.
            return QLIB_FTM_SEQ_STATUS(handle,
                                   ref iFTM_Error_Code,
                                   ref iQueue_Item_Count,
                                   ref bIsExecuting,
                                   ref iNext_ID_Number,
                                   ref iTimeRef);
        }
        #endregion

        #region Shared Code and Sync Status Helper Functions

        /// <summary>
        /// Calls the SE_BER configure code for messaging
        /// </summary>
        public byte FTM_SE_BER_CONFIGURE_REQUEST(UInt16     iPnSeqType,
                                                 Byte       bPnInverted,
                                                 UInt16     iAcqThreshold,
                                                 UInt16     iAcqLostWm)
        {
            // Passes the PN sequence type, inversion flag, acquisition threshold and
            // acquisition-lost watermark by value. There is no ref status, so the byte return
            // alone reports the outcome.
            return QLIB_FTM_SE_BER_CONFIGURE_REQUEST(handle,
                                                      iPnSeqType,
                                                      bPnInverted,
                                                      iAcqThreshold,
                                                      iAcqLostWm);
        }

        /// <summary>
        /// Calls SE_BER clear sync status request
        /// </summary>
        public byte FTM_SE_BER_CLEAR_SYNC_STATUS(ref UInt16 iStatus)
        {
            // Clears the SE BER sync status, and iStatus carries the library's status back to the
            // caller.
            return QLIB_FTM_SE_BER_CLEAR_SYNC_STATUS(handle,
                                                 ref iStatus);
        }

        /// <summary>
        /// Calls SE_BER get sync status command.
        /// </summary>
        public byte FTM_SE_BER_GET_SYNC_STATUS(ref UInt32 iTotal_Bits,
                                               ref UInt32 iTotal_Bit_Errors,
                                               ref Double dBER,
                                               ref UInt16 iStatus)
        {
            // Returns the bit count, the bit-error count and a Double BER through ref parameters.
            // dBER is not derived here from the two counts; whatever the library writes is what
            // the caller receives.
            return QLIB_FTM_SE_BER_GET_SYNC_STATUS(handle,
                                               ref iTotal_Bits,
                                               ref iTotal_Bit_Errors,
                                               ref dBER,
                                               ref iStatus);
        }

        /// <summary>
        /// Retrieves the information about the sequencer error conditions
        /// </summary>
        public byte FTM_SEQ_TIMING_ERROR_INFO(ref Byte   iTiming_Overrun_Status,
                                              ref UInt32 iId_Number_Timing_Overrun,
                                              ref UInt32 iTime_Delta_Worst_Case,
                                              ref UInt32 iId_Number_Time_Delta_Worst_Case,
                                              ref UInt16 iFTM_Status)
        {
            // Retrieves sequencer timing-overrun data: an overrun status byte, the ID of the item
            // that overran, the worst-case time delta and the ID where that delta occurred, plus
            // an FTM status. Each value comes back through its own ref parameter.
            return QLIB_FTM_SEQ_TIMING_ERROR_INFO(handle,
                                              ref iTiming_Overrun_Status,
                                              ref iId_Number_Timing_Overrun,
                                              ref iTime_Delta_Worst_Case,
                                              ref iId_Number_Time_Delta_Worst_Case,
                                              ref iFTM_Status);
        }

        /// <summary>
        /// Flushes the sequencer command buffer.
        /// </summary>
        public byte FTM_SEQ_Flush_Command_Buffer()
        {
            // Handle-only call with no ref outputs, so its byte return is the sole result.
            return QLIB_FTM_SEQ_Flush_Command_Buffer(handle);
        }

        /// <summary>
        /// Clears the BER Status
        /// </summary>
        public byte FTM_GSM_BER_EVENT_STATUS_CLEAR_REQ(ref UInt16 iStatus)
        {
            // Clears the GSM BER event status, which the matching FTM_GSM_BER_EVENT_STATUS_REQ
            // reads. The library's status is returned through the ref UInt16.
            return QLIB_FTM_GSM_BER_EVENT_STATUS_CLEAR_REQ(handle,
                                                ref iStatus);
        }

        /// <summary>
        /// Clears the EGPRS Status
        /// </summary>
        public byte FTM_EGPRS_BER_EVENT_STATUS_CLEAR_REQ(ref UInt16 iStatus)
        {
            // EGPRS counterpart of the GSM clear above. It uses the same UInt16 status width and
            // forwards in the same way.
            return QLIB_FTM_EGPRS_BER_EVENT_STATUS_CLEAR_REQ(handle,
                                                     ref iStatus);
        }

        /// <summary>
        /// Enter GSM mode
        /// </summary>
        public byte FTM_GSM_START_MODE_REQ(ref UInt16 iStatus)
        {
            // Forwards the GSM mode start with only the handle and a ref UInt16 status.
            return QLIB_FTM_GSM_START_MODE_REQ(handle,
                                    ref iStatus);
        }

        /// <summary>
        /// Gets the GSM events status
        /// </summary>
        public byte FTM_GSM_BER_EVENT_STATUS_REQ(Byte  iEventType,
                                                 UInt32 iTimeOut_MS,
                                             ref UInt16 iStatus)
        {
            // iEventType and the UInt32 timeout are forwarded by value and untouched. This method
            // adds no timing of its own, and the outcome comes back in iStatus.
            return QLIB_FTM_GSM_BER_EVENT_STATUS_REQ(handle,
                                             iEventType,
                                             iTimeOut_MS,
                                         ref iStatus);
        }

        /// <summary>
        /// Select a Camped BCCH on a specific channel
        /// </summary>
        public byte FTM_GSM_SELECT_SPECIFIC_BCCH_REQ(UInt16 iChannel,
                                                     Byte  iBand,
                                                 ref UInt16 iStatus)
        {
            // The channel (UInt16) and band (Byte) are forwarded raw. Unlike
            // FTM_GSM_BER_AssignBCCH below, no string-to-band translation or NONE check is done
            // here, so the caller supplies the band byte directly.
            return QLIB_FTM_GSM_SELECT_SPECIFIC_BCCH_REQ(handle,
                                                     iChannel,
                                                     iBand,
                                                 ref iStatus);
        }

        /// <summary>
        /// Starts the GPRS idle mode
        /// </summary>
        public byte FTM_EGPRS_BER_START_GPRS_IDLE_MODE_REQ(ref Byte iStatus)
        {
            // Its status is a Byte, unlike the UInt16 status of the neighbouring GSM calls,
            // matching the library signature.
            return QLIB_FTM_EGPRS_BER_START_GPRS_IDLE_MODE_REQ(handle,
                                                        ref iStatus);
        }

        /// <summary>
        /// FTM command to configure the expected MCS
        /// </summary>
        public byte FTM_SE_BER_Configure_EDGE_Expected_MCS(UInt16 iMCS)
        {
            // The MCS is passed by value with no status parameter, so the byte return is the only
            // feedback.
            return QLIB_FTM_SE_BER_Configure_EDGE_Expected_MCS(handle,
                                                           iMCS);
        }

        /// <summary>
        /// Configures the DL Temporary Block Flow (TBF) information used in establishing the loopback.
        /// </summary>
        public byte FTM_EGPRS_BER_Configure_DL_TBF(Byte iDL_TSC,
                                                   Byte iDL_TFI,
                                                   UInt16 iChannel,
                                                   Byte iBand,
                                                   Byte bFirstSlotActive,
                                                   Byte iFirstSlotNum,
                                                   Byte bSecondSlotActive,
                                                   Byte iSecondSlotNum,
                                               ref Byte iStatus)
        {
            // Forwards all eight DL TBF settings in signature order: TSC, TFI, channel and band,
            // then an active flag and slot number for each of two slots. All of these except the
            // channel are plain bytes, so swapping two arguments would still compile. iStatus
            // receives the result.
            return QLIB_FTM_EGPRS_BER_CONFIGURE_DL_TBF(handle,
                                                  iDL_TSC,
                                                  iDL_TFI,
                                                  iChannel,
                                                  iBand,
                                                  bFirstSlotActive,
                                                  iFirstSlotNum,
                                                  bSecondSlotActive,
                                                  iSecondSlotNum,
                                              ref iStatus);
        }

        /// <summary>
        /// Configures the UL Temporary Block Flow (TBF) information used in establishing the loopback.
        /// </summary>
        public byte FTM_EGPRS_BER_Configure_UL_TBF(Byte iUL_TSC,
                                                   Byte iUSF,
                                                   Byte iGama,
                                                   Byte bFirstSlotActive,
                                                   Byte iFirstSlotNum,
                                                   Byte bSecondSlotActive,
                                                   Byte iSecondSlotNum,
                                               ref Byte iStatus)
        {
            // The UL TBF takes no channel or band, unlike the DL TBF. The seven bytes are
            // forwarded in signature order: TSC, USF, the iGama value, and the flag and slot
            // number for each of two slots.
            return QLIB_FTM_EGPRS_BER_CONFIGURE_UL_TBF(handle,
                                               iUL_TSC,
                                               iUSF,
                                               iGama,
                                               bFirstSlotActive,
                                               iFirstSlotNum,
                                               bSecondSlotActive,
                                               iSecondSlotNum,
                                           ref iStatus);
        }

        /// <summary>
        /// Starts the loopback between the Tester and the phone
        /// </summary>
        public byte FTM_EGPRS_BER_Establish_SRB_LOOPBACK(ref Byte iStatus)
        {
            // Handle and ref Byte status only. The outcome of establishing the loopback is
            // whatever the library writes to iStatus and returns.
            return QLIB_FTM_EGPRS_BER_ESTABLISH_SRB_LOOPBACK(handle,
                                                     ref iStatus);
        }

        /// <summary>
        /// GSM Rx-Level RSSI command
        /// This command provides the interface for Rx-Level and RSSI information from the tester perspective
        /// RSSI is reported in dBm10 from the Tester
        /// </summary>
        public byte FTM_GSM_BER_RX_LEVEL_REQ(ref UInt16  iStatus,
                                             ref UInt32  iRSSIValue,
                                             ref Int16   iRxPwr_in10dBm)
        {
            // Three outputs come back through ref parameters: status, a UInt32 RSSI value and an
            // Int16 receive power whose name gives its unit. None of them is converted here.
            return QLIB_FTM_GSM_BER_RX_LEVEL_REQ(handle,
                                             ref iStatus,
                                             ref iRSSIValue,
                                             ref iRxPwr_in10dBm);

        }

        /// <summary>
        /// Releases all TBF channels
        /// </summary>
        public byte FTM_EGPRS_BER_Release_All_TBF(ref Byte iStatus)
        {
            // Releases all TBFs in one call and reports through a Byte status, the same width used
            // by the TBF configure calls.
            return QLIB_FTM_EGPRS_BER_RELEASE_ALL_TBF(handle,
                                              ref iStatus);
        }

        /// <summary>
        /// Stops the GSM mode
        /// </summary>
        public byte FTM_GSM_STOP_GSM_MODE_REQ(ref UInt16 iStatus)
        {
            // Leaves GSM mode. It mirrors FTM_GSM_START_MODE_REQ, with a UInt16 status.
            return QLIB_FTM_GSM_STOP_GSM_MODE_REQ(handle,
                                       ref iStatus);
        }

        /// <summary>
        /// Gets the EGPRS events status
        /// </summary>
        public byte FTM_EGPRS_BER_EVENT_STATUS_REQ(Byte  iEventType,
                                                   UInt32 iTimeOut_MS,
                                               ref UInt16 iStatus)
        {
            // EGPRS counterpart of FTM_GSM_BER_EVENT_STATUS_REQ, with the same argument shapes:
            // event type, UInt32 timeout and UInt16 status.
            return QLIB_FTM_EGPRS_BER_EVENT_STATUS_REQ(handle,
                                               iEventType,
                                               iTimeOut_MS,
                                           ref iStatus);
        }

        #endregion

        #region LTE Core Functions

        /// <summary>
        /// Starts the LTE targe signaling
        /// </summary>
        public byte FTM_LTE_NS_START(ref UInt32 iStatus)
        {
            // Every LTE NS call in this region reports through a UInt32 status, wider than the GSM
            // and WCDMA statuses, so callers need a UInt32 variable.
            return QLIB_FTM_LTE_NS_START(handle,
                                     ref iStatus);
        }

        /// <summary>
        /// Configures the LTE TDD mode (subframe assignment and special subframe N patterns)
        /// </summary>
        public byte FTM_LTE_NS_TDD_CONFIG(Byte   iSubframeAssign,
                                          Byte   iSpecialSubFNPatterns,
                                      ref UInt32 iStatus)
        {
            // Forwards the subframe assignment and special-subframe pattern bytes unchanged. No
            // range checking is done here.
            return QLIB_FTM_LTE_NS_TDD_CONFIG(handle,
                                          iSubframeAssign,
                                          iSpecialSubFNPatterns,
                                      ref iStatus);
        }

        /// <summary>
        /// Tunes to an LTE channel
        /// </summary>
        public byte FTM_LTE_NS_ACQ(Byte   iBand,
                                   UInt16 iEARFCN,
                               ref UInt32 iStatus)
        {
            // Takes a Byte band and a UInt16 EARFCN, the same shape used by FTM_LTE_NS_HANDOVER.
            return QLIB_FTM_LTE_NS_ACQ(handle,
                                   iBand,
                                   iEARFCN,
                               ref iStatus);
        }

        /// <summary>
        /// Configures the data path for LTE communications
        /// </summary>
        public byte FTM_LTE_NS_START_DP(UInt16  iCRNTI,
                                        Byte    iNetworkSigValue,
                                        SByte   iBSMaxPowerLimit,
                                        Byte    iDLLCID,
                                        Byte    iULLCID,
                                    ref UInt32  iStatus)
        {
            // iBSMaxPowerLimit is the only signed byte (SByte) here, so negative limits can be
            // passed. The other values are forwarded by value in signature order.
            return QLIB_FTM_LTE_NS_START_DP(handle,
                                        iCRNTI,
                                        iNetworkSigValue,
                                        iBSMaxPowerLimit,
                                        iDLLCID,
                                        iULLCID,
                                    ref iStatus);
        }

        /// <summary>
        /// Configures the LTE UL TX Power
        /// </summary>
        public byte FTM_LTE_NS_CONFIG_UL_POWER(Byte   iTxChain,
                                               Byte   iTxPwrCtrlMode,
                                               Int16  iTxLevel,
                                           ref UInt32 iStatus)
        {
            // iTxLevel is a signed Int16, forwarded together with the chain and power-control mode
            // bytes.
            return QLIB_FTM_LTE_NS_CONFIG_UL_POWER(handle,
                                               iTxChain,
                                               iTxPwrCtrlMode,
                                               iTxLevel,
                                           ref iStatus);
        }

        /// <summary>
        /// Checks if the UE is connected
        /// </summary>
        public byte FTM_LTE_NS_IS_CONNECTED(ref UInt32 iStatus)
        {
            // The connection state is reported only through iStatus and the byte return. No
            // waiting or retrying happens in this method.
            return QLIB_FTM_LTE_NS_IS_CONNECTED(handle,
                                            ref iStatus);
        }

        /// <summary>
        /// Config UL waveform
        /// </summary>
        public byte FTM_LTE_NS_CONFIG_UL_WAVEFORM(Byte   iConfigOverride,
                                                  Byte   iTxChain,
                                                  Byte   iStartRB,
                                                  Byte   iNumRB,
                                                  Byte   iMCS,
                                              ref UInt32 iStatus)
        {
            // Forwards the override flag, TX chain, start RB, RB count and MCS, all bytes in
            // signature order. Nothing here checks that the start RB plus the RB count stays
            // within any limit.
            return QLIB_FTM_LTE_NS_CONFIG_UL_WAVEFORM(handle,
                                                  iConfigOverride,
                                                  iTxChain,
                                                  iStartRB,
                                                  iNumRB,
                                                  iMCS,
                                              ref iStatus);
        }

        /// <summary>
        /// Sends LTE Handover Command (target signaling)
        /// </summary>
        public byte FTM_LTE_NS_HANDOVER(Byte   iBand,
                                        UInt16 iEARFCN,
                                    ref UInt32 iStatus)
        {
            // Same band and EARFCN shape as FTM_LTE_NS_ACQ, sent to the handover call instead.
            return QLIB_FTM_LTE_NS_HANDOVER(handle,
                                        iBand,
                                        iEARFCN,
                                    ref iStatus);
        }

        /// <summary>
        /// Gets the LTE DL Level
        /// </summary>
        public byte FTM_LTE_NS_GET_DL_LEVEL(Byte    iRxChain,
                                        ref Int16   iRxAGC,
                                        ref Int16   iRxLeveldBm10,
                                        ref UInt32  iStatus)
        {
            // The chain is selected by value. The AGC and the level (in the unit its name gives)
            // come back as Int16 through ref parameters.
            return QLIB_FTM_LTE_NS_GET_DL_LEVEL(handle,
                                            iRxChain,
                                        ref iRxAGC,
                                        ref iRxLeveldBm10,
                                        ref iStatus);
        }

        /// <summary>
        /// Resets the DL BLER Report
        /// </summary>
        public byte FTM_LTE_NS_RESET_DL_BLER_REPORT(ref UInt32 iStatus)
        {
            // Resets the DL BLER counters that FTM_LTE_NS_GET_DL_BLER_REPORT reads.
            return QLIB_FTM_LTE_NS_RESET_DL_BLER_REPORT(handle,
                                                    ref iStatus);
        }

        /// <summary>
        /// Gets the DL BLER Report
        /// </summary>
        public byte FTM_LTE_NS_GET_DL_BLER_REPORT(ref UInt32 iTotalBlockReceived,
                                                  ref UInt32 iTotalBlockError,
                                                  ref UInt32 iThroughput,
                                                  ref UInt32 iStatus)
        {
            // Returns the received block count, the errored block count and the throughput as raw
            // UInt32 values. No BLER ratio is computed here.
            return QLIB_FTM_LTE_NS_GET_DL_BLER_REPORT(handle,
                                                  ref iTotalBlockReceived,
                                                  ref iTotalBlockError,
                                                  ref iThroughput,
                                                  ref iStatus);
        }

        /// <summary>
        /// Stops LTE Network Signaling, releasing target from its state
        /// </summary>
        public byte FTM_LTE_NS_STOP(ref UInt32 iStatus)
        {
            // Forwards the stop request with the handle and a UInt32 status on a single line. It
            // adds no logic of its own.
            return QLIB_FTM_LTE_NS_STOP(handle, ref iStatus);
        }

        /// <summary>
        /// Brings target back to LTE IDLE state
        /// </summary>
        public byte FTM_LTE_NS_IDLE(ref UInt32 iStatus)
        {
            // Forwards the idle request with the handle and a UInt32 status. It adds no logic of
            // its own.
            return QLIB_FTM_LTE_NS_IDLE(handle, ref iStatus);
        }

        /// <summary>
        /// Sets the LTE RX Tool chain overrides
        /// </summary>
        public byte DIAG_LTE_RX_TOOL_CHAIN_COMMAND(string RXChain)
        {
            // chain starts at 0, but every case that reaches the library call assigns it. The
            // default case returns before the call, so this initial value is never sent.
            byte chain = 0;
            // Matching is exact and case-sensitive, because a C# string switch compares ordinally.
            // A null RXChain matches no case and takes the default branch.
            switch (RXChain)
            {
                // Each case casts the rx_chain_override member of the same name to a byte. For
                // example, "ENABLE_RX1_ONLY" results in sending
                // (byte)rx_chain_override.ENABLE_RX1_ONLY.
                case "NO_ACTION":
                    chain = (byte)rx_chain_override.NO_ACTION;
                    break;

                case "ENABLE_RX0_ONLY":
                    chain = (byte)rx_chain_override.ENABLE_RX0_ONLY;
                    break;

                case "ENABLE_RX1_ONLY":
                    chain = (byte)rx_chain_override.ENABLE_RX1_ONLY;
                    break;

                case "ENABLE_RX0_AND_RX1":
                    chain = (byte)rx_chain_override.ENABLE_RX0_AND_RX1;
                    break;

                // "NO_ACTION2" is accepted separately from "NO_ACTION", and each is sent as its
                // own enum member's value.
                case "NO_ACTION2":
                    chain = (byte)rx_chain_override.NO_ACTION2;
                    break;
                case "DISABLE_RX0_ONLY":
                    chain = (byte)rx_chain_override.DISABLE_RX0_ONLY;
                    break;

                case "DISABLE_RX1_ONLY":
                    chain = (byte)rx_chain_override.DISABLE_RX1_ONLY;
                    break;

                case "DISABLE_RX0_AND_RX1":
                    chain = (byte)rx_chain_override.DISABLE_RX0_AND_RX1;
                    break;


                // Unrecognised strings, such as "enable_rx0_only" in lower case, return 0 without
                // contacting the library. A caller cannot tell this apart from a library call that
                // itself returned 0.
                default:
                    return 0; //error
            }

            // Reached only for one of the eight accepted names, with chain holding the matching
            // enum byte.
            return QLIB_DIAG_LTE_RX_TOOL_CHAIN_COMMAND(handle, chain);
        }

        #endregion

        #region FTM Core Functions

        /// <summary>
        /// Exits the current FTM RF Mode Enter
        /// </summary>
        public byte FTM_RF_MODE_EXIT(ref UInt16 iFTM_Error_Code)
        {
            // Exits the current RF mode. The FTM error code comes back through the ref UInt16.
            return QLIB_FTM_RF_MODE_EXIT(handle,
                                     ref iFTM_Error_Code);
        }

        /// <summary>
        /// Sets the modulation type configuration
        /// </summary>
        public byte FTM_LTE_SET_TX_MODULATION_TYPE(ulong iModulationType)
        {
            // The modulation type is a ulong, forwarded as is. There is no status output, so the
            // byte return is the only result.
            return QLIB_FTM_LTE_SET_TX_MODULATION_TYPE(handle,
                                                   iModulationType);
        }

        /// <summary>
        /// Reads the enhanced thermistor value
        /// </summary>
        public byte FTM_GET_UNIFIED_ENH_THERM(byte iDevice,
                                              byte iRfMode,
                                          ref UInt32 iThermValue)
        {
            // The device and RF mode bytes select what is read. The thermistor reading arrives as
            // a raw UInt32 through iThermValue.
            return QLIB_FTM_GET_UNIFIED_ENH_THERM(handle,
                                              iDevice,
                                              iRfMode,
                                          ref iThermValue);
        }

        #endregion

        #region CDMA2000 Core Functions

        /// <summary>
        /// Allows a quick acquisition of multiple pilots
        /// </summary>
        public byte FTM_CDMA2000_PILOT_ACQ_V2(uint iBand_Class,
                                      ushort iCDMA_Freq,
                                      uint iAcq_Mode,
                                      ref Byte iStatus)
        {
            // Band class and acquisition mode are uint and the frequency is ushort, forwarded in
            // signature order. The status comes back as a Byte.
            return QLIB_FTM_CDMA2000_PILOT_ACQ_V2(handle,
                                                  iBand_Class,
                                                  iCDMA_Freq,
                                                  iAcq_Mode,
                                              ref iStatus);
        }

        /// <summary>
        /// Allows tracking of demodulation configuration
        /// </summary>
        public byte FTM_CDMA2000_DEMOD_SYNC_V2(ref Byte iStatus)
        {
            // Takes only the handle and a Byte status, written by the library.
            return QLIB_FTM_CDMA2000_DEMOD_SYNC_V2(handle,
                                               ref iStatus);
        }

        /// <summary>
        /// Allows configuration for demodulation of the FCH
        /// </summary>
        public byte FTM_CDMA2000_DEMOD_FCH_V2(uint iRadio_Cfg,
                                              Byte iWalsh,
                                              Byte iQOF_Mask_ID,
                                              Byte iBypass_LC,
                                              Byte iFrame_Offset,
                                              Byte iSubChan_Gain,
                                              Byte iFFPC_Enable,
                                              Byte iFPC_Mode,
                                              Byte iInit_Setpt,
                                              Byte iOLC_Params_Target_FER,
                                              Byte iOLC_Params_Min_Setpt,
                                              Byte iOLC_Params_Max_Setpt,
                                          ref UInt32 iStatus)
        {
            // Forwards twelve configuration values in signature order. Eleven of them are adjacent
            // bytes, so a reordering mistake would still compile and send wrong values. Note that
            // the status here is a UInt32, unlike the Byte status of the other CDMA2000 calls.
            return QLIB_FTM_CDMA2000_DEMOD_FCH_V2(handle,
                                              iRadio_Cfg,
                                              iWalsh,
                                              iQOF_Mask_ID,
                                              iBypass_LC,
                                              iFrame_Offset,
                                              iSubChan_Gain,
                                              iFFPC_Enable,
                                              iFPC_Mode,
                                              iInit_Setpt,
                                              iOLC_Params_Target_FER,
                                              iOLC_Params_Min_Setpt,
                                              iOLC_Params_Max_Setpt,
                                          ref iStatus);
        }

        /// <summary>
        /// Allows configuration for the modulation of the FCH
        /// </summary>
        public byte FTM_CDMA2000_MOD_FCH_V2(uint iRadio_Cfg,
                                            Byte iFrame_Offset,
                                            uint iFCH_Rate,
                                            Byte iEnable_RPC,
                                            ushort iNum_Preambles,
                                            uint iTX_Pattern,
                                        ref Byte iStatus)
        {
            // Mixes uint, byte and ushort arguments in signature order. The status is a Byte, not
            // the UInt32 used by FTM_CDMA2000_DEMOD_FCH_V2.
            return QLIB_FTM_CDMA2000_MOD_FCH_V2(handle,
                                            iRadio_Cfg,
                                            iFrame_Offset,
                                            iFCH_Rate,
                                            iEnable_RPC,
                                            iNum_Preambles,
                                            iTX_Pattern,
                                        ref iStatus);
        }

        /// <summary>
        /// Sets the Reverse Link Power
        /// </summary>
        public byte FTM_CDMA2000_SET_REV_PWR(Byte   iPower_Type,
                                             Int64  iRev_Pwr_indBm10)
        {
            // The reverse power is an Int64 in the unit its name gives. There is no status output,
            // so the byte return is the only result.
            return QLIB_FTM_CDMA2000_SET_REV_PWR(handle,
                                             iPower_Type,
                                             iRev_Pwr_indBm10);
        }

        /// <summary>
        /// Gets the received level
        /// </summary>
        public byte FTM_CDMA2000_RX_LEVEL_REQ(byte    iRxChain,
                                          ref Byte    iStatus,
                                          ref Int16   iRxAGC,
                                          ref Int16   iRxPowerdBm)
        {
            // Same shape as the WCDMA RX level call, except that the status is a Byte instead of a
            // UInt16.
            return QLIB_FTM_CDMA2000_RX_LEVEL_REQ(handle,
                                              iRxChain,
                                          ref iStatus,
                                          ref iRxAGC,
                                          ref iRxPowerdBm);
        }

        /// <summary>
        /// Resets the FCH STAT
        /// </summary>
        public byte FTM_CDMA2000_RESET_FCH_STAT()
        {
            // Resets the FCH statistics that FTM_CDMA2000_GET_FCH_STAT reads. It takes only the
            // handle.
            return QLIB_FTM_CDMA2000_RESET_FCH_STAT(handle);
        }

        /// <summary>
        /// Gets the CDMA2000 FCH STAT
        /// </summary>
        public byte FTM_CDMA2000_GET_FCH_STAT(ref UInt32 iNumFrame,
                                              ref UInt32 iFrameError,
                                              ref Double dFER,
                                              ref UInt32 iNumSymbol,
                                              ref UInt32 iSymbolError,
                                              ref Double dSER)
        {
            // Frame and symbol counts, their error counts and the Double FER and SER are all
            // written by the library. No ratio is recomputed here from the counts.
            return QLIB_FTM_CDMA2000_GET_FCH_STAT(handle,
                                              ref iNumFrame,
                                              ref iFrameError,
                                              ref dFER,
                                              ref iNumSymbol,
                                              ref iSymbolError,
                                              ref dSER);
        }

        /// <summary>
        /// Provides a command to act similar to an IS-95 handoff
        /// </summary>
        public byte FTM_CDMA2000_FTM_FWD_HHO_SC(uint   iBand_Class,
                                                ushort iCDMA_Freq,
                                                Byte   iEnable_RPC)
        {
            // Forwards the band class, frequency and RPC enable flag. There is no status output.
            return QLIB_FTM_CDMA2000_FTM_FWD_HHO_SC(handle,
                                                iBand_Class,
                                                iCDMA_Freq,
                                                iEnable_RPC);
        }

        /// <summary>
        /// Releases the CDMA2000 functions
        /// </summary>
        public byte FTM_CDMA2000_CMD_RELEASE_V2(ref Byte iFTM_Error)
        {
            // Returns the library's error byte through iFTM_Error in addition to the byte result.
            return QLIB_FTM_CDMA2000_CMD_RELEASE_V2(handle,
                                                ref iFTM_Error);
        }
        #endregion

        #region GPS Core Functions

        /// <summary>
        /// Selects the GPS RF Mode
        /// </summary>
        public byte DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(byte   iFlag,
                                                          ref Byte  piStatus)
        {
            // Forwards the mode flag and receives a Byte status through piStatus.
            return QLIB_DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(handle,
                                                              iFlag,
                                                          ref piStatus);
        }

        /// <summary>
        /// Configures the GPS RF Rx Mode
        /// </summary>
        public byte GPS_GEN8_PRx_Mode_Config(ref CGPS_Gen8_Rx_RfMode_Struct_type CGPS_Gen8_Rx_RfMode)
        {
            // The configuration struct is passed by ref, so the library reads the caller's
            // instance directly and may write back into it. The caller keeps ownership of the
            // struct.
            return QLIB_GPS_GEN8_PRx_Mode_Config(handle,
                                             ref CGPS_Gen8_Rx_RfMode);
        }

        /// <summary>
        /// Gets the Gen8 C/N0 result
        /// </summary>
        public byte DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(byte     iCollectMode,
                                                   ushort iCaptureSize_kSamples,
                                                     byte   iNumberOfIntegrations,
                                                    ref double   pdCNoDBHz,
                                                    ref uint   piFreqInHz)
        {
            // Forwards the collect mode, the capture size (ushort, in the unit its name gives) and
            // the integration count. The C/N0 value (double) and the frequency (uint) come back
            // through the two ref parameters.
            return QLIB_DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(handle,
                                                       iCollectMode,
                                                       iCaptureSize_kSamples,
                                                       iNumberOfIntegrations,
                                                   ref pdCNoDBHz,
                                                   ref piFreqInHz);
        }
        #endregion

        #region EVDO and IS2000 Functions

        /// <summary>
        /// Clears the CDMA EVDO status
        /// </summary>
        public byte DIAG_CDMA2000_NS_ClearStatus()
        {
            // Always passes the constant 1 as the second argument, so callers cannot choose
            // another value through this method.
            return QLIB_FTM_CDMA2000_NS_ClearStatus(handle, 1);
        }

        /// <summary>
        /// Flushes the DIAG to the buffer
        /// </summary>
        public void DIAG_FLUSH_BUFFER()
        {
            // Declared void, so the library's result, if any, is discarded and the caller gets no
            // indication of the outcome.
            QLIB_DIAG_FLUSH_BUFFER(handle);
        }

        /// <summary>
        /// Starts the CDMA2000 non-signaling session
        /// </summary>
        public byte DIAG_FTM_CDMA2000_NS_Start(byte eDR_Type, double dTurnAroundConstant)
        {
            // Forwards the data-rate type and the turnaround constant, and appends a fixed 0 as
            // the fourth argument on every call.
            return QLIB_FTM_CDMA2000_NS_Start(handle, eDR_Type, dTurnAroundConstant, 0);
        }
        #endregion

        #region GSM Target Signaling Functions
        /// <summary>
        /// Converts a string to an ID for the BAND API
        /// </summary>
        public byte GetBand(String Band)
        {
            // Maps four exact band names to E_Band bytes. Anything else, including null or a
            // different case such as "egsm900", yields (byte)E_Band.NONE, which the two GSM BER
            // methods below use as their rejection signal.
            switch(Band)
            {
                case "EGSM900":
                    return (byte)E_Band.GSM_EGSM;

                case "PCS1900":
                    return (byte)E_Band.GSM_PCS;

                case "DCS1800":
                    return (byte)E_Band.GSM_DCS;

                case "GSM850":
                    return (byte)E_Band.GSM_GSM850;

                default:
                    return (byte)E_Band.NONE;
            }
        }
        
        /// <summary>
        /// Assigns the BCCH to the selected channel
        /// </summary>
        public byte FTM_GSM_BER_AssignBCCH(UInt16 iChannel, String Band)
        {
            // GetBand is a pure switch, so calling it here for the check and again for the
            // argument gives the same byte. For example, "PCS1900" passes the check and sends
            // (byte)E_Band.GSM_PCS. An unsupported band returns 0 without a library call.
            if (GetBand(Band) == (byte)E_Band.NONE) // Unsupported band
                return 0;

            return QLIB_FTM_GSM_BER_AssignBCCH(handle, iChannel, GetBand(Band));
        }

        /// <summary>
        /// Configures the handoff to our setting given.  Similar to a TBF config
        /// </summary>
        public byte FTM_GSM_BER_Handover_NoLoopbackConfig(UInt16 iChannel, 
                                                          String Band, 
                                                          byte iTSC, 
                                                          byte iSlot, 
                                                          byte iMode, 
                                                          byte iPowerLevel)
        {

            // Same band rule as FTM_GSM_BER_AssignBCCH: an unrecognised name returns 0 before
            // anything is sent.
            if (GetBand(Band) == (byte)E_Band.NONE) // Unsupported band
                return 0;

            // Forwards the arguments in this order: channel, converted band byte, TSC, slot, mode
            // and power level. The last four are adjacent bytes, so their order has to match the
            // signature exactly.
            return QLIB_FTM_GSM_BER_Handover_NoLoopbackConfig(handle,
                                                                iChannel, 
                                                                GetBand(Band),
                                                                iTSC, 
                                                                iSlot,   
                                                                iMode, 
                                                                iPowerLevel);
        }

        /// <summary>
        /// Starts the session
        /// </summary>
        public byte FTM_GSM_BER_StartSession(ulong iTimeOut_ms)
        {
            // The timeout is a ulong in milliseconds, as its name says, and is handed to the
            // library unchanged.
            return QLIB_FTM_GSM_BER_StartSession(handle,
                                                 iTimeOut_ms);
        }

        /// <summary>
        /// Stops the GSM BER functions
        /// </summary>
        public byte FTM_GSM_BER_StopSession()
        {
            // Handle-only call. The byte return is the only outcome.
            return QLIB_FTM_GSM_BER_StopSession(handle);
        }

        /// <summary>
        /// Sets the loopback type
        /// </summary>
        public byte FTM_GSM_ConfigLoopbackType(UInt16 iLoopbackType)
        {
            // The loopback type is a UInt16, forwarded without validation against any enum.
            return QLIB_FTM_GSM_ConfigLoopbackType(handle,
                                                   iLoopbackType);
        }

        /// <summary>
        /// Clears the GSM BER status
        /// </summary>
        public byte FTM_GSM_BER_ClearStatus()
        {
            // Handle-only call. There is no status output here, unlike the event-status clear
            // calls above.
            return QLIB_FTM_GSM_BER_ClearStatus(handle);
        }
        #endregion

        #region Shared Functions

        /// <summary>
        /// Sets the tunercode override
        /// </summary>
        public byte SET_TUNER_TUNE_CODE_OVERRIDE(
        Byte iOverride_Flag, Byte iCommand_Version, ref byte pOverride_data, ref UInt16 iResultCode, ref byte pNVData)
        {
            // The override flag and command version are passed by value, while pOverride_data,
            // iResultCode and pNVData are passed by ref, so the library may update any of the
            // three. The result is held in a local and returned unchanged.
            byte result = QLIB_FTM_SET_TUNER_TUNE_CODE_OVERRIDE(handle, iOverride_Flag, iCommand_Version, ref pOverride_data, ref iResultCode, ref pNVData);
            return result;
        }

        /// <summary>
        /// RFFE
        /// </summary>
        public byte FTM_RFFE_READWRITE_CMD(Byte iExtMode,
                                        Byte iReadWrite,
                                        Byte iChannel,
                                        Byte iSlave,
                                        UInt16 iAddress,
                                        ref Byte iData,
                                        Byte iHalfSpeed
                                                )
        {
            // iData is the only ref argument, so it is the one value the library can hand back.
            // The mode, direction, channel, slave, address and half-speed values are forwarded by
            // value in signature order.
            byte result = QLIB_FTM_RFFE_READWRITE_CMD(handle, iExtMode, iReadWrite, iChannel, iSlave, iAddress, ref iData, iHalfSpeed);
            return result;
        }

        /// <summary>
        /// Forwards a single flag byte to the NV multi-SIM call with the shared handle and returns
        /// the library's byte result unchanged.
        /// </summary>
        public byte SetTargetSupportMultiSIM(byte bTargetSupportMultiSIM)
        {
            byte result = QLIB_NV_SetTargetSupportMultiSIM(handle, bTargetSupportMultiSIM);
            return result;
        }

        #endregion

        #region Bluetooth Functions

        /// <summary>
        /// Resets the bluetooth state
        /// </summary>
        public byte FTM_BT_HCI_Reset()
        {
            // Handle-only call, with the byte return as the only result.
            return QLIB_FTM_BT_HCI_Reset(handle);
        }

        /// <summary>
        /// Enables the bluetooth functionality
        /// </summary>
        public byte FTM_BT_Enable_Bluetooth()
        {
            // Handle-only call with no status output.
            return QLIB_FTM_BT_Enable_Bluetooth(handle);
        }

        /// <summary>
        /// Ends the testing function
        /// </summary>
        public byte FTM_BT_PROD_TEST_SUBCOMMAND_TEST_STOP()
        {
            // Handle-only call. It ends the test started by FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX.
            return QLIB_FTM_BT_PROD_TEST_SUBCOMMAND_TEST_STOP(handle);
        }

        /// <summary>
        /// Sets the chip ID for the testing protocol
        /// </summary>
        public byte FTM_BT_SET_CHIP_ID(int bluetoothChipID)
        {
            // The chip ID is an int, forwarded without any range check.
            return QLIB_FTM_BT_SET_CHIP_ID(handle, bluetoothChipID);
        }

        /// <summary>
        /// Sets the Legacy logging mode
        /// </summary>
        public byte FTM_BT_SET_LegacyLoggingMode(int bluetoothLegacyLoggingEnable)
        {
            // The logging flag is an int rather than a byte, forwarded as given.
            return QLIB_FTM_BT_SET_LegacyLoggingMode(handle, bluetoothLegacyLoggingEnable);
        }

        /// <summary>
        /// Enables the bluetooth/FM transmit mode
        /// </summary>
        public byte FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX(
            byte[] ihopChannels,
            String itransmitPattern,
            String ipacketType,
            byte idataWhiteningEnable,
            byte itransitOutputPower,
            byte ireceiverHighGainEnable,
            byte[] itragetDeviceAddress,
            byte ihoppingEnable,
            byte ilogicalTransportAddress = 0
         )
        {

            // payloadByteSize starts as the UNDEF mapping, but every packet-type case that reaches
            // the library call overwrites it. The UNDEF value is therefore never sent.
            ushort payloadByteSize = (ushort)ModemByteToBitMapping.UNDEF;
            // packetTypeVal and transmitPatternVal start at 0 and are always reassigned before
            // use, because both switch statements return early on unknown input.
            byte packetTypeVal = 0;
            byte transmitPatternVal = 0;

            // The pattern is validated first. An unknown pattern returns 0 before the packet type
            // is examined, so both strings must match exactly for the library to be called.
            switch (itransmitPattern)
            {
                // Each pattern name selects the TransmitPatternType member of the same name. For
                // example, "ALL0" becomes (byte)TransmitPatternType.ALL0.
                case "ALL0":
                    transmitPatternVal = (byte)TransmitPatternType.ALL0;
                    break;
                case "ALL1":
                    transmitPatternVal = (byte)TransmitPatternType.ALL1;
                    break;
                case "ALT_BIT":
                    transmitPatternVal = (byte)TransmitPatternType.ALT_BIT;
                    break;

                case "ALT_NIB":
                    transmitPatternVal = (byte)TransmitPatternType.ALT_NIB;
                    break;
                case "PRBS9":
                    transmitPatternVal = (byte)TransmitPatternType.PRBS9;
                    break;
              
                // An unknown or null pattern string returns 0 with no library call.
                default:
                        return 0; //error
            }
            // Each packet-type case sets two values from the same name: the type byte from
            // PacketTypeValues and the size from ModemByteToBitMapping. Adding a packet type
            // therefore needs a member in both enums.
            switch (ipacketType)
            {
                // For example, the pair "PRBS9" and "BT_DH5" sends
                // (byte)TransmitPatternType.PRBS9, (byte)PacketTypeValues.BT_DH5 and
                // (ushort)ModemByteToBitMapping.BT_DH5.
                case "BT_NULL":
                    packetTypeVal = (byte)PacketTypeValues.BT_NULL;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_NULL;
                    break;

                case "BT_POLL":
                    packetTypeVal = (byte)PacketTypeValues.BT_POLL;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_POLL;
                    break;

                case "BT_FHS":
                    packetTypeVal = (byte)PacketTypeValues.BT_FHS;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_FHS;
                    break;

                case "BT_DM1":
                    packetTypeVal = (byte)PacketTypeValues.BT_DM1;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_DM1;
                    break;

                case "BT_DH1":
                    packetTypeVal = (byte)PacketTypeValues.BT_DH1;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_DH1;
                    break;

                case "BT_HV1":
                    packetTypeVal = (byte)PacketTypeValues.BT_HV1;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_HV1;
                    break;

                case "BT_HV2":
                    packetTypeVal = (byte)PacketTypeValues.BT_HV2;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_HV2;
                    break;

                case "BT_HV3":
                    packetTypeVal = (byte)PacketTypeValues.BT_HV3;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_HV3;
                    break;

                case "BT_HDV":
                    packetTypeVal = (byte)PacketTypeValues.BT_HDV;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_HDV;
                    break;

                case "BT_AUX1":
                    packetTypeVal = (byte)PacketTypeValues.BT_AUX1;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_AUX1;
                    break;

                case "BT_DM3":
                    packetTypeVal = (byte)PacketTypeValues.BT_DM3;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_DM3;
                    break;

                case "BT_DH3":
                    packetTypeVal = (byte)PacketTypeValues.BT_DH3;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_DH3;
                    break;

                case "BT_DH5":
                    packetTypeVal = (byte)PacketTypeValues.BT_DH5;
                    payloadByteSize = (ushort)ModemByteToBitMapping.BT_DH5;
                    break;

                // An unknown or null packet-type string returns 0 with no library call, even if
                // the pattern was valid.
                default:

                    return 0; //error
            }


            // The argument order differs from the public signature. The converted pattern and
            // packet type come right after the hop channels, and payloadByteSize is inserted
            // before the logical transport address, which defaults to 0 when the caller omits it.
            // Both byte arrays are forwarded unchanged.
            return QLIB_FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX(
                                           handle,
                                           ihopChannels,
                                           transmitPatternVal,
                                           packetTypeVal,
                                           idataWhiteningEnable,
                                           itransitOutputPower,
                                           ireceiverHighGainEnable,
                                           itragetDeviceAddress,
                                           ihoppingEnable,
                                           payloadByteSize,
                                           ilogicalTransportAddress
                                    );

        }
        #endregion

        #region WCDMA BER Support
        /// <summary>
        /// Configures the TFCS information for the modem, as per the call signal
        /// </summary>
        public byte FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ(Byte eTFCS_Select, Boolean Agilent)
        {
            // A new four-entry index table is built on every call, chosen by the Boolean
            // parameter.
            byte[] iTFCS_Index;

            // When the flag is false, the indices are in identity order 0,1,2,3. When it is true,
            // the middle two are swapped to 0,2,1,3, so position 1 holds index 2 instead of 1.
            // Positions 0 and 3 are the same either way.
            if (Agilent == false) //Rohde and Schwarz
                iTFCS_Index = new byte[]{
                    0,
                    1,
                    2,
                    3,
                };
            else iTFCS_Index = new byte[]{
                    0,
                    2,
                    1,
                    3,
                };

            // eTFCS_Select is passed unchanged together with the selected table.
            return QLIB_FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ(handle,
                                                          eTFCS_Select,
                                                          iTFCS_Index);
        }

        /// <summary>
        /// Starts the WCDMA session
        /// </summary>
        public byte FTM_WCDMA_BER_StartSession(ulong iTimeOut_ms)
        {
            // The timeout is a ulong in milliseconds, as its name says, and is forwarded
            // unchanged.
            return QLIB_FTM_WCDMA_BER_StartSession(handle,
                                                   iTimeOut_ms);
        }

        /// <summary>
        /// Stoppes the WCDMA session
        /// </summary>
        public byte FTM_WCDMA_BER_StopSession()
        {
            // Handle-only call that ends the session started by FTM_WCDMA_BER_StartSession.
            return QLIB_FTM_WCDMA_BER_StopSession(handle);
        }

        /// <summary>
        /// Configures the band/channel
        /// </summary>
        public byte FTM_WCDMA_BER_Handover(byte iRMC_Type,
                                           byte iUL_MaxTxPwr,
                                           uint iUL_DPCH_ScrCode,
                                           byte iUL_PCA,
                                           byte iUL_TPC_StepSize,
                                           ushort iDL_PriCPICH_Scr_Code,
                                           ushort iDL_ChanCode,
                                           byte iBetaC,
                                           byte iBetaD,
                                           ushort iChannel)
        {
            // Forwards ten RMC and handover parameters in signature order. Several are adjacent
            // bytes (iUL_PCA and iUL_TPC_StepSize, iBetaC and iBetaD), so swapping them would
            // still compile.
            return QLIB_FTM_WCDMA_BER_Handover(handle,
                                           iRMC_Type,
                                           iUL_MaxTxPwr,
                                           iUL_DPCH_ScrCode,
                                           iUL_PCA,
                                           iUL_TPC_StepSize,
                                           iDL_PriCPICH_Scr_Code,
                                           iDL_ChanCode,
                                           iBetaC,
                                           iBetaD,
                                           iChannel);
        }

        /// <summary>
        /// Configures the measurement parameters
        /// </summary>
        public byte FTM_SE_BER_DoMeasurement(ref SE_BER_Status pSE_BER_State,
                                              uint iSE_BER_Loopback_Type,
                                              uint iMeasurementCount,
                                              uint iTimeOut_ms)
        {
            // The SE_BER_Status struct is passed by ref so the library can fill it in place. The
            // loopback type, measurement count and timeout are passed by value.
            return QLIB_FTM_SE_BER_DoMeasurement(handle,
                                             ref pSE_BER_State,
                                                 iSE_BER_Loopback_Type,
                                                 iMeasurementCount,
                                                 iTimeOut_ms);
        }

        /// <summary>
        /// Requests WCDMA acquiring the Pn offset of the desired channel
        /// </summary>
        public byte FTM_WCDMA_BER_AcquirePilot(ushort iChannel)
        {
            // Only the UInt16 channel is forwarded. Any pilot-acquisition result is reported
            // through the byte return.
            return QLIB_FTM_WCDMA_BER_AcquirePilot(handle,
                                                   iChannel);
        }

        /// <summary>
        /// Used for RMC communication
        /// </summary>
        public byte FTM_WCDMA_BER_Handover_V2B(byte iRMC_Type,
                                                byte iUL_MaxTxPwr,
                                                uint iUL_DPCH_ScrCode,
                                                byte iUL_PCA,
                                                byte iUL_TPC_StepSize,
                                                ushort iDL_PriCPICH_Scr_Code,
                                                ushort iDL_ChanCode,
                                                byte iBetaC,
                                                byte iBetaD,
                                                ushort iChannel,
                                                Int16 iDPCCH_PowerOffset = -60,
                                                byte n_312 = 0,
                                                byte n_313 = 4,
                                                byte n_315 = 0,
                                                byte t_312 = 1,
                                                byte t_313 = 3)
        {
            // iChannel is the tenth public parameter but is passed last to the library, after
            // t_313, with the optional values in between. When the caller omits them, the defaults
            // are iDPCCH_PowerOffset -60, n_312 0, n_313 4, n_315 0, t_312 1 and t_313 3.
            return QLIB_FTM_WCDMA_BER_Handover_V2B(handle,
                                                    iRMC_Type,
                                                    iUL_MaxTxPwr,
                                                    iUL_DPCH_ScrCode,
                                                    iUL_PCA,
                                                    iUL_TPC_StepSize,
                                                    iDL_PriCPICH_Scr_Code,
                                                    iDL_ChanCode,
                                                    iBetaC,
                                                    iBetaD,
                                                    iDPCCH_PowerOffset,
                                                    n_312,
                                                    n_313,
                                                    n_315,
                                                    t_312,
                                                    t_313,
                                                    iChannel);
        }
        #endregion

        #region Shared BER Support

        /// <summary>
        /// Starts the SE BER logging
        /// </summary>
        public byte FTM_SE_BER_Start_Log(UInt16 iFramesPerLog,
                                               UInt16 iPnSeqType,
                                               Byte bPnInverted,
                                               UInt16 iAcqThreshold,
                                               UInt16 iAcqLostWm,
                                               uint iSE_BER_Loopback_Type,
                                               UInt16 iMCS)
        {
            // Combines in one call the values FTM_SE_BER_CONFIGURE_REQUEST takes (PN type,
            // inversion, acquisition threshold and lost watermark) with the frames per log, the
            // loopback type and the MCS.
            return QLIB_FTM_SE_BER_Start_Log(handle,
                                         iFramesPerLog,
                                         iPnSeqType,
                                         bPnInverted,
                                         iAcqThreshold,
                                         iAcqLostWm,
                                         iSE_BER_Loopback_Type,
                                         iMCS);
        }

        /// <summary>
        /// Stops the SE BER logging
        /// </summary>
        public byte FTM_SE_BER_Stop_Log()
        {
            // Handle-only call that ends the logging started by FTM_SE_BER_Start_Log.
            return QLIB_FTM_SE_BER_Stop_Log(handle);
        }

        /// <summary>
        /// Switches to the EDL/Diag mode
        /// </summary>
        public byte QPHONEMS_SwitchToEDL()
        {
            // Handle-only call. Its byte result is the only outcome returned.
            return QLIB_QPHONEMS_SwitchToEDL(handle);
        }
        #endregion

        #region  Static Properties

        /// <summary>
        /// Computed once during the class's static initialisation. It adds the marshalled size of
        /// one cal-channels struct, 32 frequency-offset entries, 256 linearizer-table entries, 512
        /// EPT DPD entries, 512 ET DPD entries and one temperature-ADC struct. For example, a
        /// 4-byte frequency-offset struct would add 32×4 = 128 bytes. The field is static and not
        /// readonly, so any assignment changes it for every user.
        /// </summary>
        public static int QMSL_TXLIN_NV_V3_SIZE_MAX1 = Marshal.SizeOf(typeof(QMSL_RFNV_CAL_CHANS_DATA_TYPE)) +
                                                                      32 * Marshal.SizeOf(typeof(QMSL_RFNV_FREQ_OFFSETS_DATA_TYPE)) +
                                                                      256 * Marshal.SizeOf(typeof(QMSL_RFNV_LIN_TABLE_V3_DATA_TYPE)) +
                                                                      512 * Marshal.SizeOf(typeof(QMSL_RFNV_EPT_DPD_V2_DATA_TYPE)) +
                                                                      512 * Marshal.SizeOf(typeof(QMSL_RFNV_ET_DPD_DATA_TYPE)) +
                                                                      Marshal.SizeOf(typeof(QMSL_RFNV_REF_LIN_TEMP_ADC_TYPE));

        /// <summary>
        /// Also computed during static initialisation, as 256 times the marshalled size of one FBRX
        /// gain entry. For example, an 8-byte entry gives 2048.
        /// </summary>
        public static int FBRX_DATA_SIZE_MAX1 = 256 * Marshal.SizeOf(typeof(QMSL_RFNV_FBRX_GAIN_DATA));
        #endregion
    }
}
