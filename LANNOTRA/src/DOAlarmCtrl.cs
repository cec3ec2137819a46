/*
 * Shows one check box per alarm output and keeps the boxes in step with the module. Ticking a box
 * writes that output bit. UpdateAlarmDO reads all outputs back into the boxes and into a caller's
 * array, and the updating flag keeps those reads from being written out again.
 */
using System.Windows.Forms;

namespace LANNOTRA
{
    // The module's alarm outputs (its DO), shown and switched.
    public class DOAlarmCtrl : PanelCtrl
    {
        private CheckBox[] ckDO;
        /// <summary>
        /// True while UpdateAlarmDO sets the boxes, whose CheckedChanged would otherwise call SetDO
        /// and write each output back.
        /// </summary>
        private bool updating;

        public DOAlarmCtrl(CIO io, bool ifOffline, int count) : base(io, ifOffline)
        {
            ckDO = new CheckBox[count];
            for (int ch = 0; ch < count; ch++)
            {
                // Boxes sit 110 px apart, so three channels put them at x 5, 115 and 225.
                ckDO[ch] = Add(new CheckBox(), "Alarm DO " + ch, 5 + 110 * ch, 5, 105);
                ckDO[ch].Tag = ch;
                ckDO[ch].CheckedChanged += SetDO;
            }
            Size = new System.Drawing.Size(10 + 110 * count, 35);
        }

        void SetDO(object sender, System.EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (updating || OffLineFlag) return;
            CmdDebug cmd = new CmdDebug("SetAlarmDO");
            DIOProtocol.WriteDOBit(gIO, ref cmd, (short)(int)box.Tag, (byte)(box.Checked ? 1 : 0));
        }

        // Reads the outputs into values (one a channel) and the view.
        public short UpdateAlarmDO(short[] values)
        {
            if (OffLineFlag) return 0;
            uint value = 0;
            byte[] bits = new byte[ckDO.Length];
            CmdDebug cmd = new CmdDebug("GetAlarmDO");
            short err = DIOProtocol.ReadDO(gIO, ref cmd, ref value, bits);
            if (err != 0) return err;
            updating = true;
            for (int ch = 0; ch < bits.Length; ch++)
            {
                ckDO[ch].Checked = bits[ch] == 1;
                // A values array shorter than the channel count gets only its first channels.
                if (ch < values.Length) values[ch] = bits[ch];
            }
            updating = false;
            return 0;
        }
    }
}
