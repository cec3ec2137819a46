using System.Windows.Forms;

namespace LANNOTRA
{
    // Each channel's linear mapping: source low and high to target low and high, and whether it
    // is on, read from and written to the module.
    public class LinearCtrl : PanelCtrl
    {
        // Registers, ten a channel: on, source low, source high, target low, target high
        const int LINEAR = 6100;
        private CheckBox[] ckOn;
        private TextBox[][] txtMap;
        private Label[] lbRange;

        public LinearCtrl(CIO io, bool ifOffline, byte[] supportTypeCodes) : base(io, ifOffline)
        {
            int n = io.module.aiCh;
            ckOn = new CheckBox[n];
            txtMap = new TextBox[n][];
            lbRange = new Label[n];
            string[] heads = { "Source Low", "Source High", "Target Low", "Target High" };
            for (int i = 0; i < heads.Length; i++) Add(new Label(), heads[i], 70 + 80 * i, 5, 75);
            for (int ch = 0; ch < n; ch++)
            {
                int y = 30 + 30 * ch;
                ckOn[ch] = Add(new CheckBox(), "CH " + ch, 5, y, 60);
                txtMap[ch] = new TextBox[4];
                for (int i = 0; i < 4; i++) txtMap[ch][i] = Add(new TextBox(), "0", 70 + 80 * i, y, 75);
                Button set = Add(new Button(), "Set", 395, y, 50);
                set.Tag = ch;
                set.Click += delegate (object sender, System.EventArgs e) { int c = (int)((Button)sender).Tag; WriteSetting("LinearMap", LINEAR + 10 * c, ckOn[c], txtMap[c]); };
                lbRange[ch] = Add(new Label(), "", 455, y + 3, 130);
                ReadSetting("LinearMap", LINEAR + 10 * ch, ckOn[ch], txtMap[ch]);
            }
            Size = new System.Drawing.Size(590, 40 + 30 * n);
        }

        // Shows the input range that each channel's source values are in.
        public void UpdateLinearMap(byte[] typeCodes)
        {
            for (int ch = 0; ch < lbRange.Length; ch++)
                lbRange[ch].Text = RangeName(typeCodes[ch]);
        }
    }
}
