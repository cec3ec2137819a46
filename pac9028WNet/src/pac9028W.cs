/*
 * Gives managed code static access to the pac_i9028W.dll functions for a card addressed by slot
 * number. Each native function is declared once in the private nested LANNOTRA class. Every public
 * method except Arr2Str forwards its arguments unchanged to exactly one of those functions and
 * hands back the native result as it came. LibDate alone also turns the returned bytes into a
 * string. Inputs go by value and outputs come back through ref parameters. The class keeps no
 * state between calls, so any order of calls is up to the native library and the card.
 */
using System;
using System.Runtime.InteropServices; 

namespace pac9028WNet
{
    public class pac9028W
    {
        //-----------------------------------------------------------------------------
        // Specifies the Dynamic Link Library name in which the functions are defined.

        const string lib = "pac_i9028W.dll";

        //-----------------------------------------------------------------------------
        // Declaration the functions provided by pac_i9028W.dll.
        //-----------------------------------------------------------------------------

        private class LANNOTRA{
        // Common functions:
        //------------------

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_GetLibVersion();

        /// <summary>
        /// The byte array is pinned and passed as a pointer to its first element, so the native
        /// code writes straight into the caller's array; no length goes with it, so the buffer must
        /// be large enough for whatever the DLL writes.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_GetLibDate(byte[] libDate);

        /// <summary>
        /// The short result is a status and the version arrives through the ref short; each ref
        /// parameter here is marshaled as a pointer to the caller's variable.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_GetFirmwareVersion(int slot, ref short firmware);

        /// <summary>
        /// gain goes in by value while gVal (unsigned) and oVal (signed) come back by ref; with a
        /// void result nothing reports whether they were filled.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadAO_GainOffset(int slot, int ch, short gain, ref ushort gVal, ref short oVal);
        //----------------------------------------------------------------------
        //                9028W Function
        //----------------------------------------------------------------------

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_Init(int slot);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_GetPowerOnBlock(int slot);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_SetPowerOnConfig(int slot, short powerType);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_PowerUpStatus(int slot);

        /// <summary>
        /// gain is an int here and in WriteAOHex but a short in the PowerOn and Safe writes; the
        /// wrappers keep each declared type, so changing one needs the native prototype checked.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_WriteAO(int slot, int ch, int gain, float aoData);

        /// <summary>
        /// With a void result, gain and value come back only through the ref parameters; a variable
        /// the native code does not write keeps what the caller passed in.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadAO(int slot, int ch, ref short gain, ref float aoData);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_WritePowerOn(int slot, int ch, short gain, float aoData);

        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadPowerOn(int slot, int ch, ref short gain, ref float aoData);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_WriteSafe(int slot, int ch, short gain, float aoData);

        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadSafe(int slot, int ch, ref short gain, ref float aoData);

        /// <summary>
        /// The Hex calls carry the channel value as a raw short instead of a float; no scaling
        /// between the two forms happens on this side.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_WriteAOHex(int slot, int ch, int gain, short aoHex);

        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadAOHex(int slot, int ch, ref short gain, ref short aoHex);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_WritePowerOnHex(int slot, int ch, short gain, short hVal);

        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadPowerOnHex(int slot, int ch, ref short gain, ref short hVal);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_WriteSafeHex(int slot, int ch, short gain, short hVal);

        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ReadSafeHex(int slot, int ch, ref short gain, ref short hVal);

        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_SetModuleWDTConfig(int slot, short enStatus, uint wdtTimeout, int ifWDT_Overwrite);
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_GetModuleWDTConfig(int slot, ref short enStatus, ref uint wdtTimeout, ref int ifWDT_Overwrite);
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_GetModuleWDTStatus(int slot);
        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_ResetModuleWDT(int slot);
        [DllImport(pac9028W.lib)]
        public static extern void pac_i9028W_RefreshModuleWDT(int slot);

        /// <summary>
        /// One byte per call at the given block and address, so a wider value needs one call per
        /// byte.
        /// </summary>
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_FRAM_WriteByte(int slot, int block, int address, Byte data);
        [DllImport(pac9028W.lib)]
        public static extern short pac_i9028W_FRAM_ReadByte(int slot, int block, int address, ref Byte data);
        }
        //-----------------------------------------------------------------------------
        
        public static short LibVersion()
        {
            // The first call into any of these functions loads pac_i9028W.dll and binds that entry
            // point, so a missing DLL or export shows up then as DllNotFoundException or
            // EntryPointNotFoundException.
            return pac9028W.LANNOTRA.pac_i9028W_GetLibVersion();
        }

        public static short FirmwareVersion(int slot, ref short firmware)
        {
            return pac9028W.LANNOTRA.pac_i9028W_GetFirmwareVersion(slot, ref firmware);
        }

        public static String LibDate()
        {
            // A new array is zero-filled, and these 32 bytes are all the room GetLibDate gets,
            // since nothing tells it the size.
            byte[] libDate = new byte[32];
            pac9028W.LANNOTRA.pac_i9028W_GetLibDate(libDate);
            // All 32 bytes become characters: bytes 41 42 followed by zeros give "AB" plus 30 '\0'
            // characters, a string of length 32.
            return AscArr2Str(libDate);
        }


        public static short Init(int slot)
        {
            return pac9028W.LANNOTRA.pac_i9028W_Init(slot);
        }
        
        public static short PowerUpStatus(int slot)
        { 
            // PowerUpStatus and GetPowerOnBlock return the native value itself as their result,
            // with no separate status parameter.
            return pac9028W.LANNOTRA.pac_i9028W_PowerUpStatus(slot);
        }

        public static short GetPowerOnBlock(int slot)
        {
            return pac9028W.LANNOTRA.pac_i9028W_GetPowerOnBlock(slot);
        }

        public static short SetPowerOnConfig(int slot, short powerType)
        {
            return pac9028W.LANNOTRA.pac_i9028W_SetPowerOnConfig(slot, powerType);
        }



        public static short WriteAO(int slot, int ch, int gain, float aoData)
        { 
            return pac9028W.LANNOTRA.pac_i9028W_WriteAO(slot, ch, gain, aoData);
        }
        public static void ReadAO(int slot, int ch, ref short gain, ref float aoData)
        {
            pac9028W.LANNOTRA.pac_i9028W_ReadAO(slot, ch, ref gain, ref aoData);
        }


        public static short WritePowerOn(int slot, int ch, short gain, float aoData)
        {
            return pac9028W.LANNOTRA.pac_i9028W_WritePowerOn(slot, ch, gain, aoData);
        }

        public static void ReadPowerOn(int slot, int ch, ref short gain, ref float aoData)
        {
            pac9028W.LANNOTRA.pac_i9028W_ReadPowerOn(slot, ch, ref gain, ref aoData);
        }



        public static short WriteSafe(int slot, int ch, short gain, float aoData)
        {
            return pac9028W.LANNOTRA.pac_i9028W_WriteSafe(slot, ch, gain, aoData);
        }

        public static void ReadSafe(int slot, int ch, ref short gain, ref float aoData)
        {
            pac9028W.LANNOTRA.pac_i9028W_ReadSafe(slot, ch, ref gain, ref aoData);
        }

        public static short WriteAOHex(int slot, int ch, int gain, short aoHex)
        {
            return pac9028W.LANNOTRA.pac_i9028W_WriteAOHex(slot, ch, gain, aoHex);
        }
        public static void ReadAOHex(int slot, int ch, ref short gain, ref short aoHex)
        {
            pac9028W.LANNOTRA.pac_i9028W_ReadAOHex(slot, ch, ref gain, ref aoHex);
        }


        public static short WritePowerOnHex(int slot, int ch, short gain, short hVal)
        {
            return pac9028W.LANNOTRA.pac_i9028W_WritePowerOnHex(slot, ch, gain, hVal);
        }

        public static void ReadPowerOnHex(int slot, int ch, ref short gain, ref short hVal)
        {
            pac9028W.LANNOTRA.pac_i9028W_ReadPowerOnHex(slot, ch, ref gain, ref hVal);
        }



        public static short WriteSafeHex(int slot, int ch, short gain, short hVal)
        {
            return pac9028W.LANNOTRA.pac_i9028W_WriteSafeHex(slot, ch, gain, hVal);
        }

        public static void ReadSafeHex(int slot, int ch, ref short gain, ref short hVal)
        {
            pac9028W.LANNOTRA.pac_i9028W_ReadSafeHex(slot, ch, ref gain, ref hVal);
        }


        //Watchdog Functions.

        public static short SetModuleWDTConfig(int slot, short enStatus, uint wdtTimeout, int ifWDT_Overwrite)
        {
            return pac9028W.LANNOTRA.pac_i9028W_SetModuleWDTConfig(slot, enStatus, wdtTimeout, ifWDT_Overwrite);
        }

        public static short GetModuleWDTConfig(int slot, ref short enStatus, ref uint wdtTimeout, ref int ifWDT_Overwrite)
        {
            return pac9028W.LANNOTRA.pac_i9028W_GetModuleWDTConfig(slot, ref enStatus, ref wdtTimeout, ref ifWDT_Overwrite);
        }

        public static short IsWDTTimeout(int slot)
        {
            // IsWDTTimeout calls the native GetModuleWDTStatus and returns its short unchanged,
            // not a bool, so callers compare the number themselves.
            return pac9028W.LANNOTRA.pac_i9028W_GetModuleWDTStatus(slot);
        }

        public static void RefreshWDT(int slot)
        {
            // RefreshWDT and ResetWDT call RefreshModuleWDT and ResetModuleWDT; both native
            // functions return nothing, so neither reports success.
            pac9028W.LANNOTRA.pac_i9028W_RefreshModuleWDT(slot);
        }

        public static void ResetWDT(int slot)
        {
            pac9028W.LANNOTRA.pac_i9028W_ResetModuleWDT(slot);
        }


        //--------------------
        public static void ReadGainOffset(int slot, int ch, short gain, ref ushort gVal,
                                          ref short oVal)
        {
            // Maps to the native ReadAO_GainOffset; unlike the other reads, gain is an input here
            // and only gVal and oVal are written back.
            pac9028W.LANNOTRA.pac_i9028W_ReadAO_GainOffset(slot, ch, gain, ref gVal, ref oVal);
        }
        //------------------
        //FRAM
        public static short FRAM_WriteByte(int slot, int block, int address, Byte data)
        {
            return pac9028W.LANNOTRA.pac_i9028W_FRAM_WriteByte(slot, block, address, data);
        }
        public static short FRAM_ReadByte(int slot, int block, int address, ref Byte data)
        {
            return pac9028W.LANNOTRA.pac_i9028W_FRAM_ReadByte(slot, block, address, ref data);
        }
        //------------------
        //CodeConverter
        private static string AscArr2Str(byte[] b)
        {
            // Encoding.Convert decodes the bytes as ASCII, where a byte above 0x7F becomes '?' by
            // the default replacement fallback, then re-encodes them as UTF-16; a null array
            // throws ArgumentNullException here.
            byte[] unicodeBytes = System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.Unicode, b);
            // Decoding the UTF-16 bytes back gives one character per input byte, zero bytes
            // included.
            return System.Text.Encoding.Unicode.GetString(unicodeBytes, 0, unicodeBytes.Length);
        }
        public static string Arr2Str(byte[] buffer)
        {
            // Unlike AscArr2Str, the bytes are taken as UTF-16 little-endian already, two per
            // character: {0x41, 0x00, 0x42, 0x00} gives "AB", a lone trailing byte becomes U+FFFD,
            // and a null buffer throws NullReferenceException at buffer.Length.
            return new System.Text.UnicodeEncoding().GetString(buffer, 0, buffer.Length);
        }
    }
}
