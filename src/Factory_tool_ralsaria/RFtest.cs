/*
 * Runs non-signalling RF tests on a phone: it loads a cable-loss table, reads per-technology test
 * plans (CDMA, WCDMA, LTE, GSM, GPS) from the XML config named in the form's settings, and walks
 * each band/channel pair of each plan. For every pair it stores the current values in shared
 * public fields (BC, Channel, OLVL, Delay, the spec arrays and so on) and then calls, in a fixed
 * order, a callbox setup hook, a QC_*_Control phone setup routine, a handover hook and a readback
 * hook. The QC_*_Control routines put the phone into its test mode only once, guarded by
 * per-technology counters; the Nonsignal_* methods clear those counters so a new pass, such as a
 * diversity pass after a main pass, sets the phone up again. GETDL and GetFreqFromChannel convert
 * uplink channels to downlink channels and frequencies. Every step reports failure by logging,
 * showing an error code on the form and returning false, and the first false ends the whole pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Threading;
using System.Diagnostics;

using static Factory_tool_ralsaria.QMSLWrapper;
using System.Runtime.InteropServices;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// Keeps one test step's settings in public fields rather than passing them as arguments, so
    /// the virtual hooks and the QC_*_Control methods read whatever the calling Nonsignal_* loop
    /// stored last; a field must therefore be set before the hook that reads it is called.
    /// </summary>
    class RFtest : WorkProcess
    {

        /// <summary>
        /// Fixed capacity of every cable-loss array; a config section with more than 100 entries
        /// makes the array write throw, which InitCableLoss catches and turns into a false result.
        /// </summary>
        const int Max_Count_CableLoss_Freq = 100;
        /// <summary>
        /// Number of entries read from the last MAIN section; the DIV section's entry count is not
        /// recorded in any field.
        /// </summary>
        public int CableLossFreqNumber = 0;
        /// <summary>
        /// The six cable-loss arrays are parallel by index: entry n of Main_Cable_Freq goes with
        /// entry n of Main_Cable_Loss and Main_Cable_Loss_RX, and the Div arrays pair up the same
        /// way.
        /// </summary>
        public double[] Main_Cable_Loss = new double[Max_Count_CableLoss_Freq];
        public double[] Main_Cable_Loss_RX = new double[Max_Count_CableLoss_Freq];
        public double[] Div_Cable_Loss = new double[Max_Count_CableLoss_Freq];
        public double[] Main_Cable_Freq = new double[Max_Count_CableLoss_Freq];
        public double[] Div_Cable_Freq = new double[Max_Count_CableLoss_Freq];
        public double[] Div_Cable_Loss_RX = new double[Max_Count_CableLoss_Freq];

        /// <summary>
        /// ULCH and Band are paired by position: the loops take Band[i] with ULCH[i], so ULCH needs
        /// at least as many entries as Band.
        /// </summary>
        public string[] ULCH;
        public string[] Band;
        /// <summary>
        /// Channel and BC hold the one pair under test; each Nonsignal_* loop sets them right
        /// before the hooks and QC routines, which convert them to numbers, so they must hold plain
        /// numeric text where QC_LTE_Control or QC_GSM_Control parses them.
        /// </summary>
        public string Channel;        
        public string BC;
        /// <summary>
        /// Both resource-block values are converted with Convert.ToByte in QC_LTE_Control, so they
        /// must be whole numbers from 0 to 255.
        /// </summary>
        public string ULStartRB;
        public string ULRBNumber;
        public string OLVL;
        public string ILVL;
        public string Technology;
        public string Modulation;
        public string Count;
        public string BandWidth;
        /// <summary>
        /// Milliseconds passed to Thread.Sleep by QC_LTE_Control and QC_GPS_Control between phone
        /// commands.
        /// </summary>
        public int Delay;
        /// <summary>
        /// TestName, Lowspc, Highspc, Unit and Enable are parallel and are re-allocated for each
        /// config entry, so they only describe the entry currently being run.
        /// </summary>
        public string[] TestName;
        public string[] Lowspc;
        public string[] Highspc;
        public string[] Unit;
        public string ErrorCode;
        public bool[] Enable;
        public string PCL;

        /// <summary>
        /// The CB counters are cleared together with the QC counters when an LTE pass ends.
        /// </summary>
        public int LTEFDDCBtime = 0;
        public int LTETDDCBtime = 0;
        public int GSMCBtime = 0;
        public int WCDMACBtime = 0;
        /// <summary>
        /// A QC counter above zero means the phone is already set up for that technology, so the
        /// matching QC_*_Control returns true at once; resetting it to zero forces a full setup on
        /// the next call.
        /// </summary>
        public int LTEFDDQCtime = 0;
        public int LTETDDQCtime = 0;
        public int GSMQCtime = 0;
        public int WCDMAQCtime = 0;


        /// <summary>
        /// MainTestItemNumber and DivTestItemNumber count Main and Div entries in a section, not
        /// test items; TestItemNumber is the number of TestItem children under the entry being
        /// read.
        /// </summary>
        private int MainTestItemNumber;
        private int DivTestItemNumber;
        private int TestItemNumber;

        /// <summary>
        /// The constructor only hands the form to the base class; all settings arrive later from
        /// the config readers.
        /// </summary>
        public RFtest(Ralsaria rf_form)
            : base(rf_form)
        {

        }

        /// <summary>
        /// Shared status output for the QMSL LTE calls; each call overwrites it, so each check
        /// reads it right after the call it refers to.
        /// </summary>
        public uint bReturnStatus = 0;
        /// <summary>
        /// Filled by the GPS C/No read in QC_GPS_Control and overwritten on each retry, so they
        /// hold the last reading.
        /// </summary>
        public double pCNoValue = 0.0;
        public uint pFreqOffset = 0;
        /// <summary>
        /// Stay null until GPS_test allocates them; QC_GPS_Control writes Result[0] and Result[1],
        /// so it depends on GPS_test having sized Result first.
        /// </summary>
        public string[] Errorcode = null;
        public string[] Result = null;

        /// <summary>
        /// GPS_OLVL is also passed on as the test-mode text in GPS_test's pass/fail call.
        /// </summary>
        public double GPS_OLVL;
        public double GPS_Offset;
        public string GPS_Loss;

        public string CDMA_DRX_OLVL;
        public string CDMA_DRX_Sample;
        public string CDMA_DRX_ILVL;
        public string CDMA_DRX_ALL_OLVL;
        public string CDMA_DRX_Band;
        public string CDMA_DRX_Channel;        
        public int CDMA_DRX_Before_Meas_Delay;
        public string[] CDMA_DRX_TestItemResult;
        public string CDMA_DRX_FCHLVL;
        public string CDMA_DRX_DATARATE;
        public string CDMA_DRX_PILOTLVL;

        public string CDMA_Init_Band;
        public string CDMA_Init_Channel;        
        public string CDMA_Init_OLVL;
        public string CDMA_Init_ILVL;
        public string CDMA_Init_RC;
        public string CDMA_Init_SO;


        /// <summary>
        /// One "ON"/"OFF" string per CDMA measurement; Nonsignal_CDMA sets these for every channel
        /// just before calling CDMA_Meas_ALL.
        /// </summary>
        public struct CDMA_MeasONOFF
        {
            public string MaxPower;
            public string Current;
            public string MinPower;
            public string Standby_OutputPower;
            public string Gated_OutputPower;
            public string RCPA;
            public string Time_Ref;
            public string Quality;
            public string CodeDomain_Power;
            public string OLOP;
            public string OLPC_TimeResponse;
            public string SEM;
            public string OBW;
            public string AccessChan_Probe;
            public string REF_DynRange;
            public string FreError;
        }

        /// <summary>
        /// Holds the raw AvgCount text for each measurement that is switched on.
        /// </summary>
        public struct CDMA_MeasCount
        {
            public string MaxPower;
            public string MinPower;
            public string Standby_OutputPower;
            public string Gated_OutputPower;
            public string RCPA;
            public string Time_Ref;
            public string Quality;
            public string CodeDomain_Power;
            public string OLOP;
            public string OLPC_TimeResponse;
            public string SEM;
            public string OBW;
            public string AccessChan_Probe;
            public string REF_DynRange;
        }

        /// <summary>
        /// Measurement results; the array fields hold one value per sub-result, such as one per
        /// data rate or per output level, and AccessChan_Probe is read up to index 11 when its
        /// limits are built.
        /// </summary>
        public struct CDMA_MeasResult
        {
            public string MaxPower;
            public string Current;
            public string MinPower;
            public string Standby_OutputPower;
            public string Gated_OutputPower;
            public string[] RCPA;
            public string Time_Ref;
            public string FreError;
            public string[] Quality;
            public string CodeDomain_Power;
            public string[] OLOP;
            public string[] OLPC_TimeResponse;
            public string[] SEM;
            public string OBW;
            public string[] AccessChan_Probe;
            public string[] REF_DynRange;
            public string Rho;
            

        }

        /// <summary>
        /// These three structs are replaced with empty values at the start of every band in
        /// Nonsignal_CDMA, so nothing carries over between bands.
        /// </summary>
        public CDMA_MeasONOFF CDMA_TestItemMeas;
        public CDMA_MeasCount CDMA_TestItemCount;
        public  CDMA_MeasResult CDMA_TestItemResult;

        public string CDMA_Band;
        public string CDMA_Channel;        
        public string CDMA_MeasAll_OLVL;
        public string CDMA_MeasAll_ILVL;
        public string CDMA_Min_Power_ILVL;
        public string CDMA_Max_Power_ILVL;
        public string CDMA_OBW_ILVL;
        public string CDMA_Quality_Name;
        public string CDMA_OLPC_TimeRes_Name;
        public string CDMA_SEM_Name;
        public string FER_conf;
        public int CDMA_Before_Meas_Delay;
        /// <summary>
        /// Indexed like the CDMA test items; each entry keeps the raw attribute text, and
        /// comma-separated lists are split only when results are named.
        /// </summary>
        public string[] RunTestItemOLVL;
        public string[] RunTestItemFCHLVL;
        public string[] RunTestItemDATARATE;
        public string[] RunTestItemPILOTLVL;

        /// <summary>
        /// The hooks below do nothing here and return true, so the flows that call them continue
        /// unless a derived class supplies real behaviour.
        /// </summary>
        public virtual bool CDMA_Meas_ALL(int kk) { return true; }

        public virtual bool CallBox_LTE_Ini(string Mode, bool Main) { return true; }

        public virtual bool CallBox_LTE_Read(string Mode) { return true; }

        public virtual bool CallBox_GSM_Read() { return true; }

        public virtual bool QC_GSM_HandOver() { return true; }

        public virtual bool QC_LTE_HandOver(string Mode) { return true; }

        public virtual bool CallBox_GSM_Ini() { return true; }

        public virtual bool CallBox_WCDMA_Ini(bool Main) { return true; }

        public virtual bool QC_WCDMA_HandOver() { return true; }

        public virtual bool CallBox_WCDMA_Read() { return true; }

        public virtual bool GPS_CW_Send() { return true; }

        public virtual bool CallBox_WCDMA_Fake_Ini(bool Main) { return true; }

        /// <summary>
        /// Loads config\cableloss.xml into the parallel frequency/loss arrays. Each CalConfig
        /// section is MAIN or DIV by its first attribute, and each child entry gives frequency, TX
        /// loss and an optional RX loss by attribute position. Any other section kind returns false
        /// immediately, leaving already-read sections in place.
        /// </summary>
        public override bool InitCableLoss()
        {
            int i = 0;
            int j = 0;

            XmlTextReader myXmlTextReader = null;
            // The path is built from the process's current working directory, so the tool has to
            // be started from the folder that holds config.
            string filename = System.Environment.CurrentDirectory + "\\config\\cableloss.xml";
            try
            {
                myXmlTextReader = new XmlTextReader(filename);
                // Each pass handles one CalConfig section; later sections of the same kind
                // overwrite the arrays from index 0.
                while (myXmlTextReader.ReadToFollowing("CalConfig"))
                {
                    // Attributes are taken by position, not by name, so the section kind has to be
                    // the first attribute.
                    myXmlTextReader.MoveToAttribute(0);
                    if (myXmlTextReader.Value == "MAIN")
                    {
                        int mainCount = 0;
                        // Whitespace nodes are neither Element nor EndElement and fall through;
                        // the first EndElement reached ends the section, so entries are expected
                        // as empty elements, since an entry with its own end tag would stop the
                        // scan after that entry.
                        while (myXmlTextReader.Read())
                        {
                            if (myXmlTextReader.NodeType == XmlNodeType.Element)
                            {
                                myXmlTextReader.MoveToAttribute(0);
                                Main_Cable_Freq[mainCount] = Convert.ToDouble(myXmlTextReader.Value);
                                myXmlTextReader.MoveToAttribute(1);
                                Main_Cable_Loss[mainCount] = Convert.ToDouble(myXmlTextReader.Value);

                                // With three attributes the third is a separate RX loss.
                                if (myXmlTextReader.AttributeCount == 3)
                                {
                                    myXmlTextReader.MoveToAttribute(2);
                                    Main_Cable_Loss_RX[mainCount] = Convert.ToDouble(myXmlTextReader.Value);
                                }
                                else
                                {
                                    // Here the reader is still on the second attribute, so the RX
                                    // loss copies the TX loss; for an entry with frequency 900 and
                                    // loss 1.2 both Main_Cable_Loss and Main_Cable_Loss_RX get
                                    // 1.2.
                                    Main_Cable_Loss_RX[mainCount] = Convert.ToDouble(myXmlTextReader.Value);
                                }

                                mainCount++;
                            }
                            else if (myXmlTextReader.NodeType == XmlNodeType.EndElement)
                            {
                                break;
                            }
                        }
                        // Only the MAIN section's entry count is published.
                        CableLossFreqNumber = mainCount;
                    }
                    else if (myXmlTextReader.Value == "DIV")
                    {
                        // The DIV index restarts for each DIV section, mirroring the local
                        // mainCount used for MAIN.
                        j = 0;
                        while (myXmlTextReader.Read())
                        {
                            if (myXmlTextReader.NodeType == XmlNodeType.Element)
                            {
                                myXmlTextReader.MoveToAttribute(0);
                                Div_Cable_Freq[j] = Convert.ToDouble(myXmlTextReader.Value);
                                myXmlTextReader.MoveToAttribute(1);
                                Div_Cable_Loss[j] = Convert.ToDouble(myXmlTextReader.Value);

                                if (myXmlTextReader.AttributeCount == 3)
                                {
                                    myXmlTextReader.MoveToAttribute(2);
                                    Div_Cable_Loss_RX[j] = Convert.ToDouble(myXmlTextReader.Value);
                                }
                                else
                                {
                                    Div_Cable_Loss_RX[j] = Convert.ToDouble(myXmlTextReader.Value);
                                }
                                j++;
                            }
                            else if (myXmlTextReader.NodeType == XmlNodeType.EndElement)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // An unknown section kind stops reading; the finally block still closes
                        // the file.
                        return false;
                    }
                }
            }
            catch (Exception e1)
            {
                // A missing file, a bad number or more than 100 entries all end here: the
                // exception is logged, the "Loss-Conf" code is shown and false is returned.
                m_form.AddStringtoLog(e1.ToString(), MessageType.LOG_ERROR);
                m_form.ShowErrorCode("Loss-Conf");
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                    myXmlTextReader.Close();
            }
            return true;
        }



        /// <summary>
        /// Reads the CDMATest section and, for each enabled band, collects its run items, then for
        /// each listed channel turns the matching measurement flags on, calls CDMA_Meas_ALL and
        /// builds per-result names for the limit checks. Any failure returns false and ends the
        /// whole CDMA pass.
        /// </summary>
        public override bool Nonsignal_CDMA()
        {
            m_form.AddStringtoLog("Start cdma2000 read RF config", MessageType.LOG_NORMAL);
            int chanum = 0, testitemnumber = 0;
            int i = 0,j=0,k=0;
            bool ret = false;
            XmlTextReader myXmlTextReader = null;
            int bandNumber = 0;

            try
            {
                myXmlTextReader = new XmlTextReader(System.Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);

                // The reader only moves forward and each ReadToFollowing searches from the current
                // position to the end of the document, so Main and TestItem elements must appear
                // in exactly the order this method consumes them.
                myXmlTextReader.ReadToFollowing("CDMATest");
                myXmlTextReader.MoveToAttribute("BandNumber");
                bandNumber = Convert.ToInt32(myXmlTextReader.Value);


                // One Main element is read per band; all per-band state is cleared first so values
                // from the previous band cannot leak into this one.
                for (k = 0; k < bandNumber;k++ )
                {
                    CDMA_TestItemMeas =new CDMA_MeasONOFF();
                    CDMA_TestItemCount = new CDMA_MeasCount();
                    CDMA_TestItemResult = new CDMA_MeasResult();
                    CDMA_Max_Power_ILVL = null;
                    CDMA_Min_Power_ILVL = null;
                    CDMA_MeasAll_OLVL = null;
                    CDMA_MeasAll_ILVL = null;
                    // Restores the default wait of 1000 ms before the band's own Delay attribute
                    // replaces it.
                    CDMA_Before_Meas_Delay = 1000;
                    CDMA_Band = null;
                    CDMA_Channel = null;
                    CDMA_Quality_Name = null;
                    CDMA_OLPC_TimeRes_Name = null;
                    CDMA_SEM_Name = null;
                    RunTestItemOLVL = null;
                    RunTestItemFCHLVL = null;
                    RunTestItemDATARATE = null;
                    RunTestItemPILOTLVL = null;



                    myXmlTextReader.ReadToFollowing("Main");
                    myXmlTextReader.MoveToAttribute("Enable");
                    // A disabled band is skipped without reading its TestItem children; the next
                    // ReadToFollowing("Main") simply passes over them.
                    if (myXmlTextReader.Value != "True")
                    {
                        continue;
                    }
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    // This count both sizes the item arrays and sets how many TestItem elements
                    // are read, so it must match the number of TestItem children under this Main,
                    // or the reads drift into the next band's items.
                    testitemnumber = Convert.ToInt32(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    CDMA_Band = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Channel");
                    CDMA_Channel = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("OLVL");
                    CDMA_MeasAll_OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    CDMA_MeasAll_ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    CDMA_Before_Meas_Delay = Convert.ToInt32(myXmlTextReader.Value);


                    // The channel list is comma-separated; for example "1,384,777" yields three
                    // channels, each measured in turn.
                    string[] sArray = CDMA_Channel.Split(',');
                    //计算输入的信道数
                    i = 0;

                    foreach (string cha in sArray)
                    {
                        i++;
                    }

                    // Per-band item arrays, indexed by the item's position under Main; entries for
                    // items that are not run stay null.
                    string[] itemNames = new string[testitemnumber];
                    string[] itemLowSpecs = new string[testitemnumber];
                    string[] itemAvgCounts = new string[testitemnumber];
                    string[] itemHighSpecs = new string[testitemnumber];
                    string[] itemUnits = new string[testitemnumber];
                    string[] itemErrorCodes = new string[testitemnumber];
                    this.RunTestItemOLVL = new string[testitemnumber];
                    this.RunTestItemFCHLVL = new string[testitemnumber];
                    this.RunTestItemDATARATE = new string[testitemnumber];
                    this.RunTestItemPILOTLVL = new string[testitemnumber];

                    for (j = 0; j < testitemnumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Run");
                        // Items whose Run is not "True" leave itemNames[j] null, so they match no
                        // case in the switches below and are skipped for every channel.
                        if (myXmlTextReader.Value != "True")
                        {
                            continue;
                        }
                        myXmlTextReader.MoveToAttribute("Name");
                        itemNames[j] = myXmlTextReader.Value;
                        switch (itemNames[j])
                        {
                            // Only MinPower and MaxPower carry their own input level, stored apart
                            // from the band-wide ILVL.
                            case "MinPower": myXmlTextReader.MoveToAttribute("ILVL"); CDMA_Min_Power_ILVL = myXmlTextReader.Value; break;
                            case "MaxPower": myXmlTextReader.MoveToAttribute("ILVL"); CDMA_Max_Power_ILVL = myXmlTextReader.Value; break;
                        }
                        // Multi-value items hold comma-separated lists that are split per
                        // sub-result below.
                        myXmlTextReader.MoveToAttribute("AvgCount");
                        itemAvgCounts[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        itemLowSpecs[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        itemHighSpecs[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        itemUnits[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("ErrorCode");
                        itemErrorCodes[j] = myXmlTextReader.Value;
                        // MoveToAttribute(string) leaves the reader where it was when the
                        // attribute is missing, so a missing OLVL, FCHLVL, DATARATE or PILOTLVL
                        // would store the previous attribute's text; every item should carry all
                        // of these attributes.
                        myXmlTextReader.MoveToAttribute("OLVL");
                        this.RunTestItemOLVL[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("FCHLVL");
                        this.RunTestItemFCHLVL[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("DATARATE");
                        this.RunTestItemDATARATE[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("PILOTLVL");
                        this.RunTestItemPILOTLVL[j] = myXmlTextReader.Value;
                    }

                    // i holds the channel count worked out above; every channel reuses the same
                    // item list read for the band.
                    for (chanum = 0; chanum < i; chanum++)
                    {

                        // Start time, from the current tick count, for the elapsed time measured
                        // after CDMA_Meas_ALL.
                        TimeSpan tspamea = new TimeSpan(System.DateTime.Now.Ticks);
                        Console.Write("CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "  ");
                        m_form.AddStringtoLog("CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum], MessageType.LOG_NORMAL);


                        // All flags are set to OFF before the enabled items switch theirs back on;
                        // FreError is not in this list, so once Freq_Error sets it ON it stays ON
                        // until the struct is recreated for the next band.
                        this.CDMA_TestItemMeas.MaxPower = "OFF";
                        this.CDMA_TestItemMeas.MinPower = "OFF";
                        this.CDMA_TestItemMeas.Standby_OutputPower = "OFF";
                        this.CDMA_TestItemMeas.Gated_OutputPower = "OFF";
                        this.CDMA_TestItemMeas.RCPA = "OFF";
                        this.CDMA_TestItemMeas.Time_Ref = "OFF";
                        this.CDMA_TestItemMeas.Quality = "OFF";
                        this.CDMA_TestItemMeas.CodeDomain_Power = "OFF";
                        this.CDMA_TestItemMeas.OLOP = "OFF";
                        this.CDMA_TestItemMeas.OLPC_TimeResponse = "OFF";
                        this.CDMA_TestItemMeas.OBW = "OFF";
                        this.CDMA_TestItemMeas.SEM = "OFF";
                        this.CDMA_TestItemMeas.AccessChan_Probe = "OFF";
                        this.CDMA_TestItemMeas.REF_DynRange = "OFF";
                        this.CDMA_TestItemMeas.Current = "OFF";

                        for (j = 0; j < testitemnumber; j++)
                        {
                            switch (itemNames[j])
                            {
                                // Current also switches MaxPower on and takes the MaxPower count
                                // slot; when both Current and MaxPower run, the item listed later
                                // decides the count.
                                case "Current":
                                    this.CDMA_TestItemMeas.Current = "ON";
                                    this.CDMA_TestItemMeas.MaxPower = "ON";
                                    CDMA_TestItemCount.MaxPower = itemAvgCounts[j]; break;
                                case "Freq_Error": this.CDMA_TestItemMeas.FreError = "ON"; break;
                                case "MaxPower":
                                    this.CDMA_TestItemMeas.MaxPower = "ON";
                                    CDMA_TestItemCount.MaxPower = itemAvgCounts[j]; break;
                                case "MinPower":
                                    this.CDMA_TestItemMeas.MinPower = "ON";
                                    CDMA_TestItemCount.MinPower = itemAvgCounts[j]; break;
                                case "Standby_OutputPower":
                                    this.CDMA_TestItemMeas.Standby_OutputPower = "ON";
                                    CDMA_TestItemCount.Standby_OutputPower = itemAvgCounts[j]; break;
                                case "Gated_OutputPower":
                                    this.CDMA_TestItemMeas.Gated_OutputPower = "ON";
                                    CDMA_TestItemCount.Gated_OutputPower = itemAvgCounts[j]; break;
                                case "RCPA":
                                    this.CDMA_TestItemMeas.RCPA = "ON";
                                    CDMA_TestItemCount.RCPA = itemAvgCounts[j]; break;
                                case "Time_Ref":
                                    this.CDMA_TestItemMeas.Time_Ref = "ON";
                                    CDMA_TestItemCount.Time_Ref = itemAvgCounts[j]; break;
                                case "Quality":
                                    this.CDMA_TestItemMeas.Quality = "ON";
                                    CDMA_TestItemCount.Quality = itemAvgCounts[j]; break;
                                case "CodeDomain_Power":
                                    this.CDMA_TestItemMeas.CodeDomain_Power = "ON";
                                    CDMA_TestItemCount.CodeDomain_Power = itemAvgCounts[j]; break;
                                case "OLOP":
                                    this.CDMA_TestItemMeas.OLOP = "ON";
                                    CDMA_TestItemCount.OLOP = itemAvgCounts[j]; break;
                                case "OLPC_TimeResponse":
                                    this.CDMA_TestItemMeas.OLPC_TimeResponse = "ON";
                                    CDMA_TestItemCount.OLPC_TimeResponse = itemAvgCounts[j]; break;
                                // The ACPR item drives the SEM flag and count.
                                case "ACPR":
                                    this.CDMA_TestItemMeas.SEM = "ON";
                                    CDMA_TestItemCount.SEM = itemAvgCounts[j]; break;
                                case "OBW":
                                    this.CDMA_TestItemMeas.OBW = "ON";
                                    CDMA_TestItemCount.OBW = itemAvgCounts[j]; break;
                                case "AccessChan_Probe":
                                    this.CDMA_TestItemMeas.AccessChan_Probe = "ON";
                                    CDMA_TestItemCount.AccessChan_Probe = itemAvgCounts[j]; break;
                                case "REF_DynRange":
                                    this.CDMA_TestItemMeas.REF_DynRange = "ON";
                                    CDMA_TestItemCount.REF_DynRange = itemAvgCounts[j]; break;
                            }
                        }

                        // The channel's index, not its number, is passed, so CDMA_Meas_ALL has to
                        // look the channel up in its own copy of the list; a false result ends the
                        // whole CDMA pass.
                        ret = CDMA_Meas_ALL(chanum);
                        if (ret == false) return false;

                        // Duration() makes the difference positive; the elapsed time is kept as
                        // seconds in text form.
                        TimeSpan tspame = new TimeSpan(System.DateTime.Now.Ticks);
                        TimeSpan et = tspame.Subtract(tspamea).Duration();
                        string mea_time = et.TotalSeconds.ToString();

                        for (j = 0; j < testitemnumber; j++)
                        {
                            // iPT starts false for each item, and each case below returns false
                            // from the method while it is false; lowsp, highsp and units are
                            // scratch arrays that the Split calls replace.
                            bool iPT = false;
                            string[] lowsp = new string[20];
                            string[] highsp = new string[20];
                            string[] units = new string[20];
                            // Base result name; with Band "0", channel "384" and item MaxPower it
                            // becomes CDMA_Band0_ULCH384_MaxPower, and the multi-value cases
                            // replace the suffix per sub-result.
                            string resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_" + itemNames[j];
                            switch (itemNames[j])
                            {

                                case "MaxPower": if (iPT == false) return false; break;
                                case "MinPower": if (iPT == false) return false; break;
                                case "Current": if (iPT == false) return false; break;
                                case "Standby_OutputPower": if (iPT == false) return false; break;
                                case "Gated_OutputPower": if (iPT == false) return false; break;
                                case "Time_Ref": if (iPT == false) return false; break;
                                case "RCPA":
                                    // RCPA gets one sub-result per data rate in the item's
                                    // DATARATE list, named with a _Datarate suffix, with LowSpec
                                    // and HighSpec split into matching lists.
                                    string[] datarateRCP = RunTestItemDATARATE[j].Split(',');
                                    lowsp = itemLowSpecs[j].Split(',');
                                    highsp = itemHighSpecs[j].Split(',');
                                    for (int datacnt = 0; datacnt < datarateRCP.Length; datacnt++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_Datarate" + datarateRCP[datacnt];
                                        if (iPT == false) return false;
                                    }
                                    break;
                                case "Quality":
                                    // Quality sub-results take their names from the
                                    // comma-separated CDMA_Quality_Name list.
                                    string[] qualityName = CDMA_Quality_Name.Split(',');

                                    for (int qualitycnt = 0; qualitycnt < qualityName.Length; qualitycnt++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_" + qualityName[qualitycnt];
                                        lowsp = itemLowSpecs[j].Split(',');
                                        highsp = itemHighSpecs[j].Split(',');
                                        units = itemUnits[j].Split(',');
                                        if (iPT == false) return false;
                                    }
                                    break;
                                case "CodeDomain_Power": if (iPT == false) return false; break;
                                case "OLPC_TimeResponse":
                                    // OLPC time-response sub-results are named from
                                    // CDMA_OLPC_TimeRes_Name with a _TimeResponse prefix.
                                    string[] timeRes = CDMA_OLPC_TimeRes_Name.Split(',');

                                    for (int trcnt = 0; trcnt < timeRes.Length; trcnt++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_TimeResponse" + timeRes[trcnt];
                                        lowsp = itemLowSpecs[j].Split(',');
                                        highsp = itemHighSpecs[j].Split(',');
                                        if (iPT == false) return false;
                                    }
                                    break;
                                case "OLOP":
                                    // OLOP gets one sub-result per output level in the item's OLVL
                                    // list, named _OLVL followed by that level.
                                    string[] olvls = RunTestItemOLVL[j].Split(',');

                                    for (int olvlcnt = 0; olvlcnt < olvls.Length; olvlcnt++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_OLVL" + olvls[olvlcnt];
                                        lowsp = itemLowSpecs[j].Split(',');
                                        highsp = itemHighSpecs[j].Split(',');
                                        if (iPT == false) return false;
                                    }
                                    break;
                                case "OBW": if (iPT == false) return false; break;
                                case "SEM":
                                    // SEM sub-results take their names from CDMA_SEM_Name, with
                                    // units and limits split per entry.
                                    string[] semNames = CDMA_SEM_Name.Split(',');

                                    for (int semcnt = 0; semcnt < semNames.Length; semcnt++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_" + semNames[semcnt];
                                        units = itemUnits[j].Split(',');
                                        lowsp = itemLowSpecs[j].Split(',');
                                        highsp = itemHighSpecs[j].Split(',');
                                        if (iPT == false) return false;
                                    }
                                    break;
                                case "AccessChan_Probe":
                                    lowsp = itemLowSpecs[j].Split(',');
                                    highsp = itemHighSpecs[j].Split(',');
                                    // These two values are the first probe result plus and minus
                                    // 1.2.
                                    string APAC_temp1 = Convert.ToString(Convert.ToDouble(CDMA_TestItemResult.AccessChan_Probe[0]) + 1.2);
                                    string APAC_temp2 = Convert.ToString(Convert.ToDouble(CDMA_TestItemResult.AccessChan_Probe[0]) - 1.2);

                                    // Fourteen slots so the second-stage limits can be indexed by
                                    // result number; only indices 5 to 13 are filled.
                                    string[] lowspN = new string[14];
                                    string[] highspN = new string[14];
                                    // The first five probe results are reported as Test1_NO.1 to
                                    // Test1_NO.5.
                                    for (int APAC_i = 0; APAC_i < 5; APAC_i++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_Test1_NO." + (APAC_i + 1).ToString();
                                        if (iPT == false) return false;
                                    }
                                    for (int APAC_i = 5; APAC_i < 14; APAC_i++)
                                    {
                                        // Results 5, 8 and 11 are limited against the first probe
                                        // plus LowSpec[1]/HighSpec[1]; the others use an earlier
                                        // probe plus LowSpec[2] or [3]: result 6 uses probe 5 with
                                        // offset 2, result 7 uses probe 5 with offset 3, results 9
                                        // and 10 use probe 8, and results 12 and 13 use probe 11.
                                        if (APAC_i % 3 == 2)
                                        {
                                            lowspN[APAC_i] = Convert.ToString(Convert.ToDouble(CDMA_TestItemResult.AccessChan_Probe[0]) + Convert.ToDouble(lowsp[APAC_i % 3 - 1]));
                                            highspN[APAC_i] = Convert.ToString(Convert.ToDouble(CDMA_TestItemResult.AccessChan_Probe[0]) + Convert.ToDouble(highsp[APAC_i % 3 - 1]));
                                        }

                                        else
                                        {
                                            lowspN[APAC_i] = Convert.ToString(Convert.ToDouble(CDMA_TestItemResult.AccessChan_Probe[APAC_i - 1 - (APAC_i % 3)]) + Convert.ToDouble(lowsp[2 + (APAC_i % 3)]));
                                            highspN[APAC_i] = Convert.ToString(Convert.ToDouble(CDMA_TestItemResult.AccessChan_Probe[APAC_i - 1 - (APAC_i % 3)]) + Convert.ToDouble(highsp[2 + (APAC_i % 3)]));
                                        }



                                        // Second-stage results are numbered Test2_NO.6 to
                                        // Test2_NO.14.
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_Test2_NO." + (APAC_i + 1).ToString();
                                        if (iPT == false) return false;
                                    }
                                    break;
                                case "REF_DynRange":
                                    // REF_DynRange is named per output level in the same way as
                                    // OLOP.
                                    string[] olvlsREF = RunTestItemOLVL[j].Split(',');

                                    for (int olvlcnt = 0; olvlcnt < olvlsREF.Length; olvlcnt++)
                                    {
                                        resultName = "CDMA_Band" + CDMA_Band + "_ULCH" + sArray[chanum] + "_OLVL" + olvlsREF[olvlcnt];

                                        lowsp = itemLowSpecs[j].Split(',');
                                        highsp = itemHighSpecs[j].Split(',');
                                        if (iPT == false) return false;
                                    }
                                    break;
                            }


                        }

                    }
                }
            }
            catch (System.Exception e1)
            {
                // Any exception, such as a bad number or a missing section, is logged and the pass
                // returns false; no error code is shown here.
                m_form.AddStringtoLog(e1.ToString(), MessageType.LOG_ERROR);
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                {
                    myXmlTextReader.Close();

                }

            }
            return true;

        }

        /// <summary>
        /// Reads the WCDMATest_Fake section: each Main entry only configures the callbox through
        /// CallBox_WCDMA_Fake_Ini for every band/channel pair, without phone setup, while each Div
        /// entry runs the full callbox, phone setup, handover and readback sequence on the
        /// diversity chain.
        /// </summary>
        public override bool Nonsignal_WCDMA_Fake()
        {
            m_form.AddStringtoLog("Start WCDMA read RF config", MessageType.LOG_NORMAL);
            XmlTextReader myXmlTextReader = null;
            try
            {
                myXmlTextReader = new XmlTextReader(System.Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);

                myXmlTextReader.ReadToFollowing("WCDMATest_Fake");
                myXmlTextReader.MoveToAttribute("MainTestItemNumber");
                // Convert.ToInt16 throws for values outside -32768..32767, which ends in the catch
                // below.
                this.MainTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("DivTestItemNumber");
                this.DivTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);

                int k = 0;
                string Channelcontext;


                for (k = 0; k < MainTestItemNumber; k++)
                {

                    // Main entries in this section have no TestItem children; the single spec is
                    // read from the Main element's own attributes.
                    this.TestItemNumber = 1;
                    myXmlTextReader.ReadToFollowing("Main");
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');

                    // The reader is still on the Channel attribute, so this tests the raw channel
                    // text for the stepped-range form.
                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];

                        // z1 and z2 mark the first and last underscores of the first token, which
                        // frame the step size.
                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        // Remove(z2, 8) drops eight characters from the last underscore, so that
                        // tail must be exactly eight characters long; then everything up to the
                        // first underscore is dropped; a token such as every_10_ followed by seven
                        // more characters leaves "10".
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        // The start value is already the first entry; with start 100, end 130 and
                        // step 10 the list becomes "100,110,120,130". The step must be positive
                        // for the loop to reach the end value.
                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        // The raw Band attribute is repeated once per generated channel, so the
                        // pairing loop has one band for each channel.
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }

                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    // TestItemNumber was fixed to 1 above, so this check never skips an entry in
                    // this loop.
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    // The only item name is the entry's Technology value.
                    TestName[0] = this.Technology;
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    myXmlTextReader.MoveToAttribute("HighSpec");
                    this.Highspc[0] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("LowSpec");
                    this.Lowspc[0] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Unit");
                    this.Unit[0] = myXmlTextReader.Value;

                    // Band decides how many pairs run; with Band "1,1" and Channel
                    // "9612,9750,9888" two pairs run and the third channel is ignored, while a
                    // shorter channel list makes the indexing throw into the catch.
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        // Main entries here stop after the callbox setup; QC_WCDMA_Control and the
                        // readback are not called for them.
                        if (CallBox_WCDMA_Fake_Ini(true) == false)
                            return false;
                    }


                }

                // The diversity entries set the phone up again, on its diversity chain.
                WCDMAQCtime = 0;
                // Diversity entries are read after all Main entries, so the config must list them
                // later in the document.
                for (k = 0; k < DivTestItemNumber; k++)
                {
                    myXmlTextReader.ReadToFollowing("Div");
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    // Unlike the Main entries above, each Div entry states its own number of
                    // TestItem children.
                    this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');

                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];

                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }

                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    this.Enable = new bool[TestItemNumber];


                    // Each TestItem fills one slot of the parallel spec arrays; Enable is true
                    // only for a Run value of exactly "True".
                    for (int j = 0; j < TestItemNumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Name");
                        this.TestName[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        this.Highspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        this.Lowspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        this.Unit[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Run");
                        if (myXmlTextReader.Value == "True")
                            this.Enable[j] = true;
                        else this.Enable[j] = false;



                    }
                    // For each pair the callbox is set up for diversity, the phone is put on its
                    // diversity chain (only on the first pair, because of WCDMAQCtime), then the
                    // handover and readback hooks run; any false ends the pass.
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        if (CallBox_WCDMA_Ini(false) == false)
                            return false;
                        if (QC_WCDMA_Control(false) == false)
                            return false;
                        if (QC_WCDMA_HandOver() == false)
                            return false;
                        if (CallBox_WCDMA_Read() == false)
                            return false;
                    }
                }
            }
            catch (System.Exception e1)
            {
                // Exceptions are logged and reported with the "GSM-Comm" code, and the pass
                // returns false.
                m_form.AddStringtoLog(e1.ToString(), MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GSM-Comm");
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                {
                    myXmlTextReader.Close();

                }

            }
            return true;
        }

        /// <summary>
        /// Reads the WCDMATest section and runs every Main entry on the phone's main chain, then
        /// every Div entry on its diversity chain, each pair going through callbox setup, one-time
        /// phone setup, handover and readback.
        /// </summary>
        public override bool Nonsignal_WCDMA()
        {
            m_form.AddStringtoLog("Start WCDMA read RF config", MessageType.LOG_NORMAL);
            XmlTextReader myXmlTextReader = null;
            try
            {
                myXmlTextReader = new XmlTextReader(System.Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);

                myXmlTextReader.ReadToFollowing("WCDMATest");
                myXmlTextReader.MoveToAttribute("MainTestItemNumber");
                // Counts of Main and Div entries, read from the WCDMATest element's attributes.
                this.MainTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("DivTestItemNumber");
                this.DivTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);

                int k = 0;
                string Channelcontext;


                // The main entries set the phone up again, on its main chain.
                WCDMAQCtime = 0;
                for (k = 0; k < MainTestItemNumber; k++)
                {
                    myXmlTextReader.ReadToFollowing("Main");
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    // Each entry states how many TestItem children follow it, and exactly that
                    // many are read.
                    this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');

                    // Stepped channel ranges are expanded here in the same way as in
                    // Nonsignal_WCDMA_Fake.
                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];

                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }

                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    // An entry with zero or fewer items is skipped after its attributes are read,
                    // so no callbox or phone calls run for its channels.
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    this.Enable = new bool[TestItemNumber];


                    for (int j = 0; j < TestItemNumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Name");
                        this.TestName[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        this.Highspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        this.Lowspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        this.Unit[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Run");
                        // Enable is true only for a Run value of exactly "True"; any other text,
                        // including "true", disables the item.
                        if (myXmlTextReader.Value == "True")
                            this.Enable[j] = true;
                        else this.Enable[j] = false;



                    }
                    // Each pair runs the four steps in this order; QC_WCDMA_Control only acts on
                    // the first pair of the pass because it sets WCDMAQCtime.
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        // true selects the main chain in both the callbox hook and the phone
                        // setup.
                        if (CallBox_WCDMA_Ini(true) == false)
                            return false;
                        if (QC_WCDMA_Control(true) == false)
                            return false;
                        if (QC_WCDMA_HandOver() == false)
                            return false;
                        if (CallBox_WCDMA_Read() == false)
                            return false;
                    }


                }

                // The diversity entries set the phone up again, on its diversity chain.
                WCDMAQCtime = 0;
                for (k = 0; k < DivTestItemNumber; k++)
                {
                    myXmlTextReader.ReadToFollowing("Div");
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    // Diversity entries repeat the Main layout but select the diversity chain with
                    // false.
                    this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');

                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];

                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }

                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    this.Enable = new bool[TestItemNumber];


                    for (int j = 0; j < TestItemNumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Name");
                        this.TestName[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        this.Highspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        this.Lowspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        this.Unit[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Run");
                        if (myXmlTextReader.Value == "True")
                            this.Enable[j] = true;
                        else this.Enable[j] = false;



                    }
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        // The callbox hook and QC_WCDMA_Control both get false here, so the phone
                        // is set to WCDMADIV on the first diversity pair.
                        if (CallBox_WCDMA_Ini(false) == false)
                            return false;
                        if (QC_WCDMA_Control(false) == false)
                            return false;
                        if (QC_WCDMA_HandOver() == false)
                            return false;
                        if (CallBox_WCDMA_Read() == false)
                            return false;
                    }
                }
            }
            catch (System.Exception e1)
            {
                m_form.AddStringtoLog(e1.ToString(), MessageType.LOG_ERROR);
                // Failures are logged and reported with the "GSM-Comm" code before returning
                // false.
                m_form.ShowErrorCode("GSM-Comm");
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                {
                    myXmlTextReader.Close();

                }

            }
            return true;

        }

        /// <summary>
        /// Reads the LTE section for the given mode and runs each Main entry on the main receive
        /// chain, then each Div entry on the diversity chain, stopping the LTE non-signalling
        /// session after each group.
        /// </summary>
        public override bool Nonsignal_LTE(string Mode)
        {
            m_form.AddStringtoLog("Start LTE read RF config", MessageType.LOG_NORMAL);
            XmlTextReader myXmlTextReader = null;
            try
            {
                myXmlTextReader = new XmlTextReader(System.Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);

                // The section name is built from the mode, so "FDD" reads LTEFDDTest and "TDD"
                // reads LTETDDTest.
                myXmlTextReader.ReadToFollowing("LTE" + Mode + "Test");
                myXmlTextReader.MoveToAttribute("MainTestItemNumber");
                this.MainTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("DivTestItemNumber");
                this.DivTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);

                int k = 0;
                string Channelcontext;


                for (k = 0; k < MainTestItemNumber; k++)
                {
                    myXmlTextReader.ReadToFollowing("Main");
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');

                    // Stepped channel ranges are expanded here in the same way as in the WCDMA
                    // readers.
                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];
                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }

                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    // LTE entries also carry bandwidth, uplink resource-block placement and
                    // modulation, which the LTE hooks and QC_LTE_Control read from the shared
                    // fields.
                    myXmlTextReader.MoveToAttribute("BandWidth");
                    this.BandWidth = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ULStartRB");
                    this.ULStartRB = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ULRBNumber");
                    this.ULRBNumber = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Modulation");
                    this.Modulation = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    // An entry with zero or fewer items is skipped; if it is the last Main entry,
                    // the stop block below is not reached for the main pass.
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    this.Enable = new bool[TestItemNumber];


                    for (int j = 0; j < TestItemNumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Name");
                        this.TestName[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        this.Highspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        this.Lowspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        this.Unit[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Run");
                        if (myXmlTextReader.Value == "True")
                            this.Enable[j] = true;
                        else this.Enable[j] = false;
                    }
                    // For each pair: callbox setup, phone setup (full only while the mode's QC
                    // counter is zero), handover, then readback; any false ends the LTE pass.
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        if (CallBox_LTE_Ini(Mode, true) == false)
                            return false;
                        if (QC_LTE_Control(Mode, true) == false)
                            return false;
                        if (QC_LTE_HandOver(Mode) == false)
                            return false;
                        if (CallBox_LTE_Read(Mode) == false)
                            return false;
                    }

                    // After the last Main entry, with aging off, the counters are cleared and the
                    // session stopped, so the diversity pass starts from a fresh setup.
                    if (k == MainTestItemNumber - 1)
                    {
                        if (m_form.Config_Parameter.Aging_Enable == false)
                        {
                            LTEFDDCBtime = 0;
                            LTEFDDQCtime = 0;
                            LTETDDCBtime = 0;
                            LTETDDQCtime = 0;
                            // Only status 0 counts as success for this stop, while the stops
                            // elsewhere also accept 2.
                            m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
                            if (bReturnStatus != 0)
                            {
                                m_form.AddStringtoLog("stop LTE fail", MessageType.LOG_ERROR);
                                m_form.ShowErrorCode("LTE-Stop");
                                return false;
                            }
                        }
                    }

                }

                // With aging on, the counters were not cleared after the main pass, so
                // QC_LTE_Control returns at once for these entries and does not switch the receive
                // chain.
                for (k = 0; k < DivTestItemNumber; k++)
                {
                    myXmlTextReader.ReadToFollowing("Div");
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    // Each Div entry states its own number of TestItem children, read exactly as
                    // for Main entries.
                    this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');

                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];

                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }

                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("BandWidth");
                    this.BandWidth = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ULStartRB");
                    this.ULStartRB = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ULRBNumber");
                    this.ULRBNumber = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Modulation");
                    this.Modulation = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    this.Enable = new bool[TestItemNumber];


                    for (int j = 0; j < TestItemNumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Name");
                        this.TestName[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        this.Highspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        this.Lowspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        this.Unit[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Run");
                        if (myXmlTextReader.Value == "True")
                            this.Enable[j] = true;
                        else this.Enable[j] = false;



                    }
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        // false selects the diversity chain in both the callbox hook and
                        // QC_LTE_Control.
                        if (CallBox_LTE_Ini(Mode, false) == false)
                            return false;
                        if (QC_LTE_Control(Mode, false) == false)
                            return false;
                        if (QC_LTE_HandOver(Mode) == false)
                            return false;
                        if (CallBox_LTE_Read(Mode) == false)
                            return false;
                    }
                    // After the last Div entry the counters are always cleared and the session is
                    // stopped twice, each stop accepting status 0 or 2.
                    if (k == DivTestItemNumber - 1)
                    {
                        LTEFDDCBtime = 0;
                        LTEFDDQCtime = 0;
                        LTETDDCBtime = 0;
                        LTETDDQCtime = 0;
                        m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
                        if (bReturnStatus != 0 && bReturnStatus != 2)
                        {
                            m_form.AddStringtoLog("stop LTE fail", MessageType.LOG_ERROR);
                            m_form.ShowErrorCode("LTE-Stop");
                            return false;
                        }
                        m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
                        if (bReturnStatus != 0 && bReturnStatus != 2)
                        {
                            m_form.AddStringtoLog("stop LTE fail", MessageType.LOG_ERROR);
                            m_form.ShowErrorCode("LTE-Stop");
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception e1)
            {
                m_form.AddStringtoLog(e1.ToString(), MessageType.LOG_ERROR);
                // Failures are logged and reported with the "LTE-Powe" code before returning
                // false.
                m_form.ShowErrorCode("LTE-Powe");
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                {
                    myXmlTextReader.Close();

                }

            }
            return true;
        }

        /// <summary>
        /// Reads the GSMTest section and runs each Main entry's band/channel pairs through callbox
        /// setup, one-time phone setup, handover and readback, then closes the BER session after
        /// the last entry unless aging is on. There is no diversity pass for GSM.
        /// </summary>
        public override bool Nonsignal_GSM()
        {
            m_form.AddStringtoLog("Start GSM read RF config", MessageType.LOG_NORMAL);
            XmlTextReader myXmlTextReader = null;
            try
            {
                myXmlTextReader = new XmlTextReader(System.Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);

                myXmlTextReader.ReadToFollowing("GSMTest");
                // On this element TestItemNumber counts the Main entries; each Main then has its
                // own TestItemNumber for its items.
                myXmlTextReader.MoveToAttribute("TestItemNumber");
                this.MainTestItemNumber = Convert.ToInt16(myXmlTextReader.Value);

                int k = 0;
                string Channelcontext;
                for (k = 0; k < MainTestItemNumber; k++)
                {
                    myXmlTextReader.ReadToFollowing("Main");
                    myXmlTextReader.MoveToAttribute("TestItemNumber");
                    this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                    myXmlTextReader.MoveToAttribute("Band");
                    this.Band = (myXmlTextReader.Value).Split(',');
                    myXmlTextReader.MoveToAttribute("Channel");
                    this.ULCH = (myXmlTextReader.Value).Split(',');
                    // Stepped channel ranges are expanded here in the same way as in the other
                    // readers.
                    if (myXmlTextReader.Value.Contains("every"))
                    {
                        Channelcontext = myXmlTextReader.Value;
                        string[] Str1 = Channelcontext.Split(',');
                        Channelcontext = Str1[1];                       

                        int z1 = Str1[0].IndexOf('_');
                        int z2 = Str1[0].LastIndexOf('_');
                        string everyNum = Str1[0].Remove(z2, 8);
                        everyNum = everyNum.Remove(0, z1 + 1);

                        int num = Convert.ToInt32(Str1[1]) + Convert.ToInt16(everyNum);
                        for (; num <= Convert.ToInt32(Str1[2]); num = num + Convert.ToInt16(everyNum))
                        {
                            Channelcontext = Channelcontext + "," + Convert.ToString(num);
                        }
                        this.ULCH = Channelcontext.Split(',');
                        this.Band = new string[ULCH.Length];
                        myXmlTextReader.MoveToAttribute("Band");
                        for (z1 = 0; z1 < ULCH.Length; z1++)
                        {
                            this.Band[z1] = (myXmlTextReader.Value);
                        }
                    }
                    myXmlTextReader.MoveToAttribute("OLVL");
                    this.OLVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ILVL");
                    this.ILVL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Delay");
                    this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                    // PCL is stored as raw text for the GSM hooks; only GSM entries read it.
                    myXmlTextReader.MoveToAttribute("PCL");
                    this.PCL = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("AvgCount");
                    this.Count = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Technology");
                    this.Technology = myXmlTextReader.Value;
                    // An entry with zero or fewer items is skipped before any GSM calls run.
                    if (TestItemNumber <= 0) { continue; }
                    this.TestName = new string[TestItemNumber];
                    this.Lowspc = new string[TestItemNumber];
                    this.Highspc = new string[TestItemNumber];
                    this.Unit = new string[TestItemNumber];
                    this.Enable = new bool[TestItemNumber];


                    for (int j = 0; j < TestItemNumber; j++)
                    {
                        myXmlTextReader.ReadToFollowing("TestItem");
                        myXmlTextReader.MoveToAttribute("Name");
                        this.TestName[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("HighSpec");
                        this.Highspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("LowSpec");
                        this.Lowspc[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Unit");
                        this.Unit[j] = myXmlTextReader.Value;
                        myXmlTextReader.MoveToAttribute("Run");
                        if (myXmlTextReader.Value == "True")
                            this.Enable[j] = true;
                        else this.Enable[j] = false;
                    }
                    // QC_GSM_Control assigns the BCCH only for the first pair of the run; later
                    // pairs depend on the handover hook, because GSMQCtime stays above zero.
                    for (int loopi = 0; loopi < Band.Length; loopi++)
                    {
                        this.BC = Band[loopi];
                        this.Channel = ULCH[loopi];
                        if (CallBox_GSM_Ini() == false)
                            return false;
                        if (QC_GSM_Control() == false)
                            return false;
                        if (QC_GSM_HandOver() == false)
                            return false;
                        if (CallBox_GSM_Read() == false)
                            return false;
                    }

                    // The session is stopped only after the last entry and only with aging off;
                    // GSMQCtime is not cleared in this method.
                    if (k == MainTestItemNumber - 1)
                    {
                        if (m_form.Config_Parameter.Aging_Enable == false)
                        {
                            // For the GSM QMSL calls a return of 1 means success.
                            if (m_qmsl.FTM_GSM_BER_StopSession() != 1)
                            {
                                m_form.AddStringtoLog("GSM stop fail", MessageType.LOG_ERROR);
                                m_form.ShowErrorCode("GSM-Stop");
                                return false;
                            }
                            m_form.AddStringtoLog("GSM stop pass", MessageType.LOG_NORMAL);
                        }

                    }
                }
            }


            catch (System.Exception e1)
            {
                m_form.AddStringtoLog(e1.ToString(), MessageType.LOG_ERROR);
                // Failures are logged and reported with the "GSM-Comm" code before returning
                // false.
                m_form.ShowErrorCode("GSM-Comm");
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                {
                    myXmlTextReader.Close();

                }

            }
            return true;
        }
        /// <summary>
        /// Puts the phone into GSM BER test mode, opens a session, assigns the BCCH to the current
        /// BC and Channel and sets the loopback type, with each call required to return 1. It does
        /// this once while GSMQCtime is zero and then returns true without acting.
        /// </summary>
        public bool QC_GSM_Control()
        {
            if (GSMQCtime > 0)
                return true;
            // Each failed step shows its own error code so the operator can tell which setup stage
            // failed.
            if (m_qmsl.FTMSetModeID("GSMBER") == false)
            {
                m_form.AddStringtoLog("GSM -non-signal start  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GSM-Star");
                return false;
            }
            m_form.AddStringtoLog("GSM -non-signal start  pass", MessageType.LOG_NORMAL);

            // The session is started with the argument 10000 as passed here.
            if (m_qmsl.FTM_GSM_BER_StartSession(10000) != 1)
            {
                m_form.AddStringtoLog("GSM -non-signal start session  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GSM-Sess");
                return false;
            }
            m_form.AddStringtoLog("GSM -non-signal start session  pass", MessageType.LOG_NORMAL);

            // Channel is converted to UInt16, so a non-numeric value or one above 65535 throws,
            // and the caller's catch reports the failure.
            if (m_qmsl.FTM_GSM_BER_AssignBCCH(Convert.ToUInt16(this.Channel), this.BC) != 1)
            {
                m_form.AddStringtoLog("GSM -non-signal FTM_GSM_BER_AssignBCCH  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GSM-Band");
                return false;
            }
            m_form.AddStringtoLog("GSM -non-signal FTM_GSM_BER_AssignBCCH  pass", MessageType.LOG_NORMAL);


            // The loopback type is fixed at 3 for every GSM run.
            if (m_qmsl.FTM_GSM_ConfigLoopbackType(3) != 1)
            {
                m_form.AddStringtoLog("GSM -non-signal FTM_GSM_ConfigLoopbackType fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GSM-Loop");
                return false;
            }
            m_form.AddStringtoLog("GSM -non-signal FTM_GSM_ConfigLoopbackType pass", MessageType.LOG_NORMAL);
            // Marks GSM setup as done so later pairs skip straight to the handover hook.
            GSMQCtime++;
            return true;
        }

        /// <summary>
        /// Sets the phone's WCDMA non-signalling mode for the main or diversity chain, then sends
        /// two RMC DCH TFCS configuration requests, each required to return 1.
        /// </summary>
        public bool QC_WCDMA_Control(bool Main)
        {

            // WCDMA setup runs only once while WCDMAQCtime is above zero; the main and the
            // diversity entries each clear it first, so each sets up its own chain.
            if (WCDMAQCtime > 0)
                return true;
            // Main and diversity differ only in the mode ID and the argument, 0 or 1, passed to
            // FTM_SECOND_CHAIN_TEST_CALL.
            if (Main == true)
            {
                if (m_qmsl.FTMSetModeID("WCDMA") == false)
                {
                    m_form.AddStringtoLog("WCDMA -non-signal start  fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("WCDMA-Star");
                    return false;
                }
                m_form.AddStringtoLog("WCDMA -non-signal start  pass", MessageType.LOG_NORMAL);
                if (m_qmsl.FTM_SECOND_CHAIN_TEST_CALL(0) != 1)
                {
                    m_form.AddStringtoLog("WCDMA FTM_SECOND_CHAIN_TEST_CALL  fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("WCDMA-PRXS");
                    return false;
                }
                m_form.AddStringtoLog("WCDMA -non-signal FTM_SECOND_CHAIN_TEST_CALL pass", MessageType.LOG_NORMAL);
            }
            else
            {
                if (m_qmsl.FTMSetModeID("WCDMADIV") == false)
                {
                    m_form.AddStringtoLog("WCDMA -non-signal start  fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("WCDMA-Star");
                    return false;
                }
                m_form.AddStringtoLog("WCDMA -non-signal start  pass", MessageType.LOG_NORMAL);
                if (m_qmsl.FTM_SECOND_CHAIN_TEST_CALL(1) != 1)
                {
                    m_form.AddStringtoLog("WCDMA FTM_SECOND_CHAIN_TEST_CALL  fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("WCDMA-PRXS");
                    return false;
                }
                m_form.AddStringtoLog("WCDMA -non-signal FTM_SECOND_CHAIN_TEST_CALL pass", MessageType.LOG_NORMAL);
            }
            // The TFCS request is sent first with 1 and then with 0, both with false, and the pair
            // must both succeed.
            if (m_qmsl.FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ(1, false) != 1)
            {
                m_form.AddStringtoLog("WCDMA FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("WCDMA-RMC");
                return false;
            }
            m_form.AddStringtoLog("WCDMA -non-signal FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ pass", MessageType.LOG_NORMAL);
            if (m_qmsl.FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ(0, false) != 1)
            {
                m_form.AddStringtoLog("WCDMA FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("WCDMA-RMC");
                return false;
            }
            m_form.AddStringtoLog("WCDMA -non-signal FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ pass", MessageType.LOG_NORMAL);
            // Marks WCDMA setup as done until a Nonsignal_* method clears the counter.
            WCDMAQCtime++;

            return true;

        }

        /// <summary>
        /// Brings up the LTE non-signalling session for the current BC and Channel: it stops any
        /// running session, starts a new one, acquires the downlink, adds TDD configuration when
        /// needed, starts the data path, configures the uplink waveform, checks the connection and
        /// selects the main or diversity receive chain. It runs once per mode until the counter is
        /// cleared.
        /// </summary>
        public bool QC_LTE_Control(string Mode, bool Main)
        {
            // Only FDD and TDD have counters; any other mode text never returns early here and is
            // never marked as done below.
            switch (Mode)
            {
                case "FDD":
                    if (LTEFDDQCtime > 0)
                        return true;
                    break;
                case "TDD":
                    if (LTETDDQCtime > 0)
                        return true;
                    break;
            }


            // Both stop calls write the same field, so only the second call's status is checked; 0
            // and 2 are both accepted.
            bReturnStatus = 0;
            m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
            m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
            if (bReturnStatus != 0 && bReturnStatus != 2)
            {
                m_form.AddStringtoLog("stop LTE fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-Stop");
                return false;
            }

            // A start status of 13 is accepted as well as 0.
            m_qmsl.FTM_LTE_NS_START(ref bReturnStatus);
            if (bReturnStatus != 0 && bReturnStatus != 13)
            {
                m_form.AddStringtoLog("LTE -non-signal start  fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-Star");
                return false;
            }
            m_form.AddStringtoLog("LTE -non-signal start  pass", MessageType.LOG_NORMAL);
            System.Threading.Thread.Sleep(Delay);
            // BC has to be a plain number such as "3", which gives band index 2; text like "BC3"
            // makes Convert.ToByte throw. The downlink channel comes from GETDL with the mode as
            // the technology.
            m_qmsl.FTM_LTE_NS_ACQ((byte)(Convert.ToByte(BC) - 1), GETDL(Mode, Convert.ToUInt16(Channel), BC), ref bReturnStatus);
            // A failed acquisition is tried once more before its status is judged.
            if (bReturnStatus != 0)
            {
                m_qmsl.FTM_LTE_NS_ACQ((byte)(Convert.ToByte(BC) - 1), GETDL(Mode, Convert.ToUInt16(Channel), BC), ref bReturnStatus);
            }
            // An acquisition failure is only logged and shown; the method carries on, and statuses
            // 12 and 13 count as a pass.
            if (bReturnStatus != 0 && bReturnStatus != 12 && bReturnStatus != 13)
            {
                m_form.AddStringtoLog("LTE -non-signal FTM_LTE_NS_ACQ fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-ACQ");
            }
            else m_form.AddStringtoLog("LTE -non-signal FTM_LTE_NS_ACQ  pass", MessageType.LOG_NORMAL);

            if (Mode == "TDD")
            {
                // TDD runs also get a TDD configuration with the fixed arguments 1 and 4, which
                // must return 0.
                m_qmsl.FTM_LTE_NS_TDD_CONFIG(1, 4, ref bReturnStatus);
                if (bReturnStatus != 0)
                {
                    m_form.AddStringtoLog("LTE -non-signal NS_TDD_CONFIG fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("LTE-TDDC");
                    return false;
                }
                m_form.AddStringtoLog("LTE -non-signal NS_TDD_CONFIG  pass", MessageType.LOG_NORMAL);
            }
            // If the data path fails to start, the whole stop/start/acquire/configure sequence is
            // repeated once, with waits of Delay milliseconds, before START_DP is tried again.
            m_qmsl.FTM_LTE_NS_START_DP(14, 1, 30, 1, 2, ref bReturnStatus);


            if (bReturnStatus != 0)
            {
                System.Threading.Thread.Sleep(Delay);
                m_form.AddStringtoLog("LTE -non-signal _NS_START_DP fail", MessageType.LOG_ERROR);
                m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
                m_qmsl.FTM_LTE_NS_STOP(ref bReturnStatus);
                if (bReturnStatus != 0 && bReturnStatus != 2)
                {
                    m_form.AddStringtoLog("stop LTE fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("LTE-Stop");
                    return false;
                }

                m_qmsl.FTM_LTE_NS_START(ref bReturnStatus);
                if (bReturnStatus != 0 && bReturnStatus != 13)
                {
                    m_form.AddStringtoLog("LTE -non-signal start  fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("LTE-Star");
                    return false;
                }
                m_form.AddStringtoLog("LTE -non-signal start  pass", MessageType.LOG_NORMAL);
                System.Threading.Thread.Sleep(Delay);
                m_qmsl.FTM_LTE_NS_ACQ((byte)(Convert.ToByte(BC) - 1), GETDL(Mode, Convert.ToUInt16(Channel), BC), ref bReturnStatus);
                if (bReturnStatus != 0)
                {
                    m_qmsl.FTM_LTE_NS_ACQ((byte)(Convert.ToByte(BC) - 1), GETDL(Mode, Convert.ToUInt16(Channel), BC), ref bReturnStatus);
                }
                if (bReturnStatus != 0 && bReturnStatus != 12 && bReturnStatus != 13)
                {
                    m_form.AddStringtoLog("LTE -non-signal FTM_LTE_NS_ACQ fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("LTE-ACQ");
                }
                else m_form.AddStringtoLog("LTE -non-signal FTM_LTE_NS_ACQ  pass", MessageType.LOG_NORMAL);
                System.Threading.Thread.Sleep(Delay);

                if (Mode == "TDD")
                {
                    m_qmsl.FTM_LTE_NS_TDD_CONFIG(1, 4, ref bReturnStatus);
                    if (bReturnStatus != 0)
                    {
                        m_form.AddStringtoLog("LTE -non-signal NS_TDD_CONFIG fail", MessageType.LOG_ERROR);
                        m_form.ShowErrorCode("LTE-TDDC");
                        return false;
                    }
                    m_form.AddStringtoLog("LTE -non-signal NS_TDD_CONFIG  pass", MessageType.LOG_NORMAL);
                }
                m_qmsl.FTM_LTE_NS_START_DP(14, 1, 30, 1, 2, ref bReturnStatus);


            }
            // This checks whichever START_DP call ran last, the first or the retry.
            if (bReturnStatus != 0)
            {
                m_form.AddStringtoLog("LTE -non-signal _NS_START_DP fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-DP");
                return false;
            }
            m_form.AddStringtoLog("LTE -non-signal _NS_START_DP  pass", MessageType.LOG_NORMAL);


            // The uplink waveform uses the entry's start RB and RB count; the other arguments are
            // fixed.
            m_qmsl.FTM_LTE_NS_CONFIG_UL_WAVEFORM(1, 0, Convert.ToByte(ULStartRB), Convert.ToByte(ULRBNumber), 6, ref bReturnStatus);
            if (bReturnStatus != 0)
            {
                m_form.AddStringtoLog("LTE -non-signal NS_CONFIG_UL_WAVEFORM fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-Wave");
                return false;
            }
            m_form.AddStringtoLog("LTE -non-signal NS_CONFIG_UL_WAVEFORM pass", MessageType.LOG_NORMAL);
            // The session must report status 0 here before the receive chain is chosen.
            m_qmsl.FTM_LTE_NS_IS_CONNECTED(ref bReturnStatus);
            if (bReturnStatus != 0)
            {
                m_form.AddStringtoLog("LTE -non-signal _NS_IS_CONNECTED fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("LTE-Conn");
                return false;
            }
            m_form.AddStringtoLog("LTE -non-signal _NS_IS_CONNECTED pass", MessageType.LOG_NORMAL);

            // The main pass disables RX1 and the diversity pass disables RX0, so only the chain
            // under test receives; the command must return 1.
            if (Main == true)
            {
                if (m_qmsl.DIAG_LTE_RX_TOOL_CHAIN_COMMAND("DISABLE_RX1_ONLY") != 1)
                {
                    m_form.AddStringtoLog("LTE -non-signal Main Chain setting fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("LTE-Main");
                    return false;
                }
                m_form.AddStringtoLog("LTE -non-signal Main Chain setting pass", MessageType.LOG_NORMAL);
            }
            else
            {
                if (m_qmsl.DIAG_LTE_RX_TOOL_CHAIN_COMMAND("DISABLE_RX0_ONLY") != 1)
                {
                    m_form.AddStringtoLog("LTE -non-signal Div Chain setting fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("LTE-Div");
                    return false;
                }
                m_form.AddStringtoLog("LTE -non-signal Div Chain setting pass", MessageType.LOG_NORMAL);
            }


            // The counter is raised only after every step has succeeded, so a failed setup is
            // fully retried on the next call.
            switch (Mode)
            {
                case "FDD":
                    LTEFDDQCtime++;
                    break;
                case "TDD":
                    LTETDDQCtime++;
                    break;
            }

            return true;
        }
        /// <summary>
        /// Converts an uplink channel to the downlink channel for a technology and band by a fixed
        /// offset; technologies that use one channel number return it unchanged, and unknown
        /// combinations return 0.
        /// </summary>
        public ushort GETDL(string tech, ushort ULChannel, string band)
        {

            ushort value = 0;

            if (tech == "FDD")
            {

                // FDD subtracts 18000, or 17890 for band 30; for example uplink 18300 on band 3
                // gives 300.
                if (band == "BC30" || band == "30")
                {
                    value = (ushort)(ULChannel - 17890);
                }
                else
                {
                    value = (ushort)(ULChannel - 18000);
                }
            }
            else if (tech == "WCDMA")
            {


                // WCDMA bands may be given as "BC1" or "1"; for example band 1 uplink 9750 gives
                // 10700. A band not listed here leaves the result at 0.
                switch (band)
                {
                    case "BC1":
                    case "1":
                        {
                            value = (ushort)(ULChannel + 950);
                            break;
                        }
                    case "BC2":
                    case "2":
                        {
                            value = (ushort)(ULChannel + 400);
                            break;
                        }
                    case "BC3":
                    case "3":
                        {
                            value = (ushort)(ULChannel + 225);
                            break;
                        }
                    case "BC4":
                    case "4":
                        {
                            value = (ushort)(ULChannel + 225);
                            break;
                        }
                    case "BC5":
                    case "5":
                        {
                            value = (ushort)(ULChannel + 225);
                            break;
                        }
                    case "BC6":
                    case "6":
                        {
                            value = (ushort)(ULChannel + 225);
                            break;
                        }
                    case "BC8":
                    case "8":
                        {
                            value = (ushort)(ULChannel + 225);
                            break;
                        }
                    case "BC9":
                    case "9":
                        {
                            value = (ushort)(ULChannel + 475);
                            break;
                        }
                    case "BC19":
                    case "19":
                        {
                            value = (ushort)(ULChannel + 400);
                            break;
                        }
                }
            }
            else if (tech == "CDMA" || tech == "GSM" || tech == "TDD")
            {
                // CDMA, GSM and TDD return the channel unchanged; any other technology text
                // returns 0.
                value = ULChannel;
            }


            return value;
        }

        /// <summary>
        /// Looks up the QMSL band class for the technology and band, then returns the uplink
        /// frequency for the channel, or, for downlink, the frequency of the channel GETDL derives;
        /// the result is formatted with the current culture.
        /// </summary>
        public string GetFreqFromChannel(string tech, string band, string iChannel, bool uplink)
        {
            double Freq = 0.0;
            // iChannel must parse as a non-negative whole number, or Convert.ToUInt32 throws to
            // the caller.
            uint channel = Convert.ToUInt32(iChannel);
            ushort BandClassID = 0;


            BandClassID = m_qmsl.GetBandClassID(tech, band);

            if (uplink == true)
            {
                Freq = m_qmsl.FTM_CalculateULFrequency(BandClassID, channel);
            }
            else
            {

                // Downlink goes through GETDL, so a technology or band GETDL does not know gives
                // channel 0 here.
                uint channelDL = GETDL(tech, (ushort)channel, band);
                Freq = m_qmsl.FTM_CalculateDLFrequency(BandClassID, channelDL);

            }
            return Freq.ToString();
        }

        /// <summary>
        /// Switches the phone into GPS RF verification mode, configures the primary receive path,
        /// then reads C/No and frequency offset up to five times until both are within limits, and
        /// finally switches the mode back. Results go into Result[0] and Result[1]; pass or fail is
        /// judged later by GPS_test.
        /// </summary>
        public bool QC_GPS_Control()
        {
            byte Status = 0;
            byte TipStrLen = 0;
            // A default-initialised configuration struct is passed by reference to
            // GPS_GEN8_PRx_Mode_Config.
            CGPS_Gen8_Rx_RfMode_Struct_type RF_Cond_GPS = new QMSLWrapper.CGPS_Gen8_Rx_RfMode_Struct_type();
            Status = m_qmsl.DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(0, ref TipStrLen);
            if (Status != 1)
            {
                m_form.AddStringtoLog("send DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GPS-Mode");
                return false;
            }
            m_form.AddStringtoLog("send DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait command pass", MessageType.LOG_NORMAL);
            System.Threading.Thread.Sleep(Delay);
            Status = m_qmsl.GPS_GEN8_PRx_Mode_Config(ref RF_Cond_GPS);
            if (Status != 1)
            {
                m_form.AddStringtoLog("send GPS_GEN8_PRx_Mode_Config command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GPS-Conf");
                return false;
            }
            m_form.AddStringtoLog("send GPS_GEN8_PRx_Mode_Config command pass", MessageType.LOG_NORMAL);


            // The reading repeats while fewer than five tries are done and C/No is outside
            // LowSpec[0]..HighSpec[0] or the offset is outside LowSpec[1]..HighSpec[1] scaled by
            // 1000; Highspc and Lowspc therefore need at least two entries.
            int TryTime = 0;
            do
            {

                TryTime++;
                System.Threading.Thread.Sleep(Delay);
                // The read uses the fixed arguments 1, 32 and 10 and fills pCNoValue and
                // pFreqOffset.
                Status = m_qmsl.DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(1, 32, 10, ref pCNoValue,
                    ref pFreqOffset);
                if (Status != 1)
                {
                    m_form.AddStringtoLog("send DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON command fail", MessageType.LOG_ERROR);
                    m_form.ShowErrorCode("GPS-Read");
                    return false;
                }
                Result[0] = Convert.ToString(pCNoValue);
                // The offset is stored divided by 1000 while the limits are multiplied by 1000, so
                // both compare in the same units; a raw offset of 2500 is stored as "2.5" and
                // passes a HighSpec of "3", whose limit is 3000.
                Result[1] = Convert.ToString(pFreqOffset * 0.001);
                m_form.AddStringtoLog("C/No Value: " + Result[0], MessageType.LOG_NORMAL);
                m_form.AddStringtoLog("FreqOffset: " + Convert.ToString(pFreqOffset), MessageType.LOG_NORMAL);

            } while (TryTime < 5 && ((pFreqOffset > Convert.ToDouble(Highspc[1]) * 1000 ||
                    pFreqOffset < Convert.ToDouble(Lowspc[1]) * 1000 ||
                    pCNoValue > Convert.ToDouble(Highspc[0])) || pCNoValue < Convert.ToDouble(Lowspc[0])));

            // Mode argument 1 switches back out of the verification mode entered with 0 at the
            // start.
            Status = m_qmsl.DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(1, ref TipStrLen);
            if (Status != 1)
            {
                m_form.AddStringtoLog("send GPS_GEN8_PRx_Mode_Config command fail", MessageType.LOG_ERROR);
                m_form.ShowErrorCode("GPS-Mode");
                return false;
            }

            // true is returned even when the last reading was out of limits; GPS_test makes the
            // pass/fail decision.
            return true;
        }

        /// <summary>
        /// Reads the GPSTest section into the shared spec arrays, sends the CW signal, takes the
        /// GPS reading, then checks each enabled item against its limits and stops at the first
        /// failing item.
        /// </summary>
        public override bool GPS_test()
        {
            XmlTextReader myXmlTextReader = null;
            try
            {
                myXmlTextReader = new XmlTextReader(System.Environment.CurrentDirectory + "\\config\\" + m_form.Config_Parameter.Config_Name);

                myXmlTextReader.ReadToFollowing("GPSTest");
                myXmlTextReader.MoveToAttribute("TestItemNumber");
                this.TestItemNumber = Convert.ToInt16(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("RxLevel_dbm");
                // RxLevel_dbm is parsed as a double and becomes GPS_OLVL; Offset_MHz is parsed the
                // same way, and Loss_db is kept as raw text.
                this.GPS_OLVL = Convert.ToDouble(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("Delay_ms");
                this.Delay = Convert.ToInt32(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("Loss_db");
                this.GPS_Loss = myXmlTextReader.Value;
                myXmlTextReader.MoveToAttribute("Offset_MHz");
                this.GPS_Offset = Convert.ToDouble(myXmlTextReader.Value);
                myXmlTextReader.MoveToAttribute("Technology");
                this.Technology = myXmlTextReader.Value;
                // All arrays are sized by TestItemNumber; QC_GPS_Control writes Result[0] and
                // Result[1], so fewer than two items makes it throw into the catch below.
                this.TestName = new string[TestItemNumber];
                this.Lowspc = new string[TestItemNumber];
                this.Highspc = new string[TestItemNumber];
                this.Unit = new string[TestItemNumber];
                this.Errorcode = new string[TestItemNumber];
                this.Enable = new bool[TestItemNumber];
                this.Result = new string[TestItemNumber];

                for (int j = 0; j < TestItemNumber; j++)
                {
                    myXmlTextReader.ReadToFollowing("TestItem");
                    myXmlTextReader.MoveToAttribute("Name");
                    this.TestName[j] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("HighSpec");
                    this.Highspc[j] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("LowSpec");
                    this.Lowspc[j] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Unit");
                    this.Unit[j] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("ErrorCode");
                    this.Errorcode[j] = myXmlTextReader.Value;
                    myXmlTextReader.MoveToAttribute("Run");
                    // Enable is true only for a Run value of exactly "True".
                    if (myXmlTextReader.Value == "True")
                        this.Enable[j] = true;
                    else this.Enable[j] = false;
                }
                // The CW hook runs before the phone is set up and read.
                if (GPS_CW_Send() == false) return false;
                if (QC_GPS_Control() == false) return false;


                for (int j = 0; j < TestItemNumber; j++)
                {
                    if (this.Enable[j] == false)
                    {
                        continue;
                    }

                    // The same sSimNumber variable is passed for two ref parameters, and the
                    // received level becomes the test-mode text.
                    String sSimNumber = "000";
                    String sTestmode = GPS_OLVL.ToString();
                    // Only Result[0] and Result[1] are filled, so any further enabled item is
                    // judged with a null result.
                    if (!m_form.DeterminePassFailForSubTests(ref TestName[j], ref Result[j], ref Lowspc[j], ref Highspc[j], ref Unit[j], ref Errorcode[j], ref sSimNumber, ref Technology, ref sTestmode, ref sSimNumber, "0", "0", "0"))
                    {
                        m_form.ShowErrorCode(Errorcode[j]);
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged to the form and the console and the reader is closed;
                // the finally block closes it again.
                m_form.AddStringtoLog(ex.ToString(), MessageType.LOG_ERROR);
                System.Console.WriteLine("Error WCN test: \r\n" + ex.Message + "\r\n\r\n" + ex.StackTrace);
                if (myXmlTextReader != null)
                    myXmlTextReader.Close();
                return false;
            }
            finally
            {
                if (myXmlTextReader != null)
                    myXmlTextReader.Close();
            }

            return true;
        }

    }
}
