/*
 * Four value-type records whose text fields are SByte arrays marked for marshaling as inline
 * fixed-length arrays, each allocated at exactly its SizeConst length. The structs keep C#'s
 * default sequential layout, so declaration order fixes the unmanaged field order and every byte
 * offset. The Clear methods (for DL_RECODE_T, the constructor) create or fill the arrays through
 * MyConvertion.CopyStringToArray, and one of them has to run before ToString or marshaling, since
 * a default struct value holds null arrays. ToString passes each array to
 * MyConvertion.SbyteArrayToString in declaration order and joins the results with commas.
 */
using System;
using System.Linq;
using System.Text;
using Factory_tool_ralsaria;

namespace DataBaseHelper
{
    /// <summary>
    /// Nine text fields marshaled back to back as 683 bytes (120+100+50+50+32+20+5+256+50); every
    /// element is one byte, so there is no padding. szAddress is the one field ClearExceptAddr
    /// leaves alone, which lets a caller reset the other eight while keeping an address across
    /// uses.
    /// </summary>
    public struct BTFTRESULT_STRUCT
    {
        //wwn.szFlag,wwn.szInstrument,wwn.szInstrumentSN,wwn.szClampSN,wwn.szWriteTime,wwn.szAddress,wwn.szMultiPortID,wwn.szErrMessage,wwn.szErrorCode
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 120)]
        public SByte[] szFlag;//Pass or Fail
        /// <summary>
        /// Each SizeConst here is repeated as the allocation size in ClearExceptAddr and ClearAll
        /// and as the length passed to CopyStringToArray. A change has to be made in all these
        /// places, or the managed array and the marshaled slot will differ in size.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
        public SByte[] szInstrument;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] szInstrumentSN;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] szClampSN;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public SByte[] szWriteTime;
        /// <summary>
        /// ClearExceptAddr does not touch this array, so on a fresh struct value reset only by that
        /// method it stays null.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] szAddress;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
        public SByte[] szMultiPortID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public SByte[] szErrMessage;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] szErrorCode;



        /// <summary>
        /// Replaces eight of the nine arrays with new zero-filled arrays of their SizeConst length,
        /// then passes each to CopyStringToArray with an empty string. szAddress keeps the same
        /// array reference and content it had. Because new arrays are assigned rather than old ones
        /// overwritten, a copy of this struct taken before the call still holds the old arrays and
        /// their values.
        /// </summary>
        public void ClearExceptAddr()
        {

            this.szFlag = new SByte[120];
            this.szInstrument = new SByte[100];
            this.szInstrumentSN = new SByte[50];
            this.szClampSN = new SByte[50];
            this.szWriteTime = new SByte[32];
            this.szMultiPortID= new SByte[5];
            // Each length argument matches the size just allocated for the same field, e.g. 120
            // for szFlag and 5 for szMultiPortID.
            MyConvertion.CopyStringToArray("", this.szFlag, 120);
            MyConvertion.CopyStringToArray("", this.szInstrument, 100);
            MyConvertion.CopyStringToArray("", this.szInstrumentSN, 50);
            MyConvertion.CopyStringToArray("", this.szClampSN, 50);
            MyConvertion.CopyStringToArray("", this.szWriteTime, 32);
            MyConvertion.CopyStringToArray("", this.szMultiPortID, 5);

            // szErrMessage is the largest slot at 256 bytes, more than a third of the 683-byte
            // record. It is reset the same way as the fields above.
            this.szErrMessage = new SByte[256];
            this.szErrorCode = new SByte[50];
            MyConvertion.CopyStringToArray("", this.szErrMessage, 256);
            MyConvertion.CopyStringToArray("", this.szErrorCode, 50);
        }
        /// <summary>
        /// Same reset as ClearExceptAddr plus a new 20-element szAddress, so all nine fields end up
        /// with fresh arrays. This is the method to call on a default struct value before ToString,
        /// because it leaves no null array for ToString to read.
        /// </summary>
        public void ClearAll()
        {

            this.szFlag = new SByte[120];
            this.szInstrument = new SByte[100];
            this.szInstrumentSN = new SByte[50];
            this.szClampSN = new SByte[50];
            this.szWriteTime = new SByte[32];
            // This is the one step ClearExceptAddr skips.
            this.szAddress = new SByte[20];
            this.szMultiPortID = new SByte[5];
            MyConvertion.CopyStringToArray("", this.szFlag, 120);
            MyConvertion.CopyStringToArray("", this.szInstrument, 100);
            MyConvertion.CopyStringToArray("", this.szInstrumentSN, 50);
            MyConvertion.CopyStringToArray("", this.szClampSN, 50);
            MyConvertion.CopyStringToArray("", this.szWriteTime, 32);
            MyConvertion.CopyStringToArray("", this.szAddress, 20);
            MyConvertion.CopyStringToArray("", this.szMultiPortID, 5);

            this.szErrMessage = new SByte[256];
            this.szErrorCode = new SByte[50];
            MyConvertion.CopyStringToArray("", this.szErrMessage, 256);
            MyConvertion.CopyStringToArray("", this.szErrorCode, 50);
        }
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Each array goes through SbyteArrayToString on its own, so one segment is written per
            // field even when that field converts to nothing.
            str.Append(MyConvertion.SbyteArrayToString(szFlag));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szInstrument));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szInstrumentSN));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szClampSN));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szWriteTime));
            str.Append(',');
            // szAddress is read here even though ClearExceptAddr never sets it, so it must have
            // been assigned by ClearAll or by the caller beforehand.
            str.Append(MyConvertion.SbyteArrayToString(szAddress));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szMultiPortID));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szErrMessage));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szErrorCode));

            // The builder's text is returned as built. Nothing is trimmed or quoted, so a comma
            // inside a value cannot be told apart from a separator added here.
            return str.ToString();
        }

    }
    /// <summary>
    /// 工单结构体
    /// </summary>
    public struct WO_STRUCT
    {
        // 0 unique  wlan.ID,wlan.OrderNumber,wlan.Model,wlan.PcbaPNumber,wlan.szPcbSNLength,wlan.Tsn,
        //  MainObjectNumber,reqData->szFlashType,reqData->szHwVersion,SwVersion,CustomerSwVersion,BomVersion,
        //  wlan.MiddleBoxQuantity,wlan.OrderQuantity,CustomerName,?wlan.SMTScanOnline,wlan.SMTCheckupOnline,
        //  wlan.SNOnline,wlan.GsmTestOnline,wlan.TdTestOnline,wlan.WCDMATestOnline,wlan.LTETestOnline,?wlan.CITTestOnline,
        //  wlan.PcbaCurrentOnline,wlan.CreateTime,wlan.CreateUser,wlan.UpdateTime,wlan.UpdateUser,wlan.StationOnline
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] szID;

        /// <summary>
        /// With szID these head the marshaled layout of the whole record, 1892 bytes with no
        /// padding because every element is one byte. Every SizeConst must stay equal to the size
        /// allocated in Clear and to the length passed to CopyStringToArray.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] OrderNumber;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] Model;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] PcbaPNumber;//Main Part Number

        /// <summary>
        /// Held as characters like every other field, not as an integer, so whoever uses it has to
        /// parse the text.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] PcbSNLength;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public SByte[] Tsn;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] MainObjectNumber;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] FlashType;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] HwVersion;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
        public SByte[] SwVersion;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
        public SByte[] CustomerSwVersion;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
        public SByte[] BomVersion;

        /// <summary>
        /// The two quantities are also text, each limited to a 10-element slot.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] MiddleBoxQuantity;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] OrderQuantity;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] CustomerName;

        /// <summary>
        /// The nine fields from here through PcbaCurrentOnline are 2 elements each, 18 bytes in
        /// total. They are allocated and reset with the same size 2 in Clear.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] SMTScanOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] SMTCheckupOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] SNOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] GsmTestOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] TdTestOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] WCDMATestOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] LTETestOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] CITTestOnline;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] PcbaCurrentOnline;

        /// <summary>
        /// CreateTime and UpdateTime use 32 elements, the same width as the time fields in the
        /// other three structs.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public SByte[] CreateTime;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] CreateUser;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public SByte[] UpdateTime;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
        public SByte[] UpdateUser;

        /// <summary>
        /// At 1000 elements this field is more than half of the 1892-byte record. Its size appears
        /// in the attribute and twice in Clear.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1000)]
        public SByte[] StationOnline;
        /// <summary>
        /// WOState through POLine sit after StationOnline both in the layout and in the ToString
        /// output, so they are the last five slots and the last five values.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public SByte[] WOState;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public SByte[] EvritraMO;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public SByte[] EvritraModel;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] POName;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] POLine;


        /// <summary>
        /// Allocates each of the 34 arrays at its SizeConst length and passes each to
        /// CopyStringToArray with an empty string, in three batches. Within each batch every field
        /// is allocated before its copy call, because the call receives the new array. Assigning
        /// new arrays leaves any copy of the struct made before the call holding its old arrays.
        /// </summary>
        public void Clear()
        {
            this.szID = new SByte[10];
            this.OrderNumber = new SByte[50];
            this.Model = new SByte[20];
            this.PcbaPNumber = new SByte[20];
            this.PcbSNLength = new SByte[10];
            this.Tsn = new SByte[40];
            this.MainObjectNumber = new SByte[20];
            this.FlashType = new SByte[20];
            this.HwVersion = new SByte[20];
            this.SwVersion = new SByte[100];
            this.CustomerSwVersion = new SByte[100];
            this.BomVersion = new SByte[100];
            this.MiddleBoxQuantity = new SByte[10];
            this.OrderQuantity = new SByte[10];
            this.CustomerName = new SByte[20];
            this.SMTScanOnline = new SByte[2];
            this.SMTCheckupOnline = new SByte[2];
            this.SNOnline = new SByte[2];
            this.GsmTestOnline = new SByte[2];
            this.TdTestOnline = new SByte[2];

            // Each length repeats the size allocated just above for the same field, e.g. 50 for
            // OrderNumber and 100 for each of the three version fields.
            MyConvertion.CopyStringToArray("", this.szID, 10);
            MyConvertion.CopyStringToArray("", this.OrderNumber, 50);
            MyConvertion.CopyStringToArray("", this.Model, 20);
            MyConvertion.CopyStringToArray("", this.PcbaPNumber,20);
            MyConvertion.CopyStringToArray("", this.PcbSNLength, 10);
            MyConvertion.CopyStringToArray("", this.Tsn, 40);
            MyConvertion.CopyStringToArray("", this.MainObjectNumber, 20);
            MyConvertion.CopyStringToArray("", this.FlashType, 20);
            MyConvertion.CopyStringToArray("", this.HwVersion, 20);
            MyConvertion.CopyStringToArray("", this.SwVersion, 100);
            MyConvertion.CopyStringToArray("", this.CustomerSwVersion, 100);
            MyConvertion.CopyStringToArray("", this.BomVersion, 100);
            MyConvertion.CopyStringToArray("", this.MiddleBoxQuantity, 10);
            MyConvertion.CopyStringToArray("", this.OrderQuantity, 10);
            MyConvertion.CopyStringToArray("", this.CustomerName, 20);
            MyConvertion.CopyStringToArray("", this.SMTScanOnline, 2);
            MyConvertion.CopyStringToArray("", this.SMTCheckupOnline, 2);
            MyConvertion.CopyStringToArray("", this.SNOnline, 2);
            MyConvertion.CopyStringToArray("", this.GsmTestOnline, 2);
            MyConvertion.CopyStringToArray("", this.TdTestOnline, 2);

            // The second batch follows the same allocate-then-copy pattern, ending with the
            // 1000-element StationOnline.
            this.WCDMATestOnline = new SByte[2];
            this.LTETestOnline = new SByte[2];
            this.CITTestOnline = new SByte[2];
            this.PcbaCurrentOnline = new SByte[2];
            this.CreateTime = new SByte[32];
            this.CreateUser = new SByte[20];
            this.UpdateTime = new SByte[32];
            this.UpdateUser = new SByte[20];
            this.StationOnline = new SByte[1000];
            MyConvertion.CopyStringToArray("", this.WCDMATestOnline, 2);
            MyConvertion.CopyStringToArray("", this.LTETestOnline, 2);
            MyConvertion.CopyStringToArray("", this.CITTestOnline, 2);
            MyConvertion.CopyStringToArray("", this.PcbaCurrentOnline, 2);
            MyConvertion.CopyStringToArray("", this.CreateTime, 32);
            MyConvertion.CopyStringToArray("", this.CreateUser, 20);
            MyConvertion.CopyStringToArray("", this.UpdateTime, 32);
            MyConvertion.CopyStringToArray("", this.UpdateUser, 20);
            MyConvertion.CopyStringToArray("", this.StationOnline, 1000);
            // The last five fields are handled after StationOnline, matching their place at the
            // end of the declarations.
            this.WOState  = new SByte[40];
            this.EvritraMO = new SByte[40];
            this.EvritraModel = new SByte[40];
            this.POName = new SByte[50];
            this.POLine = new SByte[50];

            MyConvertion.CopyStringToArray("", this.WOState, 40);
            MyConvertion.CopyStringToArray("", this.EvritraMO, 40);
            MyConvertion.CopyStringToArray("", this.EvritraModel, 40);
            MyConvertion.CopyStringToArray("", this.POName, 50);
            MyConvertion.CopyStringToArray("", this.POLine, 50);
        }

        /// <summary>
        /// Produces one line of 34 values separated by 33 commas, in field declaration order, so
        /// the first value is szID and the last is POLine. A reader that indexes columns, where for
        /// example zero-based column 9 is SwVersion, relies on this order staying fixed.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append(MyConvertion.SbyteArrayToString(szID));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(OrderNumber));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(Model));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(PcbaPNumber));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(PcbSNLength));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(Tsn));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(MainObjectNumber));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(FlashType));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(HwVersion));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(SwVersion));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(CustomerSwVersion));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(BomVersion));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(MiddleBoxQuantity));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(OrderQuantity));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(CustomerName));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(SMTScanOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(SMTCheckupOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(SNOnline));            
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(GsmTestOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(TdTestOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(WCDMATestOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(LTETestOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(CITTestOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(PcbaCurrentOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(CreateTime));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(CreateUser));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(UpdateTime));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(UpdateUser));
            str.Append(',');
            // StationOnline has the widest slot, so this column can be far longer than the others.
            str.Append(MyConvertion.SbyteArrayToString(StationOnline));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(WOState));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(EvritraMO));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(EvritraModel));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(POName));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(POLine));


            return str.ToString();
        }

    }

    /// <summary>
    /// 数据记录结构
    /// </summary>
    public struct DL_RECODE_T
    {
        /// <summary>
        /// The eight text slots total 450 bytes (41+5+2+32+32+32+256+50). The uint after them needs
        /// 4-byte alignment, so the default sequential layout adds 2 padding bytes at offset 450
        /// and places uiProcedure at 452, making the marshaled record 456 bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 41)]
        public SByte[] szChipID;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
        public SByte[] szFlag;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public SByte[] szUseFixture;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public SByte[] szStartTime;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public SByte[] szEndTime;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public SByte[] szToolVersion;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public SByte[] szErrMessage;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] szErrorCode;

        /// <summary>
        /// Private, but still part of the struct's layout and marshaled with it. Only the
        /// constructor, Clear and ToString use it, and Clear sets it to 0.
        /// </summary>
        private uint uiProcedure;        

        /// <summary>
        /// This is the only place this struct's arrays are created, because Clear reuses them. A
        /// value made with default or new DL_RECODE_T() has null arrays and needs this constructor
        /// before Clear or ToString is used on it.
        /// </summary>
        public DL_RECODE_T(string strChipID, string strFlag, string strUseFixture, string strStartTime, string strEndTime, string strToolVersion, string strErrMessage, string strErrorCode, uint _uiProcedure)
        {
            this.szChipID = new SByte[41];
            this.szFlag = new SByte[5];
            this.szUseFixture = new SByte[2];
            this.szStartTime = new SByte[32];
            this.szEndTime = new SByte[32];
            this.szToolVersion = new SByte[32];
            this.szErrMessage = new SByte[256];
            this.szErrorCode = new SByte[50];
            // The value is stored as given, so anything from 0 to uint.MaxValue (4294967295) is
            // accepted and later printed unchanged by ToString.
            this.uiProcedure = _uiProcedure;

            // Each string goes to CopyStringToArray with its target's allocated length as the
            // limit, e.g. 41 for szChipID and 256 for szErrMessage.
            MyConvertion.CopyStringToArray(strChipID, this.szChipID, 41);
            MyConvertion.CopyStringToArray(strFlag, this.szFlag, 5);
            MyConvertion.CopyStringToArray(strUseFixture, this.szUseFixture, 2);
            MyConvertion.CopyStringToArray(strStartTime, this.szStartTime, 32);
            MyConvertion.CopyStringToArray(strEndTime, this.szEndTime, 32);
            MyConvertion.CopyStringToArray(strToolVersion, this.szToolVersion, 32);
            MyConvertion.CopyStringToArray(strErrMessage, this.szErrMessage, 256);
            MyConvertion.CopyStringToArray(strErrorCode, this.szErrorCode, 50);
        }

        /// <summary>
        /// Unlike the other structs' Clear methods, this allocates nothing. It resets uiProcedure
        /// and passes the existing arrays to CopyStringToArray with empty strings. Copies of the
        /// struct share those array references, so whatever that call writes is seen through every
        /// copy, while the uiProcedure reset affects only this copy.
        /// </summary>
        public void Clear()
        {
            // 0 is also the value a default struct holds in this field.
            this.uiProcedure = 0;

            // The lengths match those used in the constructor, so each call gets the same limit
            // its array was created with.
            MyConvertion.CopyStringToArray("", this.szChipID, 41);
            MyConvertion.CopyStringToArray("", this.szFlag, 5);
            MyConvertion.CopyStringToArray("", this.szUseFixture, 2);
            MyConvertion.CopyStringToArray("", this.szStartTime, 32);
            MyConvertion.CopyStringToArray("", this.szEndTime, 32);
            MyConvertion.CopyStringToArray("", this.szToolVersion, 32);
            MyConvertion.CopyStringToArray("", this.szErrMessage, 256);
            MyConvertion.CopyStringToArray("", this.szErrorCode, 50);
        }

        /// <summary>
        /// Nine comma-separated values: the eight converted text fields in declaration order, then
        /// uiProcedure as a number. A record built with _uiProcedure 3 ends its line with ",3", and
        /// after Clear the line ends with ",0".
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append(MyConvertion.SbyteArrayToString(szChipID));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szFlag));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szUseFixture));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szStartTime));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szEndTime));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szToolVersion));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szErrMessage));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szErrorCode));
            str.Append(',');
            // StringBuilder.Append(uint) writes plain decimal digits, e.g. 4294967295 for
            // uint.MaxValue.
            str.Append(uiProcedure);

            return str.ToString();
        }
    }


    /// <summary>
    /// CFT测试结果结构
    /// </summary>
    public struct CFTRESULT_STRUCT
    {
        /// <summary>
        /// Nine 10-element pass/fail slots followed by the 256-byte message and the 50-byte code:
        /// 396 bytes marshaled (9 × 10 + 256 + 50), with no padding.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] gsmpassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] tdpassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] wcdmapassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] ltepassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] ltefddpassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] gpspassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] btpassfail;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] wifipassfail;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public SByte[] tvpassfail;
        /// <summary>
        /// The two error fields have the same sizes as in BTFTRESULT_STRUCT and DL_RECODE_T, 256
        /// and 50.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public SByte[] szErrMessage;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 50)]
        public SByte[] szErrorCode;

        /// <summary>
        /// Creates every array fresh at its SizeConst length, the nine pass/fail slots first and
        /// the two error fields last, and passes each to CopyStringToArray with an empty string.
        /// This is the call a default value needs before ToString or marshaling, since its arrays
        /// start out null.
        /// </summary>
        public void Clear()
        {
            this.gsmpassfail = new SByte[10];
            this.tdpassfail = new SByte[10];
            this.wcdmapassfail = new SByte[10];
            this.ltepassfail = new SByte[10];
            this.ltefddpassfail = new SByte[10];
            this.gpspassfail = new SByte[10];
            this.btpassfail = new SByte[10];
            this.wifipassfail = new SByte[10];
            this.tvpassfail = new SByte[10];
            MyConvertion.CopyStringToArray("", this.gsmpassfail, 10);
            MyConvertion.CopyStringToArray("", this.tdpassfail, 10);
            MyConvertion.CopyStringToArray("", this.wcdmapassfail, 10);
            MyConvertion.CopyStringToArray("", this.ltepassfail, 10);
            MyConvertion.CopyStringToArray("", this.ltefddpassfail, 10);
            MyConvertion.CopyStringToArray("", this.gpspassfail, 10);
            MyConvertion.CopyStringToArray("", this.btpassfail, 10);
            MyConvertion.CopyStringToArray("", this.wifipassfail, 10);
            MyConvertion.CopyStringToArray("", this.tvpassfail, 10);
            // The error fields are allocated after the nine pass/fail copies finish, but each
            // still exists before its own copy call below.
            this.szErrMessage = new SByte[256];
            this.szErrorCode = new SByte[50];
            MyConvertion.CopyStringToArray("", this.szErrMessage, 256);
            MyConvertion.CopyStringToArray("", this.szErrorCode, 50);
        }

        /// <summary>
        /// Eleven values joined by ten commas in declaration order, from gsmpassfail to
        /// szErrorCode. The error message is therefore the tenth value and the code the eleventh.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append(MyConvertion.SbyteArrayToString(gsmpassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(tdpassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(wcdmapassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(ltepassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(ltefddpassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(gpspassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(btpassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(wifipassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(tvpassfail));
            str.Append(',');
            str.Append(MyConvertion.SbyteArrayToString(szErrMessage));
            str.Append(',');
            // No comma follows the last value, so the line has exactly ten separators added here.
            str.Append(MyConvertion.SbyteArrayToString(szErrorCode));

            return str.ToString();
        }
    }
}
