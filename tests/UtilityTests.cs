/*
 * These checks pin down the shared text and bit helpers and the startup argument checks.
 */
using Xunit;

namespace LANNOTRA.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void Float_text_has_a_sign_and_fixed_digits_and_reads_back()
        {
            Assert.Equal("+01.20", Utility.Float2Str(1.2f, 2, 2));
            Assert.Equal("-00.50", Utility.Float2Str(-0.5f, 2, 2));
            // The last two arguments are the digits before and after the point, and a sign is
            // always added.
            Assert.Equal("+2.5", Utility.Float2Str(2.5f, 1, 1));
            Assert.Equal(1.2f, Utility.Str2Float("+01.20"));
            Assert.Equal(-0.5f, Utility.Str2Float("-00.50"));
            // Text that does not parse gives 0.
            Assert.Equal(0f, Utility.Str2Float("abc"));
        }

        [Fact]
        public void Firmware_text_is_hex()
        {
            Assert.Equal(0xA105, Utility.ToFirmware("A105"));
            // Non-hex firmware text gives 0.
            Assert.Equal(0, Utility.ToFirmware("G1"));
        }

        [Fact]
        public void Bit_arrays_put_channel_0_in_bit_0()
        {
            // 0x0D is 1101, which reads {1,0,1,1} with bit 0 first. BitToLong uses only the first
            // 4 entries, giving 13.
            Assert.Equal(new byte[] { 1, 0, 1, 1 }, Utility.ToBitArray(0x0D, 4));
            Assert.Equal(0x0Du, Utility.BitToLong(new byte[] { 1, 0, 1, 1, 1 }, 4));
        }

        [Fact]
        public void The_start_reports_an_unknown_class_or_a_bad_value()
        {
            // An unknown screen class, a non-numeric slot and an unknown key each make Main return
            // 2.
            Assert.Equal(2, Program.Main(new[] { "NoSuchScreen", "ID=9093" }));
            Assert.Equal(2, Program.Main(new[] { "I8093W", "slot=one" }));
            Assert.Equal(2, Program.Main(new[] { "I8093W", "colour=1" }));
        }
    }
}
