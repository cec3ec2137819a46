/*
 * Tests the encoder card form for 9093 and 8093 cards. Card builds a CIO for a card ID and slot,
 * and the form is built on it. Set, Reset and XOR actions go through the form's handlers, then the
 * pac9093W or pac8093W driver is asked for the stored values. Presets are typed and shown as hex.
 * The last two tests run the form modally to check its monitor, one through Forms.WhileOpen and
 * one with its own timers.
 */
using System;
using System.Windows.Forms;
using pac8093WNet;
using pac9093WNet;
using Xunit;

namespace LANNOTRA.Tests
{
    public class EncoderCardTests
    {
        static CIO Card(string id, short slot)
        {
            CIO io = new CIO();
            io.module.ID = id;
            io.slotLocate = slot;
            return io;
        }

        [Fact]
        public void Set_writes_mode_preset_xor_and_filter_to_a_9093_and_shows_them_read_back()
        {
            using (frmI8093W form = new frmI8093W(Card("9093", 1)))
            {
                // The library version is shown as four upper-case hex digits.
                Assert.Equal(pac9093W.LibVersion().ToString("X4"), Forms.Get<TextBox>(form, "txtLibVer").Text);
                // The preset text is read as hex, so 1F4 is stored as 500 (0x1F4).
                Forms.Get<TextBox>(form, "txtPreset0").Text = "1F4";
                Forms.Get<ComboBox>(form, "cboMode0").SelectedIndex = 2;
                Forms.Get<ComboBox>(form, "cboFilter0").SelectedIndex = 5;
                Forms.Press(Forms.Get<CheckBox>(form, "ckXOR0"));
                Forms.Click(form, "Config0_Click");

                int preset = 0, mode = 0, xor = 0, filter = 0;
                pac9093W.GetPreset(1, 0, ref preset);
                pac9093W.ReadChannelMode(1, 0, ref mode);
                pac9093W.ReadXor(1, 0, ref xor);
                pac9093W.GetLowPassFilter(1, 0, ref filter);
                Assert.Equal(new[] { 0x1F4, 2, 1, 5 }, new[] { preset, mode, xor, filter });

                // The driver's preset is changed behind the form; pressing Set again writes the
                // box's 1F4, and the box shows the value read back.
                pac9093W.SetPreset(1, 0, 0x2A);
                Forms.Click(form, "Config0_Click");
                Assert.Equal("1F4", Forms.Get<TextBox>(form, "txtPreset0").Text);

                // A preset that is not hex is reported; the other channels are still set.
                Forms.Get<TextBox>(form, "txtPreset0").Text = "none";
                Forms.Get<TextBox>(form, "txtPreset1").Text = "64";
                // Channel 0's bad preset does not stop channel 1's 64 from being written, and
                // channel 0's box gets its stored 1F4 back.
                Forms.Dismissing(delegate { Forms.Click(form, "Config0_Click"); });
                pac9093W.GetPreset(1, 1, ref preset);
                Assert.Equal(0x64, preset);
                Assert.Equal("1F4", Forms.Get<TextBox>(form, "txtPreset0").Text);
            }
        }

        [Fact]
        public void Toggling_XOR_on_a_9093_reaches_the_9093_driver()
        {
            using (frmI8093W form = new frmI8093W(Card("9093", 3)))
            {
                // With the 8093 driver also set up on slot 3, its XOR stays 0 while the 9093
                // driver reads 1, so a 9093 card's press reaches only the 9093 driver.
                pac8093W.Init(3);
                Forms.Press(Forms.Get<CheckBox>(form, "ckXOR1"));
                int xor9093 = 0, xor8093 = 0;
                pac9093W.ReadXor(3, 1, ref xor9093);
                pac8093W.ReadXor(3, 1, ref xor8093);
                Assert.Equal(1, xor9093);
                Assert.Equal(0, xor8093);
                Assert.True(Forms.Get<CheckBox>(form, "ckXOR1").Checked);
            }
        }

        [Fact]
        public void Set_writes_the_index_latch_of_an_8093()
        {
            using (frmI8093W form = new frmI8093W(Card("8093", 2)))
            {
                Forms.Get<CheckBox>(form, "ckLatch2").Checked = true;
                Forms.Click(form, "Config0_Click");
                int enable = 0, latched = 0;
                // Channel 2's index latch enable reads 1 after Set; the latched flag is not
                // checked.
                pac8093W.GetIndexLatchStatus(2, 2, ref enable, ref latched);
                Assert.Equal(1, enable);
            }
        }

        [Fact]
        public void Reset_sets_each_channel_to_its_preset()
        {
            using (frmI8093W form = new frmI8093W(Card("9093", 4)))
            {
                for (int ch = 0; ch < 3; ch++)
                    Forms.Get<TextBox>(form, "txtPreset" + ch).Text = (100000 * (ch + 1)).ToString("X");
                Forms.Click(form, "Config0_Click");
                System.Threading.Thread.Sleep(200);
                Forms.Click(form, "btnReset_Click");
                for (int ch = 0; ch < 3; ch++)
                {
                    int value = 0;
                    pac9093W.ReadEncoder(4, ch, ref value);
                    // After Reset each counter reads its preset, with up to 10 counts above it
                    // allowed.
                    Assert.InRange(value, 100000 * (ch + 1), 100000 * (ch + 1) + 10);
                }
            }
        }

        [Fact]
        public void The_monitor_shows_encoder_index_latch_and_frequency_while_the_form_is_open()
        {
            frmI8093W form = new frmI8093W(Card("8093", 5));
            // WhileOpen retries a failing step for two seconds, so the boxes have time to fill
            // before the exit handler closes the form.
            Forms.WhileOpen(form, 300, delegate
            {
                Assert.NotEqual("", Forms.Get<TextBox>(form, "txtCH00").Text);
                Assert.NotEqual("", Forms.Get<TextBox>(form, "txtZ1").Text);
                Assert.NotEqual("", Forms.Get<TextBox>(form, "txtL2").Text);
                Assert.NotEqual("", Forms.Get<TextBox>(form, "txtFreq0").Text);
                Forms.Click(form, "btnExit_Click");
            });
            form.Dispose();
        }

        [Fact]
        public void Activating_the_screen_again_while_it_monitors_starts_no_second_monitor()
        {
            frmI8093W form = new frmI8093W(Card("9093", 6));
            bool timedOut = false, returned = false;
            Timer again = new Timer(), stop = new Timer();
            // Both are WinForms timers that tick on the dialog's message loop: again makes the
            // second activation at 300 ms, and stop closes the dialog at 3 s in any case.
            again.Interval = 300;
            stop.Interval = 3000;
            again.Tick += delegate
            {
                again.Stop();
                Forms.Call(form, "OnActivated", EventArgs.Empty);
                // returned is true only if the second OnActivated came back before the stop timer
                // fired.
                returned = !timedOut;
                form.Close();
            };
            stop.Tick += delegate { stop.Stop(); timedOut = true; form.Close(); };
            // The first activation happens on Shown, as the desktop would do it; the second comes
            // from again's tick.
            form.Shown += delegate { again.Start(); stop.Start(); Forms.Call(form, "OnActivated", EventArgs.Empty); };
            form.ShowDialog();
            again.Dispose();
            stop.Dispose();
            form.Dispose();
            Assert.True(returned);
        }
    }
}
