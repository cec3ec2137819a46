/*
 * Exposes the pac_i8093W.dll driver as static methods. Each public method passes its arguments
 * unchanged to one native export and returns that export's Int16 status, except ResetEncoder and
 * ReadIndex, which return nothing. The native declarations sit in a private nested class, so
 * callers reach them only through these wrappers. The form calls Init first and treats a result of
 * 0 as success.
 */
using System;
using System.Runtime.InteropServices;


namespace pac8093WNet
{
    public class pac8093W
    {
        // Declare the functions.
        private class LANNOTRA
        {
            // Declare the Device Driver functions.
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetFirmwareVersion(int Slot);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetLibVersion();
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_Init(int Slot);
            /// <summary>
            /// Slot and channel are declared as 32-bit ints, so the form's short slot index widens
            /// implicitly at each call.
            /// </summary>
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_SetMode(int Slot, int Channel, int Mode);
            /// <summary>
            /// A ref int is passed as a pointer to the caller's variable, so the native call writes
            /// its result straight into it.
            /// </summary>
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetMode(int Slot, int Channel, ref int Mode);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetIndex(int Slot, int Channel, ref int C_Index);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_SetXOR(int Slot, int Channel, int XOR);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetXOR(int Slot, int Channel, ref int XOR);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_Read32BitEncoder(int Slot, int Channel, ref int EncoderValue);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_ResetEncoder(int Slot, int Channel);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_SetPresetValue(int Slot, int Channel, int preset);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetPresetValue(int slot, int channel, ref int presetValue);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_SetIndexLatch(int Slot, int Channel, int enable);
            /// <summary>
            /// Returns both the latch enable flag and the latched index in one call.
            /// </summary>
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_GetIndexLatch(int Slot, int Channel, ref int enable, ref int latchedIndex);
            [DllImport("pac_i8093W.dll")]
            public static extern Int16 pac_i8093W_ReadFreq(int Slot, int Channel, ref float frequency);
        }
        //-----------------------------------------------------------------------------------
        //---------------------          Driver  Fuction          ---------------------------
        //-----------------------------------------------------------------------------------
        public static Int16 LibVersion()
        {
            // The version is the return value itself rather than a ref output; the form formats it
            // as hex.
            return LANNOTRA.pac_i8093W_GetLibVersion();
        }
        public static Int16 FirmwareVersion(int slot)
        {
            return LANNOTRA.pac_i8093W_GetFirmwareVersion(slot);
        }
        public static Int16 Init(int slot)
        {
            return LANNOTRA.pac_i8093W_Init(slot);
        }
        public static Int16 SetChannelMode(int Slot, int Channel, int Mode)
        {
            return LANNOTRA.pac_i8093W_SetMode(Slot, Channel, Mode);
        }
        public static Int16 ReadChannelMode(int Slot, int Channel, ref int Mode)
        {
            return LANNOTRA.pac_i8093W_GetMode(Slot, Channel, ref Mode);
        }
        public static Int16 ReadXor(int Slot, int Channel, ref int XorReg)
        {
            return LANNOTRA.pac_i8093W_GetXOR(Slot, Channel, ref XorReg);
        }
        public static Int16 SetXor(int Slot, int Channel, int XorReg)
        {
            return LANNOTRA.pac_i8093W_SetXOR(Slot, Channel, XorReg);
        }
        public static Int16 SetPreset(int Slot, int Channel, int Preset)
        {
            return LANNOTRA.pac_i8093W_SetPresetValue(Slot, Channel, Preset);
        }
        public static Int16 GetPreset(int Slot, int Channel, ref int Preset)
        {
            return LANNOTRA.pac_i8093W_GetPresetValue(Slot, Channel, ref Preset);
        }
        public static Int16 SetIndexLatchStatus(int Slot, int Channel, int enable)
        {
            return LANNOTRA.pac_i8093W_SetIndexLatch(Slot, Channel, enable);
        }
        public static Int16 GetIndexLatchStatus(int Slot, int Channel, ref int enable, ref int latchedIndex)
        {
            return LANNOTRA.pac_i8093W_GetIndexLatch(Slot, Channel, ref enable, ref latchedIndex);
        }
        public static Int16 ReadFreq(int Slot, int Channel, ref float frequency)
        {
            // The frequency arrives as a 32-bit float in the caller's variable.
            return LANNOTRA.pac_i8093W_ReadFreq(Slot, Channel, ref frequency);
        }
        public static Int16 ReadEncoder(int Slot, int Channel, ref int EncoderVal)
        {
            // The full 32-bit count arrives as a signed int.
            return LANNOTRA.pac_i8093W_Read32BitEncoder(Slot, Channel, ref EncoderVal);
        }
        public static void ResetEncoder(int Slot, int Channel)
        {
            // The native status is discarded, so callers cannot tell whether the reset succeeded.
            LANNOTRA.pac_i8093W_ResetEncoder(Slot, Channel);
        }
        public static void ReadIndex(int Slot, int Channel, ref int C_Status)
        {
            // Forwards to GetIndex and discards its status; C_Status receives the index value.
            LANNOTRA.pac_i8093W_GetIndex(Slot, Channel, ref C_Status);
        }
    }
}
