namespace LANNOTRA
{
    // Analog inputs.
    public class AIProtocol
    {
        // Registers
        const int TEMPERATURE_OFFSET = 1000;   // one a channel, signed, in 0.1 degree
        const int AI_BRIDGE = 1050;            // bit a channel: 1 half bridge, 0 full bridge
        const int SENSORS = 20;                // a channel holds up to this many sensors
        const int SENSOR_COUNT = 1100;         // one a channel
        const int SENSOR_SERIAL = 1200;        // four a sensor (ch * SENSORS + sensor), high word first
        const int SENSOR_AI = 1900;            // one a sensor, signed, in 0.01 degree
        // Coils
        const int SENSOR_RESCAN = 1000;        // one a channel: 1 asks the module to rescan it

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
    
        public static short GetCH_SensorCnt(CIO io, ref CmdDebug cmd, int ch, ref ushort count)
        {
            short value = 0;
            short err = Protocol.ReadShort(io, ref cmd, SENSOR_COUNT + ch, ref value);
            if (err == 0) count = (ushort)value;
            return err;
        }

        // The sensor's 64-bit serial number as 16 hex digits.
        public static short GetCH_SensorSerialNo(CIO io, ref CmdDebug cmd, int ch, short sensor, ref string serialNo)
        {
            ushort[] regs = new ushort[4];
            short err = Protocol.Read(io, ref cmd, 4, SENSOR_SERIAL + 4 * (ch * SENSORS + sensor), regs);
            if (err == 0) serialNo = string.Format("{0:X4}{1:X4}{2:X4}{3:X4}", regs[0], regs[1], regs[2], regs[3]);
            return err;
        }

        public static short GetCH_SensorAI(CIO io, ref CmdDebug cmd, int ch, int sensor, ref float temperature)
        {
            ushort[] regs = new ushort[1];
            short err = Protocol.Read(io, ref cmd, 4, SENSOR_AI + ch * SENSORS + sensor, regs);
            if (err == 0) temperature = (short)regs[0] / 100f;
            return err;
        }

        public static short ReScanCH_Sensor(CIO io, ref CmdDebug cmd, int ch)
        {
            return Protocol.WriteBits(io, ref cmd, SENSOR_RESCAN + ch, 1);
        }
    
        public static short GetAI_Bridge(CIO io, ref CmdDebug cmd, ref short status)
        {
            return Protocol.ReadShort(io, ref cmd, AI_BRIDGE, ref status);
        }

        public static short SetAI_Bridge(CIO io, ref CmdDebug cmd, byte status)
        {
            return Protocol.Write(io, ref cmd, AI_BRIDGE, status);
        }
    }
}
