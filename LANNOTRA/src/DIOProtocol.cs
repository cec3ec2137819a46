namespace LANNOTRA
{
    // Digital I/O, DI counters and latches, power-on and safe values, the host watchdog.
    public class DIOProtocol
    {
        // Coils and discrete inputs
        const int DO = 0;                // one a channel
        const int HI_LATCH = 64;         // one a channel, then LO_LATCH
        const int LO_LATCH = 96;
        const int WDT_TIMED_OUT = 128;
        const int HOST_OK = 129;
        // Registers
        const int DI_COUNT = 0;          // two a channel
        const int POWER_ON = 64;         // value (two), enabled
        const int SAFE = 67;             // two
        const int PWM_MODE = 69;         // group 0, group 1
        const int WDT = 71;              // timeout in 0.1 s, enabled

        public static short ReadDO(CIO io, ref CmdDebug cmd, ref uint DO32, byte[] bits)
        {
            short err = Protocol.ReadBits(io, ref cmd, 1, DO, bits);
            if (err == 0) DO32 = Utility.BitToLong(bits, bits.Length);
            return err;
        }

        public static short WriteDO(CIO io, ref CmdDebug cmd, uint value)
        {
            return Protocol.WriteBits(io, ref cmd, DO, Utility.ToBitArray(value, io.module.doCh));
        }

        public static short WriteDOBit(CIO io, ref CmdDebug cmd, short ch, byte bit)
        {
            return Protocol.WriteBits(io, ref cmd, DO + ch, bit);
        }

        public static short ReadDICnt(CIO io, ref CmdDebug cmd, int ch, ref uint cnt)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 4, DI_COUNT + 2 * ch, regs);
            if (err == 0) cnt = Protocol.U32(regs, 0);
            return err;
        }

        public static short ClearDICnt(CIO io, ref CmdDebug cmd, int ch)
        {
            return Protocol.Write(io, ref cmd, DI_COUNT + 2 * ch, 0, 0);
        }

        // type 1 reads the high latches, 0 the low ones.
        public static short ReadDILatch(CIO io, ref CmdDebug cmd, int type, ref uint status, byte[] bits)
        {
            short err = Protocol.ReadBits(io, ref cmd, 2, type == 1 ? HI_LATCH : LO_LATCH, bits);
            if (err == 0) status = Utility.BitToLong(bits, bits.Length);
            return err;
        }

        public static short ClearDILatch(CIO io, ref CmdDebug cmd)
        {
            return Protocol.WriteBits(io, ref cmd, HI_LATCH, new byte[LO_LATCH + 32 - HI_LATCH]);
        }

        public static short GetDOPowerON(CIO io, ref CmdDebug cmd, ref uint value, byte[] bits)
        {
            return GetDOPattern(io, ref cmd, POWER_ON, ref value, bits);
        }

        // Stores the power-on value and turns it on.
        public static short SetDOPowerON(CIO io, ref CmdDebug cmd, uint value)
        {
            return Protocol.Write(io, ref cmd, POWER_ON, (ushort)(value >> 16), (ushort)value, 1);
        }

        public static short GetPowerONStatus(CIO io, ref CmdDebug cmd, ref short isEnable)
        {
            ushort[] regs = new ushort[1];
            short err = Protocol.Read(io, ref cmd, 3, POWER_ON + 2, regs);
            if (err == 0) isEnable = (short)regs[0];
            return err;
        }

        public static short DisablePowerOnValue(CIO io, ref CmdDebug cmd)
        {
            return Protocol.Write(io, ref cmd, POWER_ON + 2, 0);
        }

        public static short GetDOSafeValue(CIO io, ref CmdDebug cmd, ref uint value, byte[] bits)
        {
            return GetDOPattern(io, ref cmd, SAFE, ref value, bits);
        }

        public static short SetSafeValue(CIO io, ref CmdDebug cmd, uint value)
        {
            return Protocol.Write(io, ref cmd, SAFE, Protocol.Words(value));
        }

        static short GetDOPattern(CIO io, ref CmdDebug cmd, int address, ref uint value, byte[] bits)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 3, address, regs);
            if (err != 0) return err;
            value = Protocol.U32(regs, 0);
            Protocol.toBinary(value, bits.Length, bits);
            return 0;
        }

        public static short GetDOPWMMode(CIO io, ref CmdDebug cmd, ref byte group0, ref byte group1)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 3, PWM_MODE, regs);
            if (err != 0) return err;
            group0 = (byte)regs[0];
            group1 = (byte)regs[1];
            return 0;
        }

        public static short SetDOPWMMode(CIO io, ref CmdDebug cmd, byte group0, byte group1)
        {
            return Protocol.Write(io, ref cmd, PWM_MODE, group0, group1);
        }

        public static short GetWDTTimer(CIO io, ref CmdDebug cmd, ref short timeout, ref short enable)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 3, WDT, regs);
            if (err != 0) return err;
            timeout = (short)regs[0];
            enable = (short)regs[1];
            return 0;
        }

        public static short SetWDTTimer(CIO io, ref CmdDebug cmd, short timeout, short enable)
        {
            return Protocol.Write(io, ref cmd, WDT, (ushort)timeout, (ushort)enable);
        }

        public static short GetWDTStatus(CIO io, ref CmdDebug cmd, ref bool isTimeOut)
        {
            byte[] bits = new byte[1];
            short err = Protocol.ReadBits(io, ref cmd, 2, WDT_TIMED_OUT, bits);
            if (err == 0) isTimeOut = bits[0] == 1;
            return err;
        }

        public static short ResetWDT(CIO io, ref CmdDebug cmd)
        {
            return Protocol.WriteBits(io, ref cmd, WDT_TIMED_OUT, 0);
        }

        public static short HostOK(CIO io, ref CmdDebug cmd)
        {
            return Protocol.WriteBits(io, ref cmd, HOST_OK, 1);
        }
    }
}
