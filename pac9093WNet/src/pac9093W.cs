/*
 * Gives managed code static access to pac_i9093W.dll for a card addressed by slot and channel. The
 * private nested LANNOTRA class declares each native function, naming the DLL in every DllImport.
 * Most public static methods forward to one of these functions under a different name and pass the
 * Int16 status back unchanged. Settings go in by value and readings come out through ref int
 * parameters. Nothing is kept between calls here, so any required order of calls rests with the
 * native library.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace pac9093WNet
{
    public class pac9093W
    {
        // Declare the functions.
        private class LANNOTRA
        {
            // Declare the Device Driver functions.
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetFirmwareVersion(int Slot);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetLibVersion();
            [DllImport("pac_i9093W.dll")]
            public static extern void pac_i9093W_GetLibDate(Byte[] libDate);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_Init(int Slot);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_SetMode(int Slot, int Channel, int Mode);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetMode(int Slot, int Channel, ref int Mode);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetLineStatus(int Slot, int Channel, ref int A_Status, ref int B_Status, ref int C_Status);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetIndex(int Slot, int Channel, ref int C_Index);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_SetXOR(int Slot, int Channel, int XOR);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetXOR(int Slot, int Channel, ref int XOR);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_Read32BitEncoder(int Slot,int Channel, ref int EncoderValue);
			[DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_ResetEncoder(int Slot,int Channel);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_SetPresetValue(int Slot,int Channel, int preset);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetPresetValue(int slot, int channel,ref int presetValue); 
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_SetLowPassFilter(int Slot,int Channel, int filter);
            [DllImport("pac_i9093W.dll")]
            public static extern Int16 pac_i9093W_GetLowPassFilter(int slot,int channel,ref int filter);      
		}
        //-----------------------------------------------------------------------------------
        //---------------------          Driver  Fuction          ---------------------------
        //-----------------------------------------------------------------------------------
        public static Int16 LibVersion()
        {
            return LANNOTRA.pac_i9093W_GetLibVersion();
        }
        /// <summary>
        /// The version is the native return value itself, unlike pac9028W.FirmwareVersion, which
        /// returns a status and passes the version by ref.
        /// </summary>
        public static Int16 FirmwareVersion(int slot)
        {
            return LANNOTRA.pac_i9093W_GetFirmwareVersion(slot);
        }
        public static string LibDate()
        {
            // GetLibDate gets no size, so its text must fit in these 32 zero-filled bytes.
            Byte[] buffer = new Byte[32];
            LANNOTRA.pac_i9093W_GetLibDate(buffer);
            return AscArr2Str(buffer);
        }
        public static Int16 Init(int slot)
        {
            return LANNOTRA.pac_i9093W_Init(slot);
        }
        /// <summary>
        /// SetChannelMode and ReadChannelMode call the native SetMode and GetMode; Mode is a plain
        /// int with no range check.
        /// </summary>
        public static Int16 SetChannelMode(int Slot, int Channel, int Mode)
        {
            return LANNOTRA.pac_i9093W_SetMode(Slot, Channel, Mode);
        }
        public static Int16 ReadChannelMode(int Slot, int Channel, ref int Mode)
        {
            return LANNOTRA.pac_i9093W_GetMode(Slot,Channel, ref Mode);
        }
        /// <summary>
        /// ReadXor and SetXor call GetXOR and SetXOR, and SetPreset and GetPreset below call
        /// SetPresetValue and GetPresetValue; only the names differ.
        /// </summary>
        public static Int16 ReadXor(int Slot, int Channel,ref int XorReg)
        {
            return LANNOTRA.pac_i9093W_GetXOR(Slot, Channel, ref XorReg);
        }
        public static Int16 SetXor(int Slot, int Channel,int XorReg)
        {
            return LANNOTRA.pac_i9093W_SetXOR(Slot, Channel, XorReg);
        }
        public static Int16 SetPreset(int Slot, int Channel, int Preset)
        {
            return LANNOTRA.pac_i9093W_SetPresetValue(Slot, Channel, Preset);
        }
        public static Int16 GetPreset(int Slot, int Channel,ref int Preset)
        {
            return LANNOTRA.pac_i9093W_GetPresetValue(Slot, Channel, ref Preset);
        } 
        public static Int16 SetLowPassFilter(int Slot, int Channel, int filter)
        {
            return LANNOTRA.pac_i9093W_SetLowPassFilter(Slot, Channel, filter); 
        }
        public static Int16 GetLowPassFilter(int Slot, int Channel, ref int filter)
        {
            return LANNOTRA.pac_i9093W_GetLowPassFilter(Slot, Channel, ref filter);
        }
        public static Int16 ReadEncoder(int Slot, int Channel, ref int EncoderVal)
        {
            // EncoderVal is assigned from this local after the call whatever ret says, so a call
            // that leaves the local untouched sets the caller's value to 0 rather than keeping its
            // old one; check ret before using the value.
            int EncoderValTemp = 0;
            Int16 ret = LANNOTRA.pac_i9093W_Read32BitEncoder(Slot, Channel, ref EncoderValTemp);
            EncoderVal = EncoderValTemp;
            return ret;
        }
        public static void ResetEncoder(int Slot,int Channel)
        {
            // The Int16 status the native ResetEncoder returns is dropped, so the caller cannot
            // see it.
            LANNOTRA.pac_i9093W_ResetEncoder(Slot,Channel);
        }
        public static Int16 ReadLineStatus(int Slot,int Channel,ref int A_Status, ref int B_Status, ref int C_Status)
        {
            // The A, B and C states come back in three ref ints, with the Int16 as status.
            return LANNOTRA.pac_i9093W_GetLineStatus(Slot, Channel, ref A_Status, ref B_Status, ref C_Status);
        }
        public static void ReadIndex(int Slot, int Channel,ref int C_Status)
        {
            // GetIndex's status is dropped as well; C_Status receives the native C_Index output.
            LANNOTRA.pac_i9093W_GetIndex(Slot, Channel,ref C_Status );
        }				
        //Subroutine
        private static string AscArr2Str(Byte[] b)
        {
            // Gives one character per byte: zeros become '\0' and bytes above 0x7F become '?', so
            // LibDate's string is always 32 characters long.
            return System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.Unicode, b));
        }
        //-----------------------------------------------------------------------------------
        //----------------Convert Byte Array to String
        //-----------------------------------------------------------------------------------
        public static string Arr2Str(Byte[] buffer)
        {
            // Reads the buffer as UTF-16 little-endian, two bytes per character, unlike
            // AscArr2Str, which takes one ASCII byte per character; a null buffer throws
            // NullReferenceException at buffer.Length.
            UnicodeEncoding encoding = new UnicodeEncoding();
            return encoding.GetString(buffer, 0, buffer.Length);
        }       
   }
}
