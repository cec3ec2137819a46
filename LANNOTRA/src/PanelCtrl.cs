/*
 * Base for panels that edit a module setting. Add places labelled controls, ReadSetting fills an
 * on/off box and value boxes from consecutive holding registers, and WriteSetting writes them and
 * reads them back. Both do nothing and return 0 when offline.
 */
using System.Windows.Forms;

namespace LANNOTRA
{
    // What the program's own panels share: the module, the offline flag, their version, and
    // settings kept as an on/off register followed by IEEE floats (two registers each).
    public class PanelCtrl : UserControl
    {
        public string assemName = typeof(PanelCtrl).Assembly.GetName().Name;
        public string assemVer = typeof(PanelCtrl).Assembly.GetName().Version.ToString();
        protected CIO gIO;
        protected bool OffLineFlag;

        protected PanelCtrl(CIO io, bool ifOffline)
        {
            gIO = io;
            OffLineFlag = ifOffline;
        }

        protected T Add<T>(T control, string text, int x, int y, int width) where T : Control
        {
            control.Text = text;
            // Every control is 23 px high; callers choose the position and width.
            control.SetBounds(x, y, width, 23);
            Controls.Add(control);
            return control;
        }

        protected short ReadSetting(string name, int address, CheckBox on, TextBox[] values)
        {
            if (OffLineFlag) return 0;
            // One register for the flag plus two for each value, so LEDCtrl's single value reads
            // 6500 to 6502.
            ushort[] regs = new ushort[1 + 2 * values.Length];
            CmdDebug cmd = new CmdDebug("Get" + name);
            short err = Protocol.Read(gIO, ref cmd, 3, address, regs);
            // On an error the boxes keep their old contents.
            if (err != 0) return err;
            on.Checked = regs[0] == 1;
            for (int i = 0; i < values.Length; i++)
                values[i].Text = Protocol.Float(regs, 1 + 2 * i).ToString();
            return 0;
        }

        protected short WriteSetting(string name, int address, CheckBox on, TextBox[] values)
        {
            if (OffLineFlag) return 0;
            ushort[] regs = new ushort[1 + 2 * values.Length];
            regs[0] = (ushort)(on.Checked ? 1 : 0);
            for (int i = 0; i < values.Length; i++)
                Protocol.Words(Utility.Str2Float(values[i].Text)).CopyTo(regs, 1 + 2 * i);
            CmdDebug cmd = new CmdDebug("Set" + name);
            short err = Protocol.Write(gIO, ref cmd, address, regs);
            // Reading back shows what the module now holds; a failed write returns its error
            // without reading.
            return err != 0 ? err : ReadSetting(name, address, on, values);
        }

        // "[03] +/-500 mV" for type code 3.
        protected static string RangeName(byte code)
        {
            // Codes beyond the Var.gsRangeCode table show only the bracketed hex.
            return "[" + Utility.Hex(code, 2) + "] " + (code < Var.gsRangeCode.Length ? Var.gsRangeCode[code] : string.Empty);
        }
    }
}
