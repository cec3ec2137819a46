/*
 * Maps each digital output, DI counter, latch, power-on and safe value, watchdog and PWM setting
 * of the module to a static read or write at a fixed coil or register address through Protocol.
 * Every method passes the caller's CmdDebug on and returns Protocol's short result, with 0 meaning
 * success. The methods here that convert a result set their out value only when that result is 0.
 * Per-channel settings are found from a base address plus a stride: two registers a channel for DI
 * counts and eight for PWM. Bit patterns land in caller-supplied byte arrays, one byte a channel.
 */
namespace LANNOTRA
{
    // Digital I/O, DI counters and latches, power-on and safe values, the host watchdog.
    public class DIOProtocol
    {
        // Coils and discrete inputs
        const int DO = 0;                // one a channel
        /// <summary>
        /// High latches occupy bits 64 to 95 and low latches 96 to 127, so the two blocks are
        /// contiguous.
        /// </summary>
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
        /// <summary>
        /// Offsets within a channel's block: +0 frequency, +2 duty, +3 pulse count, +5 continue
        /// mode, +6 sync, +7 DI trigger; channel 1 starts at 108.
        /// </summary>
        const int PWM = 100;             // eight a channel: frequency (two), duty in 0.1 %,
                                         // pulse count (two), continue mode, sync, DI trigger
        const int PWM_STATUS = 180;      // bit a channel: running; then DI_STATUS
        const int DI_STATUS = 181;       // bit a channel
        const int PWM_SYNC_START = 182;  // 1 started, 0 stopped
        const int PWM_SAVED = 183;       // 1 once the PWM settings are saved
        const int DI_REVERSE = 184;

        public static short ReadDO(CIO io, ref CmdDebug cmd, ref uint DO32, byte[] bits)
        {
            short err = Protocol.ReadBits(io, ref cmd, 1, DO, bits);
            // DO32 changes only after a successful read, and the whole bits array is packed into
            // it.
            if (err == 0) DO32 = Utility.BitToLong(bits, bits.Length);
            return err;
        }

        public static short WriteDO(CIO io, ref CmdDebug cmd, uint value)
        {
            // The value is spread over doCh bits and written from coil 0 in one call, so every DO
            // changes together.
            return Protocol.WriteBits(io, ref cmd, DO, Utility.ToBitArray(value, io.module.doCh));
        }

        public static short WriteDOBit(CIO io, ref CmdDebug cmd, short ch, byte bit)
        {
            // Writes only the coil at DO + ch, leaving the other outputs alone.
            return Protocol.WriteBits(io, ref cmd, DO + ch, bit);
        }

        public static short ReadDICnt(CIO io, ref CmdDebug cmd, int ch, ref uint cnt)
        {
            // The count is 32 bits over two registers, so channel 3 is read from register 6.
            return Protocol.ReadU32(io, ref cmd, 4, DI_COUNT + 2 * ch, ref cnt);
        }

        public static short ClearDICnt(CIO io, ref CmdDebug cmd, int ch)
        {
            // Writing two zero words clears both halves; channel 3 clears registers 6 and 7.
            return Protocol.Write(io, ref cmd, DI_COUNT + 2 * ch, 0, 0);
        }

        // type 1 reads the high latches, 0 the low ones.
        public static short ReadDILatch(CIO io, ref CmdDebug cmd, int type, ref uint status, byte[] bits)
        {
            // Any type other than 1 selects the low latches.
            short err = Protocol.ReadBits(io, ref cmd, 2, type == 1 ? HI_LATCH : LO_LATCH, bits);
            if (err == 0) status = Utility.BitToLong(bits, bits.Length);
            return err;
        }

        public static short ClearDILatch(CIO io, ref CmdDebug cmd)
        {
            // One write of 96 + 32 - 64 = 64 zero bits from the high block clears every high and
            // low latch together.
            return Protocol.WriteBits(io, ref cmd, HI_LATCH, new byte[LO_LATCH + 32 - HI_LATCH]);
        }

        public static short GetDOPowerON(CIO io, ref CmdDebug cmd, ref uint value, byte[] bits)
        {
            return GetDOPattern(io, ref cmd, POWER_ON, ref value, bits);
        }

        // Stores the power-on value and turns it on.
        public static short SetDOPowerON(CIO io, ref CmdDebug cmd, uint value)
        {
            // The value splits into two words for registers 64 and 65, and the trailing 1 lands in
            // 66, so storing a value always enables it.
            ushort[] words = Protocol.Words(value);
            return Protocol.Write(io, ref cmd, POWER_ON, words[0], words[1], 1);
        }

        public static short GetPowerONStatus(CIO io, ref CmdDebug cmd, ref short isEnable)
        {
            return Protocol.ReadShort(io, ref cmd, POWER_ON + 2, ref isEnable);
        }

        public static short DisablePowerOnValue(CIO io, ref CmdDebug cmd)
        {
            // Clears only the enable register; the stored value in 64 and 65 stays.
            return Protocol.Write(io, ref cmd, POWER_ON + 2, 0);
        }

        public static short GetDOSafeValue(CIO io, ref CmdDebug cmd, ref uint value, byte[] bits)
        {
            return GetDOPattern(io, ref cmd, SAFE, ref value, bits);
        }

        public static short SetSafeValue(CIO io, ref CmdDebug cmd, uint value)
        {
            // Unlike the power-on value, no enable flag follows; only registers 67 and 68 are
            // written.
            return Protocol.Write(io, ref cmd, SAFE, Protocol.Words(value));
        }

        static short GetDOPattern(CIO io, ref CmdDebug cmd, int address, ref uint value, byte[] bits)
        {
            // Power-on and safe patterns are both 32-bit values read from two registers; bits is
            // filled only when the read succeeds.
            short err = Protocol.ReadU32(io, ref cmd, 3, address, ref value);
            if (err == 0) Protocol.toBinary(value, bits.Length, bits);
            return err;
        }

        public static short GetDOPWMMode(CIO io, ref CmdDebug cmd, ref byte group0, ref byte group1)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 3, PWM_MODE, regs);
            if (err != 0) return err;
            // Only the low byte of each register is kept.
            group0 = (byte)regs[0];
            group1 = (byte)regs[1];
            return 0;
        }

        public static short SetDOPWMMode(CIO io, ref CmdDebug cmd, byte group0, byte group1)
        {
            // Each group byte goes into its own register, 69 and 70.
            return Protocol.Write(io, ref cmd, PWM_MODE, group0, group1);
        }

        public static short GetWDTTimer(CIO io, ref CmdDebug cmd, ref short timeout, ref short enable)
        {
            ushort[] regs = new ushort[2];
            short err = Protocol.Read(io, ref cmd, 3, WDT, regs);
            if (err != 0) return err;
            // Timeout counts tenths of a second, so 50 means 5 s.
            timeout = (short)regs[0];
            enable = (short)regs[1];
            return 0;
        }

        public static short SetWDTTimer(CIO io, ref CmdDebug cmd, short timeout, short enable)
        {
            // Timeout and enable go out in one call, to registers 71 and 72.
            return Protocol.Write(io, ref cmd, WDT, (ushort)timeout, (ushort)enable);
        }

        public static short GetWDTStatus(CIO io, ref CmdDebug cmd, ref bool isTimeOut)
        {
            byte[] bits = new byte[1];
            short err = Protocol.ReadBits(io, ref cmd, 2, WDT_TIMED_OUT, bits);
            // Only a bit value of 1 reports a timeout.
            if (err == 0) isTimeOut = bits[0] == 1;
            return err;
        }

        public static short ResetWDT(CIO io, ref CmdDebug cmd)
        {
            // Clears the timed-out flag at bit 128; HostOK sets the next bit, 129.
            return Protocol.WriteBits(io, ref cmd, WDT_TIMED_OUT, 0);
        }

        public static short HostOK(CIO io, ref CmdDebug cmd)
        {
            return Protocol.WriteBits(io, ref cmd, HOST_OK, 1);
        }
    
        public static short GetDIReverseFlag(CIO io, ref CmdDebug cmd, ref short flag)
        {
            return Protocol.ReadShort(io, ref cmd, DI_REVERSE, ref flag);
        }

        public static short SetDIReverseFlag(CIO io, ref CmdDebug cmd, short flag)
        {
            return Protocol.Write(io, ref cmd, DI_REVERSE, (ushort)flag);
        }

        public static short GetPWMFrequency(CIO io, ref CmdDebug cmd, short ch, ref uint freq)
        {
            return Protocol.ReadU32(io, ref cmd, 3, PWM + 8 * ch, ref freq);
        }

        public static short SetPWMFrequency(CIO io, ref CmdDebug cmd, short ch, uint freq)
        {
            return Protocol.Write(io, ref cmd, PWM + 8 * ch, Protocol.Words(freq));
        }

        public static short GetPWMDuty(CIO io, ref CmdDebug cmd, short ch, ref float duty)
        {
            short tenths = 0;
            short err = Protocol.ReadShort(io, ref cmd, PWM + 8 * ch + 2, ref tenths);
            // A register value of 505 becomes 50.5 %.
            if (err == 0) duty = tenths / 10f;
            return err;
        }

        public static short SetPWMDuty(CIO io, ref CmdDebug cmd, short ch, float duty)
        {
            // Duty is sent in tenths and rounded half to even, so 33.33 becomes 333 and 12.25
            // becomes 122.
            return Protocol.Write(io, ref cmd, PWM + 8 * ch + 2, (ushort)System.Math.Round(duty * 10));
        }

        public static short GetPWMPulseCount(CIO io, ref CmdDebug cmd, short ch, ref int count)
        {
            uint value = 0;
            short err = Protocol.ReadU32(io, ref cmd, 3, PWM + 8 * ch + 3, ref value);
            // Counts of 2^31 or more come back negative through the int cast.
            if (err == 0) count = (int)value;
            return err;
        }

        public static short SetPWMPulseCount(CIO io, ref CmdDebug cmd, short ch, int count)
        {
            // The pulse count fills offsets +3 and +4, which is why continue mode sits at +5.
            return Protocol.Write(io, ref cmd, PWM + 8 * ch + 3, Protocol.Words((uint)count));
        }

        public static short GetPWMContinueMode(CIO io, ref CmdDebug cmd, short ch, ref short mode)
        {
            return Protocol.ReadShort(io, ref cmd, PWM + 8 * ch + 5, ref mode);
        }

        public static short SetPWMContinueMode(CIO io, ref CmdDebug cmd, short ch, short mode)
        {
            return Protocol.Write(io, ref cmd, PWM + 8 * ch + 5, (ushort)mode);
        }

        public static short GetPWMSynChannel(CIO io, ref CmdDebug cmd, short ch, ref short sync)
        {
            return Protocol.ReadShort(io, ref cmd, PWM + 8 * ch + 6, ref sync);
        }

        public static short SetPWMSynChannel(CIO io, ref CmdDebug cmd, short ch, short sync)
        {
            return Protocol.Write(io, ref cmd, PWM + 8 * ch + 6, (ushort)sync);
        }

        public static short GetPWMDITriggerConfig(CIO io, ref CmdDebug cmd, short ch, ref short trigger)
        {
            return Protocol.ReadShort(io, ref cmd, PWM + 8 * ch + 7, ref trigger);
        }

        public static short SetPWMDITriggerConfig(CIO io, ref CmdDebug cmd, short ch, short trigger)
        {
            return Protocol.Write(io, ref cmd, PWM + 8 * ch + 7, (ushort)trigger);
        }

        // status: bit a channel, 1 runs it.
        public static short SetPWMStart(CIO io, ref CmdDebug cmd, short status)
        {
            // For example 5 sets channels 0 and 2 running.
            return Protocol.Write(io, ref cmd, PWM_STATUS, (ushort)status);
        }

        public static short GetPWMDIOStatus(CIO io, ref CmdDebug cmd, byte[] pwmBits, byte[] diBits)
        {
            ushort[] regs = new ushort[2];
            // One read fetches registers 180 and 181, so regs[1] holds the DI status.
            short err = Protocol.Read(io, ref cmd, 4, PWM_STATUS, regs);
            if (err != 0) return err;
            Protocol.toBinary(regs[0], pwmBits.Length, pwmBits);
            // Each register is unpacked into as many bits as its array holds.
            Protocol.toBinary(regs[DI_STATUS - PWM_STATUS], diBits.Length, diBits);
            return 0;
        }

        public static short SyncPWMStart(CIO io, ref CmdDebug cmd, short start)
        {
            return Protocol.Write(io, ref cmd, PWM_SYNC_START, (ushort)start);
        }

        public static short SavePWMConfig(CIO io, ref CmdDebug cmd)
        {
            return Protocol.Write(io, ref cmd, PWM_SAVED, 1);
        }

    }
}
