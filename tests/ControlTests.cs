/*
 * Drives the DIO panels (DOCtrl, DILatchCtrl, DICntCtrl, WDTCtrl and TemperOffsetCtrl) against a
 * simulated module. Each test builds a Module for a module ID and sets fields of its io
 * descriptor. It seeds m.sim bits or registers, constructs the control, then presses its widgets
 * or calls its Update method. The asserts then read both the sim state and the control's widgets.
 * Private widgets and handlers are reached by field or method name through the Forms helper, so
 * those strings must match the controls' own names.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class ControlTests
    {
        // DIOProtocol's registers and bits, as the module holds them
        const int DO = 0, HI_LATCH = 64, LO_LATCH = 96, WDT_TIMED_OUT = 128, HOST_OK = 129;
        /// <summary>
        /// DO, the latch offsets, WDT_TIMED_OUT, HOST_OK and WIRING_OPEN index m.sim.bits, while
        /// DI_COUNT, WDT, PWM_MODE and TEMPERATURE_OFFSET index m.sim.registers, so DO and DI_COUNT
        /// both being 0 does not clash.
        /// </summary>
        const int DI_COUNT = 0, WDT = 71, PWM_MODE = 69, TEMPERATURE_OFFSET = 1000, WIRING_OPEN = 2000;

        [Fact]
        public void DOCtrl_switches_the_modules_outputs_and_follows_them()
        {
            using (Module m = new Module("7060"))
            {
                m.io.module.doCh = 4;
                DOCtrl ctrl = new DOCtrl(m.io, false);
                CheckBox[] boxes = Forms.Get<CheckBox[]>(ctrl, "btnDO");
                // Bit 2 is set behind the control's back, so the next assert shows whether a press
                // rewrites outputs other than the one pressed.
                m.sim.bits[DO + 2] = true;
                Forms.Press(boxes[0]);
                // Under the default protocol the press writes all four outputs from the boxes, so
                // output 0 becomes 1 and the stray bit 2 is cleared to match its unchecked box.
                Assert.Equal(new[] { true, false, false, false }, new[] { m.sim.bits[0], m.sim.bits[1], m.sim.bits[2], m.sim.bits[3] });

                m.io.useProtocol = 1;
                m.sim.bits[DO + 2] = true;
                // With useProtocol 1 only the pressed channel changes: bit 2, set again, survives
                // alongside bits 0 and 1.
                Forms.Press(boxes[1]);
                Assert.Equal(new[] { true, true, true }, new[] { m.sim.bits[0], m.sim.bits[1], m.sim.bits[2] });
                ctrl.UpdateDO();
                // UpdateDO reads the outputs back, so box 2, never pressed, now shows the module's
                // bit 2.
                Assert.True(boxes[2].Checked);

                // The power-on button is pressed while the outputs read 1,1,1,0; output 0 is then
                // turned off and the screen updated in the plain DO view.
                Forms.Click(ctrl, "btnPowerOn_Click");
                m.sim.bits[DO + 0] = false;
                ctrl.UpdateDO();
                Forms.Get<RadioButton>(ctrl, "rdo_PO").Checked = true;
                ctrl.UpdateDO();
                // In the power-on view the boxes show 1,1,1,0 even though output 0 is now off, so
                // they no longer track the live outputs.
                Assert.Equal(new[] { true, true, true, false }, new[] { boxes[0].Checked, boxes[1].Checked, boxes[2].Checked, boxes[3].Checked });

                // An auto-configured module's outputs are followed too.
                Forms.Get<RadioButton>(ctrl, "rdo_DO").Checked = true;
                // The view is put back to DO first, since the power-on view above does not follow
                // live outputs; autoConfig is switched on only after construction.
                m.io.module.autoConfig = true;
                m.sim.bits[DO + 3] = true;
                ctrl.UpdateDO();
                Assert.True(boxes[3].Checked);
            }
        }

        [Fact]
        public void DOCtrl_of_a_7046_sets_the_PWM_mode_and_shows_the_wiring()
        {
            using (Module m = new Module("7046"))
            {
                m.io.module.doCh = 8;
                // The mode of group 1 is seeded before construction, so the constructor reads it
                // and the combo opens at index 3.
                m.sim.registers[PWM_MODE + 1] = 3;
                DOCtrl ctrl = new DOCtrl(m.io, false);
                ComboBox group0 = Forms.Get<ComboBox>(ctrl, "cboGroup0");
                // The control is wide enough to show the group combo in full, checked against the
                // combo's right edge.
                Assert.True(ctrl.Width > group0.Right);
                Assert.Equal(3, Forms.Get<ComboBox>(ctrl, "cboGroup1").SelectedIndex);
                // Changing the selection writes the group 0 mode register at once, with no
                // separate set button.
                group0.SelectedIndex = 5;
                Assert.Equal(5, m.sim.registers[PWM_MODE]);

                // With wiring bit 6 open, UpdateDO labels channel 6 Open and leaves channel 5 as
                // Close.
                m.sim.bits[WIRING_OPEN + 6] = true;
                ctrl.UpdateDO();
                Label[] wiring = Forms.Get<Label[]>(ctrl, "lbChWiring");
                Assert.Equal("Open", wiring[6].Text);
                Assert.Equal("Close", wiring[5].Text);
            }
        }

        [Fact]
        public void DOCtrl_of_a_remote_8K_module_turns_the_power_on_value_on_and_off()
        {
            using (Module m = new Module("8060"))
            {
                m.io.module.doCh = 4;
                // On this remote 8K module each press of the enable box toggles register 66 (64 +
                // 2) between 1 and 0, and the box's check follows.
                m.io.module.remote8K = true;
                DOCtrl ctrl = new DOCtrl(m.io, false);
                CheckBox enable = Forms.Get<CheckBox>(ctrl, "ckEnablePowerON");
                Forms.Press(enable);
                Assert.Equal(1, m.sim.registers[64 + 2]);
                Assert.True(enable.Checked);
                Forms.Press(enable);
                Assert.Equal(0, m.sim.registers[64 + 2]);
                Assert.False(enable.Checked);
            }
        }

        [Fact]
        public void DILatchCtrl_lights_the_latched_channels_and_clears_them()
        {
            using (Module m = new Module("7051"))
            {
                m.io.module.diCh = 8;
                DILatchCtrl ctrl = new DILatchCtrl(m.io, false);
                // A high latch on channel 1 and a low latch on channel 7: each list lights only
                // its own channel, so high[7] stays unlit.
                m.sim.bits[HI_LATCH + 1] = true;
                m.sim.bits[LO_LATCH + 7] = true;
                ctrl.UpdateDILatch();
                Label[] high = Forms.Get<Label[]>(ctrl, "lbHiLatch"), low = Forms.Get<Label[]>(ctrl, "lbLoLatch");
                Assert.Equal(Color.Lime, high[1].BackColor);
                Assert.NotEqual(Color.Lime, high[7].BackColor);
                Assert.Equal(Color.Lime, low[7].BackColor);

                // One clear button resets both latch kinds, on every channel that was latched.
                Forms.Press(Forms.Get<Button>(ctrl, "btnClrLatch"));
                Assert.False(m.sim.bits[HI_LATCH + 1]);
                Assert.False(m.sim.bits[LO_LATCH + 7]);
            }
        }

        [Fact]
        public void DICntCtrl_shows_each_count_and_clears_one()
        {
            using (Module m = new Module("7080"))
            {
                m.io.module.diCh = 2;
                DICntCtrl ctrl = new DICntCtrl(m.io, false, false);
                // Each channel's count spans two registers, high word first: channel 0 is 1 *
                // 65536 + 4464 = 70000 and channel 1 is 0 * 65536 + 9 = 9.
                m.sim.registers[DI_COUNT + 1] = 70000 - 65536;
                m.sim.registers[DI_COUNT] = 1;
                m.sim.registers[DI_COUNT + 3] = 9;
                ctrl.UpdateCnt();
                Label[] counts = Forms.Get<Label[]>(ctrl, "lbDICnt");
                Assert.Equal(new[] { "70000", "9" }, new[] { counts[0].Text, counts[1].Text });

                // Clearing channel 1 zeroes only its count; channel 0 still reads 70000 after the
                // next update.
                Forms.Press(Forms.Get<Button[]>(ctrl, "btnClr")[1]);
                ctrl.UpdateCnt();
                Assert.Equal(new[] { "70000", "0" }, new[] { counts[0].Text, counts[1].Text });
            }
        }

        [Fact]
        public void WDTCtrl_shows_and_sets_the_watchdog_sends_host_ok_and_warns_on_timeout()
        {
            using (Module m = new Module("7060"))
            {
                // The time is held in tenths of a second: 25 shows as +2.50, and 12.3 typed below
                // is written as 123.
                m.sim.registers[WDT] = 25;
                m.sim.registers[WDT + 1] = 1;
                WDTCtrl ctrl = new WDTCtrl(m.io, false);
                TextBox time = Forms.Get<TextBox>(ctrl, "txtWDTTime");
                Assert.Equal("+2.50", time.Text);
                Assert.True(Forms.Get<CheckBox>(ctrl, "ckWDTEnable").Checked);

                time.Text = "12.3";
                Forms.Get<CheckBox>(ctrl, "ckWDTEnable").Checked = false;
                Forms.Click(ctrl, "btnSetWDT_Click");
                // Unchecking enable before pressing Set writes 0 to the register after the time.
                Assert.Equal(new ushort[] { 123, 0 }, new[] { m.sim.registers[WDT], m.sim.registers[WDT + 1] });
                // With the ID set to WDT03, a time of 70000 brings up a message box and the time
                // register keeps 123; the ID is then put back to 7060.
                m.io.module.ID = "WDT03";
                time.Text = "70000";
                Forms.Dismissing(delegate { Forms.Click(ctrl, "btnSetWDT_Click"); });
                Assert.Equal(123, m.sim.registers[WDT]);
                m.io.module.ID = "7060";

                Forms.Get<CheckBox>(ctrl, "ckHostOK").Checked = true;
                string warning = null;
                // doConfigEvent is static, so the handler is removed right after UpdateWDT to keep
                // it from catching events raised by later tests.
                EventCenter.ConfigEventHandler watch = delegate (int grade, string title, string message) { if (grade == 4) warning = title; };
                EventCenter.doConfigEvent += watch;
                // With host OK checked and the timeout bit set, UpdateWDT returns true, sets the
                // host OK bit, flags io.wdtTimeout and raises a grade 4 event with the title
                // checked below.
                m.sim.bits[WDT_TIMED_OUT] = true;
                Assert.True(ctrl.UpdateWDT());
                EventCenter.doConfigEvent -= watch;
                Assert.True(m.sim.bits[HOST_OK]);
                Assert.True(m.io.wdtTimeout);
                Assert.Equal("Warning,Host WDT Timeout!", warning);
            }
        }

        [Fact]
        public void TemperOffsetCtrl_moves_an_offset_by_a_tenth_as_the_module_reads_it_back()
        {
            using (Module m = new Module("7015"))
            {
                m.io.module.aiCh = 2;
                // Offsets are held in tenths and shown with a sign and two integer digits, so 12
                // shows +01.20; each arrow moves the register by one, so 13 shows +01.30.
                m.sim.registers[TEMPERATURE_OFFSET + 1] = 12;
                TemperOffsetCtrl ctrl = new TemperOffsetCtrl(m.io, false);
                TextBox[] boxes = Forms.Get<TextBox[]>(ctrl, "txtCHTemp");
                Assert.Equal("+01.20", boxes[1].Text);
                Forms.Press(Forms.Get<Button[]>(ctrl, "upTemp")[1]);
                Assert.Equal(13, m.sim.registers[TEMPERATURE_OFFSET + 1]);
                Assert.Equal("+01.30", boxes[1].Text);
                Forms.Press(Forms.Get<Button[]>(ctrl, "downTemp")[0]);
                // Going down from 0 stores 65535, the 16-bit two's complement of -1, which the box
                // reads back as signed and shows as -00.10.
                Assert.Equal(unchecked((ushort)-1), m.sim.registers[TEMPERATURE_OFFSET]);
                Assert.Equal("-00.10", boxes[0].Text);
            }
        }
    }
}
