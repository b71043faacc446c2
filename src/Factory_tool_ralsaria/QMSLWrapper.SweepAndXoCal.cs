/*
 * Wraps native RF calibration calls on the stored handle for bandwidth, waveform, gain, Tx/Rx
 * sweep calibration and crystal-oscillator calibration, turning their byte status codes into bools
 * or passing them through. Sweep requests go out through the configure-and-execute call, and
 * results come back by copying the response structs into one unmanaged block, calling the library,
 * then reading each struct back. The two complete-calibration methods first build a
 * channel/PA-stage lookup table and a zeroed NV container with every array sized. They then
 * marshal requests, responses and the container into unmanaged memory and run the combined Tx/Rx
 * processing call. Afterwards they pull the frequency-compensation rows back out for the caller.
 * Every unmanaged buffer is freed in a finally block, whether the native call fails or throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    {
        /// <summary>
        /// Selects the native call by direction: 0 sets the Tx bandwidth and 1 sets the Rx
        /// bandwidth. Any other value makes no call and returns 0.
        /// </summary>
        public byte LTE_SetBW(byte iChanBW,int tx_rx)
        {
            if (tx_rx == 0)
                return QLIB_FTM_LTE_SET_TX_BANDWIDTH(handle, iChanBW);
            else if (tx_rx == 1)
            {
                return QLIB_FTM_LTE_SET_RX_BANDWIDTH(handle, iChanBW);
            }
            else
                return 0;
        }
          
        /// <summary>
        /// Forwards the waveform type, PUSCH and PUCCH resource-block counts and the PUSCH start RB
        /// unchanged, returning the native status byte.
        /// </summary>
        public byte LTESetTxWaveform(byte iTxWaveform,byte inumRBsPUSCH, byte inumRBsPUCCH, byte iPUSCHStartRBIndex)
        {
            return QLIB_FTM_LTE_SET_TX_WAVEFORM(handle, iTxWaveform, inumRBsPUSCH, inumRBsPUCCH, iPUSCHStartRBIndex);
        }
        /// <summary>
        /// The native call fills iFTM_Error_Code through the reference, separately from the
        /// returned status byte.
        /// </summary>
        public byte LTESetNetsigvalue(byte iNS,ref ushort iFTM_Error_Code)
        {
            return QLIB_FTM_LTE_SET_NET_SIG_VALUE(handle, iNS, ref iFTM_Error_Code);
        }
        public byte LTESetGainIndex(ushort gainindex)
        {
            return QLIB_FTM_SET_TX_GAIN_INDEX(handle, gainindex);
        }
        /// <summary>
        /// The native status is discarded, so a caller cannot tell from this method whether the
        /// sweep configuration was accepted.
        /// </summary>
        public void LTEConfigureTxSweepCal(ushort iRsvd, byte iTimeInterval, byte iGainIndexStepSize, byte iNumofHDETReadingsPerStep)
        {
            QLIB_FTM_LTE_CONFIGURE_TX_SWEEP_CAL(handle,(ushort) iRsvd, (byte)iTimeInterval, (byte)iGainIndexStepSize, (byte)iNumofHDETReadingsPerStep);
        }
        //sweep
        #region sweep
        public void FTMGenerateOpcode(ref FTM_Cal_Sweep_Request sweep_req, bool rfmode_seg, bool tuning_seg, bool rx_cfg_seg, bool rx_meas_seg)
        {
            // Fills the opcode fields of sweep_req in place through the reference, enabling only
            // the segments whose flags are true.
            QLIB_FTM_GENERATE_OPCODE(handle, ref sweep_req, rfmode_seg, tuning_seg, rx_cfg_seg,  rx_meas_seg);
        }
        /// <summary>
        /// Passes the first element by reference together with the array length as the record
        /// count. An empty array throws IndexOutOfRangeException here, and nothing catches it.
        /// </summary>
        public byte FTMConfigandExecCalSweep(FTM_Cal_Sweep_Request[] sweep)
        {
            return QLIB_FTM_CFG_AND_EXEC_CAL_SWEEP(handle, ref sweep[0], (uint)sweep.Length,true, false);
        }

        /// <summary>
        /// Returns true when the native call reports a nonzero status. An exception anywhere in the
        /// body, such as an empty sweep_req at sweep_req[0], gives false instead.
        /// </summary>
        public bool FTMGetCalSweepResults(FTM_Cal_Sweep_Request[] sweep_req, FTM_Cal_Sweep_Response[] sweep_resp)
        {
            IntPtr sweepresp_intptr = IntPtr.Zero;
            try
            {
                int resuponesize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response));
                // Indexing follows sweep_req.Length, so sweep_resp must hold at least that many
                // entries or the copy loop throws and the method returns false.
                int totalbuffersize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response)) * sweep_req.Length;

                sweepresp_intptr = Marshal.AllocHGlobal(totalbuffersize);
                
                for (int i = 0; i < sweep_req.Length; i++)
                {
                    // Seeds each native slot with the caller's current response so that arrays set
                    // up beforehand reach the library at their marshalled layout.
                    Marshal.StructureToPtr(sweep_resp[i], sweepresp_intptr + resuponesize * i, true);

                }
                // The library writes results into the contiguous block at one struct width per
                // record, matching the offsets used in both copy loops.
                byte result = QLIB_FTM_GET_CAL_SWEEP_RESULTS(handle, sweepresp_intptr, ref sweep_req[0], (uint)sweep_req.Length);
                
                for (int i = 0; i < sweep_req.Length; i++)
                {
                    // Copies every record back into the caller's array even when the status is
                    // zero, so sweep_resp always holds whatever the library left there.
                    sweep_resp[i] = (FTM_Cal_Sweep_Response)Marshal.PtrToStructure(sweepresp_intptr + resuponesize * i, typeof(FTM_Cal_Sweep_Response));

                }

                if (result == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
               
                return false;
            }
            finally
            {
                // The buffer is released exactly once; the IntPtr.Zero check covers the case where
                // the size computation threw before allocation.
                if (sweepresp_intptr != IntPtr.Zero)
                    Marshal.FreeHGlobal(sweepresp_intptr);
            }
   

        }

        /// <summary>
        /// Does the same as FTMGetCalSweepResults but also receives two error words from the
        /// library. Success needs both to be zero and the status to be exactly 1, not merely
        /// nonzero.
        /// </summary>
        public bool FTMGetCalSweepResults_V2(FTM_Cal_Sweep_Request[] sweep_req, FTM_Cal_Sweep_Response[] sweep_resp,ref UInt32 ErrorCode1,ref UInt32 ErrorCode2)
        {
            IntPtr sweepresp_intptr = IntPtr.Zero;
            try
            {
                int resuponesize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response));
                int totalbuffersize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response)) * sweep_req.Length;

                sweepresp_intptr = Marshal.AllocHGlobal(totalbuffersize);

                for (int i = 0; i < sweep_req.Length; i++)
                {
                    Marshal.StructureToPtr(sweep_resp[i], sweepresp_intptr + resuponesize * i, true);

                }
                // ErrorCode1 and ErrorCode2 are written through the references, so the caller sees
                // them even when the method returns false.
                byte result = QLIB_FTM_GET_CAL_SWEEP_RESULTS_V2(handle, sweepresp_intptr, ref sweep_req[0], (uint)sweep_req.Length,ref ErrorCode1,ref ErrorCode2);

                for (int i = 0; i < sweep_req.Length; i++)
                {
                    sweep_resp[i] = (FTM_Cal_Sweep_Response)Marshal.PtrToStructure(sweepresp_intptr + resuponesize * i, typeof(FTM_Cal_Sweep_Response));

                }

                // For example, status 1 with ErrorCode2 = 4 returns false although the sweep call
                // itself reported success.
                if (ErrorCode1 == 0 && ErrorCode2 == 0  && result == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {

                return false;
            }
            finally
            {
                if (sweepresp_intptr != IntPtr.Zero)
                    Marshal.FreeHGlobal(sweepresp_intptr);
            }


        }



        /// <summary>
        /// Fills the NV generation table with the reference channel, linearizer RGI, RGI threshold
        /// and upper-bound channel for each PA stage. It then runs the combined Tx/Rx processing on
        /// the sweep records and copies each stage's first frequency-compensation row into
        /// CompVsFreq. It returns true only when the native call returns 0.
        /// </summary>
        public bool CompleteTXRXCal(string tech, string band, UInt16 numRecords, UInt16 iNVPath, FTM_Cal_Sweep_Request[] Complete_req, FTM_Cal_Sweep_Response[] Complete_resp, UInt16 refchan, byte[] pastages, ushort[] chanlist, byte[] linRGI, ushort[] upperboundchan, ushort[] rgiThreshold,ref sbyte[][] CompVsFreq)
        {

            // Sets the slot offset inside each PA stage's 64-entry block of the channel tables.
            // With 0, entries land at the block's offsets 0 and 32, written by the two pairs of
            // lines in the loop below.
            int ushortwidth = 0;
            UInt16 tx_cal_vdd;
            QMSL_Tx_Cal_NV_Gen_Info nv_gen_info = new QMSL_Tx_Cal_NV_Gen_Info();
            // Gives each of the first numRecords responses fresh 64-entry result arrays before
            // they are copied to native memory. This loop runs outside the try block, so
            // numRecords larger than Complete_resp.Length throws to the caller.
            for (int sindex = 0; sindex < numRecords; sindex++)
            {
                Complete_resp[sindex ].aiMCRxResults = new UInt16[64];
                Complete_resp[sindex ].aiRxResults = new UInt16[64];
                Complete_resp[sindex].aiRxResultsLPM = new UInt16[64];
            }

            // Table sizes: 4 reference channels (one per PA stage), 8 RGI and threshold slots per
            // stage across 32 entries, and 64 channel slots per stage across 256 entries.
            nv_gen_info.freq_comp_ref_ch_list = new UInt16[4];
            nv_gen_info.freq_comp_ch_list = new UInt16[16];
            nv_gen_info.freq_comp_rgi_list = new UInt16[32];

            nv_gen_info.freq_comp_bias_list = new UInt16[32];
            nv_gen_info.rgi_threshold_list = new UInt16[32];
            nv_gen_info.upper_bound_chan_list = new UInt16[256];
            nv_gen_info.ref_chan_list = new UInt16[256];

            // Each pastages value picks the PA stage block. For stage 2, the RGI and threshold go
            // to index 16, and the upper bound and reference channel go to 128 and 160. Stage
            // values above 3 throw here, before the try block.
            for (int sindex = 0; sindex < pastages.Length; sindex++)
            {
                nv_gen_info.freq_comp_ref_ch_list[pastages[sindex]] = refchan;
                nv_gen_info.freq_comp_rgi_list[pastages[sindex] * 8] = linRGI[sindex];
                nv_gen_info.rgi_threshold_list[pastages[sindex] * 8] = rgiThreshold[sindex];
                nv_gen_info.upper_bound_chan_list[pastages[sindex] * 4 * 16 + ushortwidth * 16] = upperboundchan[sindex];
                nv_gen_info.ref_chan_list[pastages[sindex] * 4 * 16 + ushortwidth * 16] = refchan;
                nv_gen_info.upper_bound_chan_list[pastages[sindex] * 4 * 16 + (ushortwidth+2) * 16] = upperboundchan[sindex];
                nv_gen_info.ref_chan_list[pastages[sindex] * 4 * 16 + (ushortwidth+2) * 16] = refchan;

            }
            // Replaces the 16-entry array allocated above with the caller's array, so the table
            // holds chanlist as given, at its own length.
            nv_gen_info.freq_comp_ch_list = chanlist;

            tx_cal_vdd = 0;
            // Looks up the NV mode ID from the technology and band strings; the processing call
            // uses this value to place its output.
            UInt16 nModeID = GetNvModeID(tech, band);

            // Builds the NV container with every nested array at its full size before it is
            // marshalled, so the struct can be copied into the fixed native layout.
            QMSL_Tx_Cal_Complete_NV_Type oTxNVItemData = new QMSL_Tx_Cal_Complete_NV_Type();
            oTxNVItemData.band_cal_data.reserved = new byte[8];
            oTxNVItemData.band_cal_data.tx_cal_chan = new UInt16[16];
            oTxNVItemData.band_cal_data.tx_pa_state_cal_data = new QMSL_Tx_PA_State_Cal_Data_NV_Type[4];
            // Four PA-state entries, each with 8 frequency-offset rows of 16 signed compensation
            // values; CompVsFreq is read back from this grid.
            for (int sindex = 0; sindex < 4; sindex++)
            {
                oTxNVItemData.band_cal_data.tx_pa_state_cal_data[sindex].tx_freq_offsets = new QMSL_Tx_Cal_Freq_Offset_Row_NV_Type[8];
                for (int tempIndex = 0; tempIndex < 8; tempIndex++)
                {
                    oTxNVItemData.band_cal_data.tx_pa_state_cal_data[sindex].tx_freq_offsets[tempIndex].freq_comp = new SByte[16];
                }
                oTxNVItemData.band_cal_data.tx_pa_state_cal_data[sindex].linearizer_index = new QMSL_Tx_Cal_Multi_Linearizer_Index_Node_NV_Type[QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE];
            }

            oTxNVItemData.tx_lin_data = new QMSL_Tx_Cal_Linearizer_Table_NV_Type[TXLIN_NUM_TOTAL_LINEARIZERS];
            for (int index = 0; index < TXLIN_NUM_TOTAL_LINEARIZERS; index++)
            {
                oTxNVItemData.tx_lin_data[index].apt = new UInt32[64];
                oTxNVItemData.tx_lin_data[index].power = new Int16[64];
                oTxNVItemData.tx_lin_data[index].rgi = new UInt16[64];
            }

            oTxNVItemData.oTxCalNVItem = new QMSL_RFCAL_NV_Item();
            // The NV item buffers are sized with the class's NV constants so that the library can
            // write a complete item into the container.
            oTxNVItemData.oTxCalNVItem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            oTxNVItemData.oTxCalNVItem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            oTxNVItemData.oTxCalNVItem.aRFNVItemData = new byte[
                    QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE
            ];


            // Requests are copied into one contiguous unmanaged block at one struct width per
            // record, as the native call expects.
            int requestwidth = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Request));
            int requesttotalbuffersize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Request)) * Complete_req.Length;

            byte data = 0;
            IntPtr FTM_Cal_Sweep_Request_List_Buff = IntPtr.Zero;
            IntPtr FTM_Cal_Sweep_Response_List_Buff = IntPtr.Zero;
            IntPtr QMSL_Tx_Cal_Complete_NV_Type_Buff = IntPtr.Zero;

            try
            {
                FTM_Cal_Sweep_Request_List_Buff = Marshal.AllocHGlobal(requesttotalbuffersize);
                for (int i = 0; i < Complete_req.Length; i++)
                {
                    Marshal.StructureToPtr(Complete_req[i], FTM_Cal_Sweep_Request_List_Buff + requestwidth * i, true);

                }


                // All Complete_resp entries are copied, not just numRecords; the native call
                // receives numRecords separately to bound its work.
                int sponseWidth = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response));
                int sponseTotalSize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response)) * Complete_resp.Length;



                FTM_Cal_Sweep_Response_List_Buff = Marshal.AllocHGlobal(sponseTotalSize);

                for (int i = 0; i < Complete_resp.Length; i++)
                {
                    Marshal.StructureToPtr(Complete_resp[i], FTM_Cal_Sweep_Response_List_Buff + sponseWidth * i, true);
                }

                int CompletenNVWidth = Marshal.SizeOf(typeof(QMSL_Tx_Cal_Complete_NV_Type));
                
                // The container gets its own unmanaged buffer because the library fills it in
                // place; it is read back after the call.
                QMSL_Tx_Cal_Complete_NV_Type_Buff = Marshal.AllocHGlobal(CompletenNVWidth);
                Marshal.StructureToPtr(oTxNVItemData,QMSL_Tx_Cal_Complete_NV_Type_Buff, true);
                // A native status of 0 means success here, unlike the sweep-results calls where a
                // nonzero or 1 status means success. nv_gen_info and tx_cal_vdd travel by
                // reference, and the final 1 is passed as a fixed value.
                data = QLIB_RFCAL_Complete_TxRxCal(handle, nModeID, FTM_Cal_Sweep_Request_List_Buff, FTM_Cal_Sweep_Response_List_Buff, QMSL_Tx_Cal_Complete_NV_Type_Buff, numRecords, ref nv_gen_info, ref tx_cal_vdd, iNVPath, 1);

                // Replaces the managed container with the library's output; the request and
                // response buffers are not read back.
                oTxNVItemData = (QMSL_Tx_Cal_Complete_NV_Type)Marshal.PtrToStructure(QMSL_Tx_Cal_Complete_NV_Type_Buff, typeof(QMSL_Tx_Cal_Complete_NV_Type));
                
                // Row i of CompVsFreq receives the 16 values in offset row 0 of PA stage
                // pastages[i]. For example, with pastages = {0, 2}, row 1 comes from stage 2.
                // CompVsFreq must not have more rows than pastages has entries, and each row needs
                // at least 16 slots.
                for (int chanIdx = 0; chanIdx < CompVsFreq.Length; chanIdx++)
                {
                    for (int offsetIdx = 0; offsetIdx < 16; offsetIdx++)
                    {
                        CompVsFreq[chanIdx][offsetIdx] = oTxNVItemData.band_cal_data.tx_pa_state_cal_data[pastages[chanIdx]].tx_freq_offsets[0].freq_comp[offsetIdx];

                    }
               }



                // The compensation rows are already copied out at this point, so the caller
                // receives them even when the method returns false.
                if (data != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {

                return false;
            }
            finally
            {
                // Each buffer is freed independently, so a failure after only the first allocation
                // still releases that one.
                if (FTM_Cal_Sweep_Request_List_Buff != IntPtr.Zero)
                    Marshal.FreeHGlobal(FTM_Cal_Sweep_Request_List_Buff);
                if (FTM_Cal_Sweep_Response_List_Buff != IntPtr.Zero)
                    Marshal.FreeHGlobal(FTM_Cal_Sweep_Response_List_Buff);
                if (QMSL_Tx_Cal_Complete_NV_Type_Buff != IntPtr.Zero)
                    Marshal.FreeHGlobal(QMSL_Tx_Cal_Complete_NV_Type_Buff);
            }
        }

        /// <summary>
        /// Works like CompleteTXRXCal but writes channel entries at offset 16 of each PA stage's
        /// block. When MultiLinear is set, it also merges extra channels per PA stage into the
        /// table in ascending channel order before running the same processing and copy-back steps.
        /// </summary>
        public bool LTECompleteTXRXCal(string tech, string band, UInt16 numRecords, UInt16 iNVPath, FTM_Cal_Sweep_Request[] Complete_req, FTM_Cal_Sweep_Response[] Complete_resp, UInt16 refchan, byte[] pastages, ushort[] chanlist, byte[] linRGI, ushort[] upperboundchan, ushort[] rgiThreshold,bool MultiLinear,UInt16[] MultiChannel,UInt16[] MultiUpperBound,byte[] MultiPA, ref sbyte[][] CompVsFreq)
        {
            // An offset of 1 puts the first channel entry of stage p at index p*64 + 16. For
            // example, stage 3 uses index 208.
            int ushortwidth = 1;
            UInt16 tx_cal_vdd;
            QMSL_Tx_Cal_NV_Gen_Info nv_gen_info = new QMSL_Tx_Cal_NV_Gen_Info();
            for (int sindex = 0; sindex < numRecords; sindex++)
            {
                Complete_resp[sindex].aiMCRxResults = new UInt16[64];
                Complete_resp[sindex].aiRxResults = new UInt16[64];
                Complete_resp[sindex].aiRxResultsLPM = new UInt16[64];
            }

            nv_gen_info.freq_comp_ref_ch_list = new UInt16[4];
            nv_gen_info.freq_comp_ch_list = new UInt16[16];
            nv_gen_info.freq_comp_rgi_list = new UInt16[32];
            nv_gen_info.rgi_threshold_list = new UInt16[32];
            nv_gen_info.freq_comp_bias_list = new UInt16[32];

            nv_gen_info.upper_bound_chan_list = new UInt16[256];
            nv_gen_info.ref_chan_list = new UInt16[256];


            // Unlike CompleteTXRXCal, only one upper-bound/reference pair is written per stage.
            // Stage values above 3 throw here, outside the try block.
            for (int sindex = 0; sindex < pastages.Length; sindex++)
            {
                nv_gen_info.freq_comp_ref_ch_list[pastages[sindex]] = refchan;
                nv_gen_info.freq_comp_rgi_list[pastages[sindex] * 8] = linRGI[sindex];
                nv_gen_info.rgi_threshold_list[pastages[sindex] * 8] = rgiThreshold[sindex];
                nv_gen_info.upper_bound_chan_list[pastages[sindex] * 4 * 16 + ushortwidth * 16] = upperboundchan[sindex];
                nv_gen_info.ref_chan_list[pastages[sindex] * 4 * 16 + ushortwidth * 16] = refchan;
     
            }
            nv_gen_info.freq_comp_ch_list = chanlist;
            // MultiChannel, MultiUpperBound and MultiPA are parallel arrays and must be at least
            // MultiChannel.Length long. Each triple adds one channel with its upper bound to a PA
            // stage.
            if (MultiLinear)
            {

                // Separate write counters for PA stages 0 to 3, so each stage fills its own
                // consecutive slots starting at offset 16.
                int index0 = 0;
                int index1 = 0;
                int index2 = 0;
                int index3 = 0;


                //copy MultiChannel and oldChannel
                UInt16[] TotalChannels = new UInt16[MultiChannel.Length + pastages.Length];
                UInt16[] TotalUpper = new UInt16[MultiChannel.Length + pastages.Length];
                UInt16[] TotalPA = new UInt16[MultiChannel.Length + pastages.Length];
                // Puts the reference channel first, once for each PA stage, and then appends the
                // extra channels, keeping the upper bound and PA stage at the same index.
                for (int i = 0; i < pastages.Length; i++)
                {
                    TotalChannels[i] = refchan;
                    TotalUpper[i] = upperboundchan[i];
                    TotalPA[i] = pastages[i];
                }
                for (int i = 0; i < MultiChannel.Length; i++)
                {
                    TotalChannels[i + pastages.Length] = MultiChannel[i];
                    TotalUpper[i + pastages.Length] = MultiUpperBound[i];
                    TotalPA[i + pastages.Length] = MultiPA[i];
                }


                UInt16[] copyorigChan= new UInt16[TotalChannels.Length];
                UInt16[] copyorigUpper = new UInt16[TotalUpper.Length];
                UInt16[] copyorigPA = new UInt16[TotalPA.Length];

                TotalChannels.CopyTo(copyorigChan, 0);
                // Sorts only the channel copy; the loop below re-pairs each sorted channel with
                // its upper bound and PA stage.
                Array.Sort(copyorigChan);

                // For each sorted channel, the first unconsumed original entry with the same value
                // supplies the upper bound and stage. Zeroing that entry stops duplicates from
                // matching twice. For example, with refchan 18300, pastages {0, 1}, MultiChannel
                // {18100} and MultiPA {0}, the sorted order 18100, 18300, 18300 pairs with stages
                // 0, 0, 1.
                for (int i = 0; i < copyorigChan.Length; i++)
                {
                    for (int j = 0; j < TotalChannels.Length; j++)
                    {

                        if (copyorigChan[i]==TotalChannels[j])
                        {
                            copyorigUpper[i] = TotalUpper[j];
                            copyorigPA[i] = TotalPA[j];

                            TotalChannels[j] = 0;
                            break;
                        }
                    }
                }


                // Writes each sorted entry into the next free slot of its stage's block. In the
                // example above, stage 0 gets 18100 and 18300 at slots 16 and 17, and stage 1 gets
                // 18300 at slot 80. Each stage's first write overwrites the pair set before
                // MultiLinear, and stage values outside 0 to 3 match no case and are skipped.
                for (int sindex = 0; sindex < copyorigPA.Length; sindex++)
                {
                    switch (copyorigPA[sindex])
                    {
                        case 0:
                            nv_gen_info.upper_bound_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index0] = copyorigUpper[sindex];
                            nv_gen_info.ref_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index0] = copyorigChan[sindex];
                            index0++;
                            break;
                        case 1:
                            nv_gen_info.upper_bound_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index1] = copyorigUpper[sindex];
                            nv_gen_info.ref_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index1] = copyorigChan[sindex];
                            index1++;
                            break;
                        case 2:
                            nv_gen_info.upper_bound_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index2] = copyorigUpper[sindex];
                            nv_gen_info.ref_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index2] = copyorigChan[sindex];
                            index2++;
                            break;
                        case 3:
                            nv_gen_info.upper_bound_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index3] = copyorigUpper[sindex];
                            nv_gen_info.ref_chan_list[copyorigPA[sindex] * 4 * 16 + ushortwidth * 16 + index3] = copyorigChan[sindex];
                            index3++;
                            break;
                    }


                }




            }

            // From here the steps match CompleteTXRXCal: build the NV container, marshal
            // everything, run the processing call, and read back the compensation rows.
            tx_cal_vdd = 0;
            UInt16 nModeID = GetNvModeID(tech, band);

            QMSL_Tx_Cal_Complete_NV_Type oTxNVItemData = new QMSL_Tx_Cal_Complete_NV_Type();
            oTxNVItemData.band_cal_data.reserved = new byte[8];
            oTxNVItemData.band_cal_data.tx_cal_chan = new UInt16[16];
            oTxNVItemData.band_cal_data.tx_pa_state_cal_data = new QMSL_Tx_PA_State_Cal_Data_NV_Type[4];
            for (int sindex = 0; sindex < 4; sindex++)
            {
                oTxNVItemData.band_cal_data.tx_pa_state_cal_data[sindex].tx_freq_offsets = new QMSL_Tx_Cal_Freq_Offset_Row_NV_Type[8];
                for (int tempIndex = 0; tempIndex < 8; tempIndex++)
                {
                    oTxNVItemData.band_cal_data.tx_pa_state_cal_data[sindex].tx_freq_offsets[tempIndex].freq_comp = new SByte[16];
                }
                oTxNVItemData.band_cal_data.tx_pa_state_cal_data[sindex].linearizer_index = new QMSL_Tx_Cal_Multi_Linearizer_Index_Node_NV_Type[QMSL_NV_MANAGER_MAX_DVGA_LNA_OFFSET_VS_FREQ_SIZE];
            }

            oTxNVItemData.tx_lin_data = new QMSL_Tx_Cal_Linearizer_Table_NV_Type[TXLIN_NUM_TOTAL_LINEARIZERS];
            for (int index = 0; index < TXLIN_NUM_TOTAL_LINEARIZERS; index++)
            {
                oTxNVItemData.tx_lin_data[index].apt = new UInt32[64];
                oTxNVItemData.tx_lin_data[index].power = new Int16[64];
                oTxNVItemData.tx_lin_data[index].rgi = new UInt16[64];
            }

            oTxNVItemData.oTxCalNVItem = new QMSL_RFCAL_NV_Item();
            oTxNVItemData.oTxCalNVItem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
            oTxNVItemData.oTxCalNVItem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
            oTxNVItemData.oTxCalNVItem.aRFNVItemData = new byte[
                    QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE
            ];

            int requestwidth = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Request));
            int requesttotalbuffersize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Request)) * Complete_req.Length;

            byte data = 0;
            IntPtr FTM_Cal_Sweep_Request_List_Buff = IntPtr.Zero;
            IntPtr FTM_Cal_Sweep_Response_List_Buff = IntPtr.Zero;
            IntPtr QMSL_Tx_Cal_Complete_NV_Type_Buff = IntPtr.Zero;

            try
            {
                FTM_Cal_Sweep_Request_List_Buff = Marshal.AllocHGlobal(requesttotalbuffersize);
                for (int i = 0; i < Complete_req.Length; i++)
                {
                    Marshal.StructureToPtr(Complete_req[i], FTM_Cal_Sweep_Request_List_Buff + requestwidth * i, true);

                }


                int sponseWidth = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response));
                int sponseTotalSize = Marshal.SizeOf(typeof(FTM_Cal_Sweep_Response)) * Complete_resp.Length;



                FTM_Cal_Sweep_Response_List_Buff = Marshal.AllocHGlobal(sponseTotalSize);

                // Every response entry is copied, including any beyond numRecords, which keep
                // whatever arrays the caller gave them.
                for (int i = 0; i < Complete_resp.Length; i++)
                {
                    Marshal.StructureToPtr(Complete_resp[i], FTM_Cal_Sweep_Response_List_Buff + sponseWidth * i, true);
                }

                int CompletenNVWidth = Marshal.SizeOf(typeof(QMSL_Tx_Cal_Complete_NV_Type));

                QMSL_Tx_Cal_Complete_NV_Type_Buff = Marshal.AllocHGlobal(CompletenNVWidth);
                Marshal.StructureToPtr(oTxNVItemData, QMSL_Tx_Cal_Complete_NV_Type_Buff, true);
                // nv_gen_info now carries the merged per-stage channel lists when MultiLinear is
                // set; otherwise it carries the single entry per stage written earlier.
                data = QLIB_RFCAL_Complete_TxRxCal(handle, nModeID, FTM_Cal_Sweep_Request_List_Buff, FTM_Cal_Sweep_Response_List_Buff, QMSL_Tx_Cal_Complete_NV_Type_Buff, numRecords, ref nv_gen_info, ref tx_cal_vdd, iNVPath, 1);

                oTxNVItemData = (QMSL_Tx_Cal_Complete_NV_Type)Marshal.PtrToStructure(QMSL_Tx_Cal_Complete_NV_Type_Buff, typeof(QMSL_Tx_Cal_Complete_NV_Type));
              
                // Reads offset row 0 of stage pastages[i] into row i, as in CompleteTXRXCal; the
                // extra multi-linearizer channels add no rows here.
                for (int chanIdx = 0; chanIdx < CompVsFreq.Length; chanIdx++)
                {
                    for (int offsetIdx = 0; offsetIdx < 16; offsetIdx++)
                    {
                        CompVsFreq[chanIdx][offsetIdx] = oTxNVItemData.band_cal_data.tx_pa_state_cal_data[pastages[chanIdx]].tx_freq_offsets[0].freq_comp[offsetIdx];

                    }
                }

                // A status of 0 from the processing call is success; any other value returns false
                // after CompVsFreq has already been filled.
                if (data != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {

                return false;
            }
            finally
            {
                if (FTM_Cal_Sweep_Request_List_Buff != IntPtr.Zero)
                    Marshal.FreeHGlobal(FTM_Cal_Sweep_Request_List_Buff);
                if (FTM_Cal_Sweep_Response_List_Buff != IntPtr.Zero)
                    Marshal.FreeHGlobal(FTM_Cal_Sweep_Response_List_Buff);
                if (QMSL_Tx_Cal_Complete_NV_Type_Buff != IntPtr.Zero)
                    Marshal.FreeHGlobal(QMSL_Tx_Cal_Complete_NV_Type_Buff);
            }
        
        }
        #endregion
        //xtal trim
        #region xotrim
        public void DiagHSKey(int iKey, byte iHold)
        {
            // Sends a key event with the hold flag; no status is returned to the caller.
            QLIB_DIAG_HS_KEY_F(handle, iKey, iHold);

        }
      
        public byte LTEStopWaveform()
        {
            // Returns the native status byte unchanged.
            return QLIB_FTM_LTE_STOP_TX_WAVEFORM(handle);
        }
        public void FTMSetRFPower(Byte iMode)
        {
            // The native status is discarded.
            QLIB_FTM_SET_RF_POWER_MODE(handle, iMode);
        }
        /// <summary>
        /// Runs one XO calibration command and, for commands 1 and 3, copies out the fitted
        /// coefficients, trim capacitor value and quality indicator. Success needs native status 1,
        /// a response state equal to the expected state, and, when temp_span_ms is nonzero, an
        /// achieved temperature span at least temp_span_ms.
        /// </summary>
        public  bool  FTM_XO_Calibration_V2(string tech, uint freq_offset_Hz, uint temp_span_ms, UInt16 min_samples, UInt16 max_samples, UInt16 substage_time, UInt16 timeout, uint rx_freq_kHz, UInt16 state, UInt16 xo_cal_command, Byte xo_cal_version, Byte XTALType, UInt16 temp_gradient_timeout, ref int C0, ref int C1, ref int C2, ref int C3, ref int t0p, ref Byte FTQualInd, ref  Byte TrimCap, ref  double TempSpanAchievedXO, ref string failreason)
        {

            // Starts as passing, so commands other than 1 and 3, or a zero temp_span_ms, never
            // fail on span.
            bool temp_span_test = true;

            ftm_xo_cal_parameter_type xo_cal_params = new ftm_xo_cal_parameter_type();

            // Only these four strings set a technology code; any other string leaves the field at
            // the zero it was created with.
            switch (tech)
            {
                case "CDMA": xo_cal_params.technology = 0; break;
                case "WCDMA": xo_cal_params.technology = 1; break;
                case "GSM": xo_cal_params.technology = 2; break;
                case "LTE": xo_cal_params.technology = 3; break;
            }

            xo_cal_params.rx_freq_khz = rx_freq_kHz;

            xo_cal_params.offset = freq_offset_Hz;
            xo_cal_params.temp_span = temp_span_ms;
            xo_cal_params.min_ft_samples = min_samples;
            xo_cal_params.max_ft_samples = max_samples;
            xo_cal_params.substage_time = substage_time;
            xo_cal_params.timeout_time = timeout;
            // update_nv and wb_id are sent as fixed values; only the remaining fields come from
            // the parameters.
            xo_cal_params.update_nv = 3;
            xo_cal_params.wb_id = 0;
            xo_cal_params.temp_grad_timeout = temp_gradient_timeout;
            xo_cal_params.xtal = XTALType;

            FTM_XO_Cal_Response_v2 xo_cal_response = new FTM_XO_Cal_Response_v2();


            // The library fills xo_cal_response in place; its state and fail_reason fields decide
            // failure below.
            byte data = QLIB_FTM_XO_CALIBRATION(handle, xo_cal_command, xo_cal_version, ref xo_cal_params, ref  xo_cal_response);

            // Only commands 1 and 3 write the coefficient outputs; for other commands the ref
            // parameters keep the caller's values.
            if (xo_cal_command == 1 || xo_cal_command == 3)
            {
                C0 = (int)xo_cal_response.cal_coef.c0;
                C1 = (int)xo_cal_response.cal_coef.c1;
                C2 = (int)xo_cal_response.cal_coef.c2;
                C3 = (int)xo_cal_response.cal_coef.c3;
                t0p = (int)xo_cal_response.cal_coef.t0p;
                TrimCap = xo_cal_response.cal_coef.xo_trim;
                FTQualInd = xo_cal_response.cal_coef.ft_qual_ind;

                if (temp_span_ms != 0)
                {
                    // Span is the xo temperature maximum minus the minimum from the response. For
                    // example, max 4500 and min 1200 give 3300, which passes when temp_span_ms is
                    // 3000 and fails when it is 3500.
                    TempSpanAchievedXO = xo_cal_response.tcxomgr_cal_info_pkt.temp_range.max.xo - xo_cal_response.tcxomgr_cal_info_pkt.temp_range.min.xo;
                    if( TempSpanAchievedXO < temp_span_ms) 
                    {
                        temp_span_test = false;
                    }

                }

            }

            // Any one of the three conditions fails the call, and failreason is written only on
            // this path.
            if (data != 1 || xo_cal_response.state != state || temp_span_test == false)
            {
                failreason = xo_cal_response.tcxomgr_cal_info_pkt.fail_reason.ToString();
                if(temp_span_ms != 0)
                {
                    // When temp_span_ms is nonzero but the command was not 1 or 3, the appended
                    // span is the value TempSpanAchievedXO held on entry.
                    failreason = failreason + ";TempSpanAchievedXO =" + TempSpanAchievedXO;
                }


                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Runs the enhanced XO DC calibration once. It returns true only when the native status is
        /// 1 and the response state equals the expected state; on failure it reports the library's
        /// fail reason as a short.
        /// </summary>
        public  bool FTMEnhXOCalibrationV2(string tech, uint freq_offset_Hz, uint temp_span_ms,
            UInt16 min_samples, UInt16 max_samples, UInt16 substage_time, UInt16 timeout, uint rx_freq_kHz, UInt16 state
            ,ref short failreason)
        {

            FTM_ENH_XO_Cal_Request oXOCalRequest = new FTM_ENH_XO_Cal_Request();
            oXOCalRequest.iReserved1 = 0;
            oXOCalRequest.iOffset = freq_offset_Hz;
            oXOCalRequest.iTemp_Span = temp_span_ms;
            oXOCalRequest.iMin_ft_samples = min_samples;
            oXOCalRequest.iMax_ft_samples = max_samples;
            oXOCalRequest.iSubstage_Time = substage_time;
            oXOCalRequest.iTimeOut = timeout;
            // Only "CDMA", "WCDMA" and "GSM" set the technology. Other strings, "LTE" included,
            // leave iTechnology at its initial value.
            if (tech == "CDMA")
                oXOCalRequest.iTechnology = 0;
            else if (tech == "WCDMA")
                oXOCalRequest.iTechnology = 1;
            else if (tech == "GSM")
                oXOCalRequest.iTechnology = 2;
            oXOCalRequest.iReserved2 = 0;
            oXOCalRequest.iReserved3 = 0;
            oXOCalRequest.iRxFreq = rx_freq_kHz;
            // The NV write flag is sent as a fixed value; the reserved fields are cleared
            // explicitly.
            oXOCalRequest.iWrite_NV = 3;
            FTM_XO_Cal_Response_v2 oXOCalRsp = new FTM_XO_Cal_Response_v2();
            Byte bData = QLIB_FTM_DO_ENH_XO_DC_CAL_V2(handle, ref oXOCalRequest, ref oXOCalRsp);
            // failreason is assigned only on failure, so after success it still holds the caller's
            // value.
            if (bData != 1 || oXOCalRsp.state != state)
            {
                failreason = (short)oXOCalRsp.tcxomgr_cal_info_pkt.fail_reason;
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion


    }
}
