// Stand-in for the VISA COM interop assembly Ivi.Visa.Interop. There is no GPIB bus here: the
// instruments are stand-ins too. The variable VISA_INSTRUMENTS places them at addresses, e.g.
// "GPIB0::20::INSTR=CMW500;GPIB0::5::INSTR=2306"; opening any other address fails as VISA does.
// Only the members that the station calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Ivi.Visa.Interop
{
    public enum AccessMode { NO_LOCK = 0 }

    public enum BufferMask { IO_OUT_BUF = 32 }

    public interface IMessage
    {
        int Timeout { get; set; }
        void Close();
    }

    public class ResourceManager
    {
        public object Open(string ResourceName, AccessMode mode, int OpenTimeout, string OptionString)
        {
            string list = Environment.GetEnvironmentVariable("VISA_INSTRUMENTS") ?? "";
            foreach (string entry in list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = entry.Split('=');
                if (pair.Length == 2 && string.Equals(pair[0].Trim(), ResourceName, StringComparison.OrdinalIgnoreCase))
                    return Instrument.Create(pair[1].Trim());
            }
            throw new COMException("VI_ERROR_RSRC_NFOUND: Insufficient location information or the requested device or resource is not present in the system.  " + ResourceName);
        }
    }

    public class FormattedIO488
    {
        public IMessage IO { get; set; }

        private Instrument Device
        {
            get
            {
                Instrument device = IO as Instrument;
                if (device == null || device.Closed)
                    throw new COMException("VI_ERROR_INV_OBJECT: The given session or object reference is invalid.");
                return device;
            }
        }

        public void WriteString(string data, bool flushAndEND)
        {
            Device.Write(data.Trim());
        }

        public string ReadString()
        {
            return Device.Read();
        }

        public void FlushWrite(bool sendEND) { Device.Touch(); }

        public void FlushRead() { Device.ClearReplies(); }

        public void SetBufferSize(BufferMask mask, int size) { Device.Touch(); }
    }

    /// <summary>
    /// An instrument behind a session: it keeps every setting it is sent ("NAME VALUE") and
    /// answers "NAME?" with it; *IDN? names it; replies are queued until read, and a read with
    /// none queued times out, as after a query the instrument does not know. Models compute their measurements from that state.
    /// </summary>
    public class Instrument : IMessage
    {
        protected readonly Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Queue<string> replies = new Queue<string>();
        protected string Identity = "Stand-in,Instrument,0,1.0";

        public int Timeout { get; set; }
        public bool Closed { get; private set; }

        public static Instrument Create(string model)
        {
            Instrument instrument = model == "CMW500" ? new Cmw500() : model == "2306" ? new PowerSupply2306() : new Instrument();
            instrument.Identity = "Stand-in," + model + ",0,1.0";
            return instrument;
        }

        public void Close() { Closed = true; }

        internal void Touch() { }

        internal void ClearReplies() { replies.Clear(); }

        internal void Write(string command)
        {
            foreach (string part in command.Split(';'))
            {
                string cmd = part.Trim();
                if (cmd.Length == 0)
                    continue;
                if (cmd.EndsWith("?") || cmd.Contains("? "))
                {
                    string reply = Query(cmd);
                    if (reply != null)
                        replies.Enqueue(reply);
                }
                else
                    Set(cmd);
            }
        }

        internal string Read()
        {
            if (replies.Count == 0)
                throw new COMException("VI_ERROR_TMO: Timeout expired before operation completed.");
            return replies.Dequeue() + "\n";
        }

        protected virtual void Set(string command)
        {
            int space = command.IndexOf(' ');
            if (command == "*RST")
                Settings.Clear();
            else if (space > 0)
                Settings[command.Substring(0, space)] = command.Substring(space + 1).Trim();
            else
                Settings[command] = "";
        }

        protected virtual string Query(string query)
        {
            if (query.Equals("*IDN?", StringComparison.OrdinalIgnoreCase))
                return Identity;
            if (query.Equals("*OPC?", StringComparison.OrdinalIgnoreCase))
                return "1";
            string value;
            if (Settings.TryGetValue(query.TrimEnd('?'), out value))
                return value;
            return null;
        }

        protected double Number(string name, double fallback)
        {
            string value;
            double number;
            if (Settings.TryGetValue(name, out value) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            return fallback;
        }
    }

    /// <summary>
    /// The CMW500 call box. Its generator (SOUR:GPRF:GEN:RFS:FREQ Hz, :LEV dBm at the phone,
    /// :EATT dB, SOUR:GPRF:GEN:STAT ON) puts level + EATT on the air; FETC:tech:MEAS:MEV? gives
    /// "reliability,power dBm,frequency error Hz,quality" of the phone's signal on the measurement
    /// frequency (CONF:tech:MEAS:RFS:FREQ Hz), EATT added back and judged against the expected
    /// power (:ENP dBm). Quality is the EVM in % (GSM: the phase error in degrees). Reliability 0
    /// is a good measurement; 1 is no signal found there, with NCAP for each value.
    /// </summary>
    public class Cmw500 : Instrument
    {
        [DllImport("libqmsl.so")]
        private static extern int AIR_PhoneSignal(out double mhz, out double dbm);

        [DllImport("libqmsl.so")]
        private static extern void AIR_Generator(double mhz, double dbm);

        protected override void Set(string command)
        {
            base.Set(command);
            if (command.StartsWith("SOUR:GPRF:GEN", StringComparison.OrdinalIgnoreCase) || command == "*RST")
            {
                string state;
                bool on = Settings.TryGetValue("SOUR:GPRF:GEN:STAT", out state) && state == "ON";
                AIR_Generator(Number("SOUR:GPRF:GEN:RFS:FREQ", 0) / 1e6,
                    on ? Number("SOUR:GPRF:GEN:RFS:LEV", -200) + Number("SOUR:GPRF:GEN:RFS:EATT", 0) : -200);
            }
        }

        protected override string Query(string query)
        {
            string[] parts = query.ToUpperInvariant().Split(':');
            if (parts.Length == 4 && parts[0] == "FETC" && parts[2] == "MEAS" && parts[3] == "MEV?")
                return Measure(parts[1]);
            return base.Query(query);
        }

        private string Measure(string tech)
        {
            string conf = "CONF:" + tech + ":MEAS:RFS:";
            double mhz, dbm;
            double offset = 0;
            if (AIR_PhoneSignal(out mhz, out dbm) == 0 || Math.Abs(offset = mhz - Number(conf + "FREQ", 0) / 1e6) > 0.1)
                return "1,NCAP,NCAP,NCAP";
            double eatt = Number(conf + "EATT", 0);
            double reference = Number(conf + "ENP", 0) - eatt;
            // 60 dB of range below the expected power; over it by more than 3 dB, the signal clips.
            double snr = dbm > reference + 3 ? 20 - (dbm - reference) : dbm - (reference - 60);
            double evm = 100 * Math.Sqrt(Math.Pow(10, -snr / 10) + Math.Pow(10, -4));
            double quality = tech == "GSM" ? evm * 180 / Math.PI / 100 : evm;
            return string.Format(CultureInfo.InvariantCulture, "0,{0:F2},{1:F0},{2:F2}", dbm + eatt, offset * 1e6, quality);
        }
    }

    /// <summary>
    /// The 2306 power supply feeding the phone: OUTP:STAT ON|OFF, VOLT (V) and CURR (the current
    /// limit, A). The phone draws constant power (its current at 3.8 V, from the phone stand-in);
    /// MEAS:CURR? and MEAS:VOLT? give what flows, held at the limit by a falling voltage.
    /// </summary>
    public class PowerSupply2306 : Instrument
    {
        [DllImport("libqmsl.so")]
        private static extern double AIR_PhoneCurrent();

        protected override string Query(string query)
        {
            string upper = query.ToUpperInvariant();
            if (upper != "MEAS:CURR?" && upper != "MEAS:VOLT?")
                return base.Query(query);
            string state;
            double volts = Settings.TryGetValue("OUTP:STAT", out state) && state == "ON" ? Number("VOLT", 0) : 0;
            double amps = volts > 0 ? AIR_PhoneCurrent() / 1000 * 3.8 / volts : 0;
            double limit = Number("CURR", double.MaxValue);
            if (amps > limit)
            {
                volts *= limit / amps;
                amps = limit;
            }
            return (upper == "MEAS:CURR?" ? amps : volts).ToString("F4", CultureInfo.InvariantCulture);
        }
    }
}
