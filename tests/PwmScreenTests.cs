/*
 * Each test starts a simulated module, opens the PWM and counter screen on it and works its
 * controls the way a user would. It then reads the simulator's registers to check what the screen
 * wrote, or changes them to check what the screen shows. The shared Open helper sets the channel
 * counts, firmware and debug mode before the form is built and can run its Load handler without
 * showing the form. Tests that need the screen's own polling show the form with Forms.WhileOpen
 * and run their checks in a delegate while it is open.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class PwmScreenTests
    {
        // The module's registers for these settings
        const int PWM = 100, PWM_STATUS = 180, DI_STATUS = 181, PWM_SYNC_START = 182, PWM_SAVED = 183, DI_REVERSE = 184;
        const int CF = 3000, CHANNEL_ENABLE = 4000, CONFIG = 4100;

        /// <summary>
        /// Sets 8 DI and 8 PWM channels and the A105 firmware, and seeds CONFIG+2 with 0x50, the
        /// value the configuration test later sees turn into 0x52. With load false the Load handler
        /// is not called here, so the caller decides when the form reads the module.
        /// </summary>
        static PwmCounterForm Open(Module m, bool load = true)
        {
            m.io.module.diCh = 8;
            m.io.module.pwmCh = 8;
            m.io.module.Firmware = "A105";
            m.io.ifDebug = 1;
            m.sim.registers[CONFIG + 2] = 0x50;
            PwmCounterForm form = new PwmCounterForm(m.io, m.io.isOffline);
            if (load) Forms.Click(form, "PwmCounterForm_Load");
            return form;
        }

        [Fact]
        public void A_PWM_channel_is_set_shown_read_back_and_started()
        {
            using (Module m = new Module("7088"))
            using (PwmCounterForm form = Open(m))
            {
                Forms.Get<TextBox>(form, "txtHz1").Text = "1000";
                Forms.Get<TextBox>(form, "txtDuty1").Text = "25.5";
                Forms.Get<TextBox>(form, "txtCnt1").Text = "70000";
                Forms.Get<ComboBox>(form, "cboMode1").SelectedIndex = 1;
                Forms.Get<ComboBox>(form, "cboTrigState1").SelectedIndex = 2;
                Forms.Get<CheckBox>(form, "ckSync1").Checked = true;
                Forms.Press(Forms.Get<Button>(form, "btnPWM1"));
                // Channel 1's block starts at PWM+8, eight registers per channel. 1000 Hz is the
                // pair 0, 1000, high word first, and 25.5 % duty is stored as 255, in tenths.
                // 70000 is 0x11170, so the count is the pair 1, 4464. The final 1, 1, 2 carry the
                // mode, sync and trigger picks made above.
                Assert.Equal(new ushort[] { 0, 1000, 255, 1, 70000 - 65536, 1, 1, 2 }, m.Registers(PWM + 8, 8));
                // The duty box is rewritten in the signed fixed form after a successful write.
                Assert.Equal("+25.5", Forms.Get<TextBox>(form, "txtDuty1").Text);
                Forms.Get<TextBox>(form, "txtHz1").Text = "2000";
                Forms.Get<TextBox>(form, "txtCnt1").Text = "many";
                // "many" is not a number, so a message box appears and Dismissing closes it. The
                // check below shows that the new 2000 Hz was not written either: nothing is sent
                // when any field fails.
                Forms.Dismissing(delegate { Forms.Press(Forms.Get<Button>(form, "btnPWM1")); });
                Assert.Equal(1000, m.sim.registers[PWM + 9]);

                Forms.Press(Forms.Get<CheckBox>(form, "ckEnPWM1"));
                // Enabling channel 1 sets bit 1 of the status register, giving 2.
                Assert.Equal(2, m.sim.registers[PWM_STATUS]);
                // 4 is bit 2, so DI 2 reads ON and DI 1 reads OFF. The labels are numbered by bit.
                m.sim.registers[DI_STATUS] = 4;
                Forms.Call(form, "ReadPWM_DIStatus");
                Assert.Equal("ON", Forms.Get<Label>(form, "pwm1").Text);
                Assert.Equal("ON", Forms.Get<Label>(form, "lbDI2").Text);
                Assert.Equal("OFF", Forms.Get<Label>(form, "lbDI1").Text);

                Forms.Press(Forms.Get<Button>(form, "btnStartSyncPWM"));
                Assert.Equal(1, m.sim.registers[PWM_SYNC_START]);
                Forms.Press(Forms.Get<Button>(form, "btnSavePWM"));
                Assert.Equal(1, m.sim.registers[PWM_SAVED]);
            }
        }

        [Fact]
        public void Counters_show_clear_and_take_preset_max_enable_and_DI_reverse()
        {
            using (Module m = new Module("7088"))
            using (PwmCounterForm form = Open(m))
            {
                // Counter 3's block starts at CF + 8*3, and its value sits at offset 1 of the
                // block.
                m.sim.registers[CF + 8 * 3 + 1] = 42;
                Forms.Call(form, "ReadCF");
                Assert.Equal("42", Forms.Get<TextBox>(form, "txtVal3").Text);
                Forms.Press(Forms.Get<Button>(form, "btnClr3"));
                Assert.Equal(0, m.sim.registers[CF + 8 * 3 + 1]);

                Forms.Get<TextBox>(form, "txtPreset2").Text = "100";
                Forms.Get<TextBox>(form, "txtMax2").Text = "65537";
                Forms.Press(Forms.Get<Button>(form, "btnPresetMax2"));
                // The preset 100 and the max 65537 (0x10001) are each stored as two words, high
                // first, from offset 2 of counter 2's block: 0, 100 and then 1, 1.
                Assert.Equal(new ushort[] { 0, 100, 1, 1 }, m.Registers(CF + 8 * 2 + 2, 4));
                Assert.Equal("65537", Forms.Get<TextBox>(form, "txtMax2").Text);
                Forms.Get<TextBox>(form, "txtPreset2").Text = "7";
                Forms.Get<TextBox>(form, "txtMax2").Text = "";
                // An empty max raises a message box, and the registers keep the earlier preset and
                // max.
                Forms.Dismissing(delegate { Forms.Press(Forms.Get<Button>(form, "btnPresetMax2")); });
                Assert.Equal(new ushort[] { 0, 100, 1, 1 }, m.Registers(CF + 8 * 2 + 2, 4));

                Forms.Press(Forms.Get<CheckBox>(form, "ckCh5"));
                // Channel 5 is bit 5 of one enable register, so the register holds 32. The box
                // stays checked after the write.
                Assert.Equal(1 << 5, m.sim.registers[CHANNEL_ENABLE]);
                Assert.True(Forms.Get<CheckBox>(form, "ckCh5").Checked);

                // The DI reverse choice is written as soon as the selection changes, without a
                // button.
                Forms.Get<ComboBox>(form, "cboDIReverse").SelectedIndex = 1;
                Assert.Equal(1, m.sim.registers[DI_REVERSE]);
            }
        }

        [Fact]
        public void The_configuration_goes_to_the_module_and_for_a_remote_unit_to_the_ini()
        {
            // The ini is a fresh temporary file so that remote settings written by the screen can
            // be read back with OffLineIO.GetCmd for slot 3. Address 2 and code 6 are seeded in
            // the first two CONFIG registers.
            using (Module m = new Module("7088"))
            {
                string ini = Path.GetTempFileName();
                OffLineIO.iniPath = ini;
                m.io.isRemote = true;
                m.io.slotLocate = 3;
                m.sim.registers[CONFIG] = 2;
                m.sim.registers[CONFIG + 1] = 6;
                using (PwmCounterForm form = Open(m))
                {
                    Forms.Get<ComboBox>(form, "cboTypeCode").SelectedIndex = 1;
                    Forms.Get<TextBox>(Forms.Get<iniComment>(form, "iniCtrl"), "txtComment").Text = "line 3 pump";
                    Forms.Press(Forms.Get<Button>(form, "btnSetting"));
                    // Type index 1 turns 0x50 into 0x52 in both the module register and io.TT.
                    Assert.Equal(0x52, m.sim.registers[CONFIG + 2]);
                    Assert.Equal(0x52, m.io.TT);
                    int n = -1;
                    // The command is "25", then address 02 with type 0x52, then the baud code 06
                    // and 00, each in hex pairs.
                    Assert.Equal("25" + "0252" + "0600", OffLineIO.GetCmd(3, "MODULE_CONFIG", ref n));
                    Assert.Equal("line 3 pump", OffLineIO.GetCmd(3, "COMMENT", ref n));
                }
                // A second start, offline, takes the configuration back from the ini.
                using (Module again = new Module("7088"))
                {
                    // Open sets this new simulator's CONFIG+2 back to 0x50, so reading 0x52 below
                    // shows that the offline start took the value from the ini, not from the
                    // module.
                    again.io.isOffline = again.io.isRemote = true;
                    again.io.slotLocate = 3;
                    PwmCounterForm form = Open(again, false);
                    ConfigCtrl config = Forms.Get<ConfigCtrl>(form, "ioConfig");
                    Forms.WhileOpen(form, 100, delegate
                    {
                        Assert.Equal(0x52, again.io.TT);
                        Assert.Equal(2, Forms.Get<NumericUpDown>(config, "numAddress").Value);
                        Assert.Equal("9600", Forms.Get<ComboBox>(config, "cboBaud").Text);
                    });
                }
                // The ini is removed only after both forms, because the second start reads it.
                File.Delete(ini);
            }
        }

        [Fact]
        public void A_remote_87K_module_without_an_ini_comment_loads_its_configuration()
        {
            using (Module m = new Module("7088"))
            {
                m.io.isRemote = m.io.module.ru87K = true;
                PwmCounterForm form = null;
                // Loading a remote 87K module with no ini comment raises a message box, so the
                // form is built inside Dismissing. Type index 0 is the result.
                Forms.Dismissing(delegate { form = Open(m); });
                Assert.Equal(0, Forms.Get<ComboBox>(form, "cboTypeCode").SelectedIndex);
                form.Dispose();
            }
        }

        [Fact]
        public void The_event_log_lists_each_command_and_closing_with_log_writes_the_CSV()
        {
            using (Module m = new Module("7088"))
            {
                // The log directory is a new random path and is deleted at the end. The previous
                // logPath is kept so it can be put back.
                string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), saved = Document.logPath;
                Document.logPath = dir;
                Utility.LogProtocol = true;
                PwmCounterForm form = Open(m);
                Forms.WhileOpen(form, 300, delegate
                {
                    Forms.Get<CheckBox>(form, "ckLogOption").Checked = true;
                    Forms.Call(form, "ReadCF");
                    // With the log option on, one counter read appears as the first event entry.
                    Assert.Contains("ReadCounter==>", Forms.Get<ListBox>(form, "lstEvent").Items[0].ToString());
                    Forms.Press(Forms.Get<Button>(form, "btnSaveEvent"));
                    // Saving the event list writes a log named after the module ID into the log
                    // directory.
                    Assert.True(File.ReadAllLines(Path.Combine(dir, "7088.log")).Length > 0);
                    Forms.Press(Forms.Get<Button>(form, "btnExit"));
                });
                form.Dispose();
                // The static settings are restored before the last assertion, so a missing CSV
                // does not leave protocol logging on for later tests.
                Utility.LogProtocol = false;
                Document.logPath = saved;
                // Closing with protocol logging on leaves a CSV named by module ID and firmware,
                // with one line per command, here the PWM/DIO status poll.
                Assert.Contains("7088,GetPWMDIOStatus,", File.ReadAllText(Path.Combine(dir, "7088_A105.csv")));
                Directory.Delete(dir, true);
            }
        }
    }
}
