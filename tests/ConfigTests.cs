/*
 * Uses xUnit to check the configuration code in four ways. The first shows that single-bit changes
 * reach only those bits of the byte written to the module's register array. The second shows that
 * a write the module does not take returns nonzero and raises a grade 3 event. The third shows
 * that offline commands are kept per slot with their code in front. The fourth shows that an
 * edited language file changes control texts.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Register CONFIG + 3 holds the byte that SetFFBit changes and io.FF reports.
        /// </summary>
        const int CONFIG = 4100;

        [Fact]
        public void SetFFBit_changes_one_bit_of_the_format_written()
        {
            using (Module m = new Module("7016"))
            {
                m.sim.registers[CONFIG + 3] = 0x82;
                ConfigCtrl ctrl = new ConfigCtrl(m.io, false, true, true, false, true);
                // Starting from 0x82 (bits 7 and 1), setting bit 0, clearing bit 1 and setting bit
                // 6 gives 0x80 | 0x40 | 0x01 = 0xC1, so bit 7 is kept.
                ctrl.SetFFBit(0, 1);
                ctrl.SetFFBit(1, 0);
                ctrl.SetFFBit(6, 1);
                Assert.Equal(0, ctrl.UpdateModuleConfig(0x05));
                Assert.Equal(0xC1, m.sim.registers[CONFIG + 3]);
                Assert.Equal(0xC1, m.io.FF);
                Assert.Equal(5, m.io.TT);
            }
        }

        [Fact]
        public void A_write_the_module_does_not_take_returns_nonzero_and_warns()
        {
            CIO io = Module.Nowhere("7016");
            ConfigCtrl ctrl = new ConfigCtrl(io, false, false, false, false, true);
            int grade = -1;
            // Grade 4 events are ignored, so grade keeps the last other grade raised during the
            // update; the test expects 3.
            EventCenter.ConfigEventHandler watch = delegate (int g, string title, string message) { if (g != 4) grade = g; };
            EventCenter.doConfigEvent += watch;
            short err = ctrl.UpdateModuleConfig(0x07);
            EventCenter.doConfigEvent -= watch;
            Assert.NotEqual(0, err);
            Assert.Equal(3, grade);
            Assert.Equal(0, io.TT);
        }

        [Fact]
        public void OffLineIO_keeps_the_code_before_the_command_per_slot()
        {
            OffLineIO.iniPath = Path.GetTempFileName();
            CIO io = new CIO();
            int n = -1;
            Assert.Equal("", OffLineIO.GetCmd(1, "MODULE_CONFIG", ref n));
            Assert.Equal(-1, n);
            Assert.Equal("25010A0600", OffLineIO.SetCmd(io, 1, 1, ref n, "25", "MODULE_CONFIG", "010A0600"));
            OffLineIO.SetCmd(io, 1, 1, ref n, "", "COMMENT", "tank");
            OffLineIO.SetCmd(io, 2, 4, ref n, "25", "MODULE_CONFIG", "02400600");
            string stored = OffLineIO.GetCmd(1, "MODULE_CONFIG", ref n);
            Assert.Equal(0, n);
            string cmd = stored.Substring(2, 8);
            // stored is "25010A0600", so cmd is "010A0600"; swapping its second byte for 07 gives
            // "01070600", while slot 1's COMMENT and slot 4's entry stay as they were.
            OffLineIO.SetCmd(io, 1, 1, ref n, "25", "MODULE_CONFIG", cmd.Substring(0, 2) + "07" + cmd.Substring(4, 4));
            Assert.Equal("25010706" + "00", OffLineIO.GetCmd(1, "MODULE_CONFIG", ref n));
            Assert.Equal("tank", OffLineIO.GetCmd(1, "COMMENT", ref n));
            Assert.Equal("2502400600", OffLineIO.GetCmd(4, "MODULE_CONFIG", ref n));
            File.Delete(OffLineIO.iniPath);
        }

        [Fact]
        public void The_language_file_is_written_once_and_an_edited_file_changes_the_screen()
        {
            string saved = ConfigCtrl.languagePath;
            ConfigCtrl.languagePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            CIO io = new CIO();
            io.module.ID = "7088";
            ConfigCtrl ctrl = new ConfigCtrl(io, true, false, false, false, false);
            Form screen = new Form();
            TabControl tabs = new TabControl();
            TabPage page = new TabPage("Counter Value");
            page.Name = "tbCntVal";
            Button apply = new Button();
            apply.Name = "btnApply";
            apply.Text = "Apply";
            page.Controls.Add(apply);
            tabs.Controls.Add(page);
            screen.Controls.Add(tabs);

            ctrl.SaveUILanguage(screen.Controls);
            string file = Path.Combine(ConfigCtrl.languagePath, "7088.lng");
            Assert.Contains("btnApply=Apply", File.ReadAllLines(file));
            File.WriteAllText(file, "btnApply=Anwenden\r\ntbCntVal=Zähler\r\n");
            // The second save must leave the edited file alone, since the load after it has to
            // apply "Anwenden" and "Zähler" to the button and the tab page.
            ctrl.SaveUILanguage(screen.Controls);
            ctrl.LoadUILanguage(screen.Controls);
            Assert.Equal("Anwenden", apply.Text);
            Assert.Equal("Zähler", page.Text);
            Directory.Delete(ConfigCtrl.languagePath, true);
            ConfigCtrl.languagePath = saved;
        }
    }
}
