/*
 * Shows the DI states and each AI channel's high and low alarms as rows of lamp labels. It
 * refreshes them with one bit read that also returns each row as a channel mask.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LANNOTRA
{
    // The DI states and each AI channel's alarm status.
    public class DICtrl : PanelCtrl
    {
        // Discrete inputs, eight each: DI, high alarm, low alarm (bit a channel)
        const int DI = 6400, HIGH_ALARM = 6408, LOW_ALARM = 6416;
        /// <summary>
        /// Row 0 holds diCh lamps; rows 1 and 2 hold aiCh lamps each.
        /// </summary>
        private Label[][] lamps = new Label[3][];

        public DICtrl(CIO io, bool ifOffline) : base(io, ifOffline)
        {
            string[] rows = { "DI", "High Alarm", "Low Alarm" };
            int[] counts = { io.module.diCh, io.module.aiCh, io.module.aiCh };
            for (int row = 0; row < 3; row++)
            {
                Add(new Label(), rows[row], 5, 8 + 28 * row, 75);
                lamps[row] = new Label[counts[row]];
                for (int ch = 0; ch < counts[row]; ch++)
                {
                    lamps[row][ch] = Add(new Label(), "CH" + ch, 85 + 55 * ch, 5 + 28 * row, 50);
                    lamps[row][ch].TextAlign = ContentAlignment.MiddleCenter;
                    lamps[row][ch].BackColor = Color.DarkGreen;
                    lamps[row][ch].ForeColor = Color.White;
                }
            }
            // Width fits the longer row: eight channels give 90 + 55 * 8 = 530.
            Size = new Size(90 + 55 * System.Math.Max(io.module.diCh, io.module.aiCh), 90);
        }

        // Reads the DI and alarm states into the masks (bit a channel) and the lamps.
        public short UpdateAlarmDIO(ref short status, ref short high, ref short low)
        {
            // Offline, nothing is read and the masks keep the caller's values, as they also do on
            // a read error.
            if (OffLineFlag) return 0;
            // 24 bits, so one read covers all three eight-bit blocks; bit 8 * row + ch stays in
            // its row's block only up to eight channels.
            byte[] bits = new byte[LOW_ALARM + 8 - DI];
            CmdDebug cmd = new CmdDebug("GetAlarmDIO");
            short err = Protocol.ReadBits(gIO, ref cmd, 2, DI, bits);
            if (err != 0) return err;
            short[] masks = new short[3];
            for (int row = 0; row < 3; row++)
                for (int ch = 0; ch < lamps[row].Length; ch++)
                {
                    byte on = bits[8 * row + ch];
                    // Channel 2 set adds 4 to its mask.
                    masks[row] |= (short)(on << ch);
                    lamps[row][ch].BackColor = on == 1 ? Color.Lime : Color.DarkGreen;
                    lamps[row][ch].ForeColor = on == 1 ? Color.DimGray : Color.White;
                }
            status = masks[0];
            high = masks[1];
            low = masks[2];
            return 0;
        }
    }
}
