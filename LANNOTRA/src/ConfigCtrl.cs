/*
 * Shows a module's link settings as fields and moves them between the fields, the CIO object and
 * the module's configuration registers. The constructor lays out the fields and calls ReadConfig
 * before setting activated, so filling the protocol box at start-up raises no protocol-changed
 * event. UpdateModuleConfig writes all eight registers in one block, reads them back and copies
 * them into the CIO object only when every word matches. The language methods save the named
 * captions to a per-module file once and load them back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LANNOTRA
{
    // The module's link settings on a screen's Configuration tab: address, baud rate, protocol,
    // and parity, response delay and the Modbus engineering format where the module has them.
    public class ConfigCtrl : PanelCtrl
    {
        // Registers: address, baud code, type code, data format, protocol, parity, response
        // delay (ms), Modbus engineering format.
        const int CONFIG = 4100, CONFIG_COUNT = 8;
        // Baud codes 3..10 are these rates.
        static readonly string[] bauds = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

        public static string languagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");

        /// <summary>
        /// The data format UpdateModuleConfig sends; ReadConfig loads it and SetFFBit changes
        /// single bits, so it can differ from gIO.FF until a write succeeds.
        /// </summary>
        private byte useFF;
        private bool activated;
        private NumericUpDown numAddress = new NumericUpDown();
        private ComboBox cboBaud = new ComboBox(), cboProtocol = new ComboBox(), cboParity = new ComboBox();
        private NumericUpDown numDelay = new NumericUpDown();
        private CheckBox ckEngineer = new CheckBox();

        public ConfigCtrl(CIO io, bool ifOffline, bool supportParity, bool supportDelay, bool supportModbusEngineer, bool supportModuleTypeCode)
            : base(io, ifOffline)
        {
            numAddress.Maximum = 255;
            cboBaud.Items.AddRange(bauds);
            cboProtocol.Items.AddRange(new object[] { "DCON", "Modbus RTU" });
            cboParity.Items.AddRange(new object[] { "None", "Even", "Odd" });
            numDelay.Maximum = 30;
            foreach (ComboBox box in new[] { cboBaud, cboProtocol, cboParity }) box.DropDownStyle = ComboBoxStyle.DropDownList;
            Add("lbAddress", "Address", numAddress, 0, 0, true);
            Add("lbBaud", "Baud Rate", cboBaud, 0, 1, true);
            Add("lbProtocol", "Protocol", cboProtocol, 0, 2, true);
            Add("lbParity", "Parity", cboParity, 1, 0, supportParity);
            Add("lbDelay", "Response Delay (ms)", numDelay, 1, 1, supportDelay);
            ckEngineer.Name = "ckEngineer";
            Add(ckEngineer, "Modbus engineering format", 290, 70, 250).Visible = supportModbusEngineer;
            cboProtocol.SelectedIndexChanged += delegate { if (activated) EventCenter.ProtocolChanged(cboProtocol.SelectedIndex); };
            Size = new System.Drawing.Size(560, 100);
            ReadConfig();
            activated = true;
        }

        void Add(string name, string text, Control input, int column, int row, bool visible)
        {
            // Columns are 280 pixels apart and rows 30, so Parity at column 1, row 0 has its label
            // at x 290.
            Label label = Add(new Label(), text, 10 + 280 * column, 13 + 30 * row, 130);
            label.Name = name;
            input.SetBounds(140 + 280 * column, 10 + 30 * row, 120, 23);
            label.Visible = input.Visible = visible;
            Controls.Add(input);
        }

        // Reads the settings from the module (offline, from io, or for a remote module from its
        // slot's MODULE_CONFIG in the ini) into the view and io.
        short ReadConfig()
        {
            // Seeded from io so that offline, where nothing is read, the fields show what io
            // holds; the last three stay 0, giving parity None, no delay and the engineering
            // format unchecked.
            ushort[] regs = { gIO.netAddress, gIO.baudCode, gIO.TT, gIO.FF, (ushort)gIO.useProtocol, 0, 0, 0 };
            int n = -1;
            string stored = OffLineFlag && gIO.isRemote ? OffLineIO.GetCmd(gIO.slotLocate, "MODULE_CONFIG", ref n) : null;
            // code "25", then AA TT CC FF in hex: address, type code, baud code, data format
            int[] storedOrder = { 0, 2, 1, 3 };
            // After the two-character code, the second byte pair (type code) goes to regs[2] and
            // the third (baud code) to regs[1]; the loop runs only when n has changed from -1.
            for (int i = 0; n != -1 && i < 4; i++)
                regs[storedOrder[i]] = Convert.ToUInt16(stored.Substring(2 + 2 * i, 2), 16);
            CmdDebug cmd = new CmdDebug("GetModuleConfig");
            // Online, the read replaces all eight seeded values; a failed read returns before any
            // field or io value changes.
            short err = OffLineFlag ? (short)0 : Protocol.Read(gIO, ref cmd, 3, CONFIG, regs);
            if (err != 0) return err;
            numAddress.Value = regs[0];
            // Codes 3..10 map to list indices 0..7, so 10 selects 115200; a code outside that
            // range falls back to io's baud code.
            cboBaud.SelectedIndex = (regs[1] >= 3 && regs[1] <= 10 ? regs[1] : gIO.baudCode) - 3;
            gIO.TT = (byte)regs[2];
            gIO.FF = useFF = (byte)regs[3];
            // The clamps keep each index inside its list: a protocol value of 2 or more shows
            // Modbus RTU, and delays above 30 show 30.
            cboProtocol.SelectedIndex = Math.Min((int)regs[4], 1);
            cboParity.SelectedIndex = Math.Min((int)regs[5], 2);
            numDelay.Value = Math.Min((int)regs[6], 30);
            ckEngineer.Checked = regs[7] == 1;
            return 0;
        }

        public short GetConfig(ref byte TT, ref byte FF)
        {
            short err = ReadConfig();
            if (err != 0) return err;
            TT = gIO.TT;
            FF = gIO.FF;
            return 0;
        }

        // Sets one bit of the data format that UpdateModuleConfig writes.
        public void SetFFBit(int bit, byte value)
        {
            // With useFF 0x01, bit 2 and value 1 give 0x05; value 0 clears bit 2 again, giving
            // 0x01.
            useFF = (byte)(value != 0 ? useFF | (1 << bit) : useFF & ~(1 << bit));
        }

        // Writes the settings with type code TT, reads them back, and returns 0 when the module
        // holds them.
        public short UpdateModuleConfig(byte TT)
        {
            ushort[] values = { (ushort)numAddress.Value, (ushort)(cboBaud.SelectedIndex + 3), TT, useFF,
                (ushort)Math.Max(cboProtocol.SelectedIndex, 0), (ushort)Math.Max(cboParity.SelectedIndex, 0), (ushort)numDelay.Value, (ushort)(ckEngineer.Checked ? 1 : 0) };
            // The copy starts equal to values, so offline no comparison runs and the settings
            // count as taken.
            ushort[] back = (ushort[])values.Clone();
            short err = 0;
            if (!OffLineFlag)
            {
                CmdDebug cmd = new CmdDebug("SetModuleConfig");
                err = Protocol.Write(gIO, ref cmd, CONFIG, values);
                cmd = new CmdDebug("GetModuleConfig");
                if (err == 0) err = Protocol.Read(gIO, ref cmd, 3, CONFIG, back);
                // Any word that reads back different makes the result -2, and the loop stops
                // there.
                for (int i = 0; err == 0 && i < CONFIG_COUNT; i++)
                    if (back[i] != values[i]) err = -2;
            }
            if (err != 0)
            {
                EventCenter.ConfigEvent(3, "Module Configuration", gIO.module.ID + " did not take the configuration (" + err + ")");
                return err;
            }
            gIO.netAddress = (byte)values[0];
            gIO.baudCode = (byte)values[1];
            gIO.TT = TT;
            gIO.FF = useFF;
            gIO.useProtocol = (short)values[4];
            EventCenter.ConfigEvent(1, "Module Configuration", gIO.module.ID + " configuration written");
            return 0;
        }

        // The screen's captions, one "name=text" line each, in Language/<ID>.lng.
        string LanguageFile
        {
            get { return Path.Combine(languagePath, gIO.module.ID + ".lng"); }
        }

        public void SaveUILanguage(Control.ControlCollection controls)
        {
            // An existing file is never overwritten, so edited captions survive later saves.
            if (File.Exists(LanguageFile)) return;
            List<string> lines = new List<string>();
            foreach (Control c in Captions(controls))
                lines.Add(c.Name + "=" + c.Text.Replace("\r", "").Replace("\n", "\\n"));
            Directory.CreateDirectory(languagePath);
            File.WriteAllLines(LanguageFile, lines.ToArray());
        }

        public void LoadUILanguage(Control.ControlCollection controls)
        {
            if (!File.Exists(LanguageFile)) return;
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(LanguageFile))
            {
                int eq = line.IndexOf('=');
                // Split at the first '=', so a caption may contain '='; lines with no name before
                // '=' are skipped, and a repeated name keeps its last text.
                if (eq > 0) texts[line.Substring(0, eq)] = line.Substring(eq + 1).Replace("\\n", "\r\n");
            }
            foreach (Control c in Captions(controls))
                if (texts.ContainsKey(c.Name)) c.Text = texts[c.Name];
        }

        // Labels, buttons, boxes and tab pages that have a name, at any depth.
        static IEnumerable<Control> Captions(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c.Name.Length > 0 && (c is Label || c is ButtonBase || c is TabPage || c is GroupBox))
                    yield return c;
                // Children are searched whether or not their parent qualifies, so captions inside
                // unnamed panels are still found, parent before children.
                foreach (Control inner in Captions(c.Controls))
                    yield return inner;
            }
        }
    }
}
