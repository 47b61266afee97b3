/*
 * Byte and hex helpers for telegrams, IDs and security codes. Multi-byte values are big-endian,
 * as EnOcean sends them.
 */
using System;
using System.Globalization;

namespace WPFPageSwitch
{
    public static class Utility
    {
        public static uint ExtractUInt32(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }

        public static ushort ExtractUInt16(byte[] data, int offset)
        {
            return (ushort)(data[offset] << 8 | data[offset + 1]);
        }

        public static byte[] ExtractByteArray(byte[] data, int offset, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(data, offset, result, 0, length);
            return result;
        }

        // "00001A2B" becomes { 0x00, 0x00, 0x1A, 0x2B }.
        public static byte[] HexStringToByteArray(string hex)
        {
            return Convert.FromHexString(hex);
        }

        public static string ByteArrayToHexString(byte[] data)
        {
            return Convert.ToHexString(data);
        }

        public static uint HexStringToUInt32(string hex)
        {
            return uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }
}
