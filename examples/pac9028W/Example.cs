/*
 * Initialises the module in the given slot, then writes analog output, power-on and safe values,
 * watchdog settings and one FRAM byte, and prints each one read back. The exit code is 1 when Init
 * fails and 0 otherwise.
 */
using System;
using pac9028WNet;

// Calls the I-9028W library as a caller would and prints what it reads back.
// Usage: pac9028WExample.exe [slot]
class Example
{
    static int Main(string[] args)
    {
        // The slot defaults to 1; a non-numeric argument makes int.Parse throw.
        int slot = args.Length > 0 ? int.Parse(args[0]) : 1;
        if (pac9028W.Init(slot) != 0)
        {
            Console.WriteLine("no I-9028W in slot " + slot);
            return 1;
        }
        short gain = 0, firmware = 0;
        float value = 0;
        pac9028W.FirmwareVersion(slot, ref firmware);
        // Trailing null characters are stripped from LibDate's text before printing.
        Console.WriteLine("library {0:X4}, firmware {1:X4}, {2}", pac9028W.LibVersion(), firmware, pac9028W.LibDate().TrimEnd('\0'));

        pac9028W.WriteAO(slot, 0, 0, 2.5f);
        // Reads back the same channel just written, so the output shows the gain and value the
        // module stored.
        pac9028W.ReadAO(slot, 0, ref gain, ref value);
        Console.WriteLine("AO ch0: gain {0}, {1:F3}", gain, value);

        pac9028W.WritePowerOn(slot, 1, 1, -1.25f);
        pac9028W.ReadPowerOn(slot, 1, ref gain, ref value);
        Console.WriteLine("power-on ch1: gain {0}, {1:F3}", gain, value);

        pac9028W.WriteSafe(slot, 2, 4, 12f);
        pac9028W.ReadSafe(slot, 2, ref gain, ref value);
        Console.WriteLine("safe ch2: gain {0}, {1:F3}", gain, value);

        short enable = 0;
        uint timeout = 0;
        int overwrite = 0;
        pac9028W.SetModuleWDTConfig(slot, 1, 500, 1);
        pac9028W.GetModuleWDTConfig(slot, ref enable, ref timeout, ref overwrite);
        Console.WriteLine("WDT: enable {0}, timeout {1} ms, overwrite {2}", enable, timeout, overwrite);

        byte data = 0;
        pac9028W.FRAM_WriteByte(slot, 3, 16, 0x5A);
        pac9028W.FRAM_ReadByte(slot, 3, 16, ref data);
        Console.WriteLine("FRAM block 3, address 16: {0:X2}", data);
        return 0;
    }
}
