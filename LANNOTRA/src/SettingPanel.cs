using System.Windows.Forms;

namespace LANNOTRA
{
    // A row of settings a channel: an on box, its values, a Set button that writes the row and
    // reads it back, and the channel's input range. Rows are read from the module at the start.
    public class SettingPanel : PanelCtrl
    {
        protected CheckBox[] ckOn;
        protected TextBox[][] txtValue;
        protected Label[] lbRange;

        protected SettingPanel(CIO io, bool ifOffline, string name, int address, int stride, string onText, string[] heads) : base(io, ifOffline)
        {
            int n = io.module.aiCh, x = 110 + 80 * heads.Length;
            ckOn = new CheckBox[n];
            txtValue = new TextBox[n][];
            lbRange = new Label[n];
            for (int i = 0; i < heads.Length; i++) Add(new Label(), heads[i], 110 + 80 * i, 5, 75);
            for (int ch = 0; ch < n; ch++)
            {
                int y = 30 + 30 * ch, row = ch;
                ckOn[ch] = Add(new CheckBox(), onText + ch, 5, y, 100);
                txtValue[ch] = new TextBox[heads.Length];
                for (int i = 0; i < heads.Length; i++) txtValue[ch][i] = Add(new TextBox(), "0", 110 + 80 * i, y, 75);
                Add(new Button(), "Set", x, y, 50).Click += delegate { WriteSetting(name, address + stride * row, ckOn[row], txtValue[row]); };
                lbRange[ch] = Add(new Label(), "", x + 60, y + 3, 130);
                ReadSetting(name, address + stride * ch, ckOn[ch], txtValue[ch]);
            }
            Size = new System.Drawing.Size(x + 200, 40 + 30 * n);
        }

        protected void ShowRanges(byte[] typeCodes)
        {
            for (int ch = 0; ch < lbRange.Length; ch++)
                lbRange[ch].Text = RangeName(typeCodes[ch]);
        }
    }
}
