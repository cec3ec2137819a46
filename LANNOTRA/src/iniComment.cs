/*
 * A single-row panel with a "Comment" label and a text box whose starting text is the slot's
 * COMMENT entry, read through OffLineIO.GetCmd.
 */
using System.Windows.Forms;

namespace LANNOTRA
{
    // The module's comment in its remote unit's ini file; ToRemote writes the module's
    // configuration and the comment there.
    public class iniComment : PanelCtrl
    {
        private TextBox txtComment;

        public iniComment(CIO io) : base(io, false)
        {
            int n = -1;
            Add(new Label(), "Comment", 0, 3, 65);
            txtComment = Add(new TextBox(), OffLineIO.GetCmd(io.slotLocate, "COMMENT", ref n), 70, 0, 180);
            Size = new System.Drawing.Size(250, 25);
        }

        public void ToRemote()
        {
            int n = -1;
            // Four values, each written as at least two uppercase hex digits and joined; for
            // example, netAddress 1, TT 10, baudCode 6 and FF 0 give "010A0600".
            string config = gIO.netAddress.ToString("X2") + gIO.TT.ToString("X2") + gIO.baudCode.ToString("X2") + gIO.FF.ToString("X2");
            OffLineIO.SetCmd(gIO, gIO.netAddress, gIO.slotLocate, ref n, "25", "MODULE_CONFIG", config);
            OffLineIO.SetCmd(gIO, gIO.netAddress, gIO.slotLocate, ref n, string.Empty, "COMMENT", txtComment.Text);
        }
    }
}
