namespace LANNOTRA
{
    // Analog inputs.
    public class AIProtocol
    {
        // Registers
        const int TEMPERATURE_OFFSET = 1000;   // one a channel, signed, in 0.1 degree

        public static short GetTemperatureOffset(CIO io, ref CmdDebug cmd, short ch, ref float offset)
        {
            ushort[] regs = new ushort[1];
            short err = Protocol.Read(io, ref cmd, 3, TEMPERATURE_OFFSET + ch, regs);
            if (err == 0) offset = (short)regs[0] / 10f;
            return err;
        }

        public static short SetTemperatureOffset(CIO io, ref CmdDebug cmd, short ch, short offset)
        {
            return Protocol.Write(io, ref cmd, TEMPERATURE_OFFSET + ch, (ushort)offset);
        }
    }
}
