namespace LANNOTRA
{
    // Counter and frequency inputs.
    public class CFProtocol
    {
        // Registers, eight a channel from CF: value (two), preset (two), max (two)
        const int CF = 3000, CF_PRESET = 3002, CF_MAX = 3004;

        // words: 2 reads the 32-bit value, 1 its low word.
        public static short GetCounter_Freq_CF(CIO io, ref CmdDebug cmd, short ch, int words, ref int value)
        {
            ushort[] regs = new ushort[words];
            short err = Protocol.Read(io, ref cmd, 4, CF + 8 * ch + 2 - words, regs);
            if (err == 0) value = words == 2 ? (int)Protocol.U32(regs, 0) : regs[0];
            return err;
        }

        public static short ClearCounter_CF(CIO io, ref CmdDebug cmd, short ch)
        {
            return Protocol.Write(io, ref cmd, CF + 8 * ch, 0, 0);
        }

        public static short GetPresetCounterValue_CF(CIO io, ref CmdDebug cmd, short ch, ref uint value)
        {
            return GetU32(io, ref cmd, CF_PRESET + 8 * ch, ref value);
        }

        public static short SetPresetCounterValue_CF(CIO io, ref CmdDebug cmd, short ch, uint value)
        {
            return Protocol.Write(io, ref cmd, CF_PRESET + 8 * ch, Protocol.Words(value));
        }

        public static short GetMaxCounter_CF(CIO io, ref CmdDebug cmd, short ch, ref uint value)
        {
            return GetU32(io, ref cmd, CF_MAX + 8 * ch, ref value);
        }

        public static short SetMaxCounter_CF(CIO io, ref CmdDebug cmd, short ch, uint value)
        {
            return Protocol.Write(io, ref cmd, CF_MAX + 8 * ch, Protocol.Words(value));
        }

        static short GetU32(CIO io, ref CmdDebug cmd, int address, ref uint value)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 3, address, regs);
            if (err == 0) value = Protocol.U32(regs, 0);
            return err;
        }
    }
}
