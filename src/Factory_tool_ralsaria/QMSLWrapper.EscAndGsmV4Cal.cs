/*
 * Wraps native QLIB calibration and FTM calls for ESC sweeps, Tx/Rx and FBRX NV generation,
 * internal device calibration, GSM DA and V4 calibration, sequencer and WCDMA control, each
 * forwarding the class's shared handle field. Most wrappers turn the native status byte into a
 * Boolean by comparing it with QMSL_STATUS.QMSL_SUCCESS; the FTM_SEQ and WCDMA wrappers at the end
 * return the raw byte instead. Methods that take arrays of structures copy them into one
 * contiguous block from Marshal.AllocHGlobal, SizeOf(record) times the count, pass its pointer,
 * and free every block in a finally clause. FTM_GET_ESC_SWEEP_RESULTS takes the same records as
 * FTM_CFG_AND_EXEC_ESC_SWEEP and writes the native results back into the caller's array.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    public partial class QMSLWrapper
    { 
    
    /// <summary>
    /// Passes the characterization arrays by a ref to their first element, so the native side sees
    /// each array from its start; an empty powerChar or icqBiasChar throws IndexOutOfRangeException
    /// here, because there is no try block.
    /// </summary>
    public bool RFCAL_Interpolate_Bias_with_Icq(
        ref double[] powerChar,
        ref UInt32[] icqBiasChar,
        UInt16 iInLen,
        ref double powerInterp,
        UInt16 iOutLen,
        ref UInt32 icqBiasInterp)
    {
        // Holds the QMSL status byte; any value other than QMSL_SUCCESS makes the method return
        // false.
        byte Stat = 0;

        // iInLen gives the native side the number of characterization points, and iOutLen the
        // number of interpolated outputs requested.
        Stat = QLIB_RFCal_Interpolate_Bias_with_Icq(handle,
            ref powerChar[0],
            ref icqBiasChar[0],
            iInLen,
            ref powerInterp,
            iOutLen,
            ref icqBiasInterp);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        int iIcqBias = (int)icqBiasInterp;

        return true;

    }

    /// <summary>
    /// Serializes every sweep record into one unmanaged array and sends it to the device in a
    /// single configure-and-execute call.
    /// </summary>
    public Boolean FTM_CFG_AND_EXEC_ESC_SWEEP(cal_sweep_record[] sweep_rec, Boolean is_Last_Sweep)
    {
        // Starts at IntPtr.Zero so the finally block frees memory only when the allocation was
        // reached.
        IntPtr sweepRecArr = IntPtr.Zero;
        byte Stat = 0;
        try
        {
            // Each record occupies exactly SizeOf bytes, so record i starts at offset
            // iStructureSize * i; for example, with a 200-byte record, the third record (i = 2)
            // starts at byte 400.
            int iStructureSize = Marshal.SizeOf(typeof(cal_sweep_record));
            int iArrLength = iStructureSize * sweep_rec.Length; //iStructureSize X number of structures
            sweepRecArr = Marshal.AllocHGlobal(iArrLength);
            for (int i = 0; i < sweep_rec.Length; i++)
            {
                // Copies record i into its slot in the block.
                Marshal.StructureToPtr(sweep_rec[i], (IntPtr)(sweepRecArr + (iStructureSize * i)), true);
            }

            // The count is the managed array length, so the native side reads exactly as many
            // records as were copied.
            Stat = QLIB_FTM_CFG_AND_EXEC_ESC_SWEEP(handle, sweepRecArr, (UInt32)sweep_rec.Length, is_Last_Sweep, true);

            // A failed status returns false; the finally block still frees the block.
            if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
                return false;
        }
        catch (Exception e)
        {

            // Creates the ErrLog folder relative to the current working directory before the log
            // file is opened in it.
            if(!Directory.Exists("ErrLog")){
                Directory.CreateDirectory("ErrLog");
            }
            // Each exception gets its own file named with a yyyyMMddHHmmss timestamp of local
            // time, so failures within the same second append to one file.
            string LogFileName = "ErrLog" + Path.DirectorySeparatorChar + "QLIB_FTM_CFG_AND_EXEC_ESC_SWEEP_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".err";
      
            // The append flag true keeps earlier messages when the same file name is reused.
            StreamWriter err_Log_File = new StreamWriter(LogFileName, true);
            err_Log_File.WriteLine(e.Message);
            err_Log_File.Close();
            
            // The exception is recorded only in the log; the caller sees false.
            return false;
        }
        finally
        {
            // Runs on success, failure and exception alike, so the block is freed exactly once on
            // every path.
            if (sweepRecArr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(sweepRecArr);
            }
        }
        return true;
    }




    /// <summary>
    /// Builds ESC Tx NV from completed sweep records: it marshals the HDET parameters, empty result
    /// structures and the sweep array, calls the native generator, then copies the HDET vs AGC
    /// tables and the limit-vs-frequency table into the caller's arrays.
    /// </summary>
    public Boolean RFCAL_Generate_ESC_Tx_NV(string tech,
        string band,
        UInt16 refChan,
        UInt16 upperBoundChan,
        ref QMSL_RFCAL_ESC_HDET_NV_Params hdetNVParams,
        ref cal_sweep_record[] aCal_Sweep_Records,
        ref UInt16[] HdetVsAGC,
        ref UInt16[] LPMHdetVsAGC,
        ref Byte[] LimVsFreq)
    {
        // Maps the technology and band strings to the NV mode ID expected by the native generator.
        UInt16 m_mode = GetNvModeID(tech, band);
        UInt16 iNVItem = 0;
        // The sweep count passed natively is the record array length narrowed to 16 bits.
        UInt16 iNumSweeps = (UInt16)aCal_Sweep_Records.Length;

        IntPtr hdetNVParamsPtr = IntPtr.Zero;
        IntPtr esc_rs = IntPtr.Zero;
        IntPtr tx_lim_rs = IntPtr.Zero;
        IntPtr oNVItem = IntPtr.Zero;
        IntPtr sweepRecArr = IntPtr.Zero;

        try
        {
            // Every native argument gets its own unmanaged buffer sized with Marshal.SizeOf, and
            // each one is freed in the finally block.
            int nHDET_NV_PARAMS = Marshal.SizeOf(typeof(QMSL_RFCAL_ESC_HDET_NV_Params));
            hdetNVParamsPtr = Marshal.AllocHGlobal(nHDET_NV_PARAMS);
            Marshal.StructureToPtr(hdetNVParams, hdetNVParamsPtr, true);

            // The result structures are default instances written into unmanaged memory only to
            // give the native call initialized output buffers.
            QMSL_RFCAL_ESC_HDET_NV_Results HDET_NV_Results = new QMSL_RFCAL_ESC_HDET_NV_Results();

            int nHDET_NV_Results = Marshal.SizeOf(typeof(QMSL_RFCAL_ESC_HDET_NV_Results));
            esc_rs = Marshal.AllocHGlobal(nHDET_NV_Results);
            Marshal.StructureToPtr(HDET_NV_Results, esc_rs, true);

            QMSL_RFCAL_Tx_LimVsFreq_NV_Results Tx_Lim_NV_Results = new QMSL_RFCAL_Tx_LimVsFreq_NV_Results();

            int nUMID_NV_Results = Marshal.SizeOf(typeof(QMSL_RFCAL_Tx_LimVsFreq_NV_Results));
            tx_lim_rs = Marshal.AllocHGlobal(nUMID_NV_Results);
            Marshal.StructureToPtr(Tx_Lim_NV_Results, tx_lim_rs, true);

            QMSL_RFCAL_ESC_Calibration_NV ESC_NV = new QMSL_RFCAL_ESC_Calibration_NV();

            int nESC_NV = Marshal.SizeOf(typeof(QMSL_RFCAL_ESC_Calibration_NV));
            oNVItem = Marshal.AllocHGlobal(nESC_NV);
            Marshal.StructureToPtr(ESC_NV, oNVItem, true);

            // The sweep records are packed contiguously, as in FTM_CFG_AND_EXEC_ESC_SWEEP.
            int iStructureSize = Marshal.SizeOf(typeof(cal_sweep_record));
            int iArrLength = iStructureSize * aCal_Sweep_Records.Length; //iStructureSize X number of packets
            sweepRecArr = Marshal.AllocHGlobal(iArrLength);

            for (int i = 0; i < aCal_Sweep_Records.Length; i++)
            {
                Marshal.StructureToPtr(aCal_Sweep_Records[i], (IntPtr)(sweepRecArr + (iStructureSize * i)), true);
            }
            byte bWriteNV = 1;
            byte status = 0;

            // iNVItem is 0 and bWriteNV is 1 here; refChan and upperBoundChan are passed through
            // unchanged.
            status = QLIB_RFCAL_Generate_ESC_Tx_NV(handle, m_mode, iNVItem, iNumSweeps, refChan, upperBoundChan, hdetNVParamsPtr, esc_rs, tx_lim_rs, sweepRecArr, oNVItem, bWriteNV);

            // On failure, nothing is copied into HdetVsAGC, LPMHdetVsAGC or LimVsFreq.
            if (status != (byte)QMSL_STATUS.QMSL_SUCCESS)
                return false;


            // Reads the HDET results back from unmanaged memory; CopyTo throws if a destination
            // array is shorter than the source, and the catch block then turns that into false.
            HDET_NV_Results = (QMSL_RFCAL_ESC_HDET_NV_Results)Marshal.PtrToStructure(esc_rs, typeof(QMSL_RFCAL_ESC_HDET_NV_Results));
            HDET_NV_Results.aHDET_vs_AGC.aHDET_vs_AGC.CopyTo(HdetVsAGC, 0);
            HDET_NV_Results.aLPM_HDET_vs_AGC.aHDET_vs_AGC.CopyTo(LPMHdetVsAGC, 0);

        

            Tx_Lim_NV_Results = (QMSL_RFCAL_Tx_LimVsFreq_NV_Results)Marshal.PtrToStructure(tx_lim_rs, typeof(QMSL_RFCAL_Tx_LimVsFreq_NV_Results));
            // Only the HDET and limit-vs-frequency buffers are read back; oNVItem and hdetNVParams
            // are not copied out to the caller.
            Tx_Lim_NV_Results.aiLimVsFreq.CopyTo(LimVsFreq, 0);
        }
        catch
        {

            // Any exception, from marshalling or copying, is reported only as false.
            return false;
        }
        finally
        {
            // Frees all five unmanaged buffers; each is checked against IntPtr.Zero because an
            // exception may occur before later allocations.
            if (sweepRecArr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(sweepRecArr);
            }

            if (esc_rs != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(esc_rs);
            }
            if (tx_lim_rs != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(tx_lim_rs);
            }
            if (oNVItem != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(oNVItem);
            }
            if (hdetNVParamsPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(hdetNVParamsPtr);
            }
        }
        return true;
    }


    /// <summary>
    /// Builds ESC Rx NV for one path from the sweep records and the Rx channel list, then unpacks
    /// the DVGA and LNA offsets and their frequency tables into RXNVResult and RxVsFreq according
    /// to tech.
    /// </summary>
    public Boolean RFCAL_Generate_ESC_Rx_NV(
        string tech,
        UInt16 RxPath,
        string band,
        UInt16 refRXChan,
        UInt16[] RXChannelList,
        cal_sweep_record[] aCal_Sweep_Records,
        ref Int16[] RXNVResult,
        ref Byte[][] RxVsFreq)
    {
        // The Rx path number is passed through unchanged as the NV path.
        UInt16 m_mode = GetNvModeID(tech, band);
        UInt16 m_path = RxPath;
        UInt16 iNumSweeps = (UInt16)aCal_Sweep_Records.Length;

        IntPtr CDMA_RX_DVGA_LNA_Rs = IntPtr.Zero;
        IntPtr tx_lim_rs = IntPtr.Zero;


        IntPtr RxCalPtr = IntPtr.Zero;
        try
        {
            // Allocates the unmanaged result buffer that the native call fills with DVGA and LNA
            // offsets.
            QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result aCDMA_NV_Rs = new QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result();
            int nRx_NV_Rs = Marshal.SizeOf(typeof(QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result));
            CDMA_RX_DVGA_LNA_Rs = Marshal.AllocHGlobal(nRx_NV_Rs);
            Marshal.StructureToPtr(aCDMA_NV_Rs, CDMA_RX_DVGA_LNA_Rs, true);

            QMSL_CDMA_NVChannels_struct aRXCH_NV = new QMSL_CDMA_NVChannels_struct();
            // Exactly 16 channels are copied, so RXChannelList must have at least 16 entries; a
            // shorter list throws, and the method returns false.
            aRXCH_NV.aiNVChannels = new UInt16[16];
            for (int i = 0; i < 16; i++)
            {
                aRXCH_NV.aiNVChannels[i] = RXChannelList[i];
            }

            int nRxCH_NV = Marshal.SizeOf(typeof(QMSL_CDMA_NVChannels_struct));
            tx_lim_rs = Marshal.AllocHGlobal(nRxCH_NV);
            // The channel structure goes through the buffer named tx_lim_rs and is passed as the
            // channel-list argument of the native call.
            Marshal.StructureToPtr(aRXCH_NV, tx_lim_rs, true);

            int iStructureSize = Marshal.SizeOf(typeof(cal_sweep_record));
            int iArrLength = iStructureSize * aCal_Sweep_Records.Length; //iStructureSize X number of packets
            RxCalPtr = Marshal.AllocHGlobal(iArrLength);

            for (int i = 0; i < aCal_Sweep_Records.Length; i++)
            {
                Marshal.StructureToPtr(aCal_Sweep_Records[i], (IntPtr)(RxCalPtr + (iStructureSize * i)), true);
            }

            byte bWriteNV = 1;
            byte status = 0;

            // bWriteNV is 1; the sweep block, result buffer and channel buffer are the pointer
            // arguments.
            status = QLIB_RFCAL_Generate_ESC_Rx_NV(handle, m_mode, m_path, iNumSweeps, refRXChan, RxCalPtr, CDMA_RX_DVGA_LNA_Rs, tx_lim_rs, bWriteNV);

            if (status != (byte)QMSL_STATUS.QMSL_SUCCESS)
                return false;

            // Reads back the filled result structure after a successful call.
            aCDMA_NV_Rs = (QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result)Marshal.PtrToStructure(CDMA_RX_DVGA_LNA_Rs, typeof(QMSL_CDMA_Rx_DVGA_LNA_Cal_NV_Result));


            // Only the strings WCDMA, CDMA and LTE fill the outputs; any other tech string leaves
            // them untouched and still returns true.
            if (tech == "WCDMA" || tech == "CDMA")
            {
                for (int i = 0; i < RXNVResult.Length; i++)
                {
                    // Slot 0 takes the DVGA offset and its frequency table, and slot i takes LNA
                    // entry i - 1; for example, with five slots, RXNVResult becomes DVGA, LNA0,
                    // LNA1, LNA2, LNA3.
                    if (i == 0)
                    {
                        RXNVResult[0] = aCDMA_NV_Rs.aDVGA.iDVGAOffset;
                        System.Array.Copy(aCDMA_NV_Rs.aDVGAvsFreq.oNVitem.aNVItemData, RxVsFreq[i], RxVsFreq[i].Length);
                    }
                    else
                    {
                        RXNVResult[i] = aCDMA_NV_Rs.aLTELNAOffset.iLNAOffset[i - 1];
                        System.Array.Copy(aCDMA_NV_Rs.aLNAvsFreq[i - 1].oNVitem.aNVItemData, RxVsFreq[i], RxVsFreq[i].Length);
                    }
                }
            }
            else if (tech == "LTE")
            {

                {
                    // For LTE, slot i takes LNA offset i directly, with no DVGA entry in front.
                    for (int i = 0; i < RXNVResult.Length; i++)
                    {
                        RXNVResult[i] = aCDMA_NV_Rs.aLTELNAOffset.iLNAOffset[i];
                    }
                    // Only RxVsFreq[0] is filled for LTE, from the single LTE LNA
                    // offset-vs-frequency item.
                    System.Array.Copy(aCDMA_NV_Rs.aLTELNAOffsetvsFreq.oNVitem.aNVItemData, RxVsFreq[0], RxVsFreq[0].Length);
                }
            }
        }
        catch
        {

            return false;
        }
        finally
        {
            // Frees the three unmanaged buffers on every exit path.
            if (RxCalPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(RxCalPtr);
            }
            if (tx_lim_rs != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(tx_lim_rs);
            }
            if (CDMA_RX_DVGA_LNA_Rs != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(CDMA_RX_DVGA_LNA_Rs);
            }

        }
        return true;
    }


    /// <summary>
    /// Sends the same sweep records back to the device to be filled with measured results, then
    /// copies each record back so the caller's array holds the results.
    /// </summary>
    public Boolean FTM_GET_ESC_SWEEP_RESULTS(ref cal_sweep_record[] sweep_rec, ref string Error_Response)
    {
        UInt64 pErrCode = 0;
        UInt16 segment_with_error = 0;
        IntPtr sweepRecArr = IntPtr.Zero;
        byte Stat = 0;
        try
        {
            int iStructureSize = Marshal.SizeOf(typeof(cal_sweep_record));
            int iArrLength = iStructureSize * sweep_rec.Length; //iStructureSize X number of structures
            sweepRecArr = Marshal.AllocHGlobal(iArrLength);
            for (int i = 0; i < sweep_rec.Length; i++)
            {
                Marshal.StructureToPtr(sweep_rec[i], (IntPtr)(sweepRecArr + (iStructureSize * i)), true);
            }
            // pErrCode and segment_with_error are filled by the native call to report a failing
            // sweep segment.
            Stat = QLIB_FTM_GET_ESC_SWEEP_RESULTS(handle, sweepRecArr, (UInt32)sweep_rec.Length, ref pErrCode, ref segment_with_error);

            // A nonzero error code counts as failure even when the call status is QMSL_SUCCESS.
            if ((Stat != (byte)QMSL_STATUS.QMSL_SUCCESS) || (pErrCode != 0))
            {
               // The mask enum value is the error code minus one; for example, pErrCode 3 with
               // segment 2 yields the name of enum value 2 followed by "Error Segment :2".
               ftm_calibration_segment_error_code_mask error_code = (ftm_calibration_segment_error_code_mask)(pErrCode - 1);
               Error_Response = error_code.ToString() + "Error Segment :" + segment_with_error;
                return false;
            }

            // Overwrites each managed record with its native copy at the same offset used when
            // packing.
            for (int i = 0; i < sweep_rec.Length; i++)
            {
                sweep_rec[i] = (cal_sweep_record)Marshal.PtrToStructure(sweepRecArr + (iStructureSize * i), typeof(cal_sweep_record));
            }
        }
        catch (Exception e)
        {
            // The full exception text, including the stack trace, goes to the caller through
            // Error_Response.
            Error_Response = e.ToString();
            return false;
        }
        finally
        {
            if (sweepRecArr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(sweepRecArr);
            }
        }
        return true;

    }


    /// <summary>
    /// Passes a single record by ref without manual marshalling, so any changes the native side
    /// makes are seen by the caller.
    /// </summary>
    public bool FTM_GENERATE_ESC_OPCODE(ref cal_sweep_record sweep_rec)
    {
        byte Stat = QLIB_FTM_GENERATE_ESC_OPCODE(
        handle,
        ref sweep_rec);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;


        return true;
    }

    /// <summary>
    /// Queries the RFFE power amplifier on the PRx device for the given RF mode and returns its
    /// manufacturer and product IDs.
    /// </summary>
    public Boolean FTM_GET_RFFE_DEVICE_INFO(byte RFMode, ref UInt16 ManufID, ref UInt16 ProductID)
    {
        FTM_GET_RFFE_DEVICE_INFO_Request req_packet = new FTM_GET_RFFE_DEVICE_INFO_Request();

        FTM_GET_RFFE_DEVICE_INFO_Response resp_packet = new FTM_GET_RFFE_DEVICE_INFO_Response();

        // rfm_device and rffe_device_type are fixed, so only RFMode varies between calls.
        req_packet.rf_mode = RFMode;
        req_packet.rfm_device = (byte)ftm_rfdevice_type.ftm_rfdevice_prx;
        req_packet.rffe_device_type = (byte)ftm_rffe_device_type.ftm_rffe_device_power_amp;

        // Each ID array is allocated with five entries before the call.
        resp_packet.mfg_id  = new UInt16[5];
        resp_packet.prd_id = new UInt16[5];
        resp_packet.rev_id = new UInt16[5];
        

        byte Stat = 0;

        Stat = QLIB_FTM_GET_RFFE_DEVICE_INFO(handle, ref req_packet, ref resp_packet);

        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;


        // The response arrays are indexed by the numeric value of the PRx device enum.
        ManufID = resp_packet.mfg_id[req_packet.rfm_device];
        ProductID = resp_packet.prd_id[req_packet.rfm_device];
       
        return true;
    }


    /// <summary>
    /// Runs RSB and Tx LO calibration for one tech and band and reports the device's result code by
    /// name in iResponse.
    /// </summary>
    public Boolean FTM_DO_RSB_TXLO_CAL (string tech, string Band, byte PrxDevice, byte DrxDevice, byte StgOverride, byte ExitRequired, ref string iResponse)
    {
        // The phone mode ID is narrowed to a byte to fit the packet's iRfMode field.
        Byte iRfMode = (Byte)GetPhoneModeID(tech, Band);
        QMSL_FTM_RSB_TXLO_PKT_TYPE pkt = new QMSL_FTM_RSB_TXLO_PKT_TYPE();
        pkt.iRfMode = (Byte) iRfMode;
        pkt.iPrxDevice = PrxDevice;
        pkt.iDrxDevice = DrxDevice;
        pkt.iOverrideStg = StgOverride;
        pkt.iExitRequired = ExitRequired;
        Byte iStatus = 0;
        // iStatus receives the calibration outcome, which is separate from the QMSL call status.
        Byte status = QLIB_FTM_DO_RSB_TXLO_CAL(handle, ref pkt, ref iStatus);

        // iResponse is set before the success check, so it also carries the failure name when
        // false is returned.
        TxLO_RSB_failure_type resp = (TxLO_RSB_failure_type)iStatus;
        iResponse = resp.ToString();
        if (status != (Byte)QMSL_STATUS.QMSL_SUCCESS || iStatus != (Byte)TxLO_RSB_failure_type.FTM_RSB_TXLO_CAL_SUCCESS)
            return false;

        return true;
    }

    /// <summary>
    /// Runs one enhanced FBRX internal calibration, choosing the droop, DC or RSB response member
    /// by the response Type.
    /// </summary>
    public Boolean FTM_ENH_INTERNAL_DEVICE_CAL(
      ref common_enh_internal_device_cal enh_internal_device_cal,
      ref enh_internal_device_resp enh_internal_device_resp
      )
    {
        byte status = 0;
      
        // Allocates every nested response array before the call: 4 droop results of 32
        // coefficients each, 8 RSB gain states with 40 RSB results, and 4 DC gain states with 8 DC
        // values.
        enh_internal_device_resp.resp_Droop.rsp_individual.droop_rsp_payload.fbrx_droop_res = new ftm_fbrx_droop_result_data_type[4];
        for (int i = 0; i < 4; i++)
        {
            enh_internal_device_resp.resp_Droop.rsp_individual.droop_rsp_payload.fbrx_droop_res[i].filter_coeffs = new int[32];
        }

        enh_internal_device_resp.resp_RSB.rsp_individual.rsb_rsp_payload.gain_states = new byte[8];
        enh_internal_device_resp.resp_RSB.rsp_individual.rsb_rsp_payload.rsb_res = new ftm_rsb_result_data_type[40];

        enh_internal_device_resp.resp_DC.rsp_individual.dc_resp.fbrx_gain_state = new byte[4];
        enh_internal_device_resp.resp_DC.rsp_individual.dc_resp.dcval = new int[8];

        // Only the response member matching Type is passed, so only that member holds results
        // afterwards.
        switch ((ftm_internal_device_calibration_type)enh_internal_device_resp.Type)
        {
            case (ftm_internal_device_calibration_type.ifbrx_droop_cal):
                {
                    status = QLIB_FTM_ENH_INTERNAL_DEVICE_CAL(handle,
                    ref enh_internal_device_cal,
                    ref enh_internal_device_resp.resp_Droop);

                    break;
                }
            case (ftm_internal_device_calibration_type.ifbrx_adc_dc_cal):
                {
                    status = QLIB_FTM_ENH_INTERNAL_DEVICE_CAL(handle,
                    ref enh_internal_device_cal,
                    ref enh_internal_device_resp.resp_DC);
                    break;
                }
            case (ftm_internal_device_calibration_type.ifbrx_rsb_cal):
                {
                    status = QLIB_FTM_ENH_INTERNAL_DEVICE_CAL(handle,
                    ref enh_internal_device_cal,
                    ref enh_internal_device_resp.resp_RSB);
                    break;
                }
            // An unrecognized Type returns false without calling the device.
            default:
                {
                    return false;
                }
        }
       

        if (status != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;
    }


    /// <summary>
    /// Generates FBRX DC NV for one tech, band and path from the DC results, which the native call
    /// may update through the ref argument.
    /// </summary>
    public Boolean RFCAL_Generate_FBRX_DC_NV(string Tech, string Band, UInt16 iNVPath, byte num_Gain_States, ref fb_dc_resp DC_Cal_Results)
    {
        UInt16 m_mode = GetNvModeID(Tech, Band);

        // Defaults to type 3; WCDMA selects type 1, and LTE and every other tech keep 3.
        byte DC_CAL_TYPE = 3;

        switch (Tech)
        {
            case "WCDMA":
                {
                    DC_CAL_TYPE = 1;
                    break;
                }
            case "LTE":
                {
                    DC_CAL_TYPE = 3; //QMSL_DC_CAL_TYPE_3
                    break;
                }
        }

        // bWriteNV is always 1 in this method.
        byte bWriteNV = 1;  

        // Allocates the NV result buffers in advance: 16 per-gain-state entries and item buffers
        // sized by the class's DIAG and NV manager size constants; nvResult is not returned to the
        // caller.
        QMSL_DC_CAL_NV_RESULT nvResult = new QMSL_DC_CAL_NV_RESULT();
        nvResult.DC_CAL_STRUCT.DC_CAL = new QMSL_DC_CAL_PER_GAIN_STATE[16];
        nvResult.oNVitem = new QMSL_RFCAL_NV_Item();
        nvResult.oNVitem.aNVItemData = new byte[DIAG_NV_ITEM_DATA_SIZE];
        nvResult.oNVitem.sNVName = new char[QMSL_NV_MANAGER_NV_ITEM_NAME_LENGTH];
        nvResult.oNVitem.aRFNVItemData = new byte[QMSL_NV_MANAGER_COMPRESSED_VALUE_MAX_SIZE];
        byte Stat = QLIB_RFCAL_Generate_FBRX_DC_NV(handle, m_mode, iNVPath, num_Gain_States, DC_CAL_TYPE, bWriteNV, ref DC_Cal_Results, ref nvResult);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;
    }


    /// <summary>
    /// Thin overload that passes caller-built DA result and NV structures straight to the native
    /// generator.
    /// </summary>
    public bool RFCal_GSM_Tx_DA_Cal_Generate_NV(
       UInt16 iNvModeId,
       Byte iChainId,
       ref QMSL_GSM_DA_Cal_Result aGSM_DA_Cal,
       ref QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV,
       Byte bCachedByNVManager)
    {
        byte Stat = QLIB_RFCal_GSM_Tx_DA_Cal_Generate_NV(handle, iNvModeId, iChainId, ref aGSM_DA_Cal, ref aGSM_Tx_Cx_Cal_NV, bCachedByNVManager);

        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;
    }

    /// <summary>
    /// Builds the DA calibration result from raw measurement arrays, generates Tx NV and, when
    /// bWriteNV is true, writes the generated RF NV item to the device.
    /// </summary>
    public bool RFCal_GSM_Tx_DA_Cal_Generate_NV(
      UInt16 iNvModeId,
      Byte iChainId,
      Double[] EDGETxMeas,
      UInt16[] EDGE_RGI,
      Double[] GSMTxMeas,
      UInt16[] GSM_RGI,
      UInt16[] NVmapping,
      UInt16[] ChannelList,
      UInt32 Numgain,
      bool bWriteNV)
    {
        byte Stat = 0;
        // The four measurement and RGI arrays are assigned directly, not copied.
        QMSL_GSM_DA_Cal_Result aGSM_DA_Cal = new QMSL_GSM_DA_Cal_Result();
        aGSM_DA_Cal.aiEDGETxPowerMeas = EDGETxMeas;
        aGSM_DA_Cal.aiEDGETxRGI = EDGE_RGI;
        aGSM_DA_Cal.aiGSMTxPowerMeas = GSMTxMeas;
        aGSM_DA_Cal.aiGSMTxRGI = GSM_RGI;
        // NVmapping may hold at most 8 entries and ChannelList at most 3; more throws before the
        // try block, so the exception reaches the caller.
        aGSM_DA_Cal.aiTxMeasToNVMapping = new UInt16[8];
        for (int i = 0; i < NVmapping.Length; i++)
        {
            aGSM_DA_Cal.aiTxMeasToNVMapping[i] = NVmapping[i];
        }
        aGSM_DA_Cal.iChannel = new UInt16[3];
        for (int i = 0; i < ChannelList.Length; i++)
        {
            aGSM_DA_Cal.iChannel[i] = ChannelList[i];
        }
        // The three frequency slots are always mapped in order F1, F2, F3, whatever the channel
        // count.
        aGSM_DA_Cal.iFreqMapping = new QMSL_GSM_Polar_Cal_Frequency[3];
        aGSM_DA_Cal.iFreqMapping[0] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F1_CHANNEL;
        aGSM_DA_Cal.iFreqMapping[1] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F2_CHANNEL;
        aGSM_DA_Cal.iFreqMapping[2] = QMSL_GSM_Polar_Cal_Frequency.QMSL_POLAR_CAL_F3_CHANNEL;
        // iNumChannels follows ChannelList.Length, so fewer than three channels leaves the unused
        // iChannel entries at 0.
        aGSM_DA_Cal.iNumChannels = (UInt32)ChannelList.Length;
        aGSM_DA_Cal.iNumMeasuredTxGainStates = Numgain;
        // Fixed at 32 power measurements per range, with a saturation detection window of 0.
        aGSM_DA_Cal.iNumTxPowerMeasurementsPerRange = 32;
        aGSM_DA_Cal.iSaturationDetectionWindow = 0;


        // Receives the generated NV item, including its RF data bytes and NV enum.
        QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV = new QMSL_GSM_Tx_Calibration_NV();
        try
        {
            // The generator is told to cache the result in the NV manager; the device write below
            // happens only when bWriteNV is true.
            byte bCachedByNVManager = 1;
            Stat = QLIB_RFCal_GSM_Tx_DA_Cal_Generate_NV(handle, iNvModeId, iChainId, ref aGSM_DA_Cal,ref aGSM_Tx_Cx_Cal_NV, bCachedByNVManager);
            if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
                return false;
            if (Stat == (byte)QMSL_STATUS.QMSL_SUCCESS && bWriteNV == true)
            {
                UInt16 iValidBytes = aGSM_Tx_Cx_Cal_NV.oNVitem.iNumOfValidBytesInRFItemData;
                UInt16 iNVEnum = (UInt16)aGSM_Tx_Cx_Cal_NV.oNVitem.iNVenum;
                UInt16 iError = 0;
                // Writes only iValidBytes bytes starting at the first RF data byte, with 3400
                // passed as a further argument.
                Stat = QLIB_FTM_CALL_RFNV_WRITE_V2(handle, iNVEnum, ref aGSM_Tx_Cx_Cal_NV.oNVitem.aRFNVItemData[0], iValidBytes, 3400, ref iError);
                // Only an iError value of 2 is accepted alongside a successful status.
                if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS || iError != 2)
                    return false;
            }
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The GSM V4 wrappers below each forward the handle and their arguments to the matching QLIB
    /// function and map the status to a Boolean.
    /// </summary>
    public Boolean FTM_GSM_V4_DISABLE_PREDIST (UInt16 ChainID)
    {
        byte Stat = 0;

        Stat = QLIB_FTM_GSM_V4_DISABLE_PREDIST(handle, ChainID);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;
    }

    /// <summary>
    /// The command buffer is passed as a raw pointer; the caller owns and frees it, and
    /// iGSM_V4_Cal_CMD_Len gives its length.
    /// </summary>
    public Boolean FTM_GSM_V4_CAL(IntPtr aGSM_V4_Cal_CMD, UInt16 iGSM_V4_Cal_CMD_Len)
    {
        byte Stat = 0;

        Stat = QLIB_FTM_GSM_V4_CAL(handle, aGSM_V4_Cal_CMD, iGSM_V4_Cal_CMD_Len);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;

    }

    public Boolean FTM_GSM_V4_CAL_EXECUTE_SWEEP()
    {
        byte Stat = 0;

        Stat = QLIB_FTM_GSM_V4_CAL_EXECUTE_SWEEP(handle);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;

    }

    /// <summary>
    /// The results structure is filled in place through the ref parameter.
    /// </summary>
    public Boolean FTM_GSM_V4_CAL_GET_RESULTS(ref GSM_V4_FTM_CMD_Response_Type psGSM_V4_Cal_FTM_Results)
    {
        byte Stat = 0;

        Stat = QLIB_FTM_GSM_V4_CAL_GET_RESULTS(handle, ref psGSM_V4_Cal_FTM_Results);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;

    }

    public Boolean FTM_GSM_V4_CAL_CLEANUP()
    {
        byte Stat = 0;

        Stat = QLIB_FTM_GSM_V4_CAL_CLEANUP(handle);


        if (Stat != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;

        return true;

    }


    /// <summary>
    /// Pure status mapping: the PCL, DPD control, DPD data and NV structures are passed by ref and
    /// filled or read by the native call.
    /// </summary>
    public Boolean RFCal_GSM_V4_Cal_Tx_Generate_NV  (
        UInt16 iNvModeId, 
        Byte iChainId, 
        ref QMSL_GSM_V4_PCL_Cal_Result aGSM_V4_PCL_Cal, 
        ref QMSL_GSM_EnhLinTx_Cal_Control aGSM_V4_DPD_Control, 
        ref QMSL_GSM_EnhLinTx_Cal_Data aGSM_V4_DPD_Data, 
        ref QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV,
        uint iOrgPayloadSize,  
        Byte bCachedByNVManager)
    {
        if (QLIB_RFCal_GSM_V4_Cal_Tx_Generate_NV(handle, iNvModeId, iChainId, ref aGSM_V4_PCL_Cal, ref aGSM_V4_DPD_Control, ref aGSM_V4_DPD_Data, ref aGSM_Tx_Cx_Cal_NV, iOrgPayloadSize, bCachedByNVManager) != (byte)QMSL_STATUS.QMSL_SUCCESS)
            return false;
        return true;
    }

    /// <summary>
    /// gsmMeas and edgeMeas are passed by ref together with counts numGsmMeas and numEdgeMeas.
    /// </summary>
    public Boolean RFCal_GSM_Tx_Enh_Cal_Generate_NV(ushort iNvModeId, 
        byte iChainId, 
        uint numGsmMeas, 
        ref QMSL_DA_Measurement gsmMeas, 
        uint numEdgeMeas, 
        ref QMSL_DA_Measurement edgeMeas, 
        ref QMSL_GSM_EnhLinTx_Cal_Control aGSM_EnhLinTx_Control,
        ref QMSL_GSM_EnhLinTx_Cal_Data aGSM_EnhLinTx_Data,
        ref QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV,
        byte bCachedByNVManager)
    {
        if (QLIB_RFCal_GSM_Tx_Enh_Cal_Generate_NV(handle, iNvModeId, iChainId, numGsmMeas, ref gsmMeas, numEdgeMeas, ref edgeMeas, ref aGSM_EnhLinTx_Control, ref aGSM_EnhLinTx_Data, ref aGSM_Tx_Cx_Cal_NV, bCachedByNVManager) != (byte)QMSL_STATUS.QMSL_SUCCESS)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Generates GSM Rx gain range NV from the combined parameters-and-measurements structure.
    /// </summary>
    public Boolean GSM_RX_CALIBRATION_GENERATE_NV(ushort iNvModeId, 
        ref QMSL_GSM_Rx_Calibration_Params_and_Meas aGSM_Rx_Calibration_Meas_n_Params, 
        ref QMSL_GSM_Rx_Calibration_NV aGSM_Rx_Gain_Range_NV, 
        byte bCachedByNVManager)
    {
        if (QLIB_GSM_RX_CALIBRATION_GENERATE_NV(handle, iNvModeId, ref aGSM_Rx_Calibration_Meas_n_Params, ref aGSM_Rx_Gain_Range_NV, bCachedByNVManager) != (byte)QMSL_STATUS.QMSL_SUCCESS)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// PCL variant of the DA NV generator, taking iOrgPayloadSize alongside the PCL result.
    /// </summary>
    public Boolean RFCal_GSM_Tx_DA_Cal_Generate_NV_PCL(ushort iNvModeId, 
        byte iChainId,
        ref QMSL_GSM_V4_PCL_Cal_Result aGSM_PCL_Cal, 
        ref QMSL_GSM_Tx_Calibration_NV aGSM_Tx_Cx_Cal_NV,
        uint iOrgPayloadSize,
        byte bCachedByNVManager)
    {
        if (QLIB_RFCal_GSM_Tx_DA_Cal_Generate_NV_PCL(handle, iNvModeId, iChainId, ref aGSM_PCL_Cal, ref aGSM_Tx_Cx_Cal_NV, iOrgPayloadSize, bCachedByNVManager) != (byte)QMSL_STATUS.QMSL_SUCCESS)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// From here on, the wrappers return the raw QMSL status byte, so callers must compare it with
    /// QMSL_STATUS.QMSL_SUCCESS themselves.
    /// </summary>
    public byte FTM_SEQ_SetSequencerMode(byte bSequencerRunningOnPC)
    {
        byte status = QLIB_FTM_SEQ_SetSequencerMode(handle,bSequencerRunningOnPC);
        return status;
    }

    public byte FTM_SEQ_ActivateBatchMode()
    {
        byte status = QLIB_FTM_SEQ_ActivateBatchMode(handle);
        return status;
    }

    public byte FTM_SEQ_Resize_Commnad_Buffer(UInt16 iNewSize)
    {
        byte status = QLIB_FTM_SEQ_Resize_Commnad_Buffer(handle, iNewSize);
        return status;
    }

    /// <summary>
    /// iFTM_Error_Code carries the FTM-level error separately from the returned status.
    /// </summary>
    public byte FTM_SEQ_CLEAR_QUEUE(ref UInt16 iFTM_Error_Code)
    {
        byte status = QLIB_FTM_SEQ_CLEAR_QUEUE(handle, ref iFTM_Error_Code);
        return status;
    }

    public byte FTM_SECOND_CHAIN_TEST_CALL(byte iMode)
    {
        byte status = QLIB_FTM_SECOND_CHAIN_TEST_CALL(handle, iMode);
        return status;
    }

    public byte FTM_WCDMA_BER_EVENT_STATUS_CLEAR_REQ(ref UInt16 iStatus)
    {
        byte status = QLIB_FTM_WCDMA_BER_EVENT_STATUS_CLEAR_REQ(handle, ref iStatus);
        return status;
    }

    /// <summary>
    /// Takes no mode argument; the value the call writes into the local _mode is not returned.
    /// </summary>
    public byte FTM_WCDMA_START_MODE_REQ()
    {

        byte _mode = 0;
        byte status = 0;
        status = QLIB_FTM_WCDMA_START_MODE_REQ(handle, ref _mode);
        return status;
    }

    public byte FTM_WCDMA_BER_EVENT_STATUS_REQ(byte iEventType, UInt32 iTimeOut_MS, ref UInt16 iStatus)
    {
        byte status = QLIB_FTM_WCDMA_BER_EVENT_STATUS_REQ(handle, iEventType, iTimeOut_MS, ref iStatus);
        return status;
    }

    /// <summary>
    /// iStatus receives the acquisition result, reported separately from the returned QMSL status.
    /// </summary>
    public byte FTM_WCDMA_ACQUIRE_REQ(byte iAcqType, byte iAcqMode, UInt16 iFreq, UInt16 iScrCode, UInt32 iPN_Pos, ref byte iStatus)
    {
        byte status = QLIB_FTM_WCDMA_ACQUIRE_REQ(handle, iAcqType, iAcqMode, iFreq, iScrCode, iPN_Pos, ref iStatus);
        return status;
    }

    /// <summary>
    /// Forwards every uplink and downlink setup argument in declaration order to the V2B native
    /// call.
    /// </summary>
    public byte FTM_WCDMA_RMC_DCH_SETUP_REQ_V2B(byte iRMC_Type,
        byte iUL_MaxTxPwr,
            UInt32 iUL_DPCH_ScrCode,
            Byte iUL_PCA,
            byte iUL_TPC_StepSize,
            UInt16 iDL_PriCPICH_Scr_Code,
            UInt16 iDL_ChanCode,
            byte iBetaC,
            byte iBetaD,
            Int16 iDPCCH_PowerOffset,
            byte n_312,
            byte n_313,
            byte n_315,
            byte t_312,
            byte t_313,
            UInt16 iChannel,
            ref Byte iStatus)

    {
        byte status = QLIB_FTM_WCDMA_RMC_DCH_SETUP_REQ_V2B(handle, iRMC_Type, iUL_MaxTxPwr,
            iUL_DPCH_ScrCode, iUL_PCA, iUL_TPC_StepSize, iDL_PriCPICH_Scr_Code, iDL_ChanCode, iBetaC, iBetaD, iDPCCH_PowerOffset,
            n_312, n_313, n_315, t_312, t_313, iChannel, ref iStatus);
        return status;
    }


    /// <summary>
    /// Adds a timing marker to the sequencer queue, reporting any FTM error through
    /// iFTM_Error_Code.
    /// </summary>
    public byte FTM_SEQ_ADD_TIMING_MARKER(ref UInt16 iFTM_Error_Code)
    {
        byte status = QLIB_FTM_SEQ_ADD_TIMING_MARKER(handle, ref iFTM_Error_Code);
        return status;
    }

    /// <summary>
    /// The wait time is given in microseconds, as the parameter name iWaitTimeInus suggests.
    /// </summary>
    public byte FTM_SEQ_ADD_WAIT(uint iWaitTimeInus, ref UInt16 iFTM_Error_Code)
    {
        byte status = QLIB_FTM_SEQ_ADD_WAIT(handle, iWaitTimeInus, ref iFTM_Error_Code);
        return status;

    }

    }

}
