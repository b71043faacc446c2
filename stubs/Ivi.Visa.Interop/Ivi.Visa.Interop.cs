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
            return new Instrument { Identity = "Stand-in," + model + ",0,1.0" };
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
}
