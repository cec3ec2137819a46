using System;
using System.IO;

namespace LANNOTRA
{
    // The list of modules whose Modbus commands were saved (the <ID>_<firmware>.csv files of
    // CIO.SaveServiceCmd in Document.logPath).
    public class ModTable
    {
        public const string listFile = "ModbusRegisterSupportModuleList.txt";

        public static void UpdateModbusRegisterSupportModuleList()
        {
            Directory.CreateDirectory(Document.logPath);
            string[] files = Directory.GetFiles(Document.logPath, "*_*.csv");
            Array.Sort(files, StringComparer.Ordinal);
            for (int i = 0; i < files.Length; i++)
                files[i] = Path.GetFileNameWithoutExtension(files[i]);
            File.WriteAllLines(Path.Combine(Document.logPath, listFile), files);
        }
    }
}
