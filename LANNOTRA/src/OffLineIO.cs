using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LANNOTRA
{
    // A remote unit's ini file: per slot ([Slot<n>]) the modules' stored commands, each kept as
    // its code followed by the command ("25" + "010A0600" for a MODULE_CONFIG), and a comment.
    public class OffLineIO
    {
        public static string iniPath = "remote.ini";

        // The text stored under key for slot; n is its place in the slot, -1 when there is none.
        public static string GetCmd(short slot, string key, ref int n)
        {
            List<string[]> lines = Section(Load(), slot);
            for (n = 0; n < lines.Count; n++)
                if (lines[n][0] == key) return lines[n][1];
            n = -1;
            return string.Empty;
        }

        // Stores code + cmd under key for slot and returns the stored text.
        public static string SetCmd(CIO io, byte netAddress, short slot, ref int n, string code, string key, string cmd)
        {
            SortedDictionary<short, List<string[]>> ini = Load();
            List<string[]> lines = Section(ini, slot);
            ini[slot] = lines;
            for (n = 0; n < lines.Count && lines[n][0] != key; n++) { }
            if (n == lines.Count) lines.Add(new string[] { key, null });
            lines[n][1] = code + cmd;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<short, List<string[]>> section in ini)
            {
                text.Append("[Slot" + section.Key + "]\r\n");
                foreach (string[] line in section.Value)
                    text.Append(line[0] + "=" + line[1] + "\r\n");
            }
            File.WriteAllText(iniPath, text.ToString());
            return lines[n][1];
        }

        static SortedDictionary<short, List<string[]>> Load()
        {
            SortedDictionary<short, List<string[]>> ini = new SortedDictionary<short, List<string[]>>();
            List<string[]> lines = null;
            if (File.Exists(iniPath))
                foreach (string line in File.ReadAllLines(iniPath))
                {
                    int eq = line.IndexOf('=');
                    if (line.StartsWith("[Slot") && line.EndsWith("]"))
                        ini[short.Parse(line.Substring(5, line.Length - 6))] = lines = new List<string[]>();
                    else if (eq > 0 && lines != null)
                        lines.Add(new string[] { line.Substring(0, eq), line.Substring(eq + 1) });
                }
            return ini;
        }

        static List<string[]> Section(SortedDictionary<short, List<string[]>> ini, short slot)
        {
            List<string[]> lines;
            return ini.TryGetValue(slot, out lines) ? lines : new List<string[]>();
        }
    }
}
