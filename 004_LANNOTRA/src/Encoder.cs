using System;
using System.Text;

using System.Windows.Forms;

using iniComment;
using IOModule;

namespace LANNOTRA
{
    public class Encoder : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                frmEncoder frm = new frmEncoder(io, ifOffline);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                EventCenter.Raise(io.module.ID + "Load Form Failed", err.Message);
            }
        }
    }
}
