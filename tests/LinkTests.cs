/*
 * Tests DIOProtocol and the helpers below the screens: a call with no module to answer, a Modbus
 * exception reply, the bit unpacking of toBinary, and the saving of used commands as a CSV file
 * and module list.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class LinkTests
    {
        [Fact]
        public void With_no_module_answering_a_call_fails_and_the_control_keeps_its_text()
        {
            CIO io = Module.Nowhere("7080");
            io.module.aiCh = 1;
            int grade = -1;
            // The static event handler is removed right after the call; the grade 4 it records is
            // the failure event.
            EventCenter.ConfigEventHandler watch = delegate (int g, string title, string message) { grade = g; };
            EventCenter.doConfigEvent += watch;
            uint cnt = 5;
            CmdDebug cmd = new CmdDebug("ReadDICnt");
            short err = DIOProtocol.ReadDICnt(io, ref cmd, 0, ref cnt);
            EventCenter.doConfigEvent -= watch;
            Assert.NotEqual(0, err);
            // A failed read leaves cnt at its old 5 and fills cmd.error.
            Assert.Equal(5u, cnt);
            Assert.Equal(4, grade);
            Assert.NotEqual("", cmd.error);

            io.timeout = 300;
            // A control built on a link with no module shows a zero offset, +00.00.
            TemperOffsetCtrl ctrl = new TemperOffsetCtrl(io, false);
            Assert.Equal("+00.00", Forms.Get<TextBox[]>(ctrl, "txtCHTemp")[0].Text);
        }

        [Fact]
        public void A_Modbus_exception_reply_returns_its_code_and_leaves_the_outputs()
        {
            using (Module m = new Module("7051"))
            {
                // bits[3] = 7 and status 9 are markers: an exception reply, returned as code 2,
                // must change neither.
                byte[] bits = new byte[2001];
                bits[3] = 7;
                uint status = 9;
                CmdDebug cmd = new CmdDebug("DIHiLatch");
                Assert.Equal(2, DIOProtocol.ReadDILatch(m.io, ref cmd, 1, ref status, bits));
                Assert.Equal(9u, status);
                Assert.Equal(7, bits[3]);
            }
        }

        [Fact]
        public void toBinary_puts_bit_i_in_element_i()
        {
            byte[] bits = new byte[5];
            // 0x80000013 has bits 0, 1 and 4 set among its low five; only five elements are
            // filled, so bit 31 is dropped.
            Protocol.toBinary(0x80000013, 5, bits);
            Assert.Equal(new byte[] { 1, 1, 0, 0, 1 }, bits);
        }

        [Fact]
        public void The_commands_used_are_saved_as_CSV_and_listed()
        {
            using (Module m = new Module("7060"))
            {
                m.io.module.doCh = 4;
                CmdDebug cmd = new CmdDebug("WriteDO");
                Assert.Equal(0, DIOProtocol.WriteDO(m.io, ref cmd, 5));
                string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                string saved = Document.logPath;
                Document.logPath = dir;
                m.io.SaveServiceCmd(dir, "7060_A105.csv", "7060");
                ModTable.UpdateModbusRegisterSupportModuleList();
                // logPath is put back before the asserts, so a failing check leaves the static
                // path as it was.
                Document.logPath = saved;
                string[] lines = File.ReadAllLines(Path.Combine(dir, "7060_A105.csv"));
                Assert.Equal(2, lines.Length);
                // The file holds one line ahead of the command row, which starts with the module
                // ID and the command name.
                Assert.StartsWith("7060,WriteDO,", lines[1]);
                Assert.Equal(new[] { "7060_A105" }, File.ReadAllLines(Path.Combine(dir, ModTable.listFile)));
                Directory.Delete(dir, true);
            }
        }
    }
}
