/*
 * Declares the managed side of a native SQL Server helper library: two sequential ANSI structs
 * whose fixed-length sbyte arrays mirror native char buffers, and a static class of Cdecl P/Invoke
 * entry points into SqlServerDll.dll. An instance is prepared with Clear, which sizes every array
 * to its marshaling width, is filled by the caller, and can be rendered as one comma-separated row
 * by ToString. WBGFRESULT_STRUCT is passed by value to SqlWriteWBGFResult. The other entry points
 * exchange sbyte buffers, StringBuilders, integers and structs declared elsewhere. Field order and
 * SizeConst values fix the native memory layout, so they have to match the native definitions
 * exactly.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DataBaseHelper
{
    /// <summary>
    /// Sequential layout with ByValArray fields makes the marshaler copy each array inline, back to
    /// back in declaration order. There are 8 pass/fail fields of 10 bytes and 22 others of 16, so
    /// 8×10 + 22×16 = 432 bytes, with no padding because every element is one byte. Reordering,
    /// adding or resizing a field shifts every later offset the native side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct WBGFRESULT_STRUCT
    {
        /// <summary>
        /// SizeConst is the exact byte count copied for this field, and Clear allocates the same
        /// count so the array length and the layout agree.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] fwifitesttime;
        /// <summary>
        /// Pass/fail fields are 10 bytes wide while the measurement fields around them are 16.
        /// Clear, ToString and the native struct all rely on these widths.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] wifi11bpassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11bfevm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11bffer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11bfpower;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] wifi11npassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11nfevm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11nffer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11nfpower;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] wifi11apassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11afevm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11affer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11afpower;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] wifi11gpassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11gfevm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11gffer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11gfpower;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] wifi11acpassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11acfevm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11acffer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] wifi11acfpower;
        /// <summary>
        /// The Bluetooth, GPS and FM groups each have one 10-byte pass/fail field followed by two
        /// 16-byte fields, the same widths as the Wi-Fi groups above.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] btpassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] fbtpower;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] fbttesttime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] gpspassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] fgpscnr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] fgpstesttime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public sbyte[] fmpassfail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] ffmrssi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public sbyte[] ffmtesttime;

        /// <summary>
        /// A default instance has null arrays, so Clear is what makes the struct ready to fill and
        /// marshal. The struct is a value type, so calling Clear on a copy leaves the original
        /// unchanged.
        /// </summary>
        public void Clear()
        {
            // Each allocation uses the same length as the field's MarshalAs SizeConst: 16 here, 10
            // for the pass/fail fields.
            fwifitesttime = new sbyte[16];
            wifi11bpassfail = new sbyte[10];
            wifi11bfevm = new sbyte[16];
            wifi11bffer = new sbyte[16];
            wifi11bfpower = new sbyte[16];
            wifi11npassfail = new sbyte[10];
            wifi11nfevm = new sbyte[16];
            wifi11nffer = new sbyte[16];
            wifi11nfpower = new sbyte[16];
            wifi11apassfail = new sbyte[10];
            wifi11afevm = new sbyte[16];
            wifi11affer = new sbyte[16];
            wifi11afpower = new sbyte[16];
            wifi11gpassfail = new sbyte[10];
            wifi11gfevm = new sbyte[16];
            wifi11gffer = new sbyte[16];
            wifi11gfpower = new sbyte[16];
            wifi11acpassfail = new sbyte[10];
            wifi11acfevm = new sbyte[16];
            wifi11acffer = new sbyte[16];
            wifi11acfpower = new sbyte[16];
            btpassfail = new sbyte[10];
            fbtpower = new sbyte[16];
            fbttesttime = new sbyte[16];
            gpspassfail = new sbyte[10];
            fgpscnr = new sbyte[16];
            fgpstesttime = new sbyte[16];
            fmpassfail = new sbyte[10];
            ffmrssi = new sbyte[16];
            ffmtesttime = new sbyte[16];

            // The second pass hands each new array to CopyStringToArray with an empty string and a
            // length equal to that array's allocated size. A length larger than the array would
            // not fit the buffer it names.
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", fwifitesttime, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11bpassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11bfevm, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11bffer, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11bfpower, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11npassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11nfevm, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11nffer, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11nfpower, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11apassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11afevm, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11affer, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11afpower, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11gpassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11gfevm, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11gffer, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11gfpower, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11acpassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11acfevm, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11acffer, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", wifi11acfpower, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", btpassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", fbtpower, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", fbttesttime, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", gpspassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", fgpscnr, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", fgpstesttime, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", fmpassfail, 10);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", ffmrssi, 16);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", ffmtesttime, 16);
        }

        /// <summary>
        /// Converts each field with SbyteArrayToString and joins the 30 results in declaration
        /// order with 29 commas, producing one text row. Anything that reads the row by column
        /// position depends on this order staying in step with the fields.
        /// </summary>
        public override string ToString()
        {
            // Commas are appended between fields only, so the row has no trailing separator.
            StringBuilder SbufferOutput = new StringBuilder();

            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(fwifitesttime));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11bpassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11bfevm));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11bffer));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11bfpower));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11npassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11nfevm));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11nffer));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11nfpower));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11apassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11afevm));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11affer));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11afpower));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11gpassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11gfevm));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11gffer));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11gfpower));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11acpassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11acfevm));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11acffer));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(wifi11acfpower));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(btpassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(fbtpower));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(fbttesttime));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(gpspassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(fgpscnr));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(fgpstesttime));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(fmpassfail));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(ffmrssi));
            SbufferOutput.Append(',');
            // The last field is appended without a following comma, closing the row.
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(ffmtesttime));

            return SbufferOutput.ToString();
        }

    }

    /// <summary>
    /// Uses the same sequential ANSI scheme for ten inline fields: an 8-byte flag, seven 11-byte
    /// values, a 256-byte message and a 50-byte code, 8 + 77 + 256 + 50 = 391 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PCURRENTINFO_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public sbyte[] szFlag;
        /// <summary>
        /// The trailing comments split each width into text length plus one, which is the usual
        /// room for a C string terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szPowerOn;//10+1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szTalk;//10+1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szSleep;//10+1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szLeak;//10+1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szCharge;//10+1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szBatteryMax;//10+1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public sbyte[] szBatteryMin;//10+1
        /// <summary>
        /// This is the widest field. Its 256 bytes are counted in the 391-byte total, and changing
        /// it moves szErrorCode.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public sbyte[] szErrMessage;//255+1

        /// <summary>
        /// szErrorCode is the last field, so resizing it changes only the total size, not any
        /// earlier offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public sbyte[] szErrorCode;//49+1
        /// <summary>
        /// Gives each field an array of exactly its SizeConst width and passes every array to
        /// CopyStringToArray with an empty string and that width. As with the other struct, a
        /// default instance holds null arrays until this runs.
        /// </summary>
        public void Clear()
        {
            // The allocation widths here must stay equal to the MarshalAs widths above: 8, then 11
            // seven times.
            szFlag = new sbyte[8];
            szPowerOn = new sbyte[11];
            szTalk = new sbyte[11];
            szSleep = new sbyte[11];
            szLeak = new sbyte[11];
            szCharge = new sbyte[11];
            szBatteryMax = new sbyte[11];
            szBatteryMin = new sbyte[11];
            szErrMessage = new sbyte[256];
            szErrorCode = new sbyte[50];

            // Each call passes the array's own length, so the empty string is written within the
            // allocated buffer.
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szFlag, 8);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szPowerOn, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szTalk, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szSleep, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szLeak, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szCharge, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szBatteryMax, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szBatteryMin, 11);
            szErrMessage = new sbyte[256];
            szErrorCode = new sbyte[50];
            // The two error buffers take 256 and 50 as their lengths, matching their 255+1 and
            // 49+1 widths.
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szErrMessage, 256);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szErrorCode, 50);

        }

        /// <summary>
        /// Joins the ten fields in declaration order with nine commas, from the flag first to the
        /// error code last, using the same conversion as the other struct.
        /// </summary>
        public override string ToString()
        {
            StringBuilder SbufferOutput = new StringBuilder();

            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szFlag));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szPowerOn));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szTalk));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szSleep));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szLeak));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szCharge));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szBatteryMax));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szBatteryMin));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szErrMessage));
            SbufferOutput.Append(',');
            SbufferOutput.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(szErrorCode));

            return SbufferOutput.ToString();
        }
    };

    /// <summary>
    /// Every import names the same DLL path, so all these functions resolve against one loaded
    /// module. Under Windows path rules the leading backslash roots the path at the current drive.
    /// </summary>
    public class SqlMethod_net
    {
        /// <summary>
        /// A bool return is marshaled by default as a 4-byte Win32 BOOL, so any nonzero native
        /// result becomes true.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SqlReleaseConnect();

        /// <summary>
        /// sbyte is blittable, so the array is pinned and the native code writes into it in place.
        /// No length is passed, so the caller must allocate a buffer large enough for whatever the
        /// native side writes.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GetHostName(sbyte[] szHostName);

        /// <summary>
        /// All four arguments are raw byte buffers passed as they are. Array marshaling adds no
        /// terminator, so any terminator the native side looks for must already be inside each
        /// array.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SqlConnect(sbyte[] szUser, sbyte[] szPassword, sbyte[] szServer, sbyte[] szDatabase);

        /// <summary>
        /// The struct is passed by value, so it is copied into native memory for the call and
        /// native changes to it are not returned.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCurrentStruct(sbyte[] szPcbSN, sbyte[] szFlag, CURRENTINFO_STRUCT currentinfo, sbyte[] szLine);

        /// <summary>
        /// This has the same argument shape as SqlWriteCurrentStruct. The int result is returned
        /// unchanged from the native function.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCurrentStatistic(sbyte[] szPcbSN, sbyte[] szFlag, CURRENTINFO_STRUCT currentinfo, sbyte[] szLine);

        /// <summary>
        /// szFpWOName is an output buffer filled in place, and nState is passed through as a plain
        /// 32-bit integer.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetNextFpWOName(sbyte[] szFpWOName, int nState);

        /// <summary>
        /// Both message buffers are filled in place and neither has a length argument, so each must
        /// be sized by the caller.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetLastError(sbyte[] szErrorMsg, sbyte[] szErrorMsgEg);

        /// <summary>
        /// Passing by ref sends a pointer and marshals the struct both ways, so the native fill is
        /// copied back into the caller's variable.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlReadFpWOItems(sbyte[] szFpWOName, ref FPWO_STRUCT fpwo_items);

        /// <summary>
        /// This works like SqlReadFpWOItems: the name goes in as a buffer, and the WO_STRUCT comes
        /// back through the ref.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlReadWOItems(sbyte[] szWOName, ref WO_STRUCT wo_items);

        /// <summary>
        /// The name buffer is written in place. nState is forwarded unchanged.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetNextWOName(sbyte[] szWOName, int nState);

        /// <summary>
        /// This overload binds the same export as the sbyte[] version. C# picks it when
        /// StringBuilders are passed, and each one is marshaled as an ANSI character buffer sized
        /// by its Capacity and copied back after the call.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCurrentStruct(StringBuilder szPcbSN, StringBuilder szFlag, CURRENTINFO_STRUCT currentinfo, StringBuilder szLine);
        /// <summary>
        /// This is declared only in the StringBuilder form, so callers supply StringBuilders whose
        /// capacity covers the text.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWritePcbaCurrentStruct(StringBuilder szPcbSN, StringBuilder szFlag, CURRENTINFO_STRUCT currentinfo, StringBuilder szLine);

        /// <summary>
        /// The line number is written into the pinned buffer, which the caller must size.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetLine(sbyte[] szLineNumber);
        /// <summary>
        /// The download record is passed by value, so native changes to it do not reach the caller.
        /// The line is given as an ANSI StringBuilder.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteDownload(DL_RECODE_T dlrecord, StringBuilder szLine);

        /// <summary>
        /// CFTRESULT_STRUCT is copied in by value alongside the serial and line buffers.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCftResult(sbyte[] szPcbSN, CFTRESULT_STRUCT cftresult, sbyte[] szLine);
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCftResultStatistic(sbyte[] szPcbSN, CFTRESULT_STRUCT cftresult, sbyte[] szLine);

        /// <summary>
        /// Only the serial buffer goes in, and the result is the native int return.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlCheckPcbSNDone(sbyte[] szPcbSN);

        /// <summary>
        /// This has the same argument shape as SqlWriteCftResult, including the by-value
        /// CFTRESULT_STRUCT.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCouplingResult(sbyte[] szPcbSN, CFTRESULT_STRUCT cftresult, sbyte[] szLine);
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCouplingResultStatistic(sbyte[] szPcbSN, CFTRESULT_STRUCT cftresult, sbyte[] szLine);

        /// <summary>
        /// This takes the WBGFRESULT_STRUCT declared above by value and, unlike the other result
        /// writers here, no line buffer. The struct should have gone through Clear so that every
        /// array matches its SizeConst.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteWBGFResult(sbyte[] szPcbSN, WBGFRESULT_STRUCT wbgfresult);

        /// <summary>
        /// flag is passed by ref, so the native code can write an int back through the pointer. The
        /// other three arguments go in only.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlCheckForeByItem(sbyte[] szNumber, int nByItem, int nStation, ref int flag);

        /// <summary>
        /// nPowerLevel comes back through its ref. The two credential buffers and the note buffer
        /// are passed as raw bytes.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetUser(sbyte[] szUserName, sbyte[] szPassword, ref int nPowerLevel, sbyte[] szNote);

        /// <summary>
        /// The nine buffers are matched to native parameters purely by position, so the argument
        /// order must follow the native signature.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlWriteCftTx(sbyte[] szPcbSN, sbyte[] szBand, sbyte[] szChannel, sbyte[] szPcl, sbyte[] szMask,
                                                    sbyte[] szTxPwer, sbyte[] szPERMS, sbyte[] szPEPeak, sbyte[] szFreqError);

        /// <summary>
        /// bool is not blittable, so bSpecItems is marshaled In only by default, each element as a
        /// 4-byte BOOL, and native changes to it are not copied back. The two counters are 8-byte
        /// C# longs returned through ref pointers.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetCftStatistic(sbyte[] szHostName, sbyte[] szLine, sbyte[] szWorkOrder,
                                            sbyte[] szBeginTime, sbyte[] szEndTime, bool[] bSpecItems, ref long nTotalCount, ref long nPassCount);

        /// <summary>
        /// bSpecItems travels in one direction here as well, with each flag widened to a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlEnableCycCft(sbyte[] szPcbSN, bool[] bSpecItems);

        /// <summary>
        /// Callers that omit nBindType pass 0, and the native function always receives all five
        /// arguments. num_items and nRecordID are both written back through their refs.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetUsableIMEIWithID(int nByItem, bool[] bSpecItems, ref NUMBER_STRUCT num_items, ref long nRecordID,int nBindType = 0);

        /**
         * 获取当前站位对应的测试参数信息
         */
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetLineInfo(sbyte[] szPchost, sbyte[] szStation, sbyte[] szLineNumber, ref int nRecordID);

        /// <summary>
        /// This mirrors SqlGetCftStatistic argument for argument, with the same In-only flag array
        /// and 64-bit ref counters.
        /// </summary>
        [DllImport("\\dll\\SqlServerDll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SqlGetCouplingStatistic(sbyte[] szHostName, sbyte[] szLine, sbyte[] szWorkOrder,
                                           sbyte[] szBeginTime, sbyte[] szEndTime, bool[] bSpecItems, ref long nTotalCount, ref long nPassCount);
    }
}
