/*
 * Holds one record of ten fixed-length signed-byte text fields, laid out so the record can be
 * marshalled as one flat block of native memory. The constructor and Clear allocate each array at
 * exactly the length its MarshalAs attribute declares and fill it through
 * MyConvertion.CopyStringToArray. ToString reads the fields back through
 * MyConvertion.SbyteArrayToString and joins them with commas. A default value of the struct has
 * all ten arrays null until the constructor or Clear runs.
 */
namespace DataBaseHelper
{
    /// <summary>
    /// Structs default to sequential layout, and each sbyte is one byte, so the fields sit back to
    /// back: szFlag at offset 0, szPowerOn at 8, each further 11-byte field 11 later, szErrMessage
    /// at 85 and szErrorCode at 341, for 391 bytes in all. Reordering or resizing any field shifts
    /// every later offset.
    /// </summary>
    public struct CURRENTINFO_STRUCT
    {
        /// <summary>
        /// SizeConst fixes the native length of the field, and an array shorter than it cannot be
        /// marshalled, which is why the constructor and Clear allocate exactly these sizes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 8)]

        public sbyte[] szFlag;

        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szPowerOn;
       
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szTalk;
        
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szSleep;
        
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szLeak;
       
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szCharge;
        
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szBatteryMax;

        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 11)]
        public sbyte[] szBatteryMin;
        
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 256)]
        public sbyte[] szErrMessage;
        
        [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.ByValArray,
            SizeConst = 50)]
        public sbyte[] szErrorCode;

        /// <summary>
        /// Allocation has to come first because each copy call is handed one of these arrays, which
        /// would otherwise still be null. Arrays are reference types, so a copy of this struct
        /// shares them with the original until one of the copies gets new arrays.
        /// </summary>
        public CURRENTINFO_STRUCT(string strFlag, string strPowerOn, string strTalk, string strSleep, string strLeak,
            string strCharge, string strBatteryMax, string strBatteryMin, string strErrMessage, string strErrorCode)
        {
            this.szFlag = new sbyte[8];
            this.szPowerOn = new sbyte[11];
            this.szTalk = new sbyte[11];
            this.szSleep = new sbyte[11];
            this.szLeak = new sbyte[11];
            this.szCharge = new sbyte[11];
            this.szBatteryMax = new sbyte[11];
            this.szBatteryMin = new sbyte[11];
            this.szErrMessage = new sbyte[256];
            this.szErrorCode = new sbyte[50];

            // The third argument repeats the allocated length, so keep it equal to the array size
            // and to SizeConst if any of them changes.
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strFlag, szFlag, 8);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strPowerOn, szPowerOn, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strTalk, szTalk, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strSleep, szSleep, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strLeak, szLeak, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strCharge, szCharge, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strBatteryMax, szBatteryMax, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strBatteryMin, szBatteryMin, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strErrMessage, szErrMessage, 256);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray(strErrorCode, szErrorCode, 50);
        }

        /// <summary>
        /// Puts new arrays in all ten fields instead of zeroing the old ones in place, so another
        /// copy of the struct that shares the old arrays keeps its contents. Because this is a
        /// struct, calling Clear on a copy, such as a value taken from a collection or a property,
        /// leaves the original untouched.
        /// </summary>
        public void Clear()
        {
            this.szFlag = new sbyte[8];
            this.szPowerOn = new sbyte[11];
            this.szTalk = new sbyte[11];
            this.szSleep = new sbyte[11];
            this.szLeak = new sbyte[11];
            this.szCharge = new sbyte[11];
            this.szBatteryMax = new sbyte[11];
            this.szBatteryMin = new sbyte[11];
            this.szErrMessage = new sbyte[256];
            this.szErrorCode = new sbyte[50];

            // The new arrays are already all zero; these calls then copy an empty string into
            // each, with the same lengths the constructor uses.
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szFlag, 8);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szPowerOn, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szTalk, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szSleep, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szLeak, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szCharge, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szBatteryMax, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szBatteryMin, 11);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szErrMessage, 256);
            Factory_tool_ralsaria.MyConvertion.CopyStringToArray("", szErrorCode, 50);
        }

        /// <summary>
        /// Produces the ten fields in declaration order with nine commas between them, from Flag
        /// first to ErrorCode last. A comma inside a value is written as is, so splitting the
        /// result on commas then yields more than ten parts.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strText = new System.Text.StringBuilder();
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szFlag));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szPowerOn));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szTalk));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szSleep));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szLeak));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szCharge));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szBatteryMax));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szBatteryMin));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szErrMessage));
            strText.Append(',');
            strText.Append(Factory_tool_ralsaria.MyConvertion.SbyteArrayToString(this.szErrorCode));

            return strText.ToString();
        }
    }
}
