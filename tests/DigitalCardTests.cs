/*
 * Tests the 8K DIO card form for an 8055 with eight inputs and eight outputs, checking the card
 * through the Platform calls. It also checks that the 9028W library reads back what it wrote. Open
 * builds a CIO for a slot, and each test here uses its own slot. The form's timer handler is
 * invoked by hand to make it poll, after which its labels and lamps are checked.
 */
using System.Drawing;
using System.Windows.Forms;
using pac9028WNet;
using Xunit;

namespace LANNOTRA.Tests
{
    public class DigitalCardTests
    {
        static frm8KDIO Open(short slot)
        {
            CIO io = new CIO();
            io.module.ID = "8055";
            io.module.diCh = 8;
            io.module.doCh = 8;
            io.slotLocate = slot;
            return new frm8KDIO(io);
        }

        [Fact]
        public void A_DO_box_switches_its_output_and_the_DI_lamps_show_the_same_bits()
        {
            using (frm8KDIO form = Open(2))
            {
                CheckBox[] boxes = Forms.Get<CheckBox[]>(form, "btnDO");
                // Boxes 3 and 0 give output 9 (bits 0 and 3). The DO label shows it with a
                // trailing h, and the DI label, reading the same bits, shows it without one.
                Forms.Press(boxes[3]);
                Forms.Press(boxes[0]);
                Forms.Click(form, "timer1_Tick");
                Assert.Equal(9u, Platform.i8KReadDO(2));
                Assert.Equal("00000009h", Forms.Get<Label>(form, "lbDOValue").Text);
                Assert.Equal("00000009", Forms.Get<Label>(form, "lbDIValue").Text);
                Assert.True(boxes[3].Checked);
                Assert.False(boxes[2].Checked);
                Label[] lamps = Forms.Get<Label[]>(form, "lbDI");
                // A set input lights its lamp light green; a clear input leaves it black.
                Assert.Equal(Color.FromArgb(128, 255, 128), lamps[3].BackColor);
                Assert.Equal(Color.Black, lamps[2].BackColor);
            }
        }

        [Fact]
        public void A_counter_rises_by_one_per_rising_edge_and_Clear_zeroes_that_channel_only()
        {
            using (frm8KDIO form = Open(3))
            {
                CheckBox[] boxes = Forms.Get<CheckBox[]>(form, "btnDO");
                // Three presses turn output 1 on, off and on again: two rising edges, so its count
                // is 2, with a tick run after each press.
                for (int i = 0; i < 3; i++)
                {
                    Forms.Press(boxes[1]);
                    Forms.Click(form, "timer1_Tick");
                }
                Forms.Press(boxes[5]);
                Forms.Click(form, "timer1_Tick");
                Label[] counts = Forms.Get<Label[]>(form, "lbCnt");
                Assert.Equal("2", counts[1].Text);
                Assert.Equal("1", counts[5].Text);

                // Clearing channel 1 leaves channel 5's count of 1 in place.
                Forms.Press(Forms.Get<Button[]>(form, "btnClrCnt")[1]);
                Forms.Click(form, "timer1_Tick");
                Assert.Equal("0", counts[1].Text);
                Assert.Equal("1", counts[5].Text);
            }
        }

        [Fact]
        public void LPF_Set_writes_the_value_and_shows_it_read_back()
        {
            using (frm8KDIO form = Open(4))
            {
                Forms.Get<TextBox>(form, "txtLpf").Text = "25";
                Forms.Click(form, "btnLpf_Click");
                ushort lpf = 0;
                Platform.Read_DI_LPF(4, ref lpf);
                Assert.Equal(25, lpf);
                Assert.Equal("25", Forms.Get<TextBox>(form, "txtLpf").Text);

                // 70000 does not fit the 16-bit filter value; the message box is dismissed and the
                // card keeps 25.
                Forms.Get<TextBox>(form, "txtLpf").Text = "70000";
                Forms.Dismissing(delegate { Forms.Click(form, "btnLpf_Click"); });
                Platform.Read_DI_LPF(4, ref lpf);
                Assert.Equal(25, lpf);
            }
        }

        [Fact]
        public void The_9028W_library_reads_back_what_it_wrote()
        {
            // Each pair writes through the library and reads the same slot and channel back;
            // floats are compared to the given number of decimal places.
            Assert.Equal(0, pac9028W.Init(5));
            short gain = 0, hex = 0;
            float value = 0;
            Assert.Equal(0, pac9028W.WriteAO(5, 0, 1, 2.5f));
            pac9028W.ReadAO(5, 0, ref gain, ref value);
            Assert.Equal(1, gain);
            Assert.Equal(2.5f, value, 3);
            pac9028W.ReadAOHex(5, 0, ref gain, ref hex);
            Assert.Equal(16383, hex);

            pac9028W.WritePowerOnHex(5, 1, 0, 0x4000);
            pac9028W.ReadPowerOn(5, 1, ref gain, ref value);
            Assert.Equal(5.0f, value, 2);
            pac9028W.WriteSafe(5, 2, 4, 12f);
            pac9028W.ReadSafe(5, 2, ref gain, ref value);
            Assert.Equal(12f, value, 3);

            short enable = 0;
            uint timeout = 0;
            int overwrite = 0;
            // Enable, timeout and overwrite go in as 1, 300 and 1 and come back unchanged.
            pac9028W.SetModuleWDTConfig(5, 1, 300, 1);
            pac9028W.GetModuleWDTConfig(5, ref enable, ref timeout, ref overwrite);
            Assert.Equal(new object[] { (short)1, 300u, 1 }, new object[] { enable, timeout, overwrite });

            byte data = 0;
            Assert.Equal(0, pac9028W.FRAM_WriteByte(5, 2, 200, 0xA5));
            pac9028W.FRAM_ReadByte(5, 2, 200, ref data);
            Assert.Equal(0xA5, data);
        }
    }
}
