/*
 * Maps each counter and frequency operation onto a fixed register address and turns the raw 16-bit
 * words into values. Per-channel values sit in an eight-register stride from CF, so a channel's
 * address is its base plus 8 * ch, while the mode settings are single registers holding one bit
 * per channel that are read or written as a whole mask. Every method returns Protocol's error
 * code, and the methods that decode a result themselves write their ref output only when that code
 * is 0.
 */
using System;

namespace LANNOTRA
{
    // Counter and frequency inputs.
    public class CFProtocol
    {
        // Registers, eight a channel from CF: value (two), preset (two), max (two), low-pass
        // filter time
        const int CF = 3000, CF_PRESET = 3002, CF_MAX = 3004, CF_LPF_TIME = 3006;
        // Registers, bit a channel: counting on, XOR, high-speed frequency, low-pass filter on,
        // stop on overflow, (not a mask) frequency timeout, battery backup, overflowed (input,
        // two registers)
        const int CF_ENABLE = 3064, CF_XOR = 3065, CF_FREQ_MODE = 3066, CF_LPF = 3067,
            CF_STOP_ON_OVERFLOW = 3068, CF_FREQ_TIMEOUT = 3069, CF_BATTERY_BACKUP = 3070, CF_OVERFLOW = 3071;
        // Input registers, two a channel: the frequency as an IEEE float
        const int CF_FLOAT_FREQ = 3100;
        // Discrete inputs, one a channel: the DI as wired, then after XOR and low-pass filter
        const int CF_DI = 3000, CF_DI_XOR_LPF = 3008;

        // words: 2 reads the 32-bit value, 1 its low word.
        public static short GetCounter_Freq_CF(CIO io, ref CmdDebug cmd, short ch, int words, ref int value)
        {
            // words is also the register count, so it must be 1 or 2 for the address and the
            // decode below to line up.
            ushort[] regs = new ushort[words];
            // Subtracting words moves the start to the channel's second register when only one is
            // read: for ch 1, words 2 starts at 3008 and words 1 at 3009.
            short err = Protocol.Read(io, ref cmd, 4, CF + 8 * ch + 2 - words, regs);
            // With words 1 only that single register is returned, so the value lies in 0..65535.
            if (err == 0) value = words == 2 ? (int)Protocol.U32(regs, 0) : regs[0];
            return err;
        }

        public static short FloatFreq_CF(CIO io, ref CmdDebug cmd, short ch, ref float value)
        {
            ushort[] regs = new ushort[2];
            // Two registers a channel: channel 2 starts at 3104.
            short err = Protocol.Read(io, ref cmd, 4, CF_FLOAT_FREQ + 2 * ch, regs);
            if (err == 0) value = Protocol.Float(regs, 0);
            return err;
        }

        public static short ClearCounter_CF(CIO io, ref CmdDebug cmd, short ch)
        {
            // Two zero words overwrite the channel's 32-bit value.
            return Protocol.Write(io, ref cmd, CF + 8 * ch, 0, 0);
        }

        public static short GetPresetCounterValue_CF(CIO io, ref CmdDebug cmd, short ch, ref uint value)
        {
            // Channel 1's preset is at 3010 and its max at 3012, each a 32-bit pair.
            return Protocol.ReadU32(io, ref cmd, 3, CF_PRESET + 8 * ch, ref value);
        }

        public static short SetPresetCounterValue_CF(CIO io, ref CmdDebug cmd, short ch, uint value)
        {
            return Protocol.Write(io, ref cmd, CF_PRESET + 8 * ch, Protocol.Words(value));
        }

        public static short GetMaxCounter_CF(CIO io, ref CmdDebug cmd, short ch, ref uint value)
        {
            return Protocol.ReadU32(io, ref cmd, 3, CF_MAX + 8 * ch, ref value);
        }

        public static short SetMaxCounter_CF(CIO io, ref CmdDebug cmd, short ch, uint value)
        {
            return Protocol.Write(io, ref cmd, CF_MAX + 8 * ch, Protocol.Words(value));
        }

        public static short GetLowPassFilter_CF(CIO io, ref CmdDebug cmd, short ch, ref int time)
        {
            short value = 0;
            short err = Protocol.ReadShort(io, ref cmd, CF_LPF_TIME + 8 * ch, ref value);
            // Cast through ushort so a time of 0x8000 or more comes back positive: 40000, not
            // -25536.
            if (err == 0) time = (ushort)value;
            return err;
        }

        public static short SetLowPassFilter_CF(CIO io, ref CmdDebug cmd, short ch, int time)
        {
            return Protocol.Write(io, ref cmd, CF_LPF_TIME + 8 * ch, (ushort)time);
        }

        // ch -1: the mask of all channels; a channel: its bit.
        public static short GetCounterStatus_CF(CIO io, ref CmdDebug cmd, short ch, ref short mask)
        {
            short value = 0;
            short err = Protocol.ReadShort(io, ref cmd, CF_ENABLE, ref value);
            // For one channel the bit is shifted down: a mask of 9 (channels 0 and 3) gives 1 for
            // ch 3 and 0 for ch 1.
            if (err == 0) mask = ch < 0 ? value : (short)((value >> ch) & 1);
            return err;
        }

        public static short SetCounterStatus_CF(CIO io, ref CmdDebug cmd, short ch, short mask)
        {
            // The whole mask goes out in one register, so callers pass every channel's bit, not
            // only the one that changed.
            return Protocol.Write(io, ref cmd, CF_ENABLE, (ushort)mask);
        }

        public static short GetXOR_CF(CIO io, ref CmdDebug cmd, ref short mask)
        {
            return Protocol.ReadShort(io, ref cmd, CF_XOR, ref mask);
        }

        public static short SetXOR_CF(CIO io, ref CmdDebug cmd, short mask)
        {
            return Protocol.Write(io, ref cmd, CF_XOR, (ushort)mask);
        }

        public static short GetFreqMode_CF(CIO io, ref CmdDebug cmd, ref short mask)
        {
            return Protocol.ReadShort(io, ref cmd, CF_FREQ_MODE, ref mask);
        }

        public static short SetFreqMode_CF(CIO io, ref CmdDebug cmd, short mask)
        {
            return Protocol.Write(io, ref cmd, CF_FREQ_MODE, (ushort)mask);
        }

        public static short GetFilterStatus_CF(CIO io, ref CmdDebug cmd, ref short mask)
        {
            return Protocol.ReadShort(io, ref cmd, CF_LPF, ref mask);
        }

        public static short SetFilterStatus_CF(CIO io, ref CmdDebug cmd, short mask)
        {
            return Protocol.Write(io, ref cmd, CF_LPF, (ushort)mask);
        }

        public static short GetStopCntOnOvflow_CF(CIO io, ref CmdDebug cmd, ref short mask)
        {
            return Protocol.ReadShort(io, ref cmd, CF_STOP_ON_OVERFLOW, ref mask);
        }

        public static short SetStopCntOnOvflow_CF(CIO io, ref CmdDebug cmd, short mask)
        {
            return Protocol.Write(io, ref cmd, CF_STOP_ON_OVERFLOW, (ushort)mask);
        }

        public static short GetFreqTimeout_CF(CIO io, ref CmdDebug cmd, ref short timeout)
        {
            return Protocol.ReadShort(io, ref cmd, CF_FREQ_TIMEOUT, ref timeout);
        }

        public static short SetFreqTimeout_CF(CIO io, ref CmdDebug cmd, short timeout)
        {
            return Protocol.Write(io, ref cmd, CF_FREQ_TIMEOUT, (ushort)timeout);
        }

        public static short GetBatteryBackup_CF(CIO io, ref CmdDebug cmd, ref int mask)
        {
            short value = 0;
            short err = Protocol.ReadShort(io, ref cmd, CF_BATTERY_BACKUP, ref value);
            // Same unsigned widening: a mask with bit 15 set comes back as 32768 rather than
            // negative.
            if (err == 0) mask = (ushort)value;
            return err;
        }

        public static short EnableBatteryBackup_CF(CIO io, ref CmdDebug cmd, short mask)
        {
            return Protocol.Write(io, ref cmd, CF_BATTERY_BACKUP, (ushort)mask);
        }

        // ch -1: the mask of all channels, a channel: its bit; words as for GetCounter_Freq_CF.
        public static short Get_CF_Overflow(CIO io, ref CmdDebug cmd, short ch, int words, ref short mask)
        {
            ushort[] regs = new ushort[words];
            // words 2 starts at 3071 and reads two registers, while words 1 reads only 3072;
            // either way the mask is the last register read.
            short err = Protocol.Read(io, ref cmd, 4, CF_OVERFLOW + 2 - words, regs);
            // The cast to short makes a mask with bit 15 set negative when ch is -1.
            if (err == 0) mask = ch < 0 ? (short)regs[words - 1] : (short)((regs[words - 1] >> ch) & 1);
            return err;
        }

        // The DI as wired into di, after XOR and low-pass filter into filtered; the sizes are the
        // channels read.
        public static short ReadDI_XOR_LPF(CIO io, ref CmdDebug cmd, ref uint size, ref uint filteredSize, byte[] di, byte[] filtered)
        {
            // One read covers the raw and the filtered bits together: the filtered block starts 8
            // bits in, so with 8 filtered channels 16 bits are read from 3000.
            byte[] bits = new byte[CF_DI_XOR_LPF - CF_DI + filtered.Length];
            short err = Protocol.ReadBits(io, ref cmd, 2, CF_DI, bits);
            if (err != 0) return err;
            // di must be no longer than the bits read, or Array.Copy throws.
            Array.Copy(bits, 0, di, 0, di.Length);
            Array.Copy(bits, CF_DI_XOR_LPF - CF_DI, filtered, 0, filtered.Length);
            // The sizes are set only after a successful read.
            size = (uint)di.Length;
            filteredSize = (uint)filtered.Length;
            return 0;
        }
    }
}
