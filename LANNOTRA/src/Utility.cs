using System;
using System.Globalization;

namespace LANNOTRA
{
    // Text and bit conversions the screens share.
    public class Utility
    {
        public static string assemName = typeof(Utility).Assembly.GetName().Name;
        public static string assemVer = typeof(Utility).Assembly.GetName().Version.ToString();
        // When set, a screen writes the commands it used to a CSV as it closes.
        public static bool LogProtocol = false;

        // "+01.20" -> 1.2; text that is no number gives 0.
        public static float Str2Float(string text)
        {
            float value;
            if (float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return 0;
        }

        // 1.2 with 2 integer and 2 fraction digits -> "+01.20".
        public static string Float2Str(float value, int intDigits, int fracDigits)
        {
            string digits = Math.Abs(value).ToString("F" + fracDigits, CultureInfo.InvariantCulture);
            int point = digits.IndexOf('.');
            if (point < 0) point = digits.Length;
            return (value < 0 ? "-" : "+") + digits.PadLeft(digits.Length - point + intDigits, '0');
        }

        public static string Hex(int value, int digits)
        {
            return value.ToString("X" + digits);
        }

        // Firmware as hex text ("A105") -> 0xA105; text that is no hex number gives 0.
        public static int ToFirmware(string firmware)
        {
            int value;
            if (int.TryParse(firmware, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return value;
            return 0;
        }

        // bits[0] is bit 0 of the result.
        public static uint BitToLong(byte[] bits, int count)
        {
            uint value = 0;
            for (int i = 0; i < count; i++)
                if (bits[i] != 0) value |= 1u << i;
            return value;
        }

        public static byte[] ToBitArray(uint value, int count)
        {
            byte[] bits = new byte[count];
            Protocol.toBinary(value, count, bits);
            return bits;
        }
    }
}
