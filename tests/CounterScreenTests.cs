/*
 * Tests the counter channel form of a 7084 against a simulated module. Open seeds the channel type
 * codes and configuration registers, builds the form and runs its load handler. Each test then
 * sets boxes, combos and text, presses buttons, and checks m.sim registers and the form's widgets.
 * Channel values sit in blocks of eight registers starting at CF, one block per channel, with
 * 32-bit values split high word first. Mask registers such as CF_ENABLE hold one bit per channel.
 * Message boxes are either dismissed through Forms.Dismissing or, in the last test, recorded in
 * Forms.dialogs while the form runs modally.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class CounterScreenTests
    {
        // The module's registers for these settings
        const int CF = 3000, CF_ENABLE = 3064, CF_XOR = 3065, CF_FREQ_MODE = 3066, CF_LPF = 3067,
            CF_STOP_ON_OVERFLOW = 3068, CF_FREQ_TIMEOUT = 3069, CF_BATTERY_BACKUP = 3070, CF_OVERFLOW = 3071,
            CF_FLOAT_FREQ = 3100, CF_DI = 3000, CF_DI_XOR_LPF = 3008, CH_TYPE_CODE = 4001, CONFIG = 4100;

        /// <summary>
        /// Seeds eight counter and eight DI channels, firmware A105 and register CONFIG + 1 before
        /// the form exists. The type codes are copied to CH_TYPE_CODE onward, code i for channel i.
        /// The load handler is invoked by hand because the form is never shown.
        /// </summary>
        static CounterChannelForm Open(Module m, params ushort[] typeCodes)
        {
            m.io.module.cfCh = 8;
            m.io.module.diCh = 8;
            m.io.module.Firmware = "A105";
            m.sim.registers[CONFIG + 1] = 10;
            typeCodes.CopyTo(m.sim.registers, CH_TYPE_CODE);
            CounterChannelForm form = new CounterChannelForm(m.io, false);
            Forms.Click(form, "frm84_Load");
            return form;
        }

        [Fact]
        public void A_paired_mode_writes_both_channels_of_the_pair_and_leaving_it_rewrites_both()
        {
            using (Module m = new Module("7084"))
            using (CounterChannelForm form = Open(m, 0x50, 0x51, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50))
            {
                // Index 4 is a paired mode: choosing it on channel 3 writes 0x56 to channels 2 and
                // 3, leaves channels 1 and 4 as they were, and moves channel 2's combo to index 4
                // with its max box showing none.
                Forms.Get<ComboBox>(form, "cboChMode3").SelectedIndex = 4;
                Assert.Equal(new ushort[] { 0x51, 0x56, 0x56, 0x50 }, m.Registers(CH_TYPE_CODE + 1, 4));
                Assert.Equal(4, Forms.Get<ComboBox>(form, "cboChMode2").SelectedIndex);
                Assert.Equal("none", Forms.Get<TextBox>(form, "txtMax2").Text);

                // Leaving the pair from channel 2 writes index 1's code, 0x51, to both channels of
                // the pair and moves channel 3's combo with it.
                Forms.Get<ComboBox>(form, "cboChMode2").SelectedIndex = 1;
                Assert.Equal(new ushort[] { 0x51, 0x51 }, m.Registers(CH_TYPE_CODE + 2, 2));
                Assert.Equal(1, Forms.Get<ComboBox>(form, "cboChMode3").SelectedIndex);

                // The indexes map to codes as these steps show: 0 to 0x50, 1 to 0x51 and 4 to the
                // paired 0x56.
                Forms.Get<ComboBox>(form, "cboChMode1").SelectedIndex = 0;
                Assert.Equal(new ushort[] { 0x50, 0x50 }, m.Registers(CH_TYPE_CODE, 2));
            }
        }

        [Fact]
        public void Each_setting_is_written_and_read_back()
        {
            using (Module m = new Module("7084"))
            using (CounterChannelForm form = Open(m, 0x50, 0x50, 0x54, 0x54, 0x50, 0x50, 0x50, 0x50))
            {
                Forms.Get<TextBox>(form, "txtPreset1").Text = "5";
                Forms.Get<TextBox>(form, "txtMax1").Text = "70000";
                // Preset and max go to channel 1's block at CF + 8, two words each with the high
                // word first: preset 5 is stored as 0, 5 and max 70000 as 1, 4464.
                Forms.Press(Forms.Get<Button>(form, "btnPresetMax1"));
                Assert.Equal(new ushort[] { 0, 5, 1, 70000 - 65536 }, m.Registers(CF + 8 + 2, 4));

                // Each box or combo below flips one bit of its setting's mask, bit n for channel
                // n, as soon as it is pressed or changed.
                Forms.Press(Forms.Get<CheckBox>(form, "ckStopOnOV4"));
                Forms.Press(Forms.Get<CheckBox>(form, "ckCh3"));
                Forms.Press(Forms.Get<CheckBox>(form, "ckXOR7"));
                Forms.Press(Forms.Get<CheckBox>(form, "ckLPF0"));
                Forms.Get<ComboBox>(form, "cboFreqMode6").SelectedIndex = 1;
                Forms.Get<TextBox>(form, "txtLPF5").Text = "70000";
                Forms.Press(Forms.Get<Button>(form, "btnLPF5"));
                Forms.Get<TextBox>(form, "txtFreqTimeout").Text = "300";
                Forms.Press(Forms.Get<Button>(form, "btnFreqTimeout"));
                // Enabling channel 3 also sets bit 2, because channels 2 and 3 share type 0x54,
                // and ckCh2 turns checked; the frequency timeout of 300 is stored as 255.
                Assert.Equal(new ushort[] { 1 << 3 | 1 << 2, 1 << 7, 1 << 6, 1, 1 << 4, 255 }, m.Registers(CF_ENABLE, 6));
                // Channel 5's filter value goes to word 6 of its block; 70000 is cut to 65535, and
                // the box shows the value read back.
                Assert.Equal(65535, m.sim.registers[CF + 8 * 5 + 6]);
                Assert.True(Forms.Get<CheckBox>(form, "ckCh2").Checked);
                Assert.Equal("65535", Forms.Get<TextBox>(form, "txtLPF5").Text);
                Assert.Equal("255", Forms.Get<TextBox>(form, "txtFreqTimeout").Text);

                // Text that is no number is reported and nothing is written.
                Forms.Get<TextBox>(form, "txtPreset1").Text = "9";
                Forms.Get<TextBox>(form, "txtMax1").Text = "max";
                Forms.Get<TextBox>(form, "txtLPF5").Text = "";
                Forms.Get<TextBox>(form, "txtFreqTimeout").Text = "40000";
                Forms.Dismissing(delegate
                {
                    Forms.Press(Forms.Get<Button>(form, "btnPresetMax1"));
                    Forms.Press(Forms.Get<Button>(form, "btnLPF5"));
                    Forms.Press(Forms.Get<Button>(form, "btnFreqTimeout"));
                });
                // The preset low word still holds 5, not 9: the unreadable max keeps the same
                // channel's preset from being written too.
                Assert.Equal(5, m.sim.registers[CF + 8 + 3]);

                // Word 1 of channel 6's block holds the low word of its count; the clear button
                // sets it to 0.
                m.sim.registers[CF + 8 * 6 + 1] = 9;
                Forms.Press(Forms.Get<Button>(form, "btnClr6"));
                Assert.Equal(0, m.sim.registers[CF + 8 * 6 + 1]);
            }
        }

        [Fact]
        public void A_remote_87K_module_without_an_ini_comment_loads_its_channels()
        {
            using (Module m = new Module("7084"))
            {
                // With isRemote and ru87K both set, loading brings up a message box, which is
                // dismissed; the channel types are still read, as index 2 for code 0x54 shows.
                m.io.isRemote = m.io.module.ru87K = true;
                CounterChannelForm form = null;
                Forms.Dismissing(delegate { form = Open(m, 0x50, 0x54, 0x54, 0x50, 0x50, 0x50, 0x50, 0x50); });
                Assert.Equal(2, Forms.Get<ComboBox>(form, "cboChMode1").SelectedIndex);
                // The form is built inside the delegate, so it is disposed here rather than by a
                // using block.
                form.Dispose();
            }
        }

        [Fact]
        public void The_battery_backup_mask_packs_and_unpacks_one_bit_a_channel()
        {
            using (Module m = new Module("7084"))
            {
                // 0x81 has bits 0 and 7 set, so those two boxes open checked; pressing box 2 and
                // then box 0 gives 0x81 - 0x01 + 0x04 = 0x84.
                m.sim.registers[CF_BATTERY_BACKUP] = 0x81;
                using (CounterChannelForm form = Open(m, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50))
                {
                    Assert.True(Forms.Get<CheckBox>(form, "ckEnBBackup7").Checked);
                    Assert.True(Forms.Get<CheckBox>(form, "ckEnBBackup0").Checked);
                    Assert.False(Forms.Get<CheckBox>(form, "ckEnBBackup1").Checked);
                    Forms.Press(Forms.Get<CheckBox>(form, "ckEnBBackup2"));
                    Forms.Press(Forms.Get<CheckBox>(form, "ckEnBBackup0"));
                    Assert.Equal(0x84, m.sim.registers[CF_BATTERY_BACKUP]);
                    Assert.False(Forms.Get<CheckBox>(form, "ckEnBBackup0").Checked);
                }
            }
        }

        [Fact]
        public void The_boxes_lamps_and_DI_labels_follow_the_module()
        {
            using (Module m = new Module("7084"))
            using (CounterChannelForm form = Open(m, 0x50, 0x51, 0x54, 0x54, 0x50, 0x50, 0x50, 0x50))
            {
                // Channel 0's count is 1 * 65536 + 2 = 65538.
                m.sim.registers[CF] = 1;
                m.sim.registers[CF + 1] = 2;
                // Channel 1 has type 0x51, so its box shows the float held in CF_FLOAT_FREQ + 2
                // and + 3, high word first.
                m.sim.registers[CF_FLOAT_FREQ + 2] = 0x4049;   // 3.140625f
                m.sim.registers[CF_FLOAT_FREQ + 3] = 0x0000;
                m.sim.registers[CF + 8 * 2 + 1] = 7;
                // Bit 2 of the word after CF_OVERFLOW marks channel 2: its lamp turns red while
                // channel 1's stays white.
                m.sim.registers[CF_OVERFLOW + 1] = 1 << 2;
                // These index m.sim.bits, not registers, even though CF_DI equals CF. DI 4 reads 0
                // while its bit at CF_DI_XOR_LPF + 4 reads 1.
                m.sim.bits[CF_DI + 1] = true;
                m.sim.bits[CF_DI_XOR_LPF + 4] = true;
                // ReadCF and ReadDI are called directly instead of waiting for the form to poll.
                Forms.Call(form, "ReadCF");
                Forms.Call(form, "ReadDI");
                Assert.Equal("65538", Forms.Get<TextBox>(form, "txtVal0").Text);
                Assert.Equal("3.140625", Forms.Get<TextBox>(form, "txtVal1").Text);
                Assert.Equal("7", Forms.Get<TextBox>(form, "txtVal2").Text);
                Assert.Equal(Color.Red, Forms.Get<Label>(form, "lbOVF2").BackColor);
                Assert.Equal(Color.White, Forms.Get<Label>(form, "lbOVF1").BackColor);
                Assert.Equal("1", Forms.Get<Label>(form, "lbDI1").Text);
                Assert.Equal("0", Forms.Get<Label>(form, "lbDI4").Text);
                Assert.Equal("1", Forms.Get<Label>(form, "lbDILPF4").Text);
            }
        }

        [Fact]
        public void The_data_format_and_the_settings_button_write_the_configuration()
        {
            using (Module m = new Module("7084"))
            {
                CounterChannelForm form = Open(m, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50, 0x50);
                // dialogs is static, so titles recorded by earlier tests are cleared before this
                // run.
                Forms.dialogs.Clear();
                // All three actions run in one step: the settings button opens a message box
                // titled Module Configuration, which WhileOpen's dismisser closes and records.
                Forms.WhileOpen(form, 300, delegate
                {
                    Forms.Get<ComboBox>(form, "cboDataFormat").SelectedIndex = 1;
                    Forms.Press(Forms.Get<Button>(form, "btnSetting"));
                    Forms.Press(Forms.Get<Button>(form, "btnExit"));
                });
                form.Dispose();
                // Data format index 1 is stored as 2, both in register CONFIG + 3 and in io.FF.
                Assert.Equal(2, m.sim.registers[CONFIG + 3]);
                Assert.Equal(2, m.io.FF);
                Assert.Equal(new[] { "Module Configuration" }, Forms.dialogs);
            }
        }
    }
}
