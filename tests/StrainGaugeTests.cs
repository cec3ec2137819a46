/*
 * Each test drives the strain gauge screen against a simulated module and checks what it writes
 * to, and shows from, the registers and coils. Open sets the channel counts, B107 firmware, the
 * format word 10 and the type code 3 before the form is built; it does not load the form. Some
 * tests call the Load handler or individual methods directly. Others show the form with
 * Forms.WhileOpen and check, step by step, what the screen's polling reads and writes. Remote
 * cases point OffLineIO at a temporary ini, so the MODULE_CONFIG command can be compared as a hex
 * string.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class StrainGaugeTests
    {
        // The module's registers for these settings
        const int AI_BRIDGE = 1050, AO = 2100, AO_POWER_ON = 2200, CH_TYPE_CODE = 4001, CONFIG = 4100;
        const int AI_VALUE = 6000, LINEAR = 6100, ALARM = 6200, DI = 6400, HIGH_ALARM = 6408, LED = 6500;

        /// <summary>
        /// CONFIG+2 = 3 makes the type list show "[03] +/-500 mV". aiCh sets the channel count;
        /// every caller passes 2.
        /// </summary>
        static frmStrain_Gauge Open(Module m, short aiCh)
        {
            m.io.module.aiCh = aiCh;
            m.io.module.diCh = 1;
            m.io.module.doCh = 2;
            m.io.module.Firmware = "B107";
            m.io.ifDebug = 1;
            m.sim.registers[CONFIG + 1] = 10;
            m.sim.registers[CONFIG + 2] = 3;
            return new frmStrain_Gauge(m.io, false);
        }

        [Fact]
        public void The_configuration_tab_writes_type_code_format_and_filter_and_a_remote_type_code_goes_to_the_ini()
        {
            using (Module m = new Module("7016"))
            {
                OffLineIO.iniPath = Path.GetTempFileName();
                m.io.isRemote = true;
                m.io.slotLocate = 2;
                m.sim.registers[CONFIG] = 1;
                int n = -1;
                // Slot 2's ini starts with address 01, type 03, 0A (10) and 00. Each later GetCmd
                // shows which pair the screen changed.
                OffLineIO.SetCmd(m.io, 1, 2, ref n, "25", "MODULE_CONFIG", "01030A00");
                frmStrain_Gauge form = Open(m, 2);
                ComboBox types = Forms.Get<ComboBox>(form, "cboTypeCode");
                Forms.WhileOpen(form, 300, delegate
                {
                    // The type list has seven entries.
                    Assert.Equal(7, types.Items.Count);
                    Assert.Equal("[03] +/-500 mV", types.SelectedItem);
                    types.SelectedIndex = 5;
                    // Choosing type 5 updates the ini at once, before the Setting button, and
                    // swaps 03 for 05.
                    Assert.Equal("2501050A00", OffLineIO.GetCmd(2, "MODULE_CONFIG", ref n));
                    Forms.Get<ComboBox>(form, "cboDataFormat").SelectedIndex = 2;
                    Forms.Get<ComboBox>(form, "cboInputFilter").SelectedIndex = 1;
                    Forms.Press(Forms.Get<Button>(form, "btnSetting"));
                    Forms.Press(Forms.Get<Button>(form, "btnExit"));
                });
                form.Dispose();
                // Type 5 is written to CONFIG+2. Format index 2 and filter index 1 combine into
                // 0x82: 2 in the low bits and 0x80 for the filter. The ini's last pair follows
                // with 82.
                Assert.Equal(new ushort[] { 5, 0x82 }, m.Registers(CONFIG + 2, 2));
                Assert.Equal("2501050A82", OffLineIO.GetCmd(2, "MODULE_CONFIG", ref n));
                File.Delete(OffLineIO.iniPath);
            }
        }

        [Fact]
        public void A_remote_87K_module_without_an_ini_comment_loads_and_writes_its_configuration()
        {
            using (Module m = new Module("87016"))
            {
                m.io.isRemote = m.io.module.ru87K = true;
                frmStrain_Gauge form = Open(m, 2);
                // Both loading and writing show a message box for a remote 87K module with no ini
                // comment, so each is wrapped in Dismissing.
                Forms.Dismissing(delegate { Forms.Click(form, "frmStrain_Gauge_Load"); });
                Assert.Equal(0, Forms.Get<ComboBox>(form, "cboDataFormat").SelectedIndex);
                Forms.Dismissing(delegate { Forms.Press(Forms.Get<Button>(form, "btnSetting")); });
                // Open seeded 3, so the 0 here shows that Setting wrote the loaded type code,
                // index 0.
                Assert.Equal(0, m.sim.registers[CONFIG + 2]);
                form.Dispose();
            }
        }

        [Fact]
        public void The_AI_tab_shows_the_values_and_the_excitation_is_written_and_set_as_power_on()
        {
            using (Module m = new Module("7016"))
            using (frmStrain_Gauge form = Open(m, 2))
            {
                // Each AI channel takes two registers, so channel 1's float starts at AI_VALUE+2.
                // UpdateAI shows it with four decimals.
                Module.Words(4.25f).CopyTo(m.sim.registers, AI_VALUE + 2);
                Forms.Get<AICtrl>(form, "ai").UpdateAI();
                Assert.Equal("4.2500", Forms.Get<AICtrl>(form, "ai").Controls[3].Text);

                TextBox vo = Forms.Get<TextBox>(form, "txtVO");
                vo.Text = "7.5";
                Forms.Press(Forms.Get<Button>(form, "btnWriteAO"));
                // The excitation goes out as a float, high word first, and the box is rewritten as
                // "+07.500". The power-on copy starts one register into its block.
                Assert.Equal(Module.Words(7.5f), m.Registers(AO, 2));
                Assert.Equal("+07.500", vo.Text);
                Forms.Press(Forms.Get<Button>(form, "btnAOPowerOn"));
                Assert.Equal(Module.Words(7.5f), m.Registers(AO_POWER_ON + 1, 2));

                // With protocol 1 the same entry is scaled by 1000 before writing: 2 becomes
                // 2000f, while the box still shows "+02.000".
                m.io.useProtocol = 1;
                vo.Text = "2";
                Forms.Press(Forms.Get<Button>(form, "btnWriteAO"));
                Assert.Equal(Module.Words(2000f), m.Registers(AO, 2));
                Assert.Equal("+02.000", vo.Text);
            }
        }

        [Fact]
        public void An_87016_writes_its_bridge_mask_and_each_channels_type_code()
        {
            using (Module m = new Module("87016"))
            {
                // The bridge mask 2 has only bit 1 set, so channel 0 shows index 0 and channel 1
                // shows index 1. Each combo change rewrites the mask: setting channel 0 gives 3,
                // then clearing channel 1 gives 1.
                m.sim.registers[AI_BRIDGE] = 2;
                m.sim.registers[CH_TYPE_CODE + 1] = 4;
                using (frmStrain_Gauge form = Open(m, 2))
                {
                    Forms.Click(form, "frmStrain_Gauge_Load");
                    ComboBox[] bridges = Forms.Get<ComboBox[]>(form, "cboBridge");
                    Assert.Equal(new[] { 0, 1 }, new[] { bridges[0].SelectedIndex, bridges[1].SelectedIndex });
                    bridges[0].SelectedIndex = 1;
                    Assert.Equal(3, m.sim.registers[AI_BRIDGE]);
                    bridges[1].SelectedIndex = 0;
                    Assert.Equal(1, m.sim.registers[AI_BRIDGE]);

                    AICtrl ai = Forms.Get<AICtrl>(form, "ai");
                    // UpdateAI returns the type codes it read per channel; channel 1's is the 4
                    // seeded at CH_TYPE_CODE+1.
                    Assert.Equal(4, ai.UpdateAI()[1]);
                    ComboBox[] types = Forms.Get<ComboBox[]>(ai, "cboType");
                    Assert.Equal(4, types[1].SelectedIndex);
                    types[0].SelectedIndex = 6;
                    Assert.Equal(6, m.sim.registers[CH_TYPE_CODE]);

                    // A pick that lands while the poll waits on the module, as the screen lets it, is kept.
                    EventCenter.ConfigEventHandler pick = delegate (int grade, string title, string message) { if (title == "GetChTypeCode") types[1].SelectedIndex = 2; };
                    EventCenter.doConfigEvent += pick;
                    ai.UpdateAI();
                    EventCenter.doConfigEvent -= pick;
                    Assert.Equal(2, m.sim.registers[CH_TYPE_CODE + 1]);
                }
            }
        }

        [Fact]
        public void The_panels_read_and_write_while_the_screen_polls()
        {
            using (Module m = new Module("7016D"))
            {
                // Linear rows are 10 registers apart, each with an enable word at offset 0 and a
                // float at 1 + 2*column. Row 1, column 1 starts at offset 13 and row 0, column 3
                // at offset 7, matching the write checked below.
                Module.Words(1.5f).CopyTo(m.sim.registers, LINEAR + 10 + 3);
                // LED mode 1 makes the host box show as checked, and 88 is the shown value.
                m.sim.registers[LED] = 1;
                Module.Words(88f).CopyTo(m.sim.registers, LED + 1);
                frmStrain_Gauge form = Open(m, 2);
                Forms.WhileOpen(form, 300, delegate
                {
                    LinearCtrl linear = Forms.Get<LinearCtrl>(form, "linCtrl");
                    TextBox[][] map = Forms.Get<TextBox[][]>(linear, "txtValue");
                    Assert.Equal("1.5", map[1][1].Text);
                    Assert.Equal("[03] +/-500 mV", Forms.Get<Label[]>(linear, "lbRange")[1].Text);
                    map[0][3].Text = "100";
                    Forms.Get<CheckBox[]>(linear, "ckOn")[0].Checked = true;
                    Forms.Press((Button)linear.Controls[9]);
                    Assert.Equal(1, m.sim.registers[LINEAR]);
                    Assert.Equal(Module.Words(100f), m.Registers(LINEAR + 7, 2));

                    aiAlarmCtrl alarm = Forms.Get<aiAlarmCtrl>(form, "aiAlm");
                    Forms.Get<TextBox[][]>(alarm, "txtValue")[1][1].Text = "-3";
                    Forms.Press((Button)alarm.Controls[10]);
                    // Alarm rows are 6 registers apart, so row 1, column 1's float starts at
                    // ALARM+9.
                    Assert.Equal(Module.Words(-3f), m.Registers(ALARM + 6 + 3, 2));

                    Forms.Press(Forms.Get<CheckBox[]>(Forms.Get<DOAlarmCtrl>(form, "doAlm"), "ckDO")[1]);
                    Assert.True(m.sim.bits[1]);
                    // These coil and register changes are made while the form is open and are
                    // checked in the next step, after the screen has polled them.
                    m.sim.bits[0] = true;
                    m.sim.bits[DI] = true;
                    m.sim.bits[HIGH_ALARM + 1] = true;
                    m.sim.registers[1] = 12;

                    LEDCtrl led = Forms.Get<LEDCtrl>(form, "led");
                    Assert.True(Forms.Get<CheckBox>(led, "ckHost").Checked);
                    Assert.Equal("88", Forms.Get<TextBox[]>(led, "txtValue")[0].Text);
                    Forms.Get<TextBox[]>(led, "txtValue")[0].Text = "42";
                    Forms.Press((Button)led.Controls[3]);
                    Assert.Equal(Module.Words(42f), m.Registers(LED + 1, 2));
                }, delegate
                {
                    // Coil 0, set above, now shows as a checked DO. The DI coil and the second
                    // high alarm light their lamps Lime, while the unset lamp stays DarkGreen.
                    // Register 1 shows as the first DI count.
                    Assert.True(Forms.Get<CheckBox[]>(Forms.Get<DOAlarmCtrl>(form, "doAlm"), "ckDO")[0].Checked);
                    Label[][] lamps = Forms.Get<Label[][]>(Forms.Get<DICtrl>(form, "di"), "lamps");
                    Assert.Equal(System.Drawing.Color.Lime, lamps[0][0].BackColor);
                    Assert.Equal(System.Drawing.Color.Lime, lamps[1][1].BackColor);
                    Assert.Equal(System.Drawing.Color.DarkGreen, lamps[2][1].BackColor);
                    Assert.Equal("12", Forms.Get<Label[]>(Forms.Get<DICntCtrl>(form, "diCnt"), "lbDICnt")[0].Text);
                    Forms.Press(Forms.Get<Button>(form, "btnExit"));
                });
                form.Dispose();
            }
        }

        [Fact]
        public void The_data_format_list_and_its_bits_follow_the_protocol()
        {
            using (Module m = new Module("7016"))
            {
                // Under protocol 1 the format list starts with format 2, then format 0. Each list
                // index therefore maps to a different code: index 1 writes 0 and index 0 writes 2.
                m.io.useProtocol = 1;
                m.sim.registers[CONFIG + 3] = 2;
                m.sim.registers[CONFIG + 4] = 1;
                frmStrain_Gauge form = Open(m, 2);
                ComboBox format = Forms.Get<ComboBox>(form, "cboDataFormat");
                Forms.WhileOpen(form, 300, delegate
                {
                    Assert.Equal(new object[] { Var.formatString[2], Var.formatString[0] }, new object[] { format.Items[0], format.Items[1] });
                    Assert.Equal(0, format.SelectedIndex);
                    format.SelectedIndex = 1;
                    Forms.Press(Forms.Get<Button>(form, "btnSetting"));
                    Assert.Equal(0, m.sim.registers[CONFIG + 3]);
                    format.SelectedIndex = 0;
                    Forms.Press(Forms.Get<Button>(form, "btnSetting"));
                    Assert.Equal(2, m.sim.registers[CONFIG + 3]);
                    Forms.Press(Forms.Get<Button>(form, "btnExit"));
                });
                form.Dispose();
            }
        }
    }
}
