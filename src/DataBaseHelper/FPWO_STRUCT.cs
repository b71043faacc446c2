/*
 * Holds one work-order record as a set of fixed-size sbyte buffers, laid out so it can be
 * marshaled to and from unmanaged memory, and renders that record as one line of text. The struct
 * has no StructLayout attribute, so C# gives it sequential layout. The order in which the fields
 * are declared and each SizeConst together fix the unmanaged byte layout, and each array is
 * embedded inline rather than as a pointer. A defaulted instance has every array null, so Clear
 * must run first: it allocates each buffer at its declared size and passes it through
 * MyConvertion.CopyStringToArray. ToString then reads the buffers back through
 * MyConvertion.SbyteArrayToString and joins them with commas in a fixed order.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Factory_tool_ralsaria;

namespace DataBaseHelper
{
    //FPWO
    public struct FPWO_STRUCT
    {
        /// <summary>
        /// szID is declared first, so it sits at offset zero of the marshaled record. Each later
        /// field's offset is the running sum of the SizeConst values before it, because sbyte
        /// elements are one byte each and need no alignment padding. Example: szID takes bytes 0 to
        /// 9, FpOrderNumber starts at byte 10, and Model starts at byte 60.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[] szID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]       public sbyte[] FpOrderNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[] Model;
        /// <summary>
        /// Although the name says length, this is a 10-byte text buffer like its neighbours. Clear
        /// fills it through CopyStringToArray with a string, and ToString reads it back through
        /// SbyteArrayToString. Nothing in this struct converts it to a number.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[] PcbSNLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[] Tsn;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]  FpSNLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]   FpSNWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[]    Color;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[]     HwVersion;
        /// <summary>
        /// SwVersion and CustomerSwVersion are the widest version buffers at 100 bytes each.
        /// Changing any SizeConst in this list moves the marshaled offset of every field declared
        /// after it. The other side of the marshaling boundary must therefore agree with the new
        /// layout, not just the managed code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =100)]       public sbyte[]      SwVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =100)]       public sbyte[]       CustomerSwVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]        OrderQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]         MiddleBoxQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]          StackQuantity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]       public sbyte[]           HandsetLabel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]       public sbyte[]            GiftBoxLabel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]       public sbyte[]             CartonLabel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]       public sbyte[]              StackLabel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[]               CustomerItem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[]                CustomerModel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                 HwVersionAB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                  SwVersionAB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[]                   EAN;
        /// <summary>
        /// A run of 2-byte buffers starts here and ends with StackOnline. They share one size, so
        /// Clear allocates each with length 2 and ToString handles each the same way as every other
        /// buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                    SMTScanOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                     SMTCheckupOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                     SNOnline;  
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      GsmTestOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      TdTestOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      WCDMATestOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      LTETestOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      CITTestOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      PcbaCurrentOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      PcbaBoxOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                     CouplingOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                     TDCouplingOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      WCDMACouplingOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      LTECouplingOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      CurrentOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      MMITestOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      IMEIOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      CheckStationOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      EraseOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      GiftBoxOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      CartonBoxOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]        public sbyte[]                      StackOnline;
        /// <summary>
        /// This 5-byte buffer ends the flag run. Counting from the start, the flags end at offset
        /// 694, so WriteIMEIRanking begins there.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]        public sbyte[]                      WriteIMEIRanking;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                      DateAB;
        /// <summary>
        /// CreateTime and UpdateTime are 32-byte text buffers, not DateTime values. ToString emits
        /// whatever text they hold with no date formatting.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]       public sbyte[]                      CreateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]        public sbyte[]                     CreateUser;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]       public sbyte[]                      UpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]       public sbyte[]                      UpdateUser;
        /// <summary>
        /// StationOnline is one of the two 1000-byte buffers, Note being the other. Together they
        /// make up 2000 of the record's 3610 bytes of array data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]     public sbyte[]                      StationOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]       public sbyte[]                      ParentFpOrderNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]       public sbyte[]                      SwVersionBootImg;
        /// <summary>
        /// WOState through POLine are allocated in a separate block in Clear. They still marshal in
        /// this declared position, between SwVersionBootImg and ICONCount, because layout follows
        /// declaration order, not the order of allocation.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      WOState;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      EvritraMO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      EvritraModel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]       public sbyte[]                      POName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]       public sbyte[]                      POLine;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]        public sbyte[]                      ICONCount;
        /// <summary>
        /// Each Length buffer below is paired with a 40-byte Wildcard buffer that follows it. Both
        /// are plain text buffers, and both are reset and printed the same way as every other
        /// field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                      CustomizeSNLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      CustomizeSNWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      NetCodeWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      Imei1Wildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      Imei2Wildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      Imei3Wildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      Imei4Wildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      MeidWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                      BatterySNLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      BatterySNWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                      ChargerSNLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      ChargerSNWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                      EarphoneLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[]                      EarphoneWildcard;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]       public sbyte[]                      DatacableLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]       public sbyte[] DatacableWildcard;
        /// <summary>
        /// Note is the last array declared, so it is the final buffer of the marshaled record,
        /// occupying bytes 2610 to 3609. ToString, however, emits it right after POLine, so the
        /// text column order does not mirror this declaration order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)] public sbyte[] Note;

        /// <summary>
        /// BindingType is private and carries no MarshalAs attribute, but private fields still take
        /// part in sequential marshaling. Under default packing, its 4-byte alignment puts 2 bytes
        /// of padding after Note's end at offset 3610. That places BindingType at 3612 and makes
        /// the marshaled size 3616. Only Clear touches it, setting it to 0, and ToString leaves it
        /// out.
        /// </summary>
        private int BindingType;

        /// <summary>
        /// Rebuilds every array field at its declared SizeConst length and resets BindingType.
        /// FPWO_STRUCT is a value type, so calling Clear on a copy, such as a value read out of a
        /// collection, clears only that copy. The arrays are references, so copies taken before
        /// Clear keep sharing the old arrays while this instance receives fresh ones.
        /// </summary>
        public void Clear()
        {

            // Each new array is zero-filled by the runtime. It must exist before its matching
            // CopyStringToArray call below, which receives the array and its length. Keeping each
            // length here equal to the field's SizeConst keeps the managed buffer the same size as
            // its marshaled slot.
            szID = new sbyte[10];
            FpOrderNumber = new sbyte[50];
            Model = new sbyte[20];
            PcbSNLength = new sbyte[10];
            Tsn = new sbyte[40];
            FpSNLength = new sbyte[10];
            FpSNWildcard = new sbyte[40];
            Color = new sbyte[20];
            HwVersion = new sbyte[20];
            SwVersion = new sbyte[100];
            CustomerSwVersion = new sbyte[100];
            OrderQuantity = new sbyte[10];
            MiddleBoxQuantity = new sbyte[10];
            StackQuantity = new sbyte[10];
            HandsetLabel = new sbyte[30];
            GiftBoxLabel = new sbyte[30];
            CartonLabel = new sbyte[30];
            StackLabel = new sbyte[30];
            CustomerItem = new sbyte[20];
            CustomerModel = new sbyte[20];
            HwVersionAB = new sbyte[10];
            SwVersionAB = new sbyte[10];
            EAN = new sbyte[20];
            SMTScanOnline = new sbyte[2];
            SMTCheckupOnline = new sbyte[2];
            SNOnline = new sbyte[2];
            GsmTestOnline = new sbyte[2];
            TdTestOnline = new sbyte[2];
            // BindingType is reset here among the array allocations. Its place in this sequence
            // has no effect, since it depends on no array and no array depends on it.
            BindingType = 0;
            WCDMATestOnline = new sbyte[2];
            LTETestOnline = new sbyte[2];
            CITTestOnline = new sbyte[2];
            PcbaCurrentOnline = new sbyte[2];
            PcbaBoxOnline = new sbyte[2];
            CouplingOnline = new sbyte[2];
            TDCouplingOnline = new sbyte[2];
            WCDMACouplingOnline = new sbyte[2];
            LTECouplingOnline = new sbyte[2];
            CurrentOnline = new sbyte[2];
            MMITestOnline = new sbyte[2];
            IMEIOnline = new sbyte[2];
            CheckStationOnline = new sbyte[2];
            EraseOnline = new sbyte[2];
            GiftBoxOnline = new sbyte[2];
            CartonBoxOnline = new sbyte[2];
            StackOnline = new sbyte[2];
            WriteIMEIRanking = new sbyte[5];
            DateAB = new sbyte[10];
            CreateTime = new sbyte[32];
            CreateUser = new sbyte[20];
            UpdateTime = new sbyte[32];
            UpdateUser = new sbyte[20];
            StationOnline = new sbyte[1000];
            ParentFpOrderNumber = new sbyte[50];
            SwVersionBootImg = new sbyte[32];

            // The length argument repeats the array size as a literal instead of reading .Length.
            // Changing a buffer's size therefore means editing three places together: the
            // SizeConst attribute, the allocation above and this call.
            MyConvertion.CopyStringToArray("", szID, 10);
            MyConvertion.CopyStringToArray("", FpOrderNumber, 50);
            MyConvertion.CopyStringToArray("", Model, 20);
            MyConvertion.CopyStringToArray("", PcbSNLength, 10); 
            MyConvertion.CopyStringToArray("", Tsn, 40);
            MyConvertion.CopyStringToArray("", FpSNLength, 10);
            MyConvertion.CopyStringToArray("", FpSNWildcard, 40);
            MyConvertion.CopyStringToArray("", Color, 20);
            MyConvertion.CopyStringToArray("", HwVersion, 20);
            MyConvertion.CopyStringToArray("", SwVersion, 100);
            MyConvertion.CopyStringToArray("", CustomerSwVersion, 100);
            MyConvertion.CopyStringToArray("", OrderQuantity, 10);
            MyConvertion.CopyStringToArray("", MiddleBoxQuantity, 10);
            MyConvertion.CopyStringToArray("", StackQuantity, 10);
            MyConvertion.CopyStringToArray("", HandsetLabel, 30);
            MyConvertion.CopyStringToArray("", GiftBoxLabel, 30);
            MyConvertion.CopyStringToArray("", CartonLabel, 30);
            MyConvertion.CopyStringToArray("", StackLabel, 30);
            MyConvertion.CopyStringToArray("", CustomerItem, 20);
            MyConvertion.CopyStringToArray("", CustomerModel, 20);
            MyConvertion.CopyStringToArray("", HwVersionAB, 10);
            MyConvertion.CopyStringToArray("", SwVersionAB, 10);            
            MyConvertion.CopyStringToArray("", EAN, 20);
            MyConvertion.CopyStringToArray("", SMTScanOnline, 2);
            MyConvertion.CopyStringToArray("", SMTCheckupOnline, 2);
            MyConvertion.CopyStringToArray("", SNOnline, 2);
            MyConvertion.CopyStringToArray("", GsmTestOnline, 2);
            MyConvertion.CopyStringToArray("", TdTestOnline, 2);
            MyConvertion.CopyStringToArray("", WCDMATestOnline, 2);
            MyConvertion.CopyStringToArray("", LTETestOnline, 2);
            MyConvertion.CopyStringToArray("", CITTestOnline, 2);
            MyConvertion.CopyStringToArray("", PcbaCurrentOnline, 2);
            MyConvertion.CopyStringToArray("", PcbaBoxOnline, 2);
            MyConvertion.CopyStringToArray("", CouplingOnline, 2);
            MyConvertion.CopyStringToArray("", TDCouplingOnline, 2);
            MyConvertion.CopyStringToArray("", WCDMACouplingOnline, 2);
            MyConvertion.CopyStringToArray("", LTECouplingOnline, 2);
            MyConvertion.CopyStringToArray("", CurrentOnline, 2);
            MyConvertion.CopyStringToArray("", MMITestOnline, 2);
            MyConvertion.CopyStringToArray("", IMEIOnline, 2);
            MyConvertion.CopyStringToArray("", CheckStationOnline, 2);
            MyConvertion.CopyStringToArray("", EraseOnline, 2);
            MyConvertion.CopyStringToArray("", GiftBoxOnline, 2);
            MyConvertion.CopyStringToArray("", CartonBoxOnline, 2);
            MyConvertion.CopyStringToArray("", StackOnline, 2);
            MyConvertion.CopyStringToArray("", WriteIMEIRanking, 5);
            MyConvertion.CopyStringToArray("", DateAB, 10);
            MyConvertion.CopyStringToArray("", CreateTime, 32);
            MyConvertion.CopyStringToArray("", CreateUser, 20);
            MyConvertion.CopyStringToArray("", UpdateTime, 32);
            MyConvertion.CopyStringToArray("", UpdateUser, 20);
            // This call passes 1000, matching StationOnline's allocation and SizeConst. It is one
            // of the two largest writes Clear makes.
            MyConvertion.CopyStringToArray("", StationOnline, 1000);
            MyConvertion.CopyStringToArray("", ParentFpOrderNumber, 50);
            // This ends the first allocate-then-fill pass, which covers szID through
            // SwVersionBootImg, in declaration order.
            MyConvertion.CopyStringToArray("", SwVersionBootImg, 32);

            // From here the allocation order departs from declaration order. That does no harm,
            // because no buffer depends on another and each one only needs to exist before its own
            // CopyStringToArray call.
            WOState = new sbyte[40];
            EvritraMO = new sbyte[40];
            EvritraModel = new sbyte[40];
            POName = new sbyte[50];
            POLine = new sbyte[50];
            MyConvertion.CopyStringToArray("", WOState, 40);
            MyConvertion.CopyStringToArray("", EvritraMO, 40);
            MyConvertion.CopyStringToArray("", EvritraModel, 40);
            MyConvertion.CopyStringToArray("", POName, 50);
            MyConvertion.CopyStringToArray("", POLine, 50);
            // Note is allocated here but filled only after the remaining buffers have been
            // allocated. This interleaving is harmless as long as each array is assigned before
            // the call that receives it.
            Note = new sbyte[1000];
            ICONCount = new sbyte[5];
            CustomizeSNLength = new sbyte[10];
            CustomizeSNWildcard = new sbyte[40];
            NetCodeWildcard = new sbyte[40];
            Imei1Wildcard = new sbyte[40];
            Imei2Wildcard = new sbyte[40];
            Imei3Wildcard = new sbyte[40];
            Imei4Wildcard = new sbyte[40];
            MeidWildcard = new sbyte[40];
            BatterySNLength = new sbyte[10];
            BatterySNWildcard = new sbyte[40];
            ChargerSNLength = new sbyte[10];
            ChargerSNWildcard = new sbyte[40];
            EarphoneLength = new sbyte[10];
            EarphoneWildcard = new sbyte[40];
            DatacableLength = new sbyte[10];
            DatacableWildcard = new sbyte[40];
            // Note gets the largest length, 1000, which matches its SizeConst.
            MyConvertion.CopyStringToArray("", Note, 1000);
            
            MyConvertion.CopyStringToArray("", ICONCount, 5);
            MyConvertion.CopyStringToArray("", CustomizeSNLength, 10);
            MyConvertion.CopyStringToArray("", CustomizeSNWildcard, 40);
            MyConvertion.CopyStringToArray("", NetCodeWildcard, 40);
            MyConvertion.CopyStringToArray("", Imei1Wildcard, 40);
            MyConvertion.CopyStringToArray("", Imei2Wildcard, 40);
            MyConvertion.CopyStringToArray("", Imei3Wildcard, 40);
            MyConvertion.CopyStringToArray("", Imei4Wildcard, 40);
            MyConvertion.CopyStringToArray("", MeidWildcard, 40);
            MyConvertion.CopyStringToArray("", BatterySNLength, 10);
            MyConvertion.CopyStringToArray("", BatterySNWildcard, 40);
            MyConvertion.CopyStringToArray("", ChargerSNLength, 10);
            MyConvertion.CopyStringToArray("", ChargerSNWildcard, 40);
            MyConvertion.CopyStringToArray("", EarphoneLength, 10);
            MyConvertion.CopyStringToArray("", EarphoneWildcard, 40);
            MyConvertion.CopyStringToArray("", DatacableLength, 10);
            // DatacableWildcard is the last buffer handled. Every array field declared in the
            // struct has now been allocated and passed through CopyStringToArray, so ToString has
            // no null buffer to read after Clear.
            MyConvertion.CopyStringToArray("", DatacableWildcard, 40);
        }

        /// <summary>
        /// Builds one comma-separated line by converting each buffer with
        /// MyConvertion.SbyteArrayToString and placing a single comma between consecutive values,
        /// with none after the last. It reads the arrays directly, so it depends on Clear or other
        /// assignments having set them. Values are not quoted or escaped, so a buffer whose text
        /// contains a comma produces an extra separator and shifts every later column when the line
        /// is split.
        /// </summary>
        public override string ToString()
        {
            // A single StringBuilder collects all the appends, so the line is built in one buffer
            // rather than by repeated string concatenation.
            StringBuilder sb = new StringBuilder();
            // szID leads the line, matching its position at the start of the marshaled record.
            sb.Append(MyConvertion.SbyteArrayToString(szID));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(FpOrderNumber));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(Model));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(PcbSNLength));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(Tsn));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(FpSNLength));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(FpSNWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(FpSNWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(Color));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(HwVersion));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(SwVersion));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CustomerSwVersion));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(OrderQuantity));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(MiddleBoxQuantity));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(StackQuantity));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(HandsetLabel));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(GiftBoxLabel));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CartonLabel));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(StackLabel));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CustomerItem));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CustomerModel));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(HwVersionAB));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(SwVersionAB));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(EAN));
            sb.Append(',');
            // The 2-byte flag buffers follow here, SMTScanOnline through StackOnline, in the same
            // order they are declared and allocated.
            sb.Append(MyConvertion.SbyteArrayToString(SMTScanOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(SMTCheckupOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(SNOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(GsmTestOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(TdTestOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(WCDMATestOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(LTETestOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CITTestOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(PcbaCurrentOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(PcbaBoxOnline));           
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CouplingOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(TDCouplingOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(WCDMACouplingOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(LTECouplingOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CurrentOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(MMITestOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(IMEIOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CheckStationOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(EraseOnline)); 
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(GiftBoxOnline));  
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CartonBoxOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(StackOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(WriteIMEIRanking));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(DateAB));
            sb.Append(',');
            // CreateTime, CreateUser, UpdateTime and UpdateUser are written out as their stored
            // text, in declaration order.
            sb.Append(MyConvertion.SbyteArrayToString(CreateTime));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CreateUser));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(UpdateTime));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(UpdateUser));
            sb.Append(',');
            // StationOnline can hold up to 1000 bytes of text, so it can dominate the length of
            // the resulting line.
            sb.Append(MyConvertion.SbyteArrayToString(StationOnline));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(ParentFpOrderNumber));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(SwVersionBootImg));
            sb.Append(',');
            // WOState through POLine appear in declaration order, directly after SwVersionBootImg.
            sb.Append(MyConvertion.SbyteArrayToString(WOState));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(EvritraMO));    
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(EvritraModel));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(POName));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(POLine));                  
            sb.Append(',');
            // Note is emitted here, between POLine and ICONCount, not last. Any code that splits
            // this line must use this column position rather than the field's place at the end of
            // the declarations.
            sb.Append(MyConvertion.SbyteArrayToString(Note));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(ICONCount));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CustomizeSNLength));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(CustomizeSNWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(NetCodeWildcard));
            sb.Append(',');
            // The four IMEI wildcard buffers appear consecutively in numeric order, followed by
            // MeidWildcard.
            sb.Append(MyConvertion.SbyteArrayToString(Imei1Wildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(Imei2Wildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(Imei3Wildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(Imei4Wildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(MeidWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(BatterySNLength));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(BatterySNWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(ChargerSNLength));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(ChargerSNWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(EarphoneLength));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(EarphoneWildcard));
            sb.Append(',');
            sb.Append(MyConvertion.SbyteArrayToString(DatacableLength));
            sb.Append(',');
            // DatacableWildcard is the final value and gets no trailing comma. BindingType is
            // never written, so the line carries only the sbyte buffers.
            sb.Append(MyConvertion.SbyteArrayToString(DatacableWildcard));

            // The returned line is the only text form of the record produced here. Its column
            // order is fixed by the sequence of Append calls above, not by reflection over the
            // fields.
            return sb.ToString();
        }
    }



}
