using System.Windows.Forms;

namespace LANNOTRA
{
    // Each channel's high and low alarm limits and whether they are on, read from and written
    // to the module.
    public class aiAlarmCtrl : PanelCtrl
    {
        // Registers, six a channel: on, high limit, low limit
        const int ALARM = 6200;
        private CheckBox[] ckOn;
        private TextBox[][] txtLimit;
        private Label[] lbRange;

        public aiAlarmCtrl(CIO io, bool ifOffline, byte[] supportTypeCodes) : base(io, ifOffline)
        {
            int n = io.module.aiCh;
            ckOn = new CheckBox[n];
            txtLimit = new TextBox[n][];
            lbRange = new Label[n];
            Add(new Label(), "High Alarm", 110, 5, 75);
            Add(new Label(), "Low Alarm", 190, 5, 75);
            for (int ch = 0; ch < n; ch++)
            {
                int y = 30 + 30 * ch;
                ckOn[ch] = Add(new CheckBox(), "Alarm CH " + ch, 5, y, 100);
                txtLimit[ch] = new TextBox[] { Add(new TextBox(), "0", 110, y, 75), Add(new TextBox(), "0", 190, y, 75) };
                Button set = Add(new Button(), "Set", 270, y, 50);
                set.Tag = ch;
                set.Click += delegate (object sender, System.EventArgs e) { int c = (int)((Button)sender).Tag; WriteSetting("AIAlarm", ALARM + 6 * c, ckOn[c], txtLimit[c]); };
                lbRange[ch] = Add(new Label(), "", 330, y + 3, 130);
                ReadSetting("AIAlarm", ALARM + 6 * ch, ckOn[ch], txtLimit[ch]);
            }
            Size = new System.Drawing.Size(470, 40 + 30 * n);
        }

        // Shows the input range that each channel's limits are in.
        public void UpdateUseTypeCode(byte[] typeCodes)
        {
            for (int ch = 0; ch < lbRange.Length; ch++)
                lbRange[ch].Text = RangeName(typeCodes[ch]);
        }
    }
}
