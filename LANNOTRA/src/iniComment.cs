using System.Windows.Forms;

namespace LANNOTRA
{
    // The module's comment in its remote unit's ini file; ToRemote writes the module's
    // configuration and the comment there.
    public class iniComment : UserControl
    {
        public string assemName = typeof(iniComment).Assembly.GetName().Name;
        public string assemVer = typeof(iniComment).Assembly.GetName().Version.ToString();
        private CIO gIO;
        private TextBox txtComment = new TextBox();

        public iniComment(CIO io)
        {
            gIO = io;
            Label lbComment = new Label();
            lbComment.Text = "Comment";
            lbComment.SetBounds(0, 3, 65, 20);
            txtComment.Name = "txtComment";
            txtComment.SetBounds(70, 0, 180, 23);
            int n = -1;
            txtComment.Text = OffLineIO.GetCmd(io.slotLocate, "COMMENT", ref n);
            Controls.Add(lbComment);
            Controls.Add(txtComment);
            Size = new System.Drawing.Size(250, 25);
        }

        public void ToRemote()
        {
            int n = -1;
            string config = gIO.netAddress.ToString("X2") + gIO.TT.ToString("X2") + gIO.baudCode.ToString("X2") + gIO.FF.ToString("X2");
            OffLineIO.SetCmd(gIO, gIO.netAddress, gIO.slotLocate, ref n, "25", "MODULE_CONFIG", config);
            OffLineIO.SetCmd(gIO, gIO.netAddress, gIO.slotLocate, ref n, string.Empty, "COMMENT", txtComment.Text);
        }
    }
}
