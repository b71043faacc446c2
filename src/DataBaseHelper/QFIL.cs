/*
 * Declares two station numberings and a fixed-layout identifier record. CFT_STATION lists radio
 * test stations and ONLINE_STATION lists production-line stations. Each enum ends with a _SUM
 * member whose implicit value equals the count of members before it. NUMBER_STRUCT holds device
 * numbers as fixed-size byte buffers laid out for marshalling to unmanaged code.
 */
using System.Runtime.InteropServices;

namespace DataBaseHelper
{
    public enum CFT_STATION
    {
        CFT_GSM = 0,
        CFT_TD,
        CFT_WCDMA,
        CFT_LTE,
        CFT_LTEFDD,
        /// <summary>
        /// CFT_SUM is 5 because CFT_GSM is set to 0 and each later member counts up by one.
        /// </summary>
        CFT_SUM,   
    }

    public enum ONLINE_STATION
    {
        UNUSED,
        SMTSCAN,
        SMTCHECKUP,
        DOWNLOAD,
        WRITESN,
        GSMTEST,
        TDTEST,
        WCDMATEST,
        LTETEST,
        LTEFDDTEST,
        CITTEST,
        PCBACURRENT,
        SMTFQA,
        PCBAINTOBOX,
        KEYMRBANDING,
        MMITEST1,
        RUNIN,
        SENSORTEST,
        AUDIOTEST,
        COUPLING,
        TDCOUPLING,
        WCDMACOUPLING,
        LTECOUPLING,
        LTEFDDCOUPLING,
        CURRENTTEST,
        BTTEST,
        WIFITEST,
        GPSTEST,
        FMTEST,
        LINKBATTERY,
        MMITEST,
        SURFACEFQA,
        FQA,
        WRITEIMEI,
        CHECKSTATION,
        CHECKIMEI,
        DBCHECKIMEI,
        CHECKSOFTWARE,
        ERASEUSERDATA,
        UPGRADE,
        GIFTBOX,
        CARTONBOX,
        CQC,
        SQC,
        STACK,
        /// <summary>
        /// ONLINE_SUM gets 45 because UNUSED is implicitly 0 and 44 stations follow it.
        /// </summary>
        ONLINE_SUM
    }


    /// <summary>
    /// Sequential layout keeps the fields in declaration order. With only sbyte buffers there is no
    /// padding, so the unmanaged size is 8×21 + 2×31 = 230 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NUMBER_STRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] NetCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public sbyte[] FpSN;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] IMEI1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] IMEI2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] IMEI3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] IMEI4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] BtMac;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] WifiMac;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public sbyte[] CustomizeSN;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public sbyte[] MEID;
    }
}
