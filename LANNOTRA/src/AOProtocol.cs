namespace LANNOTRA
{
    // Analog and relay outputs.
    public class AOProtocol
    {
        // Discrete inputs
        const int WIRING_OPEN = 2000;   // one a channel, 1 when the wiring is open
        // Registers, four a channel: the output (IEEE float, two) and the flag written with it
        const int AO = 2100;
        // Registers, four a channel: power-on status, then the power-on value (two)
        const int AO_POWER_ON = 2200;

        public static short GetChWiringStatus(CIO io, ref CmdDebug cmd, ref uint status, byte[] bits)
        {
            short err = Protocol.ReadBits(io, ref cmd, 2, WIRING_OPEN, bits);
            if (err == 0) status = Utility.BitToLong(bits, bits.Length);
            return err;
        }
    
        // slot -1: the module itself; in a remote unit, its slot.
        public static short Read_AO(CIO io, ref CmdDebug cmd, int slot, int ch, ref float value, ref int flag)
        {
            ushort[] regs = new ushort[3];
            short err = Protocol.Read(io, ref cmd, 3, AO + 4 * ch, regs);
            if (err != 0) return err;
            value = Protocol.Float(regs, 0);
            flag = regs[2];
            return 0;
        }

        public static short Write_AO(CIO io, ref CmdDebug cmd, int slot, int ch, float value, int flag)
        {
            ushort[] words = Protocol.Words(value);
            return Protocol.Write(io, ref cmd, AO + 4 * ch, words[0], words[1], (ushort)flag);
        }

        public static short SetPowerOn_AO(CIO io, ref CmdDebug cmd, int slot, int ch, short status, float value)
        {
            ushort[] words = Protocol.Words(value);
            return Protocol.Write(io, ref cmd, AO_POWER_ON + 4 * ch, (ushort)status, words[0], words[1]);
        }
    }
}
