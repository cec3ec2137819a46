namespace LANNOTRA
{
    // Analog and relay outputs.
    public class AOProtocol
    {
        // Discrete inputs
        const int WIRING_OPEN = 2000;   // one a channel, 1 when the wiring is open

        public static short GetChWiringStatus(CIO io, ref CmdDebug cmd, ref uint status, byte[] bits)
        {
            short err = Protocol.ReadBits(io, ref cmd, 2, WIRING_OPEN, bits);
            if (err == 0) status = Utility.BitToLong(bits, bits.Length);
            return err;
        }
    }
}
