/*
 * A 7200 thermometer with two channels is set up in the simulator, and the tests check how its
 * screen builds the sensor tree, shows temperatures, rescans and writes the configuration.
 * Thermometer seeds one sensor on channel 0 and two on channel 1. Each sensor gets a four-word
 * serial, and each channel's serials and readings are SENSORS slots apart.
 */
using System.Windows.Forms;
using Xunit;

namespace LANNOTRA.Tests
{
    public class ThermometerTests
    {
        // The module's registers for the sensors
        const int SENSORS = 20, SENSOR_COUNT = 1100, SENSOR_SERIAL = 1200, SENSOR_AI = 1900, SENSOR_RESCAN = 1000, CONFIG = 4100;

        static Module Thermometer()
        {
            Module m = new Module("7200");
            m.io.module.aiCh = 2;
            m.io.module.Firmware = "A105";
            m.sim.registers[CONFIG + 1] = 10;
            m.sim.registers[SENSOR_COUNT] = 1;
            m.sim.registers[SENSOR_COUNT + 1] = 2;
            // The serial words appear in the tree as 16 hex digits, so 0x2800, 0, 0, 0x00CC
            // becomes "28000000000000CC".
            new ushort[] { 0x2800, 0, 0, 0x00AA }.CopyTo(m.sim.registers, SENSOR_SERIAL);
            new ushort[] { 0x2800, 0, 0, 0x00BB }.CopyTo(m.sim.registers, SENSOR_SERIAL + 4 * SENSORS);
            new ushort[] { 0x2800, 0, 0, 0x00CC }.CopyTo(m.sim.registers, SENSOR_SERIAL + 4 * (SENSORS + 1));
            // Readings are in hundredths: 2512 is shown as "025.12", and -500 on channel 1, sensor
            // 1 as "-005.00".
            m.sim.registers[SENSOR_AI] = 2512;
            m.sim.registers[SENSOR_AI + SENSORS + 1] = unchecked((ushort)-500);
            return m;
        }

        [Fact]
        public void The_tree_lists_the_sensors_and_the_selected_channel_shows_their_temperatures()
        {
            using (Module m = Thermometer())
            {
                UI_Thermometer form = new UI_Thermometer(m.io, false);
                TreeView tree = Forms.Get<TreeView>(form, "tView");
                Label[] values = Forms.Get<Label[]>(form, "lbAI");
                Forms.WhileOpen(form, 200, delegate
                {
                    Assert.Equal(new[] { "CH_ 0", "CH_ 1" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
                    Assert.Equal("Sensor_1_28000000000000CC", tree.Nodes[1].Nodes[1].Text);
                    Assert.Equal("025.12", values[0].Text);
                    Forms.Call(form, "tView_AfterSelect", tree, new TreeViewEventArgs(tree.Nodes[1], TreeViewAction.ByMouse));
                }, delegate
                {
                    Assert.Equal("-005.00", values[1].Text);
                    // Once the simulator stops, the next poll fails and the value label reads
                    // "Error".
                    m.sim.Stop();
                }, delegate
                {
                    Assert.Equal("Error", values[1].Text);
                    Forms.Press(Forms.Get<Button>(form, "btnExit"));
                });
                form.Dispose();
            }
        }

        [Fact]
        public void Refresh_rescans_each_channel_and_rebuilds_the_tree()
        {
            using (Module m = Thermometer())
            using (UI_Thermometer form = new UI_Thermometer(m.io, false))
            {
                Forms.Click(form, "UI_Thermometer_Load");
                // Channel 1's sensor count drops to 1. Refresh sets the rescan coil for each
                // channel and rebuilds the tree, leaving one sensor node.
                m.sim.registers[SENSOR_COUNT + 1] = 1;
                Forms.Press(Forms.Get<Button>(form, "btnRefresh"));
                Assert.True(m.sim.bits[SENSOR_RESCAN] && m.sim.bits[SENSOR_RESCAN + 1]);
                Assert.Single(Forms.Get<TreeView>(form, "tView").Nodes[1].Nodes);
            }
        }

        [Fact]
        public void A_remote_87K_thermometer_without_an_ini_comment_writes_its_configuration()
        {
            using (Module m = Thermometer())
            {
                m.io.isRemote = m.io.module.ru87K = true;
                using (UI_Thermometer form = new UI_Thermometer(m.io, false))
                {
                    // Without an ini comment the remote 87K write shows a message box and still
                    // writes 64 to CONFIG+2.
                    Forms.Dismissing(delegate { Forms.Press(Forms.Get<Button>(form, "btnSetting")); });
                    Assert.Equal(64, m.sim.registers[CONFIG + 2]);
                }
            }
        }

        [Fact]
        public void Thermo_opens_the_thermometer_whose_configuration_tab_writes_the_module()
        {
            using (Module m = Thermometer())
            {
                // The timer is started before Execute because the screen runs inside that call. On
                // its first tick the timer finds the open thermometer, writes the configuration
                // and closes the form.
                Timer timer = new Timer();
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    timer.Stop();
                    foreach (Form open in Application.OpenForms)
                        if (open is UI_Thermometer)
                        {
                            Forms.Press(Forms.Get<Button>(open, "btnSetting"));
                            Forms.Press(Forms.Get<Button>(open, "btnExit"));
                            break;
                        }
                };
                timer.Start();
                new Thermo().Execute(m.io, false);
                timer.Dispose();
                Assert.Equal(64, m.sim.registers[CONFIG + 2]);
            }
        }
    }
}
