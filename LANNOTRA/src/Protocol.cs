/*
 * Builds Modbus requests on top of CIO.Request. Read and ReadBits fetch registers or bits and
 * check the reply's length. Write and WriteBits choose the single or multiple write function by
 * count. The rest convert 32-bit and float values to and from two big-endian registers, and the
 * channel getters and setters use these on fixed addresses.
 */
namespace LANNOTRA
{
    // A module's settings kept on the host side while it is configured offline.
    public struct AutoConfigStruct
    {
    }

    // Module-wide settings, and the Modbus requests that every protocol class builds on.
    // Each call returns 0, or the module's exception code, or -1 when no or a bad reply came;
    // its outputs are filled only on success.
    public class Protocol
    {
        public static string assemName = typeof(Protocol).Assembly.GetName().Name;
        public static string assemVer = typeof(Protocol).Assembly.GetName().Version.ToString();

        // Registers
        const int CHANNEL_ENABLE = 4000;   // bit a channel
        /// <summary>
        /// Channel ch's type code is at 4001 + ch, so channel 2 uses 4003.
        /// </summary>
        const int CH_TYPE_CODE = 4001;     // one a channel

        public static short GetChTypeCode(CIO io, ref CmdDebug cmd, short ch, ref byte type)
        {
            short value = 0;
            short err = ReadShort(io, ref cmd, CH_TYPE_CODE + ch, ref value);
            // Only the low byte of the register is kept.
            if (err == 0) type = (byte)value;
            return err;
        }

        public static short SetChTypeCode(CIO io, ref CmdDebug cmd, short ch, byte type)
        {
            return Write(io, ref cmd, CH_TYPE_CODE + ch, type);
        }

        public static short GetChannelStatus(CIO io, ref CmdDebug cmd, ref uint status)
        {
            short value = 0;
            short err = ReadShort(io, ref cmd, CHANNEL_ENABLE, ref value);
            // Going through ushort keeps 0xFFFF from sign-extending, so -1 gives 65535, not
            // 4294967295.
            if (err == 0) status = (ushort)value;
            return err;
        }

        public static short SetChannelStatus(CIO io, ref CmdDebug cmd, ushort status)
        {
            return Write(io, ref cmd, CHANNEL_ENABLE, status);
        }

        // Bit i of value into bits[i], for count bits.
        public static void toBinary(uint value, int count, byte[] bits)
        {
            // Value 5 with count 3 gives 1, 0, 1.
            for (int i = 0; i < count; i++)
                bits[i] = (byte)((value >> i) & 1);
        }

        // Function 3 (holding registers) or 4 (input registers).
        internal static short Read(CIO io, ref CmdDebug cmd, byte function, int address, ushort[] regs)
        {
            byte[] reply = null;
            // The request data is the start address and the register count.
            short err = io.Request(ref cmd, function, Head(address, regs.Length), ref reply);
            if (err != 0) return err;
            // The reply is a byte count followed by two bytes per register, so two registers need
            // 5 bytes.
            if (reply.Length != 1 + 2 * regs.Length) return Bad(ref cmd);
            for (int i = 0; i < regs.Length; i++)
                regs[i] = (ushort)((reply[1 + 2 * i] << 8) | reply[2 + 2 * i]);
            return 0;
        }

        // Function 6 for one register, 16 for more.
        internal static short Write(CIO io, ref CmdDebug cmd, int address, params ushort[] regs)
        {
            byte[] reply = null;
            // Function 6 sends the address and the value, with no count.
            if (regs.Length == 1)
                return io.Request(ref cmd, 6, Head(address, regs[0]), ref reply);
            // Address, count, byte count, then the values: three registers make 11 bytes.
            byte[] data = new byte[5 + 2 * regs.Length];
            Head(address, regs.Length).CopyTo(data, 0);
            data[4] = (byte)(2 * regs.Length);
            for (int i = 0; i < regs.Length; i++)
            {
                data[5 + 2 * i] = (byte)(regs[i] >> 8);
                data[6 + 2 * i] = (byte)regs[i];
            }
            return io.Request(ref cmd, 16, data, ref reply);
        }

        // Function 1 (coils) or 2 (discrete inputs); bits[i] is 0 or 1.
        internal static short ReadBits(CIO io, ref CmdDebug cmd, byte function, int address, byte[] bits)
        {
            byte[] reply = null;
            short err = io.Request(ref cmd, function, Head(address, bits.Length), ref reply);
            if (err != 0) return err;
            // Bits come eight to a byte, lowest first, so 10 bits need 2 bytes and a 3-byte reply.
            if (reply.Length != 1 + (bits.Length + 7) / 8) return Bad(ref cmd);
            for (int i = 0; i < bits.Length; i++)
                bits[i] = (byte)((reply[1 + i / 8] >> (i % 8)) & 1);
            return 0;
        }

        // Function 5 for one bit, 15 for more.
        internal static short WriteBits(CIO io, ref CmdDebug cmd, int address, params byte[] bits)
        {
            byte[] reply = null;
            // A single coil is written as 0xFF00 for on and 0 for off.
            if (bits.Length == 1)
                return io.Request(ref cmd, 5, Head(address, bits[0] != 0 ? 0xFF00 : 0), ref reply);
            byte[] data = new byte[5 + (bits.Length + 7) / 8];
            Head(address, bits.Length).CopyTo(data, 0);
            data[4] = (byte)((bits.Length + 7) / 8);
            for (int i = 0; i < bits.Length; i++)
                if (bits[i] != 0) data[5 + i / 8] |= (byte)(1 << (i % 8));
            return io.Request(ref cmd, 15, data, ref reply);
        }

        // One register as a signed value.
        internal static short ReadShort(CIO io, ref CmdDebug cmd, int address, ref short value)
        {
            ushort[] regs = new ushort[1];
            short err = Read(io, ref cmd, 3, address, regs);
            // Reinterprets the register as signed, so 0xFFFF gives -1.
            if (err == 0) value = (short)regs[0];
            return err;
        }

        internal static short ReadU32(CIO io, ref CmdDebug cmd, byte function, int address, ref uint value)
        {
            ushort[] regs = new ushort[2];
            short err = Read(io, ref cmd, function, address, regs);
            if (err == 0) value = U32(regs, 0);
            return err;
        }

        // 32-bit values take two registers, high word first.
        internal static uint U32(ushort[] regs, int i)
        {
            // Registers 0x1234 and 0x5678 give 0x12345678.
            return ((uint)regs[i] << 16) | regs[i + 1];
        }

        internal static ushort[] Words(uint value)
        {
            return new ushort[] { (ushort)(value >> 16), (ushort)value };
        }

        // IEEE floats take two registers the same way.
        internal static float Float(ushort[] regs, int i)
        {
            // Both conversions use the same byte order, so the bits pass through unchanged:
            // 0x3F800000 is 1.0.
            return System.BitConverter.ToSingle(System.BitConverter.GetBytes(U32(regs, i)), 0);
        }

        internal static ushort[] Words(float value)
        {
            // 1.0 becomes the words 0x3F80 and 0x0000.
            return Words(System.BitConverter.ToUInt32(System.BitConverter.GetBytes(value), 0));
        }

        static byte[] Head(int address, int value)
        {
            // Big-endian; addresses and values above 16 bits lose their high bits.
            return new byte[] { (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value };
        }

        static short Bad(ref CmdDebug cmd)
        {
            cmd.error = "reply of the wrong length";
            // Reported as a link (grade 4) event, as Request does for failed exchanges.
            EventCenter.ConfigEvent(4, cmd.name, cmd.request + " => " + cmd.error);
            return -1;
        }
    }
}
