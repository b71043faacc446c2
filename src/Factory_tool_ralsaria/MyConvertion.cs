using System;
using System.Text;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// Conversions between strings and the NUL-terminated sbyte buffers of the MES structs.
    /// </summary>
    public static class MyConvertion
    {
        public static void CopyStringToArray(string source, sbyte[] target)
        {
            CopyStringToArray(source, target, target.Length);
        }

        /// <summary>
        /// Copies at most length - 1 bytes of source and zero-fills the rest of the first length
        /// elements, so the text always ends with a NUL.
        /// </summary>
        public static void CopyStringToArray(string source, sbyte[] target, int length)
        {
            byte[] bytes = Encoding.Default.GetBytes(source ?? "");
            length = Math.Min(length, target.Length);
            for (int i = 0; i < length; i++)
                target[i] = (i < bytes.Length && i < length - 1) ? (sbyte)bytes[i] : (sbyte)0;
        }

        /// <summary>
        /// The text up to the first NUL, or the whole buffer when there is none.
        /// </summary>
        public static string SbyteArrayToString(sbyte[] source)
        {
            int length = Array.IndexOf(source, (sbyte)0);
            if (length < 0)
                length = source.Length;
            byte[] bytes = new byte[length];
            Buffer.BlockCopy(source, 0, bytes, 0, length);
            return Encoding.Default.GetString(bytes);
        }

        /// <summary>
        /// The bytes of source followed by a NUL, as a C string.
        /// </summary>
        public static sbyte[] StringToSbyteArray(string source)
        {
            byte[] bytes = Encoding.Default.GetBytes(source ?? "");
            sbyte[] result = new sbyte[bytes.Length + 1];
            Buffer.BlockCopy(bytes, 0, result, 0, bytes.Length);
            return result;
        }
    }
}
