/*
 * Drives GPIB instruments through the VISA COM interop types: a ResourceManager opens each
 * instrument address, and a FormattedIO488 carries string commands and replies over that session.
 * GPIBClass keeps parallel static arrays of these objects, indexed by the number argument of every
 * I/O method. IdentifyTestSet or SetSessionCount therefore has to run before any send or read, and
 * Close releases one index. PowerSupply declares power-supply operations as virtual methods with
 * empty base bodies. PowerSupply_2306 fills them in over its own single static session, which
 * InitPowerSupply opens.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Ivi.Visa.Interop;


namespace Factory_tool_ralsaria
{
    #region GPIBClass
    public class GPIBClass
    {
        /// <summary>
        /// These are static, so every instance, PowerSupply subclasses included, shares one session
        /// array. A SetSessionCount call on any instance replaces it for all of them.
        /// </summary>
        private static ResourceManager[] rm = null;
        private static FormattedIO488[] GPIBequip = null;
        
        /// <summary>
        /// Holds the identity reply after a successful open, or the exception message after a
        /// failed one.
        /// </summary>
        public string Info;
        /// <summary>
        /// Set to true only after every open in IdentifyTestSet succeeds. Nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool Initialized;
        private int sessionCount;
        public GPIBClass()
        {
            Initialized = false;
            Info = null;
        }

        /// <summary>
        /// Allocates count fresh, unopened sessions. Until this runs the arrays are null, so
        /// every I/O method throws.
        /// </summary>
        public void SetSessionCount(int count)
        {
            sessionCount = count;
            rm = new ResourceManager[sessionCount];
            GPIBequip = new FormattedIO488[sessionCount];

            for (int i = 0; i < sessionCount; i++)
            {
                rm[i] = new ResourceManager();
                GPIBequip[i] = new FormattedIO488();
            }
        }

        /// <summary>
        /// Both arguments are comma-separated lists paired by position: address "14,5" with port
        /// "0,0" opens GPIB0::14::INSTR as session 0 and GPIB0::5::INSTR as session 1. A port list
        /// shorter than the address list, or any failure to open or query, goes to the catch and
        /// returns false, and sessions opened before the failure stay as they are.
        /// </summary>
        public bool IdentifyTestSet(string address, string port)
        {
            try
            {
                String[] address1 = address.Split(',');
                String[] port1 = port.Split(',');
                // The session count comes from the address list alone, and the call replaces the
                // sessions that every other instance shares.
                this.SetSessionCount(address1.Length);
                for (int i = 0; i < address1.Length; i++)
                {
                    String instr = "GPIB" + port1[i] + "::" + address1[i] + "::INSTR";

                    GPIBequip[i].IO = (IMessage)rm[i].Open(instr, AccessMode.NO_LOCK, 60000, "");
                    GPIBequip[i].WriteString("*IDN?", true); //*IDN询问测试仪表身份
                    // Info is overwritten on each pass, so after success it holds only the last
                    // instrument's reply.
                    Info = GPIBequip[i].ReadString();
                    // The 60000 ms I/O timeout is set after the identity query, so it applies to
                    // later reads and writes, not to that first query.
                    GPIBequip[i].IO.Timeout = 60000;  //GPIB 超时时间
                }
                Initialized = true;
                return true;
            }
            catch (Exception e)
            {
                Info = e.Message.ToString();
                return false;
            }

        }
        /// <summary>
        /// number selects the session by index. An index at or past the count set by the last
        /// SetSessionCount throws IndexOutOfRangeException.
        /// </summary>
        public void SendCommand(string command, int number = 0)
        {
            GPIBequip[number].WriteString(command, true);
        }
        public void SendCommands(string[] commands, int number = 0)
        {
            foreach (string command in commands)
                GPIBequip[number].WriteString(command, true);

        }
        /// <summary>
        /// Removes every newline in the reply, not just the trailing one, so a reply of several
        /// lines comes back joined into one.
        /// </summary>
        public string Read( int number = 0)
        {
            return GPIBequip[number].ReadString().Replace("\n", "");

        }

        /// <summary>
        /// Each release step has its own try, so a failure in one step does not skip the rest.
        /// Afterwards the COM objects at this index are released, so the index needs
        /// SetSessionCount or IdentifyTestSet again before further use.
        /// </summary>
        public void Close(int number = 0)
        {
            try
            {
                GPIBequip[number].IO.Close();
            }
            catch
            {
                // Nothing that we can really do at this point.
                // Maybe log the exception if it is really necessary.
            }

            // Release the communications interface.
            try
            {
                Marshal.ReleaseComObject(GPIBequip[number]);
                
            }
            catch
            {
                // Nothing that we can really do at this point.
                // Maybe log the exception if it is really necessary.
            }

            // Release the resource manager.
            try
            {
                Marshal.ReleaseComObject(rm[number]);
                
            }
            catch
            {
                // Nothing that we can really do at this point.
                // Maybe log the exception if it is really necessary.
            }
        }
        public string ReadWrite(string command, int number = 0)
        {
            GPIBequip[number].WriteString(command, true);
            return GPIBequip[number].ReadString().Replace("\n", "");
        }
        /// <summary>
        /// Polls by sending the command, reading a reply and succeeding once the reply contains
        /// Flag as a substring, so the default "0" also matches replies such as "10". Time is
        /// counted in seconds from the first attempt, and the loop always makes at least one
        /// attempt. A blocking read can run past TimeOut, so with TimeOut 3 an attempt that starts
        /// just before 3 s can finish well after it.
        /// </summary>
        public bool QueryWithTimeOut(string command, double TimeOut = 3, string Flag = "0",int number = 0)
        {
            TimeSpan DateTimeA = new TimeSpan(DateTime.Now.Ticks);//获得当前时间
            TimeSpan DateTimeB, TimeC;
            double X = 0;
            string Buffer = null;
            do
            {
                GPIBequip[number].WriteString(command, true);
                Buffer = GPIBequip[number].ReadString();
                if (Buffer.Contains(Flag))
                {
                    // A match still waits 200 ms before returning.
                    Thread.Sleep(200);
                    return true;
                }
                else
                {
                    DateTimeB = new TimeSpan(DateTime.Now.Ticks);//获得当前时间
                    // Duration keeps the difference non-negative even if the system clock is set
                    // back.
                    TimeC = DateTimeB.Subtract(DateTimeA).Duration();//获得时间差,绝对值
                    X = TimeC.TotalSeconds;//把时间差的总秒数付给X,用于下一次循环的条件变量
                    Thread.Sleep(200);
                }

            } while (X < TimeOut);
            return false;
        }

        /// <summary>
        /// Polls the same way as QueryWithTimeOut but compares the whole reply as a number, and
        /// Convert.ToInt16 allows surrounding white space, so "1\n" equals Flag 1. A reply that is
        /// not a number, or is outside -32768 to 32767, throws inside the loop instead of returning
        /// false. A match returns at once, with no 200 ms pause.
        /// </summary>
        public bool QueryWithTimeOut2(string command, double TimeOut = 3, int Flag = 0, int number = 0)
        {
            TimeSpan DateTimeA = new TimeSpan(DateTime.Now.Ticks);//获得当前时间
            TimeSpan DateTimeB, TimeC;
            double X = 0;
            string Buffer = null;
            int Buff = 0;
            do
            {
                GPIBequip[number].WriteString(command, true);
                Buffer = GPIBequip[number].ReadString();
                Buff   = Convert.ToInt16(Buffer);
                if (Buff == Flag)
                {
                    return true;
                }
                else
                {
                    DateTimeB = new TimeSpan(DateTime.Now.Ticks);//获得当前时间
                    TimeC = DateTimeB.Subtract(DateTimeA).Duration();//获得时间差,绝对值
                    X = TimeC.TotalSeconds;//把时间差的总秒数付给X,用于下一次循环的条件变量
                    Thread.Sleep(200);
                }

            } while (X < TimeOut);
            return false;
        }
        public void FlushWrite(int number = 0)
        {
            GPIBequip[number].FlushWrite(true);
        }
        public void FlushRead(int number = 0)
        {
            GPIBequip[number].FlushRead();
        }

        /// <summary>
        /// Sets only the output buffer size of the session and leaves the read buffer as it is.
        /// </summary>
        public void SetBuffer(int size, int number = 0)
        {
            GPIBequip[number].SetBufferSize(BufferMask.IO_OUT_BUF, size);
        }
        public void A8960PresetTestSet(int number = 0)
        {
            GPIBequip[number].WriteString("*RST", true);
        }
        public void A8960ClearErrQueue(int number = 0)
        {
            GPIBequip[number].WriteString("*CLS", true);
        }
        public void A8960TurnOnGPIBDebug(int number = 0)
        {
            GPIBequip[number].WriteString("SYST:COMM:GPIB:DEB:STAT ON", true);
        }
        public void A8960FormatSelect(string format,int number = 0)
        {
            // The format is upper-cased and put in single quotes, so "gsm" sends
            // SYSTem:APPLication:FORMat 'GSM'.
            GPIBequip[number].WriteString("SYSTem:APPLication:FORMat '"+(format.ToUpper())+"'", true);
        }
        /// <summary>
        /// The reset comes first so that *RST does not undo the later settings. After it the error
        /// queue is cleared, GPIB debug is turned on and the application format is selected, all on
        /// the same session.
        /// </summary>
        public void A8960InitSetupTestSet(string format,int number = 0)
        {
            A8960PresetTestSet(number);
            A8960ClearErrQueue(number);
            A8960TurnOnGPIBDebug(number);
            A8960FormatSelect(format, number);
        }

        

    }

    /// <summary>
    /// Each operation here is an empty virtual method, and InitPowerSupply returns true without
    /// opening anything. A bare PowerSupply therefore reports success but sends nothing, and each
    /// subclass overrides only what it supports.
    /// </summary>
    public class PowerSupply : GPIBClass
    {
        public PowerSupply()
        {
            Initialized = false;
            Info = null;
        }
        public virtual void Reset()
        { 
            
        }
        public virtual void CyclePower()
        { 

        }
        public virtual void WriteCmd(string GPIBCommond)
        { 
            
        }
        public virtual void SetOutputState(string OnOff)
        { 
            
        }
        public virtual void SetVoltLevel(double fLevel)
        { 

        }
        public virtual void SetCurrentLevel(double fLevel)
        { 
             
        }
        /// <summary>
        /// The reading is returned through the ref parameter, which the base method leaves
        /// unchanged.
        /// </summary>
        public virtual void GetCurrentMeas(ref double fLevel)
        { 
            
        }
        public virtual void GetVoltMeas(ref double fLevel)
        {
            
        }
        public virtual void SetCapMode(string CapMode)
        { 
            
        }

        public virtual bool InitPowerSupply(string address, string port)
        {
            return true;
        }
        public virtual void SetDigData(int number)
        {

        }

    }


    /// <summary>
    /// Uses its own static session, shared by all instances of this type and separate from the
    /// inherited arrays. The inherited SendCommand, Read and Close therefore never reach the supply
    /// opened here.
    /// </summary>
    public class PowerSupply_2306 : PowerSupply
    {
        static ResourceManager rm = new ResourceManager();
        static FormattedIO488 m_PowerSupply = new FormattedIO488();
        public override bool InitPowerSupply(string address, string port)
        {
            try
            {

                String instr = "GPIB" + port + "::" + address + "::INSTR";

                // The open timeout is 2000 ms. As in IdentifyTestSet, the 32000 ms I/O timeout is
                // set only after the identity query.
                m_PowerSupply.IO = (IMessage)rm.Open(instr, AccessMode.NO_LOCK, 2000, "");
                m_PowerSupply.WriteString("*IDN?", true); //*IDN询问测试仪表身份
                Info = m_PowerSupply.ReadString();
                m_PowerSupply.IO.Timeout = 32000;  //GPIB 超时时间
                Initialized = true;
                return true;
            }
            catch (Exception e)
            {
                Info = e.Message.ToString();
                return false;
            }
        }

        public string IDN()
        {
            m_PowerSupply.WriteString("*IDN?", true); //*IDN询问测试仪表身份
            return m_PowerSupply.ReadString();
        }
        /// <summary>
        /// Turns the output off, waits 1 s, then turns it back on.
        /// </summary>
        public override void CyclePower()
        {
            SetOutputState("OFF");
            System.Threading.Thread.Sleep(1000);
            SetOutputState("ON");
        }
        public override void Reset()
        {
            m_PowerSupply.WriteString("*CLS", true);
            m_PowerSupply.WriteString("*RST", true);
        }
        public override void WriteCmd(string GPIBCommond)
        {
            m_PowerSupply.WriteString(GPIBCommond, true);
        }

        public override void SetOutputState(string OnOff)
        {
            // Matching is case-sensitive, so "on" or any other text sends nothing.
            if (OnOff == "ON")
                m_PowerSupply.WriteString("OUTP:STAT ON", true);
            else if (OnOff == "OFF")
                m_PowerSupply.WriteString("OUTP:STAT OFF", true);
                
        }

        public override void SetVoltLevel(double fLevel)
        {
            // fLevel.ToString() formats with the current culture, so 3.8 goes out as "VOLT 3.8"
            // only where that culture's decimal separator is a dot.
            m_PowerSupply.WriteString("VOLT " + fLevel.ToString(), true);
        }
        public override void SetCurrentLevel(double fLevel)
        {
            m_PowerSupply.WriteString("CURR " + fLevel.ToString(), true);
        }


        public override void GetCurrentMeas(ref double fLevel)
        {
            m_PowerSupply.WriteString("MEAS:CURR?", true);
            String strRead = m_PowerSupply.ReadString();
            fLevel = System.Convert.ToDouble(strRead);

        }
        public override void GetVoltMeas(ref double fLevel)
        {
            m_PowerSupply.WriteString("MEAS:VOLT?", true);
            String strRead = m_PowerSupply.ReadString();
            fLevel = System.Convert.ToDouble(strRead);
        }
        public override void SetCapMode(string CapMode)
        {
            // Only an exact "HIGH" or "LOW" sends a command, and any other value is ignored.
            if (CapMode == "HIGH")
                m_PowerSupply.WriteString("OUTP:BAND HIGH", true);
            else if (CapMode == "LOW")
                m_PowerSupply.WriteString("OUTP:BAND LOW", true);
        }
    }
     
    #endregion
    ///////////////////////////////****GPIB class end***************************************//////////////////////////
}
