/*
 * Lists every device Windows currently reports as present, across all setup classes, through
 * SetupAPI calls declared by P/Invoke. GetHardwareTable opens a device information set and walks
 * it by index until enumeration returns false. For each device it asks GetProperty for the
 * description and the friendly name, and it frees the set at the end.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Factory_tool_ralsaria;

namespace HelpClass
{
    /// <summary>
    /// One device; either name is empty when its property is absent or could not be read.
    /// </summary>
    public class HardwareInfo
    {
        public string DeviceName;
        public string FriendlyName;
    }

    /// <summary>
    /// Lists the present devices through SetupAPI: each one's description and friendly name.
    /// </summary>
    public class HardwareClass
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        private const int SPDRP_DEVICEDESC = 0x00000000;
        private const int SPDRP_FRIENDLYNAME = 0x0000000C;

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(IntPtr ClassGuid, IntPtr Enumerator, IntPtr hwndParent, DIGCF Flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, int MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, int Property,
            out int PropertyRegDataType, byte[] PropertyBuffer, int PropertyBufferSize, out int RequiredSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        public static List<HardwareInfo> GetHardwareTable()
        {
            List<HardwareInfo> list = new List<HardwareInfo>();
            IntPtr hDevInfo = SetupDiGetClassDevs(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, DIGCF.DIGCF_PRESENT | DIGCF.DIGCF_ALLCLASSES);
            // INVALID_HANDLE_VALUE is -1, and on it the list comes back empty.
            if (hDevInfo.ToInt64() == -1)
                return list;
            SP_DEVINFO_DATA data = new SP_DEVINFO_DATA();
            // SetupAPI requires cbSize to be the struct's marshalled size before the first
            // enumeration; the same struct is reused for every index.
            data.cbSize = Marshal.SizeOf(data);
            for (int i = 0; SetupDiEnumDeviceInfo(hDevInfo, i, ref data); i++)
            {
                HardwareInfo info = new HardwareInfo();
                info.DeviceName = GetProperty(hDevInfo, ref data, SPDRP_DEVICEDESC);
                info.FriendlyName = GetProperty(hDevInfo, ref data, SPDRP_FRIENDLYNAME);
                list.Add(info);
            }
            SetupDiDestroyDeviceInfoList(hDevInfo);
            return list;
        }

        private static string GetProperty(IntPtr hDevInfo, ref SP_DEVINFO_DATA data, int property)
        {
            // A property longer than 1024 bytes makes the call fail, so it comes back as an empty
            // string.
            byte[] buffer = new byte[1024];
            int type, size;
            if (!SetupDiGetDeviceRegistryProperty(hDevInfo, ref data, property, out type, buffer, buffer.Length, out size))
                return "";
            // The data type is ignored and the bytes are read as UTF-16; the trailing NULs of the
            // registry string are trimmed.
            return Encoding.Unicode.GetString(buffer, 0, size).TrimEnd('\0');
        }
    }
}
